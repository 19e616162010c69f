/*
 * Takes a sold quantity out of stock rows inside the shared FrmMain.pTransaction and records what
 * that quantity cost. sb_ByValue walks atwb's rows from the first row for cost codes 0, 1 and 3,
 * and from the last row for any other code. From each row it takes the part still open (n_item
 * minus n_price) until the sale is covered, then writes one totals row through atqe. sb_ByValueSN
 * instead matches the sale's serials from auat to atwb rows, counts them in the set column, posts
 * those counts and writes one record through atqf. Every write is skipped once atsj is false,
 * which the rollback paths shown here set; sb_SaveSummary either adds the sale to an existing
 * summary row or inserts one with negated amounts.
 */
using System;
using System.Data;
using System.Windows.Forms;


namespace LorveNia
{
    public partial class FrmSalesInvoicePOS : MDIForm
    {
        #region --- Stock_by_Value ---
        /// <summary>
        /// Takes pmSale units of sInvoiceNo out of the rows loaded into atwb and sums their cost in
        /// llCost, which is copied to attj at the end. pmPoints only feeds the v_point value of the
        /// totals row. There is no early return, so attj is assigned even after a rollback; atsj,
        /// not attj, tells whether the save still stands. An exception from the first read runs
        /// outside any try and leaves the method.
        /// </summary>
        void sb_ByValue(double pmSale, double pmPoints, string sInvoiceNo)
        {
            // Unit cost charged for each row's quantity. Where it comes from depends on pnCost,
            // and its last value is also written to the totals row.
            double pbCost = 0;
            // Filled from the summary read below. Each stays 0 when its column does not parse, and
            // when several rows come back the last row's values win. lnAPrice is only used during
            // a retry.
            double lnCost = 0, lnPrice = 0, lnSubtotal = 0, lnNetCost = 0, lnPromoPrice = 0, lnAPrice = 0, lnAvgPrice = 0;

            // Holds the current row's n_price at first; during a retry it holds the re-read n_item
            // instead.
            double pmPrice = 0;
            // Quantity still open in the current row. It is rounded and capped to pmQty when
            // recomputed on a retry.
            double pmItemPrice;
            // Units still to be taken. It starts at pmSale and shrinks row by row until it reaches
            // 0 or the rows run out.
            double pmQty;
            // Running cost of the units taken. Each addition is rounded on its own to
            // FrmMain.piDecimalC places.
            double llCost = 0;
            // Rows affected by the last executed command. A value of 0 starts the retry or
            // shortage handling.
            int iRetValue = 0;

            // Cost code that selects both the walk direction and the source of pbCost.
            int pnCost = 0;
            pmQty = pmSale;

            // atqc is read by the invoice key to get the summary values used for the cost and the
            // totals row.
            atqc.Parameters["v_product"].Value = sInvoiceNo;

            atrj = atqc.ExecuteReader();
            while (atrj.Read())
            {
                try
                {
                    lnSubtotal = Double.Parse(atrj["n_subtotal"].ToString());
                }
                catch { }
                try
                {
                    lnNetCost = Double.Parse(atrj["n_net"].ToString());
                }
                catch { }
                try
                {
                    lnPromoPrice = Double.Parse(atrj["n_subtotal"].ToString());
                }
                catch { }
                try
                {
                    lnCost = Double.Parse(atrj["n_cost"].ToString());
                }
                catch { }
                try
                {
                    lnAvgPrice = Double.Parse(atrj["n_price"].ToString());
                }
                catch { }

            }
            atrj.Close();


            // Find returns -1 when atvp has no row for the key. In that case the global
            // FrmMain.piCost code applies.
            int iLocate = atvp.Find(sInvoiceNo);
            if (iLocate != -1)
            {
                try
                {
                    // A missing or non-numeric i_cost_codeID falls back to FrmMain.piCost. The
                    // fallback code is still checked for 3 right below.
                    pnCost = Int32.Parse(atvp[iLocate]["i_cost_codeID"].ToString().Trim());
                }
                catch
                {

                    pnCost = FrmMain.piCost;
                }
                // Code 3 uses the summary's n_price as the unit cost. lnPrice is only set on this
                // path, so when atvp has no row the code-3 walk charges each row's own n_cost.
                if (pnCost == 3)
                {

                    try
                    {
                        lnPrice = lnAvgPrice;
                    }
                    catch { }
                }
            }
            else
            {
                pnCost = FrmMain.piCost;
            }


            try
            {
                // PurchaseDetailLog is emptied only when atwb currently shows rows, then loaded
                // again for this key. An error here only shows a warning, and the walk below still
                // runs on whatever atwb holds.
                if (atwb.Count > 0)
                {
                    atvt.PurchaseDetailLog.Clear();
                }

                atqm.Parameters["v_product"].Value = sInvoiceNo;

                atvt.PurchaseDetailLog.Load(atqm.ExecuteReader());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
            try
            {
                // Codes 0, 1 and 3 walk atwb from its first row. Every other code, including a
                // fallback outside these three, takes the else branch that walks from the last
                // row. The single | evaluates all sides but gives the same result as ||.
                if (pnCost == 0 | pnCost == 1 | pnCost == 3)
                {
                    for (int i = 0; i < atwb.Count; i++)
                    {
                        // Code 0 charges the summary's n_cost for every row. Code 3 charges the
                        // summary's n_price when it is above zero. Code 1, or code 3 without a
                        // positive price, charges the row's own n_cost, and 0 when that cast
                        // fails.
                        if (pnCost == 0)
                        {

                            pbCost = lnCost;
                        }
                        else if (pnCost == 3 && lnPrice > 0)
                        {
                            pbCost = lnPrice;
                        }
                        else
                        {
                            try
                            {
                                pbCost = (double)atwb[i]["n_cost"];
                            }
                            catch
                            {
                                pbCost = 0;
                            }
                        }
                        try
                        {
                            // The unboxing cast throws when the column is DBNull or holds a type
                            // other than double, so such rows count as n_price 0.
                            pmPrice = (double)atwb[i]["n_price"];
                        }
                        catch
                        {
                            pmPrice = 0;
                        }
                        // A row with nothing taken yet (n_price 0) goes through one procedure and
                        // a partly taken row through the other. Only the name on atqo changes; the
                        // parameters are shared.
                        if (pmPrice == 0)
                        {
                            atqo.CommandText = "sp_updatebyavggetpos";
                        }
                        else
                        {
                            atqo.CommandText = "sp_updatebyvaluegetpos";
                        }

                        // Open quantity of the row. Example: n_item 10 and n_price 4 give 6, so a
                        // pmQty of 3 fits here, while a pmQty of 8 takes all 6 in the else branch
                        // and leaves 2 for the next row. n_item is cast without a guard, so a null
                        // there throws to the outer catch.
                        pmItemPrice = (double)atwb[i]["n_item"] - pmPrice;

                        if (pmQty <= pmItemPrice) //stock を引く：丁度 i+=qty
                        {
                            // The whole remaining request fits, so both quantity parameters get
                            // pmQty.
                            atqo.Parameters["n_balqty"].Value = pmQty;
                            atqo.Parameters["n_stock"].Value = pmQty;

                            atqo.Parameters["v_inventory"].Value = atwb[i]["v_inventory"];

                            try
                            {
                                // Gated on atsj so that nothing more is written after a rollback.
                                if (atsj)
                                {
                                    iRetValue = atqo.ExecuteNonQuery();
                                }
                            }
                            catch (Exception ex)
                            {
                                RollbackWithMessage(ex.Message);
                            }

                            // Zero rows affected means the layer no longer matched what was read.
                            // Its current n_item and n_price are read again and the update is
                            // retried with the fresh remainder. If that touches no row either,
                            // the save stops with the shortage message and is rolled back.
                            if (iRetValue == 0)
                            {
                                while (iRetValue == 0 && atsj)
                                {
                                    // atqp re-reads the same row by v_inventory. With several
                                    // result rows the last one wins; with none, pmPrice and
                                    // lnAPrice keep their earlier values.
                                    atqp.Parameters["v_inventory"].Value = atwb[i]["v_inventory"];
                                    atrj = atqp.ExecuteReader();

                                    while (atrj.Read())
                                    {
                                        try
                                        {
                                            pmPrice = Double.Parse(atrj["n_item"].ToString());
                                        }
                                        catch
                                        {
                                            pmPrice = 0;
                                        }


                                        try
                                        {
                                            lnAPrice = Double.Parse(atrj["n_price"].ToString());
                                        }
                                        catch
                                        {
                                            lnAPrice = 0;
                                        }


                                    }
                                    atrj.Close();

                                    // Example: a fresh n_item of 10 with n_price 7 leaves 3. With
                                    // pmQty 5 all 3 are taken; with pmQty 2 the cap lowers it to
                                    // 2.
                                    pmItemPrice = System.Math.Round(pmPrice - lnAPrice, FrmMain.piDecimalC);
                                    if (pmItemPrice > pmQty)
                                    {
                                        pmItemPrice = pmQty;
                                    }

                                    atqo.Parameters["n_balqty"].Value = pmItemPrice;
                                    atqo.Parameters["n_stock"].Value = pmItemPrice;

                                    atqo.Parameters["v_inventory"].Value = atwb[i]["v_inventory"];

                                    try
                                    {
                                        if (atsj)
                                        {
                                            iRetValue = atqo.ExecuteNonQuery();
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        RollbackWithMessage(ex.Message);
                                    }
                                    if (iRetValue == 0 && atsj)
                                    {
                                        RollbackWithMessage(FrmMain.GetWord("ใบยืม") + " > " + sInvoiceNo);
                                    }





                                } //exit
                                // After a retry the cost is charged on the re-read remainder,
                                // capped at pmQty.
                                llCost = llCost + System.Math.Round(pmItemPrice * pbCost, FrmMain.piDecimalC);
                            }
                            else
                            {
                                // No retry was needed, so the full request is charged. Example:
                                // pmQty 3 at pbCost 2.5 adds 7.5. Math.Round on a double rounds
                                // exact halves to even.
                                llCost = llCost + System.Math.Round(pmQty * pbCost, FrmMain.piDecimalC);
                            }

                            // Without a retry pmQty was at most pmItemPrice, so the result is zero
                            // or negative and the loop breaks; after a retry any rest carries on.
                            pmQty = System.Math.Round(pmQty - pmItemPrice, FrmMain.piDecimalC);

                            if (pmQty <= 0)
                            {
                                break;
                            }
                        }
                        else //else stock minus
                        {
                            // The request exceeds this row, so the whole open quantity is taken
                            // here and the rest carries on to the next row.
                            atqo.Parameters["n_balqty"].Value = pmItemPrice;
                            atqo.Parameters["n_stock"].Value = pmItemPrice;
                            
                            atqo.Parameters["v_inventory"].Value = atwb[i]["v_inventory"];

                            try
                            {
                                if (atsj)
                                {
                                    iRetValue = atqo.ExecuteNonQuery();
                                }
                            }
                            catch (Exception ex)
                            {
                                RollbackWithMessage(ex.Message);
                            }

                            // Same retry as above. The re-read open quantity is capped at pmQty,
                            // so a row that gained stock in the meantime never gives more than is
                            // still needed.
                            if (iRetValue == 0)
                            {
                                while (iRetValue == 0 && atsj)
                                {
                                    atqp.Parameters["v_inventory"].Value = atwb[i]["v_inventory"];
                                    atrj = atqp.ExecuteReader();

                                    while (atrj.Read())
                                    {
                                        try
                                        {
                                            pmPrice = Double.Parse(atrj["n_item"].ToString());
                                        }
                                        catch
                                        {
                                            pmPrice = 0;
                                        }


                                        try
                                        {
                                            lnAPrice = Double.Parse(atrj["n_price"].ToString());
                                        }
                                        catch
                                        {
                                            lnAPrice = 0;
                                        }

                                    }
                                    atrj.Close();

                                    pmItemPrice = System.Math.Round(pmPrice - lnAPrice, FrmMain.piDecimalC);

                                    if (pmItemPrice > pmQty)
                                    {
                                        pmItemPrice = pmQty;
                                    }

                                    atqo.Parameters["n_balqty"].Value = pmItemPrice;
                                    atqo.Parameters["n_stock"].Value = pmItemPrice;
                                    atqo.Parameters["v_inventory"].Value = atwb[i]["v_inventory"];

                                    try
                                    {
                                        if (atsj)
                                        {
                                            iRetValue = atqo.ExecuteNonQuery();
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        RollbackWithMessage(ex.Message);
                                    }
                                    if (iRetValue == 0 && atsj)
                                    {
                                        RollbackWithMessage(FrmMain.GetWord("ใบยืม") + " > " + sInvoiceNo);
                                    }
                                }
                            }

                            // For code 1 the row's own n_cost is read again before charging. Codes
                            // 0 and 3 keep the cost chosen at the top of the loop.
                            if (pnCost == 1)
                            {
                                try
                                {
                                    pbCost = (double)atwb[i]["n_cost"];
                                }
                                catch
                                {
                                    pbCost = 0;
                                }
                            }

                            // Example: 6 units taken at pbCost 2 add 12, and pmQty 8 drops to 2
                            // for the next row.
                            llCost = llCost + System.Math.Round(pmItemPrice * pbCost, FrmMain.piDecimalC);

                            pmQty = System.Math.Round(pmQty - pmItemPrice, FrmMain.piDecimalC);

                            if (pmQty <= 0)
                            {
                                break;
                            }
                        }
                    }

                    // Units left after all rows mean the stock was short. With FrmMain.pbZeroStock
                    // set, the shortfall is accepted and the totals row is still written.
                    if (pmQty > 0 & !FrmMain.pbZeroStock)
                    {
                        atsj = false;

                        try
                        {
                            atsj = false;
                            // A Rollback that throws is ignored here, so the warning below is
                            // still shown.
                            FrmMain.pTransaction.Rollback();
                        }
                        catch
                        {
                        }


                        MessageBox.Show(FrmMain.GetWord("ใบยืม") + " > " + sInvoiceNo, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    }
                    else
                    {
                        // Codes 0 and 3 write a zero cost and pmSale as the grand total, with
                        // FrmMain.pszRoundMoney appended to the column name in the command text.
                        // Code 1 writes the last row's cost and either lnPromoPrice or the summed
                        // cost.
                        if (pnCost == 0 | pnCost == 3)
                        {
                            atqe.CommandText = "SELECT n_grandtotal" + FrmMain.pszRoundMoney + " from ictrnsum WHERE v_product=%1q";

                            atqe.Parameters["n_cost"].Value = 0;
                            atqe.Parameters["n_grandtotal"].Value = pmSale;

                        }
                        else
                        {

                            atqe.CommandText = "SELECT n_subtotal from ictrnsum WHERE v_product=%1q";

                            atqe.Parameters["n_cost"].Value = pbCost;
                            // A read subtotal equal to the sale sends lnPromoPrice as the grand
                            // total; any other subtotal sends the summed cost.
                            if (lnSubtotal == pmSale)
                            {
                                atqe.Parameters["n_grandtotal"].Value = lnPromoPrice;
                            }
                            else
                            {
                                atqe.Parameters["n_grandtotal"].Value = llCost;
                            }
                        }

                        // An equal subtotal sets points to 0 and replaces the reported cost with
                        // lnPromoPrice when that is positive. Otherwise points are the read net
                        // minus pmPoints, for example 50 - 12 = 38.
                        if (lnSubtotal == pmSale)
                        {
                            atqe.Parameters["v_point"].Value = 0;
                            if (lnPromoPrice > 0) { llCost = lnPromoPrice; }
                        }
                        else
                        {
                            atqe.Parameters["v_point"].Value = System.Math.Round(lnNetCost - pmPoints, FrmMain.piDecimalC);
                        }

                        atqe.Parameters["v_employee"].Value = FrmMain.psEmployee_id;
                        // On this branch n_totalcost gets the last unit cost used and n_accru gets
                        // 0. The reverse walk writes these two the other way round.
                        atqe.Parameters["n_totalcost"].Value = pbCost;
                        atqe.Parameters["n_accru"].Value = 0;
                        atqe.Parameters["n_subtotal"].Value = pmSale;
                        atqe.Parameters["n_net"].Value = pmSale;

                        // Every write of one save carries the same FrmMain.pdTimeStamp.
                        atqe.Parameters["l_trndate"].Value = FrmMain.pdTimeStamp;


                        atqe.Parameters["v_product"].Value = sInvoiceNo;

                        try
                        {
                            if (atsj)
                            {
                                iRetValue = atqe.ExecuteNonQuery();
                            }
                        }
                        catch (Exception ex)
                        {
                            RollbackWithMessage(ex.Message);
                        }

                        if (atsj)
                        {
                            // A totals write that touches no row is treated like a shortage: it
                            // rolls back and shows the same warning.
                            if (iRetValue == 0)
                            {
                                atsj = false;
                                FrmMain.pTransaction.Rollback();
                                MessageBox.Show(FrmMain.GetWord("ใบยืม") + " > " + sInvoiceNo, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                            }
                        }
                    }
                }

                else
                {
                    // Other cost codes walk atwb from the last row to the first. They always
                    // charge each row's own n_cost and use the second pair of procedure names.
                    int i = atwb.Count - 1;
                    for (int id = i; id >= 0; id--)
                    {
                        try
                        {
                            pbCost = (double)atwb[id]["n_cost"];
                        }
                        catch
                        {
                            pbCost = 0;
                        }
                        try
                        {
                            pmPrice = (double)atwb[id]["n_price"];
                        }
                        catch
                        {
                            pmPrice = 0;
                        }
                        if (pmPrice == 0)
                        {
                            atqo.CommandText = "sp_updatefifogetpos";
                        }
                        else
                        {
                            atqo.CommandText = "sp_updatedatagetpos";
                        }




                        // Same open-quantity rule as the forward walk, for example n_item 5 and
                        // n_price 5 leave 0.
                        pmItemPrice = (double)atwb[id]["n_item"] - pmPrice;

                        if (pmQty <= pmItemPrice) //stock を引く：丁度 i+=qty
                        {
                            atqo.Parameters["n_balqty"].Value = pmQty;
                            atqo.Parameters["n_stock"].Value = pmQty;

                            atqo.Parameters["v_inventory"].Value = atwb[id]["v_inventory"];

                            try
                            {
                                if (atsj)
                                {
                                    iRetValue = atqo.ExecuteNonQuery();
                                }
                            }
                            catch (Exception ex)
                            {
                                RollbackWithMessage(ex.Message);
                            }

                            // Same retry as in the forward walk. The cost of a retried row is
                            // charged on the re-read quantity, capped at pmQty.
                            if (iRetValue == 0)
                            {
                                while (iRetValue == 0 && atsj)
                                {
                                    atqp.Parameters["v_inventory"].Value = atwb[id]["v_inventory"];
                                    atrj = atqp.ExecuteReader();

                                    while (atrj.Read())
                                    {
                                        try
                                        {
                                            pmPrice = Double.Parse(atrj["n_item"].ToString());
                                        }
                                        catch
                                        {
                                            pmPrice = 0;
                                        }


                                        try
                                        {
                                            lnAPrice = Double.Parse(atrj["n_price"].ToString());
                                        }
                                        catch
                                        {
                                            lnAPrice = 0;
                                        }
                                    }
                                    atrj.Close();

                                    pmItemPrice = System.Math.Round(pmPrice - lnAPrice, FrmMain.piDecimalC);
                                    if (pmItemPrice > pmQty)
                                    {
                                        pmItemPrice = pmQty;
                                    }

                                    atqo.Parameters["n_balqty"].Value = pmItemPrice;
                                    atqo.Parameters["n_stock"].Value = pmItemPrice;

                                    atqo.Parameters["v_inventory"].Value = atwb[id]["v_inventory"];

                                    try
                                    {
                                        if (atsj)
                                        {
                                            iRetValue = atqo.ExecuteNonQuery();
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        RollbackWithMessage(ex.Message);
                                    }
                                    if (iRetValue == 0 && atsj)
                                    {
                                        RollbackWithMessage(FrmMain.GetWord("ใบยืม") + " > " + sInvoiceNo);
                                    }
                                } //exit
                                llCost = llCost + System.Math.Round(pmItemPrice * pbCost, FrmMain.piDecimalC);
                            }
                            else
                            {
                                llCost = llCost + System.Math.Round(pmQty * pbCost, FrmMain.piDecimalC);
                            }

                            // Without a retry pmQty was no larger than the open quantity, so this
                            // reaches 0 or less and the walk stops.
                            pmQty = System.Math.Round(pmQty - pmItemPrice, FrmMain.piDecimalC);

                            if (pmQty <= 0)
                            {
                                break;
                            }
                        }
                        else //else stock minus
                        {
                            atqo.Parameters["n_balqty"].Value = pmItemPrice;
                            atqo.Parameters["n_stock"].Value = pmItemPrice;

                            atqo.Parameters["v_inventory"].Value = atwb[id]["v_inventory"];


                            try
                            {
                                if (atsj)
                                {
                                    iRetValue = atqo.ExecuteNonQuery();
                                }
                            }
                            catch (Exception ex)
                            {
                                RollbackWithMessage(ex.Message);
                            }

                            if (iRetValue == 0)
                            {
                                while (iRetValue == 0 && atsj)
                                {
                                    atqp.Parameters["v_inventory"].Value = atwb[id]["v_inventory"];
                                    atrj = atqp.ExecuteReader();

                                    while (atrj.Read())
                                    {
                                        try
                                        {
                                            pmPrice = Double.Parse(atrj["n_item"].ToString());
                                        }
                                        catch
                                        {
                                            pmPrice = 0;
                                        }

                                        try
                                        {
                                            lnAPrice = Double.Parse(atrj["n_price"].ToString());
                                        }
                                        catch
                                        {
                                            lnAPrice = 0;
                                        }


                                    }
                                    atrj.Close();
                                    pmItemPrice = System.Math.Round(pmPrice - lnAPrice, FrmMain.piDecimalC);

                                    if (pmItemPrice > pmQty)
                                    {
                                        pmItemPrice = pmQty;
                                    }
                                    atqo.Parameters["n_balqty"].Value = pmItemPrice;
                                    atqo.Parameters["n_stock"].Value = pmItemPrice;
                                    atqo.Parameters["v_inventory"].Value = atwb[id]["v_inventory"];

                                    try
                                    {
                                        if (atsj)
                                        {
                                            iRetValue = atqo.ExecuteNonQuery();
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        RollbackWithMessage(ex.Message);
                                    }
                                    if (iRetValue == 0 && atsj)
                                    {
                                        RollbackWithMessage(FrmMain.GetWord("ใบยืม") + " > " + sInvoiceNo);
                                    }
                                }
                            }

                            // The row's cost is read again after the update and charged on the
                            // quantity actually taken.
                            try
                            {
                                pbCost = (double)atwb[id]["n_cost"];
                            }
                            catch
                            {
                                pbCost = 0;
                            }
                            llCost = llCost + System.Math.Round(pmItemPrice * pbCost, FrmMain.piDecimalC);

                            pmQty = System.Math.Round(pmQty - pmItemPrice, FrmMain.piDecimalC);

                            if (pmQty <= 0)
                            {
                                break;
                            }
                        }
                    }

                    // The reverse walk has no pbZeroStock allowance: any units left always roll
                    // back. This Rollback is not wrapped in a try, so if it throws, the outer
                    // catch shows that error instead.
                    if (pmQty > 0)
                    {
                        atsj = false;
                        FrmMain.pTransaction.Rollback();
                        MessageBox.Show(FrmMain.GetWord("ใบยืม") + " > " + sInvoiceNo, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    }
                    else
                    {
                        // The totals row gets pbCost, the cost of the last row reached. The grand
                        // total is lnPromoPrice or the summed cost, by the same subtotal test as
                        // the forward walk.
                        atqe.CommandText = "SELECT n_grandtotal from ictrnsum WHERE v_product=%1q";

                        atqe.Parameters["n_cost"].Value = pbCost;

                        if (lnSubtotal == pmSale)
                        {
                            atqe.Parameters["n_grandtotal"].Value = lnPromoPrice;
                            atqe.Parameters["v_point"].Value = 0;
                            if (lnPromoPrice > 0) { llCost = lnPromoPrice; }
                        }
                        else
                        {
                            atqe.Parameters["n_grandtotal"].Value = llCost;
                            atqe.Parameters["v_point"].Value = System.Math.Round(lnNetCost - pmPoints, FrmMain.piDecimalC);
                        }

                        atqe.Parameters["v_employee"].Value = FrmMain.psEmployee_id;

                        // n_totalcost is 0 and n_accru carries the last unit cost, the reverse of
                        // the forward walk.
                        atqe.Parameters["n_totalcost"].Value = 0;
                        atqe.Parameters["n_accru"].Value = pbCost;
                        atqe.Parameters["n_subtotal"].Value = pmSale;
                        atqe.Parameters["n_net"].Value = pmSale;

                        atqe.Parameters["l_trndate"].Value = FrmMain.pdTimeStamp;


                        atqe.Parameters["v_product"].Value = sInvoiceNo;

                        try
                        {
                            if (atsj)
                            {
                                iRetValue = atqe.ExecuteNonQuery();
                            }
                        }
                        catch (Exception ex)
                        {
                            RollbackWithMessage(ex.Message);
                        }


                        if (atsj)
                        {
                            // A totals write that touches no row rolls back and warns with the
                            // same message as a shortage.
                            if (iRetValue == 0)
                            {
                                atsj = false;
                                FrmMain.pTransaction.Rollback();
                                MessageBox.Show(FrmMain.GetWord("ใบยืม") + " > " + sInvoiceNo, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Rolls back only while atsj is still true, since the rollback paths shown here
                // clear atsj before rolling back.
                if (atsj)
                {
                    atsj = false;
                    FrmMain.pTransaction.Rollback();
                }
                MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);

            }
            // Set on every path that reaches the end, including after a rollback.
            attj = llCost;
        }

        /// <summary>
        /// Serial-tracked sale of psProduct. It assigns the sale's serial rows (auat filtered to
        /// the product) to atwb rows and counts them per row in the set column. It then posts each
        /// counted row through atqo and writes one record through atqf. The result goes to attj,
        /// except when unmatched serials abort the save early.
        /// </summary>
        void sb_ByValueSN(double pmSale, string psProduct, string sInvoiceNo)
        {
            double pmPrice = 0, pmCost = 0;
            double llCost = 0;
            // Both are read from n_subtotal. lnTotal only replaces the reported cost and feeds the
            // unit-cost split below.
            double lnSubtotal = 0, lnTotal = 0;
            // Count of serials assigned to the current atwb row. It is read from the set column in
            // the posting loop.
            double lnSet = 0;
            // Stays -1 when the read returns no row, and that -1 is then sent to atqf.
            int iInventory = -1;

            atqc.Parameters["v_product"].Value = psProduct;

            atrj = atqc.ExecuteReader();

            while (atrj.Read())
            {
                try
                {
                    lnSubtotal = Double.Parse(atrj["n_subtotal"].ToString());
                }
                catch { }
                try
                {
                    lnTotal = Double.Parse(atrj["n_subtotal"].ToString());
                }
                catch { }

                // int.Parse is outside any try, so a null or non-numeric v_inventory throws out of
                // this method before anything is written.
                iInventory = int.Parse(atrj["v_inventory"].ToString());
            }
            atrj.Close();


            try
            {
                if (atwb.Count > 0)
                {
                    atvt.PurchaseDetailLog.Clear();
                }

                atqm.Parameters["v_product"].Value = psProduct;

                // Errors while reloading only show a warning. The serial matching below still
                // runs.
                atvt.PurchaseDetailLog.Load(atqm.ExecuteReader());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }

            try
            {
                if (atvt.InventorySerial1.Count > 0)
                {
                    atvt.InventorySerial1.Clear();
                }

                atpx.Parameters["v_product"].Value = sInvoiceNo;

                // InventorySerial1 is loaded by the invoice key, not by the product. Any error
                // here is swallowed.
                atvt.InventorySerial1.Load(atpx.ExecuteReader());
            }
            catch { }

            // From here on auat shows only the serials recorded for this product.
            auat.RowFilter = string.Format("v_product='{0}'", psProduct);

            // Serial matching only runs when the number of serial rows equals pmSale. Otherwise
            // atwb is left unfiltered and no set value is changed here, so only rows whose set
            // already holds a nonzero value get posted.
            if (auat.Count != pmSale)
            {
                atwb.RowFilter = "";
            }
            else if (auat.Count == 1) //---------  Rule 2  --------
            {
                // A single serial marks its matching atwb row with set = 1. When no row matches,
                // the filter is cleared and atwb's first row gets the 1 instead.
                atwb.RowFilter = string.Format("v_serial='{0}'", auat[0]["v_serial"]);
                if (atwb.Count == 0)
                {
                    atwb.RowFilter = "";
                }
                atwb[0]["set"] = (object)1;
            }
            else
            {
                //---------  Rule 1  --------
                for (int i = 0; i < auat.Count; i++)
                {
                    // Each serial with a matching atwb row is marked in b_serial and adds 1 to
                    // that row's set, so two serials on one row give set 2. A set that is null or
                    // not a double counts from 0.
                    atwb.RowFilter = string.Format("v_serial='{0}'", auat[i]["v_serial"]);
                    if (atwb.Count > 0)
                    {
                        auat[i]["b_serial"] = (object)true;

                        double d = 0;
                        try
                        {
                            d = (double)atwb[0]["set"];
                        }
                        catch { }
                        atwb[0]["set"] = (object)(d + 1);
                    }
                }

                //--------- Rule 3 ----------
                auat.RowFilter = "b_serial=0";
                // Only still-unmatched serials are shown now. Each is charged to the first atwb
                // row that has any serial. Setting b_serial to true drops the row out of the
                // b_serial=0 view, so i = -1 restarts the scan at index 0 of the shrunk view. When
                // atwb has no serial row, the loop just moves on and the serial stays unmatched.
                for (int i = 0; i < auat.Count; i++)
                {
                    atwb.RowFilter = "v_serial IS NOT NULL";
                    if (atwb.Count > 0)
                    {
                        auat[i]["b_serial"] = (object)true;

                        double d = 0;
                        try
                        {
                            d = (double)atwb[0]["set"];
                        }
                        catch { }
                        atwb[0]["set"] = (object)(d + 1);
                        i = -1;
                    }
                }

                // Any serial still unmatched aborts the save. The filters are cleared, the
                // transaction is rolled back, and the method returns before attj is set.
                if (auat.Count > 0)
                {
                    auat.RowFilter = "";
                    atwb.RowFilter = "";
                    atsj = false;
                    FrmMain.pTransaction.Rollback();
                    MessageBox.Show(FrmMain.GetWord("ใบยืม") + " > " + psProduct, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    return;
                }
            }

            auat.RowFilter = "";
            // Only rows that received a count are posted. Each row sends its count as n_balqty and
            // 0 as n_stock.
            atwb.RowFilter = "set <> 0";

            try
            {
                for (int i = 0; i < atwb.Count; i++)
                {
                    try
                    {
                        pmCost = (double)atwb[i]["n_cost"];
                    }
                    catch
                    {
                        pmCost = 0;
                    }

                    try
                    {
                        pmPrice = (double)atwb[i]["n_price"];
                    }
                    catch
                    {
                        pmPrice = 0;
                    }

                    try
                    {
                        lnSet = (double)atwb[i]["set"];
                    }
                    catch { }

                    // The procedure choice follows the same n_price test as sb_ByValue.
                    if (pmPrice == 0)
                    {
                        atqo.CommandText = "sp_updatebyavggetpos";
                    }
                    else
                    {
                        atqo.CommandText = "sp_updatebyvaluegetpos";
                    }

                    atqo.Parameters["n_balqty"].Value = lnSet;
                    atqo.Parameters["n_stock"].Value = 0;

                    atqo.Parameters["v_inventory"].Value = atwb[i]["v_inventory"];


                    try
                    {
                        if (atsj)
                        {
                            // Only an exception from this update stops the save; the affected-row
                            // count is not kept.
                            atqo.ExecuteNonQuery();
                        }
                    }
                    catch (Exception ex)
                    {
                        atwb.RowFilter = "";
                        RollbackWithMessage(ex.Message);
                    }

                    // Decimal rounding uses FrmMain.pMRound as the midpoint mode. Example: set 2
                    // at cost 3.25 adds 6.5 to llCost.
                    llCost = Convert.ToDouble(Math.Round(Convert.ToDecimal(llCost + lnSet * pmCost), FrmMain.piDecimalC, FrmMain.pMRound));
                }

                atqf.CommandText = "sp_updateSN1getpos";

                // A read subtotal equal to the sale zeroes the gross and accrual values. The
                // reported cost becomes lnTotal when that is positive.
                if (lnSubtotal == pmSale)
                {
                    atqf.Parameters["n_gp_after"].Value = 0;
                    atqf.Parameters["n_gp"].Value = 0;
                    atqf.Parameters["n_subtotal"].Value = 0;
                    atqf.Parameters["n_subtotal"].Value = 0;
                    atqf.Parameters["n_accru"].Value = 0;
                    if (lnTotal > 0)
                    {
                        llCost = lnTotal;
                    }
                }
                else
                {
                    // Example: total 100 with cost 40 leaves 60. A subtotal of 10 minus a sale of
                    // 4 leaves 6, giving a unit cost of 10. A quantity difference that rounds to
                    // zero sets the unit cost to 0 instead of dividing.
                    double lnCostDiff = Convert.ToDouble(Math.Round(Convert.ToDecimal(lnTotal - llCost), FrmMain.piDecimal, FrmMain.pMRound));
                    double lnQtyDiff = Convert.ToDouble(Math.Round(Convert.ToDecimal(lnSubtotal - pmSale), FrmMain.piDecimalC, FrmMain.pMRound));
                    double lnUnitCost = lnQtyDiff == 0 ? 0 : Convert.ToDouble(Math.Round(Convert.ToDecimal(lnCostDiff / lnQtyDiff), FrmMain.piDecimalC, FrmMain.pMRound));

                    // Both gross fields get the same unit cost. n_accru gets the cost of the last
                    // posted row.
                    atqf.Parameters["n_gp_after"].Value = lnUnitCost;
                    atqf.Parameters["n_gp"].Value = lnUnitCost;
                    atqf.Parameters["n_subtotal"].Value = lnQtyDiff;
                    atqf.Parameters["n_subtotal"].Value = lnCostDiff;
                    atqf.Parameters["n_accru"].Value = pmCost;
                }

                atqf.Parameters["v_employee"].Value = FrmMain.psEmployee_id;
                atqf.Parameters["l_trndate"].Value = FrmMain.pdTimeStamp;
                // Sends the v_inventory taken from the first read, which is -1 when that read
                // found no row.
                atqf.Parameters["v_inventory"].Value = iInventory;

                try
                {
                    if (atsj)
                    {
                        atqf.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    atwb.RowFilter = "";
                    RollbackWithMessage(ex.Message);
                }
            }
            catch (Exception ex)
            {
                if (atsj)
                {
                    atsj = false;
                    FrmMain.pTransaction.Rollback();
                }
                MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }

            attj = llCost;

            // atwb is left unfiltered for later code; auat was already unfiltered before the
            // posting loop.
            atwb.RowFilter = "";
        }

        #endregion

        #region --- Sales_Summary ---
        /// <summary>
        /// Adds this sale to the summary row for psProduct and sInvoiceNo when atqg finds one,
        /// through atqi. Otherwise it inserts a row through atqh. Only the first row returned by
        /// atqg is used.
        /// </summary>
        void sb_SaveSummary(double pmSale, double pmNet, string sInvoiceNo, string psProduct)
        {
            double lnSubtotal = 0, lnNet = 0;
            int iInventory = 0;
            bool bNew = true;

            atqg.Parameters["v_product"].Value = psProduct;
            atqg.Parameters["v_invoice"].Value = sInvoiceNo;

            atrj = atqg.ExecuteReader();
            if (atrj.Read())
            {
                try
                {
                    lnSubtotal = Double.Parse(atrj["n_subtotal"].ToString());
                }
                catch
                {
                    lnSubtotal = 0;
                }
                try
                {
                    lnNet = Double.Parse(atrj["n_net"].ToString());
                }
                catch
                {
                    lnNet = 0;
                }
                try
                {
                    // A bad v_inventory shows the error but continues, so the update below is sent
                    // with iInventory 0.
                    iInventory = Int32.Parse(atrj["v_inventory"].ToString());
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
                bNew = false;
            }
            atrj.Close();

            if (!bNew)
            {
                // A stored subtotal of 0 sends 0 for both old values, even when a net was stored.
                // Otherwise the stored subtotal and net go in as the old values next to the
                // amounts being added.
                if (lnSubtotal == 0)
                {
                    atqi.Parameters["n_net"].Value = 0;
                    atqi.Parameters["n_addsubtotal"].Value = pmSale;
                    atqi.Parameters["n_oldnet"].Value = 0;
                    atqi.Parameters["n_addnet"].Value = pmNet;
                }
                else
                {
                    atqi.Parameters["n_net"].Value = lnSubtotal;
                    atqi.Parameters["n_addsubtotal"].Value = pmSale;
                    atqi.Parameters["n_oldnet"].Value = lnNet;
                    atqi.Parameters["n_addnet"].Value = pmNet;
                }
                atqi.Parameters["v_product"].Value = psProduct;
                atqi.Parameters["v_invoice"].Value = sInvoiceNo;
                atqi.Parameters["v_inventory"].Value = iInventory;

                try
                {
                    if (atsj)
                    {
                        atqi.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    RollbackWithMessage(ex.Message);
                }
                // An existing row is only updated, never inserted a second time.
                return;
            }

            // atss records that atqh already carries the transaction, so the assignment happens
            // only once. atss is not cleared in this method.
            if (!atss)
            {
                atqh.Transaction = FrmMain.pTransaction;
            }
            atss = true;

            // Amounts are negated on insert. Example: a sale of 5 with net 4.5 inserts -5 and
            // -4.5.
            atqh.Parameters["n_subtotal"].Value = pmSale * -1;
            atqh.Parameters["n_net"].Value = pmNet * -1;
            atqh.Parameters["v_product"].Value = psProduct;
            atqh.Parameters["v_invoice"].Value = sInvoiceNo;

            try
            {
                if (atsj)
                {
                    atqh.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                RollbackWithMessage(ex.Message);
            }
        }
        #endregion
    }
}
