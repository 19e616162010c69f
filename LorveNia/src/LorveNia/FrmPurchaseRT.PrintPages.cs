/*
 * Turns one document into print data in two layouts. SendDocument reads the document from the
 * database and spreads its lines, serial numbers and lot details over numbered slots of dvPOReport
 * page rows. It opens each next page through AddSendPage or an inline copy of the same steps.
 * Query_Trn_Current and Query_Trn_Detail instead fill one dvPurchaseR header row and one
 * dvPurchaseDetailR row per line: the first from the document on screen, the second from the
 * database. The database methods share FrmMain.ConnectionStd, the form's dataReader field and
 * currentPurchase, which each sets to the loaded header before reading lines through aakq.
 */
using System;
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Data.Odbc;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Layout;
using System.Drawing.Printing;
using System.Resources;
using System.Xml.Xsl;
using DevExpress.Data;
using SpreadsheetGear;
using System.IO.Ports;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Repository;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using System.Net.NetworkInformation;

namespace LorveNia
{
    public partial class FrmPurchaseRT : MDIForm
    {
        /// <summary>
        /// Fills dvPOReport with one row per printed page for the document selected in dvTaxDataR. Header,
        /// lines, serials and lots are read from the database. Item, serial and lot entries share
        /// numbered slots, and a new page row is added whenever piReportLine slots are used.
        /// </summary>
        private void SendDocument()
        {
            // Position -1 means dvTaxDataR has no current row, so there is nothing to print and
            // the connection is not touched.
            int iQ = BindingContext[dvTaxDataR].Position;
            if (iQ == -1)
                return;

            // Both labels come from FrmMain.GetWord and are used only as prefixes in the lot
            // remark text built further down.
            string szMsg = FrmMain.GetWord("送貨單");
            string szCompanyT = FrmMain.GetWord("廠商");
            string sDesc = "";

            // The connection is opened only when closed; the empty-document return and the normal
            // end both close it again.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();
            DataTable TableS = new DataTable();
            // Cloning gives TableS the columns of dvPurchase with no rows, so the DA_MTD header
            // loads into a known schema.
            TableS = dvPurchase.Table.Clone();
            OdbcDataReader readerS;
            OdbcCommand comTemp = new OdbcCommand();
            OdbcCommand comP = new OdbcCommand();
            comP.Connection = FrmMain.ConnectionStd;
            comTemp.Connection = FrmMain.ConnectionStd;
            // comTemp returns the highest OrderNumber for this document; its parameter is named
            // memo_no but fills the pre_code placeholder.
            comTemp.CommandText = "Select Max(OrderNumber) from MT_MTD where pre_code = ?";
            comTemp.Parameters.Add("memo_no", OdbcType.NVarChar, 15);

            // comP first reads the header; its text is then swapped for the lot query while the
            // memo_no parameter object is kept.
            comP.CommandText = "Select * from DA_MTD where memo_no =?";
            comP.Parameters.Add("memo_no", OdbcType.NVarChar, 15);
            comP.Parameters["memo_no"].Value = dvTaxDataR[iQ]["memo_no"];

            // Load errors are swallowed, so a failed read looks the same as a missing document and
            // ends at the empty check below.
            dataReader = comP.ExecuteReader();
            try
            {
                TableS.Load(dataReader);
            }
            catch
            {

            }
            dataReader.Close();
            if (TableS.Rows.Count == 0)
            {
                FrmMain.ConnectionStd.Close();
                return;
            }

            // Moving the binding to row 0 makes currentPurchase the header that every page row
            // copies; only that first row is used.
            this.BindingContext[TableS].Position = 0;

            currentPurchase = (DataRowView)this.BindingContext[TableS].Current;

            // Lot query on the Serial table, limited to rows whose is_lot differs from
            // FrmMain.pszFalse. The it_code parameter is added second because ODBC binds ?
            // placeholders by position.
            comP.CommandText = "Select * from Serial where memo_no = ? and it_code = ? and is_lot <> " + FrmMain.pszFalse + " ";
            comP.Parameters.Add("it_code", OdbcType.NVarChar, 40);

            OdbcCommand comU = new OdbcCommand();
            comU.Connection = FrmMain.ConnectionStd;
            // Serial query without the is_lot filter, used for PC_TOSRIALN lines, so every Serial
            // row of that item is listed.
            comU.CommandText = "Select * from Serial where memo_no = ? and it_code = ? ";
            comU.Parameters.Add("memo_no", OdbcType.NVarChar, 15);
            comU.Parameters.Add("it_code", OdbcType.NVarChar, 40);

            // iC is the position of the open page row, i3 the vendor index, i2 the serials in the
            // current slot, i4 the inventory index, and iAutoDelete the page number written to
            // isnumber.
            int iC, i3, i2, i4, iAutoDelete;
            int iRead = 0;
            int iReport;

            double dTemp, dTax, dOut;
            // Running totals over all lines; they are written only to the last page row.
            double dSumMoney = 0;
            double dSumQuantity = 0;
            double dSumQuantity2 = 0;

            try
            {
                // The try/catch lets printing go on when the QY_TRNS table is absent from aaqs.
                aaqs.Tables["QY_TRNS"].Clear();
            }
            catch
            { }

            // Pages are numbered from 1; each finished page gets the current value in isnumber
            // before the value is incremented.
            iAutoDelete = 1;

            // AddNew through the binding context appends a row and moves Position to it, which is
            // how iC finds the new page row.
            this.BindingContext[dvPOReport].AddNew();

            iC = this.BindingContext[dvPOReport].Position;

            // -1 when the customer code is not in dvVendor. Every page row then goes without a
            // customer address.
            i3 = dvVendor.Find(currentPurchase["cus_no"]);

            // Company, header fields and addresses are repeated on every page row, so each page
            // prints with its own header.
            FrmMain.SetCompanyAddress(dvPOReport[iC].Row);

            dvPOReport[iC]["memo_no"] = currentPurchase["memo_no"];
            dvPOReport[iC]["date"] = currentPurchase["date"];
            dvPOReport[iC]["cus_no"] = currentPurchase["cus_no"];
            dvPOReport[iC]["cus_chn"] = currentPurchase["cus_chn"];
            dvPOReport[iC]["emp_no"] = currentPurchase["emp_no"];

            if (i3 != -1)
            {
                FrmMain.SetCustomerAddress(dvPOReport[iC].Row, dvVendor[i3].Row);
            }

            FrmMain.SetShipAddress(dvPOReport[iC].Row, currentPurchase.Row);

            // All four commands are keyed to the same memo_no; aakq is the line query whose rows
            // drive the loop below.
            aakq.Parameters["memo_no"].Value = currentPurchase["memo_no"];
            comTemp.Parameters["memo_no"].Value = currentPurchase["memo_no"];
            comP.Parameters["memo_no"].Value = currentPurchase["memo_no"];
            comU.Parameters["memo_no"].Value = currentPurchase["memo_no"];

            // iReport is compared with iRead, the number of lines read so far counting from 1, to
            // tell whether another line follows.
            iReport = Int32.Parse(comTemp.ExecuteScalar().ToString());
            iRead = 1;

            dataReader = aakq.ExecuteReader();
            // iLine is the slot on the current page, from 1 to FrmMain.piReportLine; slot columns
            // are named by appending it, such as it_code3 or remark3.
            int iLine = 1;
            dOut = 0;

            double dQuantity;
            bool isinc;

            /*生成Serial欄位資料 */
            while (dataReader.Read())
            {
                // These names use iLine as it stands when the line starts, so the item's own
                // fields stay in its slot even if serial or lot text later moves to following
                // slots.
                string msg = "it_code" + iLine.ToString();
                string msg1 = "remark" + iLine.ToString();
                string msg2 = "it_name" + iLine.ToString();
                string cd, imsg;
                string msg3 = "Quantity" + iLine.ToString();
                string msg4 = "QuantityPerPackage" + iLine.ToString();
                string msg5 = "money" + iLine.ToString();
                string msg6 = "tax_money" + iLine.ToString();
                string msg7 = "SubQuantity" + iLine.ToString();

                dvPOReport[iC][msg] = dataReader["it_code"];
                dvPOReport[iC][msg1] = dataReader["remark"];

                // imsg is the it_name text from the aapr lookup; it is appended after quantities
                // as unit text, both here and in lot remarks.
                imsg = FrmMain.GetDescription(dataReader["it_name"].ToString().Trim(), aapr);
                dvPOReport[iC][msg2] = imsg;

                // An unparsable or DBNull value counts as 0, both in the slot and in the running
                // total.
                try
                {
                    dQuantity = Double.Parse(dataReader["Quantity"].ToString());
                }
                catch
                {
                    dQuantity = 0;
                }

                // When pbIsQuantityOnly is false, the quantity is followed by a space and the text
                // already placed in the it_name slot.
                if (FrmMain.pbIsQuantityOnly == true)
                {
                    dvPOReport[iC][msg3] = (dQuantity.ToString(FrmMain.pszNumberF0));
                }
                else
                {
                    dvPOReport[iC][msg3] = dQuantity.ToString(FrmMain.pszNumberF0) + " " + dvPOReport[iC][msg2].ToString().Trim();
                }
                dSumQuantity += dQuantity;

                try
                {
                    dQuantity = Double.Parse(dataReader["QuantityPerPackage"].ToString());
                }
                catch
                {
                    dQuantity = 0;
                }

                // QuantityPerPackage uses FrmMain.pszNumberF000 rather than pszNumberF0.
                dvPOReport[iC][msg4] = (dQuantity.ToString(FrmMain.pszNumberF000));

                try
                {
                    dTemp = Double.Parse(dataReader["money"].ToString());
                }
                catch
                {
                    dTemp = 0;
                }
                dSumMoney += dTemp;
                dvPOReport[iC][msg5] = dTemp.ToString("#,##0.00");

                try
                {
                    dTax = Double.Parse(dataReader["tax_money"].ToString());
                }
                catch
                {
                    dTax = 0;
                }

                // The tax slot shows tax_money minus money, and dOut sums that difference for
                // npTaxAmt. Example: money 100 and tax_money 105 give 5.
                dTax -= dTemp;

                dOut += dTax;

                dvPOReport[iC][msg6] = dTax.ToString("#,##0.00");

                /*判斷是否印出序號明細*/
                if (dataReader["serial_mode"].ToString().Trim() == "PC_TOSRIALN")
                {
                    // Serial text starts on the slot after the item. If the item sits on the last
                    // slot, the page is closed first and iLine set to 0, so the increment below
                    // gives slot 1 of the new page.
                    if (iLine == FrmMain.piReportLine)
                    {
                        iC = AddSendPage(iC, iAutoDelete, i3);
                        iAutoDelete++;
                        iLine = 0;
                    }
                    iLine++;

                    comU.Parameters["it_code"].Value = dataReader["it_code"];

                    readerS = comU.ExecuteReader();

                    // i2 counts serials joined into the current slot. At FrmMain.piSerial the slot
                    // is full: the next serial restarts cd, and iLine moves to the next slot.
                    i2 = 0;
                    cd = "";

                    while (readerS.Read())
                    {
                        if (i2 == 0)
                        {
                            cd = readerS["Serial"].ToString().Trim();
                        }
                        else
                        {
                            // Serials are joined with a full-width comma, and the slot is
                            // rewritten with the growing string after each serial.
                            cd = cd + "，" + readerS["Serial"].ToString().Trim();
                        }
                        msg1 = "remark" + iLine.ToString();
                        dvPOReport[iC][msg1] = cd;

                        i2++;

                        if (i2 == FrmMain.piSerial)
                        {
                            i2 = 0;
                            iLine++;
                        }

                        // A page break inside the serial loop sets iLine to 1, not 0, because no
                        // increment follows within this loop.
                        if (iLine == FrmMain.piReportLine)
                        {
                            dvPOReport[iC].EndEdit();

                            dvPOReport[iC]["isnumber"] = iAutoDelete;
                            dvPOReport[iC].EndEdit();
                            iAutoDelete++;

                            this.BindingContext[dvPOReport].AddNew();

                            iC = this.BindingContext[dvPOReport].Position;
                            FrmMain.SetCompanyAddress(dvPOReport[iC].Row);

                            dvPOReport[iC]["memo_no"] = currentPurchase["memo_no"];
                            dvPOReport[iC]["date"] = currentPurchase["date"];
                            dvPOReport[iC]["cus_no"] = currentPurchase["cus_no"];
                            dvPOReport[iC]["cus_chn"] = currentPurchase["cus_chn"];
                            dvPOReport[iC]["emp_no"] = currentPurchase["emp_no"];

                            if (i3 != -1)
                            {
                                FrmMain.SetCustomerAddress(dvPOReport[iC].Row, dvVendor[i3].Row);
                            }

                            FrmMain.SetShipAddress(dvPOReport[iC].Row, currentPurchase.Row);
                            iLine = 1;
                        }
                    }

                    // i2 is 0 when no serial was read or the last slot filled exactly at piSerial,
                    // leaving iLine one past the last used slot. Example with piSerial 3 and the
                    // item at slot 2: three serials fill remark3 and move iLine to 4, undone here
                    // to 3; five serials leave two in remark4 and iLine stays 4.
                    if (i2 == 0)
                    {
                        iLine--;
                    }
                    readerS.Close();
                }

                /*判斷是否印出Lot明細*/
                if (dataReader["serial_mode"].ToString().Trim() == "PC_TOLOTNO")
                {
                    // Same slot rule as for serials: lot lines begin on the slot after the item,
                    // and on a new page if the item used the last slot.
                    if (iLine == FrmMain.piReportLine)
                    {
                        iC = AddSendPage(iC, iAutoDelete, i3);
                        iAutoDelete++;
                        iLine = 0;
                    }
                    iLine++;

                    // comP still carries the memo_no set earlier, so only it_code changes per
                    // line.
                    comP.Parameters["it_code"].Value = dataReader["it_code"];

                    readerS = comP.ExecuteReader();

                    // Each lot row gets its own remark slot, built from the lot number and lot
                    // date descriptions when present, then the quantity and unit.
                    cd = "";

                    while (readerS.Read())
                    {
                        try
                        {
                            dQuantity = Double.Parse(readerS["Quantity"].ToString());
                        }
                        catch
                        {
                            dQuantity = 0;
                        }

                        cd = "";
                        // A lot number or date whose description comes back empty is left out
                        // together with its label.
                        sDesc = FrmMain.GetDescription(readerS["Lot_No"].ToString().Trim(), aapx);
                        if (!String.IsNullOrEmpty(sDesc))
                        {
                            cd = szMsg + ": " + sDesc;
                        }

                        sDesc = FrmMain.GetDescription(readerS["Lot_date"].ToString().Trim(), aapy);
                        if (!String.IsNullOrEmpty(sDesc))
                        {
                            if (!String.IsNullOrEmpty(cd))
                            {
                                cd = cd + " " + szCompanyT + ": " + sDesc;
                            }
                            else
                            {
                                cd = szCompanyT + ": " + sDesc;
                            }
                        }

                        // The quantity is shown with digit grouping and no decimals, then the
                        // item's unit text from imsg.
                        cd = cd + " 實出數量: " + dQuantity.ToString("###,###,###,###,###,##0") + " " + imsg;

                        msg1 = "remark" + iLine.ToString();
                        dvPOReport[iC][msg1] = cd;

                        // After the last slot is written, a new page is opened with iLine at 0;
                        // the increment below moves to slot 1 for the next lot.
                        if (iLine == FrmMain.piReportLine)
                        {
                            dvPOReport[iC].EndEdit();

                            dvPOReport[iC]["isnumber"] = iAutoDelete;
                            dvPOReport[iC].EndEdit();
                            iAutoDelete++;

                            this.BindingContext[dvPOReport].AddNew();

                            iC = this.BindingContext[dvPOReport].Position;
                            FrmMain.SetCompanyAddress(dvPOReport[iC].Row);

                            dvPOReport[iC]["memo_no"] = currentPurchase["memo_no"];
                            dvPOReport[iC]["date"] = currentPurchase["date"];
                            dvPOReport[iC]["cus_no"] = currentPurchase["cus_no"];
                            dvPOReport[iC]["cus_chn"] = currentPurchase["cus_chn"];
                            dvPOReport[iC]["emp_no"] = currentPurchase["emp_no"];

                            if (i3 != -1)
                            {
                                FrmMain.SetCustomerAddress(dvPOReport[iC].Row, dvVendor[i3].Row);
                            }

                            FrmMain.SetShipAddress(dvPOReport[iC].Row, currentPurchase.Row);
                            iLine = 0;
                        }

                        iLine++;
                    }

                    // The loop leaves iLine one past the last written slot. With no lot rows this
                    // returns it to the item's slot. Example: the item at slot 2 with three lots
                    // fills remark3 to remark5 and ends at 5.
                    iLine--;

                    readerS.Close();
                }

                // For these modes sub_quantity always adds to dSumQuantity2, but the SubQuantity
                // slot is filled only when the item is found in dvInventory.
                if (dataReader["serial_mode"].ToString().Trim() == "PC_TOQTY2" || dataReader["serial_mode"].ToString().Trim() == "PC_TOQTYB")
                {
                    try
                    {
                        dQuantity = Double.Parse(dataReader["sub_quantity"].ToString());
                    }
                    catch
                    {
                        dQuantity = 0;
                    }
                    dSumQuantity2 += dQuantity;

                    i4 = dvInventory.Find(dataReader["it_code"]);
                    if (i4 != -1)
                    {
                        // When the line's it_name equals the item's it_name, the slot shows
                        // it_name2; otherwise it shows the item's it_name. Both pass through the
                        // aapr lookup.
                        if (dataReader["it_name"].ToString().Trim() == dvInventory[i4]["it_name"].ToString().Trim())
                        {
                            dvPOReport[iC][msg7] = dQuantity.ToString(FrmMain.pszNumberF0) + " " + FrmMain.GetDescription(dvInventory[i4]["it_name2"].ToString().Trim(), aapr);
                        }
                        else
                        {
                            dvPOReport[iC][msg7] = dQuantity.ToString(FrmMain.pszNumberF0) + " " + FrmMain.GetDescription(dvInventory[i4]["it_name"].ToString().Trim(), aapr);
                        }
                    }
                }

                // A page is closed after its last slot only while iRead is below iReport, so the
                // final line does not leave an empty trailing page. Example: piReportLine 10 and
                // iReport 10 give no break after the tenth line.
                if (iLine == FrmMain.piReportLine & iReport > iRead)
                {
                    dvPOReport[iC].EndEdit();

                    dvPOReport[iC]["isnumber"] = iAutoDelete;
                    dvPOReport[iC].EndEdit();
                    iAutoDelete++;

                    this.BindingContext[dvPOReport].AddNew();

                    iC = this.BindingContext[dvPOReport].Position;
                    FrmMain.SetCompanyAddress(dvPOReport[iC].Row);

                    dvPOReport[iC]["memo_no"] = currentPurchase["memo_no"];
                    dvPOReport[iC]["date"] = currentPurchase["date"];
                    dvPOReport[iC]["cus_no"] = currentPurchase["cus_no"];
                    dvPOReport[iC]["cus_chn"] = currentPurchase["cus_chn"];
                    dvPOReport[iC]["emp_no"] = currentPurchase["emp_no"];

                    if (i3 != -1)
                    {
                        FrmMain.SetCustomerAddress(dvPOReport[iC].Row, dvVendor[i3].Row);
                    }

                    FrmMain.SetShipAddress(dvPOReport[iC].Row, currentPurchase.Row);
                    iLine = 0;
                }
                // The next line starts on the following slot; after a page break here, iLine goes
                // from 0 to 1.
                iLine++;
                iRead++;
            }

            dataReader.Close();

            try
            {
                // A missing or non-boolean is_income_tax counts as false, so tax_amt is subtracted
                // below.
                isinc = (Boolean)currentPurchase["is_income_tax"];
            }
            catch
            {
                isinc = false;
            }

            double dMoney = 0;
            double dOutgoingTax = 0;

            try
            {
                // Failed casts, such as for DBNull, leave these amounts at 0.
                dMoney = (Double)currentPurchase["tax_amt"];
            }
            catch { }

            try
            {
                dOutgoingTax = (Double)currentPurchase["otax_risk_amt"];
            }
            catch { }

            // npTaxAmt is the sum of (tax_money minus money), plus the money total, less
            // otax_risk_amt, and less tax_amt unless is_income_tax is set. Example: one line with
            // money 100 and tax_money 105, no otax and tax_amt 5 gives 5 - 0 + 100 - 5 = 100.
            dOut = dOut - dOutgoingTax + dSumMoney;
            if (!isinc)
            {
                dOut -= dMoney;
            }
            // Totals and the final page number go only on the last page row; earlier pages carry
            // only their slots and header.
            dvPOReport[iC]["ggs_name"] = currentPurchase["ggs_name"];
            dvPOReport[iC]["tax_amt"] = currentPurchase["tax_amt"];
            dvPOReport[iC]["otax_risk_amt"] = currentPurchase["otax_risk_amt"];
            dvPOReport[iC]["npTaxAmt"] = dOut;
            dvPOReport[iC]["total"] = currentPurchase["total"];
            dvPOReport[iC]["isnumber"] = iAutoDelete;
            // CTotalAmount is the total turned into text by aamr.StrNumber, using the document's
            // currency code.
            dvPOReport[iC]["CTotalAmount"] = aamr.StrNumber(currentPurchase["total"].ToString().Trim(), currentPurchase["cur_code"]);
            dvPOReport[iC]["SumQuantity"] = dSumQuantity;
            dvPOReport[iC]["TaxMoney2"] = dSumQuantity2;

            dvPOReport[iC].EndEdit();

            FrmMain.ConnectionStd.Close();
        }


