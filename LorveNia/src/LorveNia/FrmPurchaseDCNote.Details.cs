/*
 * Loads a purchase note's detail lines and header fields over the shared ODBC connection
 * FrmMain.ConnectionStd, fills the date-range report tables, offers pickers for last and missing
 * numbers, keeps the tab header area hidden while the form resizes, and recomputes line values
 * when grid columns are validated. Each database method opens the connection only if it is closed
 * and closes it again when done. Grid edits pass through a shared pendingEdit flag: Field_Edited
 * sets it, and the column Validated handlers consume and clear it, some of them only while
 * mbNewRecord or mbEditRecord is set. Resizing works through czi, the static FrmMain.pbIsMaximized
 * set in WndProc, and a short-lived worker thread that shows the tabs again after 200 ms.
 */
namespace LorveNia
{
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using System;
    using System.Collections;
    using System.Data;
    using System.Data.Odbc;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;

    public partial class FrmPurchaseDCNote : MDIForm
    {
        /// <summary>
        /// Finds a note number with a TOP 1 query ordered by PNU descending, so the highest
        /// matching PD2.NUMBER wins. It then loads that note's detail rows through cpo and copies
        /// header values from cpp into the current dvHeader row. If no number is found, the method
        /// returns before cpo, cpp or the header are touched.
        /// </summary>
        private void LoadNoteDetails(string unitCode)
        {
            string item = "";
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            try
            {
                // Detail rows of the note shown before are cleared so they don't mix with the new
                // ones; a failure here is ignored and loading goes on.
                if (this.dvDetail.Count > 0)
                {
                    this.ctb.PurchaseDetail.Clear();
                }
            }
            catch (Exception)
            {
            }
            OdbcCommand command = new OdbcCommand {
                Connection = FrmMain.ConnectionStd
            };
            // With cvi empty, the query takes the highest matching number across all purchases;
            // otherwise it only looks at purchases whose P2.NUMBER equals the text in cvi.
            if (string.IsNullOrEmpty(this.cvi.Text))
            {
                command.CommandText = "SELECT TOP 1 PD2.NUMBER AS PNU FROM PURCHASEDETAIL_2 PD2 INNER JOIN PURCHASE_2 P2 ON PD2.PURCHASEID = P2.ID  WHERE (P2.PURCHASESTATUS = " + FrmMain.pszFalse + ") AND (P2.PURCHASEISACTIVE >= " + FrmMain.pszFalse + ") AND (P2.SOURCEDOCUMENT = " + FrmMain.pszFalse + ") ORDER BY  PNU DESC";
                command.Parameters.Add("@UN", OdbcType.NVarChar);
            }
            else
            {
                command.CommandText = "SELECT TOP 1 PD2.NUMBER AS PNU FROM PURCHASEDETAIL_2 PD2 INNER JOIN PURCHASE_2 P2 ON PD2.PURCHASEID = P2.ID  WHERE (P2.PURCHASESTATUS = " + FrmMain.pszFalse + ") AND (P2.PURCHASEISACTIVE >= " + FrmMain.pszFalse + ") AND (P2.SOURCEDOCUMENT = " + FrmMain.pszFalse + ") AND (P2.NUMBER = ?) ORDER BY  PNU DESC";
                command.Parameters.Add("@UN", OdbcType.NVarChar);
                command.Parameters.Add("@NB", OdbcType.NVarChar);
                command.Parameters["@NB"].Value = this.cvi.Text;
            }
            command.Parameters["@UN"].Value = unitCode;
            try
            {
                // ExecuteScalar returns null when no row matches, so ToString throws, the catch
                // leaves item empty and the check below ends the method; a DBNull result gives an
                // empty string and ends it the same way.
                item = command.ExecuteScalar().ToString();
            }
            catch (Exception)
            {
            }
            if (string.IsNullOrEmpty(item))
            {
                return;
            }
            // cpo is a command held on the form, so only its parameter values are set here before
            // each run.
            this.cpo.Parameters["@UN"].Value = unitCode;
            this.cpo.Parameters["PNU"].Value = item;
            this.odbcReader = this.cpo.ExecuteReader();
            try
            {
                // A failed Load is ignored; the reader is closed afterwards either way.
                this.ctb.PurchaseDetail.Load(this.odbcReader);
            }
            catch (Exception)
            {
            }
            this.odbcReader.Close();
            if (this.dvDetail.Count > 0)
            {
                // The header lookup uses the PNU of the detail row at the current binding
                // position.
                int position = this.BindingContext[this.dvDetail].Position;
                this.cpp.Parameters["PNU"].Value = this.dvDetail[position]["PNU"];
                // cpz keeps the current header row view. If one field fails to copy, the remaining
                // fields of that reader row and its EndEdit are skipped, but later reader rows are
                // still processed.
                this.cpz = (DataRowView) this.BindingContext[this.dvHeader].Current;
                this.odbcReader = this.cpp.ExecuteReader();
                // Every reader row is written into the same current dvHeader row, so when several rows
                // come back, the last one's values are the ones that stay.
                while (this.odbcReader.Read())
                {
                    try
                    {
                        DataRowView rview2 = this.cpz;
                        rview2["Name"] = this.odbcReader["Name"];
                        rview2["B_A"] = this.odbcReader["B_A"];
                        rview2["DISCOUNTPERCENTAGE"] = this.odbcReader["DISCOUNTPERCENTAGE"];
                        rview2["DFC"] = this.odbcReader["DFC"];
                        rview2["UN"] = this.odbcReader["UN"];
                        rview2["FCCODE"] = this.odbcReader["FCCODE"];
                        rview2["TAX"] = this.odbcReader["TAX"];
                        rview2["Unit"] = this.odbcReader["Unit"];
                        rview2["MFC"] = this.odbcReader["MFC"];
                        rview2["PRODUCTIONID"] = this.odbcReader["PRODUCTIONID"];
                        rview2["BDISCOUNT"] = this.odbcReader["BDISCOUNT"];
                        rview2["STORE"] = this.odbcReader["STORE"];
                        rview2["PCODE"] = this.odbcReader["PCODE"];
                        rview2["TAX_CODE_ID"] = this.odbcReader["TAX_CODE_ID"];
                        rview2["TAX_RATE_ID"] = this.odbcReader["TAX_RATE_ID"];
                        rview2["TAX_CLASS_ID"] = this.odbcReader["TAX_CLASS_ID"];
                        rview2["TAX_ACCOUNT_ID"] = this.odbcReader["TAX_ACCOUNT_ID"];
                        rview2["TAXRATE1"] = this.odbcReader["TAXRATE1"];
                        rview2["WEIGHT"] = this.odbcReader["WEIGHT"];
                        rview2["STORECODE"] = this.odbcReader["STORECODE"];
                        rview2["PD2ID"] = this.odbcReader["PD2ID"];
                        rview2["GDISCOUNT"] = this.odbcReader["GDISCOUNT"];
                        rview2["CINCOME"] = this.odbcReader["CINCOME"];
                        rview2["BINCOME"] = this.odbcReader["BINCOME"];
                        rview2["CDISCOUNT"] = this.odbcReader["CDISCOUNT"];
                        rview2["BFreeTax"] = this.odbcReader["BFreeTax"];
                        rview2["GOINVENTORY"] = this.odbcReader["GOINVENTORY"];
                        // ctk shows the trimmed UN value of the reader row just copied.
                        this.ctk.Text = this.odbcReader["UN"].ToString().Trim();
                        rview2.EndEdit();
                    }
                    catch (Exception)
                    {
                    }
                }
                this.odbcReader.Close();
                // cvi now shows the number that was actually loaded, which matters when it was
                // empty and the highest number was picked; cux combines the form's caption with
                // csu's text.
                this.cvi.Text = item;
                this.cux.Text = this.Text + " " + this.csu.Text;
                this.cux.Refresh();
                this.cvi.Refresh();
            }
            FrmMain.ConnectionStd.Close();
            this.RecalculateTotals();
            // AcceptChanges runs after RecalculateTotals, so every row of both tables is marked
            // unchanged, including any values written during the recalculation.
            this.dvDetail.Table.AcceptChanges();
            this.dvHeader.Table.AcceptChanges();
            // Sorting by UN orders the detail rows by that column once loading is done.
            this.dvDetail.Sort = "UN";
        }

