/*
 * Handles the detail-grid editors of the inventory form: item lookup and barcode entry, a unit
 * popup, and quantity and price editors that recalculate each detail row of the xei view, plus a
 * batch check, report design and window-state tracking. The editors share flags: xfa and xfb
 * decide when a value picked in the item lookup is written to the row, while bNewRecord and xen
 * decide whether a change calls BeginRecordEdit. xeq is set by Detail_Changed and cleared by the
 * Validated handlers, so one edit is recalculated once. Item codes reach the row through
 * EnterItemCode or UpDateItemToDataView. The quantity handlers derive MQty, Qty and UnitCost from
 * one another, using the UnitFactor in xgz and the rounding settings in FrmMain.
 */
namespace LorveNia
{
    using DevExpress.Utils.Win;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;

    public partial class FrmInventoryFG : MDIForm
    {
        /// <summary>
        /// Windows system-command message and its restore and maximize command codes, read by
        /// WndProc. The low four bits of wParam are masked off before the command is compared.
        /// </summary>
        private const int WM_SYSCOMMAND = 0x112;
        private const int SC_RESTORE = 0xF120;
        private const int SC_MAXIMIZE = 0xF030;

        /// <summary>
        /// Returns false if any row whose StatusID is ST102 or ST104 has an empty Batch. It shows
        /// one message per such row instead of stopping at the first, so the user sees every
        /// missing entry at once. Rows with other statuses are never checked, and an empty view
        /// returns true.
        /// </summary>
        private bool ValidateBatchEntries()
        {
            bool flag = true;
            // Upper bound is Count - 1 because the loop is inclusive. With zero rows it is -1 and
            // the loop body never runs.
            int num2 = this.xei.Count - 1;
            for (int index = 0; index <= num2; index++)
            {
                string status = this.xei[index]["StatusID"].ToString();
                if ((status == "ST102") || (status == "ST104"))
                {
                    if (string.IsNullOrEmpty(this.xei[index]["Batch"].ToString()))
                    {
                        flag = false;
                        MessageBox.Show(FrmMain.GetWord(0x53AC) + " " + this.xei[index]["Stock_ID"].ToString() + " Plase key M/Code and shade", FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                }
            }
            return flag;
        }

        /// <summary>
        /// When font changes are on, re-sizes the form's controls and moves the splitter to the
        /// bottom of dview. Select(0, 0) puts each combo's caret at the start with no selected
        /// text, so no combo shows highlighted text.
        /// </summary>
        private void ResetComboSelections(object sender, EventArgs e)
        {
            if (FrmMain.pbFontChange)
            {
                this.xem.ControlsSizeGet(this, this.iWidth, this.iHeight);
                // The splitter goes to dview's bottom edge. For example, Top 100 and Height 250
                // place it at 350.
                this.xem.SetSplitterLocationS(this.dview.Top + this.dview.Height, this.scFGIssue);
            }
            this.cmbFGNumber.Select(0, 0);
            this.cmbIncomeAccount.Select(0, 0);
            this.cmbAccountID.Select(0, 0);
            this.cmbWarehouse.Select(0, 0);
            this.cmbDeferralAccountID.Select(0, 0);
            this.cmbPaymentMethod.Select(0, 0);
            this.cmbPriceLevel.Select(0, 0);
            this.cmbSerialLocation.Select(0, 0);
        }

        /// <summary>
        /// Records in FrmMain.pbIsMaximized whether the window was last maximized or restored.
        /// Other system commands leave the flag unchanged. base.WndProc runs for every message, so
        /// the window still handles the command normally.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_SYSCOMMAND)
            {
                // Windows keeps the low four bits of wParam for its own use. For example, 0xF032 &
                // 0xFFF0 gives 0xF030, which still matches maximize.
                int command = (int)m.WParam & 0xFFF0;
                if ((command == SC_RESTORE) | (command == SC_MAXIMIZE))
                {
                    // The flag is reset first and set back to true only for maximize, so a restore
                    // always leaves it false.
                    FrmMain.pbIsMaximized = false;
                    if (command == SC_MAXIMIZE)
                    {
                        FrmMain.pbIsMaximized = true;
                    }
                }
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Builds a new RepAccount for the report id selected in cmbPriceLevel and gives it a
        /// schema-only data source. It then opens the report in ReportDesigner as a modal dialog.
        /// Afterwards, if the designer reports a new name, the report list is reloaded with that
        /// report selected.
        /// </summary>
        private void DesignReport()
        {
            this.lastReport = "";
            Cursor.Current = Cursors.WaitCursor;
            INDataSet ds = new INDataSet();
            this.pRep = new RepAccount();
            GeneralPurpose xem = this.xem;
            RepAccount pRep = this.pRep;
            // cmbPriceLevel must have a selected value that parses as an integer; otherwise
            // int.Parse throws before the report is created.
            int iD = int.Parse(this.cmbPriceLevel.SelectedValue.ToString());
            xem.CreateReport(pRep, iD);
            DataTable table;
            // A report tagged "User" is bound to a Master/Detail dataset; any other report is
            // bound to a copy of xhf's table. Clone copies only the schema, not the rows, so the
            // designer sees the fields but no data.
            if (this.pRep.Tag.ToString() == "User")
            {
                table = this.dsInventoryR1.Tables["Master"].Clone();
                ds.Tables.Add(table);
                table = this.dsInventoryR1.Tables["Detail"].Clone();
                ds.Tables.Add(table);
                DataColumn parentColumn = ds.Tables["Master"].Columns["TransID"];
                DataColumn childColumn = ds.Tables["Detail"].Columns["TransID"];
                // The relation links Detail rows to their Master row through TransID, so detail
                // bands can follow the master record. Its name is only a label.
                DataRelation relation = new DataRelation("CustomersOrders", parentColumn, childColumn);
                ds.Relations.Add(relation);
                this.pRep.DataSource = ds;
                // Makes the Master table the report's main row source; Detail rows are reached
                // through the relation.
                this.pRep.DataMember = "Master";
            }
            else
            {
                table = this.xhf.Table.Clone();
                this.pRep.DataSource = table;
            }
            ReportDesigner designer = new ReportDesigner();
            designer.iID = int.Parse(this.cmbPriceLevel.SelectedValue.ToString());
            designer.szRepType = this.xft;
            designer.xrDesignPanel.OpenReport(this.pRep);
            // The finally block makes sure the designer is disposed and any saved name is picked
            // up, even if ShowDialog throws.
            try
            {
                designer.ShowDialog();
            }
            finally
            {
                if (!string.IsNullOrEmpty(designer.szNewName))
                {
                    this.RefreshReportList(designer.szNewName);
                }
                designer.Dispose();
            }
        }

        /// <summary>
        /// Acts only on the first tab, and only when the combo already has a selection. FindString
        /// matches by prefix without regard to case. If no entry matches it returns -1, which
        /// leaves the combo with nothing selected.
        /// </summary>
        private void RefreshReportList(string reportName)
        {
            switch (this.tcInventoryFG.SelectedIndex)
            {
                case 0:
                    if (this.cmbPriceLevel.SelectedIndex != -1)
                    {
                        // The combo is pointed at xfw before sReportModule is cleared, so it is not bound to
                        // a list while that list is being rebuilt.
                        this.cmbPriceLevel.DataSource = this.xfw;
                        // SetComboBoxRep refills sReportModule with the reports of type xft.
                        this.sReportModule.Clear();
                        this.xem.SetComboBoxRep(this.xft, this.sReportModule);
                        this.cmbPriceLevel.DataSource = this.sReportModule;
                        this.cmbPriceLevel.SelectedIndex = this.cmbPriceLevel.FindString(reportName);
                    }
                    break;
            }
        }

        private void UnitButton_ButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            this.ShowUnitPopup();
        }

        /// <summary>
        /// Any key other than Enter, Tab, Up or Down opens the unit popup, so the unit can't be
        /// typed. Those four keys are left alone so the user can still move through the grid.
        /// </summary>
        private void UnitEdit_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode != Keys.Return) && (e.KeyCode != Keys.Tab) && (e.KeyCode != Keys.Up) && (e.KeyCode != Keys.Down))
            {
                this.ShowUnitPopup();
            }
        }

