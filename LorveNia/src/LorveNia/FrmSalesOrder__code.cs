/*
 * Computes the sales order totals from the line rows in ypu and the current header row in ytt. It
 * also fills the current line ypu[yrf] when a product code is entered, takes care of the delivery
 * date when the order date changes, and prints the report selected in cbPayMode. SetTotalAmount
 * leaves its results in yrh, yrk, yrn and yro, scaled by yrm. insertProduct opens
 * FrmMain.ConnectionStd when it is closed, runs its commands through the shared reader ypp
 * (closing it before the next command), and closes the connection at the end. loadLastReport
 * restores a report choice under the same key that CreateNewReport saves it to.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using System.Data.Odbc;
namespace LorveNia
{
    public partial class FrmSalesOrder : MDIForm
    {
        /// <summary>
        /// Recomputes the order totals, rounding each step to FrmMain.piDecimal places with
        /// FrmMain.pMRound. checkBox1 decides whether VAT is added on top of prices (checked) or is
        /// already inside them (unchecked).
        /// </summary>
        private void SetTotalAmount()
        {
            int limit = BindingContext[ypu].Count;
            double dblCredit = 0;
            double vatAmt = 0;
            double totalDiscount = 0;
            double vatRate = 0;
            double vat = 0;
            double dblDebit = 0;
            double dblStock = 0;
            yrh = 0;
            yri = 0;
            yrk = 0;
            // The filter limits the loop to the matching lines. It is cleared again after the loop
            // so other code sees every row.
            ypu.RowFilter = bv.axad(63734);
            for (int j = 0; j < ypu.Count; j++)
            {
                double amount = 0, discPercent = 0, dblDisc = 0;
                vatRate = 0;
                vat = 0;

                // Each column read sits in its own try, so a DBNull or non-double value fails the
                // cast and leaves that value at 0.
                try
                {
                    amount = (double)ypu[j][bv.axad(18336)];
                }
                catch { }
                try
                {
                    discPercent = (double)ypu[j][bv.axad(16512)];
                }
                catch { }
                try
                {
                    vatRate = (double)ypu[j][bv.axad(17250)];
                }
                catch { }

                // Lines with a zero amount add nothing: no amount, no discount and no VAT.
                // Component rows that insertProduct adds with amount 0 fall under this.
                if (amount != 0)
                {
                    dblCredit += amount;

                    // A percentage discount takes precedence over the fixed discount column. For
                    // example, amount 200 at 5 percent gives a discount of 10.
                    if (discPercent != 0)
                    {
                        dblDisc = System.Convert.ToDouble(Math.Round(Convert.ToDecimal(amount * discPercent / 100), FrmMain.piDecimal, FrmMain.pMRound));
                    }
                    else
                    {
                        try
                        {
                            dblDisc = (double)ypu[j][bv.axad(16555)];
                        }
                        catch { }
                    }
                    totalDiscount += dblDisc;

                    // With checkBox1 checked, VAT is added to the net amount: 107 at 7 percent
                    // gives 7.49. Unchecked, VAT is taken out of a price that already includes it:
                    // 107 - 107/1.07 = 7.
                    if (vatRate != 0)
                    {
                        if (checkBox1.Checked)
                        {
                            vat = System.Convert.ToDouble(Math.Round(Convert.ToDecimal((amount - dblDisc) * vatRate / 100), FrmMain.piDecimal, FrmMain.pMRound));
                        }
                        else
                        {
                            vat = System.Convert.ToDouble(Math.Round(Convert.ToDecimal((amount - dblDisc) - (amount - dblDisc) / (1 + vatRate / 100)), FrmMain.piDecimal, FrmMain.pMRound));
                        }
                    }
                    // vat is reset at the top of each pass, so a line with no VAT rate adds 0
                    // here.
                    vatAmt += vat;
                }
            }

            ypu.RowFilter = "";

            // These header values come from the ytt row at the current binding position. Any that
            // fail to read stay at 0.
            try
            {
                dblDebit = (double)ytt[BindingContext[ytt].Position][bv.axad(20351)];
            }
            catch { }
            try
            {
                dblStock = (double)ytt[BindingContext[ytt].Position][bv.axad(20298)];
            }
            catch { }
            vatRate = 0;
            try
            {
                vatRate = (double)ytt[BindingContext[ytt].Position][bv.axad(17250)];
            }
            catch { }

            this.yro = System.Convert.ToDouble(Math.Round(Convert.ToDecimal(dblStock * this.yrm), FrmMain.piDecimal, FrmMain.pMRound));
            // The net line total is multiplied by yrm and rounded first to 9 places, then to
            // piDecimal. With yrm 1, amounts 200 and discounts 10 give 190.
            dblCredit = System.Convert.ToDouble(Math.Round(Convert.ToDecimal(Math.Round((dblCredit - totalDiscount) * this.yrm, 9)), FrmMain.piDecimal, FrmMain.pMRound));
            this.yrn = System.Convert.ToDouble(Math.Round(Convert.ToDecimal(dblDebit * this.yrm), FrmMain.piDecimal, FrmMain.pMRound));

            // When ytz is checked, VAT is computed once on the whole net total using the header
            // rate. Otherwise it is the sum of the per-line VAT, scaled by yrm. The two methods
            // can differ by rounding.
            if (ytz.Checked)
            {
                if (checkBox1.Checked)
                {
                    this.yrk = System.Convert.ToDouble(Math.Round(Convert.ToDecimal(dblCredit * vatRate / 100), FrmMain.piDecimal, FrmMain.pMRound));
                }
                else
                {
                    this.yrk = System.Convert.ToDouble(Math.Round(Convert.ToDecimal(dblCredit - dblCredit / (1 + vatRate / 100)), FrmMain.piDecimal, FrmMain.pMRound));
                }
            }
            else
            {
                this.yrk = System.Convert.ToDouble(Math.Round(Convert.ToDecimal(vatAmt * this.yrm), FrmMain.piDecimal, FrmMain.pMRound));
            }

            // The VAT yrk is added to the grand total only when checkBox1 is checked, because
            // otherwise it already sits inside dblCredit. For example, 190 + 13.3 + 0 + 0 gives
            // 203.3.
            if (checkBox1.Checked)
            {
                this.yrh = System.Convert.ToDouble(Math.Round(Convert.ToDecimal(dblCredit + this.yrk + this.yrn + this.yro), FrmMain.piDecimal, FrmMain.pMRound));
            }
            else
            {
                this.yrh = System.Convert.ToDouble(Math.Round(Convert.ToDecimal(dblCredit + this.yrn + this.yro), FrmMain.piDecimal, FrmMain.pMRound));
            }
        }
        /// <summary>
        /// Fills the line at index yrf for the given product code from the yoi reader, picks a
        /// price, and adds component rows when the product's location value calls for it.
        /// </summary>
        void insertProduct(string code)
        {
            double price = 0; double stdPrice = 0; double qty = 0; double amount = 0;
            double piVATrate = 0; bool blnStatus = false; bool isLP = false;
            ypu[yrf].Row[bv.axad(4542)] = code;
            ypu[yrf].Row[bv.axad(53507)] = bv.axad(29791);
            ypu[yrf].Row[bv.axad(53559)] = bv.axad(4579);
            // The column that SetTotalAmount reads as the discount percent is seeded from the
            // header row.
            ypu[yrf].Row[bv.axad(16512)] = ytt[this.BindingContext[ytt].Position][bv.axad(20221)];
            // State 0 is ConnectionState.Closed, so the connection is opened only when it is not
            // already open.
            if ((int)FrmMain.ConnectionStd.State == 0)
            {
                FrmMain.ConnectionStd.Open();
            }
            yoi.Parameters[bv.axad(4542)].Value = code;
            ypp = yoi.ExecuteReader();
            int intPos;
            string psLocation = "";
            // An existing quantity marks a line that is being re-entered. Its quantity and price
            // are then kept, and only a zero or unreadable quantity gets the defaults below.
            try
            {
                qty = (double)ypu[yrf].Row[bv.axad(16602)];
            }
            catch
            {
            }
            while (ypp.Read())
            {
                try
                {
                    // The description source depends on FrmMain.pbIsNoPOSODesc first. After that,
                    // pbIsEngThai and psLanguage choose between two reader columns.
                    if (FrmMain.pbIsNoPOSODesc)
                    {
                        ypu[yrf].Row[bv.axad(4525)] = ypp[bv.axad(4525)];
                        ypu[yrf].Row[bv.axad(17936)] = ypp[bv.axad(59201)];
                    }
                    else
                    {
                    if (FrmMain.pbIsEngThai)
                    {
                        if (FrmMain.psLanguage == bv.axad(4583))
                        {
                            ypu[yrf].Row[bv.axad(4525)] = ypp[bv.axad(58531)];
                        }
                        else
                        {
                            ypu[yrf].Row[bv.axad(4525)] = ypp[bv.axad(59208)];
                        }
                    }
                    else
                    {
                        ypu[yrf].Row[bv.axad(4525)] = ypp[bv.axad(59208)];
                    }
                    }
                ypu[yrf].Row[bv.axad(19815)] = ypp[bv.axad(19815)];
                ypu[yrf].Row[bv.axad(19751)] = ypp[bv.axad(19751)];

                if (qty == 0.0)
                {
                    ypu[yrf].Row[bv.axad(16602)] = (object)1;
                    ypu[yrf].Row[bv.axad(18322)] = (object)1;
                    ypu[yrf].Row[bv.axad(18874)] = (object)1;
                }
                ypu[yrf].Row[bv.axad(18279)] = (object)FrmMain.pszLocation;
                    // The trimmed value is kept after the loop. It picks the unit column below and
                    // decides whether component rows are added.
                    psLocation = ypp[bv.axad(33108)].ToString().Trim();

                try
                {
                    isLP = (bool)ypp[bv.axad(85016)];
                }
                catch { }
                ypu[yrf].Row[bv.axad(33108)] = ypp[bv.axad(33108)];
                try
                {
                    // Which reader column supplies the unit depends on psLocation. Any failure
                    // here falls back to the Code of the first MiscTable in yst.
                    if(psLocation == bv.axad(64356) || psLocation == bv.axad(33145))
                    {
                        ypu[yrf].Row[bv.axad(18387)] = (object)ypp[bv.axad(18387)].ToString();
                    }else{
                        ypu[yrf].Row[bv.axad(18387)] = (object)ypp[bv.axad(58779)].ToString();
                    }
                }catch
                {
                    MiscTable tblClass = new MiscTable();
                    tblClass = (MiscTable)yst[0]; 
                    ypu[yrf].Row[bv.axad(18387)] = tblClass.Code;

                }

                // These optional reader values keep their defaults (0 or false) when they are
                // missing or cannot be parsed.
                try
                {
                    stdPrice = double.Parse(ypp[bv.axad(85014)].ToString());
                }
                catch
                {
                }
                try
                {
                    piVATrate = double.Parse(ypp[bv.axad(85005)].ToString());
                }
                catch
                {
                }
                try
                {
                    blnStatus = (bool)ypp[bv.axad(85055)];
                }
                catch
                {
                }
                try
                {
                    amount = double.Parse(ypp[bv.axad(33032)].ToString()); 
                }
                catch
                {
                }
                try
                {
                    ypu[yrf].Row[bv.axad(53722)] = (bool)ypp[bv.axad(53722)];
                }
                catch
                {
                    ypu[yrf].Row[bv.axad(53722)] = (bool)false;
                }
                try
                {
                    ypu[yrf].Row[bv.axad(53514)] = (bool)ypp[bv.axad(53514)];
                }
                catch
                {
                    ypu[yrf].Row[bv.axad(53514)] = (bool)false;
                }

                // An empty VAT rate on the header means the rate is looked up in yty by the
                // product's column. When Find returns -1, the line's rate is left as it was. A
                // header rate, when present, overrides the lookup for every line.
                if (string.IsNullOrEmpty(ytt[this.BindingContext[ytt].Position][bv.axad(17250)].ToString()))
                {
                    intPos = yty.Find(ypp[bv.axad(64448)].ToString().Trim());
                    if (intPos != -1)
                    {
                        ypu[yrf].Row[bv.axad(17250)] = yty[intPos][bv.axad(17250)];
                    }
                }
                else
                {
                    ypu[yrf].Row[bv.axad(17250)] = ytt[this.BindingContext[ytt].Position][bv.axad(17250)];
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }

            }
           
            ypp.Close();

            // yrz selects the price source. ysa uses the yok lookup keyed by code and a header
            // column. ysb uses the standard price. Any other value uses yoj, keyed by code, yrz
            // and the order date.
            if (this.yrz == this.ysa)
            {
                yok.Parameters[bv.axad(4542)].Value = code;
                yok.Parameters[bv.axad(18157)].Value = ytt[this.BindingContext[ytt].Position][bv.axad(18157)];
                try
                {
                    // A null or unparsable scalar throws and is caught, so price stays 0 and the
                    // standard price is used further down.
                    price = double.Parse(yok.ExecuteScalar().ToString());
                }
                catch
                {
                }
                // With FrmMain.pbIsLPDiscount on, a positive yok result goes into the discount
                // column instead, and the line is priced at the standard price.
                if (FrmMain.pbIsLPDiscount && price > 0.0)
                {
                    ypu[yrf].Row[bv.axad(16512)] = (object)price;
                    price = stdPrice;
                }
            }
            else if (yrz == ysb)
            {
                price = stdPrice;
            }
            else
            {
                yoj.Parameters[bv.axad(4542)].Value = code;
                yoj.Parameters[bv.axad(43905)].Value = yrz;
                yoj.Parameters[bv.axad(18471)].Value = this.dtpSODate.Value.Date;
                try
                {
                    price = double.Parse(yoj.ExecuteScalar().ToString());
                }
                catch
                {
                }
            }
            if (price == 0.0)
            {
                price = stdPrice;
            }

            // Only new lines get a price. It is written to two columns, one of which is the amount
            // that SetTotalAmount sums.
            if (qty == 0.0)
            {
                ypu[yrf].Row[bv.axad(18361)] = price;
                ypu[yrf].Row[bv.axad(18336)] = (object)price;
            }

            // When blnStatus is true, the column holds the VAT-inclusive amount, so 100 at 7
            // percent gives 107. Otherwise it holds the VAT rate itself.
            if (blnStatus)
            {
                ypu[yrf].Row[bv.axad(19774)] = (object)System.Math.Round((1.0 + piVATrate / 100.0) * amount, FrmMain.piDecimal, FrmMain.pMRound);
            }
            else
            {
                ypu[yrf].Row[bv.axad(19774)] = (object)piVATrate;
            }
            ypu[yrf].EndEdit();

            // For this location value, each yot row becomes a new line with zero price and amount.
            // The entered code is stored as its parent, and the product's isLP flag chooses the
            // location value.
            if (psLocation == bv.axad(18216))
            {
                yot.Parameters[bv.axad(4542)].Value = code;
                ypp = yot.ExecuteReader();
                while (ypp.Read())
                {
                    // AddNew moves the binding position to the new row. yrf is not changed here.
                    this.BindingContext[ypu].AddNew();
                    ypv = (DataRowView)this.BindingContext[ypu].Current;

                    ypv[bv.axad(4542)] = ypp[bv.axad(85033)];
                    ypv[bv.axad(4525)] = ypp[bv.axad(4525)];
                    ypv[bv.axad(16602)] = ypp[bv.axad(16602)];
                    ypv[bv.axad(53563)] = ypp[bv.axad(16602)];
                    ypv[bv.axad(18387)] = ypp[bv.axad(18387)];
                    ypv[bv.axad(18361)] = (object)0;
                    ypv[bv.axad(18336)] = (object)0;
                    if (isLP)
                    {
                        ypv[bv.axad(33108)] = (object)bv.axad(4577);
                    }
                    else
                    {
                        ypv[bv.axad(33108)] = (object)bv.axad(64267);
                    }
                    try
                    {
                        ypv[bv.axad(53514)] = (bool)ypp[bv.axad(53514)];
                    }
                    catch
                    {
                        ypv[bv.axad(53514)] = (bool)false;
                    }
                    ypv[bv.axad(33428)] = (object)code;
                    ypv[bv.axad(18279)] = (object)FrmMain.pszLocation;
                    ypv.EndEdit();
                }
                ypp.Close();
            }
            // The connection is closed whether or not it was open on entry.
            FrmMain.ConnectionStd.Close();
            this.yya.RefreshDataSource();
            this.yyw.RefreshDataSource();
            this.yrs = code;
        }
        /// <summary>
        /// The first change on a loaded record, when yqp is set and yqh and yqf are not, calls
        /// EditRecord and sets yqo.
        /// </summary>
        private void dteDateFr_ValueChanged(object sender, System.EventArgs e)
        {
            bool blnLoad = !yqh && !yqf && yqp;
            if (blnLoad)
            {
                EditRecord();
                yqo = true;
            }
            // When yqh or yqf is set, a delivery date two days before the order date is moved to
            // the order date. TimeSpan.Days truncates toward zero, so an earlier time on the same
            // day gives 0 and is left alone.
            if (yqh || yqf)
            {
                TimeSpan dayDiff = dtpSODeliveryDate.Value.Subtract(dtpSODate.Value);
                if (dayDiff.Days < 0)
                {
                    dtpSODeliveryDate.Value = dtpSODate.Value.Date;
                }
            }
        }
        /// <summary>
        /// Restores the report last chosen for this form, saved under the form's caption plus a
        /// suffix. FindString matches the first item that starts with the saved text; when there is
        /// no match, the first report is selected.
        /// </summary>
        private void loadLastReport()
        {
            String strRep = "";
            if (cbPayMode.Items.Count > 0)
            {
                strRep = yqe.GetLastReport(this.Text + bv.axad(85031));
                cbPayMode.SelectedIndex = cbPayMode.FindString(strRep);
                if (cbPayMode.SelectedIndex == -1)
                    cbPayMode.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// Does nothing when no report is selected.
        /// </summary>
        private void CreateNewReport()
        {
            if (cbPayMode.SelectedIndex == -1) 
                return;

            Cursor prevCursor = Cursors.WaitCursor;
            Cursor.Current = prevCursor;
            // The report is rebuilt and saved as the last choice only when the selected text
            // differs from zee. Otherwise the existing yoc is reused.
            if (zee != cbPayMode.Text)
            {
                zee = cbPayMode.Text;
                yqe.SaveLastReport(this.Text + bv.axad(85031), cbPayMode.Text);
                yoc = new XtraReport();
                // SelectedValue must parse as an int, which is passed to CreateReport.
                yqe.CreateReport(yoc, int.Parse(cbPayMode.SelectedValue.ToString()));
            }
            // The tag chooses both the data source and which of DoInventory or FillReportData prepares the data.
            String reportTag = yoc.Tag.ToString();
            if (reportTag == bv.axad(64398) || reportTag == bv.axad(64388))
            {
                DoInventory(false);
                yoc.DataSource = ywm;
                yoc.DataMember = bv.axad(64432);
            }
            else if (reportTag == bv.axad(85029) || reportTag == bv.axad(85200))
            {
                DoInventory(true);
                yoc.DataSource = ywm;
                yoc.DataMember = bv.axad(64432);
            }
            else if (reportTag == bv.axad(85233))
            {
                FillReportData(true);
                yoc.DataSource = yvn;
            }
            else
            {
                FillReportData(false);
                yoc.DataSource = yvn;
            }
            ReportPrintTool printTool = new ReportPrintTool(yoc);
            // Passing false builds the pages in the foreground before any dialog is shown.
            printTool.Report.CreateDocument(false);
            // yqv chooses printing through the print dialog over a preview, and the wait cursor is
            // reset before the dialog opens. The tool is disposed only after the modal dialog
            // returns.
            if (yqv)
            {
                Cursor.Current = Cursors.Default;
                printTool.PrintDialog();
            }
            else
            {
                printTool.ShowPreviewDialog();
            }
            printTool.Dispose();
        }
    }
}