        /// <summary>
        /// Reloads both report tables for the chosen date range over the shared connection.
        /// </summary>
        private void LoadPurchaseReport()
        {
            // Passing the value through ToShortDateString and back drops the time of day, and one
            // day is added to the end: a start picked at 14:30 becomes midnight of that day, and
            // an end picked at 09:00 becomes midnight of the next day, so the whole end date lies
            // before @EndDate.
            DateTime time1 = DateTime.Parse(this.dtpStartDate.Value.ToShortDateString());
            DateTime time2 = DateTime.Parse(this.dtpEndDate.Value.ToShortDateString());
            time2 = time2.AddDays(1.0);
            this.cmdReportHeaders.Parameters["@BeginDate"].Value = time1;
            this.cmdReportHeaders.Parameters["@EndDate"].Value = time2;
            this.cmdReportLines.Parameters["@BeginDate"].Value = time1;
            this.cmdReportLines.Parameters["@EndDate"].Value = time2;
            try
            {
                // Both report tables are emptied first, so a later load failure leaves them empty
                // instead of still showing the previous range.
                if (this.ctb.PurchaseDetailR.Rows.Count > 0)
                {
                    this.ctb.PurchaseDetailR.Clear();
                }
                if (this.ctb.PurchaseR.Rows.Count > 0)
                {
                    this.ctb.PurchaseR.Clear();
                }
            }
            catch (Exception)
            {
            }
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            try
            {
                // Headers and lines load in separate try blocks, so a failure in one still lets
                // the other load; errors are not reported to the user.
                this.ctb.PurchaseR.Load(this.cmdReportHeaders.ExecuteReader());
            }
            catch (Exception)
            {
            }
            try
            {
                this.ctb.PurchaseDetailR.Load(this.cmdReportLines.ExecuteReader());
            }
            catch (Exception)
            {
            }
            FrmMain.ConnectionStd.Close();
        }

