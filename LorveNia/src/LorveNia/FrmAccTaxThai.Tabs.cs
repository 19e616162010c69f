/*
 * Prints this form's tax reports and runs the tax calculator on its amount text boxes. Each show
 * method returns early when its combo box has no selection and sets a wait cursor. It then creates
 * a RepAccount, passes it to vka.CreateReport with the selected id, binds data chosen by the
 * report's Tag, renders the document, and prints or previews it depending on vje. Three of the
 * show methods clear and refill the one-row ReportTemplate, and checkString returns its result
 * through the fields vjj and vjk. Stored values go through FrmMain.ConnectionStd, which each
 * database method opens if it is closed and closes after its command.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Data.Common;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Serializing;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraNavBar;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;


namespace LorveNia
{
    public partial class FrmAccTaxThai : LorveNia.MDIForm
    {
        private void setDataFilter()
        {
            // Builds an extra filter clause, keeps it in vjl, and applies it after the fixed
            // "iPage =-1" prefix on both binding sources. Each fragment starts with " and " so it
            // can be appended to that prefix.
            string stmpD = "";
            string stmpT = "";
            stmpD = ccbTaxGroup.SelectedValue.ToString();
            // An empty selected value adds no group term. Example: group "3" with checkBox1 and
            // radioButton1 checked gives " and iGroup_Code= '3' and bNotTaxVend and iFlag=1".
            if (!string.IsNullOrEmpty(stmpD))
            {
                stmpT = " and iGroup_Code= '" + stmpD + "'";
            }
            if (checkBox1.Checked)
            {
                stmpT += " and bNotTaxVend";
            }

            // When vou is checked, no iFlag term is added. If none of the three radio buttons is
            // checked, iFlag=2 is used.
            if (vou.Checked)
            {
            }
            else if (radioButton2.Checked)
            {
                stmpT += " and iFlag=" + 0;
            }
            else if (radioButton1.Checked)
            {
                stmpT += " and iFlag=" + 1;
            }
            else
            {
                stmpT += " and iFlag=" + 2;
            }
            // Kept in vjl so that showAccTaxThai can apply the same clause to the PO_iPurchase_Tax
            // view.
            vjl = stmpT;
            tbTaxCalculationBindingSource.RowFilter = "iPage =-1" + vjl;
            tbTaxFormBindingSource.RowFilter = "iPage =-1" + vjl;
        }
        private void showAccTaxThai()
        {
            // Without a branch selection there is no id for CreateReport, so the method does
            // nothing.
            if (ccbBranchFind.SelectedIndex == -1) { return; }
            Cursor myCursor = Cursors.WaitCursor;
            Cursor.Current = myCursor;
            viq = new RepAccount();
            int id = int.Parse(ccbBranchFind.SelectedValue.ToString());
            vka.CreateReport(viq, id);
            String sTag = viq.Tag.ToString();
            // The report's Tag, set by CreateReport, decides which data source the report is bound
            // to.
            if (sTag == "List.50.1")
            {
                string sSortLeft = "sFinal_Code,dtDate";
                tbTaxCalculationBindingSource.Sort = sSortLeft;
                // Numbering must run while the sFinal_Code,dtDate sort is active, because index i
                // follows the current sort order. EndEdit commits each iCNum before the next row
                // is read. The later sort by iCNum then keeps the same order, because the numbers
                // are stored in the rows.
                for (int i = 0; i < tbTaxCalculationBindingSource.Count; i++)
                {
                    tbTaxCalculationBindingSource[i]["iCNum"] = i + 1;
                    tbTaxCalculationBindingSource[i].EndEdit();
                }
                tbTaxCalculationBindingSource.Sort = "iCNum";
                viq.DataSource = tbTaxCalculationBindingSource;
                viq.DataMember = tbTaxCalculationBindingSource.Table.TableName;
            }
            else
            {
                // Other templates bind to the PO_iPurchase_Tax default view with the same sort and
                // the vjl clause. vjl therefore holds whatever setDataFilter last built.
                dsAccount.Tables["PO_iPurchase_Tax"].DefaultView.Sort = "sFinal_Code,dtDate";
                dsAccount.Tables["PO_iPurchase_Tax"].DefaultView.RowFilter = "iPage =-1" + vjl;
                viq.DataSource = dsAccount.Tables["PO_iPurchase_Tax"].DefaultView;
                viq.DataMember = "PO_iPurchase_Tax";
            }
            string x = dateSEARCHFS.Value.ToShortDateString();
            viq.agva.Text = FrmMain.GetMonth(dateSEARCHFS.Value.Month, FrmMain.psLanguage);
            // The year is taken as the last four characters of the short date string. This gives
            // the year only when the culture's short date pattern ends with a four-digit year.
            viq.agvb.Text = x.Substring(x.Length - 4, 4);
            FrmMain.SetRepAccount(viq);
            ReportPrintTool myTool = new ReportPrintTool(viq);
            // The pages are built before either dialog opens. When vje is set, the cursor is reset
            // and the print dialog is shown; otherwise the preview is shown.
            myTool.Report.CreateDocument(false);
            if (vje)
            {
                Cursor.Current = Cursors.Default;
                myTool.PrintDialog();
            }
            else
            {
                myTool.ShowPreviewDialog();
            }
            // Disposed only after the modal dialog has returned.
            myTool.Dispose();
        }
        private void showVendorGroup()
        {
            if (ccbTAXGROUP.SelectedIndex == -1) { return; }
            Cursor myCursor = Cursors.WaitCursor;
            Cursor.Current = myCursor;
            viq = new RepAccount();
            if (ReportTemplate.Count > 0)
            {
                // Clearing before AddNew keeps the new row as the only row, at index 0, which
                // every assignment below addresses.
                ReportTemplate.Table.Clear();
            }
            ReportTemplate.AddNew();
            // Each checkString call overwrites vjj and vjk, so each pair of assignments must
            // directly follow its own call. Example: "1234.5" puts "1234" in iRistNo_I1 and "50"
            // in iRistNo_I2.
            checkString(vkw.Text);
            ReportTemplate[0]["iRistNo_I1"] = vjj;
            ReportTemplate[0]["iRistNo_I2"] = vjk;
            checkString(ccbVatGroup.Text);
            ReportTemplate[0]["isno"] = vjj;
            ReportTemplate[0]["ipsno"] = vjk;
            checkString(ccbBaht.Text);
            ReportTemplate[0]["siid"] = vjj;
            ReportTemplate[0]["sipid"] = vjk;
            checkString(ccbBaht8.Text);
            ReportTemplate[0]["iss1"] = vjj;
            ReportTemplate[0]["ipss1"] = vjk;
            checkString(tbVoucher.Text);
            ReportTemplate[0]["iHNameAss1"] = vjj;
            ReportTemplate[0]["ipHNameAss"] = vjk;
            checkString(tffDocNumber.Text);
            ReportTemplate[0]["iHRole1"] = vjj;
            ReportTemplate[0]["ipHRole"] = vjk;
            checkString(tffProvider.Text);
            ReportTemplate[0]["iCompany1"] = vjj;
            ReportTemplate[0]["iCompany2"] = vjk;
            checkString(tffOtherBaht.Text);
            ReportTemplate[0]["iAddress1"] = vjj;
            ReportTemplate[0]["iAddress2"] = vjk;
            checkString(tffAmount1.Text);
            ReportTemplate[0]["iAddress3"] = vjj;
            ReportTemplate[0]["iAddress4"] = vjk;
            checkString(tffAmount2.Text);
            ReportTemplate[0]["iFax1"] = vjj;
            ReportTemplate[0]["iFax2"] = vjk;
            checkString(tffAmount3.Text);
            ReportTemplate[0]["iTel1"] = vjj;
            ReportTemplate[0]["iTel2"] = vjk;
            checkString(tffAmount4.Text);
            ReportTemplate[0]["iEmail1"] = vjj;
            ReportTemplate[0]["iEmail2"] = vjk;
            checkString(tffAmount5.Text);
            ReportTemplate[0][bv.axad(349611)] = vjj;
            ReportTemplate[0][bv.axad(349602)] = vjk;
            checkString(tffAmount6.Text);
            ReportTemplate[0][bv.axad(349605)] = vjj;
            ReportTemplate[0][bv.axad(349276)] = vjk;
            checkString(tffAmount7.Text);
            ReportTemplate[0][bv.axad(349271)] = vjj;
            ReportTemplate[0][bv.axad(349262)] = vjk;
            checkString(tffAmount8.Text);
            ReportTemplate[0][bv.axad(349428)] = vjj;
            ReportTemplate[0][bv.axad(349423)] = vjk;
            // tffAmount9 is copied as raw text, not split into whole and fractional parts.
            ReportTemplate[0][bv.axad(18436)] = tffAmount9.Text;
            ReportTemplate[0]["sdnm"] = dateTaxDate.Value.ToLongDateString();
            ReportTemplate[0]["isyear"] = dateACVoucherDate.Value.Date;
            // iWriteN gets vka.StrNumber of tffAmount3 when that box parses to a nonzero value.
            // Otherwise it uses tffAmount4, and if both are zero or unparsable it is set to an
            // empty string. After computeTax, at most one of these two boxes is nonzero. For
            // example, a balance of 150 fills tffAmount3.
            double nValue = 0;

            try
            {
                nValue = Double.Parse(tffAmount3.Text);
            }
            catch
            {
                nValue = 0;
            }
            if (nValue != 0)
            {
                ReportTemplate[0]["iWriteN"] = vka.StrNumber(tffAmount3.Text);
            }
            else
            {
                try
                {
                    nValue = Double.Parse(tffAmount4.Text);
                }
                catch
                {
                    nValue = 0;
                }
                if (nValue != 0)
                {
                    ReportTemplate[0]["iWriteN"] = vka.StrNumber(tffAmount4.Text);
                }
                else
                {
                    ReportTemplate[0]["iWriteN"] = "";
                }

            }
            // Same fallback for iUnder_Taxs, trying tffAmount7 first and then tffAmount8.
            try
            {
                nValue = Double.Parse(tffAmount7.Text);
            }
            catch
            {
                nValue = 0;
            }
            if (nValue != 0)
            {
                ReportTemplate[0]["iUnder_Taxs"] = vka.StrNumber(tffAmount7.Text);
            }
            else
            {
                try
                {
                    nValue = Double.Parse(tffAmount8.Text);
                }
                catch
                {
                    nValue = 0;
                }
                if (nValue != 0)
                {
                    ReportTemplate[0]["iUnder_Taxs"] = vka.StrNumber(tffAmount8.Text);
                }
                else
                {
                    ReportTemplate[0]["iUnder_Taxs"] = "";
                }
            }

            // The row edit is committed before the report is bound to ReportTemplate.
            ReportTemplate[0].EndEdit();

            // Here the report layout comes from ccbTAXGROUP, and the data source is always the
            // template row.
            vka.CreateReport(viq, int.Parse(ccbTAXGROUP.SelectedValue.ToString()));
            viq.DataSource = ReportTemplate;
            viq.DataMember = ReportTemplate.Table.TableName;

            ReportPrintTool myTool = new ReportPrintTool(viq);
            myTool.Report.CreateDocument(false);
            if (vje)
            {
                Cursor.Current = Cursors.Default;
                myTool.PrintDialog();
            }
            else
            {
                myTool.ShowPreviewDialog();
            }
            myTool.Dispose();
        }
        private void showASinglePayment()
        {
            if (ccbTAXGROUP1.SelectedIndex == -1) { return; }
            Cursor myCursor = Cursors.WaitCursor;
            Cursor.Current = myCursor;
            // Stores tbBL and tffTaxWht3 before the report is built, whichever template is chosen.
            savePaymentValues();
            viq = new RepAccount();
            int id = int.Parse(ccbTAXGROUP1.SelectedValue.ToString());
            vka.CreateReport(viq, id);
            String sTag = viq.Tag.ToString();
            // The "List.50.7" template gets a single summary row. Any other template is bound
            // directly to the TaxReport rows.
            if (sTag == "List.50.7")
            {
                if (ReportTemplate.Count > 0)
                {
                    ReportTemplate.Table.Clear();
                }
                ReportTemplate.AddNew();
                checkString(tbBLAmount.Text);
                ReportTemplate[0]["iRistNo_I1"] = vjj;
                ReportTemplate[0]["iRistNo_I2"] = vjk;
                checkString(tbBLcustomerName.Text);
                ReportTemplate[0]["isno"] = vjj;
                ReportTemplate[0]["ipsno"] = vjk;
                checkString(tbTaxVoucher3.Text);
                ReportTemplate[0]["siid"] = vjj;
                ReportTemplate[0]["sipid"] = vjk;
                checkString(tbBLvatSeq.Text);
                ReportTemplate[0]["iss1"] = vjj;
                ReportTemplate[0]["ipss1"] = vjk;
                ReportTemplate[0][bv.axad(18436)] = tbBL.Text;
                ReportTemplate[0][bv.axad(4525)] = tffTaxWht3.Text;
                ReportTemplate[0]["sdnm"] = dateblDate.Value.ToLongDateString();
                ReportTemplate[0]["isyear"] = dateACVoucherDate.Value.Date;
                // Stores the row counts of Bank and TaxReport as strings in the summary row.
                ReportTemplate[0]["iCount1"] = Bank.Count.ToString();
                ReportTemplate[0]["iCount2"] = TaxReport.Count.ToString();

                ReportTemplate[0].EndEdit();

                viq.DataSource = ReportTemplate;
                viq.DataMember = ReportTemplate.Table.TableName;

            }
            else
            {
                viq.DataSource = TaxReport;
                viq.DataMember = TaxReport.Table.TableName;
            }
            ReportPrintTool myTool = new ReportPrintTool(viq);
            myTool.Report.CreateDocument(false);
            if (vje)
            {
                Cursor.Current = Cursors.Default;
                myTool.PrintDialog();
            }
            else
            {
                myTool.ShowPreviewDialog();
            }
            myTool.Dispose();
        }
        private void showxOneFile1()
        {
            if (ccbTAXGROUP2.SelectedIndex == -1) { return; }
            Cursor myCursor = Cursors.WaitCursor;
            Cursor.Current = myCursor;
            // BuildFilingForm runs before the report is created, on every path through this
            // method.
            BuildFilingForm();
            viq = new RepAccount();
            int id = int.Parse(ccbTAXGROUP2.SelectedValue.ToString());
            vka.CreateReport(viq, id);
            String sTag = viq.Tag.ToString();
            if (sTag == "List.50.7")
            {
                if (ReportTemplate.Count > 0)
                {
                    ReportTemplate.Table.Clear();
                }
                ReportTemplate.AddNew();
                checkString(tbSRPTaxWht.Text);
                ReportTemplate[0]["iRistNo_I1"] = vjj;
                ReportTemplate[0]["iRistNo_I2"] = vjk;
                checkString(tbSRPAmount.Text);
                ReportTemplate[0]["isno"] = vjj;
                ReportTemplate[0]["ipsno"] = vjk;
                checkString(tbSRPcustomerName.Text);
                ReportTemplate[0]["siid"] = vjj;
                ReportTemplate[0]["sipid"] = vjk;
                checkString(tbSRPTaxVoucher.Text);
                ReportTemplate[0]["iss1"] = vjj;
                ReportTemplate[0]["ipss1"] = vjk;
                ReportTemplate[0][bv.axad(18436)] = tbSRPvatSeq.Text;
                ReportTemplate[0][bv.axad(4525)] = tffTaxWht2.Text;
                ReportTemplate[0]["sdnm"] = dateSRPblDate.Value.ToLongDateString();
                ReportTemplate[0]["isyear"] = dateACVoucherDate.Value.Date;
                ReportTemplate[0]["iCount1"] = Bank.Count.ToString();
                ReportTemplate[0]["iCount2"] = TaxReport.Count.ToString();
                // TryParse leaves 0 on failure, so iWriteN is filled only for a positive voucher
                // value. Otherwise the column is never assigned on the fresh row.
                double nValue = 0;
                Double.TryParse(tbSRPTaxVoucher.Text, out nValue);
                if (nValue > 0)
                {
                    ReportTemplate[0]["iWriteN"] = vka.StrNumber(tbSRPTaxVoucher.Text);
                }

                ReportTemplate[0].EndEdit();

                viq.DataSource = ReportTemplate;
                viq.DataMember = ReportTemplate.Table.TableName;

            }
            else
            {
                viq.DataSource = TaxReport;
                viq.DataMember = TaxReport.Table.TableName;
            }
            ReportPrintTool myTool = new ReportPrintTool(viq);
            myTool.Report.CreateDocument(false);
            if (vje)
            {
                Cursor.Current = Cursors.Default;
                myTool.PrintDialog();
            }
            else
            {
                myTool.ShowPreviewDialog();
            }
            myTool.Dispose();
        }
        private void TabPageAllAccount_Paint(object sender, PaintEventArgs e)
        {
            vka.PaintTab(sender, e);
        }
        private void TabPageTax(object sender, EventArgs e)
        {
            // All sixteen amount boxes are reset first, and loadTaxValues then overwrites
            // tffAmount2 and tffAmount9 with stored values.
            clearValues();
            // The filter is applied only when both sources currently show no rows, so switching
            // back to this tab keeps an existing filter.
            if (tbTaxCalculationBindingSource.Count == 0 && tbTaxFormBindingSource.Count == 0)
            {
                setDataFilter();
            }
            showCombo();
            loadTaxValues();
        }
        private void btnCalculate_Click(object sender, EventArgs e)
        {
            // Computes the result boxes and then stores tffAmount4 and tffAmount9 through
            // saveTaxValues.
            computeTax();
            saveTaxValues();
        }
        private TextBox[] getAmountBoxes()
        {
            // Sixteen boxes in a fixed order. tffAmount9 is not included, so clearValues and
            // formatValues leave it unchanged.
            return new TextBox[] { vkw, ccbVatGroup, ccbBaht, ccbBaht8, tbVoucher, tffDocNumber, tffProvider, tffOtherBaht, tffAmount1, tffAmount2, tffAmount3, tffAmount4, tffAmount5, tffAmount6, tffAmount7, tffAmount8 };
        }
        /// <summary>
        /// Any parse failure yields 0. As a side effect, the box is rewritten in two-decimal form,
        /// so "12.5" becomes "12.50" and "abc" becomes "0.00".
        /// </summary>
        private double readAmount(TextBox txtAmount)
        {
            double nValue = 0;
            try
            {
                nValue = Double.Parse(txtAmount.Text);
            }
            catch
            {
                nValue = 0;
            }
            txtAmount.Text = nValue.ToString("0.00");
            return nValue;
        }
        private void formatValues()
        {
            foreach (TextBox txtAmount in getAmountBoxes())
            {
                readAmount(txtAmount);
            }
        }
        private void clearValues()
        {
            double nValue = 0;
            foreach (TextBox txtAmount in getAmountBoxes())
            {
                txtAmount.Text = nValue.ToString("0.00");
            }
        }
        /// <summary>
        /// Worked example: vkw 1000, ccbVatGroup 300 and ccbBaht 200 give ccbBaht8 500. tbVoucher
        /// 70 minus tffProvider 100 gives -30, so tffAmount1 is 30 and tffOtherBaht is 0.
        /// Subtracting tffAmount2 20 gives -50, so tffAmount4 is 50 and tffAmount3 is 0. Adding
        /// tffAmount5 80 and tffAmount6 0 gives 30, so tffAmount7 is 30.
        /// </summary>
        private void computeTax()
        {
            double nZero = 0;
            double nValue1 = readAmount(vkw);
            double nValue2 = readAmount(ccbVatGroup);
            double nValue3 = readAmount(ccbBaht);
            double nBalance = nValue1 - nValue2 - nValue3;
            ccbBaht8.Text = nBalance.ToString("0.00");

            // tffDocNumber is only reformatted here; its value takes no part in the calculation.
            readAmount(tffDocNumber);
            nValue1 = readAmount(tbVoucher);
            nValue2 = readAmount(tffProvider);
            double nNet = nValue1 - nValue2;
            // Each result pair shows a positive value in the first box and the negated negative
            // value in the second; a zero result goes to the second branch.
            if (nNet > 0)
            {
                tffOtherBaht.Text = nNet.ToString("0.00");
                tffAmount1.Text = nZero.ToString("0.00");
            }
            else
            {
                tffAmount1.Text = (nNet * -1).ToString("0.00");
                tffOtherBaht.Text = nZero.ToString("0.00");
            }

            nValue1 = readAmount(tffAmount2);
            nBalance = nNet - nValue1;
            if (nBalance > 0)
            {
                tffAmount3.Text = nBalance.ToString("0.00");
                tffAmount4.Text = nZero.ToString("0.00");
            }
            else
            {
                tffAmount4.Text = (nBalance * -1).ToString("0.00");
                tffAmount3.Text = nZero.ToString("0.00");
            }

            nValue1 = readAmount(tffAmount5);
            nValue2 = readAmount(tffAmount6);
            nNet = nBalance + nValue1 + nValue2;
            // When both adjustments are zero, the last pair is zeroed and the balance is not
            // carried into tffAmount7 or tffAmount8.
            if (nValue1 == 0 & nValue2 == 0)
            {
                tffAmount7.Text = nZero.ToString("0.00");
                tffAmount8.Text = nZero.ToString("0.00");
                return;
            }
            if (nNet > 0)
            {
                tffAmount7.Text = nNet.ToString("0.00");
                tffAmount8.Text = nZero.ToString("0.00");
            }
            else
            {
                tffAmount8.Text = (nNet * -1).ToString("0.00");
                tffAmount7.Text = nZero.ToString("0.00");
            }
        }
        private string findValue(string sKey)
        {
            // A Find result of -1 means no match, and the method then returns an empty string.
            int nIndex = Customer.Find(sKey);
            if (nIndex != -1)
            {
                return Customer[nIndex][bv.axad(4525)].ToString().Trim();
            }
            return "";
        }
        /// <summary>
        /// Splits an amount into a whole part in vjj and a two-digit fraction in vjk, from its
        /// two-decimal text. "-3.2" gives "-3" and "20", and unparsable text gives "0" and "00".
        /// The last three characters are treated as a one-character separator plus two digits.
        /// </summary>
        private void checkString(string sValue)
        {
            double nValue = 0;
            string stmp = "";
            try 
            {
                nValue = Double.Parse(sValue);
            }
            catch 
            {
                nValue = 0;
            }
            stmp = nValue.ToString("0.00");
            vjj = stmp.Substring(0, stmp.Length - 3);
            vjk = stmp.Substring(stmp.Length - 2, 2);
        }
        private void txtsCBook_Name2_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Down or Return moves focus forward, and Up moves it back. Any other key is passed
            // through unchanged.
            Boolean myChk = e.KeyCode == Keys.Down | e.KeyCode == Keys.Return;
            if (myChk)
            {
                this.ProcessTabKey(true);
                return;
            }
            if (e.KeyCode == Keys.Up)
            {
                this.ProcessTabKey(false);
            }
        }
        private void showCombo()
        {
            // Each combo is preselected by exact display text. If no item matches, FindStringExact
            // returns -1, which clears the selection, and the matching show method then returns
            // early.
            int ncbo = ccbTAXGROUP.Items.Count;
            if (ncbo > 0)
            {
                ccbTAXGROUP.SelectedIndex = ccbTAXGROUP.FindStringExact(bv.axad(775509));
            }
            if (ccbTAXGROUP1.Items.Count > 0)
            {
                ccbTAXGROUP1.SelectedIndex = ccbTAXGROUP1.FindStringExact(bv.axad(775489));
            }
            if (ccbTAXGROUP2.Items.Count > 0)
            {
                ccbTAXGROUP2.SelectedIndex = ccbTAXGROUP2.FindStringExact(bv.axad(775535));
            }
        }
        /// <summary>
        /// Every returned row is read, so the values from the last row are the ones left in
        /// tffAmount2 and tffAmount9.
        /// </summary>
        private void loadTaxValues()
        {
            OdbcCommand myCommand = new OdbcCommand();
            myCommand.Connection = FrmMain.ConnectionStd;
            myCommand.CommandText = bv.axad(775444);
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            vix = myCommand.ExecuteReader();
            while (vix.Read())
            {
                tffAmount2.Text = vix[bv.axad(336483)].ToString().Trim();
                tffAmount9.Text = vix[bv.axad(336408)].ToString().Trim();
            }
            // The connection is closed after each command, whatever its state was before.
            FrmMain.ConnectionStd.Close();
        }
        private void saveTaxValues()
        {
            OdbcCommand myCommand = new OdbcCommand();
            myCommand.Connection = FrmMain.ConnectionStd;
            // Single quotes in the box text are doubled so the text can sit inside single-quoted
            // literals in the command.
            myCommand.CommandText = bv.axad(775634) + tffAmount4.Text.Replace("'", "''") + bv.axad(775665) + tffAmount9.Text.Replace("'", "''") + bv.axad(775654);
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            myCommand.ExecuteNonQuery();
            FrmMain.ConnectionStd.Close();
        }
        /// <summary>
        /// Fills tbBL and tffTaxWht3, the two boxes that savePaymentValues writes back. As in
        /// loadTaxValues, the last row read wins.
        /// </summary>
        private void loadPaymentValues()
        {
            OdbcCommand myCommand = new OdbcCommand();
            myCommand.Connection = FrmMain.ConnectionStd;
            myCommand.CommandText = bv.axad(775572);
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            vix = myCommand.ExecuteReader();
            while (vix.Read())
            {
                tbBL.Text = vix[bv.axad(336401)].ToString().Trim();
                tffTaxWht3.Text = vix[bv.axad(336398)].ToString().Trim();
            }
            FrmMain.ConnectionStd.Close();
        }
        private void savePaymentValues()
        {
            OdbcCommand myCommand = new OdbcCommand();
            myCommand.Connection = FrmMain.ConnectionStd;
            // Writes tbBL and tffTaxWht3 with quotes doubled in the same way as saveTaxValues,
            // using the same closing fragment.
            myCommand.CommandText = bv.axad(775250) + tbBL.Text.Replace("'", "''") + bv.axad(775281) + tffTaxWht3.Text.Replace("'", "''") + bv.axad(775654);
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            myCommand.ExecuteNonQuery();
            FrmMain.ConnectionStd.Close();
        }
    }
}
