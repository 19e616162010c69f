/*
 * Loads and saves company identity and address fields in the MyCompanyPro1 table, and builds this
 * form's detail tax report, all through the shared ODBC connection FrmMain.ConnectionStd. Every
 * method that uses that connection opens it only if it is closed and closes it afterwards, except
 * AddCompanyPP30, which only closes it and so needs it already open. SumDetail loads two queries
 * for a date range into one Bank table and fills each bank row's tax ID from dv121. It then packs
 * the bank rows six to a report row in tab121AV121 and adds page numbering and running totals.
 * Sumin totals amounts and VAT from myDV and myDV2 into text boxes, and the two summary buttons
 * fetch company details before building their reports.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;


namespace LorveNia
{
    public partial class FrmAccTaxThai : MDIForm
    {
        /// <summary>
        /// Reads every row of MyCompanyPro1 and writes the trimmed CompID and CompName into the two
        /// text boxes. Each row overwrites the last, so with several rows the last one read wins,
        /// and with no rows the boxes keep their old text. The reader goes into the form field
        /// rdrTmp, and the shared connection is closed at the end whether or not it was open on
        /// entry.
        /// </summary>
        private void GetCompanyIDR()
        {
            OdbcCommand cmdTmp1 = new OdbcCommand();
            cmdTmp1.Connection = FrmMain.ConnectionStd;
            cmdTmp1.CommandText = "Select * from MyCompanyPro1";
            // Opening only when Closed avoids the exception Open raises on a connection that is
            // already open; the same check recurs in the other methods.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            rdrTmp = cmdTmp1.ExecuteReader();
            while (rdrTmp.Read())
            {
                txtCompanyID.Text = rdrTmp["CompID"].ToString().Trim();
                txtCompanyName.Text = rdrTmp["CompName"].ToString().Trim();
            }
            FrmMain.ConnectionStd.Close();
        }

        /// <summary>
        /// Writes the two text boxes back to the MyCompanyPro1 row whose SiteComp is '1'; if no row
        /// matches, ExecuteNonQuery changes nothing and raises no error.
        /// </summary>
        private void AddCompanyIDR()
        {
            OdbcCommand cmdTmp1 = new OdbcCommand();
            cmdTmp1.Connection = FrmMain.ConnectionStd;
            cmdTmp1.CommandText = "Update MyCompanyPro1 Set CompID=?,CompName=? " +
                            " WHERE  SiteComp='1'";
            // ODBC binds ? placeholders by position, not by name, so parameters must be added in
            // the order CompID and CompName appear in the SQL; the @ names are only labels.
            cmdTmp1.Parameters.AddWithValue("@CompID", txtCompanyID.Text);
            cmdTmp1.Parameters.AddWithValue("@CompName", txtCompanyName.Text);
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            cmdTmp1.ExecuteNonQuery();
            FrmMain.ConnectionStd.Close();
        }

        /// <summary>
        /// Fills the six address boxes, each from its own scalar query on MyCompanyPro1.
        /// ExecuteScalar returns the first column of the first row, so with several rows only the
        /// first is used. With no rows it returns null, ToString throws, the empty catch swallows
        /// it, and that box keeps its previous text. A DBNull value becomes an empty string.
        /// </summary>
        private void GetCompanyPP30()
        {
            OdbcCommand cmdTmp2 = new OdbcCommand();
            cmdTmp2.Connection = FrmMain.ConnectionStd;
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            // Two columns are selected, but ExecuteScalar returns only the first, so
            // txtCompanyAddress1 gets CompAddressNo and CompAddressVillage is not shown.
            cmdTmp2.CommandText = "Select CompAddressNo,CompAddressVillage from MyCompanyPro1";
            try
            {
                txtCompanyAddress1.Text = cmdTmp2.ExecuteScalar().ToString();
            }
            catch
            {
            }

            // Each query sits in its own try, so one failing column still leaves the other boxes
            // loaded.
            cmdTmp2.CommandText = "Select CompAddressMooban from MyCompanyPro1";
            try
            {
                txtCompanyAddress2.Text = cmdTmp2.ExecuteScalar().ToString();
            }
            catch
            {
            }

            cmdTmp2.CommandText = "Select CompAddressStreet from MyCompanyPro1";
            try
            {
                txtCompanyAddress3.Text = cmdTmp2.ExecuteScalar().ToString();
            }
            catch
            {
            }

            cmdTmp2.CommandText = "Select CompAddressTumbol from MyCompanyPro1";
            try
            {
                txtCompanyAddress4.Text = cmdTmp2.ExecuteScalar().ToString();
            }
            catch
            {
            }

            cmdTmp2.CommandText = "Select CompAddressAmpher from MyCompanyPro1";
            try
            {
                txtCompanyAddress5.Text = cmdTmp2.ExecuteScalar().ToString();
            }
            catch
            {
            }

            cmdTmp2.CommandText = "Select CompAddressProvince from MyCompanyPro1";
            try
            {
                txtCompanyAddress6.Text = cmdTmp2.ExecuteScalar().ToString();
            }
            catch
            {
            }
            FrmMain.ConnectionStd.Close();
        }

        /// <summary>
        /// Saves the six address boxes with one UPDATE per column. The statements have no WHERE
        /// clause, so each one sets that column on every row of MyCompanyPro1. The connection is
        /// not opened here: it must already be open when this runs, or the first ExecuteNonQuery
        /// throws. It is closed at the end.
        /// </summary>
        private void AddCompanyPP30()
        {
            OdbcCommand cmdTmp3 = new OdbcCommand();
            cmdTmp3.Connection = FrmMain.ConnectionStd;

            cmdTmp3.CommandText = "Update MyCompanyPro1 Set CompAddressNo=?";
            cmdTmp3.Parameters.AddWithValue("@CompAddressNo", txtCompanyAddress1.Text);
            cmdTmp3.ExecuteNonQuery();

            // Clearing is required because the command is reused and ODBC binds by position:
            // without it, the previous parameter would stay first and be bound to the single ?.
            cmdTmp3.Parameters.Clear();
            cmdTmp3.CommandText = "Update MyCompanyPro1 Set CompAddressMooban=?";
            cmdTmp3.Parameters.AddWithValue("@CompAddressMooban", txtCompanyAddress2.Text);
            cmdTmp3.ExecuteNonQuery();

            cmdTmp3.Parameters.Clear();
            cmdTmp3.CommandText = "Update MyCompanyPro1 Set CompAddressStreet=?";
            cmdTmp3.Parameters.AddWithValue("@CompAddressStreet", txtCompanyAddress3.Text);
            cmdTmp3.ExecuteNonQuery();

            cmdTmp3.Parameters.Clear();
            cmdTmp3.CommandText = "Update MyCompanyPro1 Set CompAddressTumbol=?";
            cmdTmp3.Parameters.AddWithValue("@CompAddressTumbol", txtCompanyAddress4.Text);
            cmdTmp3.ExecuteNonQuery();

            cmdTmp3.Parameters.Clear();
            cmdTmp3.CommandText = "Update MyCompanyPro1 Set CompAddressAmpher=?";
            cmdTmp3.Parameters.AddWithValue("@CompAddressAmpher", txtCompanyAddress5.Text);
            cmdTmp3.ExecuteNonQuery();

            cmdTmp3.Parameters.Clear();
            cmdTmp3.CommandText = "Update MyCompanyPro1 Set CompAddressProvince=?";
            cmdTmp3.Parameters.AddWithValue("@CompAddressProvince", txtCompanyAddress6.Text);
            cmdTmp3.ExecuteNonQuery();
            FrmMain.ConnectionStd.Close();
        }

        /// <summary>
        /// Copies the date part of dtpDateDetail, with the time set to midnight, into dtpFrmDetail
        /// each time this handler fires.
        /// </summary>
        private void dtpFromDetail_ValueChanged(object sender, EventArgs e)
        {
            dtpFrmDetail.Value = dtpDateDetail.Value.Date;
        }

        /// <summary>
        /// Copies the date part of dtpToSummary into dtpFrmSummary; Value.Date drops the time of
        /// day.
        /// </summary>
        private void dtpToDetail_ValueChanged(object sender, EventArgs e)
        {
            dtpFrmSummary.Value = dtpToSummary.Value.Date;
        }

        /// <summary>
        /// Totals two views into five text boxes. In myDV2, rows with zero VAT add their DrAmount
        /// to one total, rows with nonzero VAT add it to another, and all VAT is summed. In myDV,
        /// DrAmount and VatAmount are summed straight. Example: myDV2 rows (100, VAT 7) and (50,
        /// VAT 0) give txtDR1 100.00, txtDR2 50.00 and txtCR1 7.00.
        /// </summary>
        private void Sumin()
        {
            double myDR=0;
            double myDR2 = 0;

            double myCR2 = 0;
            double myCR=0;
            double myCR1=0;
            double myAmount=0;
            double myVat=0;
            for (int j = 0; j < myDV2.Count; j++)
            {
                // Reset for each row so a failed read counts as 0 instead of carrying over the
                // previous row's value.
                myAmount=0;
                myVat=0;
                try
                {
                    // The cast unboxes, so it succeeds only when the cell holds a double; DBNull
                    // or another numeric type throws, and the value stays 0.
                    myAmount = (double)myDV2[j]["DrAmount"];
                }
                catch
                {
                }
                try
                {
                    myVat = (double)myDV2[j]["VatAmount"];
                }
                catch
                {
                }
                 // A row whose VAT is missing or unreadable is counted as zero-VAT here, since
                 // myVat stayed 0.
                 if (myVat == 0)
                {
                     myCR2 = myCR2 + myAmount;
                }
                 else
                 {
                     myCR1 = myCR1 + myAmount;
                 }
                 myCR = myCR + myVat;
            }
            for (int j = 0; j < myDV.Count; j++)
            {
                myAmount=0;
                myVat=0;
                try
                {
                    myAmount = (double)myDV[j]["DrAmount"];
                }
                catch
                {
                }
                myDR = myDR + myAmount;
                try
                {
                    myVat = (double)myDV[j]["VatAmount"];
                }
                catch
                {
                }
                myDR2 = myDR2 + myVat;
            }
            txtDR1.Text = myCR1.ToString("#,##0.00");
            txtDR2.Text = myCR2.ToString("#,##0.00");
            // Format #,##0.00 groups thousands and keeps two decimals, so 1234.5 becomes 1,234.50.
            // txtCR1 shows the VAT total of myDV2, while txtCR2 below shows the VAT total of myDV.
            txtCR1.Text = myCR.ToString("#,##0.00");
            txtDRAmount.Text = myDR.ToString("#,##0.00");
            txtCR2.Text = myDR2.ToString("#,##0.00");
        }

        /// <summary>
        /// Builds the detail report. It loads the Bank table for the chosen date range and fills
        /// each bank row's tax description, tax ID and branch from dv121. It then packs the rows
        /// six at a time into report rows of tab121AV121, stamps every report row with numbering,
        /// company fields and running totals, and shows the grand totals in text boxes.
        /// </summary>
        private void SumDetail()
        {
            // Both tables are emptied first so rows from an earlier run do not remain alongside
            // the new ones.
            dsCommon.BankDataTable myA22 = dsC.Bank;
            myA22.Clear();
            dsCommon.TaxReportDataTable tab121 = dsC.TaxReport;
            tab121.Clear();

            DateTime tt1 = dtpFromDetail.Value;
            DateTime tt2;
            // Round-tripping through ToShortDateString in the current culture drops the time of
            // day, leaving midnight of the chosen start date.
            tt1 = DateTime.Parse(tt1.ToShortDateString());
            tt2 = DateTime.Parse(dtpToDetail.Value.ToShortDateString());
            // The end bound moves to midnight of the following day; an end date of the 15th gives
            // the start of the 16th, so times during the last chosen day still fall before it.
            tt2 = tt2.AddDays(1);

            // These indexers need cmdTmp and cmd2 to already hold parameters with these names, or
            // they throw; TaxReport is set to true on both commands.
            cmdTmp.Parameters["@dateX1"].Value = tt1;
            cmdTmp.Parameters["@dateX2"].Value = tt2;
            cmdTmp.Parameters["@TaxReport"].Value = true;

            cmd2.Parameters["@dateX1"].Value = tt1;
            cmd2.Parameters["@dateX2"].Value = tt2;
            cmd2.Parameters["@TaxReport"].Value = true;

            if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            try
            {
                // Both readers load into the same Bank table, so rows from the two queries are
                // combined; if a query fails, the error is shown and no report is built.
                this.dsC.Bank.Load(cmdTmp.ExecuteReader());
            }
            catch (Exception ex)
            {
                // The connection is closed before the message box, so it is not held open while
                // the dialog waits, and the method returns without building any report rows.
                FrmMain.ConnectionStd.Close();
                MessageBox.Show(ex.Message);
                return;
            }
            try
            {
                this.dsC.Bank.Load(cmd2.ExecuteReader());
            }
            catch (Exception ex)
            {
                // If only this second query fails, rows already loaded by the first stay in Bank,
                // but the report is still not built.
                FrmMain.ConnectionStd.Close();
                MessageBox.Show(ex.Message);
                return;
            }
            FrmMain.ConnectionStd.Close();
            // radioButton3 is a plain number used as a scratch value when parsing totals; dsc
            // holds the VAT of the bank row being placed.
            double radioButton3 = 0;
            double dsc = 0;
            // dv121.Find matches MyNo against dv121's sort key and returns -1 when there is no
            // match; unmatched bank rows keep whatever TaxDesc, TaxID and Branch they already
            // hold.
            for (int ccx = 0; ccx < myBank.Count; ccx++)
            {
                int cc2 = dv121.Find(myBank[ccx]["MyNo"]);
                if (cc2 != -1)
                {
                    string ds11 = dv121[cc2]["Prefix"].ToString().Trim();
                    string ds12 = dv121[cc2]["Mid"].ToString().Trim();
                    string ds13 = dv121[cc2]["Subfix"].ToString().Trim();
                    // The tax ID is the three trimmed parts joined with hyphens, so A, B and C
                    // give A-B-C. An empty middle part gives A--C, since the final Trim only
                    // removes outer spaces.
                    string s1 = ds11.Trim() + "-" + ds12.Trim() + "-" + ds13.Trim();

                    myBank[ccx]["TaxDesc"] = dv121[cc2]["TitleName"];
                    myBank[ccx]["TaxID"] = s1.Trim();
                    myBank[ccx]["Branch"] = dv121[cc2]["Branch"];
                    myBank[ccx].EndEdit();
                }
            }

            // With no bank rows, no report row is added and the packing loop does not run. AddNew
            // appends a row and moves the position to it, and that position is then used as the
            // index into tab121AV121.
            int xn1 = 0;
            if (myBank.Count > 0)
            {
                this.BindingContext[tab121AV121].AddNew();
                xn1 = this.BindingContext[tab121AV121].Position;
            }
            int xx12 = 0;
            // Each report row holds up to six bank rows in slots 1 to 6, each slot with its own
            // columns. xx12 is the overall bank row index, and Serie gets xx12 + 1, so numbering
            // runs on across report rows. Example: 14 bank rows fill three report rows with 6, 6
            // and 2 entries, and the first slot of the third row gets Serie 13.
            while (xx12 < myBank.Count)
            {
                for (int xx1 = 1; xx1 < 7; xx1++)
                {
                    switch (xx1)
                    {
                        // Slot numbers and column suffixes do not match in every column: slot 1
                        // writes C3, Payee, Tax3_Date and Rate, while slot 3 writes C1, Payee1,
                        // Tax1_Date and Rate1.
                        case 1:
                            tab121AV121[xn1]["Serie1"] = xx12 + 1;
                            tab121AV121[xn1]["Branch1"] = myBank[xx12]["Branch"];
                            tab121AV121[xn1]["C3"] = myBank[xx12]["MyNo1"];
                            tab121AV121[xn1]["TaxDesc1"] = myBank[xx12]["TaxDesc"];
                            tab121AV121[xn1]["TitleName"] = myBank[xx12]["TaxID"];
                            tab121AV121[xn1]["Payee"] = myBank[xx12]["Party"];
                            tab121AV121[xn1]["Tax3_Date"] = double1(myBank[xx12]["ACDate"].ToString().Trim());
                            tab121AV121[xn1]["Tax3_Date2"] = double1(myBank[xx12]["TaxDate"].ToString().Trim());
                            tab121AV121[xn1]["AddressNo1"] = myBank[xx12]["AddressNo"];
                            tab121AV121[xn1]["Street1"] = myBank[xx12]["Street"];
                            tab121AV121[xn1]["Amount1"] = myBank[xx12]["Amount"];
                            tab121AV121[xn1]["VatAmount1"] = myBank[xx12]["VatAmount"];
                            tab121AV121[xn1]["Moobn1"] = myBank[xx12]["Moobn"];
                            tab121AV121[xn1]["Soi1"] = myBank[xx12]["Soi"];
                            tab121AV121[xn1]["Rate"] = "1";
                            // If VatAmount cannot be unboxed as a double, it counts as 0. A zero
                            // VAT blanks this slot's tax date, so entries without VAT show no tax
                            // date.
                            try
                            {
                                dsc = (double)myBank[xx12]["VatAmount"];
                            }
                            catch
                            {
                                dsc = 0;
                            }
                            if (dsc == 0)
                            {
                                tab121AV121[xn1]["Tax3_Date2"] = "";
                            }
                            break;
                        case 2:
                            tab121AV121[xn1]["Serie2"] = xx12 + 1;
                            tab121AV121[xn1]["Branch2"] = myBank[xx12]["Branch"];
                            tab121AV121[xn1]["C2"] = myBank[xx12]["MyNo1"];
                            tab121AV121[xn1]["TaxDesc2"] = myBank[xx12]["TaxDesc"];
                            tab121AV121[xn1]["TitleName2"] = myBank[xx12]["TaxID"];
                            tab121AV121[xn1]["Payee2"] = myBank[xx12]["Party"];
                            tab121AV121[xn1]["Tax2_Date"] = double1(myBank[xx12]["ACDate"].ToString().Trim());
                            tab121AV121[xn1]["Tax2_Date2"] = double1(myBank[xx12]["TaxDate"].ToString().Trim());
                            tab121AV121[xn1]["AddressNo2"] = myBank[xx12]["AddressNo"];
                            tab121AV121[xn1]["Street2"] = myBank[xx12]["Street"];
                            tab121AV121[xn1]["Amount2"] = myBank[xx12]["Amount"];
                            tab121AV121[xn1]["VatAmount2"] = myBank[xx12]["VatAmount"];
                            tab121AV121[xn1]["Moobn2"] = myBank[xx12]["Moobn"];
                            tab121AV121[xn1]["Soi2"] = myBank[xx12]["Soi"];
                            tab121AV121[xn1]["Rate2"] = "1";
                            try
                            {
                                dsc = (double)myBank[xx12]["VatAmount"];
                            }
                            catch
                            {
                                dsc = 0;
                            }
                            if (dsc == 0)
                            {
                                tab121AV121[xn1]["Tax2_Date2"] = "";
                            }
                            break;
                    
                        case 3:
                            tab121AV121[xn1]["Serie3"] = xx12 + 1;
                            tab121AV121[xn1]["Branch3"] = myBank[xx12]["Branch"];
                            tab121AV121[xn1]["C1"] = myBank[xx12]["MyNo1"];
                            tab121AV121[xn1]["TaxDesc3"] = myBank[xx12]["TaxDesc"];
                            tab121AV121[xn1]["TitleName3"] = myBank[xx12]["TaxID"];
                            tab121AV121[xn1]["Payee1"] = myBank[xx12]["Party"];
                            tab121AV121[xn1]["Tax1_Date"] = double1(myBank[xx12]["ACDate"].ToString().Trim());
                            tab121AV121[xn1]["Tax1_Date2"] = double1(myBank[xx12]["TaxDate"].ToString().Trim());
                            tab121AV121[xn1]["AddressNo3"] = myBank[xx12]["AddressNo"];
                            tab121AV121[xn1]["Street3"] = myBank[xx12]["Street"];
                            tab121AV121[xn1]["Amount3"] = myBank[xx12]["Amount"];
                            tab121AV121[xn1]["VatAmount3"] = myBank[xx12]["VatAmount"];
                            tab121AV121[xn1]["Moobn3"] = myBank[xx12]["Moobn"];
                            tab121AV121[xn1]["Soi3"] = myBank[xx12]["Soi"];
                            tab121AV121[xn1]["Rate1"] = "1";

                            try
                            {
                                dsc = (double)myBank[xx12]["VatAmount"];
                            }
                            catch
                            {
                                dsc = 0;
                            }
                            if (dsc == 0)
                            {
                                tab121AV121[xn1]["Tax1_Date2"] = "";
                            }
                            break;
                        case 4:
                            tab121AV121[xn1]["Serie4"] = xx12 + 1;
                            tab121AV121[xn1]["Branch4"] = myBank[xx12]["Branch"];
                            tab121AV121[xn1]["B3"] = myBank[xx12]["MyNo1"];
                            tab121AV121[xn1]["TaxDesc4"] = myBank[xx12]["TaxDesc"];
                            tab121AV121[xn1]["TitleName4"] = myBank[xx12]["TaxID"];
                            tab121AV121[xn1]["Payee3"] = myBank[xx12]["Party"];
                            tab121AV121[xn1]["TaxB3_Date"] = double1(myBank[xx12]["ACDate"].ToString().Trim());
                            tab121AV121[xn1]["TaxB3_Date2"] = double1(myBank[xx12]["TaxDate"].ToString().Trim());
                            tab121AV121[xn1]["AddressNo4"] = myBank[xx12]["AddressNo"];
                            tab121AV121[xn1]["Street4"] = myBank[xx12]["Street"];
                            tab121AV121[xn1]["Amount4"] = myBank[xx12]["Amount"];
                            tab121AV121[xn1]["VatAmount4"] = myBank[xx12]["VatAmount"];
                            tab121AV121[xn1]["Moobn4"] = myBank[xx12]["Moobn"];
                            tab121AV121[xn1]["Soi4"] = myBank[xx12]["Soi"];
                            tab121AV121[xn1]["Rate3"] = "1";

                            try
                            {
                                dsc = (double)myBank[xx12]["VatAmount"];
                            }
                            catch
                            {
                                dsc = 0;
                            }
                            if (dsc == 0)
                            {
                                tab121AV121[xn1]["TaxB3_Date2"] = "";
                            }
                            break;
                        // Slots 5 and 6 name their date columns differently: ACDate goes into
                        // TaxB53 or TaxB54, and TaxDate goes into TaxB53_Date or TaxB54_Date.
                        case 5:
                            tab121AV121[xn1]["Serie5"] = xx12 + 1;
                            tab121AV121[xn1]["Branch5"] = myBank[xx12]["Branch"];
                            tab121AV121[xn1]["B53"] = myBank[xx12]["MyNo1"];
                            tab121AV121[xn1]["TaxDesc5"] = myBank[xx12]["TaxDesc"];
                            tab121AV121[xn1]["TitleName5"] = myBank[xx12]["TaxID"];
                            tab121AV121[xn1]["Payee53"] = myBank[xx12]["Party"];
                            tab121AV121[xn1]["TaxB53"] = double1(myBank[xx12]["ACDate"].ToString().Trim());
                            tab121AV121[xn1]["TaxB53_Date"] = double1(myBank[xx12]["TaxDate"].ToString().Trim());
                            tab121AV121[xn1]["AddressNo5"] = myBank[xx12]["AddressNo"];
                            tab121AV121[xn1]["Street5"] = myBank[xx12]["Street"];
                            tab121AV121[xn1]["Amount5"] = myBank[xx12]["Amount"];
                            tab121AV121[xn1]["VatAmount5"] = myBank[xx12]["VatAmount"];
                            tab121AV121[xn1]["Moobn5"] = myBank[xx12]["Moobn"];
                            tab121AV121[xn1]["Soi5"] = myBank[xx12]["Soi"];
                            tab121AV121[xn1]["Rate53"] = "1";

                            try
                            {
                                dsc = (double)myBank[xx12]["VatAmount"];
                            }
                            catch
                            {
                                dsc = 0;
                            }
                            if (dsc == 0)
                            {
                                tab121AV121[xn1]["TaxB53_Date"] = "";
                            }

                            break;
                        case 6:
                            tab121AV121[xn1]["Serie6"] = xx12 + 1;
                            tab121AV121[xn1]["Branch6"] = myBank[xx12]["Branch"];
                            tab121AV121[xn1]["B54"] = myBank[xx12]["MyNo1"];
                            tab121AV121[xn1]["TaxDesc6"] = myBank[xx12]["TaxDesc"];
                            tab121AV121[xn1]["TitleName6"] = myBank[xx12]["TaxID"];
                            tab121AV121[xn1]["Payee54"] = myBank[xx12]["Party"];
                            tab121AV121[xn1]["TaxB54"] = double1(myBank[xx12]["ACDate"].ToString().Trim());
                            tab121AV121[xn1]["TaxB54_Date"] = double1(myBank[xx12]["TaxDate"].ToString().Trim());
                            tab121AV121[xn1]["AddressNo6"] = myBank[xx12]["AddressNo"];
                            tab121AV121[xn1]["Street6"] = myBank[xx12]["Street"];
                            tab121AV121[xn1]["Amount6"] = myBank[xx12]["Amount"];
                            tab121AV121[xn1]["VatAmount6"] = myBank[xx12]["VatAmount"];
                            tab121AV121[xn1]["Moobn6"] = myBank[xx12]["Moobn"];
                            tab121AV121[xn1]["Soi6"] = myBank[xx12]["Soi"];
                            tab121AV121[xn1]["Rate54"] = "1";

                            try
                            {
                                dsc = (double)myBank[xx12]["VatAmount"];
                            }
                            catch
                            {
                                dsc = 0;
                            }
                            if (dsc == 0)
                            {
                                tab121AV121[xn1]["TaxB54_Date"] = "";
                            }
                            break;
                    }
                    // The bank index advances after every slot. Leaving the for loop as soon as it
                    // reaches the count keeps a partly filled report row from reading past the
                    // last bank row.
                    xx12++;
                    if (xx12 == myBank.Count)
                    {
                        break;
                    }
                }
                // The row is committed after at most six slots, and a new one is added only while
                // bank rows remain, so no empty report row is left at the end.
                tab121AV121[xn1].EndEdit();
                if (xx12 < myBank.Count)
                {
                    this.BindingContext[tab121AV121].AddNew();
                    xn1 = this.BindingContext[tab121AV121].Position;
                }

            }

            string s12 = "";
            string s21 = "";
            string s34 = "";
            string s52 = "";
            double s3 = 0;
            double s38 = 0;
            // s3 and s38 are not reset per report row, so APR_AmountTotal and APR_VatTotal on each
            // row are running totals through that row, and only the last row carries the grand
            // total. Example: rows whose amounts add to 600 and 200 get 600 and 800.
            for (int jc = 0; jc < tab121AV121.Count; jc++)
            {
                for (int js = 1; js < 7; js++)
                {
                    s12 = "Amount" + js.ToString();
                    s21 = "VatAmount" + js.ToString();

                    // Columns with a trailing 1, such as Amount11 or VatAmount31, are read as
                    // well. A column that does not exist, a blank cell, or text that will not
                    // parse throws inside its try and adds 0.
                    s34 = "Amount" + js.ToString() + "1";
                    s52 = "VatAmount" + js.ToString() + "1";
                    radioButton3 = 0;
                    try
                    {
                        // Values here are parsed from text with Double.Parse in the current
                        // culture, unlike the unboxing casts used when filling the slots.
                        radioButton3 = Double.Parse(tab121AV121[jc][s12].ToString().Trim());
                    }
                    catch
                    {
                    }
                    s3 = s3 + radioButton3;
                    radioButton3 = 0;
                    try
                    {
                        radioButton3 = Double.Parse(tab121AV121[jc][s21].ToString().Trim());
                    }
                    catch
                    {
                    }
                    s38 = s38 + radioButton3;

                    radioButton3 = 0;
                    try
                    {
                        radioButton3 = Double.Parse(tab121AV121[jc][s34].ToString().Trim());
                    }
                    catch
                    {
                    }
                    s3 = s3 + radioButton3;
                    radioButton3 = 0;
                    try
                    {
                        radioButton3 = Double.Parse(tab121AV121[jc][s52].ToString().Trim());
                    }
                    catch
                    {
                    }
                    s38 = s38 + radioButton3;
                }
                // CountSerie and totalCount give each report row its position and the row count,
                // so the middle of three rows gets 2 and 3.
                tab121AV121[jc]["CountSerie"] = jc + 1;
                tab121AV121[jc]["totalCount"] = tab121AV121.Count;
                tab121AV121[jc]["CompID"] = txtCompID.Text;
                tab121AV121[jc]["CompName"] = txtCompName.Text;
                // ReportDate is stored as text in the current culture's long date format.
                tab121AV121[jc]["ReportDate"] = dateTimePicker24.Value.ToLongDateString();
                tab121AV121[jc]["APR_AmountTotal"] = s3;
                tab121AV121[jc]["APR_VatTotal"] = s38;

                tab121AV121[jc].EndEdit();
            }
            // xn1 is set to 0 here, so textBox3 always shows 0.00; textBox16 copies the already
            // formatted VAT total from textBox18.
            xn1 = 0;
            textBox18.Text =s38.ToString("#,##0.00");
            textBox16.Text = textBox18.Text;
            textBox3.Text = xn1.ToString("#,##0.00");
            textBox4.Text = s3.ToString("#,##0.00");
        }

        /// <summary>
        /// GetCompanyDetail runs before SumDetail, which stamps txtCompID and txtCompName onto
        /// every report row.
        /// </summary>
        private void but2_Summary_Click(object sender, EventArgs e)
        {
            GetCompanyDetail();
            SumDetail();
        }

        /// <summary>
        /// GetCompanyIDR fills txtCompanyID and txtCompanyName from MyCompanyPro1 and closes the
        /// shared connection before SumSummary runs.
        /// </summary>
        private void but1_Summary_Click(object sender, EventArgs e)
        {
            GetCompanyIDR();
            SumSummary();
        }
    }
}