        /// <summary>
        /// Closes the page row at iC with page number iAutoDelete and adds the next page row with
        /// the same header and addresses. Returns the position of the new row.
        /// </summary>
        private int AddSendPage(int iC, int iAutoDelete, int i3)
        {
            // iAutoDelete is passed by value, so the caller increments its own page number after
            // this call.
            dvPOReport[iC]["isnumber"] = iAutoDelete;
            dvPOReport[iC].EndEdit();

            this.BindingContext[dvPOReport].AddNew();

            iC = this.BindingContext[dvPOReport].Position;
            FrmMain.SetCompanyAddress(dvPOReport[iC].Row);

            dvPOReport[iC]["memo_no"] = currentPurchase["memo_no"];
            dvPOReport[iC]["date"] = currentPurchase["date"];
            dvPOReport[iC]["cus_no"] = currentPurchase["cus_no"];
            dvPOReport[iC]["cus_chn"] = currentPurchase["cus_chn"];
            dvPOReport[iC]["emp_no"] = currentPurchase["emp_no"];

            // An i3 of -1 skips the customer address, as on the first page.
            if (i3 != -1)
            {
                FrmMain.SetCustomerAddress(dvPOReport[iC].Row, dvVendor[i3].Row);
            }

            FrmMain.SetShipAddress(dvPOReport[iC].Row, currentPurchase.Row);
            return iC;
        }


