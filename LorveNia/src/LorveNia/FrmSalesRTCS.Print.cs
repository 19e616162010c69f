/*
 * Works out the totals of the current sales document and builds the data its printed layouts read.
 * CalculateTotals adds up the rows of ajvo into ajwu, ajww and ajwy, may write line discounts and
 * taxes back into those rows, and shows the results in the total labels. CalculateConvertedTotals
 * recomputes ajwu and ajwy scaled by ajxe, leaves ajww at zero, and changes neither the rows nor
 * the labels. PrintReport loads the layout chosen in akbn, fills its data through CmdRefreshR,
 * akny or FillInvoiceReport, and then prints or previews it. FillInvoiceReport calls
 * CalculateConvertedTotals first, then reads each invoice's lines over ODBC and spreads them over
 * akbl rows: one row per printed page, with line columns numbered per page and a new row once
 * FrmMain.piReportLine lines are used. Because both calculation methods overwrite ajwu, ajww and
 * ajwy, after a print run those fields hold the converted figures, not the ones shown in the
 * labels.
 */
namespace LorveNia
{
    #region  Imports statements

    using DevExpress.XtraGrid.Views.Layout;
    using DevExpress.XtraPrinting;
    using DevExpress.XtraReports.UI;
    using SpreadsheetGear;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Odbc;
    using System.Drawing.Imaging;
    using System.Drawing.Printing;
    using System.Windows.Forms;

    #endregion

    public partial class FrmSalesRTCS : MDIForm
    {
        #region private methods

        /// <summary>
        /// Recomputes the on-screen totals from the line rows in ajvo and the current header row of
        /// ajzt. It sums line amounts and discounts, adds each line's tax, or replaces that sum
        /// with a header tax when ajzz is checked, and writes the results to the labels. When ajvs
        /// or ajvr is set, it also stores each derived discount and tax back into its line row.
        /// </summary>
        private void CalculateTotals()
        {
            // ajwu holds the plain sum of line amounts until the final step turns it into the
            // grand total, so it must start from zero on every call.
            this.ajwu = 0.0;
            this.ajww = 0.0;
            this.ajwy = 0.0;
            for (int index = 0; index < this.ajvo.Count; index++)
            {
                double lineAmount = 0.0;
                double discountPercent = 0.0;
                double discountAmount = 0.0;
                double taxAmount = 0.0;
                double taxPercent = 0.0;
                // Each read sits in its own try, so a DBNull or non-double value leaves only that
                // one figure at zero and the others are still read.
                try
                {
                    lineAmount = (double)this.ajvo[index]["UNTPRC"];
                }
                catch
                {
                }
                try
                {
                    discountPercent = (double)this.ajvo[index]["DISCPRCNT"];
                }
                catch
                {
                }
                try
                {
                    taxPercent = (double)this.ajvo[index]["TAXPRCNT"];
                }
                catch
                {
                }
                // A line whose UNTPRC is zero or unreadable adds nothing to any total and is not
                // written back, even if it has a discount or tax percent.
                if (lineAmount != 0.0)
                {
                    this.ajwu += lineAmount;
                    if (discountPercent != 0.0)
                    {
                        // A percent discount takes precedence over a stored amount. For example,
                        // 250 at 4% gives 10. The value is rounded as a decimal to
                        // FrmMain.piDecimal places using FrmMain.pMRound.
                        discountAmount = Convert.ToDouble(Math.Round(Convert.ToDecimal((lineAmount * discountPercent) / 100.0), FrmMain.piDecimal, FrmMain.pMRound));
                    }
                    else
                    {
                        // With no percent, the line's own CASHDCNTAMNT is used as is, or zero if
                        // it cannot be read.
                        try
                        {
                            discountAmount = (double)this.ajvo[index]["CASHDCNTAMNT"];
                        }
                        catch
                        {
                        }
                    }
                    this.ajww += discountAmount;
                    if (taxPercent != 0.0)
                    {
                        // When checkBox1 is checked, tax is added on top of the discounted amount:
                        // 200 less 20 at 15% gives 27.
                        if (this.checkBox1.Checked)
                        {
                            taxAmount = Convert.ToDouble(Math.Round(Convert.ToDecimal(
                                ((lineAmount - discountAmount) * taxPercent) / 100.0), FrmMain.piDecimal, FrmMain.pMRound));
                        }
                        else
                        {
                            // Otherwise the tax is treated as already inside the amount and is
                            // pulled out of it: a net of 115 at 15% gives 115 − 100 = 15. This
                            // uses the double overload of Math.Round, which accepts only 0 to 15
                            // digits in FrmMain.piDecimal.
                            double net = lineAmount - discountAmount;
                            taxAmount = Math.Round((net - (net / (1.0 + (taxPercent / 100.0)))), FrmMain.piDecimal, FrmMain.pMRound);
                        }
                    }
                    this.ajwy += taxAmount;
                    // The write-back happens only while ajvs or ajvr is set. CASHDCNTAMNT is
                    // replaced only when it came from a percent, so a typed amount is left alone.
                    // EndEdit commits the row so the grids show the new values.
                    if (this.ajvs || this.ajvr)
                    {
                        if (discountPercent != 0.0)
                        {
                            this.ajvo[index]["CASHDCNTAMNT"] = discountAmount;
                        }
                        this.ajvo[index]["TAXAMNT"] = taxAmount;
                        this.ajvo[index].EndEdit();
                    }
                }
            }
            // Other charges come from the current ajzt row as DOCDSCAMNT plus OTHRAMNT. Because
            // the second read uses +=, an unreadable DOCDSCAMNT still lets OTHRAMNT be added.
            double otherAmount = 0.0;
            try
            {
                otherAmount = (double)this.ajzt[this.BindingContext[this.ajzt].Position]["DOCDSCAMNT"];
            }
            catch
            {
            }
            try
            {
                otherAmount += (double)this.ajzt[this.BindingContext[this.ajzt].Position]["OTHRAMNT"];
            }
            catch
            {
            }
            // With ajzz checked, a single tax on the whole document, using the header TAXPRCNT on
            // line totals net of discounts, replaces the sum of line taxes built above. The same
            // checkBox1 rule decides between tax on top and tax inside.
            if (this.ajzz.Checked)
            {
                double taxPercent = 0.0;
                try
                {
                    taxPercent = (double)this.ajzt[this.BindingContext[this.ajzt].Position]["TAXPRCNT"];
                }
                catch
                {
                }
                if (this.checkBox1.Checked)
                {
                    this.ajwy = Convert.ToDouble(Math.Round(Convert.ToDecimal(
                        ((this.ajwu - this.ajww) * taxPercent) / 100.0), FrmMain.piDecimal, FrmMain.pMRound));
                }
                else
                {
                    double net = this.ajwu - this.ajww;
                    this.ajwy = Math.Round((net - (net / (1.0 + (taxPercent / 100.0)))), FrmMain.piDecimal, FrmMain.pMRound);
                }
            }
            // The labels are filled while ajwu still holds the line sum, so only akfy below shows
            // the grand total.
            this.akgb.Text = this.ajwy.ToString(FrmMain.pszNumberF);
            this.akga.Text = this.ajww.ToString(FrmMain.pszNumberF);
            this.akfz.Text = otherAmount.ToString(FrmMain.pszNumberF);
            // With tax on top, the grand total is lines − discounts + tax + others: 200 − 20 + 27
            // + 10 = 217. With tax inside, the tax is not added again: 200 − 20 + 10 = 190, while
            // the tax label shows 180 − 180/1.15 = 23.48 at two places.
            if (this.checkBox1.Checked)
            {
                this.ajwu = Convert.ToDouble(Math.Round(Convert.ToDecimal(
                    this.ajwu - this.ajww + this.ajwy + otherAmount), FrmMain.piDecimal, FrmMain.pMRound));
            }
            else
            {
                this.ajwu = Convert.ToDouble(Math.Round(Convert.ToDecimal(
                    this.ajwu - this.ajww + otherAmount), FrmMain.piDecimal, FrmMain.pMRound));
            }
            this.akfy.Text = this.ajwu.ToString(FrmMain.pszNumberF);
            // The grids are refreshed so that discounts and taxes written back above appear in
            // them.
            this.akgh.RefreshDataSource();
            this.akhk.RefreshDataSource();
        }

