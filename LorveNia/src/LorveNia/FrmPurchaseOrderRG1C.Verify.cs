/*
 * Validates, saves and edits purchase order data: detail-line checks, cash journal and bank detail
 * rows, number pickers, window-size handling, report design, tax spreading and the unit popup. The
 * save-time checks return false and show one warning per failing line instead of stopping at the
 * first. The save methods bind their commands to FrmMain.pTransaction, run them only when
 * bTrxCashJournal is set, and pass errors to ErrWriter so the loop goes on. Reads open
 * FrmMain.ConnectionStd only if it is closed and close it afterwards. Several methods act on the
 * row at the BindingContext position of dvPOHeader or dvInvoiceDetail and return early when that
 * position is -1.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using LorveNia;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraReports;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Controls;


namespace LorveNia
{
    public partial class FrmPurchaseOrderRG1C : MDIForm
    {
        /// <summary>
        /// Returns false if any ctlTypeA line with a positive amount differs from the summed cash
        /// rows for its PO number. It then prunes dvTrxCash, so it changes data and is not a pure
        /// check.
        /// </summary>
        private bool VerifyDetailDataBeforeSave()
        {
            bool vResult = true;

            double dSum = 0;
            double dTotalPayment = 0;
            double dPayment = 0;
            string szTotalPayment = "";
            bool bAdd = false;

            // Only ctlTypeA lines are checked; a missing or non-double amount counts as 0, and
            // such lines are skipped by the positive-amount test.
            for (int x = 0; x < dvInvoiceDetail.Count; x++)
            {
                bAdd = dvInvoiceDetail[x][TableColumn.ctlType].ToString() == DetailType.ctlTypeA;
                if (bAdd)
                {
                    try { dTotalPayment = (double)dvInvoiceDetail[x][TableColumn.ctlAmount]; }
                    catch { dTotalPayment = 0; }

                    dPayment = 0;

                    if (dTotalPayment > 0)
                    {
                        szTotalPayment = dvInvoiceDetail[x][TableColumn.ctlPONumber].ToString();

                        // Single quotes in the PO number are doubled so the RowFilter expression
                        // stays valid; for example O'Neil becomes 'O''Neil'. The filter stays on
                        // dvTrxCash after this loop.
                        dvTrxCash.RowFilter = TableColumn.ctlPONumber + "='" + szTotalPayment.Replace("'", "''") + "'";

                        // A cash row whose amount cannot be cast to double adds 0 to the sum.
                        for (int y = 0; y < dvTrxCash.Count; y++)
                        {
                            try { dSum = (double)dvTrxCash[y][TableColumn.ctlAmount]; }
                            catch { dSum = 0; }
                            dPayment += dSum;
                        }

                        // The amount on a line must equal the sum of its cash rows, both rounded
                        // to the program's decimal places. For example, a line of 100 with cash rows of 60 and 40
                        // passes, while 60 and 39.99 fails. Each mismatch shows its own warning,
                        // so several lines can each raise a message.
                        if (Math.Round(dTotalPayment, FrmMain.piDecimal) != Math.Round(dPayment, FrmMain.piDecimal))
                        {
                            vResult = false;

                            MessageBox.Show
                                (
                                FrmMain.GetWord("pesandebetPICTotal") + " : " + szTotalPayment + MessageText.ctlSuffix,
                                FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1
                                );
                        }
                    }
                }
            }

            // Sorting the journal table's default view by PO number is required before Find, which
            // searches on the sort key.
            dsTrxCash.Tables[TableName.ctlTrxCashJournal].DefaultView.Sort = TableColumn.ctlPONumber;

            int iFound = 0;

            // Deletes each dvTrxCash row whose PO number is not in the journal table's default
            // view. Deleting shifts later indexes, so y is set to -1 and the loop increment
            // restarts the scan at row 0.
            for (int y = 0; y < dvTrxCash.Count; y++)
            {
                iFound = dsTrxCash.Tables[TableName.ctlTrxCashJournal].DefaultView.Find(dvTrxCash[y][TableColumn.ctlPONumber]);

                if (iFound == -1)
                {
                    dvTrxCash.Delete(y);
                    y = -1;
                }
            }

            // Clearing the sort returns the default view to its unsorted order for other code that
            // reads it.
            dsTrxCash.Tables[TableName.ctlTrxCashJournal].DefaultView.Sort = "";

            return vResult;
        }

        /// <summary>
        /// For each cash row, looks up a journal entry by PO number, account, department and job
        /// code. If one is found, it updates that entry; otherwise it inserts a new one.
        /// </summary>
        private void SaveTrxCashJournal()
        {
            // The filter left by VerifyDetailDataBeforeSave is cleared so that every cash row is
            // saved, not just the last PO checked.
            dvTrxCash.RowFilter = "";

            int iCountData = dvTrxCash.Count;

            // The find and update commands join the shared transaction only when there are rows to
            // process.
            if (iCountData > 0)
            {
                odbcFindJournal.Transaction = FrmMain.pTransaction;
                odbcUpdateJournal.Transaction = FrmMain.pTransaction;
            }

            #region Declaration & Initialization
            double dbAmount = 0;
            double dbPayment;
            int iID = 0;
            bool bNewData;
            bool bTransaction = false;
            #endregion

            for (int x = 0; x < dvTrxCash.Count; x++)
            {
                bNewData = true;

                // A row whose amount cannot be cast to double is skipped entirely: it is neither
                // found, updated nor inserted.
                try { dbPayment = (double)dvTrxCash[x][TableColumn.ctlAmount]; }
                catch { continue; }

                //checking data is exist
                odbcFindJournal.Parameters[TableColumn.ctlPONumber].Value = dvTrxCash[x][TableColumn.ctlPONumber];
                odbcFindJournal.Parameters[TableColumn.ctlAccountCode].Value = dvTrxCash[x][TableColumn.ctlAccountCode];
                odbcFindJournal.Parameters[TableColumn.ctlDepartmentCode].Value = dvTrxCash[x][TableColumn.ctlDepartmentCode];
                odbcFindJournal.Parameters[TableColumn.ctlJobCode].Value = dvTrxCash[x][TableColumn.ctlJobCode];

                drTrxCash = odbcFindJournal.ExecuteReader();

                // Only the first matching journal row is used. Its stored total payment becomes
                // the update's amount, and the row's current amount goes into the open parameter.
                if (drTrxCash.Read())
                {
                    try { dbAmount = double.Parse(drTrxCash[ImportColumn.ctlTotalPayment].ToString()); }
                    catch { dbAmount = 0; }

                    try { iID = int.Parse(drTrxCash[TableColumn.ctlID].ToString()); }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    }
                    bNewData = false;
                }

                // The reader must be closed before the update or insert command runs on the same
                // connection.
                drTrxCash.Close();

                #region In Case exist data
                if (!bNewData)
                {
                    odbcUpdateJournal.Parameters[ImportColumn.ctlAmount].Value = dbAmount;
                    odbcUpdateJournal.Parameters[ImportColumn.ctlOpen].Value = dbPayment;
                    odbcUpdateJournal.Parameters[TableColumn.ctlID].Value = iID;

                    try
                    {
                        if (bTrxCashJournal)
                            odbcUpdateJournal.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        ErrWriter(ex.Message);
                    }
                    // An existing entry is only updated, never inserted again.
                    continue;
                }
                #endregion

                #region Insert To Journal
                // The insert command joins the transaction once, on the first new row.
                if (!bTransaction)
                    odbcJournal.Transaction = FrmMain.pTransaction;

                bTransaction = true;

                odbcJournal.Parameters[ImportColumn.ctlTotalPayment].Value = dbPayment;
                odbcJournal.Parameters[TableColumn.ctlPONumber].Value = dvTrxCash[x][TableColumn.ctlPONumber];
                odbcJournal.Parameters[TableColumn.ctlAccountCode].Value = dvTrxCash[x][TableColumn.ctlAccountCode];
                odbcJournal.Parameters[TableColumn.ctlDepartmentCode].Value = dvTrxCash[x][TableColumn.ctlDepartmentCode];
                odbcJournal.Parameters[TableColumn.ctlJobCode].Value = dvTrxCash[x][TableColumn.ctlJobCode];

                try
                {
                    if (bTrxCashJournal)
                        odbcJournal.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    ErrWriter(ex.Message);
                }
                #endregion
            }
        }

        /// <summary>
        /// Requires a bank code on every ctlTypeB or ctlTypeC line. A DBNull bank code turns into
        /// an empty string via ToString, so it fails the check too.
        /// </summary>
        private bool VerifyBeforeSave()
        {
            bool vResult = true;

            for (int i = 0; i < dvInvoiceDetail.Count; i++)
            {
                if (dvInvoiceDetail[i][TableColumn.ctlType].ToString() == DetailType.ctlTypeB ||
                    dvInvoiceDetail[i][TableColumn.ctlType].ToString() == DetailType.ctlTypeC)
                {
                    if (string.IsNullOrEmpty(dvInvoiceDetail[i][TableColumn.ctlBankCode].ToString()))
                    {
                        vResult = false;

                        MessageBox.Show
                            (
                            FrmMain.GetWord("pesandebetisemptyHO") + " : " + dvInvoiceDetail[i][TableColumn.ctlPONumber].ToString() + MessageText.ctlSuffix,
                            FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1
                            );
                    }
                }
            }

            return vResult;
        }

        private void btnLastNumber_Click(object sender, EventArgs e)
        {
            GetLastNumber();
        }

        /// <summary>
        /// Merges results from two last-number queries into one list, PO numbers first and then the
        /// second query's, and shows them in a picker dialog.
        /// </summary>
        private void GetLastNumber()
        {
            ArrayList aNumber = new ArrayList();

            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();

            drTrxCash = odbcLastNumberPO.ExecuteReader();
            while (drTrxCash.Read())
            {
                // Rows that cannot be read are dropped without a message.
                try { aNumber.Add(drTrxCash[0].ToString().Trim()); }
                catch { }
            }
            drTrxCash.Close();

            drTrxCash = odbcLastNumberPOR.ExecuteReader();
            while (drTrxCash.Read())
            {
                try { aNumber.Add(drTrxCash[0].ToString().Trim()); }
                catch { }
            }
            drTrxCash.Close();

            FrmMain.ConnectionStd.Close();

            using (FrmLastNumber pForm = new FrmLastNumber())
            {
                pForm.Text = lcgLastNumber.Text;
                pForm.ListBoxLastNumber.DataSource = aNumber;

                pForm.ShowDialog(this);

                // The chosen number is applied only to new records; pGlobal.AddNumber is applied
                // to the picked value before it is written to teNumber.
                if (bNewData && !string.IsNullOrEmpty(pForm.szNumber))
                {
                    teNumber.ResetText();
                    teNumber.Text = pGlobal.AddNumber(pForm.szNumber);
                }
            }
        }

        private void deDate_EditValueChanged(object sender, EventArgs e)
        {
            GetNumber();
        }

        /// <summary>
        /// Runs on each date change and lists gaps in the purchase order numbering plus the second
        /// missing-number source in one picker. Unlike GetLastNumber, the picked number is used
        /// as-is.
        /// </summary>
        private void GetNumber()
        {
            Cursor.Current = Cursors.WaitCursor;
            ArrayList aMissing = new ArrayList();

            pGlobal.GetMissingNumberPO(aMissing, TableName.ctlPurchaseOrder);
            pGlobal.GetMissingNumberPOR(aMissing);

            Cursor.Current = Cursors.Default;

            using (FrmLastNumber pForm = new FrmLastNumber())
            {
                pForm.Text = lcgPO.Text;
                pForm.ListBoxLastNumber.DataSource = aMissing;

                pForm.ShowDialog(this);

                if (bNewData && !string.IsNullOrEmpty(pForm.szNumber))
                {
                    teNumber.ResetText();
                    teNumber.Text = pForm.szNumber;
                }
            }
        }

        #region Reset
        /// <summary>
        /// Skips resizing work while the window is being shown, unless bCloseWindow is set.
        /// tctDetails stays hidden here and is made visible again by UpdateNewSize, ShowForm or
        /// SetLower.
        /// </summary>
        private void NewForm(object sender, EventArgs e)
        {
            if (bWindowShow)
            {
                if (!bCloseWindow)
                    return;
            }

            tctDetails.Visible = false;

            if (FrmMain.pbFontChange)
            {
                // Control sizes and splitter positions are recomputed only when FrmMain reports a
                // font change.
                pGlobal.ControlsSizeGet(this, iNoOfControl, aSizeOfControl);

                pGlobal.SetSplitterLocationS(pctInformations.Top + pctInformations.Height, scMain);
                pGlobal.SetSplitterLocationS(pctLower.Top + pctLower.Height, splitContainerControl2);
            }

            teNumber.Height = gnoNote.Height;

            // Select(0, 0) puts the caret at the start with no text selected in each editor.
            teNote.Select(0, 0);
            lkeFormatTujuan.Select(0, 0);
            refTerbilang.Select(0, 0);
            pctSearch.Select(0, 0);
        }

        // fix bug max Window!
        private void UpdateNewSize(object sender, System.EventArgs e)
        {
            tctDetails.Visible = true;
        }

        private void ShowForm(object sender, EventArgs e)
        {
            NewForm(sender, e);
            tctDetails.Visible = true;
            teNumber.Select();
        }
        #endregion

        #region Keydown & Keypress
        /// <summary>
        /// Watches system-menu commands to keep FrmMain.pbIsMaximized current. For 61488 the first
        /// test clears the flag and the second sets it, so it ends true. For 61728 it ends false.
        /// Other commands leave it as is.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            const int WM_SYSCOMMAND = 0x0112;

            if (m.Msg == WM_SYSCOMMAND)
            {
                if (((((int)m.WParam & 0xFFF0) == 61728) || (((int)m.WParam & 0xFFF0) == 61488)))
                    FrmMain.pbIsMaximized = false;

                if (((int)m.WParam & 0xFFF0) == 61488)
                    FrmMain.pbIsMaximized = true;
            }
            // All messages, including the ones inspected above, still go to the base handler.
            base.WndProc(ref m);
        }

        // fix bug max Window!
        private void UpdateMaxSize(object sender, System.EventArgs e)
        {
            // Returns early when the shared maximized flag is set and the window is already marked
            // as shown. Otherwise it records whether this form is maximized after a delay on a
            // worker thread.
            if (FrmMain.pbIsMaximized)
            {
                if (bWindowShow)
                    return;
            }

            bWindowShow = false;

            bool bMaximized = false;
            if (WindowState == FormWindowState.Maximized)
                bMaximized = true;

            // bMaximized is captured before the thread starts, so the worker uses the window state
            // at resize time.
            ThreadStart job = new ThreadStart(delegate { SetBoolean(bMaximized); });
            new Thread(job).Start();
        }

        /// <summary>
        /// Runs on a worker thread: it waits 200 ms, sets bWindowShow, then marshals SetLower onto
        /// the UI thread through Invoke. Exceptions from Invoke, such as when the control's handle
        /// no longer exists, are ignored.
        /// </summary>
        private void SetBoolean(bool p_Value)
        {
            int ff = 200;

            Thread.Sleep(ff);
            bWindowShow = p_Value;

            try
            {
                tctDetails.Invoke(new MethodInvoker(SetLower));
            }
            catch
            { }
        }

        private void SetLower()
        {
            tctDetails.Visible = true;
        }


        private void ReOpeningForm(object sender, MouseEventArgs e)
        {
            gvcHO.Enabled = true;
        }
        #endregion

        #region Report
        /// <summary>
        /// Builds an empty, schema-only data source for the report format selected in
        /// lkeFormatTujuan and opens it in the report designer. If the designer saves under a new
        /// name, the format list is reloaded with that name selected.
        /// </summary>
        private void RunReport()
        {
            szReportName = "";

            Cursor.Current = Cursors.WaitCursor;
            PODataSet pHistoryDataSet = new PODataSet();
            rptPurchaseOrder = new XtraReport();

            pGlobal.CreateReport(rptPurchaseOrder, int.Parse(lkeFormatTujuan.SelectedValue.ToString()));

            #region Run Report
            //jika ada div
            if (rptPurchaseOrder.Tag.ToString() == FrmMain.psNamaDivisi)
            {
                // DataTable.Clone copies only the schema, so the designer sees the columns but no
                // rows.
                DataTable dtTrxHistoryHeaderClone = dsReport.Tables[TableName.ctlTrxHistoryHeader].Clone();
                pHistoryDataSet.Tables.Add(dtTrxHistoryHeaderClone);

                dtTrxHistoryHeaderClone = dsReport.Tables[TableName.ctlTrxHistoryDetail].Clone();
                pHistoryDataSet.Tables.Add(dtTrxHistoryHeaderClone);

                DataRelation myDataRelation;

                DataColumn myDataColumn1 = pHistoryDataSet.Tables[TableName.ctlTrxHistoryHeader].Columns[TableColumn.ctlInventoryID];
                DataColumn myDataColumn2 = pHistoryDataSet.Tables[TableName.ctlTrxHistoryDetail].Columns[TableColumn.ctlInventoryID];
                // The relation is named after the detail table, so the report can reach the detail
                // rows by that table name.
                myDataRelation = new DataRelation(TableName.ctlTrxHistoryDetail, myDataColumn1, myDataColumn2);

                pHistoryDataSet.Relations.Add(myDataRelation);
                rptPurchaseOrder.DataSource = pHistoryDataSet;
                rptPurchaseOrder.DataMember = TableName.ctlTrxHistoryHeader;
            }
            else //jika gak ada div
            {
                DataTable dtTrxHistoryHeaderClone = dvTextSingleRow.Table.Clone();
                rptPurchaseOrder.DataSource = dtTrxHistoryHeaderClone;
            }

            ReportDesigner pForm = new ReportDesigner();
            pForm.iID = int.Parse(lkeFormatTujuan.SelectedValue.ToString());
            pForm.szRepType = szTableRep;
            #endregion

            pForm.xrDesignPanel.OpenReport(rptPurchaseOrder);
            // The finally block makes sure the format list is refreshed and the designer is
            // disposed even if ShowDialog throws.
            try { pForm.ShowDialog(); }
            finally
            {
                if (!string.IsNullOrEmpty(pForm.szNewName))
                    FormatReloadList(pForm.szNewName);

                pForm.Dispose();
            }
        }


        /// <summary>
        /// Refreshes lkeFormatTujuan from szTableRep and selects the entry whose text begins with
        /// p_Text. It does this only when the first tab is active and a format is already selected.
        /// </summary>
        private void FormatReloadList(string p_Text)
        {
            int iTabSelected = tctDetails.SelectedIndex;

            if (iTabSelected == 0)
            {
                int vSelectedIndex = lkeFormatTujuan.SelectedIndex;
                int SelectionIndex = -1;

                if (vSelectedIndex != SelectionIndex)
                {
                    // The combo is pointed at aReportTypeTemp before dtReportTemp is cleared and
                    // refilled, so it is not bound to the table while the table changes.
                    lkeFormatTujuan.DataSource = aReportTypeTemp;
                    dtReportTemp.Clear();
                    pGlobal.SetComboBoxRep(szTableRep, dtReportTemp);

                    lkeFormatTujuan.DataSource = dtReportTemp;
                    lkeFormatTujuan.SelectedIndex = lkeFormatTujuan.FindString(p_Text);
                }
            }
        }

        /// <summary>
        /// When the designer loads, it sets two report properties, looked up by name through
        /// TypeDescriptor, to false.
        /// </summary>
        private void ConnChanged(object sender, DesignerLoadedEventArgs e)
        {
            XRDesignPanel xrtemp;

            xrtemp = e.DesignerHost.GetService(typeof(XRDesignPanel)) as XRDesignPanel;
            PropertyDescriptor property;
            property = TypeDescriptor.GetProperties(xrtemp.Report)[TableColumn.ctlEditTypeRequest];
            property.SetValue(xrtemp.Report, false);

            property = TypeDescriptor.GetProperties(xrtemp.Report)[TableColumn.ctlShowReportHeader];
            property.SetValue(xrtemp.Report, false);
        }
        #endregion

        #region Calc From Tax
        /// <summary>
        /// Spreads the tax subtotal over the detail lines in proportion to each line's SubTotal and
        /// writes each share into the line's Discount, with DiscPercent set to 0. It runs only
        /// while bRecalculate is set, and clears that flag after a run.
        /// </summary>
        private void TotalAmount(object sender, EventArgs e)
        {
            if (!bRecalculate)
                return;

            #region Declarartion & Initialization
            double iSubTotalTax = 0.0;
            // TryParse leaves 0 on bad text, so an unparsable or non-positive subtotal skips the
            // whole calculation.
            try { double.TryParse(teSubTotal.Text, out iSubTotalTax); }
            catch { }

            double iTotalAmount = 0.0;
            double dLoopTax = 0.0;
            double iTaxAmount = 0;
            double iAmount;
            #endregion

            if (iSubTotalTax > 0)
            {
                for (int x = 0; x < dvInvoiceDetail.Count; x++)
                {
                    iAmount = 0;
                    try { iAmount = (double)dvInvoiceDetail[x][TableColumn.ctlSubTotal]; }
                    catch { }

                    if (iAmount != 0)
                        iTotalAmount += iAmount;
                }

                #region Count Tax
                for (int x = 0; x < dvInvoiceDetail.Count; x++)
                {
                    iAmount = 0;
                    try { iAmount = (double)dvInvoiceDetail[x][TableColumn.ctlSubTotal]; }
                    catch { }

                    if (iAmount != 0)
                    {
                        // The last row gets the remainder instead of its own rounded share, so the
                        // shares add up exactly. For example, with a tax of 10, three lines of 1
                        // each and 2 decimals, the first two get 3.33 and the last gets 10 − 6.66
                        // = 3.34.
                        if (x == dvInvoiceDetail.Count - 1)
                            dLoopTax = Convert.ToDouble(Math.Round(Convert.ToDecimal(iSubTotalTax - iTaxAmount), FrmMain.piDecimal, FrmMain.pMRound));
                        else
                        {
                            // Rounding goes through decimal with FrmMain.pMRound as the midpoint
                            // rule. Only non-last shares are added to iTaxAmount.
                            dLoopTax = Convert.ToDouble(Math.Round(Convert.ToDecimal(iSubTotalTax * iAmount / iTotalAmount), FrmMain.piDecimal, FrmMain.pMRound));
                            iTaxAmount += dLoopTax;
                        }

                        dvInvoiceDetail[x][TableColumn.ctlDiscPercent] = 0;
                        dvInvoiceDetail[x][TableColumn.ctlDiscount] = dLoopTax;
                        dvInvoiceDetail[x].EndEdit();
                    }
                }
                #endregion

                StatusCountFunc();

                bRecalculate = false;
            }
        }
        #endregion

        #region Bank Detail
        private void ShowBankDetail(object sender, EventArgs e)
        {
            LoadBankDetail();
            PopBankDetail.Show(teTotalBank);
            ucBankDetail.gvBankDetail.Focus();
        }

        /// <summary>
        /// Replaces the BankDetail table with the rows for the current header's journal number;
        /// load errors leave the table empty.
        /// </summary>
        private void LoadBankDetail()
        {
            int iPosition = this.BindingContext[dvPOHeader].Position;

            if (iPosition == -1)
                return;

            if (dsPurchaseOrder.BankDetail.DefaultView.Count > 0)
                dsPurchaseOrder.BankDetail.Clear();

            odbcBankDetail.Parameters[TableColumn.ctlJournalNumber].Value = dvPOHeader[iPosition][TableColumn.ctlJournalNumber];

            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();

            try { dsPurchaseOrder.BankDetail.Load(odbcBankDetail.ExecuteReader()); }
            catch { }

            FrmMain.ConnectionStd.Close();
        }

        /// <summary>
        /// Sums JournalAmount over BankDetail rows that pass ctlBankFilter, stores the total in the
        /// header's TotalBank and shows it in teTotalBank. For example, filtered rows of 100 and 50
        /// give a total of 150.
        /// </summary>
        private void CountBankDetail()
        {
            int iPosition = this.BindingContext[dvPOHeader].Position;

            if (iPosition == -1)
                return;

            if (dsPurchaseOrder.BankDetail.DefaultView.Count <= 0)
                return;

            double dTotal = 0;
            dsPurchaseOrder.BankDetail.DefaultView.RowFilter = ImportColumn.ctlBankFilter;

            for (int x = 0; x < dsPurchaseOrder.BankDetail.DefaultView.Count; x++)
            {
                // Amounts that cannot be cast to double are skipped, not counted as errors.
                try { dTotal += (double)dsPurchaseOrder.BankDetail.DefaultView[x][ImportColumn.ctlJournalAmount]; }
                catch { }
            }

            dsPurchaseOrder.BankDetail.DefaultView.RowFilter = "";

            // bEventEnabled is false only while the header field and text box are being written.
            bEventEnabled = false;
            dvPOHeader[iPosition][ImportColumn.ctlTotalBank] = dTotal;
            dvPOHeader[iPosition].EndEdit();
            teTotalBank.Text = dTotal.ToString(FrmMain.psNumberFormat);
            bEventEnabled = true;

            // Only a record that is neither new nor being edited is marked changed.
            if (!bNewData && !bEditData)
            {
                MarkChanged();
                bChanged = true;
            }

            StatusCountFunc();
        }

        /// <summary>
        /// Compares the header's TotalBank with the sum of stored database amounts for the
        /// BankDetail rows that pass ctlBankFilter, matched by ID. A filtered row whose ID is not
        /// in the database adds nothing, so the check then fails unless the total matches anyway.
        /// With no header position it returns true.
        /// </summary>
        private bool VerifyBankDetail()
        {
            bool vResult = true;

            int iPosition = this.BindingContext[dvPOHeader].Position;

            if (iPosition == -1)
                return vResult;

            DataTable dtSaved = dsPurchaseOrder.BankDetail.Clone();
            // Sorting the cloned table by ID is what lets Find below look rows up by ID.
            dtSaved.DefaultView.Sort = TableColumn.ctlID;

            double dTotal = (double)dvPOHeader[iPosition][ImportColumn.ctlTotalBank];
            double dAmount;
            double dSum = 0;

            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();

            odbcBankDetail.Parameters[TableColumn.ctlJournalNumber].Value = dvPOHeader[iPosition][TableColumn.ctlJournalNumber];

            try { dtSaved.Load(odbcBankDetail.ExecuteReader()); }
            catch { }

            FrmMain.ConnectionStd.Close();

            dsPurchaseOrder.BankDetail.DefaultView.RowFilter = ImportColumn.ctlBankFilter;

            int iFound = 0;
            for (int x = 0; x < dsPurchaseOrder.BankDetail.DefaultView.Count; x++)
            {
                iFound = dtSaved.DefaultView.Find(dsPurchaseOrder.BankDetail.DefaultView[x][TableColumn.ctlID]);

                if (iFound != -1)
                {
                    try
                    {
                        dAmount = 0;
                        double.TryParse(dtSaved.DefaultView[iFound][ImportColumn.ctlJournalAmount].ToString(), out dAmount);
                        dSum += dAmount;
                    }
                    catch { }
                }
            }

            dsPurchaseOrder.BankDetail.DefaultView.RowFilter = "";

            // Both sides are rounded to FrmMain.piDecimal before comparing, so differences beyond
            // that precision are ignored.
            if (Math.Round(dSum, FrmMain.piDecimal) != Math.Round(dTotal, FrmMain.piDecimal))
                vResult = false;

            return vResult;
        }

        /// <summary>
        /// Runs the bank-detail update once per row that passes ctlBankFilter, passing only the
        /// row's ID, inside the shared transaction.
        /// </summary>
        private void SaveBankDetail()
        {
            dsPurchaseOrder.BankDetail.DefaultView.RowFilter = ImportColumn.ctlBankFilter;

            int iCountData = dsPurchaseOrder.BankDetail.DefaultView.Count;

            if (iCountData > 0)
                odbcUpdateBankDetail.Transaction = FrmMain.pTransaction;

            for (int x = 0; x < iCountData; x++)
            {
                odbcUpdateBankDetail.Parameters[TableColumn.ctlID].Value = dsPurchaseOrder.BankDetail.DefaultView[x][TableColumn.ctlID];

                try
                {
                    if (bTrxCashJournal)
                        odbcUpdateBankDetail.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    ErrWriter(ex.Message);
                }
            }

            dsPurchaseOrder.BankDetail.DefaultView.RowFilter = "";
        }
        #endregion

        #region Unit Popup
        private void UnitButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            ShowUnitPopup();
        }

        /// <summary>
        /// Any key except Enter, Tab, Up or Down opens the unit list, and UnitKeyPress discards the
        /// typed character so the cell cannot be edited by hand.
        /// </summary>
        private void UnitKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab || e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
                return;

            ShowUnitPopup();
        }

        private void UnitKeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Picks the unit list for the focused detail line and shows it under the focused cell of
        /// the grid on the active tab. Lines marked SetMany use a list keyed by PO number, ctlTypeD
        /// and ctlTypeC lines use the special list, and other lines use units derived from UnitQty.
        /// </summary>
        private void ShowUnitPopup()
        {
            int iPosition = this.BindingContext[dvInvoiceDetail].Position;

            if (iPosition == -1)
                return;

            if ((bool)dvInvoiceDetail[iPosition][TableColumn.ctlSetMany])
            {
                string szCode = dvInvoiceDetail[iPosition][TableColumn.ctlPONumber].ToString();
                FrmMain.SetDataGridComboUnitSetMany(szCode, aUnitSetMany);
                ucUnit.gcUnit.DataSource = aUnitSetMany;
            }
            else if (dvInvoiceDetail[iPosition][TableColumn.ctlType].ToString().Trim() == DetailType.ctlTypeD ||
                     dvInvoiceDetail[iPosition][TableColumn.ctlType].ToString().Trim() == DetailType.ctlTypeC)
            {
                LoadSpecialUnit();
                ucUnit.gcUnit.DataSource = aUnitSpecial;
            }
            else
            {
                // aUnit is cleared first so units from a previously focused line do not remain in
                // the list.
                aUnit.Clear();
                FrmMain.SetComboBoxDataUN(dvInvoiceDetail[iPosition][TableColumn.ctlUnitQty].ToString(), aUnit);
                ucUnit.gcUnit.DataSource = aUnit;
            }

            Rectangle rCell;

            if (xtcDetails.SelectedTabPageIndex == 0)
                rCell = FrmMain.GetCellRect(gvInvoiceDetail, gvInvoiceDetail.FocusedRowHandle, gvInvoiceDetail.FocusedColumn);
            else
                rCell = FrmMain.GetCellRect(gvInvoiceDetail1, gvInvoiceDetail1.FocusedRowHandle, gvInvoiceDetail1.FocusedColumn);

            PopSearch.Show(gcInvoiceDetail, rCell);
        }
        #endregion

        #region Search on GridView
        /// <summary>
        /// Key value 13 confirms the highlighted unit through ColumnSearch. Key value 115 closes
        /// the popup and returns focus to the first detail grid.
        /// </summary>
        private void ViewDataOnGridView(object sender, KeyEventArgs e)
        {
            switch (e.KeyValue)
            {
                case 13:
                    ColumnSearch();
                    return;
                case 115:
                    PopSearch.Close();
                    gvInvoiceDetail.Focus();
                    break;
                default: break;
            }
        }

        private void ColumnSearch(object sender, EventArgs e)
        {
            ColumnSearch();
        }

        /// <summary>
        /// Writes the unit code highlighted in the popup into the unit column of the focused row in
        /// the grid on the active tab, closes the popup and puts focus back on that column.
        /// </summary>
        private void ColumnSearch()
        {
            int iTabActive = xtcDetails.SelectedTabPageIndex;

            if (iTabActive == 0)
            {
                gvInvoiceDetail.SetFocusedRowCellValue(gcolUnit, ucUnit.gvUnit.GetFocusedRowCellValue(ucUnit.gcolUnitCode));
                PopSearch.Close();
                gvInvoiceDetail.Focus();
                gvInvoiceDetail.FocusedColumn = gcolUnit;
            }
            else
            {
                gvInvoiceDetail1.SetFocusedRowCellValue(gcolUnit1, ucUnit.gvUnit.GetFocusedRowCellValue(ucUnit.gcolUnitCode));
                PopSearch.Close();
                gvInvoiceDetail1.Focus();
                gvInvoiceDetail1.FocusedColumn = gcolUnit1;
            }

            // The change flag is raised only outside new and edit modes, matching CountBankDetail.
            if (!bNewData && !bEditData)
            {
                MarkChanged();
                bChanged = true;
            }
        }
        #endregion

        /// <summary>
        /// Enables or disables the whole detail grid, and with it both grid views.
        /// </summary>
        private void SetDetailEnabled(bool p_Value)
        {
            gcInvoiceDetail.Enabled = p_Value;
        }
    }


}
