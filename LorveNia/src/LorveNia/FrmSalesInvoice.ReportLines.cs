/*
 * Builds the data rows behind the printed sales invoice, one or more per invoice taken from bgr,
 * and adds them to bil. Each bil row carries the invoice header plus numbered line slots (ItemNo1,
 * Description1, Quantity1 and so on). Detail rows read through aye fill those slots in order, and
 * rows of type A or K add extra description slots from cmdKIM. When a page has no free slot left,
 * the row gets its page number and a new row that repeats the header is started. Totals, tax
 * amounts and the amount in words go only on an invoice's last row, and each row then gets a
 * "page/total" label. All queries share FrmMain.ConnectionStd, which is opened at the start if
 * closed and closed at the end.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using SpreadsheetGear;
using DevExpress.XtraReports.UI;

namespace LorveNia
{
    public partial class FrmSalesInvoice : MDIForm
    {
        /// <summary>
        /// Parameter e decides whether each written line slot also gets image bytes from baj. The
        /// slot counter line, the written-row counter x and iPageNumber together decide when a new
        /// bil row starts, so any change to one must keep the other two in step.
        /// </summary>
        private void CreateReportLines(bool e)
        {
            // byf is called first, before the report object is taken from axs and handed to
            // FrmMain.SetReportLines.
            byf();

            XtraReport report = axs;
            FrmMain.SetReportLines(report);

            OdbcDataReader dr;
            // Both words are looked up once through FrmMain.GetWord and are used only as labels in
            // the text of K component lines.
            string sAssemblyNo = FrmMain.GetWord("Assembly number");
            string ss1;
            string ss;
            string sc = FrmMain.GetWord("Assembly");
            string sType = "";
            string bb = "";

            // The connection is opened only when it is Closed, and it is closed again after the
            // last invoice.
            if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();

            OdbcCommand cmdAA = new OdbcCommand();
            OdbcCommand cmdSerialNo = new OdbcCommand();

            cmdAA.Connection = FrmMain.ConnectionStd;
            cmdSerialNo.Connection = FrmMain.ConnectionStd;

            // The count of every InvDetail row of the invoice, including skipped ones, becomes
            // index below. It is used to decide whether more detail rows remain after a page's
            // last slot is filled.
            cmdAA.CommandText = "SELECT Count(*) FROM InvDetail WHERE InvNo = ?";
            cmdAA.Parameters.Add("@InvNo", OdbcType.NVarChar, 15);

            cmdSerialNo.CommandText = "SELECT Serial FROM InvSerial WHERE InvNo = ? AND ItemCode = ?" + FrmMain.pszFalse + "All ORDER BY Number";
            cmdSerialNo.Parameters.Add("@InvNo", OdbcType.NVarChar, 15);
            cmdSerialNo.Parameters.Add("@ItemCode", OdbcType.NVarChar, 40);

            OdbcCommand cmdKIM = new OdbcCommand();
            cmdKIM.Connection = FrmMain.ConnectionStd;
            // Returns the InvDetail rows of one invoice that have a given item code, joined to
            // CstmIItem for description and unit and ordered by Number. The SQL Server FORCESEEK
            // table hint makes the join use an index seek on CstmIItem. Both parameters must be
            // set before each ExecuteReader.
            cmdKIM.CommandText = "SELECT InvDetail.Quantity, CstmIItem.Description, CstmIItem.Unit, InvDetail.Type1, InvDetail.Type2 FROM InvDetail JOIN CstmIItem WITH (forceseek) ON CstmIItem.No = InvDetail.ItemCode WHERE (InvDetail.InvNo = ?) AND (InvDetail.ItemCode = ?) ORDER BY InvDetail.Number";
            cmdKIM.Parameters.Add("@InvNo", OdbcType.NVarChar, 15);
            cmdKIM.Parameters.Add("@ItemCode", OdbcType.NVarChar, 40);

            int iCount = bbg.Count;

            try
            {
                // Any exception from clearing the Items table, such as no table of that name, is
                // ignored, and the build goes on.
                bgv.Tables["Items"].Clear();
            }
            catch
            {
            }

            // Page numbers are not reset per invoice, so they keep counting up through every
            // invoice in one run.
            int iPageNumber = 1;

            int iStart;
            int iEnd;

            // With bim checked, every row of bgr is printed, from index 0 up to Count - 1.
            // Otherwise only the row at the current binding position is printed, because iStart
            // and iEnd are the same value.
            if (bim.Checked)
            {
                iStart = bgr.Count - 1;
                iEnd = 0;
            }
            else
            {
                iStart = BindingContext[bgr].Position;
                iEnd = iStart;
            }

            string sTrackingNo = "";
            string sFOB = "";
            string sProject = "";

            for (int a = iEnd; a <= iStart; a++)
            {
                // AddNew appends a fresh bil row, and Position then gives its index. From here on,
                // iCount always points at the row being filled.
                BindingContext[bil].AddNew();

                iCount = BindingContext[bil].Position;

                // A result of -1 means no matching customer row in bkw, and the customer address
                // step is skipped for this invoice and its continuation rows.
                int iIndex = bkw.Find(bgr[a]["CustomerNo"]);

                FrmMain.SetCompanyAddress(bil[iCount].Row);

                // Tracking number, FOB point and project come from bpy only when DelJob1 is not
                // blank and a row matching it is found.
                if (!string.IsNullOrEmpty(bgr[a]["DelJob1"].ToString().Trim()))
                {
                    int iRow = bpy.Find(bgr[a]["DelJob1"]);

                    if (iRow != -1)
                    {
                        sTrackingNo = bpy[iRow]["TransportNo"].ToString();
                        sFOB = bpy[iRow]["FOBPoint"].ToString();
                        sProject = bpy[iRow]["Project"].ToString();
                    }
                }

                // bcw picks which pair of bgr columns fills CompanyCode and CompanyName. Any value
                // other than 1, 2 or 3 writes neither.
                if (bcw == 1)
                {
                    bil[iCount]["CompanyCode"] = bgr[a]["CustomerNo"];
                    bil[iCount]["CompanyName"] = bgr[a]["VdrVdrCodeG"];
                }
                else if (bcw == 2)
                {
                    bil[iCount]["CompanyCode"] = bgr[a]["InvoicedBy"];
                    bil[iCount]["CompanyName"] = bgr[a]["APLocation"];
                }
                else if (bcw == 3)
                {
                    bil[iCount]["CompanyCode"] = bgr[a]["VdrVdrCodeG"];
                    bil[iCount]["CompanyName"] = bgr[a]["Location"];
                }

                bil[iCount]["InvNo"] = bgr[a]["InvNo"];
                bil[iCount]["CustomerNo"] = bgr[a]["CustomerNo"];
                bil[iCount]["CustomerName"] = FrmMain.GetDescription(bgr[a]["CustomerName"].ToString().Trim(), bfh);
                bil[iCount]["CustomerName1"] = bgr[a]["CustomerName"];
                bil[iCount]["InvDate"] = bgr[a]["InvDate"];
                bil[iCount]["Attention"] = bgr[a]["Attention"];
                bil[iCount]["Salesman"] = bgr[a]["Salesman"];
                bil[iCount]["Terms"] = bgr[a]["Terms"];

                // The Factor description, looked up in bev, is also copied to BatchNumber.
                bil[iCount]["Factor"] = FrmMain.GetDescription(bgr[a]["BatchNumber"].ToString().Trim(), bev);
                bil[iCount]["BatchNumber"] = bil[iCount]["Factor"];
                bil[iCount]["ChargeCode"] = bgr[a]["ChgInvNoG"];
                bil[iCount]["DueDate"] = bgr[a]["DueDate"];
                bil[iCount]["PONo"] = bgr[a]["Ordc_PONo"];
                bil[iCount]["PODate"] = bgr[a]["Ordc_PODate"];
                bil[iCount]["ReferenceNo"] = bgr[a]["ReferenceNo"];
                bil[iCount]["ReferenceDate"] = bgr[a]["ReferenceDate"];
                bil[iCount]["Adress"] = bgr[a]["Adress"];
                bil[iCount]["Address"] = bgr[a]["Address"];
                bil[iCount]["ShipVia"] = FrmMain.GetDescription(bgr[a]["ShipVia"].ToString().Trim(), bep);
                bil[iCount]["DelJob1"] = bgr[a]["DelJob1"];
                bil[iCount]["TrackingNo"] = sTrackingNo;
                bil[iCount]["FOB"] = sFOB;
                bil[iCount]["Project"] = sProject;
                bil[iCount]["Currency"] = bgr[a]["CurrencyCode"];
                bil[iCount]["Rate"] = bgr[a]["VarRateA"];
                bil[iCount]["PICName"] = bgr[a]["PICName"];
                bil[iCount]["PICNo"] = bgr[a]["PIC"];
                bil[iCount]["PIC"] = bgr[a]["PIC"];

                // At index 0 no delivery fields are written. At index 1 only DelTitle is written.
                // At any higher index, the contact name and phone are also taken from the bjb and
                // bjc text boxes.
                if (comboBox12.SelectedIndex != 0)
                {
                    bil[iCount]["DelTitle"] = comboBox12.Text;

                    if (comboBox12.SelectedIndex != 1)
                    {
                        bil[iCount]["ContactName"] = bjb.Text;
                        bil[iCount]["ContactTel1"] = bjc.Text;
                    }
                }

                if (iIndex != -1)
                    FrmMain.SetCustomerAddress(bil[iCount].Row, bkw[iIndex].Row);

                FrmMain.SetShipAddress(bil[iCount].Row, bgr[a].Row);

                // The same invoice number goes into all four commands, so each query below reads
                // only this invoice.
                aye.Parameters["@InvNo"].Value = bgr[a]["InvNo"];
                cmdAA.Parameters["@InvNo"].Value = bgr[a]["InvNo"];
                cmdSerialNo.Parameters["@InvNo"].Value = bgr[a]["InvNo"];
                cmdKIM.Parameters["@InvNo"].Value = bgr[a]["InvNo"];

                // ExecuteScalar returns the count, and it is parsed from its string form. x counts
                // the rows actually written, so index > x means more InvDetail rows follow.
                int index = int.Parse(cmdAA.ExecuteScalar().ToString());

                // The detail rows of the invoice arrive through aye in the order that command
                // returns them. line is the slot being filled, and it starts at 1 on each
                // invoice's first row.
                bbb = aye.ExecuteReader();

                int line = 1;
                double temptotalamount = 0;
                double dMaterialAmount = 0;
                int x = 1;

                double totalqty = 0;
                double totalamount = 0;
                double msg = 0;

                int counter = 0;

                double kitqty = 0;
                double kitunitcost = 0;
                string quantityTemp = "";

                while (bbb.Read())
                {
                    // Rows of type S are skipped completely. They take no slot and do not raise x,
                    // though they are still included in index.
                    if (bbb["Type1"].ToString().Trim() != "S")
                    {
                        string sItem = bbb["ItemCode"].ToString();

                        try
                        {
                            // A quantity that cannot be parsed, such as an empty value, counts as
                            // 0.
                            kitqty = double.Parse(bbb["Quantity"].ToString());
                        }
                        catch
                        {
                            kitqty = 0;
                        }

                        // A row with zero quantity is printed only when its item code is empty.
                        // Any other zero-quantity row is dropped.
                        if (kitqty != 0 || string.IsNullOrEmpty(sItem))
                        {
                            // Slot column names are the field name followed by the slot number.
                            // For example, when line is 3 the row writes ItemNo3, Description3,
                            // Quantity3 and so on.
                            ss1 = "ItemNo" + line.ToString();
                            ss = "Description" + line.ToString();
                            quantityTemp = "Type" + line.ToString();
                            string qtyTemp = "Quantity" + line.ToString();
                            bb = "UnitPrice" + line.ToString();
                            string amount = "Amount" + line.ToString();
                            string discountTemp = "Discount" + line.ToString();
                            string discQtyTemp = "DiscQty" + line.ToString();
                            string lastPurcPriceTemp = "LastPurcPrice" + line.ToString();
                            string discountAmountTemp = "DiscAmt" + line.ToString();
                            string detailLineTemp = "ItemLineNo" + line.ToString();
                            string batchNoTemp = "BatchNo" + line.ToString();
                            string imageTemp = "Image" + line.ToString();

                            bil[iCount][ss1] = bbb["ItemCode"];
                            bil[iCount][ss] = bbb["Description"];
                            // The unit description, looked up in bff, goes into the Type slot. It
                            // is also kept in strTemp for the quantity text and for K component
                            // lines.
                            string strTemp = FrmMain.GetDescription(bbb["Unit"].ToString().Trim(), bff);
                            bil[iCount][quantityTemp] = strTemp;
                            bil[iCount][discountAmountTemp] = bbb["DiscountAmt"];
                            bil[iCount][batchNoTemp] = bbb["BatchNo"];

                            if (kitqty > 0)
                            {
                                if (FrmMain.pbIsQuantityOnly)
                                {
                                    bil[iCount][qtyTemp] = kitqty.ToString(FrmMain.pszNumberF0);
                                }
                                else
                                {
                                    // Unless FrmMain.pbIsQuantityOnly is set, the unit text
                                    // follows the quantity after two spaces. For example, 5 PCS.
                                    bil[iCount][qtyTemp] = kitqty.ToString(FrmMain.pszNumberF0) + "  " + bil[iCount][quantityTemp].ToString().Trim();
                                }

                                counter++;
                                bil[iCount][detailLineTemp] = counter.ToString();
                            }
                            else
                            {
                                bil[iCount][qtyTemp] = "";
                            }

                            totalqty += kitqty;

                            // Only rows whose Type1 is not C reach the pricing, component, image,
                            // page-break and slot-advance steps below.
                            if (bbb["Type1"].ToString().Trim() != "C")
                            {
                                try
                                {
                                    kitunitcost = double.Parse(bbb["UnitCost"].ToString());
                                }
                                catch
                                {
                                    kitunitcost = 0;
                                }

                                if (kitqty != 0)
                                {
                                    // The unit price is printed with the FrmMain.pszNumberF000
                                    // format and is left blank for zero quantity.
                                    bil[iCount][bb] = kitunitcost.ToString(FrmMain.pszNumberF000);
                                }
                                else
                                {
                                    bil[iCount][bb] = "";
                                }

                                double unitcost = 0;

                                try
                                {
                                    // LastPurcPrice defaults to 0 when it cannot be parsed. Every
                                    // such price is added to totalamount, even for zero-quantity
                                    // rows.
                                    unitcost = double.Parse(bbb["LastPurcPrice"].ToString());
                                }
                                catch
                                {
                                    unitcost = 0;
                                }

                                totalamount += unitcost;

                                if (kitqty > 0)
                                {
                                    bil[iCount][lastPurcPriceTemp] = unitcost.ToString("#0.00");
                                }
                                else
                                {
                                    bil[iCount][lastPurcPriceTemp] = "";
                                }

                                // The amount is quantity times unit price, rounded as a decimal to
                                // FrmMain.piDecimal places using FrmMain.pMRound. For example, 3 ×
                                // 2.345 = 7.035 becomes 7.04 when piDecimal is 2.
                                double dAmount = Convert.ToDouble(Math.Round(Convert.ToDecimal(kitqty * kitunitcost), FrmMain.piDecimal, FrmMain.pMRound));

                                if (kitqty != 0)
                                {
                                    bil[iCount][amount] = dAmount.ToString("#0.00");
                                    bil[iCount][detailLineTemp] = counter.ToString();
                                }
                                else
                                {
                                    bil[iCount][amount] = "";
                                }

                                dMaterialAmount += dAmount;
                                // The Discount slot shows the amount minus LastPurcPrice, and
                                // DiscQty shows that value divided by the quantity. For example,
                                // an amount of 7.04 less a price of 1.04 gives 6.00, and 6.00 / 3
                                // gives 2.00.
                                dAmount = dAmount - unitcost;
                                temptotalamount += dAmount;

                                if (kitqty != 0)
                                {
                                    bil[iCount][discountTemp] = dAmount.ToString("#0.00");
                                }
                                else
                                {
                                    bil[iCount][discountTemp] = "";
                                }

                                if (kitqty != 0)
                                {
                                    double dd = Convert.ToDouble(Math.Round(Convert.ToDecimal(dAmount / kitqty), FrmMain.piDecimal, FrmMain.pMRound));
                                    bil[iCount][discQtyTemp] = dd.ToString("#0.00");
                                }
                                else
                                {
                                    bil[iCount][discQtyTemp] = "";
                                }

                                // With FrmMain.pbIsHidePrice set, the price slots are blanked
                                // after they are computed. The running totals still include these
                                // values.
                                if (FrmMain.pbIsHidePrice)
                                {
                                    bil[iCount][lastPurcPriceTemp] = "";
                                    bil[iCount][bb] = "";
                                    bil[iCount][discQtyTemp] = "";
                                    bil[iCount][discountTemp] = "";
                                    bil[iCount][amount] = "";
                                }

                                // Type A rows list the description of each cmdKIM row in the slots
                                // after the item's own slot. The descriptions are joined with ",
                                // ", with up to FrmMain.piSerial names per slot.
                                if (bbb["Type1"].ToString().Trim() == "A")
                                {
                                    line++;
                                    cmdKIM.Parameters["@ItemCode"].Value = bbb["ItemCode"];

                                    dr = cmdKIM.ExecuteReader();

                                    int yy = 0;
                                    string tempAString = "";

                                    while (dr.Read())
                                    {
                                        // When yy is 0 a new slot is starting, so the list
                                        // restarts with this description. Otherwise the
                                        // description is appended.
                                        if (yy == 0)
                                        {
                                            tempAString = dr["Description"].ToString().Trim();
                                        }
                                        else
                                        {
                                            tempAString = tempAString + ", " + dr["Description"].ToString().Trim();
                                        }

                                        // When the slot to write lies past the last slot of the
                                        // page, the filled row gets its page number, and a new row
                                        // repeats the invoice header for the next page.
                                        if (line > FrmMain.piReportLine)
                                        {
                                            bil[iCount].EndEdit();
                                            bil[iCount]["PageNumber"] = iPageNumber;
                                            bil[iCount].EndEdit();
                                            iPageNumber++;

                                            BindingContext[bil].AddNew();
                                            iCount = BindingContext[bil].Position;

                                            FrmMain.SetCompanyAddress(bil[iCount].Row);

                                            if (bcw == 1)
                                            {
                                                bil[iCount]["CompanyCode"] = bgr[a]["CustomerNo"];
                                                bil[iCount]["CompanyName"] = bgr[a]["VdrVdrCodeG"];
                                            }
                                            else if (bcw == 2)
                                            {
                                                bil[iCount]["CompanyCode"] = bgr[a]["InvoicedBy"];
                                                bil[iCount]["CompanyName"] = bgr[a]["APLocation"];
                                            }
                                            else if (bcw == 3)
                                            {
                                                bil[iCount]["CompanyCode"] = bgr[a]["VdrVdrCodeG"];
                                                bil[iCount]["CompanyName"] = bgr[a]["Location"];
                                            }

                                            bil[iCount]["InvNo"] = bgr[a]["InvNo"];
                                            bil[iCount]["CustomerNo"] = bgr[a]["CustomerNo"];
                                            bil[iCount]["CustomerName"] = FrmMain.GetDescription(bgr[a]["CustomerName"].ToString().Trim(), bfh);
                                            bil[iCount]["CustomerName1"] = bgr[a]["CustomerName"];
                                            bil[iCount]["InvDate"] = bgr[a]["InvDate"];
                                            bil[iCount]["Attention"] = bgr[a]["Attention"];
                                            bil[iCount]["Salesman"] = bgr[a]["Salesman"];
                                            bil[iCount]["Terms"] = bgr[a]["Terms"];

                                            bil[iCount]["Factor"] = FrmMain.GetDescription(bgr[a]["BatchNumber"].ToString().Trim(), bev);
                                            bil[iCount]["ChargeCode"] = bgr[a]["ChgInvNoG"];
                                            bil[iCount]["DueDate"] = bgr[a]["DueDate"];
                                            bil[iCount]["PONo"] = bgr[a]["Ordc_PONo"];
                                            bil[iCount]["PODate"] = bgr[a]["Ordc_PODate"];
                                            bil[iCount]["ReferenceNo"] = bgr[a]["ReferenceNo"];
                                            bil[iCount]["ReferenceDate"] = bgr[a]["ReferenceDate"];
                                            bil[iCount]["Adress"] = bgr[a]["Adress"];
                                            bil[iCount]["Address"] = bgr[a]["Address"];
                                            bil[iCount]["ShipVia"] = FrmMain.GetDescription(bgr[a]["ShipVia"].ToString().Trim(), bep);
                                            bil[iCount]["DelJob1"] = bgr[a]["DelJob1"];
                                            bil[iCount]["TrackingNo"] = sTrackingNo;
                                            bil[iCount]["FOB"] = sFOB;
                                            bil[iCount]["Project"] = sProject;
                                            bil[iCount]["Currency"] = bgr[a]["CurrencyCode"];
                                            bil[iCount]["Rate"] = bgr[a]["VarRateA"];
                                            bil[iCount]["PICName"] = bgr[a]["PICName"];
                                            bil[iCount]["PICNo"] = bgr[a]["PIC"];
                                            bil[iCount]["PIC"] = bgr[a]["PIC"];

                                            if (comboBox12.SelectedIndex != 0)
                                            {
                                                bil[iCount]["DelTitle"] = comboBox12.Text;

                                                if (comboBox12.SelectedIndex != 1)
                                                {
                                                    bil[iCount]["ContactName"] = bjb.Text;
                                                    bil[iCount]["ContactTel1"] = bjc.Text;
                                                }
                                            }

                                            if (iIndex != -1)
                                                FrmMain.SetCustomerAddress(bil[iCount].Row, bkw[iIndex].Row);

                                            FrmMain.SetShipAddress(bil[iCount].Row, bgr[a].Row);

                                            line = 1;
                                        }

                                        ss = "Description" + line.ToString();
                                        // The slot is rewritten after each append, so it ends up
                                        // holding the full list for that slot. Because tempAString
                                        // and yy are not reset at a page split, slot 1 of the new
                                        // page receives the list built so far.
                                        bil[iCount][ss] = tempAString;

                                        yy++;

                                        // Once a slot holds piSerial names, the next name goes to
                                        // the next slot. For example, with piSerial 3, five names
                                        // fill one slot with "a, b, c" and the next with "d, e".
                                        if (yy == FrmMain.piSerial)
                                        {
                                            yy = 0;
                                            line++;
                                        }
                                    }

                                    // If the last slot was exactly full, or no rows came back,
                                    // line points one past the last written slot and is stepped
                                    // back. The line++ after the item then lands on the next free
                                    // slot. With no rows, line ends where it started.
                                    if (yy == 0)
                                        line--;

                                    dr.Close();
                                }

                                // Type K rows give each cmdKIM row its own slot. The text is built
                                // from the type descriptions looked up in bfy and bfz, followed by
                                // " = ", the quantity, and the parent row's unit text strTemp.
                                if (bbb["Type1"].ToString().Trim() == "K")
                                {
                                    line++;
                                    cmdKIM.Parameters["@ItemCode"].Value = bbb["ItemCode"];

                                    dr = cmdKIM.ExecuteReader();

                                    string tempAString = "";

                                    while (dr.Read())
                                    {
                                        try
                                        {
                                            // kitqty is reused here for each returned row's
                                            // quantity. An unparsable value counts as 0.
                                            kitqty = double.Parse(dr["Quantity"].ToString());
                                        }
                                        catch
                                        {
                                            kitqty = 0;
                                        }

                                        tempAString = "";
                                        sType = FrmMain.GetDescription(dr["Type1"].ToString().Trim(), bfy);

                                        if (!string.IsNullOrEmpty(sType))
                                        {
                                            tempAString = sAssemblyNo + "(" + sType;
                                        }

                                        sType = FrmMain.GetDescription(dr["Type2"].ToString().Trim(), bfz);

                                        if (!string.IsNullOrEmpty(sType))
                                        {
                                            if (!string.IsNullOrEmpty(tempAString))
                                            {
                                                tempAString = tempAString + ", " + sc + "(" + sType;
                                            }
                                            else
                                            {
                                                tempAString = sc + "(" + sType;
                                            }
                                        }

                                        // If both type descriptions are empty, the text starts
                                        // directly with ") = ".
                                        tempAString = tempAString + ") = " + kitqty.ToString(FrmMain.pszNumberF0) + "  " + strTemp;

                                        // As for A rows, the page split is checked before each
                                        // returned row is written. A row that would fall past the
                                        // last slot moves to a new bil row.
                                        if (line > FrmMain.piReportLine)
                                        {
                                            bil[iCount].EndEdit();
                                            bil[iCount]["PageNumber"] = iPageNumber;
                                            bil[iCount].EndEdit();
                                            iPageNumber++;

                                            BindingContext[bil].AddNew();
                                            iCount = BindingContext[bil].Position;

                                            FrmMain.SetCompanyAddress(bil[iCount].Row);

                                            if (bcw == 1)
                                            {
                                                bil[iCount]["CompanyCode"] = bgr[a]["CustomerNo"];
                                                bil[iCount]["CompanyName"] = bgr[a]["VdrVdrCodeG"];
                                            }
                                            else if (bcw == 2)
                                            {
                                                bil[iCount]["CompanyCode"] = bgr[a]["InvoicedBy"];
                                                bil[iCount]["CompanyName"] = bgr[a]["APLocation"];
                                            }
                                            else if (bcw == 3)
                                            {
                                                bil[iCount]["CompanyCode"] = bgr[a]["VdrVdrCodeG"];
                                                bil[iCount]["CompanyName"] = bgr[a]["Location"];
                                            }

                                            bil[iCount]["InvNo"] = bgr[a]["InvNo"];
                                            bil[iCount]["CustomerNo"] = bgr[a]["CustomerNo"];
                                            bil[iCount]["CustomerName"] = FrmMain.GetDescription(bgr[a]["CustomerName"].ToString().Trim(), bfh);
                                            bil[iCount]["CustomerName1"] = bgr[a]["CustomerName"];
                                            bil[iCount]["InvDate"] = bgr[a]["InvDate"];
                                            bil[iCount]["Attention"] = bgr[a]["Attention"];
                                            bil[iCount]["Salesman"] = bgr[a]["Salesman"];
                                            bil[iCount]["Terms"] = bgr[a]["Terms"];

                                            bil[iCount]["Factor"] = FrmMain.GetDescription(bgr[a]["BatchNumber"].ToString().Trim(), bev);
                                            bil[iCount]["ChargeCode"] = bgr[a]["ChgInvNoG"];
                                            bil[iCount]["DueDate"] = bgr[a]["DueDate"];
                                            bil[iCount]["PONo"] = bgr[a]["Ordc_PONo"];
                                            bil[iCount]["PODate"] = bgr[a]["Ordc_PODate"];
                                            bil[iCount]["ReferenceNo"] = bgr[a]["ReferenceNo"];
                                            bil[iCount]["ReferenceDate"] = bgr[a]["ReferenceDate"];
                                            bil[iCount]["Adress"] = bgr[a]["Adress"];
                                            bil[iCount]["Address"] = bgr[a]["Address"];
                                            bil[iCount]["ShipVia"] = FrmMain.GetDescription(bgr[a]["ShipVia"].ToString().Trim(), bep);
                                            bil[iCount]["DelJob1"] = bgr[a]["DelJob1"];
                                            bil[iCount]["TrackingNo"] = sTrackingNo;
                                            bil[iCount]["FOB"] = sFOB;
                                            bil[iCount]["Project"] = sProject;
                                            bil[iCount]["Currency"] = bgr[a]["CurrencyCode"];
                                            bil[iCount]["Rate"] = bgr[a]["VarRateA"];
                                            bil[iCount]["PICName"] = bgr[a]["PICName"];
                                            bil[iCount]["PICNo"] = bgr[a]["PIC"];
                                            bil[iCount]["PIC"] = bgr[a]["PIC"];

                                            if (comboBox12.SelectedIndex != 0)
                                            {
                                                bil[iCount]["DelTitle"] = comboBox12.Text;

                                                if (comboBox12.SelectedIndex != 1)
                                                {
                                                    bil[iCount]["ContactName"] = bjb.Text;
                                                    bil[iCount]["ContactTel1"] = bjc.Text;
                                                }
                                            }

                                            if (iIndex != -1)
                                                FrmMain.SetCustomerAddress(bil[iCount].Row, bkw[iIndex].Row);

                                            FrmMain.SetShipAddress(bil[iCount].Row, bgr[a].Row);

                                            // The current row is written to slot 1 of the new
                                            // page.
                                            line = 1;
                                        }

                                        ss = "Description" + line.ToString();
                                        bil[iCount][ss] = tempAString;

                                        // Each returned row advances the slot, and the line--
                                        // after the loop steps back from the slot past the last
                                        // one. The shared line++ below then moves to the next free
                                        // slot.
                                        line++;
                                    }

                                    line--;
                                    dr.Close();
                                }

                                // The item is looked up in bgq by item code. A result of -1 means
                                // no match, and the P/j unit text below is then skipped.
                                int rr = bgq.Find(bbb["ItemCode"]);

                                // For type P or j, the QuantityO value is added to msg, which
                                // becomes TotalOPQuantity. If it is positive and the item is
                                // found, the BatchNo slot is replaced with that quantity and a
                                // unit description.
                                if (bbb["Type1"].ToString().Trim() == "P" || bbb["Type1"].ToString().Trim() == "j")
                                {
                                    try
                                    {
                                        kitqty = double.Parse(bbb["QuantityO"].ToString());
                                    }
                                    catch
                                    {
                                        kitqty = 0;
                                    }

                                    msg = msg + kitqty;

                                    if (kitqty > 0 && rr != -1)
                                    {
                                        // If the row's unit equals the bgq unit, the bgq
                                        // OBaseUnitOfMeasure description is shown. Otherwise the
                                        // bgq Unit description is shown.
                                        if (bbb["Unit"].ToString().Trim() == bgq[rr]["Unit"].ToString().Trim())
                                        {
                                            bil[iCount][batchNoTemp] = kitqty.ToString(FrmMain.pszNumberF0) + "  " + FrmMain.GetDescription(bgq[rr]["OBaseUnitOfMeasure"].ToString().Trim(), bff);
                                        }
                                        else
                                        {
                                            bil[iCount][batchNoTemp] = kitqty.ToString(FrmMain.pszNumberF0) + "  " + FrmMain.GetDescription(bgq[rr]["Unit"].ToString().Trim(), bff);
                                        }
                                    }
                                }

                                if (e)
                                {
                                    baj.Parameters["@ItemCode"].Value = bbb["ItemCode"];

                                    try
                                    {
                                        // Any failure reading or casting the image, including a
                                        // null result, leaves the Image slot as it was.
                                        bil[iCount][imageTemp] = (byte[])baj.ExecuteScalar();
                                    }
                                    catch
                                    {
                                    }
                                }

                                // When the slot just written is the page's last and index shows
                                // more detail rows to come, the row is closed with its page number
                                // and a new header row is started. The x counter keeps a page from
                                // being added when no more rows follow.
                                if (line == FrmMain.piReportLine && index > x)
                                {
                                    bil[iCount].EndEdit();
                                    bil[iCount]["PageNumber"] = iPageNumber;
                                    bil[iCount].EndEdit();
                                    iPageNumber++;

                                    BindingContext[bil].AddNew();
                                    iCount = BindingContext[bil].Position;

                                    FrmMain.SetCompanyAddress(bil[iCount].Row);

                                    if (bcw == 1)
                                    {
                                        bil[iCount]["CompanyCode"] = bgr[a]["CustomerNo"];
                                        bil[iCount]["CompanyName"] = bgr[a]["VdrVdrCodeG"];
                                    }
                                    else if (bcw == 2)
                                    {
                                        bil[iCount]["CompanyCode"] = bgr[a]["InvoicedBy"];
                                        bil[iCount]["CompanyName"] = bgr[a]["APLocation"];
                                    }
                                    else if (bcw == 3)
                                    {
                                        bil[iCount]["CompanyCode"] = bgr[a]["VdrVdrCodeG"];
                                        bil[iCount]["CompanyName"] = bgr[a]["Location"];
                                    }

                                    bil[iCount]["InvNo"] = bgr[a]["InvNo"];
                                    bil[iCount]["CustomerNo"] = bgr[a]["CustomerNo"];
                                    bil[iCount]["CustomerName"] = FrmMain.GetDescription(bgr[a]["CustomerName"].ToString().Trim(), bfh);
                                    bil[iCount]["CustomerName1"] = bgr[a]["CustomerName"];
                                    bil[iCount]["InvDate"] = bgr[a]["InvDate"];
                                    bil[iCount]["Attention"] = bgr[a]["Attention"];
                                    bil[iCount]["Salesman"] = bgr[a]["Salesman"];
                                    bil[iCount]["Terms"] = bgr[a]["Terms"];

                                    bil[iCount]["Factor"] = FrmMain.GetDescription(bgr[a]["BatchNumber"].ToString().Trim(), bev);
                                    bil[iCount]["ChargeCode"] = bgr[a]["ChgInvNoG"];
                                    bil[iCount]["DueDate"] = bgr[a]["DueDate"];
                                    bil[iCount]["PONo"] = bgr[a]["Ordc_PONo"];
                                    bil[iCount]["PODate"] = bgr[a]["Ordc_PODate"];
                                    bil[iCount]["ReferenceNo"] = bgr[a]["ReferenceNo"];
                                    bil[iCount]["ReferenceDate"] = bgr[a]["ReferenceDate"];
                                    bil[iCount]["Adress"] = bgr[a]["Adress"];
                                    bil[iCount]["Address"] = bgr[a]["Address"];
                                    bil[iCount]["ShipVia"] = FrmMain.GetDescription(bgr[a]["ShipVia"].ToString().Trim(), bep);
                                    bil[iCount]["DelJob1"] = bgr[a]["DelJob1"];
                                    bil[iCount]["TrackingNo"] = sTrackingNo;
                                    bil[iCount]["FOB"] = sFOB;
                                    bil[iCount]["Project"] = sProject;
                                    bil[iCount]["Currency"] = bgr[a]["CurrencyCode"];
                                    bil[iCount]["Rate"] = bgr[a]["VarRateA"];
                                    bil[iCount]["PICName"] = bgr[a]["PICName"];
                                    bil[iCount]["PICNo"] = bgr[a]["PIC"];
                                    bil[iCount]["PIC"] = bgr[a]["PIC"];

                                    if (comboBox12.SelectedIndex != 0)
                                    {
                                        bil[iCount]["DelTitle"] = comboBox12.Text;

                                        if (comboBox12.SelectedIndex != 1)
                                        {
                                            bil[iCount]["ContactName"] = bjb.Text;
                                            bil[iCount]["ContactTel1"] = bjc.Text;
                                        }
                                    }

                                    if (iIndex != -1)
                                        FrmMain.SetCustomerAddress(bil[iCount].Row, bkw[iIndex].Row);

                                    FrmMain.SetShipAddress(bil[iCount].Row, bgr[a].Row);

                                    // line is set to 0 because the shared line++ right after
                                    // raises it to 1, the first slot of the new page.
                                    line = 0;
                                }

                                line++;
                                x++;
                            }
                        }
                    }
                }

                // The detail reader is closed once all rows of this invoice are written. The
                // charges and totals below go on the invoice's last bil row.
                bbb.Close();
                bool blAddCharges;

                try
                {
                    // A ChgF value that cannot be unboxed as bool, such as DBNull, counts as
                    // false.
                    blAddCharges = (bool)bgr[a]["ChgF"];
                }
                catch
                {
                    blAddCharges = false;
                }

                double c = 0;
                double c1 = 0;

                try
                {
                    // Unboxing works only if the column holds a double. Otherwise the exception
                    // leaves c, and c1 below, at 0.
                    c = (double)bgr[a]["Discount"];
                }
                catch
                {
                }

                try
                {
                    c1 = (double)bgr[a]["ChargesAmt"];
                }
                catch
                {
                }

                // Adding totalamount back cancels the LastPurcPrice subtracted per line, so the
                // result is the sum of line amounts minus ChargesAmt. For example, amounts of 7.04
                // and 3.00 with prices of 1.04 and 0.50 give 8.50 - 2 + 1.54 = 8.04 when
                // ChargesAmt is 2.
                temptotalamount = temptotalamount - c1 + totalamount;

                // When ChgF is false, the invoice discount is also subtracted. With a discount of
                // 1, the example total becomes 7.04.
                if (!blAddCharges)
                {
                    temptotalamount -= c;
                }

                bil[iCount]["BaseUnitOfMeasure"] = bgr[a]["BaseUnitOfMeasure"];
                bil[iCount]["Discount"] = bgr[a]["Discount"];
                bil[iCount]["ChargesAmt"] = bgr[a]["ChargesAmt"];

                // A positive bda sets the taxable amount and the tax figures. With a discount,
                // TaxableAmt is the stored TaxableAmt less that discount. Without one, it is the
                // computed total. NetInvTaxAmtG is bdb when ChgF is set and bda otherwise.
                if (bda > 0)
                {
                    if (c > 0)
                    {
                        bil[iCount]["TaxableAmt"] = (double)bgr[a]["TaxableAmt"] - c;
                    }
                    else
                    {
                        bil[iCount]["TaxableAmt"] = temptotalamount;
                    }
                    bil[iCount]["VarLastPurcPrice"] = bda;

                    if (blAddCharges)
                    {
                        bil[iCount]["NetInvTaxAmtG"] = bdb;
                    }
                    else
                    {
                        bil[iCount]["NetInvTaxAmtG"] = bda;
                    }
                }
                else
                {
                    // When bda is 0 or less, no tax is shown, and the computed total becomes the
                    // taxable amount.
                    bil[iCount]["NetInvTaxAmtG"] = 0;
                    bil[iCount]["TaxableAmt"] = temptotalamount;
                }

                bil[iCount]["TotalLCTaxAmtH"] = bcz;
                bil[iCount]["TotalLCTaxAmt"] = bde;
                bil[iCount]["MTDTradingPLG"] = bgr[a]["MTDTradingPLG"];
                bil[iCount]["TaxTotalG"] = dMaterialAmount;
                // EBNo and the amount in words both use the stored TaxableAmt column, not the
                // computed taxable amount above.
                bil[iCount]["EBNo"] = bgr[a]["TaxableAmt"];
                // Only the invoice's last bil row receives the final page number here. Earlier
                // rows got theirs at each page split.
                bil[iCount]["PageNumber"] = iPageNumber;
                bil[iCount]["AmountInWords"] = bbq.StrNumber(bgr[a]["TaxableAmt"].ToString().Trim(), bgr[a]["CustomerName"]);

                // With FrmMain.pbIsHidePrice set, every money total on the last row is zeroed and
                // the amount in words is blanked. The quantity totals below are still written.
                if (FrmMain.pbIsHidePrice)
                {
                    bil[iCount]["Discount"] = 0;
                    bil[iCount]["ChargesAmt"] = 0;
                    bil[iCount]["TaxableAmt"] = 0;
                    bil[iCount]["TotalLCTaxAmtH"] = 0;
                    bil[iCount]["TotalLCTaxAmt"] = 0;
                    bil[iCount]["TaxTotalG"] = 0;
                    bil[iCount]["EBNo"] = 0;
                    bil[iCount]["AmountInWords"] = "";
                }

                // totalqty sums the Quantity of each row that reached a slot. msg sums the
                // QuantityO of type P and j rows. Each total is written under two column names.
                bil[iCount]["TotalQuantity"] = totalqty;
                bil[iCount]["TotalOPQuantity"] = msg;
                bil[iCount]["B_TotalQuantity"] = totalqty;
                bil[iCount]["B_TotalOPQuantity"] = msg;

                try
                {
                    // A failure to commit the row is shown to the user in a message box, and the
                    // build carries on.
                    bil[iCount].EndEdit();
                }
                catch (Exception s)
                {
                    MessageBox.Show(s.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }

                // Every bil row, including rows from invoices already processed, gets its 1-based
                // position over the current page number. For example, after a two-page invoice the
                // rows read "1/2" and "2/2", and after a one-page invoice following it, all three
                // rows read "1/3", "2/3" and "3/3".
                for (int i = 0; i < bil.Count; i++)
                {
                    bil[i]["ItemDescription"] = (i + 1).ToString() + "/" + iPageNumber;
                    bil[i].EndEdit();
                }

                // The page number moves on, so the next invoice's first row continues the
                // numbering from this invoice's last page.
                iPageNumber++;
            }

            // The shared connection is closed after the last invoice, whether or not it was open
            // before this method ran.
            FrmMain.ConnectionStd.Close();
        }
    }
}