        /// <summary>
        /// Handles a change to either date picker. When neither ajvs nor ajvr is set and ajwe is,
        /// it calls EditRecord and sets ajwc. When ajvs or ajvr is set, it keeps akbk from falling
        /// a full day or more before akbj.
        /// </summary>
        private void OnDateValueChanged(object sender, EventArgs e)
        {
            if (!this.ajvs && !this.ajvr && this.ajwe)
            {
                EditRecord();
                this.ajwc = true;
            }
            // TimeSpan.Days truncates toward zero, so only a gap of at least a whole day counts.
            // akbk two hours before akbj on the same day gives Days 0 and is kept; akbk 26 hours
            // earlier gives −1 and is moved to midnight of akbj's date.
            if ((this.ajvs || this.ajvr) && ((this.akbk.Value.Subtract(this.akbj.Value).Days) < 0))
            {
                this.akbk.Value = this.akbj.Value.Date;
            }
        }

        /// <summary>
        /// Selects in akbn the layout last used by this form, stored under the form caption plus
        /// ";Default". If that name is not in the list, FindString returns −1 and the first entry
        /// is chosen. An empty list leaves the selection untouched.
        /// </summary>
        private void SelectLastReport()
        {
            string itemValue = "";
            int itemCount = akbn.Items.Count;
            if (0 < itemCount)
            {
                itemValue = ajvq.GetLastReport(this.Text + ";Default");
                akbn.SelectedIndex = (akbn.FindString(itemValue));
                if (akbn.SelectedIndex == -1) akbn.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Builds and outputs the report chosen in akbn. The layout is reloaded only when its name
        /// differs from the one cached in aklb, so repeated prints of the same layout reuse the
        /// loaded ajtf and its Tag. The data is then refilled on every call.
        /// </summary>
        private void PrintReport()
        {
            // With nothing selected there is no layout to load, so nothing is printed.
            if (akbn.SelectedIndex == -1) return;
            Cursor waitCursor = Cursors.WaitCursor;
            Cursor.Current = waitCursor;
            // A new choice is remembered both in aklb and through SaveLastReport, so
            // SelectLastReport picks it next time. SelectedValue must parse as an int, or
            // int.Parse throws.
            if (aklb != akbn.Text)
            {
                this.aklb = akbn.Text;
                ajvq.SaveLastReport(this.Text + ";Default", akbn.Text);
                ajvq.CreateReport(this.ajtf, int.Parse(akbn.SelectedValue.ToString()));
            }
            // Layouts tagged "F" or "B" print from the InventoryPrint table filled by CmdRefreshR or
            // akny. Every other layout prints the per-page invoice rows built by
            // FillInvoiceReport.
            if (this.ajtf.Tag.ToString() == "F" | this.ajtf.Tag.ToString() == "B")
            {
                if (this.akbm.Checked)
                {
                    CmdRefreshR();
                }
                else akny();
                this.ajtf.DataSource = this.akdd;
                this.ajtf.DataMember = "InventoryPrint";
            }
            else
            {
                FillInvoiceReport();
                this.ajtf.DataSource = this.akbl;
            }
            // CreateDocument builds the pages from the data source set above before any dialog
            // opens.
            ReportPrintTool reportPrintTool1 = new ReportPrintTool(this.ajtf);
            reportPrintTool1.Report.CreateDocument(false);
            // When ajwi is set, the print dialog is shown with the normal cursor back in place;
            // otherwise a preview opens. The tool is disposed only after the dialog closes.
            if (this.ajwi)
            {
                Cursor.Current = Cursors.Default;
                reportPrintTool1.PrintDialog();
            }
            else
            {
                reportPrintTool1.ShowPreviewDialog();
            }
            reportPrintTool1.Dispose();
        }

        /// <summary>
        /// Fills akbl with one row per printed page for each invoice to print. Each row carries the
        /// header and address fields, up to FrmMain.piReportLine line slots in numbered columns,
        /// and, on the last page row of an invoice only, the totals. Kit, serial and component
        /// lines may take extra slots for their memo or breakdown text.
        /// </summary>
        private void FillInvoiceReport()
        {
            // CalculateConvertedTotals must run first: its ajwu and ajwy become the APAMNT and
            // MonyTax of the current invoice further down.
            CalculateConvertedTotals();
            XtraReport xtraReport1 = this.ajtf;
            FrmMain.SetReportLines(xtraReport1);
            string unitWord = FrmMain.GetWord("Unit");
            string customerWord = FrmMain.GetWord("Customer");
            string description = "";
            // The shared connection is opened only if closed, but it is closed at the end in
            // either case.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            OdbcDataReader reader1;
            OdbcCommand command1 = new OdbcCommand();
            command1.Connection = FrmMain.ConnectionStd;
            OdbcCommand command2 = new OdbcCommand();
            command2.Connection = FrmMain.ConnectionStd;
            command1.CommandText = "SELECT    SaleType " +
                                   "FROM      CN " +
                                   "WHERE     (Document = ?)";
            // ODBC commands bind ? markers by position, not by name, so parameters must be added
            // in the order their markers appear. The names are only used to set values later.
            command1.Parameters.Add("CN", OdbcType.NVarChar, 15);
            command2.CommandText = "SELECT     INVOICECN.MATCHDCN " +
                                       "FROM         INVOICECN LEFT OUTER JOIN " +
                                       "DCN2CN ON INVOICECN.MATCHDCN = DCN2CN.DCN " +
                                       "WHERE     (DCN2CN.DCN IS " + FrmMain.pszFalse + ") AND (CN = ?) AND (ITEM = ?)";
            command2.Parameters.Add("@TS01", OdbcType.NVarChar, 15);
            command2.Parameters.Add("ITEMNMBR", OdbcType.NVarChar, 40);
            OdbcCommand command3 = new OdbcCommand();
            command3.Connection = FrmMain.ConnectionStd;
            command3.CommandText = "SELECT Description " +
                                   "FROM   CNMEMO WHERE (CN = ?) AND (ITEM = ?)";
            command3.Parameters.Add("@TS01", OdbcType.NVarChar, 15);
            command3.Parameters.Add("ITEMNMBR", OdbcType.NVarChar, 40);
            int rowIndex;
            int customerRow;
            int serialCount;
            int lineNo;
            int lastIndex;
            int firstIndex;
            int foundRow;
            int itemNo = 0;
            int saleType;
            double discount;
            double amount;
            double netTotal;
            double discountTotal = 0.0;
            double quantityTotal = 0.0;
            double costTotal = 0.0;
            double value;
            double grossTotal = 0.0;
            // The InventoryPrint table used by the "F" and "B" layouts is emptied here. If the
            // table is missing, the null dereference is caught and ignored.
            try
            {
                this.ajzx.Tables["InventoryPrint"].Clear();
            }
            catch { }
            // pageNo runs across the whole print run, so with several invoices each one continues
            // the page count of the one before.
            int pageNo = 1;
            // With akbm checked, every invoice in ajzt is printed; otherwise only the one at the
            // current binding position.
            if (this.akbm.Checked)
            {
                lastIndex = this.ajzt.Count - 1;
                firstIndex = 0;
            }
            else
            {
                lastIndex = this.BindingContext[this.ajzt].Position;
                firstIndex = lastIndex;
            }
            for (int invoiceIndex = firstIndex; invoiceIndex <= lastIndex; invoiceIndex++)
            {
                if (invoiceIndex > firstIndex)
                {
                    pageNo++;
                }
                // AddNew appends the first page row for this invoice, and Position then points at
                // it. Every later page row is created the same way and gets the same header
                // fields.
                this.BindingContext[this.akbl].AddNew();
                rowIndex = this.BindingContext[this.akbl].Position;
                // Find returns −1 when the customer is not in akcw; the customer address is then
                // skipped, but the ship address is still set.
                customerRow = this.akcw.Find(this.ajzt[invoiceIndex]["CUSTNMBR"]);
                FrmMain.SetCompanyAddress(this.akbl[rowIndex].Row);
                this.akbl[rowIndex]["NAME"] = this.ajzt[invoiceIndex]["CN"];
                this.akbl[rowIndex]["ADDRESS1"] = this.ajzt[invoiceIndex]["ADDRESS"];
                this.akbl[rowIndex]["CN"] = this.ajzt[invoiceIndex]["CN"];
                this.akbl[rowIndex]["CUSTNMBR"] = this.ajzt[invoiceIndex]["CUSTNMBR"];
                this.akbl[rowIndex]["ADDRESS"] = this.ajzt[invoiceIndex]["ADDRESS"];
                this.akbl[rowIndex]["CITY"] = this.ajzt[invoiceIndex]["CITY"];
                this.akbl[rowIndex]["STATE"] = this.ajzt[invoiceIndex]["STATE"];
                this.akbl[rowIndex]["ZIP"] = this.ajzt[invoiceIndex]["ZIP"];
                this.akbl[rowIndex]["COUNTRY"] = this.ajzt[invoiceIndex]["COUNTRY"];
                this.akbl[rowIndex]["ATTENT"] = this.ajzt[invoiceIndex]["ATTENT"];
                this.akbl[rowIndex]["CUSTNAME"] = this.ajzt[invoiceIndex]["CUSTNAME"];
                this.akbl[rowIndex]["PHONE1"] = this.ajzt[invoiceIndex]["PHONE1"];
                this.akbl[rowIndex]["FAX"] = this.ajzt[invoiceIndex]["FAX"];
                this.akbl[rowIndex]["SPRSNDSC"] = this.ajzt[invoiceIndex]["SPRSNDSC"];
                if (customerRow != -1)
                {
                    FrmMain.SetCustomerAddress(this.akbl[rowIndex].Row, this.akcw[customerRow].Row);
                }
                FrmMain.SetShipAddress(this.akbl[rowIndex].Row, this.ajzt[invoiceIndex].Row);
                // The same CN drives the line query ajtl and the three lookup commands, so they
                // all read the same document.
                this.ajtl.Parameters["CN"].Value = this.ajzt[invoiceIndex]["CN"];
                command1.Parameters["CN"].Value = this.ajzt[invoiceIndex]["CN"];
                command2.Parameters["@TS01"].Value = this.ajzt[invoiceIndex]["CN"];
                command3.Parameters["@TS01"].Value = this.ajzt[invoiceIndex]["CN"];
                // saleType is compared with itemNo at the page-break test below. A missing CN row
                // makes ExecuteScalar return null and the parse fail.
                saleType = int.Parse(command1.ExecuteScalar().ToString());
                this.ajvj = this.ajtl.ExecuteReader();
                // Line slots, item numbers and all running totals restart for each invoice; pageNo
                // does not.
                lineNo = 1;
                netTotal = 0.0;
                grossTotal = 0.0;
                discountTotal = 0.0;
                quantityTotal = 0.0;
                costTotal = 0.0;
                itemNo = 1;
                while (this.ajvj.Read())
                {
                    // Lines of type KT get no slot at all.
                    if (this.ajvj["MdseTp"].ToString().Trim() != "KT")
                    {
                        // Every column name ends with the slot number on the current page, so slot
                        // 3 writes ITEMNMBR3, QUANTITY3 and so on.
                        string itemColumn = "ITEMNMBR" + lineNo.ToString();
                        string descColumn = "ITEMDESC" + lineNo.ToString();
                        string unitColumn = "UOFM" + lineNo.ToString();
                        string quantityColumn = "QUANTITY" + lineNo.ToString();
                        string priceColumn = "UNITPRCE" + lineNo.ToString();
                        string discountColumn = "CASHDCNTAMNT" + lineNo.ToString();
                        string netColumn = "UNTPRC" + lineNo.ToString();
                        string grossColumn = "COL8_Line_" + lineNo.ToString();
                        string lineColumn = "COL9_Line_" + lineNo.ToString();
                        string costColumn = "COLA_Line_" + lineNo.ToString();
                        this.akbl[rowIndex][itemColumn] = this.ajvj["ITEMNMBR"];
                        this.akbl[rowIndex][descColumn] = this.ajvj["ITEMDESC"];
                        // The unit description is kept in unitText because the component text
                        // further down reuses it.
                        string unitText = FrmMain.GetDescription(this.ajvj["UOFM"].ToString().Trim(), this.ajyr);
                        this.akbl[rowIndex][unitColumn] = unitText;
                        try
                        {
                            value = double.Parse(this.ajvj["QUANTITY"].ToString());
                        }
                        catch
                        {
                            value = 0;
                        }
                        // The quantity is printed with its unit, for example "5  Box", and counted
                        // into TotalQty even for SN lines.
                        this.akbl[rowIndex][quantityColumn] = value.ToString(FrmMain.pszNumberF0) + "  " + this.akbl[rowIndex][unitColumn].ToString().Trim();
                        quantityTotal = quantityTotal + value;
                        // SN lines fill only item, description, unit and quantity. They leave
                        // lineNo and itemNo unchanged and add nothing to the money totals.
                        if (this.ajvj["MdseTp"].ToString().Trim() != "SN")
                        {
                            try
                            {
                                value = double.Parse(this.ajvj["UNITPRCE"].ToString());
                            }
                            catch
                            {
                                value = 0;
                            }
                            this.akbl[rowIndex][priceColumn] = value.ToString(FrmMain.pszNumberF000);
                            try
                            {
                                discount = double.Parse(this.ajvj["CASHDCNTAMNT"].ToString());
                            }
                            catch
                            {
                                discount = 0;
                            }
                            discountTotal = discountTotal + discount;
                            this.akbl[rowIndex][discountColumn] = discount.ToString(FrmMain.pszNumberF);
                            try
                            {
                                amount = double.Parse(this.ajvj["UNTPRC"].ToString());
                            }
                            catch
                            {
                                amount = 0;
                            }
                            this.akbl[rowIndex][grossColumn] = amount.ToString(FrmMain.pszNumberF);
                            grossTotal = grossTotal + amount;
                            // grossTotal collects amounts before discount, while netTotal collects
                            // them after the line discount.
                            amount = amount - discount;
                            netTotal = netTotal + amount;
                            this.akbl[rowIndex][netColumn] = amount.ToString(FrmMain.pszNumberF);
                            // COL9 gets the item number, which counts printed items. It can differ
                            // from the slot number, because memo lines use extra slots.
                            this.akbl[rowIndex][lineColumn] = itemNo.ToString();
                            string text;
                            // For KI lines, the CNMEMO descriptions go into the slots after the
                            // item line, joined with ", " up to FrmMain.piSerial per slot.
                            if (this.ajvj["MdseTp"].ToString().Trim() == "KI")
                            {
                                // If the item itself took the last slot, a fresh page is started
                                // so the memo text begins on slot 1.
                                if (lineNo == FrmMain.piReportLine)
                                {
                                    rowIndex = AddInvoicePage(rowIndex, ref pageNo, invoiceIndex, customerRow);
                                    lineNo = 0;
                                }
                                lineNo++;
                                command3.Parameters["ITEMNMBR"].Value = this.ajvj["ITEMNMBR"];
                                // With piSerial 3 and memos A, B, C, D, the next slot gets "A, B,
                                // C" and the one after gets "D". Each slot is rewritten as its
                                // text grows.
                                reader1 = command3.ExecuteReader();
                                serialCount = 0;
                                text = "";
                                while (reader1.Read())
                                {
                                    if (serialCount == 0)
                                    {
                                        text = reader1["Description"].ToString().Trim();
                                    }
                                    else
                                    {
                                        text = text + ", " + reader1["Description"].ToString().Trim();
                                    }
                                    descColumn = "ITEMDESC" + lineNo.ToString();
                                    this.akbl[rowIndex][descColumn] = text;
                                    serialCount++;
                                    if (serialCount == FrmMain.piSerial)
                                    {
                                        serialCount = 0;
                                        lineNo++;
                                    }
                                    // When the memos reach the last slot, the page row is closed
                                    // and a new one started. lineNo restarts at 1, so the next
                                    // memo text goes into slot 1.
                                    if (lineNo == FrmMain.piReportLine)
                                    {
                                        this.akbl[rowIndex].EndEdit();
                                        this.akbl[rowIndex]["PAGEN"] = pageNo;
                                        this.akbl[rowIndex].EndEdit();
                                        pageNo++;
                                        this.BindingContext[this.akbl].AddNew();
                                        rowIndex = this.BindingContext[this.akbl].Position;
                                        FrmMain.SetCompanyAddress(this.akbl[rowIndex].Row);
                                        this.akbl[rowIndex]["NAME"] = this.ajzt[invoiceIndex]["CN"];
                                        this.akbl[rowIndex]["ADDRESS1"] = this.ajzt[invoiceIndex]["ADDRESS"];
                                        this.akbl[rowIndex]["CN"] = this.ajzt[invoiceIndex]["CN"];
                                        this.akbl[rowIndex]["CUSTNMBR"] = this.ajzt[invoiceIndex]["CUSTNMBR"];
                                        this.akbl[rowIndex]["ADDRESS"] = this.ajzt[invoiceIndex]["ADDRESS"];
                                        this.akbl[rowIndex]["CITY"] = this.ajzt[invoiceIndex]["CITY"];
                                        this.akbl[rowIndex]["STATE"] = this.ajzt[invoiceIndex]["STATE"];
                                        this.akbl[rowIndex]["ZIP"] = this.ajzt[invoiceIndex]["ZIP"];
                                        this.akbl[rowIndex]["COUNTRY"] = this.ajzt[invoiceIndex]["COUNTRY"];
                                        this.akbl[rowIndex]["ATTENT"] = this.ajzt[invoiceIndex]["ATTENT"];
                                        this.akbl[rowIndex]["CUSTNAME"] = this.ajzt[invoiceIndex]["CUSTNAME"];
                                        this.akbl[rowIndex]["PHONE1"] = this.ajzt[invoiceIndex]["PHONE1"];
                                        this.akbl[rowIndex]["FAX"] = this.ajzt[invoiceIndex]["FAX"];
                                        this.akbl[rowIndex]["SPRSNDSC"] = this.ajzt[invoiceIndex]["SPRSNDSC"];
                                        if (customerRow != -1)
                                        {
                                            FrmMain.SetCustomerAddress(this.akbl[rowIndex].Row, this.akcw[customerRow].Row);
                                        }
                                        FrmMain.SetShipAddress(this.akbl[rowIndex].Row, this.ajzt[invoiceIndex].Row);
                                        lineNo = 1;
                                    }
                                }
                                // If the last group filled its slot exactly, or there were no
                                // memos, lineNo is stepped back so the increment below does not
                                // leave an empty slot.
                                if (serialCount == 0) lineNo--;
                                reader1.Close();
                            }
                            if (this.ajvj["MdseTp"].ToString().Trim() == "KT")
                            {
                                lineNo++;
                                command2.Parameters["ITEMNMBR"].Value = this.ajvj["ITEMNMBR"];
                                reader1 = command2.ExecuteReader();
                                text = "";
                                while (reader1.Read())
                                {
                                    try
                                    {
                                        value = double.Parse(reader1["QUANTITY"].ToString());
                                    }
                                    catch
                                    {
                                        value = 0;
                                    }
                                    text = "";
                                    description = FrmMain.GetDescription(reader1["UOFM"].ToString().Trim(), this.ajzd);
                                    if (!String.IsNullOrEmpty(description))
                                    {
                                        text = unitWord + ": " + description;
                                    }
                                    description = FrmMain.GetDescription(reader1["CUSTNMBR"].ToString().Trim(), this.ajze);
                                    if (!String.IsNullOrEmpty(description))
                                    {
                                        if (!String.IsNullOrEmpty(text))
                                        {
                                            text = text + "  " + customerWord + ": " + description;
                                        }
                                        else
                                        {
                                            text = customerWord + ": " + description;
                                        }
                                    }
                                    text = text + "  "
                                        + value.ToString(FrmMain.pszNumberF0) + "  " + unitText;
                                    descColumn = "ITEMDESC" + lineNo.ToString();
                                    this.akbl[rowIndex][descColumn] = text;
                                    if (lineNo == FrmMain.piReportLine)
                                    {
                                        this.akbl[rowIndex].EndEdit();
                                        this.akbl[rowIndex]["PAGEN"] = pageNo;
                                        this.akbl[rowIndex].EndEdit();
                                        pageNo++;
                                        this.BindingContext[this.akbl].AddNew();
                                        rowIndex = this.BindingContext[this.akbl].Position;
                                        FrmMain.SetCompanyAddress(this.akbl[rowIndex].Row);
                                        this.akbl[rowIndex]["NAME"] = this.ajzt[invoiceIndex]["CN"];
                                        this.akbl[rowIndex]["ADDRESS1"] = this.ajzt[invoiceIndex]["ADDRESS"];
                                        this.akbl[rowIndex]["CN"] = this.ajzt[invoiceIndex]["CN"];
                                        this.akbl[rowIndex]["CUSTNMBR"] = this.ajzt[invoiceIndex]["CUSTNMBR"];
                                        this.akbl[rowIndex]["ADDRESS"] = this.ajzt[invoiceIndex]["ADDRESS"];
                                        this.akbl[rowIndex]["CITY"] = this.ajzt[invoiceIndex]["CITY"];
                                        this.akbl[rowIndex]["STATE"] = this.ajzt[invoiceIndex]["STATE"];
                                        this.akbl[rowIndex]["ZIP"] = this.ajzt[invoiceIndex]["ZIP"];
                                        this.akbl[rowIndex]["COUNTRY"] = this.ajzt[invoiceIndex]["COUNTRY"];
                                        this.akbl[rowIndex]["ATTENT"] = this.ajzt[invoiceIndex]["ATTENT"];
                                        this.akbl[rowIndex]["CUSTNAME"] = this.ajzt[invoiceIndex]["CUSTNAME"];
                                        this.akbl[rowIndex]["PHONE1"] = this.ajzt[invoiceIndex]["PHONE1"];
                                        this.akbl[rowIndex]["FAX"] = this.ajzt[invoiceIndex]["FAX"];
                                        this.akbl[rowIndex]["SPRSNDSC"] = this.ajzt[invoiceIndex]["SPRSNDSC"];
                                        if (customerRow != -1)
                                        {
                                            FrmMain.SetCustomerAddress(this.akbl[rowIndex].Row, this.akcw[customerRow].Row);
                                        }
                                        FrmMain.SetShipAddress(this.akbl[rowIndex].Row, this.ajzt[invoiceIndex].Row);
                                        lineNo = 0;
                                    }
                                    lineNo++;
                                }
                                lineNo--;
                                reader1.Close();
                            }
                            // For MS and KN lines, COSTAMNT is added to the TotalSN figure and
                            // printed in the COLA slot. The item's entry in ajzs decides which
                            // unit text follows it.
                            if (this.ajvj["MdseTp"].ToString().Trim() == "MS" || this.ajvj["MdseTp"].ToString().Trim() == "KN")
                            {
                                try
                                {
                                    value = double.Parse(this.ajvj["COSTAMNT"].ToString());
                                }
                                catch
                                {
                                    value = 0;
                                }
                                costTotal = costTotal + value;
                                foundRow = this.ajzs.Find(this.ajvj["ITEMNMBR"]);
                                if (foundRow != -1)
                                {
                                    // When the line's unit matches the item's UOFM, the QUANTITYF
                                    // description is shown; otherwise the item's UOFM description
                                    // is.
                                    if (this.ajvj["UOFM"].ToString().Trim() ==
                                                this.ajzs[foundRow]["UOFM"].ToString().Trim())
                                    {
                                        this.akbl[rowIndex][costColumn] = value.ToString(FrmMain.pszNumberF0) + "  " +
                                        FrmMain.GetDescription(this.ajzs[foundRow]["QUANTITYF"].ToString().Trim(),
                                                               this.ajyr);
                                    }
                                    else
                                    {
                                        this.akbl[rowIndex][costColumn] = value.ToString(FrmMain.pszNumberF0) + "  " +
                                        FrmMain.GetDescription(this.ajzs[foundRow]["UOFM"].ToString().Trim(),
                                                               this.ajyr);
                                    }
                                }
                            }
                            // A full page starts a new row only while saleType is greater than
                            // itemNo. With piReportLine 10, a tenth item and saleType 10, no row
                            // is added and the totals stay on this page. Both operands of & are
                            // evaluated.
                            if ((lineNo == FrmMain.piReportLine) & (saleType > itemNo))
                            {
                                this.akbl[rowIndex].EndEdit();
                                this.akbl[rowIndex]["PAGEN"] = pageNo;
                                this.akbl[rowIndex].EndEdit();
                                pageNo++;
                                this.BindingContext[this.akbl].AddNew();
                                rowIndex = this.BindingContext[this.akbl].Position;
                                FrmMain.SetCompanyAddress(this.akbl[rowIndex].Row);
                                this.akbl[rowIndex]["NAME"] = this.ajzt[invoiceIndex]["CN"];
                                this.akbl[rowIndex]["ADDRESS1"] = this.ajzt[invoiceIndex]["ADDRESS"];
                                this.akbl[rowIndex]["CN"] = this.ajzt[invoiceIndex]["CN"];
                                this.akbl[rowIndex]["CUSTNMBR"] = this.ajzt[invoiceIndex]["CUSTNMBR"];
                                this.akbl[rowIndex]["ADDRESS"] = this.ajzt[invoiceIndex]["ADDRESS"];
                                this.akbl[rowIndex]["CITY"] = this.ajzt[invoiceIndex]["CITY"];
                                this.akbl[rowIndex]["STATE"] = this.ajzt[invoiceIndex]["STATE"];
                                this.akbl[rowIndex]["ZIP"] = this.ajzt[invoiceIndex]["ZIP"];
                                this.akbl[rowIndex]["COUNTRY"] = this.ajzt[invoiceIndex]["COUNTRY"];
                                this.akbl[rowIndex]["ATTENT"] = this.ajzt[invoiceIndex]["ATTENT"];
                                this.akbl[rowIndex]["CUSTNAME"] = this.ajzt[invoiceIndex]["CUSTNAME"];
                                this.akbl[rowIndex]["PHONE1"] = this.ajzt[invoiceIndex]["PHONE1"];
                                this.akbl[rowIndex]["FAX"] = this.ajzt[invoiceIndex]["FAX"];
                                this.akbl[rowIndex]["SPRSNDSC"] = this.ajzt[invoiceIndex]["SPRSNDSC"];
                                if (customerRow != -1)
                                {
                                    FrmMain.SetCustomerAddress(this.akbl[rowIndex].Row, this.akcw[customerRow].Row);
                                }
                                FrmMain.SetShipAddress(this.akbl[rowIndex].Row, this.ajzt[invoiceIndex].Row);
                                lineNo = 0;
                            }
                            // Advances to the next slot and item for the following line.
                            lineNo++;
                            itemNo++;
                        }
                    }
                }
                // ajvj must be closed before the next invoice runs ajtl again on the same
                // connection.
                this.ajvj.Close();
                bool taxIncluded;
                // PRCLEVEL is read as the tax-included flag; a non-bool value counts as false.
                try
                {
                    taxIncluded = (bool)this.ajzt[invoiceIndex]["PRCLEVEL"];
                }
                catch
                {
                    taxIncluded = false;
                }
                // From here, discount holds the header TAXAMNT and amount holds DOCDSC2A.
                discount = 0.0;
                amount = 0.0;
                try
                {
                    discount = (double)this.ajzt[invoiceIndex]["TAXAMNT"];
                }
                catch
                {
                }
                try
                {
                    amount = (double)this.ajzt[invoiceIndex]["DOCDSC2A"];
                }
                catch
                {
                }
                // Since netTotal is grossTotal less the line discounts, adding discountTotal back
                // leaves grossTotal − DOCDSC2A. For example, 1000 − 50 = 950, which becomes 900
                // with TAXAMNT 50 when tax is not included.
                netTotal = netTotal - amount + discountTotal;
                if (!taxIncluded)
                {
                    netTotal = netTotal - discount;
                }
                // These totals go only onto the last page row of the invoice, which rowIndex now
                // points at.
                this.akbl[rowIndex]["SALSTERR"] = FrmMain.GetDescription(this.ajzt[invoiceIndex]["SALSTERR"].ToString().Trim(), this.ajyj);
                this.akbl[rowIndex]["DOCDSCAMNT"] = this.ajzt[invoiceIndex]["DOCDSCAMNT"];
                this.akbl[rowIndex]["TAXAMNT"] = this.ajzt[invoiceIndex]["TAXAMNT"];
                this.akbl[rowIndex]["DOCDSC2A"] = this.ajzt[invoiceIndex]["DOCDSC2A"];
                this.akbl[rowIndex]["TOTAL1"] = netTotal;
                this.akbl[rowIndex]["TOTAL2"] = grossTotal;
                this.akbl[rowIndex]["InvoiceNo"] = this.ajzt[invoiceIndex]["InvoiceNo"];
                // The last row gets the final page number here; earlier rows got theirs when their
                // page was closed.
                this.akbl[rowIndex]["PAGEN"] = pageNo;
                this.akbl[rowIndex]["TotalInWord"] =
                    this.ajvq.StrNumber(
                        this.ajzt[invoiceIndex]["InvoiceNo"].ToString().Trim(), this.ajzt[invoiceIndex]["INVOICEDT"]);
                this.akbl[rowIndex]["TotalQty"] = quantityTotal;
                this.akbl[rowIndex]["TotalSN"] = costTotal;
                // APAMNT and MonyTax come from CalculateConvertedTotals for the current invoice.
                // Another invoice printed in the same run gets its own, worked out the same way:
                // its lines net of their discounts at its own rate, tax from its TAXPRCNT on top
                // when its SalesTax is set (checkBox1) or inside otherwise, plus its DOCDSCAMNT
                // and OTHRAMNT.
                this.akbl[rowIndex]["APAMNT"] = this.ajwu;
                this.akbl[rowIndex]["MonyTax"] = this.ajwy;
                // This branch runs only for invoices other than the one at the binding position,
                // which can happen only when akbm is checked. For example, gross 1000, discounts
                // 100, rate 2, 10% on top and others 50 give lineTotal 1800, tax 180 and APAMNT
                // 2030.
                if (invoiceIndex != this.BindingContext[this.ajzt].Position)
                {
                    double rate = 1.0, taxPercent = 0.0, otherTotal = 0.0;
                    // A DBNull or other non-bool SalesTax counts as tax inside.
                    bool taxOnTop = this.ajzt[invoiceIndex]["SalesTax"] is bool && (bool)this.ajzt[invoiceIndex]["SalesTax"];
                    try { rate = (double)this.ajzt[invoiceIndex]["Exchange_rate"]; } catch { }
                    // A missing or zero exchange rate is treated as 1, so amounts stay unscaled.
                    if (rate == 0) rate = 1;
                    try { taxPercent = (double)this.ajzt[invoiceIndex]["TAXPRCNT"]; } catch { }
                    try { otherTotal = (double)this.ajzt[invoiceIndex]["DOCDSCAMNT"]; } catch { }
                    try { otherTotal += (double)this.ajzt[invoiceIndex]["OTHRAMNT"]; } catch { }
                    double lineTotal = Convert.ToDouble(Math.Round(Convert.ToDecimal((grossTotal - discountTotal) * rate), FrmMain.piDecimal, FrmMain.pMRound));
                    double tax = taxOnTop ? Math.Round((lineTotal * taxPercent) / 100.0, FrmMain.piDecimal, FrmMain.pMRound)
                                          : Math.Round(lineTotal - (lineTotal / (1.0 + (taxPercent / 100.0))), FrmMain.piDecimal, FrmMain.pMRound);
                    this.akbl[rowIndex]["APAMNT"] = Convert.ToDouble(Math.Round(Convert.ToDecimal(lineTotal + (taxOnTop ? tax : 0.0) + otherTotal), FrmMain.piDecimal, FrmMain.pMRound));
                    this.akbl[rowIndex]["MonyTax"] = tax;
                }
                // A failed commit is reported in a message box and the loop goes on with the next
                // invoice.
                try
                {
                    this.akbl[rowIndex].EndEdit();
                }
                catch (Exception exception1)
                {
                    MessageBox.Show(exception1.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
            }
            // The connection is closed even when it was already open before this method ran.
            FrmMain.ConnectionStd.Close();
        }

        /// <summary>
        /// Numbers the page row at rowIndex with pageNo and adds the next page row with the header
        /// and addresses of invoice invoiceIndex, as FillInvoiceReport's page breaks do. Returns
        /// the position of the new row.
        /// </summary>
        private int AddInvoicePage(int rowIndex, ref int pageNo, int invoiceIndex, int customerRow)
        {
            // Pending edits are committed before the page number is set, and again after it, so
            // PAGEN is stored on the finished row.
            this.akbl[rowIndex].EndEdit();
            this.akbl[rowIndex]["PAGEN"] = pageNo;
            this.akbl[rowIndex].EndEdit();
            // pageNo is passed by ref, so the caller's counter advances with each new page.
            pageNo++;
            this.BindingContext[this.akbl].AddNew();
            rowIndex = this.BindingContext[this.akbl].Position;
            FrmMain.SetCompanyAddress(this.akbl[rowIndex].Row);
            this.akbl[rowIndex]["NAME"] = this.ajzt[invoiceIndex]["CN"];
            this.akbl[rowIndex]["ADDRESS1"] = this.ajzt[invoiceIndex]["ADDRESS"];
            this.akbl[rowIndex]["CN"] = this.ajzt[invoiceIndex]["CN"];
            this.akbl[rowIndex]["CUSTNMBR"] = this.ajzt[invoiceIndex]["CUSTNMBR"];
            this.akbl[rowIndex]["ADDRESS"] = this.ajzt[invoiceIndex]["ADDRESS"];
            this.akbl[rowIndex]["CITY"] = this.ajzt[invoiceIndex]["CITY"];
            this.akbl[rowIndex]["STATE"] = this.ajzt[invoiceIndex]["STATE"];
            this.akbl[rowIndex]["ZIP"] = this.ajzt[invoiceIndex]["ZIP"];
            this.akbl[rowIndex]["COUNTRY"] = this.ajzt[invoiceIndex]["COUNTRY"];
            this.akbl[rowIndex]["ATTENT"] = this.ajzt[invoiceIndex]["ATTENT"];
            this.akbl[rowIndex]["CUSTNAME"] = this.ajzt[invoiceIndex]["CUSTNAME"];
            this.akbl[rowIndex]["PHONE1"] = this.ajzt[invoiceIndex]["PHONE1"];
            this.akbl[rowIndex]["FAX"] = this.ajzt[invoiceIndex]["FAX"];
            this.akbl[rowIndex]["SPRSNDSC"] = this.ajzt[invoiceIndex]["SPRSNDSC"];
            if (customerRow != -1)
            {
                FrmMain.SetCustomerAddress(this.akbl[rowIndex].Row, this.akcw[customerRow].Row);
            }
            FrmMain.SetShipAddress(this.akbl[rowIndex].Row, this.ajzt[invoiceIndex].Row);
            return rowIndex;
        }

        /// <summary>
        /// Computes the document totals for printing, scaled by ajxe. It also stores the converted
        /// header discount in ajxa and other amount in ajxb. Unlike CalculateTotals, tax here comes
        /// only from the header TAXPRCNT, no line row is written back, and ajww ends at zero.
        /// </summary>
        private void CalculateConvertedTotals()
        {
            this.ajwu = 0.0;
            this.ajww = 0.0;
            this.ajwy = 0.0;
            double lineTotal = 0.0;
            double discountTotal = 0.0;
            for (int index = 0; index < this.ajvo.Count; index++)
            {
                double lineAmount = 0.0;
                double discountPercent = 0.0;
                double discountAmount = 0.0;
                double taxPercent = 0.0;
                try
                {
                    lineAmount = (double)this.ajvo[index]["UNTPRC"];
                }
                catch
                {
                }
                try
                {
                    discountPercent = (double)this.ajvo[index]["DISCPRCNT"];
                }
                catch
                {
                }
                try
                {
                    taxPercent = (double)this.ajvo[index]["TAXPRCNT"];
                }
                catch
                {
                }
                // As in CalculateTotals, a line with zero or unreadable UNTPRC adds neither amount
                // nor discount.
                if (lineAmount != 0.0)
                {
                    lineTotal = lineTotal + lineAmount;
                    if (discountPercent != 0.0)
                    {
                        discountAmount = Convert.ToDouble(Math.Round(Convert.ToDecimal((lineAmount * discountPercent) / 100.0),
                                                         FrmMain.piDecimal, FrmMain.pMRound));
                    }
                    else
                    {
                        try
                        {
                            discountAmount = (double)this.ajvo[index]["CASHDCNTAMNT"];
                        }
                        catch
                        {
                        }
                    }
                    discountTotal = discountTotal + discountAmount;
                }
            }
            // otherTotal starts as the header DOCDSCAMNT of the current ajzt row, or zero if it
            // cannot be read.
            double otherTotal = 0.0;
            try
            {
                otherTotal = (double)this.ajzt[this.BindingContext[this.ajzt].Position]["DOCDSCAMNT"];
            }
            catch
            {
            }
            // ajxa takes the raw DOCDSCAMNT here; the conversion below reads this value, so this
            // assignment must come first.
            this.ajxa = otherTotal;
            double otherAmount = 0.0;
            try
            {
                otherAmount = (double)this.ajzt[this.BindingContext[this.ajzt].Position]["OTHRAMNT"];
                // OTHRAMNT is added only when its cast succeeds; otherwise otherTotal keeps the
                // DOCDSCAMNT alone.
                otherTotal = otherTotal + otherAmount;
            }
            catch
            {
            }
            double headerTaxPercent = 0.0;
            try
            {
                headerTaxPercent = (double)this.ajzt[this.BindingContext[this.ajzt].Position]["TAXPRCNT"];
            }
            catch
            {
            }
            lineTotal = Convert.ToDouble(Math.Round(Convert.ToDecimal((lineTotal - discountTotal) * this.ajxe),
                                                    FrmMain.piDecimal, FrmMain.pMRound));
            this.ajxb = Convert.ToDouble(Math.Round(Convert.ToDecimal(otherAmount * this.ajxe), FrmMain.piDecimal, FrmMain.pMRound));
            this.ajxa = Convert.ToDouble(Math.Round(Convert.ToDecimal(this.ajxa * this.ajxe), FrmMain.piDecimal, FrmMain.pMRound));
            // With checkBox1 checked, 10% on 900 gives 90 on top; unchecked, the tax inside 900 is
            // 900 − 900/1.1 = 81.82 at two places.
            if (this.checkBox1.Checked)
            {
                this.ajwy = Math.Round((lineTotal * headerTaxPercent) / 100.0, FrmMain.piDecimal, FrmMain.pMRound);
            }
            else
            {
                this.ajwy = Math.Round((lineTotal -
                                        (lineTotal / (1.0 + (headerTaxPercent / 100.0)))), FrmMain.piDecimal, FrmMain.pMRound);
            }
            // Continuing the example, with tax on top ajwu is 900 + 90 + 30 = 1020. With tax
            // inside it is 900 + 30 = 930. otherTotal is added as read, without the ajxe factor.
            if (this.checkBox1.Checked)
            {
                this.ajwu = Convert.ToDouble(Math.Round(
                                 Convert.ToDecimal(lineTotal + this.ajwy + otherTotal), FrmMain.piDecimal, FrmMain.pMRound));
            }
            else
            {
                this.ajwu = Convert.ToDouble(Math.Round(Convert.ToDecimal(lineTotal + otherTotal), FrmMain.piDecimal, FrmMain.pMRound));
            }
        }

        #endregion
    }
}
