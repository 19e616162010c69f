/*
 * Handles edits on the sales invoice form. Amount and price text from the detail grids is parsed
 * and written into the current row of zt, and then CalculateTotals runs. The customer code box aoj
 * is checked against the list aek: it can open a popup, move to another record, create a new code
 * or rename one. A history tab runs zl for a date range into amp and can copy the rows, filtered
 * as the grid shows them, through zv into a SpreadsheetGear workbook. State is shared through
 * flags. aaf and aae choose editing paths, ApplyDetailPrice writes only while aai is set, abu
 * holds a claimed new code, abx holds the code the box reverts to, and apk carries a grid hit from
 * MouseDown to MouseMove and InsertItem_Click.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace LorveNia
{
	public partial class FrmSalesInvoiceC : MDIForm
	{
        /// <summary>
        /// Reads the text being edited in ajj. If EditingValue is null, ToString throws and the
        /// catch keeps text empty. Empty text falls back to the displayed text of column ajn in the
        /// focused row, so ApplyDetailAmount still gets the row's current value.
        /// </summary>
        private void DetailAmount_EditValueChanged(object sender, EventArgs e)
        {
            string text = "";
            try
            {
                text = this.ajj.EditingValue.ToString();
            }
            catch (Exception)
            {
            }
            if (string.IsNullOrEmpty(text))
            {
                text = this.ajj.GetFocusedRowCellDisplayText(this.ajn).ToString();
            }
            this.ApplyDetailAmount(text);
        }

        /// <summary>
        /// Parses the amount and stores it in "wip_document" on the current row of zt. It resets
        /// the percentage column to 0 when the amount no longer matches that percentage of
        /// "d_c_line_amt". Unlike ApplyDetailPrice, it has no flag checks.
        /// </summary>
        private void ApplyDetailAmount(string value)
        {
            bool success = true;
            double rate = 0.0;
            double amount = 0.0;
            double percent = 0.0;
            // The position is read once, and every read and write below uses that same row.
            int position = this.BindingContext[this.zt].Position;
            try
            {
                // TryParse reports bad text through its return value, not an exception. Empty text
                // leaves amount at 0 and 0 is written to the row; unparseable text clears success
                // and nothing is written.
                success = string.IsNullOrEmpty(value) || double.TryParse(value, out amount);
            }
            catch (Exception)
            {
                success = false;
            }
            if (success)
            {
                try
                {
                    // A failed cast, such as DBNull or a boxed non-double, throws; the catch keeps
                    // percent at 0.
                    percent = (double)this.zt[position].Row[bv.axad(16512)];
                }
                catch (Exception)
                {
                }
                try
                {
                    rate = (double)this.zt[position].Row["d_c_line_amt"];
                }
                catch (Exception)
                {
                }
                // With percent 10 and line amount 250 the product rounds to 25.00. Typing 25 keeps
                // the percentage, while typing 30 (or a percentage missing as 0 against amount 30)
                // sets it to 0, so the amount entered takes priority.
                if (Math.Round(percent / 100.0 * rate, 2) != amount)
                {
                    this.zt[position].Row[bv.axad(16512)] = 0;
                }
                this.zt[position].Row["wip_document"] = amount;
                // EndEdit commits the row edit before CalculateTotals runs, so the totals include
                // the new amount.
                this.zt[position].EndEdit();
                this.CalculateTotals();
            }
            // aai is cleared even when parsing failed, so a later price edit needs aai set again.
            this.aai = false;
        }

        /// <summary>
        /// Same fallback as the amount handler, but for gvSalesDetail and its column aja. Both
        /// price handlers feed ApplyDetailPrice.
        /// </summary>
        private void ItemPrice_EditValueChanged(object sender, EventArgs e)
        {
            string text = "";
            try
            {
                text = this.gvSalesDetail.EditingValue.ToString();
            }
            catch (Exception)
            {
            }
            if (string.IsNullOrEmpty(text))
            {
                text = this.gvSalesDetail.GetFocusedRowCellDisplayText(this.aja).ToString();
            }
            this.ApplyDetailPrice(text);
        }

        /// <summary>
        /// Price editing in ajj. An empty editor value falls back to the display text of column
        /// ajt.
        /// </summary>
        private void DetailPrice_EditValueChanged(object sender, EventArgs e)
        {
            string text = "";
            try
            {
                text = this.ajj.EditingValue.ToString();
            }
            catch (Exception)
            {
            }
            if (string.IsNullOrEmpty(text))
            {
                text = this.ajj.GetFocusedRowCellDisplayText(this.ajt).ToString();
            }
            this.ApplyDetailPrice(text);
        }

        /// <summary>
        /// Writes the parsed price to "sls_amt" on the current row and recalculates. It does
        /// nothing unless aaf or aae is set and aai is also set.
        /// </summary>
        private void ApplyDetailPrice(string value)
        {
            bool success = true;
            double price = 0.0;
            // Returning here leaves aai unchanged; only a call that passes both checks clears it.
            if (!this.aaf && !this.aae)
            {
                return;
            }
            if (!this.aai)
            {
                return;
            }
            int position = this.BindingContext[this.zt].Position;
            try
            {
                // Empty text parses as a price of 0. Text such as "12,5x" fails TryParse and
                // nothing is written.
                success = string.IsNullOrEmpty(value) || double.TryParse(value, out price);
            }
            catch (Exception)
            {
                success = false;
            }
            if (success)
            {
                this.zt[position].Row["sls_amt"] = price;
                this.zt[position].EndEdit();
                this.CalculateTotals();
            }
            this.aai = false;
        }

        private void OpenDocument_Click(object sender, EventArgs e)
        {
            string docType = "";
            try
            {
                // A missing row or column throws, and the catch leaves docType empty, which
                // matches none of the special types below.
                docType = this.zt[this.BindingContext[this.zt].Position][bv.axad(33108)].ToString().Trim();
            }
            catch (Exception)
            {
            }
            // The document type picks one handler, and each match returns so that only one runs.
            if (docType == bv.axad(18222))
            {
                this.ShowSerialPanel();
                return;
            }
            if (docType == bv.axad(33090))
            {
                this.ShowCompoundPanel();
                return;
            }
            if (docType == bv.axad(33088) || docType == bv.axad(33145))
            {
                this.ava();
                return;
            }
            // Any other type opens the inventory page, but only when FrmMain.pbIsInventory is set.
            if (!FrmMain.pbIsInventory)
            {
                return;
            }
            this.adu.SelectedIndex = 2;
            string text = "";
            if (this.BindingContext[this.zt].Position != -1)
            {
                // With no current row (position -1) the search text stays empty.
                text = this.zt[this.BindingContext[this.zt].Position]["description"].ToString().Trim();
            }
            // agf is filled only when empty, so it is not reloaded on every click.
            if (this.agf.Count == 0)
            {
                this.ReloadInventory();
            }
            // Find looks up the row's description, and its result becomes agf's position.
            this.BindingContext[this.agf].Position = this.agf.Find(text);
        }

        /// <summary>
        /// Any detail change triggers a full recalculation.
        /// </summary>
        private void Detail_Changed(object sender, EventArgs e)
        {
            this.CalculateTotals();
        }

        private void LoadHistory_Click(object sender, EventArgs e)
        {
            this.LoadHistory();
        }

        /// <summary>
        /// Reloads amp with history between the two pickers and rebinds it to alr.
        /// </summary>
        private void LoadHistory()
        {
            // Rounding through ToShortDateString drops the time of day, so each bound starts at
            // midnight.
            DateTime dateTime = DateTime.Parse(this.alo.Value.ToShortDateString());
            DateTime dateTime2 = DateTime.Parse(this.alm.Value.ToShortDateString());
            // The end bound moves to the start of the following day, so the range passed to zl
            // covers the whole last selected day.
            dateTime2 = dateTime2.AddDays(1.0);
            this.zl.Parameters["as"].Value = dateTime;
            this.zl.Parameters["da"].Value = dateTime2;
            // alr is unbound while the table is cleared and reloaded, then rebound at the end.
            this.alr.DataSource = null;
            try
            {
                this.amp.Table.Clear();
            }
            catch (Exception)
            {
            }
            // The shared connection is opened only if closed, and it is closed after the load
            // whether or not it was open before.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            try
            {
                // An error from ExecuteReader or Load is swallowed, leaving amp empty or partly
                // filled before it is rebound.
                this.amp.Table.Load(this.zl.ExecuteReader());
            }
            catch (Exception)
            {
            }
            FrmMain.ConnectionStd.Close();
            this.alr.DataSource = this.amp;
            this.UpdateRecordCount();
        }

        private void ExportHistory_Click(object sender, EventArgs e)
        {
            Cursor cursor = Cursors.WaitCursor;
            Cursor.Current = cursor;
            this.ExportHistoryToWorkbook();
            Cursor.Current = Cursors.WaitCursor;
        }

        /// <summary>
        /// Copies the history rows into zv and writes them to the first worksheet of amm, using the
        /// grid captions as headers.
        /// </summary>
        private void ExportHistoryToWorkbook()
        {
            Cursor cursor = Cursors.WaitCursor;
            Cursor.Current = cursor;
            string text = this.alk.Text;
            // An empty amp is loaded first, so exporting works before the user has pressed load.
            if (this.amp.Count == 0)
            {
                this.LoadHistory();
            }
            try
            {
                // The grid's active filter is applied to amp as a RowFilter, so only rows visible
                // in the grid are copied. If the criteria string is rejected, the catch leaves
                // every row in place.
                this.amp.RowFilter = this.als.ActiveFilterCriteria.LegacyToString();
            }
            catch (Exception)
            {
            }
            // zv is rebuilt from scratch on each export. Row num of zv mirrors row num of the
            // filtered amp.
            this.zv.Rows.Clear();
            int num = 0;
            while (num < this.amp.Count)
            {
                this.zv.Rows.Add(new object[0]);
                this.zv.Rows[num]["doc_date"] = this.amp[num]["doc_date"];
                this.zv.Rows[num]["group_description_eng"] = this.amp[num]["group_description_eng"];
                this.zv.Rows[num]["doc_no"] = this.amp[num]["doc_no"];
                this.zv.Rows[num]["description"] = this.amp[num]["description"];
                this.zv.Rows[num]["d_c_curr"] = this.amp[num]["d_c_curr"];
                this.zv.Rows[num]["agent_description"] = this.amp[num]["agent_description"];
                this.zv.Rows[num]["dept"] = this.amp[num]["dept"];
                this.zv.Rows[num]["job_description"] = this.amp[num]["job_description"];
                this.zv.Rows[num]["acct_code"] = this.amp[num]["acct_code"];
                this.zv.Rows[num]["p_i_no"] = this.amp[num]["p_i_no"];
                this.zv.Rows[num]["p_i_str_no"] = this.amp[num]["p_i_str_no"];
                this.zv.Rows[num]["actual_date"] = this.amp[num]["actual_date"];
                this.zv.Rows[num]["log_no"] = this.amp[num]["log_no"];
                this.zv.Rows[num]["tranship"] = this.amp[num]["tranship"];
                this.zv.Rows[num][bv.axad(18387)] = this.amp[num][bv.axad(18387)];
                // When FrmMain.pbIsHidePrice is set, both price columns are exported as 0 instead
                // of their values.
                if (FrmMain.pbIsHidePrice)
                {
                    this.zv.Rows[num]["fob_foreign"] = 0.0;
                    this.zv.Rows[num]["d_c_line_amt"] = 0.0;
                }
                else
                {
                    this.zv.Rows[num]["fob_foreign"] = this.amp[num]["fob_foreign"];
                    this.zv.Rows[num]["d_c_line_amt"] = this.amp[num]["d_c_line_amt"];
                }
                this.zv.Rows[num]["taxable_amt"] = this.amp[num]["taxable_amt"];
                this.zv.Rows[num]["tax_rate"] = this.amp[num]["tax_rate"];
                this.zv.Rows[num]["how_received"] = this.amp[num]["how_received"];
                this.zv.Rows[num][bv.axad(36750)] = this.amp[num][bv.axad(36750)];
                this.zv.Rows[num][bv.axad(36834)] = this.amp[num][bv.axad(36834)];
                this.zv.Rows[num].EndEdit();
                num++;
            }
            // The filter is removed after copying, so amp shows all its rows again.
            this.amp.RowFilter = "";
            // Workbook changes happen under the workbook set lock, and the finally block releases
            // it even if a step throws.
            this.amm.GetLock();
            try
            {
                SpreadsheetGear.IWorkbook activeWorkbook = this.amm.ActiveWorkbook;
                SpreadsheetGear.IWorksheet iWorksheet = activeWorkbook.Worksheets[0];
                ((SpreadsheetGear.ISheet)iWorksheet).Name = text;
                SpreadsheetGear.IRange range = iWorksheet.Cells["A1"];
                // CopyFromDataTable with SetDataFlags.None starts at A1 and includes zv's column
                // names. Row 1 is then overwritten with the 22 grid captions, A through V.
                range.CopyFromDataTable(this.zv, SpreadsheetGear.Data.SetDataFlags.None);
                SpreadsheetGear.IRange iRange = iWorksheet.Cells;
                iRange["A1"].Formula = this.alt.Caption;
                iRange["B1"].Formula = this.alu.Caption;
                iRange["C1"].Formula = this.alv.Caption;
                iRange["D1"].Formula = this.alw.Caption;
                iRange["E1"].Formula = this.alx.Caption;
                iRange["F1"].Formula = this.aly.Caption;
                iRange["G1"].Formula = this.ama.Caption;
                iRange["H1"].Formula = this.amb.Caption;
                iRange["I1"].Formula = this.amc.Caption;
                iRange["J1"].Formula = this.amd.Caption;
                iRange["K1"].Formula = this.ame.Caption;
                iRange["L1"].Formula = this.ami.Caption;
                iRange["M1"].Formula = this.amf.Caption;
                iRange["N1"].Formula = this.amk.Caption;
                iRange["O1"].Formula = this.aoo.Caption;
                iRange["P1"].Formula = this.aml.Caption;
                iRange["Q1"].Formula = this.amq.Caption;
                iRange["R1"].Formula = this.amr.Caption;
                iRange["S1"].Formula = this.ams.Caption;
                iRange["T1"].Formula = this.amt.Caption;
                iRange["U1"].Formula = this.amg.Caption;
                iRange["V1"].Formula = this.amh.Caption;
                // Columns are auto-fitted after the captions are written, so widths account for
                // the header text.
                iWorksheet.UsedRange.Columns.AutoFit();
                SpreadsheetGear.IRange iRange2 = iWorksheet.Cells["A2"];
                iRange2.NumberFormat = "";
                iRange2 = iWorksheet.Cells["B2"];
                // Passing false for useUserOverride takes the culture's built-in short date
                // pattern and ignores user changes to it.
                System.Globalization.DateTimeFormatInfo dateTimeFormat = new System.Globalization.CultureInfo(System.Globalization.CultureInfo.CurrentCulture.Name, false).DateTimeFormat;
                iRange2.NumberFormat = dateTimeFormat.ShortDatePattern;
                iRange2 = iWorksheet.Cells["L2"];
                iRange2.NumberFormat = dateTimeFormat.ShortDatePattern;
                iRange2 = iWorksheet.Cells["M2"];
                iRange2.NumberFormat = dateTimeFormat.ShortDatePattern;
                iRange2 = iWorksheet.Cells["N2"];
                iRange2.NumberFormat = dateTimeFormat.ShortDatePattern;
                iRange2 = iWorksheet.Cells["U2"];
                iRange2.NumberFormat = dateTimeFormat.ShortDatePattern;
                iRange2 = iWorksheet.Cells["V2"];
                iRange2.NumberFormat = dateTimeFormat.ShortDatePattern;
                iRange2 = iWorksheet.Cells["T2"];
                // T2 and Q2 take the number formats from FrmMain.pszNumberF and
                // FrmMain.pszNumberF00.
                iRange2.NumberFormat = FrmMain.pszNumberF;
                iRange2 = iWorksheet.Cells["Q2"];
                iRange2.NumberFormat = FrmMain.pszNumberF00;
            }
            finally
            {
                this.amm.ReleaseLock();
            }
            Cursor.Current = Cursors.Default;
        }

        private void ShowCustomerPopup_Click(object sender, EventArgs e)
        {
            this.ShowCustomerPopup();
        }

        /// <summary>
        /// Opens the customer popup grid. It does nothing while aaf is set.
        /// </summary>
        private void ShowCustomerPopup()
        {
            if (this.aaf)
            {
                return;
            }
            // The typed text goes to the popup, while the box itself goes back to abx, the code of
            // the current record.
            string text = this.aoj.Text;
            this.aoj.Text = this.abx;
            this.aqr();
            this.aaa.ek.Text = "";
            FrmMain.PopupDataGridShow(this.aaa.gridView1, this.aab, this.aoj, text, "ac_code", bv.axad(4342));
        }

        /// <summary>
        /// Enter and F3 take the focused customer, F4 and F6 close the popup and return focus to
        /// aoj, and other keys do nothing.
        /// </summary>
        private void CustomerPopupGrid_KeyDown(object sender, KeyEventArgs e)
        {
            Keys keyCode = e.KeyCode;
            if (keyCode != Keys.Enter)
            {
                if (keyCode != Keys.F4)
                {
                    if (keyCode != Keys.F6)
                    {
                        if (keyCode == Keys.F3)
                        {
                            this.SelectCustomerFromPopup();
                        }
                    }
                    else
                    {
                        this.aab.Close();
                        this.aoj.Focus();
                    }
                }
                else
                {
                    this.aab.Close();
                    this.aoj.Focus();
                }
            }
            else
            {
                this.SelectCustomerFromPopup();
            }
        }

        private void CustomerPopupGrid_DoubleClick(object sender, EventArgs e)
        {
            this.SelectCustomerFromPopup();
        }

        /// <summary>
        /// Moves aek to the customer focused in the popup. The popup closes in every case, even
        /// when the focused row is a group row.
        /// </summary>
        private void SelectCustomerFromPopup()
        {
            Cursor.Current = Cursors.WaitCursor;
            bool isGroupRow = this.aaa.gridView1.IsGroupRow(this.aaa.gridView1.FocusedRowHandle);
            if (!isGroupRow)
            {
                object value = this.aaa.gridView1.GetFocusedRowCellValue(this.aaa.ee);
                // A null cell value gives -1. GetRecordPosition's result is used only when it is
                // not -1, so an unmatched code leaves the position unchanged.
                int num = value == null ? -1 : FrmMain.GetRecordPosition(this.aek, "ac_code", value.ToString());
                if (num != -1)
                {
                    this.BindingContext[this.aek].Position = num;
                }
            }
            this.aab.Close();
            this.aoj.Focus();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Enter moves focus to the next control. F4 or Down opens the popup, but only when aek has
        /// rows.
        /// </summary>
        private void CustomerCode_KeyDown(object sender, KeyEventArgs e)
        {
            Keys keyCode = e.KeyCode;
            if (keyCode != Keys.Enter)
            {
                if (keyCode == Keys.F4 || keyCode == Keys.Down)
                {
                    if (this.aek.Count > 0)
                    {
                        this.ShowCustomerPopup();
                    }
                }
            }
            else
            {
                this.ProcessTabKey(true);
            }
        }

        /// <summary>
        /// Only while aaf is set: once a code has been claimed in abu, every key except Enter is
        /// rejected and Handled suppresses the character.
        /// </summary>
        private void CustomerCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!this.aaf)
            {
                return;
            }
            if (e.KeyChar == '\r')
            {
                return;
            }
            if (!string.IsNullOrEmpty(this.abu))
            {
                this.aac.SendMessageBox(LorveNiaEnum.ErrorMessage.Can_not_change);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Claims the typed customer code for the current aek record. On success it sets aak, so
        /// CustomerCode_Validating does not run it again.
        /// </summary>
        private void CreateCustomerCode()
        {
            string text = this.aoj.Text.Trim();
            if (string.IsNullOrEmpty(text))
            {
                this.aac.SendMessageBox(LorveNiaEnum.ErrorMessage.None);
                this.aoj.Select();
                return;
            }
            // Codes are cut to 15 characters, and the cut value is kept in acm.
            if (text.Length > 15)
            {
                text = text.Substring(0, 15);
                this.acm = text;
            }
            if (!this.aac.CheckExisting(4, text))
            {
                // A code already claimed in abu is not claimed again, so a repeated call changes
                // nothing.
                if (!string.IsNullOrEmpty(this.abu))
                {
                    return;
                }
                this.abu = text;
                this.zu = (DataRowView)this.BindingContext[this.aek].Current;
                this.zu.BeginEdit();
                this.zu["ac_code"] = text;
                this.zu["pay_to_name"] = text;
                // Unlike TryCreateCustomerCode, this path also sets the agent to the current
                // employee and clears agi's items.
                this.zu["agent"] = FrmMain.psEmployee_id;
                this.zu.EndEdit();
                this.agi.Items.Clear();
                this.abx = this.abu;
                if (FrmMain.pbDepartmentNo)
                {
                    // The claimed code is saved as the last "AR" number, per department when
                    // FrmMain.pbDepartmentNo is set.
                    this.aac.SaveLastNumberDep(FrmMain.pszDepartmentNo, "AR", text);
                }
                else
                {
                    this.aac.SaveLastNumber("AR", text);
                }
                this.aak = true;
                return;
            }
            // For a code that exists, the box gets the next candidate from AddNumber on acm, and
            // abu is cleared so the next attempt can claim it.
            this.aac.SendMessageBox(LorveNiaEnum.ErrorMessage.Existing_Code);
            this.aoj.Select();
            this.acm = this.aac.AddNumber(this.acm);
            this.aoj.Text = this.acm;
            this.abu = string.Empty;
        }

        /// <summary>
        /// Returns false and clears abu when the code exists. Returns true when a code is already
        /// claimed, or after claiming this one. It does not check for empty or long text.
        /// </summary>
        private bool TryCreateCustomerCode()
        {
            string text = this.aoj.Text.Trim();
            if (this.aac.CheckExisting(4, text))
            {
                this.aac.SendMessageBox(LorveNiaEnum.ErrorMessage.Existing_Code);
                this.aoj.Select();
                this.abu = string.Empty;
                return false;
            }
            if (!string.IsNullOrEmpty(this.abu))
            {
                return true;
            }
            this.abu = text;
            this.zu = (DataRowView)this.BindingContext[this.aek].Current;
            this.zu.BeginEdit();
            this.zu["ac_code"] = text;
            this.zu["pay_to_name"] = text;
            this.zu.EndEdit();
            if (FrmMain.pbDepartmentNo)
            {
                this.aac.SaveLastNumberDep(FrmMain.pszDepartmentNo, "AR", text);
            }
            else
            {
                this.aac.SaveLastNumber("AR", text);
            }
            return true;
        }

        /// <summary>
        /// In aaf mode, validation creates the code once, guarded by aak. Otherwise it is skipped
        /// while aaj is set.
        /// </summary>
        private void CustomerCode_Validating(object sender, CancelEventArgs e)
        {
            if (this.aaf)
            {
                if (!this.aak)
                {
                    this.CreateCustomerCode();
                }
                return;
            }
            if (this.aaj)
            {
                return;
            }
            // The box reverts to abx. If the typed code is found at another position, for example
            // 3 while 1 is current, aqr runs and then the record moves to 3. An unknown code
            // leaves the record unchanged.
            int num = FrmMain.GetRecordPosition(this.aek, "ac_code", this.aoj.Text);
            this.aoj.Text = this.abx;
            if (num != this.BindingContext[this.aek].Position)
            {
                if (num != -1)
                {
                    this.aqr();
                    this.BindingContext[this.aek].Position = num;
                }
            }
        }

        private void ItemGrid_DragDrop(object sender, DragEventArgs e)
        {
            FrmMain.GridControlDragDrop(sender, e, this.gvSalesDetail, bv.axad(33650));
            // StartEdit runs only when neither aaf nor aae is set; the same rule applies after insert
            // and renumbering.
            if (this.aaf || this.aae)
            {
                return;
            }
            this.StartEdit();
        }

        private void ItemGrid_DragOver(object sender, DragEventArgs e)
        {
            FrmMain.GridControlDragOver(sender, e);
        }

        /// <summary>
        /// A drag can begin only from a plain left press on a row. A press with modifier keys, or
        /// outside a row, leaves apk null.
        /// </summary>
        private void ItemView_MouseDown(object sender, MouseEventArgs e)
        {
            GridView view = sender as GridView;
            this.apk = null;
            GridHitInfo hitInfo = view.CalcHitInfo(new Point(e.X, e.Y));
            if (Control.ModifierKeys != Keys.None)
            {
                return;
            }
            if (hitInfo.InRow)
            {
                this.apk = hitInfo;
            }
        }

        private void ItemView_MouseMove(object sender, MouseEventArgs e)
        {
            GridView view = sender as GridView;
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            if (this.apk == null)
            {
                return;
            }
            Size dragSize = SystemInformation.DragSize;
            Point hitPoint = this.apk.HitPoint;
            // The rectangle is DragSize centred on the press point. With a 4x4 size at (100,50) it
            // spans x 98–101 and y 48–51, and the drag starts once the pointer leaves it.
            Rectangle dragRect = new Rectangle(new Point(hitPoint.X - dragSize.Width / 2, hitPoint.Y - dragSize.Height / 2), dragSize);
            if (!dragRect.Contains(new Point(e.X, e.Y)))
            {
                view.GridControl.DoDragDrop(this.apk, DragDropEffects.All);
                // apk is cleared, so one press starts at most one drag.
                this.apk = null;
            }
        }

        private void InsertItem_Click(object sender, EventArgs e)
        {
            // apk is the row hit from the last plain press, or null if there was none.
            FrmMain.GridViewInsertItem(this.gvSalesDetail, this.apk, this.zt.Table, bv.axad(33650));
            if (this.aaf || this.aae)
            {
                return;
            }
            this.StartEdit();
        }

        private void Tab_Paint(object sender, PaintEventArgs e)
        {
            this.aac.PaintTab(sender, e);
        }

        private void ChangeNumber_Click(object sender, EventArgs e)
        {
            this.ChangeCustomerNumber();
        }

        /// <summary>
        /// Renames the current customer code through a dialog that starts with the current text.
        /// The dialog's text is read back however it was closed.
        /// </summary>
        private void ChangeCustomerNumber()
        {
            using (FrmChangeNumber frmChangeNumber = new FrmChangeNumber())
            {
                frmChangeNumber.Text = this.mnuChangeNumber.Text;
                frmChangeNumber.fph.Text = this.aoj.Text;
                frmChangeNumber.ShowDialog(this);
                string text = frmChangeNumber.fph.Text;
                if (string.IsNullOrEmpty(text))
                {
                    // Empty text returns inside the using block, so focus does not go back to aoj.
                    return;
                }
                if (this.aac.CheckExisting(4, text))
                {
                    this.aac.SendMessageBox(LorveNiaEnum.ErrorMessage.Existing_Code);
                }
                else
                {
                    // With no current customer (position -1), nothing changes, but aoj is still
                    // selected.
                    if (this.BindingContext[this.aek].Position != -1)
                    {
                        if (!this.aaf && !this.aae)
                        {
                            this.StartEdit();
                        }
                        // aao is set, and the new code is written to the customer, the box, abx
                        // and the "pay_to_name" of every detail row in zt.
                        this.aao = true;
                        this.aek[this.BindingContext[this.aek].Position]["ac_code"] = text;
                        this.aek[this.BindingContext[this.aek].Position]["pay_to_name"] = text;
                        this.aoj.Text = text;
                        this.abx = text;
                        int num = 0;
                        while (num < this.zt.Count)
                        {
                            this.zt[num]["pay_to_name"] = text;
                            this.zt[num].EndEdit();
                            num++;
                        }
                    }
                }
                this.aoj.Select();
            }
        }

        private void Value_Changed(object sender, EventArgs e)
        {
            this.CalculateTotals();
        }

        /// <summary>
        /// Holds the arguments for a later SetTabsVisible call, so Run can be passed where a parameterless
        /// delegate is needed.
        /// </summary>
        private sealed class DeferredAction
        {
            public bool Flag;

            public FrmSalesInvoiceC Owner;

            /// <summary>
            /// Owner must be set before Run is called. Flag is passed to SetTabsVisible as it
            /// stands.
            /// </summary>
            public void Run()
            {
                this.Owner.SetTabsVisible(this.Flag);
            }
        }
    }
}
