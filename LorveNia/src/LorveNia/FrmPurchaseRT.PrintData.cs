/*
 * Computes purchase totals, fills a new detail line from a product lookup, keeps the due date and
 * address fields of the current header in step, and builds and shows printed reports. RefreshData
 * sums amounts, discounts and VAT over dvPurchaseDetail, adds the header charge and advance, and
 * scales the results by aaoi into aaoa, aaoe, aaog and aaoh. DefaultData, AddressSourceChanged and
 * DataNotFull open FrmMain.ConnectionStd when it is closed and close it when they finish; the
 * first two also share the dataReader field. Process either reuses the cached currentReport or
 * builds a new one, fills its data through one of several builders, and then prints or previews
 * it. DataNotFull writes each header into one or more dvPOReport rows with numbered line slots,
 * starting a new row whenever the slot counter reaches FrmMain.piReportLine.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;

namespace LorveNia
{
    public partial class FrmPurchaseRT : MDIForm
    {
        /// <summary>
        /// Recomputes the document totals from every detail row and the current header row. The
        /// column values are unboxed straight to double, so any value that is not a boxed double,
        /// DBNull included, is caught and counts as zero. Each money step is rounded with
        /// Math.Round on decimal to FrmMain.piDecimal places using the FrmMain.pMRound midpoint
        /// rule, so per-line VAT is rounded before it is summed.
        /// </summary>
        private void RefreshData()
        {
            double cSales = 0;
            double cVat = 0;
            double cDiscountTotal = 0;
            double cTotalAmount;
            double cDiscountRate;
            double cDiscountAmount;
            double cVatRate;
            double cCharge = 0;
            double cAdvance = 0;
            int i = 0;
            // aaoa, aaoc and aaoe are zeroed before the loop; aaoa and aaoe are assigned again at
            // the end of the method.
            aaoa = 0; aaoc = 0; aaoe = 0;
            for (i = 0; i < dvPurchaseDetail.Count; i++)
            {
                // The per-line values are reset on every pass so that a failed read gives zero
                // instead of carrying over the previous line's value.
                cTotalAmount = 0; cDiscountRate = 0; cDiscountAmount = 0; cVatRate = 0;
                try
                {
                    cTotalAmount = (double)dvPurchaseDetail[i][bv.axad(18336)];
                }
                catch { }
                try
                {
                    cDiscountRate = (double)dvPurchaseDetail[i][bv.axad(16512)];
                }
                catch { }
                try
                {
                    cVatRate = (double)dvPurchaseDetail[i][bv.axad(17250)];
                }
                catch { }
                // A line with a zero total is skipped entirely, so nothing from its discount or
                // VAT reaches the totals.
                if (cTotalAmount != 0)
                {
                    cSales = cSales + cTotalAmount;
                    // A percentage rate takes precedence over the stored discount amount at 16555.
                    // Example: a total of 200 with a rate of 5 gives a discount of 10.00.
                    if (cDiscountRate != 0)
                    {
                        cDiscountAmount = Convert.ToDouble(Math.Round(Convert.ToDecimal(cTotalAmount * cDiscountRate / 100), FrmMain.piDecimal,
                                                FrmMain.pMRound));
                    }
                    else
                    {
                        try
                        {
                            cDiscountAmount = (double)dvPurchaseDetail[i][bv.axad(16555)];
                        }
                        catch { }
                    }
                    cDiscountTotal = cDiscountTotal + cDiscountAmount;
                    // With checkBox1 checked, VAT is added on top of the net line: (200 - 10) * 7
                    // / 100 = 13.30. Unchecked, the net is treated as VAT-inclusive and VAT is
                    // taken out of it: 190 - 190 / 1.07 = 12.43.
                    if (checkBox1.Checked)
                        cVat = cVat + Convert.ToDouble(Math.Round(Convert.ToDecimal((cTotalAmount - cDiscountAmount) * cVatRate / 100), FrmMain.piDecimal,
                                        FrmMain.pMRound));
                    else
                        cVat = cVat + Convert.ToDouble(Math.Round(Convert.ToDecimal(cTotalAmount - cDiscountAmount - ((cTotalAmount - cDiscountAmount) / (1 + (cVatRate / 100)))), FrmMain.piDecimal, FrmMain.pMRound));
                }
            }
            // Charge and advance come from the header row at the binding position. The advance is
            // folded into cCharge, so aaog includes it, and aaoh holds the advance on its own.
            try { cCharge = (double)dvPurchase[BindingContext[dvPurchase].Position][bv.axad(20351)]; }
            catch { }
            try
            {
                cAdvance = (double)dvPurchase[BindingContext[dvPurchase].Position][bv.axad(97922)];
                cCharge += cAdvance;
            }
            catch { }
            // cVatRate is reused for the header rate and reset first, so a failed read leaves zero
            // rather than the last line's rate.
            cVatRate = 0;
            try
            {
                cVatRate = (double)dvPurchase[BindingContext[dvPurchase].Position][bv.axad(17250)];
            }
            catch { }
            aaoh = Convert.ToDouble(Math.Round(Convert.ToDecimal(cAdvance * aaoi), FrmMain.piDecimal,
                                        FrmMain.pMRound));
            // From here cSales is the net of all line discounts, scaled by aaoi. Example: gross
            // 1000, discounts 50 and aaoi 1 give 950.
            cSales = Convert.ToDouble(Math.Round(Convert.ToDecimal((cSales - cDiscountTotal) * aaoi), FrmMain.piDecimal,
                                        FrmMain.pMRound));
            aaog = Convert.ToDouble(Math.Round(Convert.ToDecimal(cCharge * aaoi), FrmMain.piDecimal, FrmMain.pMRound));
            // With aaqu checked, VAT is computed once on the document net using the header rate:
            // for 950 at 7%, it is 66.50 added on top or 950 - 950 / 1.07 = 62.15 extracted.
            // Otherwise aaoe is the sum of the per-line VATs scaled by aaoi.
            if (aaqu.Checked)
            {
                if (checkBox1.Checked)
                {
                    aaoe = Convert.ToDouble(Math.Round(Convert.ToDecimal(cSales * cVatRate / 100), FrmMain.piDecimal, FrmMain.pMRound));
                }
                else
                    aaoe = Convert.ToDouble(Math.Round(Convert.ToDecimal(cSales - cSales / (1 + (cVatRate / 100))), FrmMain.piDecimal, FrmMain.pMRound));
            }
            else
                aaoe = Convert.ToDouble(Math.Round(Convert.ToDecimal(cVat * aaoi), FrmMain.piDecimal, FrmMain.pMRound));
            // aaoa adds aaoe only when VAT is charged on top. In the inclusive case the VAT is
            // already inside cSales. Example: 950 + 66.50 + a charge of 0 = 1016.50.
            if (checkBox1.Checked)
                aaoa = Convert.ToDouble(Math.Round(Convert.ToDecimal(cSales + aaoe + cCharge), FrmMain.piDecimal, FrmMain.pMRound));
            else
                aaoa = Convert.ToDouble(Math.Round(Convert.ToDecimal(cSales + cCharge), FrmMain.piDecimal, FrmMain.pMRound));
        }
        /// <summary>
        /// Fills the detail row at detailPosition for the given code. It first sets fixed values
        /// and the header discount rate, then runs aakr with the code and copies the reader columns
        /// into the row. When several rows come back, each one overwrites the previous row's
        /// values, so the last row wins.
        /// </summary>
        private void DefaultData(string code)
        {
            DataRow pRow = dvPurchaseDetail[detailPosition].Row;
            pRow[bv.axad(4542)] = code;
            pRow = dvPurchaseDetail[detailPosition].Row;
            pRow[bv.axad(53507)] = bv.axad(96524);
            pRow = dvPurchaseDetail[detailPosition].Row;
            pRow[bv.axad(93552)] = bv.axad(4579);
            // The line's discount rate at 16512 starts as the header's value at 20221, which
            // RefreshData later applies as a percentage.
            dvPurchaseDetail[detailPosition].Row[bv.axad(16512)] = dvPurchase[BindingContext[dvPurchase].Position][bv.axad(20221)];
            // The connection is opened only when it is closed, and it is closed again at the end
            // of this method.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed) FrmMain.ConnectionStd.Open();
            aakr.Parameters[bv.axad(4542)].Value = code;
            dataReader = aakr.ExecuteReader();
            while (dataReader.Read())
            {
                // The empty catch means a failing copy abandons the rest of that reader row.
                // Values already assigned stay in place.
                try
                {
                    // The description source depends on the flags checked in order: pbIsNoPOSODesc
                    // first, which also copies the column at 59201 into 17936, then pbIsEngThai
                    // with FrmMain.psLanguage, and otherwise the column at 58531.
                    if (FrmMain.pbIsNoPOSODesc)
                    {
                        dvPurchaseDetail[detailPosition].Row[bv.axad(4525)] = dataReader[bv.axad(4525)];
                        dvPurchaseDetail[detailPosition].Row[bv.axad(17936)] = dataReader[bv.axad(59201)];
                    }
                    else if (FrmMain.pbIsEngThai)
                    {
                        if (FrmMain.psLanguage == bv.axad(4583))
                            dvPurchaseDetail[detailPosition].Row[bv.axad(4525)] = dataReader[bv.axad(58531)];
                        else
                            dvPurchaseDetail[detailPosition].Row[bv.axad(4525)] = dataReader[bv.axad(59208)];
                    }
                    else
                        dvPurchaseDetail[detailPosition].Row[bv.axad(4525)] = dataReader[bv.axad(58531)];
                    // The columns at 16602 and 18322 always start at 1 for a new line.
                    dvPurchaseDetail[detailPosition].Row[bv.axad(16602)] = 1;
                    dvPurchaseDetail[detailPosition].Row[bv.axad(18322)] = 1;
                    // The same reader column at 50631 is written to both 18361 and 18336. As a
                    // result, the value RefreshData reads as the line total starts out equal to
                    // it.
                    dvPurchaseDetail[detailPosition].Row[bv.axad(18361)] = dataReader[bv.axad(50631)];
                    dvPurchaseDetail[detailPosition].Row[bv.axad(18279)] = FrmMain.pszLocation;
                    dvPurchaseDetail[detailPosition].Row[bv.axad(18387)] = dataReader[bv.axad(18387)];
                    dvPurchaseDetail[detailPosition].Row[bv.axad(33108)] = dataReader[bv.axad(33108)];
                    dvPurchaseDetail[detailPosition].Row[bv.axad(19815)] = dataReader[bv.axad(19815)];
                    dvPurchaseDetail[detailPosition].Row[bv.axad(53722)] = dataReader[bv.axad(53722)];
                    dvPurchaseDetail[detailPosition].Row[bv.axad(53514)] = dataReader[bv.axad(53514)];
                    dvPurchaseDetail[detailPosition].Row[bv.axad(18336)] = dataReader[bv.axad(50631)];
                    // A header VAT rate takes precedence. When it is empty or DBNull, the rate is
                    // looked up in dvTaxTable by the product's column. If the lookup finds nothing, the
                    // line keeps whatever rate it had.
                    if (string.IsNullOrEmpty(dvPurchase[BindingContext[dvPurchase].Position][bv.axad(17250)].ToString()))
                    {
                        int index = dvTaxTable.Find(dataReader[bv.axad(64448)].ToString());
                        if (index != -1)
                        {
                            dvPurchaseDetail[detailPosition].Row[bv.axad(17250)] = dvTaxTable[index][bv.axad(17250)];
                        }
                    }
                    else
                        dvPurchaseDetail[detailPosition].Row[bv.axad(17250)] = dvPurchase[BindingContext[dvPurchase].Position][bv.axad(17250)];
                }
                catch { }
            }
            // EndEdit commits the row before the grids aawm and aaxp are refreshed. aaom then
            // records the code that was loaded.
            dvPurchaseDetail[detailPosition].EndEdit();
            aawm.RefreshDataSource();
            aaxp.RefreshDataSource();
            aaom = code;
            // The reader is closed before the connection, which lets the shared dataReader field
            // be reused by the next query.
            dataReader.Close();
            FrmMain.ConnectionStd.Close();
        }
        /// <summary>
        /// While the form is neither adding nor editing, a change puts it into edit mode, but only
        /// when aand is set, and aanc is set after that. The due date is recomputed only once
        /// adding or editing is active.
        /// </summary>
        private void DocDateChanged(object sender, EventArgs e)
        {
            if (!isAdding && !isEditing && aand)
            {
                BeginEditMode();
                aanc = true;
            }
            if (!isAdding && !isEditing) return;
            int days = 0;
            int pos = BindingContext[dvPurchase].Position;
            if (pos != -1)
            {
                try
                {
                    // The day count is parsed from the header column at 20122. A parse failure or
                    // a missing position leaves 0, so the due date equals the document date; a
                    // value of 30 puts it 30 days after the document date.
                    days = int.Parse(dvPurchase[pos][bv.axad(20122)].ToString());
                }
                catch { }
            }
            dtpDueDate.Value = dtpDocumentDate.Value.AddDays(days);
        }
        /// <summary>
        /// Restores the report choice saved under the form's Text plus a fixed suffix, the same key
        /// that Process saves with. Nothing happens when cboReport has no items.
        /// </summary>
        private void LoadLastReport()
        {
            string lastReport = "";
            if (cboReport.Items.Count > 0)
            {
                lastReport = aamr.GetLastReport(this.Text + bv.axad(85031));
                // FindString matches the start of an item's text without regard to case and
                // returns -1 when nothing matches. In that case the first report is selected.
                cboReport.SelectedIndex = cboReport.FindString(lastReport);
                if (cboReport.SelectedIndex == -1)
                    cboReport.SelectedIndex = 0;
            }
        }
        private void AddressSourceChanged(object sender, EventArgs e)
        {
            // The method returns when aanb is false or either list is empty, because both dvPurchase and
            // dvVendorByKey are indexed below.
            if (!aanb | dvPurchase.Count == 0 | dvVendorByKey.Count == 0) return;
            // aanc is false while the address fields are copied and is set back to true after the
            // edit is committed.
            if (!isAdding && !isEditing) BeginEditMode();
            aanc = false;
            OdbcCommand cmdAddress = new OdbcCommand();
            cmdAddress.Connection = FrmMain.ConnectionStd;
            int pos = BindingContext[dvVendorByKey].Position;
            // currentPurchase is the header row at the binding position, and all the address
            // columns below are written into it.
            currentPurchase = (DataRowView)BindingContext[dvPurchase].Current;
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed) FrmMain.ConnectionStd.Open();
            // Index 0 copies from the current dvVendorByKey row. Indexes 1 to 4 each query a table by the
            // key at 18157 and take only the first row found. With no row, or any other index, the
            // address fields stay unchanged, but the edit is still committed and the display
            // updated.
            switch (cboAddressSource.SelectedIndex)
            {
                case 0:
                    currentPurchase[bv.axad(20372)] = dvVendorByKey[pos][bv.axad(64258)];
                    currentPurchase[bv.axad(20449)] = dvVendorByKey[pos][bv.axad(64318)];
                    currentPurchase[bv.axad(20466)] = dvVendorByKey[pos][bv.axad(64308)];
                    currentPurchase[bv.axad(20431)] = dvVendorByKey[pos][bv.axad(64290)];
                    currentPurchase[bv.axad(20443)] = dvVendorByKey[pos][bv.axad(64292)];
                    currentPurchase[bv.axad(20277)] = dvVendorByKey[pos][bv.axad(64464)];
                    currentPurchase[bv.axad(20225)] = dvVendorByKey[pos][bv.axad(64452)];
                    break;
                case 1:
                    // The vendor key is trimmed and any single quotes are doubled before it is
                    // placed between the two fixed pieces of the command text. Cases 2 to 4 build
                    // their text the same way with different leading pieces.
                    cmdAddress.CommandText = bv.axad(637945) + dvVendorByKey[pos][bv.axad(18157)].ToString().Trim().Replace("'", "''") + bv.axad(5791);
                    dataReader = cmdAddress.ExecuteReader();
                    if (dataReader.Read())
                    {
                        try
                        {
                            currentPurchase[bv.axad(20372)] = dataReader[bv.axad(59306)];
                            currentPurchase[bv.axad(20449)] = dataReader[bv.axad(59308)];
                            currentPurchase[bv.axad(20466)] = dataReader[bv.axad(58970)];
                            currentPurchase[bv.axad(20431)] = dataReader[bv.axad(58960)];
                            currentPurchase[bv.axad(20443)] = dataReader[bv.axad(58954)];
                            currentPurchase[bv.axad(20277)] = dataReader[bv.axad(58957)];
                            currentPurchase[bv.axad(20225)] = dataReader[bv.axad(59002)];
                        }
                        catch { }
                    }
                    // Each case closes its reader before leaving the switch, so the connection can
                    // be closed afterwards.
                    dataReader.Close();
                    break;
                case 2:
                    // Writes the same seven header columns as the other cases, each case reading
                    // from its own set of reader columns.
                    cmdAddress.CommandText = bv.axad(637521) + dvVendorByKey[pos][bv.axad(18157)].ToString().Trim().Replace("'", "''") + bv.axad(5791);
                    dataReader = cmdAddress.ExecuteReader();
                    if (dataReader.Read())
                    {
                        try
                        {
                            currentPurchase[bv.axad(20372)] = dataReader[bv.axad(59072)];
                            currentPurchase[bv.axad(20449)] = dataReader[bv.axad(59130)];
                            currentPurchase[bv.axad(20466)] = dataReader[bv.axad(59120)];
                            currentPurchase[bv.axad(20431)] = dataReader[bv.axad(59118)];
                            currentPurchase[bv.axad(20443)] = dataReader[bv.axad(59104)];
                            currentPurchase[bv.axad(20277)] = dataReader[bv.axad(59035)];
                            currentPurchase[bv.axad(20225)] = dataReader[bv.axad(59024)];
                        }
                        catch { }
                    }
                    dataReader.Close();
                    break;
                case 3:
                    cmdAddress.CommandText = bv.axad(637481) + dvVendorByKey[pos][bv.axad(18157)].ToString().Trim().Replace("'", "''") + bv.axad(5791);
                    dataReader = cmdAddress.ExecuteReader();
                    if (dataReader.Read())
                    {
                        try
                        {
                            currentPurchase[bv.axad(20372)] = dataReader[bv.axad(57630)];
                            currentPurchase[bv.axad(20449)] = dataReader[bv.axad(57616)];
                            currentPurchase[bv.axad(20466)] = dataReader[bv.axad(57614)];
                            currentPurchase[bv.axad(20431)] = dataReader[bv.axad(57604)];
                            currentPurchase[bv.axad(20443)] = dataReader[bv.axad(57662)];
                            currentPurchase[bv.axad(20277)] = dataReader[bv.axad(57649)];
                            currentPurchase[bv.axad(20225)] = dataReader[bv.axad(57646)];
                        }
                        catch { }
                    }
                    dataReader.Close();
                    break;
                case 4:
                    cmdAddress.CommandText = bv.axad(637569) + dvVendorByKey[pos][bv.axad(18157)].ToString().Trim().Replace("'", "''") + bv.axad(5791);
                    dataReader = cmdAddress.ExecuteReader();
                    if (dataReader.Read())
                    {
                        try
                        {
                            currentPurchase[bv.axad(20372)] = dataReader[bv.axad(57780)];
                            currentPurchase[bv.axad(20449)] = dataReader[bv.axad(57774)];
                            currentPurchase[bv.axad(20466)] = dataReader[bv.axad(57764)];
                            currentPurchase[bv.axad(20431)] = dataReader[bv.axad(57426)];
                            currentPurchase[bv.axad(20443)] = dataReader[bv.axad(57428)];
                            currentPurchase[bv.axad(20277)] = dataReader[bv.axad(57423)];
                            currentPurchase[bv.axad(20225)] = dataReader[bv.axad(57412)];
                        }
                        catch { }
                    }
                    dataReader.Close();
                    break;
            }
            // The edit is committed whichever case ran, so entering edit mode above always ends
            // with a committed row and a display update.
            currentPurchase.EndEdit();
            aanc = true;
            FrmMain.ConnectionStd.Close();
            UpdateDisplay();
        }
        /// <summary>
        /// Shows the selected report. It does nothing when no report is selected.
        /// </summary>
        private void Process()
        {
            if (cboReport.SelectedIndex == -1) return;
            Cursor.Current = Cursors.WaitCursor;
            // The report is rebuilt and the choice saved only when the selected name differs from
            // the cached one. Otherwise the existing currentReport is reused with fresh data.
            if (abaj != cboReport.Text)
            {
                abaj = cboReport.Text;
                aamr.SaveLastReport(this.Text + bv.axad(85031), cboReport.Text);
                currentReport = new XtraReport();
                // The selected value is parsed as an int report id. A non-numeric value throws
                // here, after the name has already been cached and saved.
                aamr.CreateReport(currentReport, int.Parse(cboReport.SelectedValue.ToString()));
            }
            // A report whose Tag matches the value at 64388 is fed from aatv through the member at
            // 112001 and built by the DS methods. The first tab with aasj checked uses DSFull, and
            // without it DSNotFull. Any other tab uses DSPartial. All other reports are bound to
            // dvPOReport, built by DataNotFull on the first tab and by DataFull otherwise.
            if (currentReport.Tag.ToString() == bv.axad(64388))
            {
                if (tabMain.SelectedIndex == 0)
                {
                    if (aasj.Checked)
                        DSFull();
                    else
                        DSNotFull();
                }
                else
                    DSPartial();
                currentReport.DataSource = aatv;
                currentReport.DataMember = bv.axad(112001);
            }
            else
            {
                if (tabMain.SelectedIndex == 0)
                    DataNotFull();
                else
                    DataFull();
                currentReport.DataSource = dvPOReport;
            }
            ReportPrintTool prntrep = new ReportPrintTool(currentReport);
            // CreateDocument(false) builds the pages before either dialog opens.
            currentReport.CreateDocument(false);
            // aank selects a print dialog, for which the wait cursor is reset first. Otherwise a
            // preview is shown.
            if (aank)
            {
                Cursor.Current = Cursors.Default;
                prntrep.PrintDialog();
            }
            else
                prntrep.ShowPreviewDialog();
            // Only the print tool is disposed. currentReport stays cached for reuse by line 303.
            prntrep.Dispose();
        }
        /// <summary>
        /// Fills dvPOReport for one header or, with aasj checked, for every header. Each header
        /// starts a report row holding its header fields and addresses. Its detail lines go into
        /// numbered slot columns, named by the base column plus slot number, from 1 to
        /// FrmMain.piReportLine. When the slots run out, the row is given its page number lcRow and
        /// a new row with the same header continues. Serial and item-code sub-lines take up extra
        /// slots. The header totals are written to the last row of each header.
        /// </summary>
        private void DataNotFull()
        {
            FrmMain.SetReportLines(currentReport);
            // The two words are looked up once and used as prefixes in every item-code note.
            string lsWord1 = FrmMain.GetWord(bv.axad(47438));
            string lsWord2 = FrmMain.GetWord(bv.axad(47424));
            string lsDesc = "";
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();
            OdbcDataReader lPRecordset;
            OdbcCommand lcmdItemCD = new OdbcCommand();
            lcmdItemCD.Connection = FrmMain.ConnectionStd;
            // The item-code command text wraps FrmMain.pszFalse. Its header parameter is set once
            // per header and its code parameter once per line. lcmdSerial is set up the same way.
            lcmdItemCD.CommandText = bv.axad(64061) + FrmMain.pszFalse + bv.axad(64239);
            lcmdItemCD.Parameters.Add(bv.axad(19073), OdbcType.NVarChar, 15);
            lcmdItemCD.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
            OdbcCommand lcmdSerial = new OdbcCommand();
            lcmdSerial.Connection = FrmMain.ConnectionStd;
            lcmdSerial.CommandText = bv.axad(825497);
            lcmdSerial.Parameters.Add(bv.axad(40268), OdbcType.NVarChar, 15);
            lcmdSerial.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
            int liCount, lAddress, lSerialCount, lcInvoice, LStart, LEnd, lPos, lcRow;
            int lItem = 0;
            int lItemCount;
            double lcDiscount, lcAmount, mcTotalAmount;
            double mcDiscount = 0;
            double mcTotalQty = 0;
            double mcTotalFree = 0;
            liCount = dvPurchaseDetail.Count;
            try
            {
                // Any exception from clearing the table at 110900 in aaqs is ignored.
                aaqs.Tables[bv.axad(110900)].Clear();
            }
            catch { }
            lcRow = 1;
            // With aasj checked, the loop runs over every header from 0 to Count - 1. Otherwise
            // LStart and LEnd are both the current position, so only one header is processed.
            if (aasj.Checked)
            {
                LStart = dvPurchase.Count - 1;
                LEnd = 0;
            }
            else
            {
                LStart = BindingContext[dvPurchase].Position;
                LEnd = LStart;
            }
            double lcQuantity;
            bool lcTax;
            string LnStatementNo, LnDescription, LnUnit, lsNote, lsUnit, LnUnitQuantity, LnPrice, LnDiscount, LnTotalAmount, LnFree;
            for (int li = LEnd; li <= LStart; li++)
            {
                // lcRow keeps counting across headers, so page numbers run on from one header to
                // the next.
                if (li > LEnd)
                    lcRow++;
                // Each header starts its own dvPOReport row. liCount is reused from here on as that
                // row's position.
                BindingContext[dvPOReport].AddNew();
                liCount = BindingContext[dvPOReport].Position;
                // A vendor that is not found gives -1, and the customer address is then left unset
                // on every row of this header.
                lAddress = dvVendor.Find(dvPurchase[li][bv.axad(18157)]);
                FrmMain.SetCompanyAddress(dvPOReport[liCount].Row);
                dvPOReport[liCount][bv.axad(40268)] = dvPurchase[li][bv.axad(40268)];
                dvPOReport[liCount][bv.axad(98009)] = dvPurchase[li][bv.axad(98009)];
                dvPOReport[liCount][bv.axad(18157)] = dvPurchase[li][bv.axad(18157)];
                dvPOReport[liCount][bv.axad(98000)] = dvPurchase[li][bv.axad(98000)];
                dvPOReport[liCount][bv.axad(20400)] = dvPurchase[li][bv.axad(20400)];
                if (lAddress != -1)
                {
                    FrmMain.SetCustomerAddress(dvPOReport[liCount].Row, dvVendor[lAddress].Row);
                }
                FrmMain.SetShipAddress(dvPOReport[liCount].Row, dvPurchase[li].Row);
                lcmdItemCD.Parameters[bv.axad(19073)].Value = dvPurchase[li][bv.axad(40268)];
                lcmdSerial.Parameters[bv.axad(40268)].Value = dvPurchase[li][bv.axad(40268)];
                // lItemCount is the row count of dvPurchaseDetail, not the number of rows aakq
                // returns. lItem counts the lines read, starting at 1, and is used to avoid adding
                // an empty trailing row.
                lItemCount = dvPurchaseDetail.Count;
                lItem = 1;
                dataReader = aakq.ExecuteReader();
                lcInvoice = 1;
                mcTotalAmount = 0;
                mcDiscount = 0;
                mcTotalQty = 0;
                mcTotalFree = 0;
                while (dataReader.Read())
                {
                    // The slot columns are named by appending lcInvoice to each base name; for
                    // slot 3 every name ends in 3.
                    LnStatementNo = bv.axad(4542) + lcInvoice.ToString();
                    LnDescription = bv.axad(4525) + lcInvoice.ToString();
                    LnUnit = bv.axad(18387) + lcInvoice.ToString();
                    LnUnitQuantity = bv.axad(16602) + lcInvoice.ToString();
                    LnPrice = bv.axad(18361) + lcInvoice.ToString();
                    LnDiscount = bv.axad(16555) + lcInvoice.ToString();
                    LnTotalAmount = bv.axad(18336) + lcInvoice.ToString();
                    LnFree = bv.axad(17936) + lcInvoice.ToString();
                    dvPOReport[liCount][LnStatementNo] = dataReader[bv.axad(4542)];
                    dvPOReport[liCount][LnDescription] = dataReader[bv.axad(4525)];
                    lsUnit = FrmMain.GetDescription(dataReader[bv.axad(18387)].ToString().Trim(), aapr);
                    dvPOReport[liCount][LnUnit] = lsUnit;
                    try
                    {
                        lcQuantity = double.Parse(dataReader[bv.axad(16602)].ToString());
                    }
                    catch
                    {
                        lcQuantity = 0;
                    }
                    // With FrmMain.pbIsQuantityOnly the quantity is shown alone. Otherwise it is
                    // followed by a separator and the unit description looked up through aapr.
                    if (FrmMain.pbIsQuantityOnly)
                    {
                        dvPOReport[liCount][LnUnitQuantity] = lcQuantity.ToString(FrmMain.pszNumberF0);
                    }
                    else
                    {
                        dvPOReport[liCount][LnUnitQuantity] = lcQuantity.ToString(FrmMain.pszNumberF0) + bv.axad(4589) +
                        dvPOReport[liCount][LnUnit].ToString().Trim();
                    }
                    mcTotalQty += lcQuantity;
                    try
                    {
                        // lcQuantity is reused here to hold the parsed price.
                        lcQuantity = double.Parse(dataReader[bv.axad(18361)].ToString());
                    }
                    catch
                    {
                        lcQuantity = 0;
                    }
                    dvPOReport[liCount][LnPrice] = lcQuantity.ToString(FrmMain.pszNumberF000);
                    try
                    {
                        lcDiscount = double.Parse(dataReader[bv.axad(16555)].ToString());
                    }
                    catch
                    {
                        lcDiscount = 0;
                    }
                    mcDiscount += lcDiscount;
                    dvPOReport[liCount][LnDiscount] = lcDiscount.ToString(bv.axad(18363));
                    try
                    {
                        lcAmount = double.Parse(dataReader[bv.axad(18336)].ToString());
                    }
                    catch
                    {
                        lcAmount = 0;
                    }
                    // The amount shown and summed is net of the line discount: 500 - 25 = 475 goes
                    // into mcTotalAmount, and the 25 has already gone into mcDiscount.
                    lcAmount -= lcDiscount;
                    mcTotalAmount += lcAmount;
                    dvPOReport[liCount][LnTotalAmount] = lcAmount.ToString(bv.axad(18363));
                    // Serial lines of type 18222: when the item sits in the last slot, the row is
                    // closed through AddNotFullPage and lcInvoice resets to 0, so the increment
                    // below starts the serials in slot 1 of the new row. Otherwise the serials
                    // start in the slot after the item.
                    if (dataReader[bv.axad(33108)].ToString().Trim() == bv.axad(18222))
                    {
                        if (lcInvoice == FrmMain.piReportLine)
                        {
                            liCount = AddNotFullPage(liCount, lcRow, li, lAddress);
                            lcRow++;
                            lcInvoice = 0;
                        }
                        lcInvoice++;
                        lcmdSerial.Parameters[bv.axad(4542)].Value = dataReader[bv.axad(4542)];
                        lPRecordset = lcmdSerial.ExecuteReader();
                        lSerialCount = 0;
                        lsNote = "";
                        // Serials are joined into lsNote, and the note is rewritten into the
                        // current slot after each one. After FrmMain.piSerial serials the slot
                        // advances and the next note starts fresh. With piSerial 3 and 7 serials,
                        // starting in slot k, slots k and k + 1 each hold 3 and slot k + 2 holds
                        // 1.
                        while (lPRecordset.Read())
                        {
                            if (lSerialCount == 0)
                                lsNote = lPRecordset[bv.axad(33428)].ToString().Trim();
                            else
                                lsNote = lsNote + bv.axad(58858) + lPRecordset[bv.axad(33428)].ToString().Trim();
                            LnDescription = bv.axad(4525) + lcInvoice.ToString();
                            dvPOReport[liCount][LnDescription] = lsNote;
                            lSerialCount++;
                            if (lSerialCount == FrmMain.piSerial)
                            {
                                lSerialCount = 0;
                                lcInvoice++;
                            }
                            // When the serial slots reach FrmMain.piReportLine, the row is
                            // numbered and committed and a new row with the same header and
                            // addresses is started at slot 1.
                            if (lcInvoice == FrmMain.piReportLine)
                            {
                                dvPOReport[liCount].EndEdit();
                                dvPOReport[liCount][bv.axad(58857)] = lcRow;
                                dvPOReport[liCount].EndEdit();
                                lcRow++;
                                BindingContext[dvPOReport].AddNew();
                                liCount = BindingContext[dvPOReport].Position;
                                FrmMain.SetCompanyAddress(dvPOReport[liCount].Row);
                                dvPOReport[liCount][bv.axad(40268)] = dvPurchase[li][bv.axad(40268)];
                                dvPOReport[liCount][bv.axad(98009)] = dvPurchase[li][bv.axad(98009)];
                                dvPOReport[liCount][bv.axad(18157)] = dvPurchase[li][bv.axad(18157)];
                                dvPOReport[liCount][bv.axad(98000)] = dvPurchase[li][bv.axad(98000)];
                                dvPOReport[liCount][bv.axad(20400)] = dvPurchase[li][bv.axad(20400)];
                                if (lAddress != -1)
                                {
                                    FrmMain.SetCustomerAddress(dvPOReport[liCount].Row, dvVendor[lAddress].Row);
                                }
                                FrmMain.SetShipAddress(dvPOReport[liCount].Row, dvPurchase[li].Row);
                                lcInvoice = 1;
                            }
                        }
                        // When the last slot holds no serials, lcInvoice steps back so that the
                        // shared increment at the end of the line lands on the next free slot.
                        // With 6 serials at piSerial 3, this leaves the next line in slot k + 2.
                        if (lSerialCount == 0)
                            lcInvoice--;
                        lPRecordset.Close();
                    }
                    // Item-code lines of type 33090 list one record from lcmdItemCD per slot, in
                    // the slot after the item or, when the item filled the row, in slot 1 of a new
                    // row.
                    if (dataReader[bv.axad(33108)].ToString().Trim() == bv.axad(33090))
                    {
                        if (lcInvoice == FrmMain.piReportLine)
                        {
                            liCount = AddNotFullPage(liCount, lcRow, li, lAddress);
                            lcRow++;
                            lcInvoice = 0;
                        }
                        lcInvoice++;
                        lcmdItemCD.Parameters[bv.axad(4542)].Value = dataReader[bv.axad(4542)];
                        lPRecordset = lcmdItemCD.ExecuteReader();
                        lsNote = "";
                        while (lPRecordset.Read())
                        {
                            try
                            {
                                lcQuantity = double.Parse(lPRecordset[bv.axad(16602)].ToString());
                            }
                            catch
                            {
                                lcQuantity = 0;
                            }
                            lsNote = "";
                            // Each note is rebuilt from the two descriptions, found through aapx
                            // and aapy and each prefixed by its word and joined when both exist.
                            // The record's quantity then follows, together with lsUnit, the unit
                            // description of the parent line.
                            lsDesc = FrmMain.GetDescription(lPRecordset[bv.axad(36322)].ToString().Trim(), aapx);
                            if (!string.IsNullOrEmpty(lsDesc))
                            {
                                lsNote = lsWord1 + bv.axad(58848) + lsDesc;
                            }
                            lsDesc = FrmMain.GetDescription(lPRecordset[bv.axad(36280)].ToString().Trim(), aapy);
                            if (!string.IsNullOrEmpty(lsDesc))
                            {
                                if (!string.IsNullOrEmpty(lsNote))
                                    lsNote = lsNote + bv.axad(64276) + lsWord2 + bv.axad(58848) + lsDesc;
                                else
                                    lsNote = lsWord2 + bv.axad(58848) + lsDesc;
                            }
                            lsNote = lsNote + bv.axad(58855) + lcQuantity.ToString(bv.axad(59240)) + bv.axad(4589) + lsUnit;
                            LnDescription = bv.axad(4525) + lcInvoice.ToString();
                            dvPOReport[liCount][LnDescription] = lsNote;
                            if (lcInvoice == FrmMain.piReportLine)
                            {
                                dvPOReport[liCount].EndEdit();
                                dvPOReport[liCount][bv.axad(58857)] = lcRow;
                                dvPOReport[liCount].EndEdit();
                                lcRow++;
                                BindingContext[dvPOReport].AddNew();
                                liCount = BindingContext[dvPOReport].Position;
                                FrmMain.SetCompanyAddress(dvPOReport[liCount].Row);
                                dvPOReport[liCount][bv.axad(40268)] = dvPurchase[li][bv.axad(40268)];
                                dvPOReport[liCount][bv.axad(98009)] = dvPurchase[li][bv.axad(98009)];
                                dvPOReport[liCount][bv.axad(18157)] = dvPurchase[li][bv.axad(18157)];
                                dvPOReport[liCount][bv.axad(98000)] = dvPurchase[li][bv.axad(98000)];
                                dvPOReport[liCount][bv.axad(20400)] = dvPurchase[li][bv.axad(20400)];
                                if (lAddress != -1)
                                {
                                    FrmMain.SetCustomerAddress(dvPOReport[liCount].Row, dvVendor[lAddress].Row);
                                }
                                FrmMain.SetShipAddress(dvPOReport[liCount].Row, dvPurchase[li].Row);
                                // lcInvoice is set to 0 so that the increment just below makes the
                                // next record use slot 1 of the new row.
                                lcInvoice = 0;
                            }
                            lcInvoice++;
                        }
                        // This undoes the last increment, so lcInvoice points at the last slot
                        // used, and the shared increment below moves past it.
                        lcInvoice--;
                        lPRecordset.Close();
                    }
                    // Free quantity is shown in the unit from dvInventory. Which dvInventory column supplies the
                    // unit depends on whether the item's unit matches the one stored there.
                    if (dataReader[bv.axad(33108)].ToString().Trim() == bv.axad(64356) ||
                       dataReader[bv.axad(33108)].ToString().Trim() == bv.axad(33145))
                    {
                        try
                        {
                            // Free quantities for types 64356 and 33145 are summed into
                            // mcTotalFree. The free cell uses the slot name built when the line
                            // started, so it stays on the item's own slot. A code missing from
                            // dvInventory leaves that cell unset.
                            lcQuantity = double.Parse(dataReader[bv.axad(16636)].ToString());
                        }
                        catch
                        {
                            lcQuantity = 0;
                        }
                        mcTotalFree += lcQuantity;
                        lPos = dvInventory.Find(dataReader[bv.axad(4542)]);
                        if (lPos != -1)
                        {
                            if (dataReader[bv.axad(18387)].ToString().Trim() == dvInventory[lPos][bv.axad(18387)].ToString().Trim())
                            {
                                dvPOReport[liCount][LnFree] = lcQuantity.ToString(FrmMain.pszNumberF0) + bv.axad(4589) +
                                FrmMain.GetDescription(dvInventory[lPos][bv.axad(58779)].ToString().Trim(), aapr);
                            }
                            else
                                dvPOReport[liCount][LnFree] = lcQuantity.ToString(FrmMain.pszNumberF0) + bv.axad(4589) +
                                FrmMain.GetDescription(dvInventory[lPos][bv.axad(18387)].ToString().Trim(), aapr);
                        }
                    }
                    // A new row is started only when the slots are full and more detail lines
                    // remain. When the last line fills the final slot, no empty row is added.
                    if (lcInvoice == FrmMain.piReportLine & lItemCount > lItem)
                    {
                        dvPOReport[liCount].EndEdit();
                        dvPOReport[liCount][bv.axad(58857)] = lcRow;
                        dvPOReport[liCount].EndEdit();
                        lcRow++;
                        BindingContext[dvPOReport].AddNew();
                        liCount = BindingContext[dvPOReport].Position;
                        FrmMain.SetCompanyAddress(dvPOReport[liCount].Row);
                        dvPOReport[liCount][bv.axad(40268)] = dvPurchase[li][bv.axad(40268)];
                        dvPOReport[liCount][bv.axad(98009)] = dvPurchase[li][bv.axad(98009)];
                        dvPOReport[liCount][bv.axad(18157)] = dvPurchase[li][bv.axad(18157)];
                        dvPOReport[liCount][bv.axad(98000)] = dvPurchase[li][bv.axad(98000)];
                        dvPOReport[liCount][bv.axad(20400)] = dvPurchase[li][bv.axad(20400)];
                        if (lAddress != -1)
                        {
                            FrmMain.SetCustomerAddress(dvPOReport[liCount].Row, dvVendor[lAddress].Row);
                        }
                        FrmMain.SetShipAddress(dvPOReport[liCount].Row, dvPurchase[li].Row);
                        lcInvoice = 0;
                    }
                    lcInvoice++;
                    lItem++;
                }
                // After the lines, lcTax and the header amounts decide the total written to the
                // current row, which is the last row of this header.
                dataReader.Close();
                try
                {
                    lcTax = (bool)dvPurchase[li][bv.axad(16780)];
                }
                catch
                {
                    lcTax = false;
                }
                lcDiscount = 0;
                lcAmount = 0;
                try
                {
                    lcDiscount = (double)dvPurchase[li][bv.axad(97846)];
                }
                catch { }
                try
                {
                    lcAmount = (double)dvPurchase[li][bv.axad(97826)];
                }
                catch { }
                mcTotalAmount = mcTotalAmount - lcAmount + mcDiscount;
                if (!lcTax)
                {
                    mcTotalAmount -= lcDiscount;
                }
                dvPOReport[liCount][bv.axad(20351)] = dvPurchase[li][bv.axad(20351)];
                dvPOReport[liCount][bv.axad(97846)] = dvPurchase[li][bv.axad(97846)];
                dvPOReport[liCount][bv.axad(97826)] = dvPurchase[li][bv.axad(97826)];
                dvPOReport[liCount][bv.axad(58762)] = mcTotalAmount;
                dvPOReport[liCount][bv.axad(97854)] = dvPurchase[li][bv.axad(97854)];
                dvPOReport[liCount][bv.axad(58857)] = lcRow;
                // aamr.StrNumber receives the trimmed text at 97854 and the raw value at 16761,
                // and its result is stored at 58461.
                dvPOReport[liCount][bv.axad(58461)] = aamr.StrNumber(dvPurchase[li][bv.axad(97854)].ToString().Trim(), dvPurchase[li][bv.axad(16761)]);
                dvPOReport[liCount][bv.axad(58443)] = mcTotalQty;
                dvPOReport[liCount][bv.axad(58439)] = mcTotalFree;
                dvPOReport[liCount].EndEdit();
            }
            // The item-code and serial readers are each closed within their own blocks, so by this
            // point only the connection is left open and is closed here.
            FrmMain.ConnectionStd.Close();
        }

        /// <summary>
        /// Numbers the page row at liCount with lcRow and adds the next page row with the header
        /// and addresses of dvPurchase row li. Returns the position of the new row.
        /// </summary>
        private int AddNotFullPage(int liCount, int lcRow, int li, int lAddress)
        {
            // The finished row is numbered and committed before AddNew. The new row's position is
            // then read back from the binding context and returned; the caller increments lcRow
            // and resets lcInvoice after the call.
            dvPOReport[liCount][bv.axad(58857)] = lcRow;
            dvPOReport[liCount].EndEdit();
            BindingContext[dvPOReport].AddNew();
            liCount = BindingContext[dvPOReport].Position;
            FrmMain.SetCompanyAddress(dvPOReport[liCount].Row);
            dvPOReport[liCount][bv.axad(40268)] = dvPurchase[li][bv.axad(40268)];
            dvPOReport[liCount][bv.axad(98009)] = dvPurchase[li][bv.axad(98009)];
            dvPOReport[liCount][bv.axad(18157)] = dvPurchase[li][bv.axad(18157)];
            dvPOReport[liCount][bv.axad(98000)] = dvPurchase[li][bv.axad(98000)];
            dvPOReport[liCount][bv.axad(20400)] = dvPurchase[li][bv.axad(20400)];
            // As in DataNotFull, a vendor lookup result of -1 leaves the customer address on the
            // new row unset.
            if (lAddress != -1)
            {
                FrmMain.SetCustomerAddress(dvPOReport[liCount].Row, dvVendor[lAddress].Row);
            }
            FrmMain.SetShipAddress(dvPOReport[liCount].Row, dvPurchase[li].Row);
            return liCount;
        }
    }
}
