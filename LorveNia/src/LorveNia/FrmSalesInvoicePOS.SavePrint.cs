/*
 * Fills a sales-line row from an item lookup, validates the current bill, saves it in one database
 * transaction, and prints or previews the chosen report. fnSetItemDetail writes into the row
 * atro[atsz]; for one item type it adds the rows read by atqd as extra lines, and it can open a
 * blank next line. fnSaveAndPreview and fnSaveAndPrint both run fnValidate, build a report through
 * atrx, use receipt or invoice data depending on the report's Tag, and then call fnSaveDocument.
 * fnSaveDocument copies the totals into the current atvq header row and runs its save steps in
 * order while atsj stays true, then commits or undoes the changes. FrmMain.ConnectionStd is opened
 * when closed and closed again at the end of fnSetItemDetail and fnSaveDocument.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress .XtraGrid .Views.Base ;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid .ViewInfo ;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using  DevExpress.XtraBars;
using DevExpress.XtraReports;
using DevExpress.XtraReports.UI;


namespace LorveNia
{
    public partial class FrmSalesInvoicePOS : MDIForm
    {
        /// <summary>
        /// Fills the row at atro[atsz] from the atpq lookup for sItemId and then writes the prices.
        /// When the item type read from the lookup matches a set code, each row returned by atqd is
        /// appended as an extra line linked to this item.
        /// </summary>
        private void fnSetItemDetail(string sItemId)
        {
            // Both prices start at 0. A value that is missing or cannot be parsed leaves them at
            // 0, so the line gets a zero price instead of an error.
            double dPriceOther = 0d;
            double dPrice = 0d;
            atro[atsz].Row[bv.axad(4542)] = sItemId;
            atro[atsz].Row[bv.axad(53507)] = bv.axad(29791);
            atro[atsz].Row[bv.axad(53559)] = bv.axad(4579);
            // Opens the shared connection only when it is closed. It is closed again near the end
            // of this method, after both readers are done.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            atpq.Parameters[bv.axad(4542)].Value = sItemId;
            // If the lookup returns several rows, each one overwrites the same fields of
            // atro[atsz], so the last row wins. If it returns none, the row keeps only the fields
            // set above and both prices stay 0.
            atrj = atpq.ExecuteReader();
            int iIndex;
            string sItemType = "";
            bool bComponentFlag = false;
            while (atrj.Read())
            {
                try
                {
                    // The description source depends on the flags. With pbIsNoPOSODesc, two
                    // columns are copied. With pbIsEngThai, the column depends on psLanguage. In
                    // every other case, the same fallback column is used.
                    if (FrmMain.pbIsNoPOSODesc)
                    {
                        atro[atsz].Row[bv.axad(4525)] = atrj[bv.axad(4525)];
                        atro[atsz].Row[bv.axad(17936)] = atrj[bv.axad(59201)];
                    }
                    else if (FrmMain.pbIsEngThai)
                    {
                        if (FrmMain.psLanguage == bv.axad(4583))
                        {
                            atro[atsz].Row[bv.axad(4525)] = atrj[bv.axad(58531)];
                        }
                        else
                        {
                            atro[atsz].Row[bv.axad(4525)] = atrj[bv.axad(59208)];
                        }
                    }
                    else
                    {
                        atro[atsz].Row[bv.axad(4525)] = atrj[bv.axad(59208)];
                    }
                    atro[atsz].Row[bv.axad(19815)] = atrj[bv.axad(19815)];
                    // Two columns are set to 1 and one to 0 for every new line before any other
                    // value is known.
                    atro[atsz].Row[bv.axad(16602)] = 1;
                    atro[atsz].Row[bv.axad(18322)] = 1;
                    atro[atsz].Row[bv.axad(16555)] = 0;
                    atro[atsz].Row[bv.axad(18279)] = FrmMain.pszLocation;
                    atro[atsz].Row[bv.axad(33428)] = "";
                    // sItemType is kept after the reader loop because it decides below whether the
                    // extra lines are added.
                    sItemType = atrj[bv.axad(33108)].ToString().Trim();
                    // The cast fails on a null or non-bool value, and the flag then falls back to
                    // false.
                    try
                    {
                        bComponentFlag = (bool)atrj[bv.axad(85016)];
                    }
                    catch
                    {
                        bComponentFlag = false;
                    }
                    atro[atsz].Row[bv.axad(33108)] = atrj[bv.axad(33108)];
                    try
                    {
                        // The unit column depends on the item type. If the read fails, the first
                        // entry of atuq is used instead. If atuq is empty, that fallback also
                        // throws, and the outer catch reports it.
                        if (sItemType == bv.axad(64356))
                        {
                            atro[atsz].Row[bv.axad(18387)] = atrj[bv.axad(18387)].ToString();
                        }
                        else
                        {
                            atro[atsz].Row[bv.axad(18387)] = atrj[bv.axad(58779)].ToString();
                        }
                    }
                    catch
                    {
                        MiscTable oMisc = new MiscTable();
                        oMisc = (MiscTable)atuq[0];
                        atro[atsz].Row[bv.axad(18387)] = oMisc.Code;
                    }
                    // A failed parse is ignored, so dPrice keeps 0 or the value from an earlier
                    // reader row.
                    try
                    {
                        dPrice = double.Parse(atrj[bv.axad(85014)].ToString());
                    }
                    catch
                    {
                    }
                    try
                    {
                        dPriceOther = double.Parse(atrj[bv.axad(85005)].ToString());
                    }
                    catch
                    {
                    }
                    try
                    {
                        atro[atsz].Row[bv.axad(53722)] = (bool)atrj[bv.axad(53722)];
                    }
                    catch
                    {
                        atro[atsz].Row[bv.axad(53722)] = false;
                    }
                    try
                    {
                        atro[atsz].Row[bv.axad(53514)] = (bool)atrj[bv.axad(53514)];
                    }
                    catch
                    {
                        atro[atsz].Row[bv.axad(53514)] = false;
                    }
                    // When the current atvq header row has no value in this column, it is looked
                    // up in atvu by the item's key. Otherwise the header's value is copied, so the
                    // header takes priority over the item's own setting.
                    if (string.IsNullOrEmpty(atvq[this.BindingContext[atvq].Position][bv.axad(17250)].ToString()))
                    {
                        // Find returns -1 when no atvu row matches, and the column is then left
                        // unset.
                        iIndex = atvu.Find(atrj[bv.axad(64448)].ToString().Trim());
                        if (iIndex != -1)
                        {
                            atro[atsz].Row[bv.axad(17250)] = atvu[iIndex][bv.axad(17250)];
                        }
                    }
                    else
                    {
                        atro[atsz].Row[bv.axad(17250)] = atvq[this.BindingContext[atvq].Position][bv.axad(17250)];
                    }
                }
                catch (Exception ex)
                {
                    // Any other failure while reading this row shows its message and the loop
                    // moves on to the next reader row.
                    MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
            }
            atrj.Close();
            // The prices are written after the loop, so they reflect the last parsed values. For
            // example, dPrice 120 and dPriceOther 0 put 120 in both price columns. With
            // dPriceOther 95, the second column gets 95 instead.
            atro[atsz].Row[bv.axad(18361)] = dPrice;
            if (dPriceOther == 0d)
            {
                atro[atsz].Row[bv.axad(19774)] = dPrice;
            }
            else
            {
                atro[atsz].Row[bv.axad(19774)] = dPriceOther;
            }
            atro[atsz].Row[bv.axad(18336)] = dPrice;
            // EndEdit commits the parent row before AddNew below moves the binding position away
            // from it.
            atro[atsz].EndEdit();
            if (sItemType == bv.axad(18216))
            {
                atqd.Parameters[bv.axad(4542)].Value = sItemId;
                atrj = atqd.ExecuteReader();
                while (atrj.Read())
                {
                    // AddNew makes the new row current, and it is read back as atrp so its fields
                    // can be filled.
                    this.BindingContext[atro].AddNew();
                    atrp = (DataRowView)this.BindingContext[atro].Current;
                    atrp[bv.axad(4542)] = atrj[bv.axad(85033)];
                    atrp[bv.axad(4525)] = atrj[bv.axad(4525)];
                    atrp[bv.axad(16602)] = atrj[bv.axad(16602)];
                    // The quantity from atqd goes into two columns, so the line starts with both
                    // equal.
                    atrp[bv.axad(53563)] = atrj[bv.axad(16602)];
                    atrp[bv.axad(18387)] = atrj[bv.axad(18387)];
                    // Added lines carry zero prices, so they add no amount of their own.
                    atrp[bv.axad(18361)] = 0;
                    atrp[bv.axad(18336)] = 0;
                    // Their type code depends on the flag read from the parent item's row.
                    if (bComponentFlag)
                    {
                        atrp[bv.axad(33108)] = bv.axad(4577);
                    }
                    else
                    {
                        atrp[bv.axad(33108)] = bv.axad(64267);
                    }
                    try
                    {
                        atrp[bv.axad(53514)] = (bool)atrj[bv.axad(53514)];
                    }
                    catch
                    {
                        atrp[bv.axad(53514)] = false;
                    }
                    // The parent's item id goes into the column that is left empty on the parent
                    // row itself, which links each added line to its parent.
                    atrp[bv.axad(33428)] = sItemId;
                    atrp[bv.axad(18279)] = FrmMain.pszLocation;
                    atrp.EndEdit();
                }
                atrj.Close();
            }
            FrmMain.ConnectionStd.Close();
            // With pbIsPOSNextLine, the current grid row is committed, an empty line is added, and
            // focus moves down one row into column auac so the next item can be entered at once.
            if (FrmMain.pbIsPOSNextLine)
            {
                gvDetail.UpdateCurrentRow();
                this.BindingContext[atro].AddNew();
                this.BindingContext[atro].EndCurrentEdit();
                gcDetail.RefreshDataSource();
                gvDetail.FocusedColumn = auac;
                gvDetail.FocusedRowHandle = gvDetail.FocusedRowHandle + 1;
                gcDetail.Focus();
                gvDetail.Focus();
            }
        }

        /// <summary>
        /// Reselects the report last used on this form, stored under the form's Text plus a suffix.
        /// If the stored name is not found, the first report is used. If the list is empty, nothing
        /// is selected.
        /// </summary>
        private void fnSetLastReport()
        {
            string sLastReport = "";
            if (atvx.Items.Count > 0)
            {
                sLastReport = atrx.GetLastReport(this.Text + bv.axad(85031));
                atvx.SelectedIndex = atvx.FindString(sLastReport);
                if (atvx.SelectedIndex == -1)
                {
                    atvx.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Validates, builds the chosen report, and shows either the print dialog (when atst is
        /// set) or a preview, then saves the bill. The save runs after the dialog closes, whatever
        /// the user did in it.
        /// </summary>
        private void fnSaveAndPreview()
        {
            if (atvx.SelectedIndex == -1) return;
            // atwg is checked before saving so that fnSaveDocument skips its close prompt. A
            // failed check unchecks it again.
            atwg.Checked = true;
            if (!fnValidate())
            {
                atwg.Checked = false;
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            atrx.SaveLastReport(this.Text + bv.axad(85031), atvx.Text);
            atpi = new XtraReport();
            atrx.CreateReport(atpi, int.Parse(atvx.SelectedValue.ToString()));
            // The report's Tag decides the data. For the receipt tag, FillReceiptReportRows fills
            // atyu and a DataMember is set. For any other tag, FillDetailedInvoiceReport fills
            // atvw.
            if (atpi.Tag.ToString() == bv.axad(64398))
            {
                FillReceiptReportRows();
                atpi.DataSource = atyu;
                atpi.DataMember = bv.axad(64432);
            }
            else
            {
                FillDetailedInvoiceReport();
                atpi.DataSource = atvw;
            }
            ReportPrintTool printTool = new ReportPrintTool(atpi);
            // CreateDocument(false) builds the pages before the dialog opens rather than in the
            // background.
            printTool.Report.CreateDocument(false);
            if (atst)
            {
                Cursor.Current = Cursors.Default;
                printTool.PrintDialog();
            }
            else
            {
                printTool.ShowPreviewDialog();
            }
            printTool.Dispose();
            fnSaveDocument();
        }

        /// <summary>
        /// Builds and shows the same report as fnSaveAndPreview but without validation or saving,
        /// so the bill stays unchanged.
        /// </summary>
        private void fnPreviewReport()
        {
            if (atvx.SelectedIndex == -1) return;
            Cursor.Current = Cursors.WaitCursor;
            atrx.SaveLastReport(this.Text + bv.axad(85031), atvx.Text);
            atpi = new XtraReport();
            atrx.CreateReport(atpi, int.Parse(atvx.SelectedValue.ToString()));
            if (atpi.Tag.ToString() == bv.axad(64398))
            {
                FillReceiptReportRows();
                atpi.DataSource = atyu;
                atpi.DataMember = bv.axad(64432);
            }
            else
            {
                FillDetailedInvoiceReport();
                atpi.DataSource = atvw;
            }
            ReportPrintTool printTool = new ReportPrintTool(atpi);
            printTool.Report.CreateDocument(false);
            if (atst)
            {
                Cursor.Current = Cursors.Default;
                printTool.PrintDialog();
                // Returns after the print dialog so the preview is not also shown.
                return;
            }
            printTool.ShowPreviewDialog();
        }

        /// <summary>
        /// Validates, builds the report, and prints straight to a printer with no dialog, then
        /// saves. Invoices use FillInvoiceReportRows here rather than the detailed fill used for
        /// preview.
        /// </summary>
        private void fnSaveAndPrint()
        {
            atwg.Checked = true;
            if (!fnValidate())
            {
                atwg.Checked = false;
                return;
            }
            atrx.SaveLastReport(this.Text + bv.axad(85031), atvx.Text);
            atpi = new XtraReport();
            atrx.CreateReport(atpi, int.Parse(atvx.SelectedValue.ToString()));
            if (atpi.Tag.ToString() == bv.axad(64398))
            {
                FillReceiptReportRows();
                atpi.DataSource = atyu;
                atpi.DataMember = bv.axad(64432);
            }
            else
            {
                FillInvoiceReportRows();
                atpi.DataSource = atvw;
            }
            Cursor.Current = Cursors.Default;
            // Turns off the margins warning so printing does not stop on a prompt.
            atpi.PrintingSystem.ShowMarginsWarning = false;
            if (atpi.Tag.ToString() == bv.axad(64398))
            {
                // The StartPrint handler picks the printer. Receipts use atzp and other reports
                // use atzn.
                atpi.PrintingSystem.StartPrint += new DevExpress.XtraPrinting.PrintDocumentEventHandler(PrintingSystem_StartPrintReceipt);
            }
            else
            {
                atpi.PrintingSystem.StartPrint += new DevExpress.XtraPrinting.PrintDocumentEventHandler(PrintingSystem_StartPrint);
            }
            ReportPrintTool printTool = new ReportPrintTool(atpi);
            printTool.Report.CreateDocument(false);
            printTool.Print();
            fnSaveDocument();
        }

        /// <summary>
        /// Returns false at the first failed check, after showing its message. The checks run in
        /// this order: payment type selected, account period exists for the date, item lines, total
        /// and payment split, then the reference numbers.
        /// </summary>
        private bool fnValidate()
        {
            // atsi is cleared at the start and is set true again only after a successful save in
            // fnSaveDocument.
            atsi = false;
            // Clearing the row filter and committing the pending header and grid edits makes the
            // checks below see every line and the latest typed values.
            atvp.RowFilter = "";
            this.BindingContext[atvq].EndCurrentEdit();
            gvDetail.CloseEditor();
            gvDetail.UpdateCurrentRow();
            string sMessage;
            if (comboBox12.SelectedIndex == -1)
            {
                sMessage = FrmMain.GetWord(bv.axad(787656));
                atpg.SetError(comboBox12, sMessage);
                MessageBox.Show(sMessage, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return false;
            }
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            // GetAccountPeriod returns 0 when no period covers the invoice date, and the save is
            // then refused.
            attb = FrmMain.GetAccountPeriod(dtpInvoiceDate.Value);
            if (attb == 0)
            {
                sMessage = FrmMain.GetWord(bv.axad(63506));
                atpg.SetError(dtpInvoiceDate, sMessage);
                MessageBox.Show(sMessage, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return false;
            }
            if (!CheckItemLines())
            {
                return false;
            }
            // The non-short-circuit | means CheckPaymentSplit() is always called, even when the total is not
            // positive.
            if (atte <= 0d | !CheckPaymentSplit())
            {
                sMessage = FrmMain.GetWord(bv.axad(63593));
                atpg.SetError(atwu, sMessage);
                MessageBox.Show(sMessage, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return false;
            }
            int iPayType = comboBox12.SelectedIndex;
            // Payment type index 0 needs no reference, and index 4 is the split type checked
            // below. Any other index needs atwz. For example, index 2 with atwz blank shows the
            // credit-number message, while index 1 shows the check-number message.
            if (iPayType > 0 && iPayType != 4 && string.IsNullOrEmpty(atwz.Text))
            {
                if (comboBox12.SelectedIndex == 1)
                {
                    atrx.SendMessageBox(LorveNiaEnum.ErrorMessage.Please_input_check_no);
                }
                else
                {
                    atrx.SendMessageBox(LorveNiaEnum.ErrorMessage.Please_input_credit_no);
                }
                return false;
            }
            if (iPayType == 4)
            {
                // Each split amount above 0 requires its matching number. A text that cannot be
                // parsed counts as 0, and the remaining checks still run.
                try
                {
                    // For example, atxm "250" with atxr blank returns false. atxm "abc" parses as
                    // 0 and passes this check.
                    if (fnParseAmount(atxm.Text) > 0d & string.IsNullOrEmpty(atxr.Text))
                    {
                        atrx.SendMessageBox(LorveNiaEnum.ErrorMessage.Please_input_credit_no);
                        return false;
                    }
                    if (fnParseAmount(atxn.Text) > 0d & string.IsNullOrEmpty(atxs.Text))
                    {
                        atrx.SendMessageBox(LorveNiaEnum.ErrorMessage.Please_input_credit_no);
                        return false;
                    }
                    if (fnParseAmount(atxo.Text) > 0d & string.IsNullOrEmpty(atxt.Text))
                    {
                        atrx.SendMessageBox(LorveNiaEnum.ErrorMessage.Please_input_check_no);
                        return false;
                    }
                }
                catch
                {
                }
            }
            return true;
        }

        /// <summary>
        /// Reads an amount box; a blank or non-numeric text counts as 0.
        /// </summary>
        private static double fnParseAmount(string sText)
        {
            double dValue;
            // TryParse uses the current culture, so the accepted decimal and group separators
            // follow the machine's settings.
            return double.TryParse(sText, out dValue) ? dValue : 0d;
        }

        /// <summary>
        /// Saves the current bill. atsj tracks success, and each later step runs only while it is
        /// still true. On success the bill's row state is reset, and a bill with atwg checked is
        /// removed from the list before the next bill is loaded.
        /// </summary>
        private void fnSaveDocument()
        {
            atsj = true;
            atsi = false;
            string sDocNo = "";
            // The grid is detached from atro during the save and reattached after the connection
            // closes.
            gcDetail.DataSource = null;
            // Totals are recalculated first so that atte, attf and atth are current when they are
            // copied into the header.
            CalculateTotals();
            int iPos = this.BindingContext[atvq].Position;
            atvq[iPos][bv.axad(33350)] = atte;
            atvq[iPos][bv.axad(57324)] = DateTime.Now;
            atvq[iPos][bv.axad(20372)] = atwm.Text;
            atvq[iPos][bv.axad(57317)] = attf;
            atvq[iPos][bv.axad(18120)] = atte;
            atvq[iPos][bv.axad(33326)] = atth;
            atvq[iPos][bv.axad(20014)] = FrmMain.psEmployee_id;
            atvq[iPos].EndEdit();
            // The close prompt appears only when atwg is unchecked and atsf is false. Answering
            // Yes checks atwg and sets the header's flag column, so the bill is removed from the
            // list after a successful save.
            if (!atwg.Checked & !atsf && atrx.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_close_now) == DialogResult.Yes)
            {
                atwg.Checked = true;
                atvq[iPos][bv.axad(57337)] = true;
                atvq[iPos].EndEdit();
            }
            FrmMain.pdTimeStamp = atrx.GetTimeStamp();
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            // Every save step shares this ReadCommitted transaction through FrmMain.pTransaction.
            // Each adapter gets it before it runs, because commands on the connection must use the
            // open transaction.
            FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(IsolationLevel.ReadCommitted);
            // atrz selects which adapter pair and save routine are used. CancelChanges, run on failure, is
            // called only when atrz is false.
            if (atrz)
            {
                atpv.Transaction = FrmMain.pTransaction;
                atpp.Transaction = FrmMain.pTransaction;
                InsertHeader();
            }
            else
            {
                atpw.Transaction = FrmMain.pTransaction;
                atpj.Transaction = FrmMain.pTransaction;
                UpdateHeader();
            }
            if (atsj)
            {
                UpdateQuotationLines();
            }
            if (atsj)
            {
                UpdateRevenueRows();
            }
            if (atsj)
            {
                SaveDetailLines();
                // The document number is read only after SaveDetailLines, which runs before it.
                sDocNo = atvq[iPos][bv.axad(4345)].ToString().Trim();
                // atuf joins the location, a separator and the document number, then keeps only
                // the first 15 characters. For example, a 17-character result loses its last 2
                // characters.
                atuf = FrmMain.pszLocation + bv.axad(63511) + sDocNo;
                if (atuf.Length > 15)
                {
                    atuf = atuf.Substring(0, 15);
                }
                UpdateStockQuantities();
                SaveNewDetailLines(sDocNo);
                atqw.Transaction = FrmMain.pTransaction;
                SaveMemoLines(sDocNo, atvq[iPos][bv.axad(18157)].ToString(), sDocNo);
                if (atsj)
                {
                    UpdateSalesRows();
                }
                atqk.Transaction = FrmMain.pTransaction;
                if (atsj)
                {
                    SaveReceiptRecord();
                }
                // Ledger posting runs only when pbIsUpdateAC is set, and the stock ledger update
                // runs only when atvl has text.
                if (atsj && FrmMain.pbIsUpdateAC)
                {
                    PostLedger();
                }
                if (!string.IsNullOrEmpty(atvl.Text) && atsj)
                {
                    UpdateLedgerStock(atte, atvq[iPos][bv.axad(18157)].ToString());
                }
            }
            if (atsj)
            {
                try
                {
                    // A failed commit is rolled back with its message. CancelChanges runs only for
                    // the UpdateHeader route.
                    FrmMain.pTransaction.Commit();
                }
                catch (Exception ex)
                {
                    RollbackWithMessage(ex.Message);
                    if (!atrz)
                    {
                        CancelChanges();
                    }
                }
            }
            else
            {
                // When a step failed, the close flag and atwg are cleared so the bill stays open
                // for another try.
                if (!atrz)
                {
                    CancelChanges();
                }
                atwg.Checked = false;
                atvq[iPos][bv.axad(57337)] = false;
                atvq[iPos].EndEdit();
            }
            FrmMain.ConnectionStd.Close();
            gcDetail.DataSource = atro;
            // After a failed save, the method returns here and the bill stays selected with its
            // edits.
            if (!atsj) return;
            if (atwg.Checked)
            {
                int iRow = 0;
                iRow = this.BindingContext[atvq].Position;
                // Removing the saved bill moves the binding position to a neighbouring bill, and
                // cboInvoiceNo is moved to match when one remains.
                this.BindingContext[atvq].RemoveAt(iRow);
                iRow = this.BindingContext[atvq].Position;
                if (iRow >= 0)
                {
                    cboInvoiceNo.SelectedIndex = iRow;
                }
            }
            // AcceptChanges resets every header row to Unchanged so the saved edits are not seen
            // as pending again.
            atvq.Table.AcceptChanges();
            // When no open bills remain, the line table is cleared and the form reset. Otherwise
            // the next bill shown in cboInvoiceNo is loaded.
            if (atvq.Count == 0)
            {
                try
                {
                    atro.Table.Clear();
                }
                catch
                {
                }
                EnableInput(false);
                ClearTotals();
                atwg.Checked = false;
            }
            else
            {
                LoadInvoice(cboInvoiceNo.Text);
            }
            // These flags return to their state for an idle form before the toolbar is refreshed.
            atrz = false;
            atry = false;
            atsq = false;
            atsi = true;
            atso = false;
            atsp = false;
            atsl = true;
            RefreshToolbar(atrl);
            // Flushes pending keystrokes before focus returns to the invoice list.
            SendKeys.Flush();
            cboInvoiceNo.Select();
        }

        /// <summary>
        /// Sends the invoice print to the printer chosen in atzn, or to the first installed printer
        /// when none is chosen.
        /// </summary>
        void PrintingSystem_StartPrint(object sender, DevExpress.XtraPrinting.PrintDocumentEventArgs e)
        {
            if (atzn.SelectedIndex != -1)
            {
                e.PrintDocument.PrinterSettings.PrinterName = atzn.Text;
                return;
            }
            e.PrintDocument.PrinterSettings.PrinterName = System.Drawing.Printing.PrinterSettings.InstalledPrinters[0];
        }

        /// <summary>
        /// Does the same for receipts, using the choice in atzp.
        /// </summary>
        void PrintingSystem_StartPrintReceipt(object sender, DevExpress.XtraPrinting.PrintDocumentEventArgs e)
        {
            if (atzp.SelectedIndex != -1)
            {
                e.PrintDocument.PrinterSettings.PrinterName = atzp.Text;
                return;
            }
            e.PrintDocument.PrinterSettings.PrinterName = System.Drawing.Printing.PrinterSettings.InstalledPrinters[0];
        }
    }
}