        /// <summary>
        /// Reloads the report for the current date range, then calls UpdateStatusBar.
        /// </summary>
        private void RefreshButton_Click(object sender, EventArgs e)
        {
            this.LoadPurchaseReport();
            this.UpdateStatusBar();
        }

        /// <summary>
        /// Drawing of the tabs is handed to cqa.PaintTab with the same sender and event arguments.
        /// </summary>
        private void TabControl_Paint(object sender, PaintEventArgs e)
        {
            this.cqa.PaintTab(sender, e);
        }

        private void LastNumberButton_Click(object sender, EventArgs e)
        {
            this.ShowLastNumbers();
        }

        /// <summary>
        /// Reads the first column of every cps row, trimmed, into a list and shows it in
        /// FrmLastNumber under menuItemEdit's text. The connection is closed before the dialog
        /// opens, so it is not held open while the user picks.
        /// </summary>
        private void ShowLastNumbers()
        {
            ArrayList list = new ArrayList();
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            this.odbcReader = this.cps.ExecuteReader();
            while (this.odbcReader.Read())
            {
                try
                {
                    // An exception on one row drops only that row from the list.
                    list.Add(this.odbcReader[0].ToString().Trim());
                }
                catch (Exception)
                {
                }
            }
            this.odbcReader.Close();
            FrmMain.ConnectionStd.Close();
            // szNumber is read after ShowDialog returns; the using block disposes the dialog
            // afterwards.
            using (FrmLastNumber number = new FrmLastNumber())
            {
                number.Text = this.menuItemEdit.Text;
                number.ListBoxLastNumber.DataSource = list;
                number.ShowDialog(this);
                // A picked number is put into cboRef only when mbNewRecord is set. A last number goes through
                // cqa.AddNumber, while a missing number is used as it stands.
                if (this.mbNewRecord && !string.IsNullOrEmpty(number.szNumber))
                {
                    this.cboRef.ResetText();
                    this.cboRef.SelectedText = this.cqa.AddNumber(number.szNumber);
                }
            }
        }

        private void MissingNumberButton_Click(object sender, EventArgs e)
        {
            this.ShowMissingNumbers();
        }

        /// <summary>
        /// Has cqa.GetMissingNumberPO fill the list, passing "PD2", while the wait cursor shows.
        /// The list then appears in the same dialog type under menuItemNew's text.
        /// </summary>
        private void ShowMissingNumbers()
        {
            Cursor.Current = Cursors.WaitCursor;
            ArrayList missingList = new ArrayList();
            this.cqa.GetMissingNumberPO(missingList, "PD2");
            Cursor.Current = Cursors.Default;
            using (FrmLastNumber number = new FrmLastNumber())
            {
                number.Text = this.menuItemNew.Text;
                number.ListBoxLastNumber.DataSource = missingList;
                number.ShowDialog(this);
                if (this.mbNewRecord && !string.IsNullOrEmpty(number.szNumber))
                {
                    this.cboRef.ResetText();
                    this.cboRef.SelectedText = number.szNumber;
                }
            }
        }

