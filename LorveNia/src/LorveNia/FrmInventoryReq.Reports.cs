/*
 * Builds and shows the printed requisition. PrintSelectedReport picks a report layout from adao,
 * fills a data source for the RepAccount report and opens a print or preview dialog. Two data
 * shapes are produced. Layouts tagged "R" get one header row in adcq and one row per detail line
 * in adcr, both inside dsInventoryR1. All other layouts get flat page rows in aczw: each row
 * repeats the document header and holds up to FrmMain.piReportLine numbered column groups, and
 * AddReportPage or inline copies of it start a new row when the columns run out. The
 * current-document fills read aczr (and query ConnectionStd over ODBC), the history fills read
 * adaq and adex, and every fill zeroes or blanks amounts when _intSelectedTab is 1 and
 * FrmMain.pbIsCost is false.
 */
namespace LorveNia
{
    using System;
    using System.Data;
    using System.Data.Odbc;
    using System.Windows.Forms;

    public partial class FrmInventoryReq : MDIForm
    {
        /// <summary>
        /// Runs the whole print path for the layout chosen in adao: it rebuilds the report object
        /// if the layout changed, fills the data source that matches the layout's Tag, binds it,
        /// renders the document, then prints or previews it. Nothing happens when no layout is
        /// selected.
        /// </summary>
        private void PrintSelectedReport()
        {
            if (this.adao.SelectedIndex == -1)
            {
                return;
            }
            // The wait cursor covers filling and document creation; the print branch resets it
            // before showing its modal dialog.
            Cursor.Current = Cursors.WaitCursor;
            // adfs holds the layout name the current _objAccount was built for, so a new
            // RepAccount is created and loaded only when the user picks a different layout;
            // otherwise the object built on an earlier call is reused as it is.
            if (this.adfs != this.adao.Text)
            {
                this.adfs = this.adao.Text;
                // The last used layout is saved under a key built from the form title; the " (Non
                // C)" suffix keeps a separate choice for the mode where _intSelectedTab is not 1.
                if (this._intSelectedTab == 1)
                {
                    this.acwr.SaveLastReport(this.Text + " - ", this.adao.Text);
                }
                else
                {
                    this.acwr.SaveLastReport(this.Text + " (Non C) - ", this.adao.Text);
                }
                this._objAccount = new RepAccount();
                // The SelectedValue of adao is parsed as an integer and handed to
                // acwr.CreateReport together with the fresh report; a value that is not integer
                // text makes int.Parse throw here.
                this.acwr.CreateReport(this._objAccount, int.Parse(this.adao.SelectedValue.ToString()));
            }
            // The layout's Tag decides the data shape: "R" layouts read per-line rows from
            // dsInventoryR1, all others read the multi-column page rows of aczw. aczi at index 0
            // picks the current-document fill, and any other index picks the history fill.
            if (this._objAccount.Tag.ToString() == "R")
            {
                if (this.aczi.SelectedIndex == 0)
                {
                    this.FillInventoryReportR();
                }
                else
                {
                    this.FillInventoryHistoryReportR();
                }
                // dsInventoryR1 holds several tables (dtReport and dtInventoryR among them), so
                // DataMember names dtInventoryR as the one the report reads.
                this._objAccount.DataSource = this.dsInventoryR1;
                this._objAccount.DataMember = "dtInventoryR";
            }
            else
            {
                if (this.aczi.SelectedIndex == 0)
                {
                    this.FillInventoryReport();
                }
                else
                {
                    this.FillInventoryHistoryReport();
                }
                this._objAccount.DataSource = this.aczw;
            }
            FrmMain.SetRepAccount(this._objAccount);
            DevExpress.XtraReports.UI.ReportPrintTool tool = new DevExpress.XtraReports.UI.ReportPrintTool(this._objAccount);
            // CreateDocument(false) builds the pages from the bound data before either dialog
            // opens, and the tool is disposed only after the modal dialog returns.
            tool.Report.CreateDocument(false);
            // When acxi is true the report goes straight to the print dialog; when it is false the
            // preview window is shown instead.
            if (this.acxi)
            {
                Cursor.Current = Cursors.Default;
                tool.PrintDialog();
            }
            else
            {
                tool.ShowPreviewDialog();
            }
            tool.Dispose();
        }

