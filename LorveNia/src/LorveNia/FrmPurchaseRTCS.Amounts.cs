/*
 * Computes the amount and tax figures of a purchase document, copies vendor-derived fields into
 * it, and prints or previews it through DevExpress reports. SetAmounts walks the lines in
 * dvPurchaseDetail and combines them with the current dvPurchase row. FrmPurchaseRTCS_AfterFind
 * copies values from dvVendor, or from ODBC lookups, into that row and then calls RefreshAmounts.
 * ShowReport builds a report or reuses the cached one, then fills either the detail layout or,
 * through SetReportTotal, the paged rows of dvPOReport. AfterFind and SetReportTotal share the
 * dataReader field and FrmMain.ConnectionStd, which each opens when closed and closes when done.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;

namespace LorveNia
{
    public partial class FrmPurchaseRTCS : MDIForm
    {
        /// <summary>
        /// When true, neither DocDate_ValueChanged nor FrmPurchaseRTCS_AfterFind calls
        /// SaveCurrentEdit, and DocDate_ValueChanged still recomputes ahee even while agya is
        /// false.
        /// </summary>
        bool _fDuringSetting = false;

        #region Helpers
        /// <summary>
        /// Recomputes agzb, agzf, agzh and agzi from the lines in dvPurchaseDetail and the current dvPurchase row.
        /// checkBox1 decides whether tax is added on top of amounts or taken out of tax-inclusive
        /// ones.
        /// </summary>
        private void SetAmounts()
        {
            // dbUnitPrice collects the per-line discounts, dbSourceAmount collects the gross line
            // amounts, and dbtaxable collects the per-line tax. Each of these is rounded before it
            // is added.
            double dbUnitPrice = 0, dbR1, dbR2, dbR3, dbExclude;
            double dbSourceAmount = 0, dbtaxable = 0;
            double ldTAmt = 0.0, ldAfterTax = 0.0;
            // agzd is only reset here and is not given a new value later in this method.
            agzb = 0;
            agzd = 0;
            agzf = 0;
            // A line whose value can't be unboxed to double, such as DBNull or another numeric
            // type, throws inside its try and leaves that local at 0.
            for (int ii = 0; ii < dvPurchaseDetail.Count; ii++)
            {
                dbExclude = 0;
                dbR1 = 0;
                dbR2 = 0;
                dbR3 = 0;
                try
                {
                    dbExclude = (double)dvPurchaseDetail[ii]["mOtherAmount"];
                }
                catch { }
                try
                {
                    dbR2 = (double)dvPurchaseDetail[ii]["mAmtBefDiscount"];
                }
                catch { }
                try
                {
                    dbR3 = (double)dvPurchaseDetail[ii]["mTaxRate"];
                }
                catch { }
                // Lines with a zero mOtherAmount add nothing to any total, not even their discount
                // or tax.
                if (dbExclude != 0)
                {
                    dbSourceAmount += dbExclude;
                    // A nonzero mAmtBefDiscount is treated as a percentage of the line amount. For
                    // example, 200 at 5 gives a discount of 10. A zero value falls back to the
                    // fixed mDAmount instead.
                    if (dbR2 != 0)
                    {
                        // Rounding is done in decimal to FrmMain.piDecimal places using the
                        // FrmMain.pMRound mode, and the same pattern is used for every figure in
                        // this method.
                        dbR1 = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(dbExclude * dbR2 / 100), FrmMain.piDecimal, FrmMain.pMRound));
                    }
                    else
                    {
                        try
                        {
                            dbR1 = (double)dvPurchaseDetail[ii]["mDAmount"];
                        }
                        catch
                        {
                        }
                    }
                    dbUnitPrice += dbR1;
                    // Tax-exclusive: the net line amount times the rate. For example, (200 - 10)
                    // at 10% gives 19.
                    if (checkBox1.Checked)
                    {
                        dbtaxable += System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal((dbExclude - dbR1) * dbR3 / 100.000), FrmMain.piDecimal, FrmMain.pMRound));
                    }
                    else
                    {
                        // Tax-inclusive: the tax is extracted from a net amount that already
                        // contains it. For example, 110 at 10% gives 110 - 110/1.1 = 10.
                        dbtaxable += System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal((dbExclude - dbR1) - ((dbExclude - dbR1) / (1 + (dbR3 / 100)))), FrmMain.piDecimal, FrmMain.pMRound));
                    }
                }
            }
            // The header's mTaxAmtFC and mAmtAfterTax are summed into ldTAmt. If mAmtAfterTax
            // fails to unbox, ldAfterTax stays 0 and nothing is added.
            try
            {
                ldTAmt = (double)dvPurchase[this.BindingContext[dvPurchase].Position]["mTaxAmtFC"];
            }
            catch
            {
            }
            try
            {
                ldAfterTax = (double)dvPurchase[this.BindingContext[dvPurchase].Position]["mAmtAfterTax"];
                ldTAmt += ldAfterTax;
            }
            catch
            {
            }
            // dbR3 is reused here for the header tax rate. It stays 0 if the header value can't be
            // read, which then makes agzf zero on the ahbw path.
            dbR3 = 0.0;
            try
            {
                dbR3 =
                    (double)dvPurchase[this.BindingContext[dvPurchase].Position]["mTaxRate"];
            }
            catch
            {
            }
            // agzj scales each header figure and the net line total. agzi uses only mAmtAfterTax,
            // while agzh uses mTaxAmtFC plus mAmtAfterTax.
            agzi = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(ldAfterTax * agzj), FrmMain.piDecimal, FrmMain.pMRound));
            // After this line, dbSourceAmount holds the scaled net of all lines, that is gross
            // minus discounts.
            dbSourceAmount = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal((dbSourceAmount - dbUnitPrice) * agzj), FrmMain.piDecimal, FrmMain.pMRound));
            agzh = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(ldTAmt * agzj), FrmMain.piDecimal, FrmMain.pMRound));
            // With ahbw checked, tax is computed once on the scaled net total at the header rate.
            // Without it, the rounded per-line taxes are summed and then scaled. The two results
            // can differ by rounding.
            if (ahbw.Checked)
            {
                if (checkBox1.Checked)
                {
                    agzf = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(dbSourceAmount * dbR3 / 100.000), FrmMain.piDecimal, FrmMain.pMRound));
                }
                else
                {
                    agzf = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(dbSourceAmount - (dbSourceAmount / (1 + (dbR3 / 100)))), FrmMain.piDecimal, FrmMain.pMRound));
                }
            }
            else
            {
                agzf = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(dbtaxable * agzj), FrmMain.piDecimal, FrmMain.pMRound));
            }
            // Only the tax-exclusive mode adds agzf on top. In inclusive mode the tax is already
            // inside dbSourceAmount. ldTAmt is added unscaled in both branches.
            if (checkBox1.Checked)
            {
                agzb = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(dbSourceAmount + agzf + ldTAmt), FrmMain.piDecimal, FrmMain.pMRound));
            }
            else
            {
                agzb = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(dbSourceAmount + ldTAmt), FrmMain.piDecimal, FrmMain.pMRound));
            }
        }
        /// <summary>
        /// Keeps the date in ahee equal to the date in ahdi plus a day count read from the current
        /// dvPurchase row.
        /// </summary>
        private void DocDate_ValueChanged(object sender,
            System.EventArgs e)
        {
            // While agya and _fDuringSetting are both false, a date change with agyj set commits
            // the pending edit and sets agyi.
            if (!agya && !_fDuringSetting && agyj)
            {
                SaveCurrentEdit();
                agyi = true;
            }
            // The due date is recomputed only when agya or _fDuringSetting is true. Otherwise the
            // handler stops after the save above.
            if (!agya && !_fDuringSetting)
                return;
            int intDays = 0;
            int intR = this.BindingContext[dvPurchase].Position;
            if (intR != -1)
            {
                try
                {
                    // A missing row (position -1) or an unparsable value leaves intDays at 0, so
                    // ahee becomes a copy of ahdi.
                    intDays = int.Parse(dvPurchase[intR][bv.axad(20122)].ToString());
                }
                catch
                {
                }
            }
            // For example, a date in ahdi of the 1st with intDays 30 gives the 31st.
            ahee.Value = ahdi.Value.AddDays(intDays);
        }
        /// <summary>
        /// Restores the report choice stored under the form's Text plus a suffix, so each form
        /// keeps its own last choice.
        /// </summary>
        private void SelectLastReport()
        {
            string strReport = "";
            if (cboDetailOption.Items.Count <= 0)
                return;
            strReport = agxx.GetLastReport(this.Text + bv.axad(85031));
            // ComboBox.FindString matches the first item that starts with the stored text. When
            // nothing matches, the first report is selected instead.
            cboDetailOption.SelectedIndex = cboDetailOption.FindString(strReport);
            if (cboDetailOption.SelectedIndex == -1)
            {
                cboDetailOption.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// Copies terms, shipment name, segment, cost centre and accounts from the selected dvVendor
        /// entry into the current document row. cboAddressSelect.SelectedIndex chooses how that entry's
        /// mReportNo is looked up.
        /// </summary>
        private void FrmPurchaseRTCS_AfterFind(object sender, System.EventArgs e)
        {
            // Returning when either list is empty ensures that both dvVendor[intR] and the current
            // dvPurchase row exist below.
            if (!agyh | dvPurchase.Count == 0 | dvVendor.Count == 0)
                return;
            // Commits any pending edit only outside the agya and _fDuringSetting states, matching
            // the rule in DocDate_ValueChanged.
            if (!agya && !_fDuringSetting)
                SaveCurrentEdit();
            // agyi stays false while the fields below are rewritten and becomes true again once
            // EndEdit has committed them.
            agyi = false;
            OdbcCommand cmd = new OdbcCommand();
            cmd.Connection = FrmMain.ConnectionStd;
            int intR = this.BindingContext[dvVendor].Position;
            currentPurchase = (DataRowView)this.BindingContext[dvPurchase].Current;
            // The connection is opened only if it is closed, yet it is closed unconditionally
            // after the switch.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();
            switch (cboAddressSelect.SelectedIndex)
            {
                // Case 0 copies straight from the dvVendor row; cases 1 to 4 look the values up
                // through ODBC.
                case 0:
                    currentPurchase["mDescription"] = dvVendor[intR]["mDescription"];
                    currentPurchase["mTerms"] = dvVendor[intR]["mTerms"];
                    currentPurchase["mShipment"] = dvVendor[intR]["mShipment"];
                    currentPurchase["mSegment"] = dvVendor[intR]["mSegment"];
                    currentPurchase["mCostCentre"] = dvVendor[intR]["mCostCentre"];
                    currentPurchase["mSalesAc"] = dvVendor[intR]["mSalesAc"];
                    currentPurchase["mARAccount"] = dvVendor[intR]["mARAccount"];
                    break;
                case 1:
                    cmd.CommandText = "SELECT  Customer.mDescription, Customer.mTerms, Customer.mName, Customer.mActive, Customer.mAddr1, Customer.mAddr2, Customer.mAddr3, Customer.mAddr4, Customer.mContact, Customer.mSalesName, Customer.mSegment, Customer.mCostCentre, Customer.mJobNo, Customer.mSalesAc, Customer.mARAccount FROM Customer WHERE Customer.mAccNo = ?";
                    // ODBC binds ? placeholders by position, so the parameter name here is only a
                    // label. The key in every lookup case is the trimmed mReportNo of the selected
                    // dvVendor row.
                    cmd.Parameters.AddWithValue("mAccNo", dvVendor[intR]["mReportNo"].ToString().Trim());
                    dataReader = cmd.ExecuteReader();
                    // When no row matches, the document row is left unchanged. If an assignment
                    // throws, the fields already copied stay set.
                    if (dataReader.Read())
                    {
                        try
                        {
                            currentPurchase["mDescription"] = dataReader["mDescription"];
                            currentPurchase["mTerms"] = dataReader["mTerms"];
                            currentPurchase["mShipment"] = dataReader["mName"];
                            currentPurchase["mSegment"] = dataReader["mSegment"];
                            currentPurchase["mCostCentre"] = dataReader["mCostCentre"];
                            currentPurchase["mSalesAc"] = dataReader["mSalesAc"];
                            currentPurchase["mARAccount"] = dataReader["mARAccount"];
                        }
                        catch { }
                    }
                    dataReader.Close();
                    break;
                case 2:
                    // Matches on Customer.mName instead of the account number, and selects an
                    // empty string as mDescription, so the document's description is cleared.
                    cmd.CommandText = "SELECT '' AS mDescription, Customer.mTerms, Customer.mName, Customer.mActive, Customer.mAddr1, Customer.mAddr2, Customer.mAddr3, Customer.mAddr4, Customer.mContact, Customer.mSalesName, Customer.mSegment, Customer.mCostCentre, Customer.mJobNo, Customer.mSalesAc, Customer.mARAccount FROM Customer WHERE Customer.mName = ?";
                    cmd.Parameters.AddWithValue("mName", dvVendor[intR]["mReportNo"].ToString().Trim());
                    dataReader = cmd.ExecuteReader();
                    if (dataReader.Read())
                    {
                        try
                        {
                            currentPurchase["mDescription"] = dataReader["mDescription"];
                            currentPurchase["mTerms"] = dataReader["mTerms"];
                            currentPurchase["mShipment"] = dataReader["mName"];
                            currentPurchase["mSegment"] = dataReader["mSegment"];
                            currentPurchase["mCostCentre"] = dataReader["mCostCentre"];
                            currentPurchase["mSalesAc"] = dataReader["mSalesAc"];
                            currentPurchase["mARAccount"] = dataReader["mARAccount"];
                        }
                        catch { }
                    }
                    dataReader.Close();
                    break;
                case 3:
                    // Joins SalesAc to Customer on SalesAc.mSalesName = Customer.mAccNo. Terms and
                    // mName come from Customer, and the description, segment, cost centre and
                    // accounts come from SalesAc.
                    cmd.CommandText = "SELECT SalesAc.mDescription, Customer.mTerms, Customer.mName, Customer.mActive, Customer.mAddr1, Customer.mAddr2, Customer.mAddr3, Customer.mAddr4, Customer.mContact, SalesAc.mSalesName, SalesAc.mSegment, SalesAc.mCostCentre, SalesAc.mJobNo, SalesAc.mSalesAc, SalesAc.mARAccount FROM SalesAc INNER JOIN Customer ON SalesAc.mSalesName = Customer.mAccNo WHERE (SalesAc.mAccNo = ?)";
                    cmd.Parameters.AddWithValue("mAccNo", dvVendor[intR]["mReportNo"].ToString().Trim());
                    dataReader = cmd.ExecuteReader();
                    if (dataReader.Read())
                    {
                        try
                        {
                            currentPurchase["mDescription"] = dataReader["mDescription"];
                            currentPurchase["mTerms"] = dataReader["mTerms"];
                            currentPurchase["mShipment"] = dataReader["mName"];
                            currentPurchase["mSegment"] = dataReader["mSegment"];
                            currentPurchase["mCostCentre"] = dataReader["mCostCentre"];
                            currentPurchase["mSalesAc"] = dataReader["mSalesAc"];
                            currentPurchase["mARAccount"] = dataReader["mARAccount"];
                        }
                        catch { }
                    }
                    dataReader.Close();
                    break;
                case 4:
                    // Same join as case 3, but the SalesAc row is found by its mDescription
                    // instead of its mAccNo.
                    cmd.CommandText = "SELECT SalesAc.mDescription, Customer.mTerms, Customer.mName, Customer.mActive, Customer.mAddr1, Customer.mAddr2, Customer.mAddr3, Customer.mAddr4, Customer.mContact, SalesAc.mSalesName, SalesAc.mSegment, SalesAc.mCostCentre, SalesAc.mJobNo, SalesAc.mSalesAc, SalesAc.mARAccount FROM SalesAc INNER JOIN Customer ON SalesAc.mSalesName = Customer.mAccNo WHERE (SalesAc.mDescription = ?)";
                    cmd.Parameters.AddWithValue("mDescription", dvVendor[intR]["mReportNo"].ToString().Trim());
                    dataReader = cmd.ExecuteReader();
                    if (dataReader.Read())
                    {
                        try
                        {
                            currentPurchase["mDescription"] = dataReader["mDescription"];
                            currentPurchase["mTerms"] = dataReader["mTerms"];
                            currentPurchase["mShipment"] = dataReader["mName"];
                            currentPurchase["mSegment"] = dataReader["mSegment"];
                            currentPurchase["mCostCentre"] = dataReader["mCostCentre"];
                            currentPurchase["mSalesAc"] = dataReader["mSalesAc"];
                            currentPurchase["mARAccount"] = dataReader["mARAccount"];
                        }
                        catch { }
                    }
                    dataReader.Close();
                    break;
            }
            // Runs for every SelectedIndex, including values with no case, where nothing is copied
            // but amounts are still refreshed.
            currentPurchase.EndEdit();
            agyi = true;
            FrmMain.ConnectionStd.Close();
            RefreshAmounts();
        }
        /// <summary>
        /// Shows the report chosen in cboDetailOption, as a print dialog when isPrint is set and as
        /// a preview otherwise.
        /// </summary>
        private void ShowReport()
        {
            if (cboDetailOption.SelectedIndex == -1)
                return;
            Cursor.Current = Cursors.WaitCursor;
            // ahlg caches the last report text. A new XtraReport is created, and the choice saved,
            // only when the selection changes. Otherwise currentReport is reused.
            if (ahlg != cboDetailOption.Text)
            {
                ahlg = cboDetailOption.Text;
                agxx.SaveLastReport(this.Text + bv.axad(85031), cboDetailOption.Text);
                currentReport = new XtraReport();
                agxx.CreateReport(currentReport, int.Parse(cboDetailOption.SelectedValue.ToString()));
            }
            // The report's Tag selects between the detail layout bound to dsInventoryRData and the total
            // layout bound to dvPOReport.
            if (currentReport.Tag.ToString() == bv.axad(64388))
            {
                // chkDetailOption is read here as a choice between after-tax and before-tax
                // amounts. SetReportTotal reads the same box as a choice between all documents and
                // only the current one.
                if (chkDetailOption.Checked)
                {
                    SetReportWithAmountAfterTax();
                }
                else
                {
                    SetReportWithAmountBfTax();
                }
                currentReport.DataSource = dsInventoryRData;
                currentReport.DataMember = bv.axad(112001);
            }
            else
            {
                SetReportTotal();
                currentReport.DataSource = dvPOReport;
            }
            // CreateDocument(false) builds the pages before either dialog opens. The tool is
            // disposed only after the modal dialog returns.
            ReportPrintTool rpt = new ReportPrintTool(currentReport);
            rpt.Report.CreateDocument(false);
            if (isPrint)
            {
                // The wait cursor is reset only before the print dialog, not before the preview.
                Cursor.Current = Cursors.Default;
                rpt.PrintDialog();
            }
            else
            {
                rpt.ShowPreviewDialog();
            }
            rpt.Dispose();
        }
        /// <summary>
        /// Fills dvPOReport for the current document, or for every document when chkDetailOption is checked. Each
        /// dvPOReport row holds up to FrmMain.piReportLine numbered line columns. When those run out, the
        /// row gets mSerial and a continuation row with the same header and addresses takes over.
        /// </summary>
        private void SetReportTotal()
        {
            // FrmMain.SetReportLines prepares the report layout before any rows are added to
            // dvPOReport.
            XtraReport report = currentReport;
            FrmMain.SetReportLines(report);
            string strWord1 = FrmMain.GetWord(bv.axad(47438));
            string strWord2 = FrmMain.GetWord(bv.axad(47424));
            string strDesc = "";
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();
            OdbcDataReader dbReader;
            OdbcCommand cmd = new OdbcCommand();
            OdbcCommand cmdAdj = new OdbcCommand();
            cmdAdj.Connection = FrmMain.ConnectionStd;
            cmd.Connection = FrmMain.ConnectionStd;
            // intCount, the number of detail rows with a nonzero mSerial, decides below whether
            // another page is needed once a row's line columns are full.
            cmd.CommandText = "SELECT count(*) FROM PDT03_TaxUsageDetail WHERE mAccNo=? AND mSerial!=0";
            cmd.Parameters.Add("mAccNo", OdbcType.NVarChar, 15);
            // cmdAdj reads the PDT03_TaxUsage rows of one document and one item description, in
            // mSerial order, whose mReportNo equals FrmMain.pszFalse.
            cmdAdj.CommandText = "SELECT mDescription,mCurrency,mAmount,mTaxClass,mTaxRate FROM PDT03_TaxUsage WHERE mAccNo=? AND mDescription=? AND mReportNo=" + FrmMain.pszFalse + " ORDER BY mSerial";
            cmdAdj.Parameters.Add("mAccNo", OdbcType.NVarChar, 15);
            cmdAdj.Parameters.Add("mDescription", OdbcType.NVarChar, 40);
            OdbcCommand cmdTax = new OdbcCommand();
            cmdTax.Connection = FrmMain.ConnectionStd;
            cmdTax.CommandText = bv.axad(825497);
            cmdTax.Parameters.Add("mAccNo", OdbcType.NVarChar, 15);
            cmdTax.Parameters.Add("mDescription", OdbcType.NVarChar, 40);
            int intR, intTmp, intT, intLine, intStart, intEnd, intFound, intC;
            int intRead = 0;
            int intCount;
            double dblDisc, dblAmount, dblNet;
            double dblDiscTotal = 0.0;
            double dblQtyTotal = 0.0;
            double dblOtherQty = 0.0;
            // Clears a table of dsInventoryData, a different dataset from the dsInventoryRData
            // that ShowReport binds to the detail layout. A failure here is ignored.
            try
            {
                dsInventoryData.Tables[bv.axad(110900)].Clear();
            }
            catch
            {
            }
            // intC numbers every dvPOReport row produced in this call, across all documents,
            // starting at 1.
            intC = 1;
            // When chkDetailOption is checked every document in dvPurchase is printed; otherwise only the current
            // one.
            if (chkDetailOption.Checked)
            {
                intEnd = dvPurchase.Count - 1;
                intStart = 0;
            }
            else
            {
                intEnd = this.BindingContext[dvPurchase].Position;
                intStart = intEnd;
            }
            double dbl;
            bool fIncluded;
            string strDescCol, strLineCol, strUnitCol, strQtyCol, strPriceCol, strDiscCol, strAmtCol, strOtherCol, strUnitDesc, strLine;
            for (int ipr = intStart; ipr <= intEnd; ipr++)
            {
                // Only documents after the first one advance the counter, so the first row gets
                // mSerial 1 and each row's mSerial stays one more than the previous row's.
                if (ipr > intStart)
                {
                    intC++;
                }
                // AddNew moves the binding position to the new row, so Position gives its index in
                // dvPOReport.
                this.BindingContext[dvPOReport].AddNew();
                intR = this.BindingContext[dvPOReport].Position;
                // dvVendor2.Find searches by the view's sort key. A result of -1 leaves the
                // customer address unset on every row of this document.
                intTmp = dvVendor2.Find(dvPurchase[ipr]["mReportNo"]);
                FrmMain.SetCompanyAddress(dvPOReport[intR].Row);
                dvPOReport[intR]["mAccNo"] = dvPurchase[ipr]["mAccNo"];
                dvPOReport[intR]["mAccSystem"] = dvPurchase[ipr]["mAccSystem"];
                dvPOReport[intR]["mReportNo"] = dvPurchase[ipr]["mReportNo"];
                dvPOReport[intR]["mDocDate"] = dvPurchase[ipr]["mDocDate"];
                dvPOReport[intR]["mAccountID"] = dvPurchase[ipr]["mAccountID"];
                if ((intTmp != -1))
                {
                    FrmMain.SetCustomerAddress(dvPOReport[intR].Row, dvVendor2[intTmp].Row);
                }
                FrmMain.SetShipAddress(dvPOReport[intR].Row, dvPurchase[ipr].Row);
                // The document's mAccNo is bound to all four commands, so the line, count,
                // adjustment and tax queries refer to the same document.
                agvt.Parameters["mAccNo"].Value = dvPurchase[ipr]["mAccNo"];
                cmd.Parameters["mAccNo"].Value = dvPurchase[ipr]["mAccNo"];
                cmdAdj.Parameters["mAccNo"].Value = dvPurchase[ipr]["mAccNo"];
                cmdTax.Parameters["mAccNo"].Value = dvPurchase[ipr]["mAccNo"];
                intCount = int.Parse(cmd.ExecuteScalar().ToString());
                // intRead counts the lines already read, starting at 1 for the first one. It is
                // compared with intCount to avoid opening an empty page after the last line.
                intRead = 1;
                dataReader = agvt.ExecuteReader();
                intLine = 1;
                dblNet = 0.0;
                dblDiscTotal = 0.0;
                dblQtyTotal = 0.0;
                dblOtherQty = 0.0;
                // intLine is the 1-based column suffix for the current row. Every line writes its
                // description, quantity, price, discount and amount into the columns with that
                // suffix.
                while (dataReader.Read())
                {
                    strDescCol = "mDescription" + intLine.ToString();
                    strLineCol = bv.axad(4525) + intLine.ToString();
                    strUnitCol = bv.axad(18387) + intLine.ToString();
                    strQtyCol = bv.axad(16602) + intLine.ToString();
                    strPriceCol = bv.axad(18361) + intLine.ToString();
                    strDiscCol = "mDAmount" + intLine.ToString();
                    strAmtCol = "mOtherAmount" + intLine.ToString();
                    strOtherCol = bv.axad(17936) + intLine.ToString();
                    dvPOReport[intR][strDescCol] = dataReader["mDescription"];
                    dvPOReport[intR][strLineCol] = dataReader[bv.axad(4525)];
                    strUnitDesc = FrmMain.GetDescription(dataReader[bv.axad(18387)].ToString().Trim(), ahat);
                    dvPOReport[intR][strUnitCol] = strUnitDesc;
                    try
                    {
                        dbl = double.Parse(dataReader[bv.axad(16602)].ToString());
                    }
                    catch
                    {
                        dbl = 0.0;
                    }
                    // The quantity text combines the number with the unit description looked up
                    // through ahat. strUnitDesc is also reused by the adjustment lines of this
                    // same item.
                    dvPOReport[intR][strQtyCol] = dbl.ToString(FrmMain.pszNumberF0) + " " + dvPOReport[intR][strUnitCol].ToString().Trim();
                    dblQtyTotal += dbl;
                    try
                    {
                        dbl = double.Parse(dataReader[bv.axad(18361)].ToString());
                    }
                    catch
                    {
                        dbl = 0.0;
                    }
                    dvPOReport[intR][strPriceCol] = dbl.ToString(FrmMain.pszNumberF000);
                    try
                    {
                        dblDisc = double.Parse(dataReader["mDAmount"].ToString());
                    }
                    catch
                    {
                        dblDisc = 0.0;
                    }
                    dblDiscTotal += dblDisc;
                    dvPOReport[intR][strDiscCol] = dblDisc.ToString(bv.axad(18363));
                    try
                    {
                        dblAmount = double.Parse(dataReader["mOtherAmount"].ToString());
                    }
                    catch
                    {
                        dblAmount = 0.0;
                    }
                    // The line amount is stored after its discount. For example, 100 with a
                    // discount of 10 shows 90, and dblNet grows by 90.
                    dblAmount -= dblDisc;
                    dblNet += dblAmount;
                    dvPOReport[intR][strAmtCol] = dblAmount.ToString(bv.axad(18363));
                    // When the last column is used by an item that writes extra lines below it, a
                    // continuation row starts now. intLine is set to 0 so that the extra lines
                    // start at column 1 of the new row.
                    if (intLine == FrmMain.piReportLine && (dataReader["mJobType"].ToString().Trim() == bv.axad(18222) || dataReader["mJobType"].ToString().Trim() == bv.axad(33090)))
                    {
                        dvPOReport[intR].EndEdit();
                        // EndEdit is called before and after setting mSerial, so both the row's
                        // earlier values and its serial are committed.
                        dvPOReport[intR]["mSerial"] = intC;
                        dvPOReport[intR].EndEdit();
                        intC++;
                        this.BindingContext[dvPOReport].AddNew();
                        intR = this.BindingContext[dvPOReport].Position;
                        FrmMain.SetCompanyAddress(dvPOReport[intR].Row);
                        dvPOReport[intR]["mAccNo"] = dvPurchase[ipr]["mAccNo"];
                        dvPOReport[intR]["mAccSystem"] = dvPurchase[ipr]["mAccSystem"];
                        dvPOReport[intR]["mReportNo"] = dvPurchase[ipr]["mReportNo"];
                        dvPOReport[intR]["mDocDate"] = dvPurchase[ipr]["mDocDate"];
                        dvPOReport[intR]["mAccountID"] = dvPurchase[ipr]["mAccountID"];
                        if ((intTmp != -1))
                        {
                            FrmMain.SetCustomerAddress(dvPOReport[intR].Row, dvVendor2[intTmp].Row);
                        }
                        FrmMain.SetShipAddress(dvPOReport[intR].Row, dvPurchase[ipr].Row);
                        intLine = 0;
                    }
                    // Tax rates for this item are joined with ", " into one column per
                    // FrmMain.piSerial values. The column text is rewritten on each read as the
                    // list grows.
                    if (dataReader["mJobType"].ToString().Trim() == bv.axad(18222))
                    {
                        intLine++;
                        cmdTax.Parameters["mDescription"].Value = dataReader["mDescription"];
                        dbReader = cmdTax.ExecuteReader();
                        intT = 0;
                        strLine = "";
                        while (dbReader.Read())
                        {
                            if (intT == 0)
                            {
                                strLine = dbReader["mTaxRate"].ToString().Trim();
                            }
                            else
                            {
                                strLine = strLine + ", " + dbReader["mTaxRate"].ToString().Trim();
                            }
                            strLineCol = bv.axad(4525) + intLine.ToString();
                            dvPOReport[intR][strLineCol] = strLine;
                            intT++;
                            // After a full group, the next rate starts in a new column. For
                            // example, with piSerial 3 and five rates, one column gets the first
                            // three and the next column gets the last two.
                            if (intT == FrmMain.piSerial)
                            {
                                intT = 0;
                                intLine++;
                            }
                            // Whenever intLine equals FrmMain.piReportLine, the row is closed and
                            // the remaining rates continue from column 1 of a new row.
                            if (intLine == FrmMain.piReportLine)
                            {
                                dvPOReport[intR].EndEdit();
                                dvPOReport[intR]["mSerial"] = intC;
                                dvPOReport[intR].EndEdit();
                                intC++;
                                this.BindingContext[dvPOReport].AddNew();
                                intR = this.BindingContext[dvPOReport].Position;
                                FrmMain.SetCompanyAddress(dvPOReport[intR].Row);
                                dvPOReport[intR]["mAccNo"] = dvPurchase[ipr]["mAccNo"];
                                dvPOReport[intR]["mAccSystem"] = dvPurchase[ipr]["mAccSystem"];
                                dvPOReport[intR]["mReportNo"] = dvPurchase[ipr]["mReportNo"];
                                dvPOReport[intR]["mDocDate"] = dvPurchase[ipr]["mDocDate"];
                                dvPOReport[intR]["mAccountID"] = dvPurchase[ipr]["mAccountID"];
                                if ((intTmp != -1))
                                {
                                    FrmMain.SetCustomerAddress(dvPOReport[intR].Row, dvVendor2[intTmp].Row);
                                }
                                FrmMain.SetShipAddress(dvPOReport[intR].Row, dvPurchase[ipr].Row);
                                intLine = 1;
                            }
                        }
                        // Undoes the extra column advance when the last group was exactly full, or
                        // when no rate was read, so the shared increment at the end of the loop
                        // lands on the next free column.
                        if (intT == 0)
                        {
                            intLine--;
                        }
                        dbReader.Close();
                    }
                    // Each matching PDT03_TaxUsage row gets its own column, built from optional
                    // labelled descriptions and a quantity followed by the item's unit
                    // description.
                    if (dataReader["mJobType"].ToString().Trim() == bv.axad(33090))
                    {
                        intLine++;
                        cmdAdj.Parameters["mDescription"].Value = dataReader["mDescription"];
                        dbReader = cmdAdj.ExecuteReader();
                        strLine = "";
                        while (dbReader.Read())
                        {
                            try
                            {
                                dbl = double.Parse(dbReader[bv.axad(16602)].ToString());
                            }
                            catch
                            {
                                dbl = 0.0;
                            }
                            // strLine is reset for each usage row, so no text carries over between
                            // columns.
                            strLine = "";
                            strDesc = FrmMain.GetDescription(dbReader["mDescription"].ToString().Trim(), ahaz);
                            if (!string.IsNullOrEmpty(strDesc))
                            {
                                strLine = strWord1 + bv.axad(58848) + strDesc;
                            }
                            strDesc = FrmMain.GetDescription(dbReader["mTaxClass"].ToString().Trim(), ahba);
                            if (!string.IsNullOrEmpty(strDesc))
                            {
                                if (!string.IsNullOrEmpty(strLine))
                                {
                                    strLine = strLine + bv.axad(64276) + strWord2 + bv.axad(58848) + strDesc;
                                }
                                else
                                {
                                    strLine = strWord2 + bv.axad(58848) + strDesc;
                                }
                            }
                            strLine = strLine + bv.axad(58855) + dbl.ToString(bv.axad(59240)) + " " + strUnitDesc;
                            strLineCol = bv.axad(4525) + intLine.ToString();
                            dvPOReport[intR][strLineCol] = strLine;
                            // When the column just written is the last one, a new row starts.
                            // intLine is set to 0 and then raised to 1 by the increment below.
                            if (intLine == FrmMain.piReportLine)
                            {
                                dvPOReport[intR].EndEdit();
                                dvPOReport[intR]["mSerial"] = intC;
                                dvPOReport[intR].EndEdit();
                                intC++;
                                this.BindingContext[dvPOReport].AddNew();
                                intR = this.BindingContext[dvPOReport].Position;
                                FrmMain.SetCompanyAddress(dvPOReport[intR].Row);
                                dvPOReport[intR]["mAccNo"] = dvPurchase[ipr]["mAccNo"];
                                dvPOReport[intR]["mAccSystem"] = dvPurchase[ipr]["mAccSystem"];
                                dvPOReport[intR]["mReportNo"] = dvPurchase[ipr]["mReportNo"];
                                dvPOReport[intR]["mDocDate"] = dvPurchase[ipr]["mDocDate"];
                                dvPOReport[intR]["mAccountID"] = dvPurchase[ipr]["mAccountID"];
                                if ((intTmp != -1))
                                {
                                    FrmMain.SetCustomerAddress(dvPOReport[intR].Row, dvVendor2[intTmp].Row);
                                }
                                FrmMain.SetShipAddress(dvPOReport[intR].Row, dvPurchase[ipr].Row);
                                intLine = 0;
                            }
                            intLine++;
                        }
                        // Steps back over the advance made after the last usage row, because the
                        // loop's final increment will move to the next column.
                        intLine--;
                        dbReader.Close();
                    }
                    // For these two job types, the other quantity is added to dblOtherQty even
                    // when dvInventory has no match and the column stays empty.
                    if (dataReader["mJobType"].ToString().Trim() == bv.axad(64356) || dataReader["mJobType"].ToString().Trim() == bv.axad(33145))
                    {
                        try
                        {
                            dbl = double.Parse(dataReader[bv.axad(16636)].ToString());
                        }
                        catch
                        {
                            dbl = 0.0;
                        }
                        dblOtherQty += dbl;
                        // When the item's unit matches the unit stored in dvInventory, the description
                        // from the other unit column is shown; otherwise the stored unit's own
                        // description is used.
                        intFound = dvInventory.Find(dataReader["mDescription"]);
                        if (intFound != -1)
                        {
                            if (dataReader[bv.axad(18387)].ToString().Trim() == dvInventory[intFound][bv.axad(18387)].ToString().Trim())
                            {
                                dvPOReport[intR][strOtherCol] = dbl.ToString(FrmMain.pszNumberF0) + " " + FrmMain.GetDescription(dvInventory[intFound][bv.axad(58779)].ToString().Trim(), ahat);
                            }
                            else
                            {
                                dvPOReport[intR][strOtherCol] = dbl.ToString(FrmMain.pszNumberF0) + " " + FrmMain.GetDescription(dvInventory[intFound][bv.axad(18387)].ToString().Trim(), ahat);
                            }
                        }
                    }
                    if (intLine == FrmMain.piReportLine & intCount > intRead)
                    {
                        dvPOReport[intR].EndEdit();
                        dvPOReport[intR]["mSerial"] = intC;
                        dvPOReport[intR].EndEdit();
                        intC++;
                        this.BindingContext[dvPOReport].AddNew();
                        intR = this.BindingContext[dvPOReport].Position;
                        FrmMain.SetCompanyAddress(dvPOReport[intR].Row);
                        dvPOReport[intR]["mAccNo"] = dvPurchase[ipr]["mAccNo"];
                        dvPOReport[intR]["mAccSystem"] = dvPurchase[ipr]["mAccSystem"];
                        dvPOReport[intR]["mReportNo"] = dvPurchase[ipr]["mReportNo"];
                        dvPOReport[intR]["mDocDate"] = dvPurchase[ipr]["mDocDate"];
                        dvPOReport[intR]["mAccountID"] = dvPurchase[ipr]["mAccountID"];
                        if ((intTmp != -1))
                        {
                            FrmMain.SetCustomerAddress(dvPOReport[intR].Row, dvVendor2[intTmp].Row);
                        }
                        FrmMain.SetShipAddress(dvPOReport[intR].Row, dvPurchase[ipr].Row);
                        // Set to 0 so that the increment right after the break makes the next line
                        // use column 1.
                        intLine = 0;
                    }
                    intLine++;
                    intRead++;
                }
                dataReader.Close();
                // A header flag that can't be read counts as false, so the header figure read into
                // dblDisc is then subtracted below.
                try
                {
                    fIncluded = (bool)dvPurchase[ipr][bv.axad(16780)];
                }
                catch
                {
                    fIncluded = false;
                }
                dblDisc = 0.0;
                dblAmount = 0.0;
                try
                {
                    dblDisc = (double)dvPurchase[ipr][bv.axad(97846)];
                }
                catch
                {
                }
                try
                {
                    dblAmount = (double)dvPurchase[ipr][bv.axad(97826)];
                }
                catch
                {
                }
                // The line discounts are added back and a header figure is taken off. For example,
                // lines of 300 with 30 discount give dblNet 270, and a header amount of 20 gives
                // 270 - 20 + 30 = 280. If the flag is false and the header value read into dblDisc
                // is 15, the result is 265.
                dblNet = dblNet - dblAmount + dblDiscTotal;
                if (!fIncluded)
                {
                    dblNet -= dblDisc;
                }
                // The totals are written only to the last row of the document, after any
                // continuation rows.
                dvPOReport[intR]["mTaxAmtFC"] = dvPurchase[ipr]["mTaxAmtFC"];
                dvPOReport[intR][bv.axad(97846)] = dvPurchase[ipr][bv.axad(97846)];
                dvPOReport[intR][bv.axad(97826)] = dvPurchase[ipr][bv.axad(97826)];
                dvPOReport[intR][bv.axad(58762)] = dblNet;
                dvPOReport[intR][bv.axad(97854)] = dvPurchase[ipr][bv.axad(97854)];
                dvPOReport[intR]["mSerial"] = intC;
                // The text column is filled by agxx.StrNumber from the trimmed header value read
                // for bv.axad(97854) and the header value read for bv.axad(16761).
                dvPOReport[intR][bv.axad(58461)] = agxx.StrNumber(dvPurchase[ipr][bv.axad(97854)].ToString().Trim(), dvPurchase[ipr][bv.axad(16761)]);
                dvPOReport[intR][bv.axad(58443)] = dblQtyTotal;
                dvPOReport[intR][bv.axad(58439)] = dblOtherQty;
                dvPOReport[intR].EndEdit();
            }
            // Closes the shared connection even if it was already open when this method started.
            FrmMain.ConnectionStd.Close();
        }
        #endregion Helpers
    }
}