        /// <summary>
        /// Returns early only when czi is set and cqp is not; czi is set by ShowTabsAfterDelay from
        /// the maximized state and cleared in Form_SizeChanged.
        /// </summary>
        private void Form_Resize(object sender, EventArgs e)
        {
            if (this.czi && !this.cqp)
            {
                return;
            }
            // tabHeaderArea is hidden while the size changes and shown again in Form_ResizeEnd,
            // Form_Activated or ShowTabs.
            this.tabHeaderArea.Visible = false;
            // cqa.ControlsSizeGet is given the form together with the initialWidth and
            // initialHeight values.
            this.cqa.ControlsSizeGet(this, this.initialWidth, this.initialHeight);
            // Select(0, 0) puts a zero-length selection at the start of each editor, so text
            // highlighted before the resize no longer shows as selected.
            this.cboRef.Select(0, 0);
            this.csp.Select(0, 0);
            this.cuw.Select(0, 0);
            this.ctm.Select(0, 0);
            this.ctn.Select(0, 0);
            this.ctx.Select(0, 0);
            this.cty.Select(0, 0);
            this.cut.Select(0, 0);
            this.cuz.Select(0, 0);
        }

        private void Form_ResizeEnd(object sender, EventArgs e)
        {
            this.tabHeaderArea.Visible = true;
        }

        /// <summary>
        /// Activation reruns the resize step, which hides tabHeaderArea, then shows it again at
        /// once and gives cboRef focus.
        /// </summary>
        private void Form_Activated(object sender, EventArgs e)
        {
            this.Form_Resize(sender, e);
            this.tabHeaderArea.Visible = true;
            this.cboRef.Select();
        }

        /// <summary>
        /// Stores the maximize state in the static FrmMain.pbIsMaximized before base.WndProc
        /// handles the message, so the flag is already set when the resize that follows is handled.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 0x112)
            {
                // For message 0x112 with WParam 0xf120 or 0xf030, the flag is first cleared and
                // then set only for 0xf030; any other message or WParam leaves it as it was.
                if ((((int) m.WParam) == 0xf120) || (((int) m.WParam) == 0xf030))
                {
                    FrmMain.pbIsMaximized = false;
                    if (((int) m.WParam) == 0xf030)
                    {
                        FrmMain.pbIsMaximized = true;
                    }
                }
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Unless pbIsMaximized and czi are both set, this clears czi, records whether the window
        /// is now maximized and starts a worker thread that waits 200 ms and then shows the tabs.
        /// Each size change that gets past the check starts its own thread.
        /// </summary>
        private void Form_SizeChanged(object sender, EventArgs e)
        {
            MaximizeCallback callback = new MaximizeCallback();
            callback.Owner = this;
            if (FrmMain.pbIsMaximized && this.czi)
            {
                return;
            }
            this.czi = false;
            callback.IsMaximized = false;
            if (this.WindowState == FormWindowState.Maximized)
            {
                callback.IsMaximized = true;
            }
            // On the new thread, MaximizeCallback.Run calls ShowTabsAfterDelay with the recorded
            // flag.
            Thread thread1 = new Thread(new ThreadStart(callback.Run));
            thread1.Start();
        }

        /// <summary>
        /// Runs on the worker thread. czi is assigned from here, and ShowTabs is sent to the UI
        /// thread with Invoke, because controls must be changed on the thread that created them.
        /// </summary>
        private void ShowTabsAfterDelay(bool maximized)
        {
            Thread.Sleep(200);
            this.czi = maximized;
            try
            {
                // Invoke throws if the control's handle is gone, for example when the form closes
                // during the 200 ms wait; the catch ignores that.
                this.tabHeaderArea.Invoke(new MethodInvoker(this.ShowTabs));
            }
            catch (Exception)
            {
            }
        }

        private void ShowTabs()
        {
            this.tabHeaderArea.Visible = true;
        }

        private void SetGridEnabled(bool enabled)
        {
            this.grdInvoiceDetail.Enabled = enabled;
        }

        /// <summary>
        /// CFTYPE sets the cell background: "30" gives light blue, "20" light grey and "40" light
        /// green. Any other value, or a failed read that leaves s empty, keeps the default look.
        /// </summary>
        private void GridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            GridView view = sender as GridView;
            string s = "";
            try
            {
                // CFTYPE is read from row cqt of dvDetail rather than from the row being drawn. Only
                // the focused row's cxf cell is coloured.
                s = this.dvDetail[this.cqt]["CFTYPE"].ToString();
            }
            catch (Exception)
            {
            }
            if ((e.RowHandle == view.FocusedRowHandle) && (e.Column.Name == this.cxf.Name))
            {
                if (s == "30")
                {
                    e.Appearance.BackColor = Color.LightBlue;
                }
                else if (s == "20")
                {
                    e.Appearance.BackColor = Color.LightGray;
                }
                else if (s == "40")
                {
                    e.Appearance.BackColor = Color.LightGreen;
                }
            }
        }

