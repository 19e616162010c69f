/*
 * Builds the print data for the current sales order. It adds one header row to ywo, filled from
 * the current ytt master row, the customer found in ywl and the trader found in zcq. It then walks
 * every ypu line and adds a matching ywn row. Each line's Amount and OSAmount are summed, and the
 * sums are written to SubTotal and CR on the header after the loop. A type B line also gets one
 * extra ywn row for each record read from [S-InventoryCS] for that code. The reads go through
 * FrmMain.ConnectionStd, which is opened if closed and is always closed when the method ends.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.Odbc;

namespace LorveNia
{
    public partial class FrmSalesOrder : MDIForm
    {
        /// <summary>
        /// bIsSclassAdd decides whether each line whose code is found in yts also gets its picture
        /// bytes from ypn; every other step runs the same either way.
        /// </summary>
        private void DoInventory(bool bIsSclassAdd)
        {
            SetTotalAmount();

            #region Command, Data adapter and data set instance parameter variables

            // These are the two translated note prefixes. The first labels the memo2 text of a
            // sub-inventory row and the second labels the memo3 text.
            string psPrefixNote = FrmMain.GetWord("注意");
            string psPrefixNoteE = FrmMain.GetWord("NOTE");

            string sSubInventoryCode = "";

            // The connection is opened only if it is closed, but the end of the method closes it
            // in either case.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }

            OdbcDataReader rsInvMemo;   // Recordset 

            OdbcCommand ocInvMemo = new OdbcCommand();
            ocInvMemo.Connection = FrmMain.ConnectionStd;
            // ODBC parameters bind by position, so DocNo must be added before Code to match the
            // order of the two ? markers. The Deleted test is joined into the text from
            // FrmMain.pszFalse rather than bound as a parameter.
            ocInvMemo.CommandText = "SELECT Amount, memo2, memo3 FROM [S-InventoryCS] WHERE Deleted = " + FrmMain.pszFalse +
                " AND DocNo = ? AND Code = ?";

            ocInvMemo.Parameters.Add("DocNo", OdbcType.NVarChar, 15);
            ocInvMemo.Parameters.Add("Code", OdbcType.NVarChar, 40);

            #endregion

            double dAmount = 0;
            double dAmountNet = 0;
            double dOSAmountNet = 0;
            double dDqty = 0;
            double dPrice = 0;

            double dTradingDisc = 0;
            double dPromotionDisc = 0;
            double dPromotionDiscNCash = 0;
            double dTradingDiscCash = 0;

            // Each Clear sits in its own try so that a missing table, for which the indexer gives
            // null, does not stop the build.
            try
            {
                ywm.Tables["TR"].Clear();
            }
            catch { }
            try
            {
                ywm.Tables["TODOList"].Clear();
            }
            catch { }
            // AddNew moves ywo's position to the new row, so iThisPO indexes the header being
            // filled, while iCurrentMaster indexes the order being printed.
            this.BindingContext[ywo].AddNew();
            int iThisPO = this.BindingContext[ywo].Position;
            int iCurrentMaster = this.BindingContext[ytt].Position;

            FrmMain.SetCompanyAddress(ywo[iThisPO].Row);

            // If the master's c_no is not in ywl, the customer address is left unset and the
            // header is still built.
            int iCust = ywl.Find(ytt[iCurrentMaster]["c_no"]);

            if (iCust != -1)
            {
                FrmMain.SetCustomerAddressS(ywo[iThisPO].Row, ywl[iCust].Row);
            }

            // Each discount is read in its own try, so a DBNull or a non-double value leaves only
            // that figure at 0. For example, tr_disc_amt 1000 and pc_disc 100 give dTradingDisc
            // 900, but if either is DBNull the whole difference stays 0.
            try
            {
                dTradingDisc = (Double)ytt[iCurrentMaster]["tr_disc_amt"] - (Double)ytt[iCurrentMaster]["pc_disc"];
            }
            catch { }
            try
            {
                dTradingDiscCash = (Double)ytt[iCurrentMaster]["fi"];
            }
            catch { }
            
            try
            {
                dPromotionDiscNCash = (Double)ytt[iCurrentMaster]["oa_dsc_n"];
            }
            catch { }
            try
            {
                dPromotionDisc = (Double)ytt[iCurrentMaster]["oa_dsc"];
            }
            catch { }


            ywo[iThisPO]["D_NO"] = ytt[iCurrentMaster]["D_NO"];
            ywo[iThisPO]["Date"] = ytt[iCurrentMaster]["Date"];
            ywo[iThisPO]["Doc_No"] = ytt[iCurrentMaster]["D_NO"];
            ywo[iThisPO]["Doc_Date"] = ytt[iCurrentMaster]["Date"];

            ywo[iThisPO]["attn"] = ytt[iCurrentMaster]["attn"];
            ywo[iThisPO]["Tel"] = ytt[iCurrentMaster]["Tel"];
            ywo[iThisPO]["Fax"] = ytt[iCurrentMaster]["Fax"];
            ywo[iThisPO]["land"] = ytt[iCurrentMaster]["land"];
            ywo[iThisPO]["unit"] = ytt[iCurrentMaster]["unit"];
            ywo[iThisPO]["s_man"] = FrmMain.GetDescription(ytt[iCurrentMaster]["s_man"].ToString().Trim(), ysl);
            FrmMain.SetShipAddress(ywo[iThisPO].Row, ytt[iCurrentMaster].Row);
            ywo[iThisPO]["trader_code"] = ytt[iCurrentMaster]["trader"];

            // A blank trader code leaves trader, fax_no and email untouched. A code that is not
            // found in zcq blanks all three.
            if (!string.IsNullOrEmpty(ytt[iCurrentMaster]["trader"].ToString().Trim()))
            {
                int _iTrader = zcq.Find(ytt[iCurrentMaster]["trader"]);
                if (_iTrader != -1)
                {
                    ywo[iThisPO]["trader"] = zcq[_iTrader]["nF_Name"];
                    ywo[iThisPO]["fax_no"] = zcq[_iTrader]["Fax_No"];
                    ywo[iThisPO]["email"] = zcq[_iTrader]["Email"];
                }
                else
                {
                    ywo[iThisPO]["trader"] = "";
                    ywo[iThisPO]["fax_no"] = "";
                    ywo[iThisPO]["email"] = "";
                }
            }

            ywo[iThisPO]["FI"] = ytt[iCurrentMaster]["FI"];
            ywo[iThisPO]["pc_disc"] = ytt[iCurrentMaster]["pc_disc"];
            ywo[iThisPO]["oa_dsc"] = ytt[iCurrentMaster]["oa_dsc"];
            ywo[iThisPO]["oa_dsc_n"] = ytt[iCurrentMaster]["oa_dsc_n"];
            ywo[iThisPO]["oa_dsc_n"] = ytt[iCurrentMaster]["oa_dsc_n"];
            ywo[iThisPO]["OverAll_Disc"] = ytt[iCurrentMaster]["OverAll_Disc"];

            // With dTradingDisc 900, oa_dsc_n 50, oa_dsc 30 and fi 20, this gives PaymentNet 840,
            // MixNet 820, Net 870 and Mix 900.
            ywo[iThisPO]["PaymentNet"] = (dTradingDisc - dPromotionDiscNCash - dPromotionDisc + dTradingDiscCash);
            ywo[iThisPO]["MixNet"] = (dTradingDisc - dPromotionDiscNCash - dPromotionDisc);
            ywo[iThisPO]["Net"] = (dTradingDisc - dPromotionDisc);
            ywo[iThisPO]["Mix"] = dTradingDisc;

            ywo[iThisPO]["tr_disc_amt"] = ytt[iCurrentMaster]["tr_disc_amt"];
            ywo[iThisPO]["DB"] = ytt[iCurrentMaster]["DB"];
            ywo[iThisPO]["Limit"] = ytt[iCurrentMaster]["Limit"];

            // With yrh 1000 and yrk 300, the header shows GrandTotal 1000, Deposit 300 and Balance
            // 700.
            ywo[iThisPO]["Deposit"] = yrk;
            ywo[iThisPO]["Balance"] = yrh - yrk;
            ywo[iThisPO]["GrandTotal"] = yrh;

            ywo[iThisPO]["ex_RName"] = FrmMain.GetDescription(ytt[iCurrentMaster]["ex_RName"].ToString().Trim(), yss);
            ywo[iThisPO]["Loc_RName"] = FrmMain.GetDescription(ytt[iCurrentMaster]["Loc_RName"].ToString().Trim(), ysy);
            // The amounts are turned into text such as 1,234.50 before yqe.StrNumber receives them
            // together with the local currency name.
            ywo[iThisPO]["ExCurr"] = yqe.StrNumber(dTradingDisc.ToString("#,##0.00"), ytt[iCurrentMaster]["Loc_RName"]);
            ywo[iThisPO]["ExCurrTotal"] = yqe.StrNumber(yrh.ToString("#,##0.00"), ytt[iCurrentMaster]["Loc_RName"]);

            ywo[iThisPO]["ex_rate"] = ytt[iCurrentMaster]["ex_rate"];
            ywo[iThisPO]["ex_rate_o"] = ytt[iCurrentMaster]["ex_rate_o"];

            ywo[iThisPO]["Person"] = FrmMain.GetDescription(ytt[iCurrentMaster]["Person"].ToString().Trim(), ysg);
            ywo[iThisPO]["Term_Deal"] = ytt[iCurrentMaster]["Term_Deal"];
            ywo[iThisPO]["ETD"] = ytt[iCurrentMaster]["ETD"];
            ywo[iThisPO]["EAD"] = ytt[iCurrentMaster]["EAD"];
            ywo[iThisPO]["PO_No"] = ytt[iCurrentMaster]["PO_No"];
            ywo[iThisPO]["Ship_Via"] = ytt[iCurrentMaster]["Ship_Via"];
            ywo[iThisPO]["Ship_To"] = ytt[iCurrentMaster]["Ship_To"];

            // The header is committed before the line loop, because the loop moves on to ywn and
            // reuses iThisPO for ywn positions.
            ywo[iThisPO].EndEdit();

            // DocNo is the same for every line, so it is bound once here; only Code is rebound
            // inside the loop.
            ocInvMemo.Parameters["DocNo"].Value = ytt[iCurrentMaster]["Doc_No"];

            string psI_Memo;
            // iNo numbers only the lines whose Amount is positive, so the numbering has no gaps
            // when lines with zero or negative amounts are skipped.
            int iNo = 1;

            for (int i = 0; i < ypu.Count; i++)
            {
                // Every ypu line gets a ywn row whatever its type or amount, and from here on
                // iThisPO is the position of that new ywn row.
                this.BindingContext[ywn].AddNew();
                iThisPO = this.BindingContext[ywn].Position;

                int iProd = yts.Find(ypu[i]["Code"]);

                // For type C and M lines whose product is found, Descp_Cust takes the product's
                // Descp_Cust when the line's Tran_Descp still matches the product's; if it does
                // not match, it takes the product's Tran_Descp.
                if (ypu[i]["type"].ToString().Trim() == "C" || ypu[i]["type"].ToString().Trim() == "M")
                {
                    if (iProd != -1)
                    {
                        if (ypu[i]["Tran_Descp"].ToString().Trim() == yts[iProd]["Tran_Descp"].ToString().Trim())
                        {
                            ywn[iThisPO]["Descp_Cust"] = FrmMain.GetDescription(yts[iProd]["Descp_Cust"].ToString().Trim(), ysw);
                        }
                        else
                        {
                            ywn[iThisPO]["Descp_Cust"] = FrmMain.GetDescription(yts[iProd]["Tran_Descp"].ToString().Trim(), ysw);
                        }
                    }
                }

                // The resolved description is also used in Amount1 and in the memo text of the
                // sub-inventory rows below.
                string psDescription = FrmMain.GetDescription(ypu[i]["Tran_Descp"].ToString().Trim(), ysw);

                ywn[iThisPO]["Tran_Descp"] = psDescription;

                ywn[iThisPO]["D_Code"] = ypu[i]["D_Code"];
                ywn[iThisPO]["Dqty"] = ypu[i]["Dqty"];
                ywn[iThisPO]["size"] = ypu[i]["size"];
                ywn[iThisPO]["Gqty"] = ypu[i]["Gqty"];
                ywn[iThisPO]["unit"] = ypu[i]["unit"];
                ywn[iThisPO]["color"] = ypu[i]["color"];

                try
                {
                    dDqty = double.Parse(ypu[i]["Dqty"].ToString());
                }
                catch
                {
                    dDqty = 0;
                }
                try
                {
                    dPrice = double.Parse(ypu[i]["Price"].ToString());
                }
                catch
                {
                    dPrice = 0;
                }

                // OS_Rate is set only for a positive Dqty and a non-zero Price; Dqty 10 with Price 200 gives 5.
                if (dDqty > 0 && dPrice != 0)
                {
                    ywn[iThisPO]["OS_Rate"] = Math.Round((dDqty / dPrice) * 100, 2);
                }

                // Dqty1 is Price minus Dqty, rounded to two places; for example, Price 200 and
                // Dqty 10 give 190.
                ywn[iThisPO]["Dqty1"] = Math.Round((dPrice - dDqty), 2);

                try
                {
                    dAmount = double.Parse(ypu[i]["Amount"].ToString());
                }
                catch
                {
                    dAmount = 0;
                }


                // With Amounts 100, 0 and 50, the first and third lines get No 1 and 2. The middle
                // line has its Amount1, Amount, OSAmount, V_Price and Price set to DBNull.
                if (dAmount > 0)
                {
                    ywn[iThisPO]["No"] = iNo;

                    iNo++;

                    ywn[iThisPO]["Amount1"] = (dAmount.ToString(FrmMain.pszNumberF0) + " " + psDescription);

                    ywn[iThisPO]["Amount"] = ypu[i]["Amount"];
                    ywn[iThisPO]["OSAmount"] = ypu[i]["OSAmount"];
                    // When FrmMain.pbIsHidePrice is set, only the two price columns are blanked;
                    // Amount and OSAmount are still printed.
                    if (FrmMain.pbIsHidePrice)
                    {
                        ywn[iThisPO]["V_Price"] = DBNull.Value;
                        ywn[iThisPO]["Price"] = DBNull.Value;
                    }
                    else
                    {
                        ywn[iThisPO]["V_Price"] = ypu[i]["V_Price"];
                        ywn[iThisPO]["Price"] = ypu[i]["Price"];
                    }
                }
                else
                {
                    ywn[iThisPO]["Amount1"] = DBNull.Value;
                    ywn[iThisPO]["Amount"] = DBNull.Value;
                    ywn[iThisPO]["OSAmount"] = DBNull.Value;
                    ywn[iThisPO]["V_Price"] = DBNull.Value;
                    ywn[iThisPO]["Price"] = DBNull.Value;
                }

                // Every line's parsed Amount is added, including zero or negative ones, so a
                // negative line lowers SubTotal even though its own columns were blanked.
                dAmountNet += dAmount;

                // dAmount is reused here to hold OSAmount, which feeds the CR total.
                try
                {
                    dAmount = double.Parse(ypu[i]["OSAmount"].ToString());
                }
                catch
                {
                    dAmount = 0;
                }

                dOSAmountNet += dAmount;

                ywn[iThisPO]["D_NO"] = ytt[iCurrentMaster]["D_NO"];
                ywn[iThisPO]["Code"] = ypu[i]["Code"];
                ywn[iThisPO]["Descp"] = ypu[i]["Descp"];

                if (iProd != -1)
                {
                    // The picture is fetched only when bIsSclassAdd is set and the product exists.
                    // Any failure in the query or the cast is ignored and leaves I_Pic unset.
                    if (bIsSclassAdd)
                    {
                        ypn.Parameters["Code"].Value = ypu[i]["Code"];
                        try
                        {
                            ywn[iThisPO]["I_Pic"] = (Byte[])ypn.ExecuteScalar();
                        }
                        catch 
                        {

                        }
                    }

                    ywn[iThisPO]["Sup_Cat1"] = yts[iProd]["Category1"];
                    ywn[iThisPO]["Sup_Cat2"] = yts[iProd]["Category2"];
                    ywn[iThisPO]["ArticleNameShowSales"] = yts[iProd]["ArticleNameShowSales"];
                    ywn[iThisPO]["Sup_Cat3"] = yts[iProd]["Sup_Cat3"];
                    ywn[iThisPO]["Brand"] = yts[iProd]["Brand"];
                }

                ywn[iThisPO].EndEdit();

                //Get Sub Inventory

                if (ypu[i]["type"].ToString().Trim() == "B")
                {
                    // Each matching record adds a ywn row that carries only D_NO and the memo in
                    // Descp.
                    ocInvMemo.Parameters["Code"].Value = ypu[i]["Code"];

                    rsInvMemo = ocInvMemo.ExecuteReader();
                    psI_Memo = "";

                    // If memo2 resolves to A, memo3 to B and Amount is 5, the memo becomes the
                    // note prefix with A, a line break, the NOTE prefix with B, then a line break,
                    // a tab and "5" followed by the description. When both memos are empty, the
                    // text starts with the line break.
                    while (rsInvMemo.Read())
                    {
                        this.BindingContext[ywn].AddNew();
                        iThisPO = this.BindingContext[ywn].Position;

                        ywn[iThisPO]["D_NO"] = ytt[iCurrentMaster]["D_NO"];

                        try
                        {
                            dAmount = double.Parse(rsInvMemo["Amount"].ToString());
                        }
                        catch
                        {
                            dAmount = 0;
                        }

                        psI_Memo = "";
                        sSubInventoryCode = FrmMain.GetDescription(rsInvMemo["memo2"].ToString().Trim(), ytf);
                        if (!string.IsNullOrEmpty(sSubInventoryCode))
                        {
                            psI_Memo = psPrefixNote + ": " + sSubInventoryCode;
                        }

                        sSubInventoryCode = FrmMain.GetDescription(rsInvMemo["memo3"].ToString().Trim(), ytg);
                        if (!string.IsNullOrEmpty(sSubInventoryCode))
                        {
                            if (!string.IsNullOrEmpty(psI_Memo))
                            {
                                psI_Memo += "\r\n" + psPrefixNoteE + ": " + sSubInventoryCode;
                            }
                            else
                            {
                                psI_Memo = psPrefixNoteE + ": " + sSubInventoryCode;
                            }
                        }

                        psI_Memo = psI_Memo + "\r\n\t" + dAmount.ToString("F0") + " " + psDescription;
                        ywn[iThisPO]["Descp"] = psI_Memo;

                        ywn[iThisPO].EndEdit();
                    }

                    // The reader is closed so that the same command can be run again for the next
                    // type B line.
                    rsInvMemo.Close();
                }
            }

            // The totals go to whichever ywo row is current. That is the header added at the
            // start, as long as nothing has moved ywo's position since.
            ywo[this.BindingContext[ywo].Position]["SubTotal"] = dAmountNet;
            ywo[this.BindingContext[ywo].Position]["CR"] = dOSAmountNet;


            ywo[this.BindingContext[ywo].Position].EndEdit();

            FrmMain.ConnectionStd.Close();
        }
    }
}