        /// <summary>
        /// Fills aczw with page rows for the requisition at aczr's current position, reading its
        /// detail lines through actz on the ODBC connection. Each detail line takes the next column
        /// group on the current row. "R" lines are followed by their serial numbers and "P" lines
        /// by one column per row of command2. A full row triggers a new one carrying the same
        /// header, and totals and the document amount go on the last row only.
        /// </summary>
        private void FillInventoryReport()
        {
            RepAccount report = this._objAccount;
            FrmMain.SetReportLines(report);
            string codeWord = FrmMain.GetWord("Stockitem code");
            string descriptionWord = FrmMain.GetWord("Stockitem description");
            string memo = "";
            // ConnectionStd is opened only if it is closed, and it is closed at the end of the
            // method, so the three commands below share one open connection for the whole fill.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            OdbcDataReader reader;
            OdbcCommand command = new OdbcCommand();
            command.Connection = FrmMain.ConnectionStd;
            // command counts the tblReport rows of the requisition; that count (lineCount) decides
            // whether a full row at the end of a line still needs a new page row.
            command.CommandText = "select count(*) from tblReport where acNumber=?";
            command.Parameters.Add("@acNumber", OdbcType.NVarChar, 15);
            OdbcCommand command2 = new OdbcCommand();
            command2.Connection = FrmMain.ConnectionStd;
            // The line number is bound as the memo text and the requisition number is bound once
            // for each of its two placeholders; ODBC binds "?" markers by position, so the
            // parameter order below must follow the order of the markers.
            command2.CommandText = "select cvInventoryDetail.*, ? as memoDescription  from ( select  cvInventoryDetail.* from cvInventoryDetail LEFT OUTER JOIN   cvSerial ON cvInventoryDetail.acNumber=cvSerial.acID and cvInventoryDetail.acLine=cvSerial.acLine WHERE cvInventoryDetail.acNumber = Left((? + Space(15)), 15) and (tyInventory='I' Or tyInventory='X' Or tyInventory='T' Or tyInventory='Q' Or tyInventory='M' Or tyInventory='R' Or tyInventory='O' Or tyInventory='S'Or tyInventory='M' Or tyInventory='N' Or tyInventory='H' Or tyInventory='W') and cvInventoryDetail.acLine not in (select cvCostExtra.acLine from cvCostExtra where cvCostExtra.acNumber=(? + Space(15))) and cvInventoryDetail.acDocument not in (select acDocument From baMemo where trMemo=" + FrmMain.pszFalse + ") order by cvInventoryDetail.acLine, cvInventoryDetail.acSerial) cvInventoryDetail  order by cvInventoryDetail.acLine";
            command2.Parameters.Add("acLine", OdbcType.NVarChar, 40);
            command2.Parameters.Add("acNumber", OdbcType.NVarChar, 15);
            command2.Parameters.Add("acNumber2", OdbcType.NVarChar, 15);
            OdbcCommand command3 = new OdbcCommand();
            command3.Connection = FrmMain.ConnectionStd;
            // command3 lists the serials of one requisition line. @acID is bound once per
            // document, and acLine is bound for each "R" line inside the loop.
            command3.CommandText = "select * from cvSerial where acID=? and acLine=? and acSerial is not null";
            command3.Parameters.Add("@acID", OdbcType.NVarChar, 15);
            command3.Parameters.Add("acLine", OdbcType.NVarChar, 40);
            double quantity;
            double amount;
            // totalQuantity sums the parsed acQnty of every line that is not of type "I", taken
            // before any cost blanking, and is written to acCost3 of the last page row.
            double totalQuantity = 0.0;
            // Earlier output in aczu's dtInventory table is cleared first; an exception from Clear
            // is swallowed so the fill goes on.
            if (this.aczu.Tables["dtInventory"].Rows.Count > 0)
            {
                try
                {
                    this.aczu.Tables["dtInventory"].Clear();
                }
                catch
                {
                }
            }
            // reportNo numbers the page rows of the document from 1 and is written to each row's
            // No column as that row is closed.
            int reportNo = 1;
            // The loop runs once, for the row at the current position of aczr's binding; docRow
            // equals that position throughout.
            int position = this.BindingContext[this.aczr].Position;
            for (int docRow = position; docRow <= position; docRow++)
            {
                // AddNew on aczw's binding manager appends a row and moves Position to it, which
                // is why row is read right after. Every later page row is started the same way.
                this.BindingContext[this.aczw].AddNew();
                int row = this.BindingContext[this.aczw].Position;
                this.aczw[row]["acBillno"] = this.aczr[docRow]["acNumber"];
                this.aczw[row]["acDocDate"] = this.aczr[docRow]["acDocDate"];
                this.aczw[row]["acAccount"] = FrmMain.GetDescription(this.aczr[docRow]["acID"].ToString().Trim(), this.acyt);
                this.aczw[row]["acWarehousecvSource"] = FrmMain.GetDescription(this.aczr[docRow]["acWarehouse"].ToString().Trim(), this.acyv);
                this.aczw[row]["acCurrency"] = FrmMain.GetDescription(this.aczr[docRow]["acCurrency"].ToString().Trim(), this.acyu);
                this.aczw[row]["acWarehouse"] = FrmMain.GetDescription(this.aczr[docRow]["acWarehousecvDestination"].ToString().Trim(), this.acyn);
                this.aczw[row]["acRemark"] = this.aczr[docRow]["acRemark"];
                this.actz.Parameters["acNumber"].Value = this.aczr[docRow]["acNumber"];
                command.Parameters["@acNumber"].Value = this.aczr[docRow]["acNumber"];
                command2.Parameters["acNumber"].Value = this.aczr[docRow]["acNumber"];
                command2.Parameters["acNumber2"].Value = this.aczr[docRow]["acNumber"];
                command3.Parameters["@acID"].Value = this.aczr[docRow]["acNumber"];
                int lineCount = int.Parse(command.ExecuteScalar().ToString());
                // acwi reads the rows of actz, which was given the requisition number above; the
                // command2 and command3 readers opened inside the loop are each closed before the
                // next detail line is read.
                this.acwi = this.actz.ExecuteReader();
                // lineNo counts lines from 1, and column is the 1-based column group on the
                // current row; both advance for every line read, whatever its type.
                int lineNo = 1;
                int column = 1;
                while (this.acwi.Read())
                {
                    // A line of type "I" gets no values, yet column and lineNo are still raised at
                    // the loop end, so its column group is left blank on the page row.
                    if (this.acwi["acInventory"].ToString().Trim() != "I")
                    {
                        // Column names are built from the column number, so for column 3 the
                        // values go to acLine3, acSerial3, acStkItem3 and so on; aczw must have
                        // every group up to FrmMain.piReportLine for these assignments to succeed.
                        string lineColumn = "acLine" + column.ToString();
                        string serialColumn = "acSerial" + column.ToString();
                        string itemColumn = "acStkItem" + column.ToString();
                        string quantityColumn = "acQnty" + column.ToString();
                        string netColumn = "acAmntL" + column.ToString();
                        string amountColumn = "memoNet" + column.ToString();
                        string numberColumn = "memoCost2" + column.ToString();
                        this.aczw[row][lineColumn] = this.acwi["acLine"];
                        this.aczw[row][serialColumn] = this.acwi["acSerial"];
                        // description is also used in the text of "P" sub-rows further down.
                        string description = FrmMain.GetDescription(this.acwi["acStkItem"].ToString().Trim(), this.aczc);
                        this.aczw[row][itemColumn] = description;
                        try
                        {
                            // An empty or non-numeric value fails double.Parse and counts as 0
                            // (DBNull turns into an empty string). Parsing follows the current
                            // culture.
                            quantity = double.Parse(this.acwi["acQnty"].ToString());
                        }
                        catch
                        {
                            quantity = 0.0;
                        }
                        // acQnty{n} shows the line's own acQnty and is not affected by the cost
                        // check below; quantity is then reused for memoQnty.
                        this.aczw[row][quantityColumn] = quantity.ToString(FrmMain.pszNumberF0);
                        totalQuantity += quantity;
                        try
                        {
                            quantity = double.Parse(this.acwi["memoQnty"].ToString());
                        }
                        catch
                        {
                            quantity = 0.0;
                        }
                        try
                        {
                            amount = double.Parse(this.acwi["memoNet"].ToString());
                        }
                        catch
                        {
                            amount = 0.0;
                        }
                        // With _intSelectedTab equal to 1 and no cost rights, quantities and values are
                        // blanked so users without cost rights never see them on the report.
                        if ((this._intSelectedTab == 1) && !FrmMain.pbIsCost)
                        {
                            amount = 0.0;
                            quantity = 0.0;
                        }
                        // The acAmntL column receives memoQnty. memoNet is formatted with "N", so
                        // under an en-US culture 1234.5 shows as "1,234.50".
                        this.aczw[row][netColumn] = quantity.ToString(FrmMain.pszNumberF0);
                        this.aczw[row][amountColumn] = amount.ToString("N");
                        // memoCost2{n} gets the running line number, which also counts "I" lines,
                        // so the shown numbers skip where such lines sit.
                        this.aczw[row][numberColumn] = lineNo.ToString();
                        // For an "R" line the serials start in the column after the line itself.
                        // When the line sat in the last column, the page row is closed first and
                        // the serials start in column 1 of a new row.
                        if (this.acwi["acInventory"].ToString().Trim() == "R")
                        {
                            if (column == FrmMain.piReportLine)
                            {
                                row = this.AddReportPage(row, reportNo, docRow);
                                reportNo++;
                                column = 0;
                            }
                            column++;
                            command3.Parameters["acLine"].Value = this.acwi["acLine"];
                            // Serials are written into acSerial columns, FrmMain.piSerial per
                            // column, joined with ", ". Trace with piSerial 3, piReportLine 5 and
                            // the line in column 2: column becomes 3, serials a, b and c fill
                            // acSerial3 with "a, b, c", serialCount wraps to 0 and column becomes
                            // 4, and d starts a new text in acSerial4.
                            reader = command3.ExecuteReader();
                            int serialCount = 0;
                            string text = "";
                            while (reader.Read())
                            {
                                // text restarts with the first serial of each column because
                                // serialCount returns to 0 whenever a column fills.
                                if (serialCount == 0)
                                {
                                    text = reader["acSerial"].ToString().Trim();
                                }
                                else
                                {
                                    text = text + ", " + reader["acSerial"].ToString().Trim();
                                }
                                // serialColumn is rebuilt on every serial because column moves on
                                // when a column of serials fills.
                                serialColumn = "acSerial" + column.ToString();
                                this.aczw[row][serialColumn] = text;
                                // When the serial spill fills the last column of a report row,
                                // the row is closed and a fresh row with the same document header
                                // is started; column restarts at 0 because the code below raises
                                // it again.
                                if ((column == FrmMain.piReportLine) && (serialCount + 1 == FrmMain.piSerial))
                                {
                                    this.aczw[row].EndEdit();
                                    this.aczw[row]["No"] = reportNo;
                                    this.aczw[row].EndEdit();
                                    reportNo++;
                                    this.BindingContext[this.aczw].AddNew();
                                    row = this.BindingContext[this.aczw].Position;
                                    this.aczw[row]["acBillno"] = this.aczr[docRow]["acNumber"];
                                    this.aczw[row]["acDocDate"] = this.aczr[docRow]["acDocDate"];
                                    this.aczw[row]["acAccount"] = FrmMain.GetDescription(this.aczr[docRow]["acID"].ToString().Trim(), this.acyt);
                                    this.aczw[row]["acWarehousecvSource"] = FrmMain.GetDescription(this.aczr[docRow]["acWarehouse"].ToString().Trim(), this.acyv);
                                    this.aczw[row]["acCurrency"] = FrmMain.GetDescription(this.aczr[docRow]["acCurrency"].ToString().Trim(), this.acyu);
                                    this.aczw[row]["acWarehouse"] = FrmMain.GetDescription(this.aczr[docRow]["acWarehousecvDestination"].ToString().Trim(), this.acyn);
                                    column = 0;
                                }
                                serialCount++;
                                if (serialCount == FrmMain.piSerial)
                                {
                                    serialCount = 0;
                                    column++;
                                }
                            }
                            // serialCount 0 means the last column was exactly filled or no serial
                            // was read, so the unused column is given back. In the trace above, d
                            // leaves serialCount at 1, column stays 4 and the next line lands in
                            // column 5. With no serials, column drops back to the line's own
                            // column and the loop-end increment moves it on by one.
                            if (serialCount == 0)
                            {
                                column--;
                            }
                            reader.Close();
                        }
                        // A "P" line uses the same start rule as "R", then writes one column per
                        // row read from command2.
                        if (this.acwi["acInventory"].ToString().Trim() == "P")
                        {
                            if (column == FrmMain.piReportLine)
                            {
                                row = this.AddReportPage(row, reportNo, docRow);
                                reportNo++;
                                column = 0;
                            }
                            column++;
                            // command2 is run once per "P" line, with that line's acLine bound to
                            // the first marker.
                            command2.Parameters["acLine"].Value = this.acwi["acLine"];
                            reader = command2.ExecuteReader();
                            string text = "";
                            while (reader.Read())
                            {
                                try
                                {
                                    quantity = double.Parse(reader["acQnty"].ToString());
                                }
                                catch
                                {
                                    quantity = 0.0;
                                }
                                // text is rebuilt for each row. The codeWord part appears only
                                // when the aczf lookup of memoDescription is non-empty, and the
                                // descriptionWord part only when the aczg lookup of acWarehouse is
                                // non-empty; a line break joins them when both exist.
                                text = "";
                                memo = FrmMain.GetDescription(reader["memoDescription"].ToString().Trim(), this.aczf);
                                if (!string.IsNullOrEmpty(memo))
                                {
                                    text = codeWord + ": " + memo;
                                }
                                memo = FrmMain.GetDescription(reader["acWarehouse"].ToString().Trim(), this.aczg);
                                if (!string.IsNullOrEmpty(memo))
                                {
                                    if (!string.IsNullOrEmpty(text))
                                    {
                                        text = text + Environment.NewLine + descriptionWord + ": " + memo;
                                    }
                                    else
                                    {
                                        text = descriptionWord + ": " + memo;
                                    }
                                }
                                // The tab, quantity and parent-line description are appended even
                                // when both lookups are empty, so such a cell starts with the tab.
                                text = text + "\t" + quantity.ToString(FrmMain.pszNumberF0) + "  " + description;
                                serialColumn = "acSerial" + column.ToString();
                                this.aczw[row][serialColumn] = text;
                                // Each "P" row fills a whole column, so reaching the last column
                                // always starts a new page row; column is set to 0 and the
                                // increment below makes it 1.
                                if (column == FrmMain.piReportLine)
                                {
                                    this.aczw[row].EndEdit();
                                    this.aczw[row]["No"] = reportNo;
                                    this.aczw[row].EndEdit();
                                    reportNo++;
                                    this.BindingContext[this.aczw].AddNew();
                                    row = this.BindingContext[this.aczw].Position;
                                    this.aczw[row]["acBillno"] = this.aczr[docRow]["acNumber"];
                                    this.aczw[row]["acDocDate"] = this.aczr[docRow]["acDocDate"];
                                    this.aczw[row]["acAccount"] = FrmMain.GetDescription(this.aczr[docRow]["acID"].ToString().Trim(), this.acyt);
                                    this.aczw[row]["acWarehousecvSource"] = FrmMain.GetDescription(this.aczr[docRow]["acWarehouse"].ToString().Trim(), this.acyv);
                                    this.aczw[row]["acCurrency"] = FrmMain.GetDescription(this.aczr[docRow]["acCurrency"].ToString().Trim(), this.acyu);
                                    this.aczw[row]["acWarehouse"] = FrmMain.GetDescription(this.aczr[docRow]["acWarehousecvDestination"].ToString().Trim(), this.acyn);
                                    column = 0;
                                }
                                column++;
                            }
                            // The last increment in the loop points past the final written column,
                            // and taking it back lets the loop-end increment move to the next free
                            // one. With no rows read, column returns to the line's own column
                            // here.
                            column--;
                            reader.Close();
                        }
                    }
                    if ((column == FrmMain.piReportLine) && (lineCount > lineNo))
                    {
                        this.aczw[row].EndEdit();
                        this.aczw[row]["No"] = reportNo;
                        this.aczw[row].EndEdit();
                        reportNo++;
                        this.BindingContext[this.aczw].AddNew();
                        row = this.BindingContext[this.aczw].Position;
                        this.aczw[row]["acBillno"] = this.aczr[docRow]["acNumber"];
                        this.aczw[row]["acDocDate"] = this.aczr[docRow]["acDocDate"];
                        this.aczw[row]["acAccount"] = FrmMain.GetDescription(this.aczr[docRow]["acID"].ToString().Trim(), this.acyt);
                        this.aczw[row]["acWarehousecvSource"] = FrmMain.GetDescription(this.aczr[docRow]["acWarehouse"].ToString().Trim(), this.acyv);
                        this.aczw[row]["acCurrency"] = FrmMain.GetDescription(this.aczr[docRow]["acCurrency"].ToString().Trim(), this.acyu);
                        this.aczw[row]["acWarehouse"] = FrmMain.GetDescription(this.aczr[docRow]["acWarehousecvDestination"].ToString().Trim(), this.acyn);
                        column = 0;
                    }
                    column++;
                    lineNo++;
                }
                // Once the reader ends, the document totals go on the row that is current now,
                // which is the last page row of the requisition.
                this.acwi.Close();
                this.aczw[row]["acCost3"] = totalQuantity;
                // memoCurrencyRate receives the requisition's acAmnt, or 0 for users restricted by
                // the cost check.
                if ((this._intSelectedTab == 1) && !FrmMain.pbIsCost)
                {
                    this.aczw[row]["memoCurrencyRate"] = 0;
                }
                else
                {
                    this.aczw[row]["memoCurrencyRate"] = this.aczr[docRow]["acAmnt"];
                }
                // The last row gets the final reportNo here; earlier rows received theirs when
                // they were closed.
                this.aczw[row]["No"] = reportNo;
                // Amount in words is left blank when the numeric amount above is blanked for users
                // without cost rights.
                if (!((this._intSelectedTab == 1) && !FrmMain.pbIsCost))
                {
                    this.aczw[row]["memoDocText"] = this.acwr.StrNumber(this.aczr[docRow]["acAmnt"].ToString().Trim());
                }
                try
                {
                    // Only this final EndEdit is guarded. A failure is shown to the user in a
                    // message box, and the method still closes the connection afterwards.
                    this.aczw[row].EndEdit();
                }
                catch (Exception exception)
                {
                    MessageBox.Show(exception.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
            }
            FrmMain.ConnectionStd.Close();
        }

        /// <summary>
        /// Numbers the page row at row with reportNo and adds the next page row with the header of
        /// requisition docRow. Returns the position of the new row.
        /// </summary>
        private int AddReportPage(int row, int reportNo, int docRow)
        {
            // The same steps appear inline in the serial, "P" and end-of-line page breaks of
            // FillInventoryReport and in FillInventoryHistoryReport, so a change to the page-row
            // header has to be made in all of them.
            this.aczw[row].EndEdit();
            this.aczw[row]["No"] = reportNo;
            this.aczw[row].EndEdit();
            this.BindingContext[this.aczw].AddNew();
            row = this.BindingContext[this.aczw].Position;
            // acRemark is not copied here, so it appears only on the first page row of a document.
            this.aczw[row]["acBillno"] = this.aczr[docRow]["acNumber"];
            this.aczw[row]["acDocDate"] = this.aczr[docRow]["acDocDate"];
            this.aczw[row]["acAccount"] = FrmMain.GetDescription(this.aczr[docRow]["acID"].ToString().Trim(), this.acyt);
            this.aczw[row]["acWarehousecvSource"] = FrmMain.GetDescription(this.aczr[docRow]["acWarehouse"].ToString().Trim(), this.acyv);
            this.aczw[row]["acCurrency"] = FrmMain.GetDescription(this.aczr[docRow]["acCurrency"].ToString().Trim(), this.acyu);
            this.aczw[row]["acWarehouse"] = FrmMain.GetDescription(this.aczr[docRow]["acWarehousecvDestination"].ToString().Trim(), this.acyn);
            return row;
        }

        /// <summary>
        /// Fills dsInventoryR1 for "R" layouts from the current aczr row and the rows of acwn: one
        /// header row in adcq, then one adcr row per kept detail row. dtReport and dtInventoryR are
        /// cleared first, and failures to clear are ignored.
        /// </summary>
        private void FillInventoryReportR()
        {
            // lastLine is the acLine of the last kept row with a non-zero quantity; rows with an
            // empty acLine are kept only while it is set, as continuation rows of that line.
            string lastLine = "";
            try
            {
                this.dsInventoryR1.Tables["dtReport"].Clear();
            }
            catch
            {
            }
            try
            {
                this.dsInventoryR1.Tables["dtInventoryR"].Clear();
            }
            catch
            {
            }
            // adcq gets one header row per call, committed with EndEdit before any detail row is
            // added; acAmnt is zeroed for users restricted by the cost check.
            this.BindingContext[this.adcq].AddNew();
            int position = this.BindingContext[this.adcq].Position;
            int source = this.BindingContext[this.aczr].Position;
            this.adcq[position]["acNumber"] = this.aczr[source]["acNumber"];
            this.adcq[position]["acDocDate"] = this.aczr[source]["acDocDate"];
            this.adcq[position]["acID"] = FrmMain.GetDescription(this.aczr[source]["acID"].ToString().Trim(), this.acyt);
            this.adcq[position]["acWarehousecvSource"] = FrmMain.GetDescription(this.aczr[source]["acWarehouse"].ToString().Trim(), this.acyv);
            this.adcq[position]["acCurrency"] = FrmMain.GetDescription(this.aczr[source]["acCurrency"].ToString().Trim(), this.acyu);
            this.adcq[position]["acRemark"] = this.aczr[source]["acRemark"];
            this.adcq[position]["acWarehousecvDestination"] = FrmMain.GetDescription(this.aczr[source]["acWarehousecvDestination"].ToString().Trim(), this.acyn);
            if ((this._intSelectedTab == 1) && !FrmMain.pbIsCost)
            {
                this.adcq[position]["acAmnt"] = 0;
            }
            else
            {
                this.adcq[position]["acAmnt"] = this.aczr[source]["acAmnt"];
            }
            this.adcq[position].EndEdit();
            // Example of the keep/drop rules below: rows (L1, 5), ("", 0), (L2, 0), ("", 0), (L3,
            // 2) keep L1, its empty continuation row and L3. L2 has quantity 0, so both L2 and the
            // empty row after it are dropped.
            for (int index = 0; index < this.acwn.Count; index++)
            {
                string line = this.acwn[index]["acLine"].ToString();
                double quantity;
                try
                {
                    quantity = double.Parse(this.acwn[index]["acQnty"].ToString());
                }
                catch
                {
                    quantity = 0.0;
                }
                if (string.IsNullOrEmpty(line) && string.IsNullOrEmpty(lastLine))
                {
                    continue;
                }
                if (quantity == 0.0)
                {
                    if (!string.IsNullOrEmpty(line))
                    {
                        lastLine = "";
                        continue;
                    }
                }
                else
                {
                    // A non-zero quantity makes this row the current line even when its acLine is
                    // empty, in which case later empty-line rows are dropped.
                    lastLine = line;
                }
                this.BindingContext[this.adcr].AddNew();
                position = this.BindingContext[this.adcr].Position;
                this.adcr[position]["acNumber"] = this.aczr[source]["acNumber"];
                this.adcr[position]["acLine"] = this.acwn[index]["acLine"];
                this.adcr[position]["acSerial"] = this.acwn[index]["acSerial"];
                // Stock item codes are replaced by their aczc descriptions, as in the page-row
                // fills.
                string description = FrmMain.GetDescription(this.acwn[index]["acStkItem"].ToString().Trim(), this.aczc);
                this.adcr[position]["acStkItem"] = description;
                this.adcr[position]["acContraWhs"] = this.acwn[index]["acContraWhs"];
                this.adcr[position]["acContraLine"] = this.acwn[index]["acContraLine"];
                try
                {
                    quantity = double.Parse(this.acwn[index]["acQnty"].ToString());
                }
                catch
                {
                    quantity = 0.0;
                }
                // Only positive quantities carry values. Continuation rows with quantity 0 and
                // rows with negative quantities are still added, but with all four quantity and
                // amount fields set to DBNull.
                if (quantity > 0.0)
                {
                    this.adcr[position]["acQnty"] = this.acwn[index]["acQnty"];
                    this.adcr[position]["acNetL"] = this.acwn[index]["acNetL"];
                    // The cost check zeroes only memoQnty and memoNet; acQnty and acNetL keep
                    // their values.
                    if ((this._intSelectedTab == 1) && !FrmMain.pbIsCost)
                    {
                        this.adcr[position]["memoQnty"] = 0;
                        this.adcr[position]["memoNet"] = 0;
                    }
                    else
                    {
                        this.adcr[position]["memoQnty"] = this.acwn[index]["memoQnty"];
                        this.adcr[position]["memoNet"] = this.acwn[index]["memoNet"];
                    }
                }
                else
                {
                    this.adcr[position]["acQnty"] = DBNull.Value;
                    this.adcr[position]["acNetL"] = DBNull.Value;
                    this.adcr[position]["memoQnty"] = DBNull.Value;
                    this.adcr[position]["memoNet"] = DBNull.Value;
                }
                this.adcr[position].EndEdit();
            }
        }

        /// <summary>
        /// History version of FillInventoryReport. The requisition comes from adaq's current row
        /// and its lines from adex, narrowed to that requisition by RowFilter, so no ODBC query is
        /// run. Lines go into the same numbered column groups of aczw, but "R" and "P" lines get no
        /// serial or sub-row columns, and acCost3 is not written.
        /// </summary>
        private void FillInventoryHistoryReport()
        {
            RepAccount report = this._objAccount;
            FrmMain.SetReportLines(report);
            if (this.aczu.Tables["dtInventory"].Rows.Count > 0)
            {
                try
                {
                    this.aczu.Tables["dtInventory"].Clear();
                }
                catch
                {
                }
            }
            int reportNo = 1;
            int position = this.BindingContext[this.adaq].Position;
            // Single quotes in the number are doubled so the value stays one string literal in the
            // filter expression; a number O'1 becomes 'O''1'.
            this.adex.RowFilter = "acNumber='" + this.adaq[position]["acNumber"].ToString().Replace("'", "''") + "'";
            for (int docRow = position; docRow <= position; docRow++)
            {
                this.BindingContext[this.aczw].AddNew();
                int row = this.BindingContext[this.aczw].Position;
                this.aczw[row]["acBillno"] = this.adaq[docRow]["acNumber"];
                this.aczw[row]["acDocDate"] = this.adaq[docRow]["acDocDate"];
                this.aczw[row]["acAccount"] = FrmMain.GetDescription(this.adaq[docRow]["acID"].ToString().Trim(), this.acyt);
                this.aczw[row]["acWarehousecvSource"] = FrmMain.GetDescription(this.adaq[docRow]["acWarehouse"].ToString().Trim(), this.acyv);
                this.aczw[row]["acCurrency"] = FrmMain.GetDescription(this.adaq[docRow]["acCurrency"].ToString().Trim(), this.acyu);
                this.aczw[row]["acWarehouse"] = FrmMain.GetDescription(this.adaq[docRow]["acWarehousecvDestination"].ToString().Trim(), this.acyn);
                this.aczw[row]["acRemark"] = this.adaq[docRow]["acRemark"];
                // lineCount is the filtered row count, so the page-break test below compares
                // against the same rows the loop reads.
                int lineCount = this.adex.Count;
                int lineNo = 1;
                int column = 1;
                for (int index = 0; index < this.adex.Count; index++)
                {
                    // As in FillInventoryReport, an "I" row leaves its column group empty but
                    // still uses it up.
                    if (this.adex[index]["acInventory"].ToString().Trim() != "I")
                    {
                        string lineColumn = "acLine" + column.ToString();
                        string serialColumn = "acSerial" + column.ToString();
                        string itemColumn = "acStkItem" + column.ToString();
                        string quantityColumn = "acQnty" + column.ToString();
                        string netColumn = "acAmntL" + column.ToString();
                        string amountColumn = "memoNet" + column.ToString();
                        string numberColumn = "memoCost2" + column.ToString();
                        this.aczw[row][lineColumn] = this.adex[index]["acLine"];
                        this.aczw[row][serialColumn] = this.adex[index]["acSerial"];
                        string description = FrmMain.GetDescription(this.adex[index]["acStkItem"].ToString().Trim(), this.aczc);
                        this.aczw[row][itemColumn] = description;
                        double quantity;
                        try
                        {
                            quantity = double.Parse(this.adex[index]["acQnty"].ToString());
                        }
                        catch
                        {
                            quantity = 0.0;
                        }
                        this.aczw[row][quantityColumn] = quantity.ToString(FrmMain.pszNumberF0);
                        double amount;
                        try
                        {
                            quantity = double.Parse(this.adex[index]["memoQnty"].ToString());
                        }
                        catch
                        {
                            quantity = 0.0;
                        }
                        try
                        {
                            amount = double.Parse(this.adex[index]["memoNet"].ToString());
                        }
                        catch
                        {
                            amount = 0.0;
                        }
                        if ((this._intSelectedTab == 1) && !FrmMain.pbIsCost)
                        {
                            amount = 0.0;
                            quantity = 0.0;
                        }
                        this.aczw[row][netColumn] = quantity.ToString(FrmMain.pszNumberF0);
                        this.aczw[row][amountColumn] = amount.ToString("N");
                        this.aczw[row][numberColumn] = lineNo.ToString();
                    }
                    // Same rule as the current-document fill: a full row starts a new page row
                    // only when lines remain after this one.
                    if ((column == FrmMain.piReportLine) && (lineCount > lineNo))
                    {
                        this.aczw[row].EndEdit();
                        this.aczw[row]["No"] = reportNo;
                        this.aczw[row].EndEdit();
                        reportNo++;
                        this.BindingContext[this.aczw].AddNew();
                        row = this.BindingContext[this.aczw].Position;
                        this.aczw[row]["acBillno"] = this.adaq[docRow]["acNumber"];
                        this.aczw[row]["acDocDate"] = this.adaq[docRow]["acDocDate"];
                        this.aczw[row]["acAccount"] = FrmMain.GetDescription(this.adaq[docRow]["acID"].ToString().Trim(), this.acyt);
                        this.aczw[row]["acWarehousecvSource"] = FrmMain.GetDescription(this.adaq[docRow]["acWarehouse"].ToString().Trim(), this.acyv);
                        this.aczw[row]["acCurrency"] = FrmMain.GetDescription(this.adaq[docRow]["acCurrency"].ToString().Trim(), this.acyu);
                        this.aczw[row]["acWarehouse"] = FrmMain.GetDescription(this.adaq[docRow]["acWarehousecvDestination"].ToString().Trim(), this.acyn);
                        column = 0;
                    }
                    column++;
                    lineNo++;
                }
                // memoCurrencyRate, No and memoDocText go on the last page row only, with the same
                // cost-check blanking as the current-document fill.
                if ((this._intSelectedTab == 1) && !FrmMain.pbIsCost)
                {
                    this.aczw[row]["memoCurrencyRate"] = 0;
                }
                else
                {
                    this.aczw[row]["memoCurrencyRate"] = this.adaq[docRow]["acAmnt"];
                }
                this.aczw[row]["No"] = reportNo;
                // Amount in words is left blank when the numeric amount above is blanked for users
                // without cost rights.
                if (!((this._intSelectedTab == 1) && !FrmMain.pbIsCost))
                {
                    this.aczw[row]["memoDocText"] = this.acwr.StrNumber(this.adaq[docRow]["acAmnt"].ToString().Trim());
                }
                try
                {
                    this.aczw[row].EndEdit();
                }
                catch (Exception exception)
                {
                    MessageBox.Show(exception.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
            }
            FrmMain.ConnectionStd.Close();
        }

        /// <summary>
        /// History version of FillInventoryReportR. The header comes from adaq's current row and
        /// the lines from adex, and the keep/drop and cost rules are the same as in the
        /// current-document version.
        /// </summary>
        private void FillInventoryHistoryReportR()
        {
            string lastLine = "";
            try
            {
                this.dsInventoryR1.Tables["dtReport"].Clear();
            }
            catch
            {
            }
            try
            {
                this.dsInventoryR1.Tables["dtInventoryR"].Clear();
            }
            catch
            {
            }
            this.BindingContext[this.adcq].AddNew();
            int position = this.BindingContext[this.adcq].Position;
            int source = this.BindingContext[this.adaq].Position;
            // A position of -1 means adaq has no current row; the method stops before reading any
            // field from it.
            if (source == -1)
            {
                return;
            }
            this.adcq[position]["acNumber"] = this.adaq[source]["acNumber"];
            this.adcq[position]["acDocDate"] = this.adaq[source]["acDocDate"];
            this.adcq[position]["acID"] = FrmMain.GetDescription(this.adaq[source]["acID"].ToString().Trim(), this.acyt);
            this.adcq[position]["acWarehousecvSource"] = FrmMain.GetDescription(this.adaq[source]["acWarehouse"].ToString().Trim(), this.acyv);
            this.adcq[position]["acCurrency"] = FrmMain.GetDescription(this.adaq[source]["acCurrency"].ToString().Trim(), this.acyu);
            this.adcq[position]["acRemark"] = this.adaq[source]["acRemark"];
            this.adcq[position]["acWarehousecvDestination"] = FrmMain.GetDescription(this.adaq[source]["acWarehousecvDestination"].ToString().Trim(), this.acyn);
            if ((this._intSelectedTab == 1) && !FrmMain.pbIsCost)
            {
                this.adcq[position]["acAmnt"] = 0;
            }
            else
            {
                this.adcq[position]["acAmnt"] = this.adaq[source]["acAmnt"];
            }
            this.adcq[position].EndEdit();
            // RowFilter narrows adex to this requisition before the loop, with quotes doubled as
            // in FillInventoryHistoryReport.
            this.adex.RowFilter = "acNumber='" + this.adaq[source]["acNumber"].ToString().Replace("'", "''") + "'";
            for (int index = 0; index < this.adex.Count; index++)
            {
                string line = this.adex[index]["acLine"].ToString();
                double quantity;
                try
                {
                    quantity = double.Parse(this.adex[index]["acQnty"].ToString());
                }
                catch
                {
                    quantity = 0.0;
                }
                // Rows with an empty acLine survive only while they follow a kept line with a
                // non-zero quantity, and a zero-quantity line drops both itself and its
                // continuation rows.
                if (string.IsNullOrEmpty(line) && string.IsNullOrEmpty(lastLine))
                {
                    continue;
                }
                if (quantity == 0.0)
                {
                    if (!string.IsNullOrEmpty(line))
                    {
                        lastLine = "";
                        continue;
                    }
                }
                else
                {
                    lastLine = line;
                }
                this.BindingContext[this.adcr].AddNew();
                position = this.BindingContext[this.adcr].Position;
                this.adcr[position]["acNumber"] = this.adaq[source]["acNumber"];
                this.adcr[position]["acLine"] = this.adex[index]["acLine"];
                this.adcr[position]["acSerial"] = this.adex[index]["acSerial"];
                string description = FrmMain.GetDescription(this.adex[index]["acStkItem"].ToString().Trim(), this.aczc);
                this.adcr[position]["acStkItem"] = description;
                this.adcr[position]["acContraWhs"] = this.adex[index]["acContraWhs"];
                this.adcr[position]["acContraLine"] = this.adex[index]["acContraLine"];
                try
                {
                    quantity = double.Parse(this.adex[index]["acQnty"].ToString());
                }
                catch
                {
                    quantity = 0.0;
                }
                // Positive quantities copy their values; zero and negative quantities store DBNull
                // in all four fields, and restricted users see 0 for memoQnty and memoNet.
                if (quantity > 0.0)
                {
                    this.adcr[position]["acQnty"] = this.adex[index]["acQnty"];
                    this.adcr[position]["acNetL"] = this.adex[index]["acNetL"];
                    if ((this._intSelectedTab == 1) && !FrmMain.pbIsCost)
                    {
                        this.adcr[position]["memoQnty"] = 0;
                        this.adcr[position]["memoNet"] = 0;
                    }
                    else
                    {
                        this.adcr[position]["memoQnty"] = this.adex[index]["memoQnty"];
                        this.adcr[position]["memoNet"] = this.adex[index]["memoNet"];
                    }
                }
                else
                {
                    this.adcr[position]["acQnty"] = DBNull.Value;
                    this.adcr[position]["acNetL"] = DBNull.Value;
                    this.adcr[position]["memoQnty"] = DBNull.Value;
                    this.adcr[position]["memoNet"] = DBNull.Value;
                }
                this.adcr[position].EndEdit();
            }
        }
    }
}