        private void Field_Changed(object sender, EventArgs e)
        {
            // Edits made while neither mbNewRecord nor mbEditRecord is set call MarkEdited and set recordEdited.
            if (!this.mbNewRecord && !this.mbEditRecord)
            {
                this.MarkEdited();
                this.recordEdited = true;
            }
        }

        /// <summary>
        /// Makes the same check as Field_Changed, but also sets pendingEdit on every call, whatever
        /// the record mode.
        /// </summary>
        private void Field_Edited(object sender, EventArgs e)
        {
            if (!this.mbNewRecord && !this.mbEditRecord)
            {
                this.MarkEdited();
                this.recordEdited = true;
            }
            // pendingEdit marks a pending edit that the column Validated handlers consume and then clear.
            this.pendingEdit = true;
        }

        /// <summary>
        /// Runs only once per edit: Field_Edited sets pendingEdit, and this handler clears it at the end,
        /// so a later validation without a new edit changes nothing. It also needs mbNewRecord or mbEditRecord to be
        /// set.
        /// </summary>
        private void QuantityColumn_Validated(object sender, EventArgs e)
        {
            if ((this.mbNewRecord || this.mbEditRecord) && this.pendingEdit)
            {
                bool flag = true;
                double num = 0.0;
                double num3 = 0.0;
                double num2 = 0.0;
                string text = "";
                try
                {
                    // If reading EditingValue throws, text stays empty and the displayed text of
                    // the focused row's cyz cell is used instead.
                    text = this.cxa.EditingValue.ToString();
                }
                catch (Exception)
                {
                }
                if (string.IsNullOrEmpty(text))
                {
                    text = this.cxa.GetFocusedRowCellDisplayText(this.cyz).ToString();
                }
                int position = this.BindingContext[this.dvDetail].Position;
                try
                {
                    double.TryParse(text, out num);
                }
                catch (Exception)
                {
                    flag = false;
                }
                try
                {
                    num3 = (double) this.dvDetail[position].Row["Price"];
                }
                catch (Exception)
                {
                }
                try
                {
                    num2 = (double) this.dvDetail[position].Row["Cmpprice"];
                }
                catch (Exception)
                {
                }
                // Quantity is written only when the parsed value is nonzero, so typing 0 or text
                // that does not parse leaves the old quantity; totals are still recalculated and
                // pendingEdit is still cleared.
                if ((flag && (num != 0.0)) && (position != -1))
                {
                    this.dvDetail[position].Row["Quantity"] = num;
                    if (num3 != 0.0)
                    {
                        // Dif is Price times (Quantity minus Cmpprice), rounded to
                        // FrmMain.piDecimal places with FrmMain.pMRound: Price 2.5, Quantity 10
                        // and Cmpprice 4 give 2.5 × 6 = 15. With Price 0, Dif is left as it was.
                        num -= num2;
                        this.dvDetail[position].Row["Dif"] = Convert.ToDouble(Math.Round(Convert.ToDecimal(num3 * num), FrmMain.piDecimal, FrmMain.pMRound));
                    }
                }
                // EndEdit commits the row before RecalculateTotals runs, so RecalculateTotals sees the new values.
                this.dvDetail[position].EndEdit();
                this.RecalculateTotals();
                this.pendingEdit = false;
            }
        }