        /// <summary>
        /// Builds the printable header and lines from the document on screen, using the current
        /// dvPurchase row and the dvPurchaseDetail lines. No database reads are made, and lines are not split across
        /// pages.
        /// </summary>
        private void Query_Trn_Current()
        {
            RefreshData();

            double dSumOut = 0;
            double dQuantity = 0;

            int iQ, iC, i3, i4;
            double dSumQuantity = 0;
            double dSumQuantity2 = 0;

            try
            {
                // Both print tables are emptied first so only this document's header and lines
                // remain; a missing table is ignored.
                aatv.Tables["MT_TRNS_R"].Clear();
            }
            catch
            { }

            try
            {
                aatv.Tables["MT_TRNS_RS"].Clear();
            }
            catch
            { }

            // One header row is added to dvPurchaseR; iQ is the document currently selected in
            // dvPurchase.
            this.BindingContext[dvPurchaseR].AddNew();

            iC = this.BindingContext[dvPurchaseR].Position;
            iQ = this.BindingContext[dvPurchase].Position;

            FrmMain.SetCompanyAddress(dvPurchaseR[iC].Row);

            // The vendor address is set only when cus_no is found in dvVendor.
            i3 = dvVendor.Find(dvPurchase[iQ]["cus_no"]);
            if (i3 != -1)
            {
                FrmMain.SetVendorAddressS(dvPurchaseR[iC].Row, dvVendor[i3].Row);
            }

            try
            {
                // npTaxAmt is total minus tax_amt, for example 105 - 5 = 100; if either cast fails
                // it stays 0.
                dSumOut = (Double)dvPurchase[iQ]["total"] - (Double)dvPurchase[iQ]["tax_amt"];
            }
            catch { }

            dvPurchaseR[iC]["memo_no"] = dvPurchase[iQ]["memo_no"];
            dvPurchaseR[iC]["date"] = dvPurchase[iQ]["date"];
            dvPurchaseR[iC]["date_y"] = dvPurchase[iQ]["date_y"];
            dvPurchaseR[iC]["date_m"] = dvPurchase[iQ]["date_m"];
            dvPurchaseR[iC]["date_d"] = dvPurchase[iQ]["date_d"];
            dvPurchaseR[iC]["otax_risk_amt"] = dvPurchase[iQ]["otax_risk_amt"];
            dvPurchaseR[iC]["tax_amt"] = dvPurchase[iQ]["tax_amt"];
            dvPurchaseR[iC]["VatRate"] = dvPurchase[iQ]["VatRate"];
            dvPurchaseR[iC]["ggs_name"] = dvPurchase[iQ]["ggs_name"];
            dvPurchaseR[iC]["arr_date"] = dvPurchase[iQ]["arr_date"];
            dvPurchaseR[iC]["npTaxAmt"] = dSumOut;
            dvPurchaseR[iC]["total"] = dvPurchase[iQ]["total"];
            dvPurchaseR[iC]["cus_chn"] = dvPurchase[iQ]["cus_chn"];
            dvPurchaseR[iC]["source"] = dvPurchase[iQ]["source"];
            // TaxMoney, NoTaxMoney and SumMoney come from the form fields aaoe and aaoa rather
            // than the row, with NoTaxMoney as their difference.
            dvPurchaseR[iC]["TaxMoney"] = aaoe;
            dvPurchaseR[iC]["NoTaxMoney"] = aaoa - aaoe;
            dvPurchaseR[iC]["SumMoney"] = aaoa;
            // pay_code, cur_code and emp_no are printed as descriptions from their lookups, while
            // CTotal and CSumMoney pass the raw cur_code to aamr.StrNumber.
            dvPurchaseR[iC]["pay_code"] = FrmMain.GetDescription(dvPurchase[iQ]["pay_code"].ToString().Trim(), aapm);
            dvPurchaseR[iC]["cur_code"] = FrmMain.GetDescription(dvPurchase[iQ]["cur_code"].ToString().Trim(), aapt);
            dvPurchaseR[iC]["CTotal"] = aamr.StrNumber(dvPurchase[iQ]["total"].ToString(), dvPurchase[iQ]["cur_code"]);
            dvPurchaseR[iC]["CSumMoney"] = aamr.StrNumber(aaoa.ToString("#,##0.00"), dvPurchase[iQ]["cur_code"]);
            dvPurchaseR[iC]["memo"] = dvPurchase[iQ]["memo"];
            dvPurchaseR[iC]["emp_no"] = FrmMain.GetDescription(dvPurchase[iQ]["emp_no"].ToString().Trim(), aaph);
            dvPurchaseR[iC]["contact"] = dvPurchase[iQ]["contact"];
            dvPurchaseR[iC]["tel"] = dvPurchase[iQ]["tel"];
            dvPurchaseR[iC]["fax"] = dvPurchase[iQ]["fax"];
            dvPurchaseR[iC]["ref_no"] = dvPurchase[iQ]["ref_no"];
            dvPurchaseR[iC]["inv_no"] = dvPurchase[iQ]["inv_no"];
            dvPurchaseR[iC]["inv_date"] = dvPurchase[iQ]["inv_date"];

            FrmMain.SetShipAddress(dvPurchaseR[iC].Row, dvPurchase[iQ].Row);

            // EndEdit commits the header row before the detail rows are added.
            dvPurchaseR[iC].EndEdit();

            string sUnit;

            // One dvPurchaseDetailR row per on-screen line, in view order, with no slots or page
            // numbering.
            for (int i = 0; i < dvPurchaseDetail.Count; i++)
            {
                this.BindingContext[dvPurchaseDetailR].AddNew();

                iC = this.BindingContext[dvPurchaseDetailR].Position;

                i4 = dvInventory.Find(dvPurchaseDetail[i]["it_code"]);

                // it_name2 is filled only for PC_TOQTY2 and PC_TOQTYB lines whose item is in
                // dvInventory, using the same name choice as SendDocument.
                if (dvPurchaseDetail[i]["serial_mode"].ToString().Trim() == "PC_TOQTY2" || dvPurchaseDetail[i]["serial_mode"].ToString().Trim() == "PC_TOQTYB")
                {
                    if (i4 != -1)
                    {
                        if (dvPurchaseDetail[i]["it_name"].ToString().Trim() == dvInventory[i4]["it_name"].ToString().Trim())
                        {
                            dvPurchaseDetailR[iC]["it_name2"] = FrmMain.GetDescription(dvInventory[i4]["it_name2"].ToString().Trim(), aapr);
                        }
                        else
                        {
                            dvPurchaseDetailR[iC]["it_name2"] = FrmMain.GetDescription(dvInventory[i4]["it_name"].ToString().Trim(), aapr);
                        }
                    }
                }

                sUnit = FrmMain.GetDescription(dvPurchaseDetail[i]["it_name"].ToString().Trim(), aapr);
                dvPurchaseDetailR[iC]["it_name"] = sUnit;
                dvPurchaseDetailR[iC]["spec"] = dvPurchaseDetail[i]["spec"];
                dvPurchaseDetailR[iC]["money"] = dvPurchaseDetail[i]["money"];
                dvPurchaseDetailR[iC]["SubQuantity"] = dvPurchaseDetail[i]["SubQuantity"];

                try
                {
                    dQuantity = Double.Parse(dvPurchaseDetail[i]["Quantity"].ToString());
                }
                catch
                {
                    dQuantity = 0;
                }

                // QuantityUnit joins the formatted quantity and unit text; an unparsable quantity
                // shows as 0 here, while the Quantity column below copies the stored value.
                dvPurchaseDetailR[iC]["QuantityUnit"] = dQuantity.ToString(FrmMain.pszNumberF0) + " " + sUnit;
                dSumQuantity += dQuantity;

                try
                {
                    dQuantity = Double.Parse(dvPurchaseDetail[i]["sub_quantity"].ToString());
                }
                catch
                {
                    dQuantity = 0;
                }
                dSumQuantity2 += dQuantity;

                dvPurchaseDetailR[iC]["memo_no"] = dvPurchase[iQ]["memo_no"];
                dvPurchaseDetailR[iC]["it_code"] = dvPurchaseDetail[i]["it_code"];
                dvPurchaseDetailR[iC]["remark"] = dvPurchaseDetail[i]["remark"];
                dvPurchaseDetailR[iC]["Quantity"] = dvPurchaseDetail[i]["Quantity"];
                dvPurchaseDetailR[iC]["sub_quantity"] = dvPurchaseDetail[i]["sub_quantity"];
                dvPurchaseDetailR[iC]["QuantityPerPackage"] = dvPurchaseDetail[i]["QuantityPerPackage"];
                dvPurchaseDetailR[iC]["tax_money"] = dvPurchaseDetail[i]["tax_money"];
                dvPurchaseDetailR[iC]["SubQuantity"] = dvPurchaseDetail[i]["SubQuantity"];
                dvPurchaseDetailR[iC]["warehouse"] = dvPurchaseDetail[i]["warehouse"];

                // Item attributes come from dvInventory and stay empty when the item code is not
                // found.
                if (i4 != -1)
                {
                    dvPurchaseDetailR[iC]["Barcode"] = dvInventory[i4]["barcode"];
                    dvPurchaseDetailR[iC]["Brand"] = dvInventory[i4]["brand"];
                    dvPurchaseDetailR[iC]["Color"] = dvInventory[i4]["Color"];
                    dvPurchaseDetailR[iC]["Size"] = dvInventory[i4]["Size"];
                    dvPurchaseDetailR[iC]["origin"] = dvInventory[i4]["origin"];
                }

                dvPurchaseDetailR[iC].EndEdit();
            }
        }