        private void UnitEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Swallows every typed character, so a unit can only be chosen from the popup.
            e.Handled = true;
        }

        /// <summary>
        /// Fills the unit list for the current binding row and shows the popup over the grid's
        /// focused cell. With no current row (position -1), nothing happens.
        /// </summary>
        private void ShowUnitPopup()
        {
            int position = this.BindingContext[this.xei].Position;
            if (position != -1)
            {
                // The unit list source depends on the row: items with many units get their own
                // unit set, FG0001 and ST104 use the list built by LoadUnits, and any other row gets the
                // list around its current Unit.
                if ((bool)this.xei[position]["ITEMisUM"])
                {
                    string stock_ID = this.xei[position]["Stock_ID"].ToString();
                    // Fills xgj with the unit set of this stock id; the popup grid orv then shows
                    // that list.
                    FrmMain.SetDataGridComboUnitSetMany(stock_ID, this.xgj);
                    this.xek.orv.DataSource = this.xgj;
                }
                else if ((this.xei[position]["StatusID"].ToString().Trim() == "FG0001") || (this.xei[position]["StatusID"].ToString().Trim() == "ST104"))
                {
                    this.LoadUnits();
                    this.xek.orv.DataSource = this.xgi;
                }
                else
                {
                    // xgk is cleared first so units loaded for an earlier row are not left in the
                    // list.
                    this.xgk.Clear();
                    FrmMain.SetComboBoxDataUN(this.xei[position]["Unit"].ToString(), this.xgk);
                    this.xek.orv.DataSource = this.xgk;
                }
                // The popup is placed over the focused cell's rectangle, so it lines up with the
                // cell being edited.
                Rectangle cellRect = FrmMain.GetCellRect(this.gvInventoryFGDetail, this.gvInventoryFGDetail.FocusedRowHandle, this.gvInventoryFGDetail.FocusedColumn);
                this.popup.Show(this.gcInventoryFGDetail, cellRect);
            }
        }

        /// <summary>
        /// Key value 13 (Enter) applies the highlighted unit. 0x73 (Keys.F4) closes the popup
        /// without a change and returns focus to the grid. All other keys are ignored.
        /// </summary>
        private void UnitPopup_KeyDown(object sender, KeyEventArgs e)
        {
            int keyValue = e.KeyValue;
            if (keyValue != 13)
            {
                if (keyValue == 0x73)
                {
                    this.popup.Close();
                    this.gvInventoryFGDetail.Focus();
                }
            }
            else
            {
                this.ApplyUnitFromPopup();
            }
        }

        private void UnitPopup_DoubleClick(object sender, EventArgs e)
        {
            this.ApplyUnitFromPopup();
        }

        /// <summary>
        /// Takes the value in column orw of the popup view's focused row and writes it into the
        /// detail grid's colArchived1 cell. It then closes the popup and puts focus back on that
        /// column. For an existing record that is not already being typed in, it starts the record
        /// edit the same way Detail_ValueChanged does.
        /// </summary>
        private void ApplyUnitFromPopup()
        {
            GridView gvInventoryFGDetail = this.gvInventoryFGDetail;
            object focusedRowCellValue = this.xek.ory.GetFocusedRowCellValue(this.xek.orw);
            gvInventoryFGDetail.SetFocusedRowCellValue(this.colArchived1, focusedRowCellValue);
            this.popup.Close();
            this.gvInventoryFGDetail.Focus();
            this.gvInventoryFGDetail.FocusedColumn = this.colArchived1;
            if (!this.bNewRecord && !this.xen)
            {
                this.BeginRecordEdit();
                this.bGridEdited = true;
            }
        }

        private void SetGridEnabled(bool enabled)
        {
            this.gcInventoryFGDetail.Enabled = enabled;
        }

        private void Grid_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            GridView view = sender as GridView;
            string s = "";
            try
            {
                // If liItemRow has no valid row, the status stays empty and no colour is applied.
                s = this.xei[this.liItemRow]["StatusID"].ToString();
            }
            catch (Exception)
            {
            }
            // Only the focused row's quantity cell is coloured, using the status of row liItemRow.
            if ((e.RowHandle == view.FocusedRowHandle) && (e.Column.Name == this.colDescription1.Name))
            {
                if (s == "ST100")
                {
                    e.Appearance.BackColor = Color.LightBlue;
                }
                else if (s == "ST103")
                {
                    e.Appearance.BackColor = Color.LightGray;
                }
                else if ((s == "ST102") || (s == "ST104"))
                {
                    e.Appearance.BackColor = Color.LightGreen;
                }
                else if (s == "ST101")
                {
                    e.Appearance.BackColor = Color.LightCyan;
                }
            }
        }

        /// <summary>
        /// For an existing record that has no typed change yet (xen false), a value change calls
        /// BeginRecordEdit and marks the grid as edited. New records skip this.
        /// </summary>
        private void Detail_ValueChanged(object sender, EventArgs e)
        {
            if (!this.bNewRecord && !this.xen)
            {
                this.BeginRecordEdit();
                this.bGridEdited = true;
            }
        }

        private void Detail_TextChanged(object sender, EventArgs e)
        {
            if (!this.bNewRecord && !this.xen)
            {
                // Typing only marks the row as changed (xen) without recalculating. The value and
                // change handlers skip BeginRecordEdit while xen is set.
                this.xen = true;
                this.bGridEdited = true;
            }
        }

        /// <summary>
        /// Same rule as Detail_ValueChanged, but it also sets xeq for every record. The Validated
        /// handlers need xeq before they recalculate.
        /// </summary>
        private void Detail_Changed(object sender, EventArgs e)
        {
            if (!this.bNewRecord && !this.xen)
            {
                this.BeginRecordEdit();
                this.bGridEdited = true;
            }
            this.xeq = true;
        }

        /// <summary>
        /// Turns a typed or scanned code into an item on row liItemRow. The lookup tries a direct
        /// description match first, then GetItemID, then GetItemIDManyUnits. A found item is
        /// written through UpDateItemToDataView, and a many-units match also sets Unit. After a
        /// composite barcode, and when pbIsPOSNextLine is on, a new row is added for the next scan.
        /// </summary>
        private void EnterItemCode(string stock_ID)
        {
            bool pbIsPOSNextLine = false;
            bool notFound = true;
            // liItemRow of -1 means there is no current detail row, so nothing is written.
            if (this.liItemRow == -1)
            {
                return;
            }
            string str3 = stock_ID;
            if (str3.Length > 20)
            {
                string batch = "";
                string sLot = "";
                // Codes longer than 20 characters are split as a composite barcode: characters
                // 2..15 are the item code, the last 6 are a yyMMdd lot date, and the batch runs
                // from index 18 up to the last 8 characters. For a 30-character code the item is
                // [2..15], the batch is [18..21] (30 - 26 = 4 characters) and the lot is [24..29].
                // A code of 21 to 25 characters has no batch part.
                stock_ID = str3.Substring(2, 14);
                sLot = str3.Substring(str3.Length - 6, 6);
                DateTime lotDate;
                // The lot part must be six digits forming a valid yyMMdd date under en-US rules;
                // for example, a month of 13 fails. A failed parse shows the not-found message and
                // leaves the row unchanged.
                if (!DateTime.TryParseExact(sLot, "yyMMdd", new CultureInfo("en-US", true), DateTimeStyles.None, out lotDate))
                {
                    MessageBox.Show(FrmMain.GetWord(0xE741) + " '" + str3 + "'", FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    return;
                }
                // The batch length is Length - 26, so a batch is only read from at least 26
                // characters.
                batch = (str3.Length >= 0x1A) ? str3.Substring(0x12, str3.Length - 0x1A) : "";
                // Clears the filter and sorts by ItemIDOld so that Find searches the whole list by
                // old item id. The previous sort is restored afterwards. If a match is found, the
                // embedded code is replaced by that row's current Stock_ID; otherwise the embedded
                // code is kept.
                this.gv1.RowFilter = "";
                string sort = this.gv1.Sort;
                this.gv1.Sort = "ItemIDOld";
                int index = this.gv1.Find(stock_ID);
                if (index != -1)
                {
                    stock_ID = this.gv1[index]["Stock_ID"].ToString();
                }
                this.gv1.Sort = sort;
                this.xei[this.liItemRow]["Stock_ID"] = stock_ID;
                this.xei[this.liItemRow]["Batch"] = batch;
                // The lot date was checked above; an invalid yyMMdd date stops the barcode entry
                // before the row is changed.
                this.xei[this.liItemRow]["BatchNo"] = lotDate;
                // EndEdit commits the stock id, batch and lot date to the row before the item
                // lookup below.
                this.xei[this.liItemRow].EndEdit();
                // From here on the lookup uses the extracted item code, not the whole barcode.
                str3 = stock_ID;
                if (FrmMain.pbIsPOSNextLine)
                {
                    pbIsPOSNextLine = true;
                }
            }
            // itemIDManyUnits is replaced only on the many-units path; the Unit assignment further
            // down depends on its ItemID being set there.
            ItemSetDetail itemIDManyUnits = new ItemSetDetail();
            if (string.IsNullOrEmpty(str3))
            {
                return;
            }
            // An empty description means the code is not a known item, so alternate ids are tried.
            // Each candidate is checked again with FindProductDescription before it counts as
            // found.
            if (string.IsNullOrEmpty(this.FindProductDescription(str3)))
            {
                stock_ID = FrmMain.GetItemID(str3);
                if (!string.IsNullOrEmpty(stock_ID))
                {
                    str3 = stock_ID;
                    if (!string.IsNullOrEmpty(this.FindProductDescription(str3)))
                    {
                        notFound = false;
                    }
                }
                else
                {
                    itemIDManyUnits = FrmMain.GetItemIDManyUnits(str3);
                    if (!string.IsNullOrEmpty(itemIDManyUnits.ItemID))
                    {
                        str3 = itemIDManyUnits.ItemID;
                        if (!string.IsNullOrEmpty(this.FindProductDescription(str3)))
                        {
                            notFound = false;
                        }
                    }
                }
            }
            else
            {
                notFound = false;
            }
            if (notFound)
            {
                // The message shows the code as resolved so far, which may already be an alternate
                // id rather than the text the user typed.
                MessageBox.Show(FrmMain.GetWord(0xE741) + " '" + str3 + "'", FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
            else
            {
                this.UpDateItemToDataView(str3);
                if (!string.IsNullOrEmpty(itemIDManyUnits.ItemID))
                {
                    this.xei[this.liItemRow]["Unit"] = itemIDManyUnits.UnitOfMeasure;
                    this.xei[this.liItemRow].EndEdit();
                }
            }
            // The scanned row is committed and a new row is added through the binding manager.
            // Focus then moves to the item column of the next row, so the next scan goes into a
            // fresh line.
            if (pbIsPOSNextLine)
            {
                this.gvInventoryFGDetail.UpdateCurrentRow();
                this.BindingContext[this.xei].AddNew();
                this.BindingContext[this.xei].EndCurrentEdit();
                this.gcInventoryFGDetail.RefreshDataSource();
                this.gvInventoryFGDetail.FocusedColumn = this.colInventoryFGID1;
                this.gvInventoryFGDetail.FocusedRowHandle++;
                this.gcInventoryFGDetail.Focus();
            }
            this.gvInventoryFGDetail.Focus();
        }

        /// <summary>
        /// xfa is set by a key press, a click or closing the dropdown, and only then is the chosen
        /// value applied. The handler posts and closes the editor, commits the row, then writes the
        /// item. Two Tabs move focus on past the next column. xfa and xfb are then cleared, so a
        /// later change or the Validating handler does not apply the same item again.
        /// </summary>
        private void ItemLookUp_EditValueChanged(object sender, EventArgs e)
        {
            if (this.xfa && !this.bNewRecord && !this.xen)
            {
                this.BeginRecordEdit();
            }
            if (!this.xfa)
            {
                return;
            }
            this.xfb = false;
            CustomGridLookUpEdit edit = sender as CustomGridLookUpEdit;
            string text = "";
            try
            {
                // A null EditValue makes ToString throw; the exception is caught and the text
                // stays empty.
                text = edit.EditValue.ToString();
            }
            catch (Exception)
            {
            }
            // Post, close, then update commits the editor's value into the row before
            // UpDateItemToDataView works on it.
            this.gvInventoryFGDetail.PostEditor();
            this.gvInventoryFGDetail.CloseEditor();
            this.gvInventoryFGDetail.UpdateCurrentRow();
            this.UpDateItemToDataView(text);
            SendKeys.Send("{TAB}");
            SendKeys.Send("{TAB}");
            this.xfa = false;
        }

        /// <summary>
        /// Entering the lookup arms xfb, so Validating applies the value once when the editor is
        /// left.
        /// </summary>
        private void ItemLookUp_Enter(object sender, EventArgs e)
        {
            this.xfb = true;
        }

        /// <summary>
        /// Applies the item only if Enter armed xfb and the value is not empty, then sends one Tab.
        /// e.Cancel is never set, so focus always leaves the editor.
        /// </summary>
        private void ItemLookUp_Validating(object sender, CancelEventArgs e)
        {
            if (!this.xfb)
            {
                return;
            }
            CustomGridLookUpEdit edit = sender as CustomGridLookUpEdit;
            string text = "";
            try
            {
                text = edit.EditValue.ToString();
            }
            catch (Exception)
            {
            }
            if (!string.IsNullOrEmpty(text))
            {
                this.gvInventoryFGDetail.PostEditor();
                this.gvInventoryFGDetail.CloseEditor();
                this.gvInventoryFGDetail.UpdateCurrentRow();
                this.UpDateItemToDataView(text);
                SendKeys.Send("{TAB}");
                if (!this.bNewRecord && !this.xen)
                {
                    this.BeginRecordEdit();
                }
            }
            this.xfb = false;
        }

        /// <summary>
        /// Keeps the popup's size in popupHeight and popupWidth. If the dropdown closed without a
        /// key press or click (xfa false), it sets xfa and puts the editor's text back to xfp.
        /// </summary>
        private void ItemLookUp_CloseUp(object sender, CloseUpEventArgs e)
        {
            Control popupWindow = (sender as IPopupControl).PopupWindow;
            if (popupWindow != null)
            {
                this.popupHeight = popupWindow.Size.Height;
                this.popupWidth = popupWindow.Size.Width;
            }
            if (this.xfa)
            {
                return;
            }
            this.xfa = true;
            CustomGridLookUpEdit edit2 = sender as CustomGridLookUpEdit;
            edit2.Text = this.xfp;
        }

        private void ItemLookUp_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.xfa = true;
        }

        private void ItemLookUp_Click(object sender, EventArgs e)
        {
            this.xfa = true;
        }

        /// <summary>
        /// Handles text that is not in the lookup list. A non-empty EditValue goes through
        /// EnterItemCode, so barcodes and alternate ids work here. If EditValue is empty but the
        /// search text matches an item description, xfa is cleared. Setting e.Handled tells the
        /// editor that this code has dealt with the new value.
        /// </summary>
        private void ItemLookUp_ProcessNewValue(object sender, ProcessNewValueEventArgs e)
        {
            CustomGridLookUpEdit edit = sender as CustomGridLookUpEdit;
            string text = "";
            try
            {
                text = edit.EditValue.ToString();
            }
            catch (Exception)
            {
            }
            if (!string.IsNullOrEmpty(text))
            {
                this.EnterItemCode(text);
                SendKeys.Send("{TAB}");
            }
            else if (!string.IsNullOrEmpty(this.xmh.SearchText) && !string.IsNullOrEmpty(this.FindProductDescription(this.xmh.SearchText)))
            {
                this.xfa = false;
            }
            this.xfb = false;
            e.Handled = true;
        }

        /// <summary>
        /// When online inventory is on, reloads the Inventory table through GetInventoryPIx. The
        /// handler never cancels the event.
        /// </summary>
        private void RefreshOnlineInventory(object sender, CancelEventArgs e)
        {
            if (FrmMain.pbIsOnlineInv)
            {
                this.xem.GetInventoryPIx(this.dsInventory1.Inventory);
            }
        }

        private void NoAction(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Stores the parsed quantity in MQty and sets UnitCost to quantity × UnitPrice, rounded to
        /// piDecimal places with pMRound. For FG0001 and ST104 rows whose Qty is still 0, Qty is
        /// derived from the UnitFactor in xgz. For example, quantity 3 with factor 12 gives Qty 36
        /// when the row's unit equals xgz's unit, and 0.25 otherwise.
        /// </summary>
        private void QuantityEdit_Validated(object sender, EventArgs e)
        {
            bool parsed = true;
            double quantity = 0.0;
            double secondQuantity = 0.0;
            double factor = 0.0;
            double unitPrice = 0.0;
            // Recalculation runs only after a detail edit set xeq and while bNewRecord or xen is set. xeq
            // is cleared at the end so one edit recalculates once.
            if ((!this.bNewRecord && !this.xen) || !this.xeq)
            {
                return;
            }
            string editingValue = "";
            try
            {
                editingValue = this.gvInventoryFGDetail.EditingValue.ToString();
            }
            catch (Exception)
            {
            }
            if (string.IsNullOrEmpty(editingValue))
            {
                editingValue = this.gvInventoryFGDetail.GetFocusedRowCellDisplayText(this.colDescription1).ToString();
            }
            int liItemRow = this.liItemRow;
            try
            {
                // double.TryParse does not throw on bad text; it leaves quantity at 0. So parsed
                // stays true, and unparsable text is handled by the zero check below.
                double.TryParse(editingValue, out quantity);
            }
            catch (Exception)
            {
                parsed = false;
            }
            try
            {
                // A DBNull or non-double value makes the cast throw; the catch leaves 0, and then
                // UnitCost is not recalculated.
                unitPrice = (double)this.xei[liItemRow].Row["UnitPrice"];
            }
            catch (Exception)
            {
            }
            try
            {
                secondQuantity = (double)this.xei[liItemRow].Row["Qty"];
            }
            catch (Exception)
            {
            }
            if (parsed && (quantity != 0.0))
            {
                if (liItemRow != -1)
                {
                    this.xei[liItemRow].Row["MQty"] = quantity;
                    if (unitPrice != 0.0)
                    {
                        // Rounding is done in decimal. For example, 2.5 × 4.005 = 10.0125, which
                        // becomes 10.01 with piDecimal 2.
                        this.xei[liItemRow].Row["UnitCost"] = Convert.ToDouble(Math.Round(Convert.ToDecimal(quantity * unitPrice), FrmMain.piDecimal, FrmMain.pMRound));
                    }
                    string status = this.xei[liItemRow].Row["StatusID"].ToString().Trim();
                    if (((status == "FG0001") || (status == "ST104")) && (secondQuantity == 0.0))
                    {
                        // DataView.Find searches on the view's sort key, so this finds the item
                        // only if xgz is sorted on the stock id.
                        int index = this.xgz.Find(this.xei[liItemRow].Row["Stock_ID"].ToString());
                        if (index != -1)
                        {
                            try
                            {
                                factor = (double)this.xgz[index]["UnitFactor"];
                            }
                            catch (Exception)
                            {
                            }
                            // A missing or zero factor leaves Qty untouched, which also avoids
                            // dividing by zero.
                            if (factor != 0.0)
                            {
                                if (this.xei[liItemRow]["Unit"].ToString().Trim() == this.xgz[index]["Unit"].ToString().Trim())
                                {
                                    this.xei[liItemRow].Row["Qty"] = Math.Round(quantity * factor, 5);
                                }
                                else
                                {
                                    this.xei[liItemRow].Row["Qty"] = Math.Round(quantity / factor, 5);
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Unparsable or zero input clears MQty and UnitCost. If no row is current, liItemRow is
                // -1 and this indexing throws.
                this.xei[liItemRow].Row["MQty"] = 0;
                this.xei[liItemRow].Row["UnitCost"] = 0;
            }
            // The commit and the total update are skipped only when the quantity column is at
            // visible index 0. A hidden column (-1) still goes through them.
            if (this.colDescription1.VisibleIndex != 0)
            {
                this.xei[liItemRow].EndEdit();
                this.FrmInventoryFG_UpdateQty();
            }
            this.xeq = false;
        }

        /// <summary>
        /// Stores the parsed Qty. For FG0001 and ST104 rows where MQty is still 0, it derives MQty
        /// the other way round: divide by the factor when the units match, multiply when they
        /// differ. For example, Qty 36 with factor 12 and matching units gives MQty 3. If MQty
        /// already holds a value, the else branch stores 0 in Qty.
        /// </summary>
        private void SecondQuantityEdit_Validated(object sender, EventArgs e)
        {
            bool parsed = true;
            double quantity = 0.0;
            double secondQuantity = 0.0;
            double factor = 0.0;
            double unitPrice = 0.0;
            if ((!this.bNewRecord && !this.xen) || !this.xeq)
            {
                return;
            }
            string editValue = "";
            try
            {
                editValue = this.gvInventoryFGDetail.EditingValue.ToString();
            }
            catch (Exception)
            {
            }
            if (string.IsNullOrEmpty(editValue))
            {
                editValue = this.gvInventoryFGDetail.GetFocusedRowCellDisplayText(this.colWarehouseID1).ToString();
            }
            int liItemRow = this.liItemRow;
            try
            {
                double.TryParse(editValue, out secondQuantity);
            }
            catch (Exception)
            {
                parsed = false;
            }
            try
            {
                quantity = (double)this.xei[liItemRow].Row["MQty"];
            }
            catch (Exception)
            {
            }
            try
            {
                unitPrice = (double)this.xei[liItemRow].Row["UnitPrice"];
            }
            catch (Exception)
            {
            }
            if (parsed && (secondQuantity != 0.0) && (quantity == 0.0))
            {
                if (liItemRow != -1)
                {
                    string status = this.xei[liItemRow].Row["StatusID"].ToString().Trim();
                    if ((status == "FG0001") || (status == "ST104"))
                    {
                        int index = this.xgz.Find(this.xei[liItemRow].Row["Stock_ID"].ToString());
                        if (index != -1)
                        {
                            try
                            {
                                factor = (double)this.xgz[index]["UnitFactor"];
                            }
                            catch (Exception)
                            {
                            }
                            if (factor != 0.0)
                            {
                                if (this.xei[liItemRow]["Unit"].ToString().Trim() == this.xgz[index]["Unit"].ToString().Trim())
                                {
                                    quantity = Math.Round(secondQuantity / factor, 5);
                                }
                                else
                                {
                                    quantity = Math.Round(secondQuantity * factor, 5);
                                }
                            }
                            // MQty is written even when the factor is missing or zero; in that
                            // case quantity is still 0.
                            this.xei[liItemRow].Row["MQty"] = quantity;
                            if (unitPrice != 0.0)
                            {
                                this.xei[liItemRow].Row["UnitCost"] = Convert.ToDouble(Math.Round(Convert.ToDecimal(quantity * unitPrice), FrmMain.piDecimal, FrmMain.pMRound));
                            }
                        }
                    }
                    this.xei[liItemRow].Row["Qty"] = secondQuantity;
                }
            }
            else
            {
                this.xei[liItemRow].Row["Qty"] = 0;
            }
            // Unlike QuantityEdit_Validated, this handler always commits the row and updates the
            // totals.
            this.xei[liItemRow].EndEdit();
            this.FrmInventoryFG_UpdateQty();
            this.xeq = false;
        }

        /// <summary>
        /// Needs only xeq, not bNewRecord or xen. A positive price is stored in UnitPrice, and
        /// UnitCost becomes MQty × price when MQty is non-zero. A zero, negative or unparsable
        /// price sets UnitCost to 0 but keeps the old UnitPrice.
        /// </summary>
        private void PriceEdit_Validated(object sender, EventArgs e)
        {
            bool parsed = true;
            double quantity = 0.0;
            double unitPrice = 0.0;
            if (!this.xeq)
            {
                return;
            }
            string focusedRowCellDisplayText = "";
            try
            {
                focusedRowCellDisplayText = this.gvInventoryFGDetail.EditingValue.ToString();
            }
            catch (Exception)
            {
            }
            if (string.IsNullOrEmpty(focusedRowCellDisplayText))
            {
                focusedRowCellDisplayText = this.gvInventoryFGDetail.GetFocusedRowCellDisplayText(this.colCheckNo1).ToString();
            }
            // This handler uses the binding position, not liItemRow like the quantity handlers do.
            int position = this.BindingContext[this.xei].Position;
            try
            {
                double.TryParse(focusedRowCellDisplayText, out unitPrice);
            }
            catch (Exception)
            {
                parsed = false;
            }
            try
            {
                quantity = (double)this.xei[position].Row["MQty"];
            }
            catch (Exception)
            {
            }
            if (parsed && (unitPrice > 0.0))
            {
                if (position != -1)
                {
                    this.xei[position].Row["UnitPrice"] = unitPrice;
                    if (quantity != 0.0)
                    {
                        this.xei[position].Row["UnitCost"] = Convert.ToDouble(Math.Round(Convert.ToDecimal(quantity * unitPrice), FrmMain.piDecimal, FrmMain.pMRound));
                    }
                }
            }
            else
            {
                this.xei[position].Row["UnitCost"] = 0;
            }
            this.xei[position].EndEdit();
            this.FrmInventoryFG_UpdateQty();
            this.xeq = false;
        }

        /// <summary>
        /// Opens the panel that matches the current row's status. Other statuses do nothing, and so
        /// does a missing row, which leaves statusID empty.
        /// </summary>
        private void StatusAction_Click(object sender, EventArgs e)
        {
            string statusID = "";
            try
            {
                statusID = this.xei[this.BindingContext[this.xei].Position]["StatusID"].ToString().Trim();
            }
            catch (Exception)
            {
            }
            if (statusID == "ST100")
            {
                this.ShowSerialPanel();
            }
            else if (statusID == "ST103")
            {
                this.ShowMaterialsPanel();
            }
            else if (statusID == "ST101")
            {
                this.ShowFGMasterData();
            }
        }

        private void LoadSerials(string search)
        {
            this.dgv.DataSource = null;
            try
            {
                if (this.dvInventorySO.Count > 0)
                {
                    this.dsInventory1.InventorySerialQ.Clear();
                }
            }
            catch (Exception)
            {
            }
            this.pMyOdbcCommandSumInvCen_1.Parameters["@pcSearch"].Value = search;
            try
            {
                this.dsInventory1.InventorySerialQ.Load(this.pMyOdbcCommandSumInvCen_1.ExecuteReader());
            }
            catch (Exception)
            {
            }
            this.dgv.DataSource = this.dvInventorySO;
            this.dsInventory1.InventorySerialQ.AcceptChanges();
        }
    }
}