        /// <summary>
        /// Checks only pendingEdit, not mbNewRecord or mbEditRecord. It recomputes Dif the same way
        /// QuantityColumn_Validated does and keeps the typed value only when it lies within 0.05 of
        /// that result.
        /// </summary>
        private void DifColumn_Validated(object sender, EventArgs e)
        {
            if (this.pendingEdit)
            {
                double num = 0.0;
                double num5 = 0.0;
                double num3 = 0.0;
                double num4 = 0.0;
                double num2 = 0.0;
                int position = this.BindingContext[this.dvDetail].Position;
                if (position != -1)
                {
                    string text = "";
                    try
                    {
                        text = this.cxa.EditingValue.ToString();
                    }
                    catch (Exception)
                    {
                    }
                    if (string.IsNullOrEmpty(text))
                    {
                        text = this.cxa.GetFocusedRowCellDisplayText(this.cxl).ToString();
                    }
                    try
                    {
                        // If parsing fails, num stays 0 and is compared like any typed value.
                        num = double.Parse(text);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        num3 = (double) this.dvDetail[position].Row["Quantity"];
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        num4 = (double) this.dvDetail[position].Row["Price"];
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        num2 = (double) this.dvDetail[position].Row["Cmpprice"];
                    }
                    catch (Exception)
                    {
                    }
                    // With Quantity 0 or a Price that is not positive, nothing is written to Dif
                    // here, though totals are still recalculated.
                    if ((num3 != 0.0) && (num4 > 0.0))
                    {
                        num3 -= num2;
                        num5 = Convert.ToDouble(Math.Round(Convert.ToDecimal(num4 * num3), FrmMain.piDecimal, FrmMain.pMRound));
                        // Example: Price 3, Quantity 7 and Cmpprice 0 give 21. A typed 21.03 is
                        // kept, a typed 22 is replaced by 21, and text that does not parse counts
                        // as 0, so 21 is stored as well.
                        if ((num != num5) && (Math.Abs(num - num5) < 0.05))
                        {
                            num5 = num;
                        }
                        this.dvDetail[position].Row["Dif"] = num5;
                    }
                    this.RecalculateTotals();
                }
                this.pendingEdit = false;
            }
        }

        /// <summary>
        /// Takes the edited value from cxa, falling back to the focused row's cxm display text, and
        /// passes it to ApplyDiscountPercentage; the Detail handler below does the same with cye
        /// and cyg.
        /// </summary>
        private void DiscountPercentageColumn_Validated(object sender, EventArgs e)
        {
            string str = "";
            try
            {
                str = this.cxa.EditingValue.ToString();
            }
            catch (Exception)
            {
            }
            if (string.IsNullOrEmpty(str))
            {
                str = this.cxa.GetFocusedRowCellDisplayText(this.cxm).ToString();
            }
            this.ApplyDiscountPercentage(str);
        }

        private void DiscountPercentageDetailColumn_Validated(object sender, EventArgs e)
        {
            string str = "";
            try
            {
                str = this.cye.EditingValue.ToString();
            }
            catch (Exception)
            {
            }
            if (string.IsNullOrEmpty(str))
            {
                str = this.cye.GetFocusedRowCellDisplayText(this.cyg).ToString();
            }
            this.ApplyDiscountPercentage(str);
        }

        /// <summary>
        /// Writes the value straight into DISCOUNTPERCENTAGE of the current detail row, then
        /// commits the row and recalculates. double.TryParse gives 0 for text that does not parse,
        /// so such text stores 0.
        /// </summary>
        private void ApplyDiscountPercentage(string text)
        {
            if ((this.mbNewRecord || this.mbEditRecord) && this.pendingEdit)
            {
                bool flag = true;
                double num1 = 0.0;
                int position = this.BindingContext[this.dvDetail].Position;
                try
                {
                    double.TryParse(text, out num1);
                }
                catch (Exception)
                {
                    flag = false;
                }
                if (flag)
                {
                    this.dvDetail[position].Row["DISCOUNTPERCENTAGE"] = num1;
                    this.dvDetail[position].EndEdit();
                    this.RecalculateTotals();
                }
                this.pendingEdit = false;
            }
        }

        /// <summary>
        /// Takes the edited value from cxa, falling back to the cxo display text, for
        /// ApplyDiscount; the Detail handler below uses cye and cyi.
        /// </summary>
        private void DiscountColumn_Validated(object sender, EventArgs e)
        {
            string str = "";
            try
            {
                str = this.cxa.EditingValue.ToString();
            }
            catch (Exception)
            {
            }
            if (string.IsNullOrEmpty(str))
            {
                str = this.cxa.GetFocusedRowCellDisplayText(this.cxo).ToString();
            }
            this.ApplyDiscount(str);
        }

