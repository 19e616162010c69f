/*
 * Issues a requested quantity of one item from its stock lots inside the save transaction that is
 * already open, and works out what the issue cost. reqFifo chooses a costing method for the item
 * from aczq's cost_method, falling back to FrmMain.piCost. It then loads the item's lots and walks
 * aczz from the first row or from the last, drawing each lot down through acve until the request
 * is covered, and finally updates Stock_Reg. reqSerial runs the same forward walk for a serial id
 * and then rewrites that serial's remaining quantity, amount and average in stock_serial. Both
 * share the form's commands, the reused reader acwi, the vIsTran flag and FrmMain.pTransaction: a
 * write runs only while vIsTran is true, and a failure sets it false and rolls back, so every
 * later write in the save is skipped. Both leave their summed cost in acyb.
 */
#region INVENTORYREQ NAMESPACE

using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Data.Odbc;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using SpreadsheetGear;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraReports.UI;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraCharts;
using System.Security.Principal;

#endregion

namespace LorveNia
{
    public partial class FrmInventoryReq : MDIForm
    {

        #region REQUISITION FIFO PROCEDURE

        /// <summary>
        /// Issues vd_Qty of item stri_id by drawing down the purchase lots loaded into aczz,
        /// storing the summed issue cost in acyb. Every write runs only while vIsTran is true, and any
        /// failure clears vIsTran and rolls back FrmMain.pTransaction, so later writes in the same
        /// save are skipped.
        /// </summary>
        private void reqFifo(double vd_Qty, double vd_CDisc, String stri_id, String struom_id, string strprice)
        {
            // CostingValue is the unit cost applied to the lot being drawn, and TotalCost adds up
            // the rounded cost of each draw. Dis1Avg, AvgCost, InvAmt and Dis2Avg take the item's
            // inventory_qty, res_qty, inventory_amt and avg_price from the read below. Each keeps
            // 0 when no row comes back or its value fails to parse.
            double CostingValue = 0, TotalCost = 0, Dis1Avg = 0, Dis2Avg = 0, AvgCost = 0, InvAmt = 0;

            // remainqty is the quantity still to issue. Each lot drawn reduces it, and it can end
            // below zero when the last lot holds more than was needed; the loops treat any value
            // at or under zero as done.
            double remainqty = vd_Qty;

            // costing holds the costing method. Values 0, 1 and 3 take the forward walk over the
            // lots, and any other value takes the reverse walk.
            int costing = 0;
            double avgpric = 0, specialPrice = 0;
            // l holds the row count of the latest write that actually ran. It is not reset between
            // lots, so when vIsTran is false a check on l still sees an earlier count.
            int l = 0;
            // vd_1 is a lot's free balance (jd_amt minus sod_qty) and vd_2 is its sod_qty. vd_3
            // and vd_4 are the jd_amt and sod_qty re-read through acvf during a retry.
            double vd_1 = 0, vd_2 = 0, vd_3 = 0, vd_4 = 0;

            // Reads the item's stock summary. If several rows come back, the last row's values
            // win. A column that fails to parse keeps the value from an earlier row, or 0.
            acup.Parameters["@i_id"].Value = stri_id;
            acwi = acup.ExecuteReader();

            while (acwi.Read())
            {
                try
                {
                    Dis1Avg = Double.Parse(acwi["inventory_qty"].ToString());
                }
                catch { }

                try
                {
                    AvgCost = Double.Parse(acwi["res_qty"].ToString());
                }
                catch { }

                try
                {
                    InvAmt = Double.Parse(acwi["inventory_amt"].ToString());
                }
                catch { }

                try
                {
                    Dis2Avg = Double.Parse(acwi["avg_price"].ToString());
                }
                catch { }

                try
                {
                    specialPrice = Double.Parse(acwi["avg_specialprice"].ToString());
                }
                catch { }
            }
            // acwi is assigned again for the retry reads below, so this reader is closed before
            // any other command runs.
            acwi.Close();

            // A result of -1 means the item was not found in aczq, and the global FrmMain.piCost
            // method is used instead.
            int pRow = aczq.Find(stri_id);

            if (pRow != -1)
            {
                try
                {
                    // A blank or non-numeric cost_method also falls back to FrmMain.piCost, so
                    // costing always ends up with some value.
                    costing = Int32.Parse(aczq[pRow]["cost_method"].ToString().Trim());
                }
                catch
                {
                    costing = FrmMain.piCost;
                }

                // With method 3, the walk uses the special price for every lot when it is
                // positive. Otherwise it falls back to each lot's own pricing_sale.
                if (costing == 3)
                {
                    try
                    {
                        // The special price was read from acup above; it stays 0 when it was
                        // missing or failed to parse.
                        avgpric = specialPrice;
                    }
                    catch { }
                }
            }
            else
            {
                costing = FrmMain.piCost;
            }

            try
            {
                // The lot table is cleared before reloading so that lots from a previous item are
                // not mixed with this one.
                if (aczz.Count > 0)
                    aczu.PurchaseDetailLog.Clear();

                // With no price given, acva loads the item's lots. With a price, acvb filters the
                // lots by @uprice as well.
                if (string.IsNullOrEmpty(strprice))
                {
                    acva.Parameters["@i_id"].Value = stri_id;
                    aczu.PurchaseDetailLog.Load(acva.ExecuteReader());
                }
                else
                {
                    acvb.Parameters["@i_id"].Value = stri_id;
                    acvb.Parameters["@uprice"].Value = strprice;
                    aczu.PurchaseDetailLog.Load(acvb.ExecuteReader());
                }
            }
            catch (Exception ex)
            {
                // A failed load only shows a message and does not roll back. The walk then runs on
                // whatever aczz holds, and if it is empty the request ends in the shortage check
                // after the loop.
                MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }

            try
            {
                // Methods 0, 1 and 3 walk aczz from its first row forward. The single | here joins
                // plain integer comparisons, so it gives the same result as ||.
                if (costing == 0 | costing == 1 | costing == 3) // avg / latest purchase
                {
                    for (int i = 0; i < aczz.Count; i++)
                    {
                        // A pricing_sale that is null or not boxed as a double cannot be unboxed,
                        // and the lot is then costed at 0.
                        try
                        { CostingValue = (double)aczz[i]["pricing_sale"]; }
                        catch { CostingValue = 0; }

                        // Method 0 prices every lot at the item's avg_price, and method 3 at the
                        // special price when it is positive. Method 1 keeps the lot's own
                        // pricing_sale.
                        if (costing == 0)
                            CostingValue = Dis2Avg;
                        else
                            if (costing == 3 && avgpric > 0)
                                CostingValue = avgpric;

                        try
                        { vd_2 = (double)aczz[i]["sod_qty"]; }
                        catch { vd_2 = 0; }

                        // The lot update has two command texts: cmdsqlhint23 when the lot has no
                        // sod_qty yet and cmdsqlhint24 when it has some. The text is set before
                        // the parameters are bound and executed.
                        if (vd_2 == 0)
                        { acve.CommandText = cmdsqlhint23; }
                        else
                        { acve.CommandText = cmdsqlhint24; }

                        // The lot's free balance; for example, jd_amt 6 and sod_qty 2 give vd_1 =
                        // 4. A null jd_amt cannot be unboxed to double, so it throws to the outer
                        // catch, which rolls back.
                        vd_1 = (double)aczz[i]["jd_amt"] - vd_2;

                        // The rest of the request fits in this lot, so only remainqty is drawn.
                        // The walk ends after this lot unless a retry had to shrink the draw.
                        if (remainqty <= vd_1)
                        {
                            acve.Parameters["@sod_qty"].Value = remainqty;
                            acve.Parameters["@jd_qty1"].Value = remainqty;

                            acve.Parameters["j_id"].Value = aczz[i]["j_id"];

                            try
                            {
                                // The update is sent only while the transaction is live. Once
                                // vIsTran is false no write happens, and l keeps whatever value it
                                // had.
                                if (vIsTran)
                                    l = acve.ExecuteNonQuery();
                            }
                            catch (Exception ex)
                            {
                                // The exception goes to CatatError, and l keeps its prior value.
                                // That value is 0 unless an earlier write in this call succeeded,
                                // so the retry path below normally follows.
                                CatatError(ex.Message);
                            }

                            // Zero rows affected means the lot changed underneath this read. The
                            // loop re-reads the lot's current jd_amt and sod_qty and retries with
                            // the fresh balance, capped at remainqty. If vIsTran is false the loop is
                            // skipped, and a retry that still updates no row clears vIsTran and rolls
                            // back.
                            if (l == 0)
                            {
                                // The body runs at most once. A successful retry leaves l nonzero,
                                // and a failed or throwing retry sets vIsTran false; either one
                                // ends the loop.
                                while (l == 0 && vIsTran)
                                {
                                    acvf.Parameters["j_id"].Value = aczz[i]["j_id"];
                                    // If acvf returns no row, vd_3 and vd_4 keep their values from
                                    // before, or 0.
                                    acwi = acvf.ExecuteReader();

                                    while (acwi.Read())
                                    {
                                        try
                                        {
                                            vd_3 = Double.Parse(acwi["jd_amt"].ToString());
                                        }
                                        catch { vd_3 = 0; }

                                        try
                                        {
                                            vd_4 = Double.Parse(acwi["sod_qty"].ToString());
                                        }
                                        catch { vd_4 = 0; }
                                    }
                                    acwi.Close();

                                    // Example: a fresh jd_amt of 8, sod_qty of 5 and remainqty of
                                    // 6 give vd_1 = 3 after the cap below. Only 3 is drawn, and
                                    // the other 3 carry on to the next lots.
                                    vd_1 = Math.Round(vd_3 - vd_4, FrmMain.piDecimalC);

                                    if (vd_1 > remainqty)
                                        vd_1 = remainqty;

                                    acve.Parameters["@sod_qty"].Value = vd_1;
                                    acve.Parameters["@jd_qty1"].Value = vd_1;
                                    acve.Parameters["j_id"].Value = aczz[i]["j_id"];

                                    try
                                    {
                                        if (vIsTran)
                                            l = acve.ExecuteNonQuery();
                                    }
                                    catch (Exception ex)
                                    {
                                        CatatError(ex.Message);
                                    }

                                    if (l == 0 && vIsTran)
                                    {
                                        vIsTran = false;
                                        FrmMain.pTransaction.Rollback();
                                    }

                                }
                                // After a retry, only the capped vd_1 is costed. Without a retry,
                                // the whole remainqty is costed in the else branch.
                                TotalCost += Math.Round(vd_1 * CostingValue, FrmMain.piDecimalC);
                            }
                            else
                            {
                                TotalCost += Math.Round(remainqty * CostingValue, FrmMain.piDecimalC);
                            }

                            // Usually remainqty minus the lot's free balance is zero or negative,
                            // so the walk stops; remainqty 6 against a balance of 8 gives -2.
                            // After a capped retry, vd_1 equals the fresh balance, remainqty stays
                            // positive and the walk moves on to the next lot.
                            remainqty = Math.Round(remainqty - vd_1, FrmMain.piDecimalC);

                            if (remainqty <= 0)
                                break;

                            // continue skips the costing at the foot of the loop, because this
                            // branch has already added its cost to TotalCost.
                            continue;
                        }
                        else
                        {

                            // The request is larger than this lot, so the lot's whole free balance
                            // is drawn and the rest carries over to the next lot.
                            acve.Parameters["@sod_qty"].Value = vd_1;
                            acve.Parameters["@jd_qty1"].Value = vd_1;
                            acve.Parameters["j_id"].Value = aczz[i]["j_id"];

                            try
                            {
                                if (vIsTran)
                                    l = acve.ExecuteNonQuery();
                            }
                            catch (Exception ex)
                            {
                                CatatError(ex.Message);
                            }

                            // The retry here also caps vd_1 at remainqty. After a refresh, the
                            // draw can end up smaller than the free balance first computed.
                            if (l == 0)
                            {
                                while (l == 0 && vIsTran)
                                {
                                    acvf.Parameters["j_id"].Value = aczz[i]["j_id"];
                                    acwi = acvf.ExecuteReader();

                                    while (acwi.Read())
                                    {
                                        try
                                        {
                                            vd_3 = Double.Parse(acwi["jd_amt"].ToString());
                                        }
                                        catch { vd_3 = 0; }

                                        try
                                        {
                                            vd_4 = Double.Parse(acwi["sod_qty"].ToString());
                                        }
                                        catch { vd_4 = 0; }
                                    }
                                    acwi.Close();

                                    vd_1 = Math.Round(vd_3 - vd_4, FrmMain.piDecimalC);

                                    if (vd_1 > remainqty)
                                        vd_1 = remainqty;

                                    acve.Parameters["@sod_qty"].Value = vd_1;
                                    acve.Parameters["@jd_qty1"].Value = vd_1;
                                    acve.Parameters["j_id"].Value = aczz[i]["j_id"];

                                    try
                                    {
                                        if (vIsTran)
                                            l = acve.ExecuteNonQuery();
                                    }
                                    catch (Exception ex)
                                    {
                                        CatatError(ex.Message);
                                    }

                                    if (l == 0 && vIsTran)
                                    {
                                        vIsTran = false;
                                        FrmMain.pTransaction.Rollback();
                                    }

                                }
                            }


                        }

                        // For method 1 the lot's own pricing_sale is read again before costing.
                        // Methods 0 and 3 keep the value set at the top of this pass.
                        if (costing == 1)
                        {
                            try
                            { CostingValue = (double)aczz[i]["pricing_sale"]; }
                            catch { CostingValue = 0; }
                        }

                        // Example: a free balance of 4 at unit cost 2.5 adds 10 to TotalCost and
                        // cuts remainqty from 10 to 6.
                        TotalCost += Math.Round(vd_1 * CostingValue, FrmMain.piDecimalC);
                        remainqty = Math.Round(remainqty - vd_1, FrmMain.piDecimalC);

                        if (remainqty <= 0)
                            break;
                    }

                    // A shortage rolls back the whole save and names the item in the message. If
                    // FrmMain.pbZeroStock allows issuing past stock, the Stock_Reg update below
                    // runs anyway.
                    if (remainqty > 0 & FrmMain.pbZeroStock == false)
                    {
                        vIsTran = false;
                        FrmMain.pTransaction.Rollback();

                        MessageBox.Show(FrmMain.GetWord("77758") + ": " + stri_id, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                    else
                    {
                        // Methods 0 and 3 write the quantity issued into issue_qty and zero the
                        // column named pur_dis followed by FrmMain.pszRoundMoney. Method 1 zeroes
                        // pur_dis1 and writes a cost into issue_qty instead.
                        if (costing == 0 | costing == 3)
                        {
                            acur.CommandText = "UPDATE Stock_Reg SET pur_dis" + FrmMain.pszRoundMoney + " = 0, issue_qty = @sr_issue_qty WHERE i_id = @i_id ";
                            acur.Parameters["pricing_sale"].Value = 0;
                            acur.Parameters["@sr_issue_qty"].Value = vd_Qty;
                        }
                        else
                        {
                            acur.CommandText = "UPDATE Stock_Reg SET pur_dis1 = 0, issue_qty = @sr_issue_qty WHERE i_id = @i_id ";
                            acur.Parameters["pricing_sale"].Value = CostingValue;
                            // When the request equals the stored inventory_qty, the stored
                            // inventory_amt is written instead of the summed lot costs.
                            if (Dis1Avg == vd_Qty)
                            {
                                acur.Parameters["@sr_issue_qty"].Value = InvAmt;
                            }
                            else
                            {
                                acur.Parameters["@sr_issue_qty"].Value = TotalCost;

                            }
                        }

                        // Issuing exactly the stored quantity sets @pur_disamt to 0 and, when
                        // inventory_amt is positive, reports it as the cost. Otherwise @pur_disamt
                        // is res_qty less vd_CDisc; for example, 50 less 12.5 gives 37.5.
                        if (Dis1Avg == vd_Qty)
                        {
                            acur.Parameters["@pur_disamt"].Value = 0;
                            if (InvAmt > 0)
                                TotalCost = InvAmt;
                        }
                        else
                        {
                            acur.Parameters["@pur_disamt"].Value = Math.Round(AvgCost - vd_CDisc, FrmMain.piDecimalC);
                        }

                        // These parameters are assigned whichever command text was chosen above.
                        acur.Parameters["@lstupdate_id"].Value = FrmMain.psEmployee_id;
                        acur.Parameters["@sr_cost"].Value = CostingValue;
                        acur.Parameters["@sr_cost_qty"].Value = 0;
                        acur.Parameters["inventory_qty"].Value = vd_Qty;
                        acur.Parameters["res_qty"].Value = vd_Qty;
                        acur.Parameters["@lstupdate"].Value = FrmMain.pdTimeStamp;
                        acur.Parameters["@i_id"].Value = stri_id;

                        try
                        {
                            // l becomes the number of Stock_Reg rows updated, and 0 means no row
                            // matched i_id.
                            if (vIsTran)
                                l = acur.ExecuteNonQuery();
                        }
                        catch (Exception er)
                        {
                            CatatError(er.Message);
                        }

                        // A zero row count rolls back and names the item, unless pbZeroStock is
                        // set.
                        if (l == 0 & FrmMain.pbZeroStock == false)
                        {
                            vIsTran = false;
                            FrmMain.pTransaction.Rollback();
                            MessageBox.Show(FrmMain.GetWord("77758") + ": " + stri_id, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        }

                    }
                }
                else
                {
                    // Any other costing method draws from the last row of aczz backwards and costs
                    // each lot at its own pricing_sale.
                    int i = aczz.Count - 1;

                    for (int j = i; j >= 0; j--)
                    {
                        try
                        { CostingValue = (double)aczz[j]["pricing_sale"]; }
                        catch { CostingValue = 0; }

                        try
                        { vd_2 = (double)aczz[j]["sod_qty"]; }
                        catch { vd_2 = 0; }

                        if (vd_2 == 0)
                        { acve.CommandText = cmdsqlhint23; }
                        else
                        { acve.CommandText = cmdsqlhint24; }

                        // The lot's free balance, computed the same way as in the forward walk; a
                        // null jd_amt again throws to the outer catch.
                        vd_1 = (double)aczz[j]["jd_amt"] - vd_2;

                        // The split matches the forward walk: a lot that covers the rest gives
                        // only remainqty, and any other lot gives its whole free balance.
                        if (remainqty <= vd_1)
                        {
                            acve.Parameters["@sod_qty"].Value = remainqty;
                            acve.Parameters["@jd_qty1"].Value = remainqty;
                            acve.Parameters["j_id"].Value = aczz[j]["j_id"];

                            try
                            {
                                if (vIsTran)
                                    l = acve.ExecuteNonQuery();
                            }
                            catch (Exception ex)
                            {
                                CatatError(ex.Message);
                            }

                            if (l == 0)
                            {
                                // As in the forward walk, this body runs at most once before l is
                                // nonzero or vIsTran is false.
                                while (l == 0 && vIsTran)
                                {
                                    acvf.Parameters["j_id"].Value = aczz[j]["j_id"];
                                    acwi = acvf.ExecuteReader();

                                    while (acwi.Read())
                                    {
                                        try
                                        {
                                            vd_3 = Double.Parse(acwi["jd_amt"].ToString());
                                        }
                                        catch { vd_3 = 0; }

                                        try
                                        {
                                            vd_4 = Double.Parse(acwi["sod_qty"].ToString());
                                        }
                                        catch { vd_4 = 0; }
                                    }
                                    acwi.Close();

                                    vd_1 = Math.Round(vd_3 - vd_4, FrmMain.piDecimalC);

                                    if (vd_1 > remainqty)
                                        vd_1 = remainqty;

                                    acve.Parameters["@sod_qty"].Value = vd_1;
                                    acve.Parameters["@jd_qty1"].Value = vd_1;
                                    acve.Parameters["j_id"].Value = aczz[j]["j_id"];

                                    try
                                    {
                                        if (vIsTran)
                                            l = acve.ExecuteNonQuery();
                                    }
                                    catch (Exception ex)
                                    {
                                        CatatError(ex.Message);
                                    }

                                    if (l == 0 && vIsTran)
                                    {
                                        vIsTran = false;
                                        FrmMain.pTransaction.Rollback();
                                    }

                                }
                                // After a retry, only the capped draw is costed at this lot's
                                // pricing_sale.
                                TotalCost += Math.Round(vd_1 * CostingValue, FrmMain.piDecimalC);
                            }
                            else
                            {
                                TotalCost += Math.Round(remainqty * CostingValue, FrmMain.piDecimalC);
                            }

                            // Example: remainqty 3 against a last-row balance of 5 draws 3 and
                            // leaves remainqty at -2, which ends the loop.
                            remainqty = Math.Round(remainqty - vd_1, FrmMain.piDecimalC);

                            if (remainqty <= 0)
                                break;

                            continue;
                        }
                        else
                        {
                            acve.Parameters["@sod_qty"].Value = vd_1;
                            acve.Parameters["@jd_qty1"].Value = vd_1;
                            acve.Parameters["j_id"].Value = aczz[j]["j_id"];

                            try
                            {
                                if (vIsTran)
                                    l = acve.ExecuteNonQuery();
                            }
                            catch (Exception ex)
                            {
                                CatatError(ex.Message);
                            }

                            if (l == 0)
                            {
                                // This retry also runs at most once, and it caps the draw at
                                // remainqty after re-reading the lot.
                                while (l == 0 && vIsTran)
                                {

                                    acvf.Parameters["j_id"].Value = aczz[j]["j_id"];
                                    acwi = acvf.ExecuteReader();

                                    while (acwi.Read())
                                    {
                                        try
                                        {
                                            vd_3 = Double.Parse(acwi["jd_amt"].ToString());
                                        }
                                        catch { vd_3 = 0; }

                                        try
                                        {
                                            vd_4 = Double.Parse(acwi["sod_qty"].ToString());
                                        }
                                        catch { vd_4 = 0; }
                                    }
                                    acwi.Close();

                                    vd_1 = Math.Round(vd_3 - vd_4, FrmMain.piDecimalC);

                                    if (vd_1 > remainqty)
                                        vd_1 = remainqty;

                                    acve.Parameters["@sod_qty"].Value = vd_1;
                                    acve.Parameters["@jd_qty1"].Value = vd_1;
                                    acve.Parameters["j_id"].Value = aczz[j]["j_id"];

                                    try
                                    {
                                        if (vIsTran)
                                            l = acve.ExecuteNonQuery();
                                    }
                                    catch (Exception ex)
                                    {
                                        CatatError(ex.Message);
                                    }

                                    if (l == 0 && vIsTran)
                                    {
                                        vIsTran = false;
                                        FrmMain.pTransaction.Rollback();
                                    }

                                }
                            }

                        }

                        // pricing_sale is read again so the full-lot branch is costed at this
                        // lot's price. After the loop, CostingValue holds the price of the last
                        // lot touched, which is then written to the Stock_Reg parameters.
                        try
                        { CostingValue = (double)aczz[j]["pricing_sale"]; }
                        catch { CostingValue = 0; }

                        TotalCost += Math.Round(vd_1 * CostingValue, FrmMain.piDecimalC);
                        remainqty = Math.Round(remainqty - vd_1, FrmMain.piDecimalC);

                        if (remainqty <= 0)
                            break;
                    }

                    // Unlike the forward walk, any shortage here rolls back whatever pbZeroStock
                    // says.
                    if (remainqty > 0)
                    {
                        vIsTran = false;
                        FrmMain.pTransaction.Rollback();
                        MessageBox.Show(FrmMain.GetWord("77758") + ": " + stri_id, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                    else
                    {
                        // This path adds the issued quantity to outstk_qty and packing_qty rather
                        // than setting issue_qty.
                        acur.CommandText = "UPDATE Stock_Reg SET outstk_qty = outstk_qty + @sr_outstk_qty, packing_qty = packing_qty + @sr_packing_qty WHERE i_id = @i_id ";
                        acur.Parameters["@sr_outstk_qty"].Value = vd_Qty;
                        acur.Parameters["@sr_packing_qty"].Value = vd_Qty;
                        acur.Parameters["pricing_sale"].Value = CostingValue;

                        // A full-stock issue passes inventory_amt as the issue amount and res_qty
                        // unchanged as @pur_disamt. Any other issue passes the summed cost, and
                        // res_qty less vd_CDisc.
                        if (Dis1Avg == vd_Qty)
                        {
                            acur.Parameters["@sr_issue_qty"].Value = InvAmt;
                            acur.Parameters["@pur_disamt"].Value = AvgCost;
                            if (InvAmt > 0)
                                TotalCost = InvAmt;
                        }
                        else
                        {
                            acur.Parameters["@sr_issue_qty"].Value = TotalCost;
                            acur.Parameters["@pur_disamt"].Value = Math.Round(AvgCost - vd_CDisc, FrmMain.piDecimalC);
                        }

                        acur.Parameters["@lstupdate_id"].Value = FrmMain.psEmployee_id;
                        // Here @sr_cost is 0 and the unit cost goes into @sr_cost_qty, the reverse
                        // of the forward path's assignment.
                        acur.Parameters["@sr_cost"].Value = 0;
                        acur.Parameters["@sr_cost_qty"].Value = CostingValue;

                        acur.Parameters["inventory_qty"].Value = vd_Qty;
                        acur.Parameters["res_qty"].Value = vd_Qty;
                        acur.Parameters["@lstupdate"].Value = FrmMain.pdTimeStamp;
                        acur.Parameters["@i_id"].Value = stri_id;

                        try
                        {
                            if (vIsTran)
                                l = acur.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            CatatError(ex.Message);
                        }

                        // Rollback happens only if the transaction is still live; after an earlier
                        // failure vIsTran is already false and the rollback is not repeated.
                        if (vIsTran && l == 0)
                        {
                            vIsTran = false;
                            FrmMain.pTransaction.Rollback();
                            MessageBox.Show(FrmMain.GetWord("77758") + ": " + stri_id, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        }
                    }
                }

            }

            catch (Exception ex)
            {
                // The outer catch also receives unboxing failures from the walks. It rolls back
                // only if no earlier step already did, then shows the message.
                if (vIsTran)
                {
                    vIsTran = false;
                    FrmMain.pTransaction.Rollback();
                }
                MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }

            // acyb always receives the total, even after a rollback, so callers should check vIsTran
            // before using it.
            acyb = TotalCost;

        }

        #endregion

        #region REQUISITION SERIAL PROCEDURE

        /// <summary>
        /// Issues vd_Qty of item stri_id against the lots selected by ss_id. It always walks aczz
        /// forward at each lot's own pricing_sale, then rewrites the stock_serial row whose j_id
        /// was read from acup. It follows the same vIsTran and rollback rules as reqFifo and leaves
        /// the issue cost in acyb.
        /// </summary>
        private void reqSerial(double vd_Qty, String stri_id, String ss_id)
        {
            // Dis1Avg and InvAmt take inventory_qty and inventory_amt from the read below. The
            // other locals play the same roles as in reqFifo.
            double CostingValue = 0, TotalCost = 0, Dis1Avg = 0, InvAmt = 0;
            double vd_1 = 0, vd_2 = 0, vd_3 = 0, vd_4 = 0;
            double remainqty = vd_Qty;

            // serialId stays -1 if acup returns no row, and the final update then looks for j_id
            // -1.
            int l = 0, serialId = -1;

            acup.Parameters["@i_id"].Value = stri_id;
            acwi = acup.ExecuteReader();
            while (acwi.Read())
            {
                try
                {
                    Dis1Avg = Double.Parse(acwi["inventory_qty"].ToString());
                }
                catch { }

                try
                {
                    InvAmt = Double.Parse(acwi["inventory_amt"].ToString());
                }
                catch { }

                // Unlike the other columns, j_id is parsed with no catch, and this read sits
                // outside the method's try. A null or non-numeric j_id therefore throws to the
                // caller before any lot is touched.
                serialId = Int32.Parse(acwi["j_id"].ToString());
            }
            acwi.Close();

            try
            {
                if (aczz.Count > 0)
                    aczu.PurchaseDetailLog.Clear();

                // Lots are always loaded through acvb, with ss_id passed as @uprice.
                acvb.Parameters["@i_id"].Value = stri_id;
                acvb.Parameters["@uprice"].Value = ss_id;
                aczu.PurchaseDetailLog.Load(acvb.ExecuteReader());

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }

            try
            {
                // The walk matches reqFifo's forward walk for method 1: each lot is costed at its
                // own pricing_sale and drawn up to its free balance.
                for (int i = 0; i < aczz.Count; i++)
                {
                    try
                    { CostingValue = (double)aczz[i]["pricing_sale"]; }
                    catch { CostingValue = 0; }

                    try
                    { vd_2 = (double)aczz[i]["sod_qty"]; }
                    catch { vd_2 = 0; }

                    if (vd_2 == 0)
                    { acve.CommandText = cmdsqlhint23; }
                    else
                    { acve.CommandText = cmdsqlhint24; }

                    // Free balance of the lot. A null jd_amt throws to the outer catch, which
                    // rolls back.
                    vd_1 = (double)aczz[i]["jd_amt"] - vd_2;

                    // A lot that covers the rest gives only remainqty. After a retry, vd_1 is
                    // capped at remainqty and any shortfall moves to the next lot.
                    if (remainqty <= vd_1)
                    {
                        acve.Parameters["@sod_qty"].Value = remainqty;
                        acve.Parameters["@jd_qty1"].Value = remainqty;
                        acve.Parameters["j_id"].Value = aczz[i]["j_id"];

                        try
                        {
                            if (vIsTran)
                                l = acve.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            CatatError(ex.Message);
                        }

                        if (l == 0)
                        {
                            // The body runs at most once: a successful retry ends it with l
                            // nonzero, and a failed one ends it by clearing vIsTran.
                            while (l == 0 && vIsTran)
                            {
                                acvf.Parameters["j_id"].Value = aczz[i]["j_id"];
                                acwi = acvf.ExecuteReader();
                                while (acwi.Read())
                                {
                                    try
                                    {
                                        vd_3 = Double.Parse(acwi["jd_amt"].ToString());
                                    }
                                    catch { vd_3 = 0; }

                                    try
                                    {
                                        vd_4 = Double.Parse(acwi["sod_qty"].ToString());
                                    }
                                    catch { vd_4 = 0; }
                                }
                                acwi.Close();

                                vd_1 = Math.Round(vd_3 - vd_4, FrmMain.piDecimalC);

                                if (vd_1 > remainqty)
                                    vd_1 = remainqty;

                                acve.Parameters["@sod_qty"].Value = vd_1;
                                acve.Parameters["@jd_qty1"].Value = vd_1;
                                acve.Parameters["j_id"].Value = aczz[i]["j_id"];

                                try
                                {
                                    if (vIsTran)
                                        l = acve.ExecuteNonQuery();
                                }
                                catch (Exception ex)
                                {
                                    CatatError(ex.Message);
                                }

                                if (l == 0 && vIsTran)
                                {
                                    vIsTran = false;
                                    FrmMain.pTransaction.Rollback();
                                }
                            }
                            // Only the capped draw is costed after a retry. Otherwise the whole
                            // remainqty is costed at this lot's price.
                            TotalCost += Math.Round(vd_1 * CostingValue, FrmMain.piDecimalC);
                        }
                        else
                        {
                            TotalCost += Math.Round(remainqty * CostingValue, FrmMain.piDecimalC);
                        }

                        remainqty = Math.Round(remainqty - vd_1, FrmMain.piDecimalC);

                        if (remainqty <= 0)
                            break;

                        // continue skips the costing at the foot of the loop, because this branch
                        // has already added its cost.
                        continue;
                    }
                    else
                    {
                        acve.Parameters["@sod_qty"].Value = vd_1;
                        acve.Parameters["@jd_qty1"].Value = vd_1;
                        acve.Parameters["j_id"].Value = aczz[i]["j_id"];

                        try
                        {
                            if (vIsTran)
                                l = acve.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            CatatError(ex.Message);
                        }

                        // When the full-balance draw updates no row, the lot is re-read and the
                        // draw is capped at remainqty, as in reqFifo.
                        if (l == 0)
                        {
                            while (l == 0 && vIsTran)
                            {

                                acvf.Parameters["j_id"].Value = aczz[i]["j_id"];
                                acwi = acvf.ExecuteReader();

                                while (acwi.Read())
                                {
                                    try
                                    {
                                        vd_3 = Double.Parse(acwi["jd_amt"].ToString());
                                    }
                                    catch { vd_3 = 0; }

                                    try
                                    {
                                        vd_4 = Double.Parse(acwi["sod_qty"].ToString());
                                    }
                                    catch { vd_4 = 0; }
                                }
                                acwi.Close();

                                vd_1 = Math.Round(vd_3 - vd_4, FrmMain.piDecimalC);

                                if (vd_1 > remainqty)
                                    vd_1 = remainqty;

                                acve.Parameters["@sod_qty"].Value = vd_1;
                                acve.Parameters["@jd_qty1"].Value = vd_1;
                                acve.Parameters["j_id"].Value = aczz[i]["j_id"];

                                try
                                {
                                    if (vIsTran)
                                        l = acve.ExecuteNonQuery();
                                }
                                catch (Exception ex)
                                {
                                    CatatError(ex.Message);
                                }

                                if (l == 0 && vIsTran)
                                {
                                    vIsTran = false;
                                    FrmMain.pTransaction.Rollback();
                                }

                            }
                        }
                    }

                    // Example: a free balance of 4 at pricing_sale 3 adds 12 and leaves remainqty
                    // at 6 of 10.
                    TotalCost += Math.Round(vd_1 * CostingValue, FrmMain.piDecimalC);
                    remainqty = Math.Round(remainqty - vd_1, FrmMain.piDecimalC);

                    if (remainqty <= 0)
                        break;
                }

                // A shortage rolls back unless pbZeroStock allows it. In that case stock_serial is
                // still updated, and NewQty below can go negative.
                if (remainqty > 0 & FrmMain.pbZeroStock == false)
                {
                    vIsTran = false;
                    FrmMain.pTransaction.Rollback();

                    MessageBox.Show(FrmMain.GetWord("77758") + ": " + stri_id, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
                else
                {
                    // issue_qty1 receives the quantity issued, and the cost fields depend on
                    // whether the whole stored quantity left.
                    acus.CommandText = "UPDATE stock_serial SET ave_cost = @ave_cost, issue_qty1 = @sr_issue_qty WHERE j_id = @j_id ";
                    acus.Parameters["@sr_issue_qty"].Value = vd_Qty;

                    // Issuing exactly the stored inventory_qty empties the serial: quantity,
                    // amount and averages all go to 0, and the reported cost becomes the stored
                    // amount when it is positive.
                    if (Dis1Avg == vd_Qty)
                    {
                        acus.Parameters["@ave_cost"].Value = 0;
                        acus.Parameters["@ave_cost1"].Value = 0;
                        acus.Parameters["inventory_qty"].Value = 0;
                        acus.Parameters["inventory_amt"].Value = 0;
                        acus.Parameters["@sr_cost_qty"].Value = 0;
                        if (InvAmt > 0)
                            TotalCost = InvAmt;
                    }
                    else
                    {
                        double NewAvg = 0;
                        double NewAmt = 0;
                        double NewQty = 0;

                        // The remaining amount and quantity are rounded through decimal using
                        // FrmMain.pMRound, and the new average is recomputed from them. Example:
                        // amount 100, cost 40, quantity 10, issue 4 gives NewAmt 60, NewQty 6,
                        // NewAvg 10. When the issue exceeds the stock, NewQty is negative; when
                        // NewQty rounds to zero, NewAvg is set to 0 instead of dividing.
                        NewAmt = Convert.ToDouble(Math.Round(Convert.ToDecimal(InvAmt - TotalCost), FrmMain.piDecimal, FrmMain.pMRound));
                        NewQty = Convert.ToDouble(Math.Round(Convert.ToDecimal(Dis1Avg - vd_Qty), FrmMain.piDecimalC, FrmMain.pMRound));
                        NewAvg = NewQty == 0 ? 0 : Convert.ToDouble(Math.Round(Convert.ToDecimal(NewAmt / NewQty), FrmMain.piDecimalC, FrmMain.pMRound));

                        acus.Parameters["@ave_cost"].Value = NewAvg;
                        acus.Parameters["@ave_cost1"].Value = NewAvg;
                        acus.Parameters["inventory_qty"].Value = NewQty;
                        acus.Parameters["inventory_amt"].Value = NewAmt;
                        acus.Parameters["@sr_cost_qty"].Value = CostingValue;
                    }

                    acus.Parameters["@lstupdate_id"].Value = FrmMain.psEmployee_id;
                    acus.Parameters["@lstupdate"].Value = FrmMain.pdTimeStamp;
                    // serialId is the j_id read from acup at the start, not a lot id from aczz.
                    acus.Parameters["j_id"].Value = serialId;

                    try
                    {
                        if (vIsTran)
                            l = acus.ExecuteNonQuery();
                    }
                    catch (Exception er)
                    {
                        CatatError(er.Message);
                    }

                    // A zero row count rolls back and names the item, unless pbZeroStock is set.
                    if (l == 0 & FrmMain.pbZeroStock == false)
                    {
                        vIsTran = false;
                        FrmMain.pTransaction.Rollback();
                        MessageBox.Show(FrmMain.GetWord("77758") + ": " + stri_id, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }

                }
            }

            catch (Exception ex)
            {
                // Rolls back only if no earlier step already did, then shows the message.
                if (vIsTran)
                {
                    vIsTran = false;
                    FrmMain.pTransaction.Rollback();
                }
                MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }

            // As in reqFifo, acyb gets the summed cost whether or not the save was rolled back.
            acyb = TotalCost;

        }

        #endregion
    }
}