        /// <summary>
        /// Gives the same output as Query_Trn_Current, but reads header and lines from the database
        /// for the document selected in dvTaxDataR. Here emp_no is copied as stored rather than as its
        /// description. Ship address, contact fields and it_name2 are not filled.
        /// </summary>
        private void Query_Trn_Detail()
        {
            // Same selection rule as SendDocument: nothing happens without a current dvTaxDataR
            // row.
            int iQ = BindingContext[dvTaxDataR].Position;
            if (iQ == -1)
                return;

            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();

            DataTable TableS = new DataTable();
            TableS = dvPurchase.Table.Clone();
            OdbcCommand comP = new OdbcCommand();
            comP.Connection = FrmMain.ConnectionStd;

            comP.CommandText = "Select * from DA_MTD where memo_no =?";
            comP.Parameters.Add("memo_no", OdbcType.NVarChar, 15);
            comP.Parameters["memo_no"].Value = dvTaxDataR[iQ]["memo_no"];

            // A failed load is swallowed and then handled like a missing document.
            try
            {
                TableS.Load(comP.ExecuteReader());
            }
            catch
            {

            }
            // An empty result closes the connection before returning.
            if (TableS.Rows.Count == 0)
            {
                FrmMain.ConnectionStd.Close();
                return;
            }

            this.BindingContext[TableS].Position = 0;

            // currentPurchase is replaced with this header; SendDocument uses the same field.
            currentPurchase = (DataRowView)this.BindingContext[TableS].Current;

            int iC, i3, i4;
            double dSumOut = 0;
            double dQuantity = 0;
            double dSumQuantity = 0;
            double dSumQuantity2 = 0;

            try
            {
                aatv.Tables["MT_TRNS_R"].Clear();
            }
            catch
            { }

            try
            {
                aatv.Tables["MT_TRNS_RS"].Clear();
            }
            catch
            { }

            this.BindingContext[dvPurchaseR].AddNew();

            iC = this.BindingContext[dvPurchaseR].Position;

            FrmMain.SetCompanyAddress(dvPurchaseR[iC].Row);

            // The vendor address is set only when the stored cus_no is found in dvVendor.
            i3 = dvVendor.Find(currentPurchase["cus_no"]);
            if (i3 != -1)
            {
                FrmMain.SetVendorAddressS(dvPurchaseR[iC].Row, dvVendor[i3].Row);
            }

            try
            {
                dSumOut = (Double)currentPurchase["total"] - (Double)currentPurchase["tax_amt"];
            }
            catch { }

            dvPurchaseR[iC]["memo_no"] = currentPurchase["memo_no"];
            dvPurchaseR[iC]["date"] = currentPurchase["date"];
            dvPurchaseR[iC]["date_y"] = currentPurchase["date_y"];
            dvPurchaseR[iC]["date_m"] = currentPurchase["date_m"];
            dvPurchaseR[iC]["date_d"] = currentPurchase["date_d"];
            dvPurchaseR[iC]["otax_risk_amt"] = currentPurchase["otax_risk_amt"];
            dvPurchaseR[iC]["tax_amt"] = currentPurchase["tax_amt"];
            dvPurchaseR[iC]["VatRate"] = currentPurchase["VatRate"];
            dvPurchaseR[iC]["ggs_name"] = currentPurchase["ggs_name"];
            dvPurchaseR[iC]["arr_date"] = currentPurchase["arr_date"];
            dvPurchaseR[iC]["npTaxAmt"] = dSumOut;
            dvPurchaseR[iC]["total"] = currentPurchase["total"];
            dvPurchaseR[iC]["cus_chn"] = currentPurchase["cus_chn"];
            dvPurchaseR[iC]["source"] = currentPurchase["source"];
            dvPurchaseR[iC]["TaxMoney"] = aaoe;
            dvPurchaseR[iC]["NoTaxMoney"] = aaoa - aaoe;
            dvPurchaseR[iC]["SumMoney"] = aaoa;
            dvPurchaseR[iC]["pay_code"] = FrmMain.GetDescription(currentPurchase["pay_code"].ToString().Trim(), aapm);
            dvPurchaseR[iC]["cur_code"] = FrmMain.GetDescription(currentPurchase["cur_code"].ToString().Trim(), aapt);
            dvPurchaseR[iC]["CTotal"] = aamr.StrNumber(currentPurchase["total"].ToString(), currentPurchase["cur_code"]);
            dvPurchaseR[iC]["CSumMoney"] = aamr.StrNumber(aaoa.ToString("#,##0.00"), currentPurchase["cur_code"]);
            dvPurchaseR[iC]["memo"] = currentPurchase["memo"];
            dvPurchaseR[iC]["emp_no"] = currentPurchase["emp_no"];

            dvPurchaseR[iC].EndEdit();

            // aakq is the same line query SendDocument walks, bound here to this document's
            // memo_no.
            aakq.Parameters["memo_no"].Value = currentPurchase["memo_no"];
            dataReader = aakq.ExecuteReader();

            string sUnit;

            // Each line becomes one detail row; unlike SendDocument, no Serial rows are read.
            while (dataReader.Read())
            {
                this.BindingContext[dvPurchaseDetailR].AddNew();

                iC = this.BindingContext[dvPurchaseDetailR].Position;

                sUnit = FrmMain.GetDescription(dataReader["it_name"].ToString().Trim(), aapr);
                dvPurchaseDetailR[iC]["it_name"] = sUnit;
                dvPurchaseDetailR[iC]["spec"] = dataReader["spec"];

                try
                {
                    dQuantity = Double.Parse(dataReader["Quantity"].ToString());
                }
                catch
                {
                    dQuantity = 0;
                }

                dvPurchaseDetailR[iC]["QuantityUnit"] = dQuantity.ToString(FrmMain.pszNumberF0) + " " + sUnit;
                dSumQuantity += dQuantity;

                try
                {
                    dQuantity = Double.Parse(dataReader["sub_quantity"].ToString());
                }
                catch
                {
                    dQuantity = 0;
                }
                dSumQuantity2 += dQuantity;

                dvPurchaseDetailR[iC]["memo_no"] = currentPurchase["memo_no"];
                dvPurchaseDetailR[iC]["it_code"] = dataReader["it_code"];
                dvPurchaseDetailR[iC]["remark"] = dataReader["remark"];
                dvPurchaseDetailR[iC]["Quantity"] = dataReader["Quantity"];
                dvPurchaseDetailR[iC]["sub_quantity"] = dataReader["sub_quantity"];
                dvPurchaseDetailR[iC]["QuantityPerPackage"] = dataReader["QuantityPerPackage"];
                dvPurchaseDetailR[iC]["tax_money"] = dataReader["tax_money"];
                dvPurchaseDetailR[iC]["SubQuantity"] = dataReader["SubQuantity"];
                dvPurchaseDetailR[iC]["warehouse"] = dataReader["warehouse"];

                // Barcode, brand, color, size and origin stay empty for items not found in
                // dvInventory.
                i4 = dvInventory.Find(dataReader["it_code"]);
                if (i4 != -1)
                {
                    dvPurchaseDetailR[iC]["Barcode"] = dvInventory[i4]["barcode"];
                    dvPurchaseDetailR[iC]["Brand"] = dvInventory[i4]["brand"];
                    dvPurchaseDetailR[iC]["Color"] = dvInventory[i4]["Color"];
                    dvPurchaseDetailR[iC]["Size"] = dvInventory[i4]["Size"];
                    dvPurchaseDetailR[iC]["origin"] = dvInventory[i4]["origin"];
                }

                dvPurchaseDetailR[iC].EndEdit();
            }

            // The line reader is closed here; the method does not close the connection after this
            // point.
            dataReader.Close();
        }
    }
}