        private void DiscountDetailColumn_Validated(object sender, EventArgs e)
        {
            string str = "";
            try
            {
                str = this.cye.EditingValue.ToString();
            }
            catch (Exception)
            {
            }
            if (string.IsNullOrEmpty(str))
            {
                str = this.cye.GetFocusedRowCellDisplayText(this.cyi).ToString();
            }
            this.ApplyDiscount(str);
        }

        /// <summary>
        /// Unlike the percentage and BDISCOUNT handlers, this one does not check mbNewRecord, mbEditRecord or pendingEdit
        /// before writing, but it still clears pendingEdit.
        /// </summary>
        private void ApplyDiscount(string text)
        {
            bool flag = true;
            double num2 = 0.0;
            double num3 = 0.0;
            double num4 = 0.0;
            int position = this.BindingContext[this.dvDetail].Position;
            try
            {
                double.TryParse(text, out num2);
            }
            catch (Exception)
            {
                flag = false;
            }
            if (flag)
            {
                try
                {
                    num3 = (double) this.dvDetail[position].Row["DISCOUNTPERCENTAGE"];
                }
                catch (Exception)
                {
                }
                try
                {
                    num4 = (double) this.dvDetail[position].Row["Dif"];
                }
                catch (Exception)
                {
                }
                // The percentage stays only if it gives the typed amount after rounding to two
                // places. DISCOUNTPERCENTAGE 10 and Dif 45.5 give 4.55, so a typed 4.55 keeps 10,
                // while a typed 5 resets the percentage to 0 and 5 is stored as DISCOUNT.
                if (Math.Round((num3 / 100.0) * num4, 2) != num2)
                {
                    this.dvDetail[position].Row["DISCOUNTPERCENTAGE"] = 0;
                }
                this.dvDetail[position].Row["DISCOUNT"] = num2;
                this.dvDetail[position].EndEdit();
                this.RecalculateTotals();
            }
            this.pendingEdit = false;
        }

        /// <summary>
        /// Takes the edited value from cxa, falling back to the cxu display text, for
        /// ApplyBDiscount; the Detail handler below uses cye and cyn.
        /// </summary>
        private void BDiscountColumn_Validated(object sender, EventArgs e)
        {
            string str = "";
            try
            {
                str = this.cxa.EditingValue.ToString();
            }
            catch (Exception)
            {
            }
            if (string.IsNullOrEmpty(str))
            {
                str = this.cxa.GetFocusedRowCellDisplayText(this.cxu).ToString();
            }
            this.ApplyBDiscount(str);
        }

        private void BDiscountDetailColumn_Validated(object sender, EventArgs e)
        {
            string str = "";
            try
            {
                str = this.cye.EditingValue.ToString();
            }
            catch (Exception)
            {
            }
            if (string.IsNullOrEmpty(str))
            {
                str = this.cye.GetFocusedRowCellDisplayText(this.cyn).ToString();
            }
            this.ApplyBDiscount(str);
        }

        /// <summary>
        /// Follows the same gate and flow as ApplyDiscountPercentage but writes BDISCOUNT; text
        /// that does not parse stores 0.
        /// </summary>
        private void ApplyBDiscount(string text)
        {
            if ((this.mbNewRecord || this.mbEditRecord) && this.pendingEdit)
            {
                bool flag = true;
                double num1 = 0.0;
                int position = this.BindingContext[this.dvDetail].Position;
                try
                {
                    double.TryParse(text, out num1);
                }
                catch (Exception)
                {
                    flag = false;
                }
                if (flag)
                {
                    this.dvDetail[position].Row["BDISCOUNT"] = num1;
                    this.dvDetail[position].EndEdit();
                    this.RecalculateTotals();
                }
                this.pendingEdit = false;
            }
        }

        /// <summary>
        /// Carries the owner form and the maximized flag to the worker thread, since a ThreadStart
        /// delegate takes no arguments.
        /// </summary>
        private sealed class MaximizeCallback
        {
            public bool IsMaximized;
            public FrmPurchaseDCNote Owner;

            public void Run()
            {
                this.Owner.ShowTabsAfterDelay(this.IsMaximized);
            }
        }
    }
}
