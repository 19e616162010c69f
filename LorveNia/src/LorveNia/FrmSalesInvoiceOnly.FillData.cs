/*
 * Builds the data rows behind a printed invoice report from the currently selected aqpm header
 * record and its aqln lines. Each row added to aqre holds one page. The header, company, customer
 * and shipping fields are copied onto it, and up to FrmMain.piReportLine line slots are written
 * into columns whose names end in the slot number. When a page's slots are full and more lines are
 * counted, a new row is started with the header repeated, and the closing totals go only onto the
 * last row. FillData2 computes each line amount as quantity times price and can attach item
 * pictures; FillData3 takes stored line amounts and can merge consecutive lines of the same item.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;

namespace LorveNia
{
    public partial class FrmSalesInvoiceOnly : MDIForm
    {
        #region ListEvents

        /// <summary>
        /// Fills the page rows for the current aqpm record, dropping some lines by the continuation
        /// and zero-quantity rules below. When PicOn is set, a picture is added per slot if the
        /// item is found in aqpl. aqlw stays false for the whole fill and is set true only when the
        /// fill finishes without throwing.
        /// </summary>
        private void FillData2(bool PicOn)
        {
            // Runs before any row is built. The fields aqmq, aqmr, aqmj and aqmm are read at the
            // end, and this method itself never assigns them.
            CalculateReportTotals();
            XtraReport report = aqkr;
            FrmMain.SetReportLines(report);
            // The results of these two FrmMain.GetWord calls are not kept in this method.
            FrmMain.GetWord(bv.axad(47438));
            FrmMain.GetWord(bv.axad(47424));

            int RepLoop, k1, Count, Find_k, Reportline, ReportItem, PageNo;
            int DtlCount = 0;
            int SeqNo = 0;
            double dbDiscAmt, dbLineAmt, dbNetPrice, dbNetTotal, dbQty, dbPrice, dbFreeQty;
            double dbTotalDisc = 0;
            double dbTotalQty = 0;
            double dbTotalFree = 0;
            double dbGrossTotal = 0;
            bool bDivBarcode;
            string ItemCode, ItemName, Unit, Qty, Price, NetPrice, DiscAmt, LineAmt, GrossAmt, SeqCol, Remark, FreeQty, Picture, strUnit;
            string szItemCode = "";
            string szLastItem = "";

            try
            {
                // Any exception from clearing the table is ignored, for example when aqpq has no
                // table of that name, so the fill goes on.
                aqpq.Tables[bv.axad(58688)].Clear();
            }
            catch { }

            PageNo = 1;
            aqlw = false;

            // Pushes any edit still held by bound controls into the current aqpm record before its
            // values are copied.
            this.BindingContext[aqpm].EndCurrentEdit();
            Count = this.BindingContext[aqpm].Position;
            string szAddr1 = "";
            string szAddr2 = "";
            string szAddr3 = "";
            // Runs exactly once, for the record at the current binding position; Loop indexes aqpm
            // and RepLoop indexes aqre.
            for (int Loop = Count; Loop <= Count; Loop++)
            {
                // Each new aqre row is one printed page. AddNew through the binding context moves
                // the position to the new row, which RepLoop then takes.
                this.BindingContext[aqre].AddNew();
                RepLoop = this.BindingContext[aqre].Position;

                // Find returns -1 when no aqpn row has this key, and k1 is checked before each use
                // below.
                k1 = aqpn.Find(aqpm[Loop][bv.axad(18157)]);

                FrmMain.SetCompanyAddress(aqre[RepLoop].Row);

                // The three address strings stay empty when the header field is blank or has no
                // match in aqvz. The same three values are copied onto every page.
                if (!string.IsNullOrEmpty(aqpm[Loop][bv.axad(20014)].ToString().Trim()))
                {
                    Find_k = aqvz.Find(aqpm[Loop][bv.axad(20014)]);
                    if (Find_k != -1)
                    {
                        szAddr1 = aqvz[Find_k][bv.axad(18436)].ToString();
                        szAddr2 = aqvz[Find_k][bv.axad(58745)].ToString();
                        szAddr3 = aqvz[Find_k][bv.axad(58743)].ToString();
                    }
                }

                // Header fields for the first page. The same block is repeated at each page break
                // below, except the aqny and aqod description lookups and the copy of the aqny
                // result, which only the first page gets.
                aqre[RepLoop][bv.axad(58729)] = aqpj.Text;
                aqre[RepLoop][bv.axad(58726)] = aqrw.Value.Date;
                aqre[RepLoop][bv.axad(4345)] = aqpm[Loop][bv.axad(4345)];
                aqre[RepLoop][bv.axad(18157)] = aqpm[Loop][bv.axad(18157)];
                aqre[RepLoop][bv.axad(4334)] = aqpm[Loop][bv.axad(4334)];
                aqre[RepLoop][bv.axad(32867)] = aqpj.Text;
                aqre[RepLoop][bv.axad(32655)] = aqpm[Loop][bv.axad(32655)];
                aqre[RepLoop][bv.axad(20122)] = aqpm[Loop][bv.axad(20122)];
                aqre[RepLoop][bv.axad(36810)] = aqrw.Value.Date;
                aqre[RepLoop][bv.axad(18210)] = aqsv.Text;
                aqre[RepLoop][bv.axad(16655)] = aqpm[Loop][bv.axad(16655)];
                aqre[RepLoop][bv.axad(58653)] = aqpm[Loop][bv.axad(17979)];
                aqre[RepLoop][bv.axad(18092)] = aqpm[Loop][bv.axad(18092)];
                aqre[RepLoop][bv.axad(20148)] = aqpm[Loop][bv.axad(20148)];
                aqre[RepLoop][bv.axad(20221)] = aqpm[Loop][bv.axad(20221)];
                aqre[RepLoop][bv.axad(20400)] = FrmMain.GetDescription(aqpm[Loop][bv.axad(20400)].ToString().Trim(), aqns);
                aqre[RepLoop][bv.axad(58632)] = aqpm[Loop][bv.axad(20014)];
                aqre[RepLoop][bv.axad(20014)] = szAddr1;
                aqre[RepLoop][bv.axad(58631)] = szAddr2;
                aqre[RepLoop][bv.axad(58673)] = szAddr3;
                aqre[RepLoop][bv.axad(18393)] = FrmMain.GetDescription(aqpm[Loop][bv.axad(18393)].ToString().Trim(), aqny);
                // Copies the description just looked up, so both columns hold the same text.
                aqre[RepLoop][bv.axad(85885)] = aqre[RepLoop][bv.axad(18393)];
                aqre[RepLoop][bv.axad(33737)] = aqpm[Loop][bv.axad(33737)];
                aqre[RepLoop][bv.axad(33685)] = aqpm[Loop][bv.axad(33685)];
                aqre[RepLoop][bv.axad(33542)] = aqpm[Loop][bv.axad(33542)];
                aqre[RepLoop][bv.axad(58659)] = aqpm[Loop][bv.axad(57267)];
                aqre[RepLoop][bv.axad(58834)] = aqpm[Loop][bv.axad(57256)];

                if (k1 != -1)
                {
                    FrmMain.SetCustomerAddress(aqre[RepLoop].Row, aqpn[k1].Row);
                }

                FrmMain.SetShipAddress(aqre[RepLoop].Row, aqpm[Loop].Row);

                aqre[RepLoop][bv.axad(19620)] = FrmMain.GetDescription(aqpm[Loop][bv.axad(19620)].ToString().Trim(), aqod);

                // Reportline counts every row in aqln, including rows skipped below, and is
                // compared with DtlCount to decide whether another page is needed.
                Reportline = aqln.Count;
                ReportItem = 1;
                dbNetTotal = 0;
                dbGrossTotal = 0;
                // ReportItem and DtlCount both start at 1 and rise together for each filled slot;
                // ReportItem restarts on each page while DtlCount keeps counting.
                DtlCount = 1;
                SeqNo = 1;

                for (int i = 0; i < aqln.Count; i++)
                {
                    // Lines of this type are left out entirely: they take no slot and add to no
                    // total.
                    if (aqln[i][bv.axad(33108)].ToString().Trim() == bv.axad(64267))
                    {
                        continue;
                    }

                    szItemCode = aqln[i][bv.axad(4542)].ToString();
                    try
                    {
                        // The quantity is parsed from its text, so an empty or non-numeric cell
                        // counts as 0 instead of stopping the fill.
                        dbQty = double.Parse(aqln[i][bv.axad(16602)].ToString());
                    }
                    catch
                    {
                        dbQty = 0;
                    }

                    // szLastItem remembers the last item code kept with a non-zero quantity, and a
                    // line with no item code is kept only while it is set. Example: item A with
                    // quantity 2, then a code-less line, then item B with quantity 0, then another
                    // code-less line: A and the first code-less line print, B clears szLastItem,
                    // and the last line is dropped.
                    if (string.IsNullOrEmpty(szItemCode) && string.IsNullOrEmpty(szLastItem))
                    {
                        continue;
                    }

                    if (dbQty == 0 && !string.IsNullOrEmpty(szItemCode))
                    {
                        szLastItem = "";
                        continue;
                    }

                    // Also runs for a kept code-less line with a non-zero quantity, which sets
                    // szLastItem to empty so any code-less line after it is dropped.
                    if (dbQty != 0)
                    {
                        szLastItem = szItemCode;
                    }

                    // Slot columns are named by appending the slot number. With ReportItem 3,
                    // every value of this line goes to the columns ending in 3 on the current page
                    // row.
                    ItemCode = bv.axad(4542) + ReportItem.ToString();
                    ItemName = bv.axad(4525) + ReportItem.ToString();
                    Unit = bv.axad(18387) + ReportItem.ToString();
                    Qty = bv.axad(16602) + ReportItem.ToString();
                    Price = bv.axad(18361) + ReportItem.ToString();
                    NetPrice = bv.axad(85783) + ReportItem.ToString();
                    DiscAmt = bv.axad(16555) + ReportItem.ToString();
                    LineAmt = bv.axad(18336) + ReportItem.ToString();
                    GrossAmt = bv.axad(58829) + ReportItem.ToString();
                    SeqCol = bv.axad(58821) + ReportItem.ToString();
                    Remark = bv.axad(58876) + ReportItem.ToString();
                    FreeQty = bv.axad(17936) + ReportItem.ToString();
                    Picture = bv.axad(4216) + ReportItem.ToString();

                    aqre[RepLoop][ItemCode] = aqln[i][bv.axad(4542)];
                    aqre[RepLoop][ItemName] = aqln[i][bv.axad(4525)];
                    strUnit = FrmMain.GetDescription(aqln[i][bv.axad(18387)].ToString().Trim(), aqoh);
                    aqre[RepLoop][Unit] = strUnit;
                    aqre[RepLoop][Remark] = aqln[i][bv.axad(16512)];
                    aqre[RepLoop][FreeQty] = aqln[i][bv.axad(17936)];

                    // Quantity, price and amounts are printed only when the quantity is positive.
                    // A zero or negative quantity leaves those columns blank but still counts in
                    // the totals.
                    if (dbQty > 0)
                    {
                        if (FrmMain.pbIsQuantityOnly)
                        {
                            aqre[RepLoop][Qty] = dbQty.ToString(FrmMain.pszNumberF0);
                        }
                        else
                        {
                            // Without pbIsQuantityOnly, the unit description already written to
                            // the Unit slot is appended after the number.
                            aqre[RepLoop][Qty] = dbQty.ToString(FrmMain.pszNumberF0) + bv.axad(4589) + aqre[RepLoop][Unit].ToString().Trim();
                        }
                    }
                    else
                    {
                        aqre[RepLoop][Qty] = "";
                    }
                    // Added for every kept line, including code-less lines and lines of the type
                    // that jumps to NextSlot.
                    dbTotalQty += dbQty;

                    // Lines of this type print their code, name and quantity, but no price or
                    // amounts. They go straight to the slot and page tallies at the bottom.
                    if (aqln[i][bv.axad(33108)].ToString().Trim() == bv.axad(4577))
                    {
                        goto NextSlot;
                    }

                    try
                    {
                        dbPrice = double.Parse(aqln[i][bv.axad(18361)].ToString());
                    }
                    catch
                    {
                        dbPrice = 0;
                    }

                    if (dbQty > 0)
                    {
                        aqre[RepLoop][Price] = dbPrice.ToString(FrmMain.pszNumberF000);
                    }
                    else
                    {
                        aqre[RepLoop][Price] = "";
                    }

                    try
                    {
                        dbDiscAmt = double.Parse(aqln[i][bv.axad(16555)].ToString());
                    }
                    catch
                    {
                        dbDiscAmt = 0;
                    }
                    // The discount counts in dbTotalDisc even where it is not printed, and
                    // dbTotalDisc is used again in the net total after the loop.
                    dbTotalDisc += dbDiscAmt;

                    if (dbQty > 0)
                    {
                        aqre[RepLoop][DiscAmt] = dbDiscAmt.ToString(bv.axad(18363));
                    }
                    else
                    {
                        aqre[RepLoop][DiscAmt] = "";
                    }

                    // Gross line amount is quantity times price, rounded through decimal to
                    // FrmMain.piDecimal places with the midpoint rule pMRound. Example: quantity
                    // 2.5 at price 1 with piDecimal 0 gives 2 under MidpointRounding.ToEven and 3
                    // under AwayFromZero.
                    dbLineAmt = Convert.ToDouble(Math.Round(Convert.ToDecimal(dbQty * dbPrice), FrmMain.piDecimal, FrmMain.pMRound));
                    if (dbQty > 0)
                    {
                        aqre[RepLoop][GrossAmt] = dbLineAmt.ToString(bv.axad(18363));
                        // Only lines with a positive quantity get a running number, so code-less
                        // continuation lines print without one.
                        aqre[RepLoop][SeqCol] = SeqNo.ToString();
                        SeqNo++;
                    }
                    else
                    {
                        aqre[RepLoop][GrossAmt] = "";
                    }

                    // dbGrossTotal sums amounts before discount and dbNetTotal sums them after.
                    // Example: quantity 4 at price 10 with discount 2 adds 40 to gross and 38 to
                    // net, and prints a net price of 9.5.
                    dbGrossTotal += dbLineAmt;
                    dbLineAmt -= dbDiscAmt;
                    dbNetTotal += dbLineAmt;

                    if (dbQty > 0)
                    {
                        aqre[RepLoop][LineAmt] = dbLineAmt.ToString(bv.axad(18363));
                    }
                    else
                    {
                        aqre[RepLoop][LineAmt] = "";
                    }

                    if (dbQty > 0)
                    {
                        // The positive-quantity guard keeps this division away from zero. The
                        // result is rounded the same way as the gross amount.
                        dbNetPrice = Convert.ToDouble(Math.Round(Convert.ToDecimal(dbLineAmt / dbQty), FrmMain.piDecimal, FrmMain.pMRound));
                        aqre[RepLoop][NetPrice] = dbNetPrice.ToString(bv.axad(18363));
                    }
                    else
                    {
                        aqre[RepLoop][NetPrice] = "";
                    }

                    // Looked up once per line and shared by the free-quantity and picture steps;
                    // -1 means the item is not in aqpl.
                    Find_k = aqpl.Find(aqln[i][bv.axad(4542)]);
                    // Free quantity is parsed only for these two line types. For other lines, the
                    // FreeQty slot keeps the raw cell copied above.
                    if (aqln[i][bv.axad(33108)].ToString().Trim() == bv.axad(64356) || aqln[i][bv.axad(33108)].ToString().Trim() == bv.axad(33145))
                    {
                        try
                        {
                            dbFreeQty = double.Parse(aqln[i][bv.axad(16636)].ToString());
                        }
                        catch
                        {
                            dbFreeQty = 0;
                        }
                        dbTotalFree += dbFreeQty;

                        if (dbFreeQty > 0 && Find_k != -1)
                        {
                            // When the line's unit matches the unit column of the aqpl row, the
                            // free quantity is labelled with the description of another aqpl
                            // column; otherwise it is labelled with the description of that unit
                            // column.
                            if (aqln[i][bv.axad(18387)].ToString().Trim() == aqpl[Find_k][bv.axad(18387)].ToString().Trim())
                            {
                                aqre[RepLoop][FreeQty] = dbFreeQty.ToString(FrmMain.pszNumberF0) + bv.axad(4589) + FrmMain.GetDescription(aqpl[Find_k][bv.axad(58779)].ToString().Trim(), aqoh);
                            }
                            else
                            {
                                aqre[RepLoop][FreeQty] = dbFreeQty.ToString(FrmMain.pszNumberF0) + bv.axad(4589) + FrmMain.GetDescription(aqpl[Find_k][bv.axad(18387)].ToString().Trim(), aqoh);
                            }
                        }
                    }

                    if (PicOn && Find_k != -1)
                    {
                        // The command parameter takes the value from the aqpl row, and the scalar
                        // result is cast to a byte array for the Picture slot. Any failure, such
                        // as a DBNull result that cannot be cast, leaves the slot unchanged.
                        aqlh.Parameters[bv.axad(4542)].Value = aqpl[Find_k][bv.axad(4216)];
                        try
                        {
                            aqre[RepLoop][Picture] = (byte[])aqlh.ExecuteScalar();
                        }
                        catch { }
                    }

                NextSlot:
                    if (ReportItem == FrmMain.piReportLine && Reportline > DtlCount)
                    {
                        // The finished row is committed, given its page number, and committed
                        // again before PageNo moves on.
                        aqre[RepLoop].EndEdit();
                        aqre[RepLoop][bv.axad(58857)] = PageNo;
                        aqre[RepLoop].EndEdit();
                        PageNo++;

                        this.BindingContext[aqre].AddNew();
                        RepLoop = this.BindingContext[aqre].Position;

                        FrmMain.SetCompanyAddress(aqre[RepLoop].Row);

                        aqre[RepLoop][bv.axad(58729)] = aqpj.Text;
                        aqre[RepLoop][bv.axad(58726)] = aqrw.Value.Date;
                        aqre[RepLoop][bv.axad(4345)] = aqpm[Loop][bv.axad(4345)];
                        aqre[RepLoop][bv.axad(18157)] = aqpm[Loop][bv.axad(18157)];
                        aqre[RepLoop][bv.axad(4334)] = aqpm[Loop][bv.axad(4334)];
                        aqre[RepLoop][bv.axad(32867)] = aqpj.Text;
                        aqre[RepLoop][bv.axad(32655)] = aqpm[Loop][bv.axad(32655)];
                        aqre[RepLoop][bv.axad(20122)] = aqpm[Loop][bv.axad(20122)];
                        aqre[RepLoop][bv.axad(36810)] = aqrw.Value.Date;
                        aqre[RepLoop][bv.axad(18210)] = aqsv.Text;
                        aqre[RepLoop][bv.axad(16655)] = aqpm[Loop][bv.axad(16655)];
                        aqre[RepLoop][bv.axad(58653)] = aqpm[Loop][bv.axad(17979)];
                        aqre[RepLoop][bv.axad(18092)] = aqpm[Loop][bv.axad(18092)];
                        aqre[RepLoop][bv.axad(20148)] = aqpm[Loop][bv.axad(20148)];
                        aqre[RepLoop][bv.axad(20221)] = aqpm[Loop][bv.axad(20221)];
                        aqre[RepLoop][bv.axad(20400)] = FrmMain.GetDescription(aqpm[Loop][bv.axad(20400)].ToString().Trim(), aqns);
                        aqre[RepLoop][bv.axad(58632)] = aqpm[Loop][bv.axad(20014)];
                        aqre[RepLoop][bv.axad(20014)] = szAddr1;
                        aqre[RepLoop][bv.axad(58631)] = szAddr2;
                        aqre[RepLoop][bv.axad(58673)] = szAddr3;
                        aqre[RepLoop][bv.axad(33737)] = aqpm[Loop][bv.axad(33737)];
                        aqre[RepLoop][bv.axad(33685)] = aqpm[Loop][bv.axad(33685)];
                        aqre[RepLoop][bv.axad(33542)] = aqpm[Loop][bv.axad(33542)];
                        aqre[RepLoop][bv.axad(58659)] = aqpm[Loop][bv.axad(57267)];
                        aqre[RepLoop][bv.axad(58834)] = aqpm[Loop][bv.axad(57256)];

                        // Later pages copy the customer columns from the aqpn row one by one,
                        // where the first page calls FrmMain.SetCustomerAddress instead.
                        if (k1 != -1)
                        {
                            aqre[RepLoop][bv.axad(18436)] = aqpn[k1][bv.axad(64258)];
                            aqre[RepLoop][bv.axad(97896)] = aqpn[k1][bv.axad(64318)];
                            aqre[RepLoop][bv.axad(97889)] = aqpn[k1][bv.axad(64308)];
                            aqre[RepLoop][bv.axad(97822)] = aqpn[k1][bv.axad(64290)];
                            aqre[RepLoop][bv.axad(97811)] = aqpn[k1][bv.axad(64292)];
                            aqre[RepLoop][bv.axad(107118)] = aqpn[k1][bv.axad(64464)];
                            aqre[RepLoop][bv.axad(113242)] = aqpn[k1][bv.axad(64452)];
                            aqre[RepLoop][bv.axad(108987)] = aqpn[k1][bv.axad(59175)];
                            aqre[RepLoop][bv.axad(110249)] = aqpn[k1][bv.axad(110249)];
                            aqre[RepLoop][bv.axad(109563)] = aqpn[k1][bv.axad(109563)];
                            aqre[RepLoop][bv.axad(109558)] = aqpn[k1][bv.axad(109558)];
                            aqre[RepLoop][bv.axad(109549)] = aqpn[k1][bv.axad(109549)];
                            aqre[RepLoop][bv.axad(109464)] = aqpn[k1][bv.axad(109464)];
                        }
                        FrmMain.SetShipAddress(aqre[RepLoop].Row, aqpm[Loop].Row);
                        // Set to 0 because the increment below makes it 1 for the first slot of
                        // the new page.
                        ReportItem = 0;
                    }
                    ReportItem = ReportItem + 1;
                    DtlCount = DtlCount + 1; //New Lines for each page
                }

                try
                {
                    // A null or non-boolean value counts as false.
                    bDivBarcode = (bool)aqpm[Loop][bv.axad(16780)];
                }
                catch
                {
                    bDivBarcode = false;
                }

                dbDiscAmt = 0;
                dbLineAmt = 0;
                try
                {
                    // These direct casts leave 0 in place when the header value is null or not a
                    // double.
                    dbDiscAmt = (double)aqpm[Loop][bv.axad(33326)];
                }
                catch
                {
                }

                try
                {
                    dbLineAmt = (double)aqpm[Loop][bv.axad(57317)];
                }
                catch
                {
                }

                // Adjusts the summed line nets with header amounts. The second header amount is
                // subtracted, the total line discount is added back, and the header discount is
                // subtracted unless bDivBarcode is true. Example: line nets of 95 after 5 of line
                // discounts, second header amount 0, header discount 10, bDivBarcode false: 95 - 0
                // + 5 - 10 = 90.
                dbNetTotal = dbNetTotal - dbLineAmt + dbTotalDisc;
                if (!bDivBarcode)
                {
                    dbNetTotal = dbNetTotal - dbDiscAmt;
                }

                aqre[RepLoop][bv.axad(20351)] = aqpm[Loop][bv.axad(20351)];
                aqre[RepLoop][bv.axad(33326)] = aqpm[Loop][bv.axad(33326)];
                aqre[RepLoop][bv.axad(57317)] = aqpm[Loop][bv.axad(57317)];

                // When aqmq is positive, the net column takes another header amount minus the
                // header discount if there is a discount, and the computed net otherwise; the
                // second column written takes aqmr when bDivBarcode is true and aqmq when it is
                // false. With aqmq at 0 or less, that column gets 0 and the net column gets the
                // computed net.
                if (aqmq > 0)
                {
                    if (dbDiscAmt > 0)
                    {
                        aqre[RepLoop][bv.axad(58762)] = (double)aqpm[Loop][bv.axad(18120)] - dbDiscAmt;
                    }
                    else
                    {
                        aqre[RepLoop][bv.axad(58762)] = dbNetTotal;
                    }
                    aqre[RepLoop][bv.axad(33350)] = aqmq;
                    if (bDivBarcode)
                    {
                        aqre[RepLoop][bv.axad(58755)] = aqmr;
                    }
                    else
                    {
                        aqre[RepLoop][bv.axad(58755)] = aqmq;
                    }
                }
                else
                {
                    aqre[RepLoop][bv.axad(58755)] = 0;
                    aqre[RepLoop][bv.axad(58762)] = dbNetTotal;
                }

                // Totals go only to the last page row, the one RepLoop points to after the loop.
                aqre[RepLoop][bv.axad(58813)] = aqmj;
                aqre[RepLoop][bv.axad(58792)] = aqmm;
                aqre[RepLoop][bv.axad(19669)] = aqpm[Loop][bv.axad(19669)];
                aqre[RepLoop][bv.axad(58458)] = dbGrossTotal;
                aqre[RepLoop][bv.axad(18120)] = aqpm[Loop][bv.axad(18120)];
                aqre[RepLoop][bv.axad(58857)] = PageNo;
                // aqlp.StrNumber receives the header amount as trimmed text plus a second header
                // field, and its result is stored as returned.
                aqre[RepLoop][bv.axad(58461)] = aqlp.StrNumber(aqpm[Loop][bv.axad(18120)].ToString().Trim(), aqpm[Loop][bv.axad(16761)]);
                aqre[RepLoop][bv.axad(58443)] = dbTotalQty;
                aqre[RepLoop][bv.axad(58439)] = dbTotalFree;
                try
                {
                    // A failed commit is shown as a warning, and the method carries on to the page
                    // numbering.
                    aqre[RepLoop].EndEdit();
                }
                catch (Exception er)
                {
                    MessageBox.Show(er.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }

                // Labels each aqre row with its position plus one, a fixed string and the final
                // PageNo. With three pages, the rows read 1, 2 and 3, each followed by the same
                // total of 3.
                for (int miSDtl2 = 0; miSDtl2 < aqre.Count; miSDtl2++)
                {
                    aqre[miSDtl2][bv.axad(85760)] = (miSDtl2 + 1).ToString() + bv.axad(4591) + PageNo;
                    aqre[miSDtl2].EndEdit();
                }
            }

            // Reached only if nothing above threw.
            aqlw = true;
        }

        /// <summary>
        /// Fills the same kind of page rows as FillData2 but takes line amounts as stored rather
        /// than computing them. Every line not skipped is printed with all its values. When aqvv is
        /// checked, consecutive lines with the same item code are merged into one slot. Unlike
        /// FillData2, it does not commit a pending aqpm edit first, does not set aqlw and does not
        /// label pages with a total.
        /// </summary>
        private void FillData3()
        {
            CalculateReportTotals();
            XtraReport report = aqkr;
            FrmMain.SetReportLines(report);

            int RepLoop, k1, Count, Find_k, Reportline, ReportItem, PageNo, CreditDays;
            int DtlCount = 0;
            int SeqNo = 0;
            double dbDiscAmt, dbLineAmt, dbNetTotal, dbQty, dbPrice, dbFreeQty;
            double dbTotalDisc = 0;
            double dbTotalQty = 0;
            double dbTotalFree = 0;
            double dbGroupQty = 0;
            double dbGrossTotal = 0;
            bool bDivBarcode;
            string ItemCode, ItemName, Unit, Qty, Price, DiscAmt, LineAmt, GrossAmt, SeqCol, Remark, FreeQty;
            string szGroupItem = "";

            try
            {
                aqpq.Tables[bv.axad(58688)].Clear();
            }
            catch { }

            PageNo = 1;
            Count = this.BindingContext[aqpm].Position;
            for (int Loop = Count; Loop <= Count; Loop++)
            {
                this.BindingContext[aqre].AddNew();
                RepLoop = this.BindingContext[aqre].Position;

                k1 = aqpn.Find(aqpm[Loop][bv.axad(18157)]);

                FrmMain.SetCompanyAddress(aqre[RepLoop].Row);

                aqre[RepLoop][bv.axad(58729)] = aqpm[Loop][bv.axad(4345)];
                aqre[RepLoop][bv.axad(58726)] = aqpm[Loop][bv.axad(4334)];
                aqre[RepLoop][bv.axad(4345)] = aqpm[Loop][bv.axad(4345)];
                aqre[RepLoop][bv.axad(18157)] = aqpm[Loop][bv.axad(18157)];
                aqre[RepLoop][bv.axad(4334)] = aqpm[Loop][bv.axad(4334)];
                aqre[RepLoop][bv.axad(32867)] = aqpj.Text;
                aqre[RepLoop][bv.axad(36810)] = aqrw.Value.Date;
                aqre[RepLoop][bv.axad(18210)] = aqsv.Text;
                // Reads from the first line row, so aqln must hold at least one row when this
                // runs.
                aqre[RepLoop][bv.axad(16655)] = aqln[0][bv.axad(18471)];
                aqre[RepLoop][bv.axad(18092)] = aqpm[Loop][bv.axad(18092)];
                aqre[RepLoop][bv.axad(19669)] = aqpm[Loop][bv.axad(19669)];
                aqre[RepLoop][bv.axad(20148)] = aqpm[Loop][bv.axad(20148)];
                aqre[RepLoop][bv.axad(20221)] = aqpm[Loop][bv.axad(20221)];
                aqre[RepLoop][bv.axad(20400)] = FrmMain.GetDescription(aqpm[Loop][bv.axad(20400)].ToString().Trim(), aqns);
                aqre[RepLoop][bv.axad(18393)] = FrmMain.GetDescription(aqpm[Loop][bv.axad(18393)].ToString().Trim(), aqny);
                aqre[RepLoop][bv.axad(85885)] = aqre[RepLoop][bv.axad(18393)];
                aqre[RepLoop][bv.axad(33737)] = aqpm[Loop][bv.axad(33737)];
                aqre[RepLoop][bv.axad(33685)] = aqpm[Loop][bv.axad(33685)];
                aqre[RepLoop][bv.axad(33542)] = aqpm[Loop][bv.axad(33542)];
                aqre[RepLoop][bv.axad(58659)] = aqpm[Loop][bv.axad(57267)];
                aqre[RepLoop][bv.axad(58834)] = aqpm[Loop][bv.axad(57256)];

                try
                {
                    // The due date is aqrw's value plus the header's day count, or plus 0 when
                    // that value is null or not an int; a value of 30 moves it 30 days forward.
                    // Unlike the other dates written here, it keeps aqrw's time of day.
                    CreditDays = (int)aqpm[Loop][bv.axad(20122)];
                }
                catch
                {
                    CreditDays = 0;
                }
                aqre[RepLoop][bv.axad(32655)] = aqrw.Value.AddDays(CreditDays);

                if (k1 != -1)
                {
                    FrmMain.SetCustomerAddress(aqre[RepLoop].Row, aqpn[k1].Row);
                }
                FrmMain.SetShipAddress(aqre[RepLoop].Row, aqpm[Loop].Row);

                ReportItem = 1;
                dbNetTotal = 0;
                DtlCount = 1;
                SeqNo = 1;

                // Reportline counts only the rows that match this filter. The filter is cleared
                // right after, so the loop sees every row.
                aqln.RowFilter = bv.axad(343400);
                Reportline = aqln.Count;
                aqln.RowFilter = "";

                dbGroupQty = 0;
                if (aqln.Count > 0)
                {
                    // szGroupItem starts as the first row's item code, and grouping compares each
                    // row's successor against it.
                    szGroupItem = aqln[0][bv.axad(4542)].ToString();
                }

                // bNextLine stays true unless grouping holds the current slot for the next row of
                // the same item.
                bool bNextLine = true;
                for (int i = 0; i < aqln.Count; i++)
                {
                    if (aqln[i][bv.axad(33108)].ToString().Trim() == bv.axad(64267))
                    {
                        continue;
                    }

                    ItemCode = bv.axad(4542) + ReportItem.ToString();
                    ItemName = bv.axad(4525) + ReportItem.ToString();
                    Unit = bv.axad(18387) + ReportItem.ToString();
                    Qty = bv.axad(16602) + ReportItem.ToString();
                    Price = bv.axad(18361) + ReportItem.ToString();
                    DiscAmt = bv.axad(16555) + ReportItem.ToString();
                    LineAmt = bv.axad(18336) + ReportItem.ToString();
                    GrossAmt = bv.axad(58829) + ReportItem.ToString();
                    SeqCol = bv.axad(58821) + ReportItem.ToString();
                    Remark = bv.axad(58876) + ReportItem.ToString();
                    FreeQty = bv.axad(17936) + ReportItem.ToString();

                    // While a group is open, each of its rows overwrites the same slot, so the
                    // slot ends up showing the code, name, unit, price and discount of the group's
                    // last row.
                    aqre[RepLoop][ItemCode] = aqln[i][bv.axad(4542)];
                    aqre[RepLoop][ItemName] = aqln[i][bv.axad(4525)];
                    aqre[RepLoop][Unit] = FrmMain.GetDescription(aqln[i][bv.axad(18387)].ToString().Trim(), aqoh);
                    aqre[RepLoop][Remark] = aqln[i][bv.axad(16512)];

                    try
                    {
                        // Values are unboxed directly here, so a cell holding anything but a
                        // double, including null, reads as 0.
                        dbQty = (double)aqln[i][bv.axad(16602)];
                    }
                    catch
                    {
                        dbQty = 0;
                    }
                    // There is no positive-quantity check in this method: every line prints its
                    // quantity with the unit, its price and its amounts, even when they are zero.
                    aqre[RepLoop][Qty] = dbQty.ToString(FrmMain.pszNumberF0) + bv.axad(4589) + aqre[RepLoop][Unit].ToString().Trim();
                    dbTotalQty += dbQty;
                    dbGroupQty += dbQty;

                    try
                    {
                        dbPrice = (double)aqln[i][bv.axad(18361)];
                    }
                    catch
                    {
                        dbPrice = 0;
                    }
                    aqre[RepLoop][Price] = dbPrice.ToString(FrmMain.pszNumberF000);

                    try
                    {
                        dbDiscAmt = (double)aqln[i][bv.axad(16555)];
                    }
                    catch
                    {
                        dbDiscAmt = 0;
                    }
                    dbTotalDisc += dbDiscAmt;
                    aqre[RepLoop][DiscAmt] = dbDiscAmt.ToString(bv.axad(18363));

                    try
                    {
                        dbLineAmt = (double)aqln[i][bv.axad(18336)];
                    }
                    catch
                    {
                        dbLineAmt = 0;
                    }
                    // The stored line amount is taken as gross. The discount is subtracted for the
                    // printed net and for the running net total.
                    aqre[RepLoop][GrossAmt] = dbLineAmt.ToString(bv.axad(18363));
                    dbGrossTotal += dbLineAmt;
                    dbLineAmt -= dbDiscAmt;
                    dbNetTotal += dbLineAmt;
                    aqre[RepLoop][LineAmt] = dbLineAmt.ToString(bv.axad(18363));

                    // When grouping, the slot is finished if the next row has a different item
                    // code or this is the last row. It then shows the summed quantity and that sum
                    // times this row's price, rounded with Math.Round's default midpoint rule;
                    // otherwise bNextLine is cleared and the next row reuses the slot. Example:
                    // rows A 2 at 5, A 3 at 5, B 1 at 4 give slot 1 as A with quantity 5 and
                    // amount 25, and slot 2 as B with quantity 1 and amount 4.
                    if (aqvv.Checked)
                    {
                        if (i == aqln.Count - 1)
                        {
                            aqre[RepLoop][SeqCol] = SeqNo.ToString();
                            SeqNo++;
                            aqre[RepLoop][Qty] = dbGroupQty.ToString(FrmMain.pszNumberF0) + bv.axad(4589) + aqre[RepLoop][Unit].ToString().Trim();
                            // The regrouped amount changes only the printed slot; dbNetTotal and
                            // dbGrossTotal keep the per-row sums.
                            dbLineAmt = Math.Round(dbGroupQty * dbPrice, FrmMain.piDecimal);
                            aqre[RepLoop][LineAmt] = dbLineAmt.ToString(bv.axad(18363));
                        }
                        else if (i != aqln.Count - 1 && szGroupItem != aqln[i + 1][bv.axad(4542)].ToString())
                        {
                            aqre[RepLoop][SeqCol] = SeqNo.ToString();
                            SeqNo++;
                            aqre[RepLoop][Qty] = dbGroupQty.ToString(FrmMain.pszNumberF0) + bv.axad(4589) + aqre[RepLoop][Unit].ToString().Trim();
                            dbLineAmt = Math.Round(dbGroupQty * dbPrice, FrmMain.piDecimal);
                            aqre[RepLoop][LineAmt] = dbLineAmt.ToString(bv.axad(18363));
                            dbGroupQty = 0;
                            bNextLine = true;
                            szGroupItem = aqln[i + 1][bv.axad(4542)].ToString();
                        }
                        else
                        {
                            bNextLine = false;
                        }
                    }
                    else
                    {
                        // Without grouping, every line gets the next running number.
                        aqre[RepLoop][SeqCol] = SeqNo.ToString();
                        SeqNo++;
                    }

                    if (aqln[i][bv.axad(33108)].ToString().Trim() == bv.axad(64356) || aqln[i][bv.axad(33108)].ToString().Trim() == bv.axad(33145))
                    {
                        try
                        {
                            dbFreeQty = double.Parse(aqln[i][bv.axad(16636)].ToString());
                        }
                        catch
                        {
                            dbFreeQty = 0;
                        }
                        dbTotalFree += dbFreeQty;

                        // Looked up only for the free-quantity types. With no aqpl match the
                        // FreeQty slot stays unset, since this method does not copy the raw cell.
                        Find_k = aqpl.Find(aqln[i][bv.axad(4542)]);
                        if (Find_k != -1)
                        {
                            if (aqln[i][bv.axad(18387)].ToString().Trim() == aqpl[Find_k][bv.axad(18387)].ToString().Trim())
                            {
                                aqre[RepLoop][FreeQty] = dbFreeQty.ToString(FrmMain.pszNumberF0) + bv.axad(4589) + FrmMain.GetDescription(aqpl[Find_k][bv.axad(58779)].ToString().Trim(), aqoh);
                            }
                            else
                            {
                                aqre[RepLoop][FreeQty] = dbFreeQty.ToString(FrmMain.pszNumberF0) + bv.axad(4589) + FrmMain.GetDescription(aqpl[Find_k][bv.axad(18387)].ToString().Trim(), aqoh);
                            }
                        }
                    }

                    // Same page-break test as in FillData2. It runs on every line, whether or not
                    // grouping is holding the slot.
                    if (ReportItem == FrmMain.piReportLine && Reportline > DtlCount)
                    {
                        aqre[RepLoop].EndEdit();
                        aqre[RepLoop][bv.axad(58857)] = PageNo;
                        aqre[RepLoop].EndEdit();
                        PageNo++;

                        this.BindingContext[aqre].AddNew();
                        RepLoop = this.BindingContext[aqre].Position;

                        FrmMain.SetCompanyAddress(aqre[RepLoop].Row);

                        aqre[RepLoop][bv.axad(58729)] = aqpm[Loop][bv.axad(4345)];
                        aqre[RepLoop][bv.axad(58726)] = aqpm[Loop][bv.axad(4334)];
                        aqre[RepLoop][bv.axad(4345)] = aqpm[Loop][bv.axad(4345)];
                        aqre[RepLoop][bv.axad(18157)] = aqpm[Loop][bv.axad(18157)];
                        aqre[RepLoop][bv.axad(4334)] = aqpm[Loop][bv.axad(4334)];
                        aqre[RepLoop][bv.axad(32867)] = aqpj.Text;
                        aqre[RepLoop][bv.axad(36810)] = aqrw.Value.Date;
                        aqre[RepLoop][bv.axad(18210)] = aqsv.Text;
                        aqre[RepLoop][bv.axad(16655)] = aqln[0][bv.axad(18471)];
                        aqre[RepLoop][bv.axad(18092)] = aqpm[Loop][bv.axad(18092)];
                        aqre[RepLoop][bv.axad(19669)] = aqpm[Loop][bv.axad(19669)];
                        aqre[RepLoop][bv.axad(20148)] = aqpm[Loop][bv.axad(20148)];
                        aqre[RepLoop][bv.axad(20221)] = aqpm[Loop][bv.axad(20221)];
                        aqre[RepLoop][bv.axad(20400)] = FrmMain.GetDescription(aqpm[Loop][bv.axad(20400)].ToString().Trim(), aqns);
                        aqre[RepLoop][bv.axad(33737)] = aqpm[Loop][bv.axad(33737)];
                        aqre[RepLoop][bv.axad(33685)] = aqpm[Loop][bv.axad(33685)];
                        aqre[RepLoop][bv.axad(33542)] = aqpm[Loop][bv.axad(33542)];
                        aqre[RepLoop][bv.axad(58659)] = aqpm[Loop][bv.axad(57267)];
                        aqre[RepLoop][bv.axad(58834)] = aqpm[Loop][bv.axad(57256)];

                        try
                        {
                            CreditDays = (int)aqpm[Loop][bv.axad(20122)];
                        }
                        catch
                        {
                            CreditDays = 0;
                        }
                        aqre[RepLoop][bv.axad(32655)] = aqrw.Value.AddDays(CreditDays);

                        if (k1 != -1)
                        {
                            FrmMain.SetCustomerAddress(aqre[RepLoop].Row, aqpn[k1].Row);
                        }
                        FrmMain.SetShipAddress(aqre[RepLoop].Row, aqpm[Loop].Row);
                        ReportItem = 0;
                    }

                    // The slot and page counters move only when a slot is finished, so merged rows
                    // share one slot.
                    if (bNextLine)
                    {
                        ReportItem = ReportItem + 1;
                        DtlCount = DtlCount + 1; //New Lines for each page
                    }
                }

                try
                {
                    bDivBarcode = (bool)aqpm[Loop][bv.axad(16780)];
                }
                catch
                {
                    bDivBarcode = false;
                }

                dbDiscAmt = 0;
                dbLineAmt = 0;
                try
                {
                    dbDiscAmt = (double)aqpm[Loop][bv.axad(33326)];
                }
                catch
                {
                }

                try
                {
                    dbLineAmt = (double)aqpm[Loop][bv.axad(57317)];
                }
                catch
                {
                }

                // Same adjustment as in FillData2, with dbTotalDisc built from the stored line
                // discounts.
                dbNetTotal = dbNetTotal - dbLineAmt + dbTotalDisc;
                if (!bDivBarcode)
                {
                    dbNetTotal = dbNetTotal - dbDiscAmt;
                }

                // Here the header field becomes a description through aqoa and is written only to
                // the last page row, instead of the aqvz address lines FillData2 puts on every
                // page.
                if (!string.IsNullOrEmpty(aqpm[Loop][bv.axad(20014)].ToString().Trim()))
                {
                    aqre[RepLoop][bv.axad(20014)] = FrmMain.GetDescription(aqpm[Loop][bv.axad(20014)].ToString().Trim(), aqoa);
                }
                else
                {
                    aqre[RepLoop][bv.axad(20014)] = "";
                }

                aqre[RepLoop][bv.axad(20351)] = aqpm[Loop][bv.axad(20351)];
                // This column takes aqmm rather than the header's own value. The net column always
                // takes dbNetTotal, with no aqmq branch.
                aqre[RepLoop][bv.axad(33326)] = aqmm;
                aqre[RepLoop][bv.axad(57317)] = aqpm[Loop][bv.axad(57317)];
                aqre[RepLoop][bv.axad(58762)] = dbNetTotal;
                aqre[RepLoop][bv.axad(58458)] = dbGrossTotal;
                aqre[RepLoop][bv.axad(18120)] = aqpm[Loop][bv.axad(18120)];
                aqre[RepLoop][bv.axad(58857)] = PageNo;
                aqre[RepLoop][bv.axad(58461)] = aqlp.StrNumber(aqpm[Loop][bv.axad(18120)].ToString().Trim(), aqpm[Loop][bv.axad(16761)]);
                aqre[RepLoop][bv.axad(58443)] = dbTotalQty;
                aqre[RepLoop][bv.axad(58439)] = dbTotalFree;
                aqre[RepLoop][bv.axad(58813)] = aqmj;
                aqre[RepLoop][bv.axad(58792)] = aqmm;
                try
                {
                    // A failed commit is shown as a warning; no page labelling follows in this
                    // method.
                    aqre[RepLoop].EndEdit();
                }
                catch (Exception er)
                {
                    MessageBox.Show(er.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
            }
        }

        #endregion ListEvents
    }
}
