/*
 * Deducts sold quantities from purchase lots and rewrites the product's stock row, all inside
 * FrmMain.pTransaction. The same file also drives the serial-number panel of the sales form. arox
 * takes quantity from the rows of arhi in the order they are loaded. aroy instead assigns the
 * line's serials to lots and deducts each lot's pick count. Both leave the summed cost in arfi and
 * recompute stock quantity, amount and average cost. aroz updates or inserts a stock row, and the
 * arel flag shared by all writers stops every later ExecuteNonQuery once it is false.
 */
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;

namespace LorveNia
{
    public partial class FrmSalesDemo : MDIForm
    {
        /// <summary>
        /// 依進貨批次扣除庫存數量並累計成本
        /// </summary>
        /// <param name="pnQty">扣除數量</param>
        /// <param name="psProduct">產品編號</param>
        /// <param name="psReference">進貨明細查詢條件</param>
        private void arox(double pnQty, string psProduct, string psReference)
        {
            // lnRemain is the part of the sale not yet covered by a lot; each lot lowers it until
            // it reaches zero or less.
            double lnRemain = pnQty;
            double lnCost = 0D;
            double lnUsed = 0D;
            double lnTotalCost = 0D;
            double lnDeduct = 0D;
            double lnLotQty = 0D;
            double lnLotUsed = 0D;
            int lnAffected = 0;
            // Stays -1 when the stock query below returns no row, and the stock update then runs
            // with that id.
            int lnStockId = -1;
            double lnStockQty = 0D;
            double lnStockAmount = 0D;

            // Reads the product's stock row; if several rows come back, the last one wins. A
            // quantity or amount that cannot be parsed keeps its earlier value of 0.
            arci.Parameters[bv.axad(4542)].Value = psProduct;
            ards = arci.ExecuteReader();
            while (ards.Read())
            {
                try
                {
                    lnStockQty = double.Parse(ards[bv.axad(4160)].ToString());
                }
                catch
                { }
                try
                {
                    lnStockAmount = double.Parse(ards[bv.axad(33055)].ToString());
                }
                catch
                { }
                lnStockId = int.Parse(ards[bv.axad(36886)].ToString());
            }
            ards.Close();

            try
            {
                // The lot table is emptied only when arhi already has rows, then reloaded for this
                // product and psReference. A load error only shows a message, and the loop below
                // runs over whatever arhi holds.
                if (arhi.Count > 0)
                {
                    arhd.PurchaseDetailLog.Clear();
                }
                arcu.Parameters[bv.axad(4542)].Value = psProduct;
                arcu.Parameters[bv.axad(17936)].Value = psReference;
                arhd.PurchaseDetailLog.Load(arcu.ExecuteReader());
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }

            try
            {
                // Cost and used quantity fall back to 0 when the cell is null or not a double,
                // because the direct cast throws in that case.
                for (int IL = 0; IL < arhi.Count; IL++)
                {
                    try
                    {
                        lnCost = (double)arhi[IL][bv.axad(33032)];
                    }
                    catch
                    {
                        lnCost = 0D;
                    }
                    try
                    {
                        lnUsed = (double)arhi[IL][bv.axad(50447)];
                    }
                    catch
                    {
                        lnUsed = 0D;
                    }
                    // A lot that has never been used gets a different update statement from one
                    // that already has a used quantity.
                    if (lnUsed == 0D)
                    {
                        arcw.CommandText = bv.axad(57345);
                    }
                    else
                    {
                        arcw.CommandText = bv.axad(49633);
                    }
                    // What is still free in the lot. Example: lot quantity 10 with 4 used leaves
                    // 6.
                    lnDeduct = (double)arhi[IL][bv.axad(57592)] - lnUsed;
                    // The rest of the sale fits into this lot, so only lnRemain is written.
                    // Example: remain 3 and free 6 deducts 3 at 3 × cost.
                    if (lnRemain <= lnDeduct)
                    {
                        // Both quantity parameters of arcw take the same value here.
                        arcw.Parameters[bv.axad(49237)].Value = lnRemain;
                        arcw.Parameters[bv.axad(49231)].Value = lnRemain;
                        arcw.Parameters[bv.axad(36886)].Value = arhi[IL][bv.axad(36886)];
                        try
                        {
                            // Each write is skipped once arel is false, and lnAffected then keeps
                            // the value from the last write that ran.
                            if (arel)
                            {
                                lnAffected = arcw.ExecuteNonQuery();
                            }
                        }
                        catch (Exception ex)
                        {
                            RollbackWithMessage(ex.Message);
                        }
                        // A zero row count means the lot changed after it was loaded. Re-read its
                        // current remaining quantity and retry with that amount. If that updates no
                        // row either, the save stops with the no-stock message and is rolled back.
                        if (lnAffected == 0)
                        {
                            while (lnAffected == 0 && arel)
                            {
                                arcx.Parameters[bv.axad(36886)].Value = arhi[IL][bv.axad(36886)];
                                ards = arcx.ExecuteReader();
                                while (ards.Read())
                                {
                                    try
                                    {
                                        lnLotQty = double.Parse(ards[bv.axad(57592)].ToString());
                                    }
                                    catch
                                    {
                                        lnLotQty = 0D;
                                    }
                                    try
                                    {
                                        lnLotUsed = double.Parse(ards[bv.axad(50447)].ToString());
                                    }
                                    catch
                                    {
                                        lnLotUsed = 0D;
                                    }
                                }
                                ards.Close();
                                // The retry deducts what is left in the lot as it is now,
                                // rounded to the cost precision, up to what the sale still needs.
                                lnDeduct = System.Math.Round(lnLotQty - lnLotUsed, FrmMain.piDecimalC);
                                // Caps the retry at what the sale still needs, so a lot that freed
                                // up more than before is not overdrawn.
                                if (lnDeduct > lnRemain)
                                {
                                    lnDeduct = lnRemain;
                                }
                                arcw.Parameters[bv.axad(49237)].Value = lnDeduct;
                                arcw.Parameters[bv.axad(49231)].Value = lnDeduct;
                                arcw.Parameters[bv.axad(36886)].Value = arhi[IL][bv.axad(36886)];
                                try
                                {
                                    if (arel)
                                    {
                                        lnAffected = arcw.ExecuteNonQuery();
                                    }
                                }
                                catch (Exception ex)
                                {
                                    RollbackWithMessage(ex.Message);
                                }
                                if (lnAffected == 0 && arel)
                                {
                                    RollbackWithMessage(FrmMain.GetWord(bv.axad(64275)) + bv.axad(64276) + psProduct);
                                }
                            }
                            // In the retry path the cost uses the re-read amount, not the amount
                            // first planned.
                            lnTotalCost += System.Math.Round(lnDeduct * lnCost, FrmMain.piDecimalC);
                        }
                        else
                        {
                            // Without a retry, lnDeduct still holds the lot's full free amount.
                            lnTotalCost += System.Math.Round(lnRemain * lnCost, FrmMain.piDecimalC);
                        }
                        // In the no-retry path, free 6 and remain 3 give 3 − 6 = −3. That is at or
                        // below zero, so the loop ends. After a retry, remain minus the retried
                        // amount can stay positive.
                        lnRemain = System.Math.Round(lnRemain - lnDeduct, FrmMain.piDecimalC);
                        if (lnRemain <= 0D)
                        {
                            break;
                        }
                        // Skips the whole-lot code below and moves to the next lot with what is
                        // still needed.
                        continue;
                    }

                    // The lot holds less than needed, so all of its free quantity is taken.
                    // Example: remain 8 and free 6 deducts 6, and the next lot must cover the
                    // other 2.
                    arcw.Parameters[bv.axad(49237)].Value = lnDeduct;
                    arcw.Parameters[bv.axad(49231)].Value = lnDeduct;
                    arcw.Parameters[bv.axad(36886)].Value = arhi[IL][bv.axad(36886)];
                    try
                    {
                        if (arel)
                        {
                            lnAffected = arcw.ExecuteNonQuery();
                        }
                    }
                    catch (Exception ex)
                    {
                        RollbackWithMessage(ex.Message);
                    }
                    // Same re-read and retry as in the branch above, on this lot's current free
                    // quantity.
                    if (lnAffected == 0)
                    {
                        while (lnAffected == 0 && arel)
                        {
                            arcx.Parameters[bv.axad(36886)].Value = arhi[IL][bv.axad(36886)];
                            ards = arcx.ExecuteReader();
                            while (ards.Read())
                            {
                                try
                                {
                                    lnLotQty = double.Parse(ards[bv.axad(57592)].ToString());
                                }
                                catch
                                {
                                    lnLotQty = 0D;
                                }
                                try
                                {
                                    lnLotUsed = double.Parse(ards[bv.axad(50447)].ToString());
                                }
                                catch
                                {
                                    lnLotUsed = 0D;
                                }
                            }
                            ards.Close();
                            lnDeduct = System.Math.Round(lnLotQty - lnLotUsed, FrmMain.piDecimalC);
                            if (lnDeduct > lnRemain)
                            {
                                lnDeduct = lnRemain;
                            }
                            arcw.Parameters[bv.axad(49237)].Value = lnDeduct;
                            arcw.Parameters[bv.axad(49231)].Value = lnDeduct;
                            arcw.Parameters[bv.axad(36886)].Value = arhi[IL][bv.axad(36886)];
                            try
                            {
                                if (arel)
                                {
                                    lnAffected = arcw.ExecuteNonQuery();
                                }
                            }
                            catch (Exception ex)
                            {
                                RollbackWithMessage(ex.Message);
                            }
                            if (lnAffected == 0 && arel)
                            {
                                RollbackWithMessage(FrmMain.GetWord(bv.axad(64275)) + bv.axad(64276) + psProduct);
                            }
                        }
                    }
                    // The cost of this lot is rounded to FrmMain.piDecimalC before it is added to
                    // the total.
                    lnTotalCost += System.Math.Round(lnDeduct * lnCost, FrmMain.piDecimalC);
                    lnRemain = System.Math.Round(lnRemain - lnDeduct, FrmMain.piDecimalC);
                    if (lnRemain <= 0D)
                    {
                        break;
                    }
                }

                // Quantity still uncovered after every lot means the lots hold too little. The
                // save is rolled back unless FrmMain.pbZeroStock allows selling beyond stock. The
                // & operator evaluates both sides.
                if (lnRemain > 0D & !FrmMain.pbZeroStock)
                {
                    arel = false;
                    FrmMain.pTransaction.Rollback();
                    System.Windows.Forms.MessageBox.Show(FrmMain.GetWord(bv.axad(64275)) + bv.axad(64276) + psProduct, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
                else
                {
                    // The stock row is rewritten from the values read at the start of this method.
                    arcl.CommandText = bv.axad(60696);
                    // Selling exactly the stock quantity zeroes the row. The whole stock amount is
                    // then reported as cost, so no value stays on an empty row. Example: stock 5
                    // worth 100 whose lots cost 98 reports 100.
                    if (lnStockQty == pnQty)
                    {
                        arcl.Parameters[bv.axad(50663)].Value = 0;
                        arcl.Parameters[bv.axad(50576)].Value = 0;
                        arcl.Parameters[bv.axad(4160)].Value = 0;
                        arcl.Parameters[bv.axad(33055)].Value = 0;
                        arcl.Parameters[bv.axad(50631)].Value = 0;
                        // When the stock amount is 0 or negative, the cost summed from the lots is
                        // kept.
                        if (lnStockAmount > 0D)
                        {
                            lnTotalCost = lnStockAmount;
                        }
                    }
                    else
                    {
                        double lnAvgCost = 0D;
                        double lnAmount = 0D;
                        double lnQty = 0D;
                        // The amount is rounded to FrmMain.piDecimal and the quantity to
                        // FrmMain.piDecimalC, both with FrmMain.pMRound through decimal. Example:
                        // stock 10 worth 250, sell 4 that cost 100, leaves amount 150, quantity 6
                        // and average 25.
                        lnAmount = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(lnStockAmount - lnTotalCost), FrmMain.piDecimal, FrmMain.pMRound));
                        lnQty = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(lnStockQty - pnQty), FrmMain.piDecimalC, FrmMain.pMRound));
                        // lnQty can still round to 0 when the two quantities differ only below the
                        // rounding precision; the average is then 0 instead of a division by 0.
                        lnAvgCost = lnQty == 0D ? 0D : System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(lnAmount / lnQty), FrmMain.piDecimalC, FrmMain.pMRound));
                        arcl.Parameters[bv.axad(50663)].Value = lnAvgCost;
                        arcl.Parameters[bv.axad(50576)].Value = lnAvgCost;
                        arcl.Parameters[bv.axad(4160)].Value = lnQty;
                        arcl.Parameters[bv.axad(33055)].Value = lnAmount;
                        // lnCost here is the unit cost of the last lot the loop read.
                        arcl.Parameters[bv.axad(50631)].Value = lnCost;
                    }
                    // The update records FrmMain.psEmployee_id and FrmMain.pdTimeStamp on the
                    // stock row.
                    arcl.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                    arcl.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                    arcl.Parameters[bv.axad(36886)].Value = lnStockId;
                    try
                    {
                        if (arel)
                        {
                            lnAffected = arcl.ExecuteNonQuery();
                        }
                    }
                    catch (Exception ex)
                    {
                        RollbackWithMessage(ex.Message);
                    }
                    // No stock row updated is treated like missing stock unless
                    // FrmMain.pbZeroStock is set. If arel was already false, lnAffected still
                    // holds an earlier count.
                    if (lnAffected == 0 & !FrmMain.pbZeroStock)
                    {
                        arel = false;
                        FrmMain.pTransaction.Rollback();
                        System.Windows.Forms.MessageBox.Show(FrmMain.GetWord(bv.axad(64275)) + bv.axad(64276) + psProduct, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                }
            }
            catch (Exception ex)
            {
                RollbackWithMessage(ex.Message);
            }
            // arfi is set even when the work above was rolled back.
            arfi = lnTotalCost;
        }

        /// <summary>
        /// 依產品序號對應進貨批次扣除庫存數量並累計成本
        /// </summary>
        /// <param name="pnQty">扣除數量</param>
        /// <param name="psProduct">產品編號</param>
        /// <param name="psReference">序號查詢條件</param>
        private void aroy(double pnQty, string psProduct, string psReference)
        {
            // lnMatched is reused as the current pick count of a lot while serials are counted
            // into it.
            double lnCost = 0D;
            double lnUsed = 0D;
            double lnTotalCost = 0D;
            double lnMatched = 0D;
            int lnStockId = -1;
            double lnStockQty = 0D;
            double lnStockAmount = 0D;

            // Same stock-row read as in arox: last row wins, and lnStockId stays -1 when nothing
            // is found.
            arci.Parameters[bv.axad(4542)].Value = psProduct;
            ards = arci.ExecuteReader();
            while (ards.Read())
            {
                try
                {
                    lnStockQty = double.Parse(ards[bv.axad(4160)].ToString());
                }
                catch
                { }
                try
                {
                    lnStockAmount = double.Parse(ards[bv.axad(33055)].ToString());
                }
                catch
                { }
                lnStockId = int.Parse(ards[bv.axad(36886)].ToString());
            }
            ards.Close();

            // Loads every lot of the product; unlike arox, no reference parameter is set.
            try
            {
                if (arhi.Count > 0)
                {
                    arhd.PurchaseDetailLog.Clear();
                }
                arct.Parameters[bv.axad(4542)].Value = psProduct;
                arhd.PurchaseDetailLog.Load(arct.ExecuteReader());
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }

            // Loads the serials for psReference; a failed load is ignored and leaves the table
            // empty.
            try
            {
                if (arhd.InventorySerial1.Count > 0)
                {
                    arhd.InventorySerial1.Clear();
                }
                arcf.Parameters[bv.axad(18031)].Value = psReference;
                arhd.InventorySerial1.Load(arcf.ExecuteReader());
            }
            catch
            { }

            // When the serial count of the product differs from pnQty, no serial is matched. The
            // deduction below then works on whatever lots the filter set after the matching
            // selects.
            arlo.RowFilter = string.Format(bv.axad(60812), psProduct);
            if (arlo.Count != pnQty)
            {
                arhi.RowFilter = "";
            }
            else if (arlo.Count == 1)
            {
                // Exactly one serial: lots are filtered by that serial's value.
                arhi.RowFilter = string.Format(bv.axad(60863), arlo[0][bv.axad(40268)]);
                // A single serial with no match goes to the same lot filter as the second pass
                // below; with no lot there either, everything is rolled back as when several
                // serials cannot be matched.
                if (arhi.Count == 0)
                {
                    arhi.RowFilter = bv.axad(60479);
                }
                if (arhi.Count == 0)
                {
                    arlo.RowFilter = "";
                    arhi.RowFilter = "";
                    arel = false;
                    FrmMain.pTransaction.Rollback();
                    System.Windows.Forms.MessageBox.Show(FrmMain.GetWord(bv.axad(64275)) + bv.axad(64276) + psProduct, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    return;
                }
                // The single matched lot gets a pick count of 1, set directly rather than added
                // to.
                arhi[0][bv.axad(60844)] = 1;
            }
            else
            {
                // First pass for several serials. Each serial is matched to a lot by its value,
                // the serial row is marked, and the first matching lot's pick count goes up by
                // one. A null pick count starts from 0.
                for (int IL = 0; IL < arlo.Count; IL++)
                {
                    arhi.RowFilter = string.Format(bv.axad(60836), arlo[IL][bv.axad(40268)]);
                    if (arhi.Count > 0)
                    {
                        arlo[IL][bv.axad(60527)] = true;
                        lnMatched = 0D;
                        try
                        {
                            lnMatched = (double)arhi[0][bv.axad(60844)];
                        }
                        catch
                        { }
                        arhi[0][bv.axad(60844)] = lnMatched + 1D;
                    }
                }
                // arlo is refiltered; the second pass and the check after it work only on the rows
                // this filter keeps.
                arlo.RowFilter = bv.axad(60517);
                for (int IL = 0; IL < arlo.Count; IL++)
                {
                    // The lot filter is fixed, so any serial still in arlo goes to the first lot
                    // that filter keeps.
                    arhi.RowFilter = bv.axad(60479);
                    if (arhi.Count > 0)
                    {
                        arlo[IL][bv.axad(60527)] = true;
                        lnMatched = 0D;
                        try
                        {
                            lnMatched = (double)arhi[0][bv.axad(60844)];
                        }
                        catch
                        { }
                        arhi[0][bv.axad(60844)] = lnMatched + 1D;
                        // Restarts the scan from index 0 after each assignment. The loop ends only
                        // after a full pass over arlo finds no lot.
                        IL = -1;
                    }
                }
                // A serial left over after both passes cannot be placed in any lot, so the whole
                // save is rolled back and the method stops before anything is deducted.
                if (arlo.Count > 0)
                {
                    arlo.RowFilter = "";
                    arhi.RowFilter = "";
                    arel = false;
                    FrmMain.pTransaction.Rollback();
                    System.Windows.Forms.MessageBox.Show(FrmMain.GetWord(bv.axad(64275)) + bv.axad(64276) + psProduct, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    return;
                }
            }
            arlo.RowFilter = "";
            // Only the lots this filter keeps are deducted below.
            arhi.RowFilter = bv.axad(60637);

            double lnPickQty = 0D;
            try
            {
                for (int IL = 0; IL < arhi.Count; IL++)
                {
                    try
                    {
                        lnCost = (double)arhi[IL][bv.axad(33032)];
                    }
                    catch
                    {
                        lnCost = 0D;
                    }
                    try
                    {
                        lnUsed = (double)arhi[IL][bv.axad(50447)];
                    }
                    catch
                    {
                        lnUsed = 0D;
                    }
                    try
                    {
                        lnPickQty = (double)arhi[IL][bv.axad(60844)];
                    }
                    catch
                    { }
                    // The update statement again depends on whether the lot has a used quantity.
                    if (lnUsed == 0D)
                    {
                        arcw.CommandText = bv.axad(60617);
                    }
                    else
                    {
                        arcw.CommandText = bv.axad(60560);
                    }
                    // The pick count goes into the first quantity parameter and 0 into the second,
                    // whereas arox writes the same amount into both.
                    arcw.Parameters[bv.axad(49237)].Value = lnPickQty;
                    arcw.Parameters[bv.axad(49231)].Value = 0;
                    arcw.Parameters[bv.axad(36886)].Value = arhi[IL][bv.axad(36886)];
                    try
                    {
                        if (arel)
                        {
                            // Unlike arox, the returned row count is not checked, so there is no
                            // re-read or retry here.
                            arcw.ExecuteNonQuery();
                        }
                    }
                    catch (Exception ex)
                    {
                        arhi.RowFilter = "";
                        RollbackWithMessage(ex.Message);
                    }
                    // Each lot adds pick count × unit cost, and the running total is rounded
                    // through decimal with FrmMain.pMRound.
                    lnTotalCost = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(lnTotalCost + lnPickQty * lnCost), FrmMain.piDecimalC, FrmMain.pMRound));
                }

                // Same stock-row rewrite as in arox, including the full-sell case and the last
                // lot's unit cost.
                arcl.CommandText = bv.axad(60696);
                if (lnStockQty == pnQty)
                {
                    arcl.Parameters[bv.axad(50663)].Value = 0;
                    arcl.Parameters[bv.axad(50576)].Value = 0;
                    arcl.Parameters[bv.axad(4160)].Value = 0;
                    arcl.Parameters[bv.axad(33055)].Value = 0;
                    arcl.Parameters[bv.axad(50631)].Value = 0;
                    if (lnStockAmount > 0D)
                    {
                        lnTotalCost = lnStockAmount;
                    }
                }
                else
                {
                    double lnAvgCost = 0D;
                    double lnAmount = 0D;
                    double lnQty = 0D;
                    lnAmount = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(lnStockAmount - lnTotalCost), FrmMain.piDecimal, FrmMain.pMRound));
                    lnQty = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(lnStockQty - pnQty), FrmMain.piDecimalC, FrmMain.pMRound));
                    lnAvgCost = lnQty == 0D ? 0D : System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(lnAmount / lnQty), FrmMain.piDecimalC, FrmMain.pMRound));
                    arcl.Parameters[bv.axad(50663)].Value = lnAvgCost;
                    arcl.Parameters[bv.axad(50576)].Value = lnAvgCost;
                    arcl.Parameters[bv.axad(4160)].Value = lnQty;
                    arcl.Parameters[bv.axad(33055)].Value = lnAmount;
                    arcl.Parameters[bv.axad(50631)].Value = lnCost;
                }
                arcl.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                arcl.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                arcl.Parameters[bv.axad(36886)].Value = lnStockId;
                try
                {
                    if (arel)
                    {
                        arcl.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    arhi.RowFilter = "";
                    RollbackWithMessage(ex.Message);
                }
            }
            catch (Exception ex)
            {
                // Errors reaching this handler only show a message; arel and the transaction are
                // not touched.
                System.Windows.Forms.MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
            arfi = lnTotalCost;
            // Filters on arhi and arlo are cleared on this path so later readers see every row.
            arhi.RowFilter = "";
        }

        /// <summary>
        /// 更新或新增產品庫存數量與金額
        /// </summary>
        /// <param name="pnQty">數量</param>
        /// <param name="pnAmount">金額</param>
        /// <param name="psReference">庫存查詢條件</param>
        /// <param name="psProduct">產品編號</param>
        private void aroz(double pnQty, double pnAmount, string psReference, string psProduct)
        {
            // lbNew stays true when no stock row exists for this product and reference, and an
            // insert is done instead.
            double lnQty = 0D;
            double lnAmount = 0D;
            int lnId = 0;
            bool lbNew = true;

            // Only the first row returned is used. An id that cannot be parsed stays 0.
            arcm.Parameters[bv.axad(4542)].Value = psProduct;
            arcm.Parameters[bv.axad(18279)].Value = psReference;
            ards = arcm.ExecuteReader();
            if (ards.Read())
            {
                try
                {
                    lnQty = double.Parse(ards[bv.axad(4160)].ToString());
                }
                catch
                {
                    lnQty = 0D;
                }
                try
                {
                    lnAmount = double.Parse(ards[bv.axad(33151)].ToString());
                }
                catch
                {
                    lnAmount = 0D;
                }
                try
                {
                    lnId = int.Parse(ards[bv.axad(36886)].ToString());
                }
                catch
                { }
                lbNew = false;
            }
            ards.Close();

            if (!lbNew)
            {
                // A stored quantity of 0 also sends 0 as the old amount, so any amount left on an
                // empty row is dropped from the update.
                if (lnQty == 0D)
                {
                    arco.Parameters[bv.axad(33151)].Value = 0;
                    arco.Parameters[bv.axad(51038)].Value = pnQty;
                    arco.Parameters[bv.axad(51031)].Value = 0;
                    arco.Parameters[bv.axad(51020)].Value = pnAmount;
                }
                else
                {
                    // The old quantity and amount are passed next to the new ones; how they are
                    // combined is left to the command in arco.
                    arco.Parameters[bv.axad(33151)].Value = lnQty;
                    arco.Parameters[bv.axad(51038)].Value = pnQty;
                    arco.Parameters[bv.axad(51031)].Value = lnAmount;
                    arco.Parameters[bv.axad(51020)].Value = pnAmount;
                }
                arco.Parameters[bv.axad(4542)].Value = psProduct;
                arco.Parameters[bv.axad(18279)].Value = psReference;
                arco.Parameters[bv.axad(36886)].Value = lnId;
                try
                {
                    if (arel)
                    {
                        arco.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    RollbackWithMessage(ex.Message);
                }
                return;
            }

            // arcn is bound to the current transaction only the first time an insert is made, and
            // areq records that this was done.
            if (!areq)
            {
                arcn.Transaction = FrmMain.pTransaction;
            }
            areq = true;
            // The new row gets the negated values. Example: pnQty 3 and pnAmount 90 insert −3 and
            // −90.
            arcn.Parameters[bv.axad(4160)].Value = pnQty * -1D;
            arcn.Parameters[bv.axad(33151)].Value = pnAmount * -1D;
            arcn.Parameters[bv.axad(4542)].Value = psProduct;
            arcn.Parameters[bv.axad(18279)].Value = psReference;
            try
            {
                if (arel)
                {
                    arcn.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                RollbackWithMessage(ex.Message);
            }
        }

        /// <summary>
        /// 2008-07-16 建立序號檢查
        /// </summary>
        /// <param name="pmProduct"></param>
        private void arpd(object pmProduct)
        {
            // Copies the rows of arkc into arhg, replacing what arhg held, and sets aree so arpi
            // handles the serials when the panel closes.
            int IL;
            // Deletes from the end because deleted rows leave the view and would shift the lower
            // indexes.
            for (IL = arhg.Count - 1; IL >= 0; IL--)
            {
                arhg[IL].Delete();
            }
            for (int cnt = 0; cnt < arkc.Count; cnt++)
            {
                // AddNew moves the binding position to the new row, so Position is the index to
                // fill.
                this.BindingContext[arhg].AddNew();
                int lrow = this.BindingContext[arhg].Position;
                arhg[lrow][bv.axad(36886)] = arkc[cnt][bv.axad(36886)];
                arhg[lrow]["SERIAL_ID"] = arkc[cnt]["SERIAL_ID"];
                arhg[lrow]["SERIAL"] = arkc[cnt]["SERIAL"];
                arhg[lrow]["COSTPRICE"] = arkc[cnt]["COSTPRICE"];
                arhg[lrow]["EXPIREDATE"] = arkc[cnt]["EXPIREDATE"];
                arhg[lrow]["SUPPLIERS"] = arkc[cnt]["SUPPLIERS"];
                arhg[lrow].EndEdit();
            }
            aree = true;

        }
        /// <summary>
        /// ValidateBarCode()
        /// </summary>
        private bool arpa()
        {
            // Returns false when any product line's serial count differs from its quantity, and
            // shows a message for each line that differs.
            bool lbRedo = true;
            double pnQty = 0D;
            double lnCount = 0D;
            int pnItem = 0;
            for (pnItem = 0; pnItem < ardx.Count; pnItem++)
            {
                // Only PRODUCT lines need serials.
                bool lbisproduct = ardx[pnItem]["SERVICEKIT"].ToString() == "PRODUCT";
                if (lbisproduct)
                {
                    try
                    {
                        pnQty = (double)ardx[pnItem]["QTY"];
                        // Packed quantities are converted to base units and rounded to whole
                        // units. Example: 2 packs of 12 need 24 serials.
                        if ((bool)ardx[pnItem]["ISPACKING"])
                        {
                            lnCount = FrmMain.GetBaseUnit(ardx[pnItem]["PRODUCTHEAD_ID"].ToString(), ardx[pnItem]["UNIT"].ToString());
                            pnQty = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(pnQty * lnCount), 0, FrmMain.pMRound));
                        }
                    }
                    catch
                    {
                        // A quantity that cannot be read becomes 0, and the line is not checked.
                        pnQty = 0;
                    }
                    if (pnQty > 0)
                    {
                        string psProduct = ardx[pnItem]["PRODUCTHEAD_ID"].ToString();

                        //如果pnQty不為0則去檢查
                        arhg.RowFilter = "PRODUCTHEAD_ID='" + psProduct.Replace("'", "''") + "'";
                        if (pnQty != double.Parse(arhg.Count.ToString()))
                        {
                            lbRedo = false;
                            System.Windows.Forms.MessageBox.Show(FrmMain.GetWord(bv.axad(63593)) + "「" + psProduct + "」的序號數量不等於購買數量，請增加或減少", FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        }
                    }
                }
            }
            return lbRedo;
        }

        /// <summary>
        /// Fills arhg from arkc and clears the select-all flag on ared.
        /// </summary>
        private void arpb(object sender, System.EventArgs e)
        {
            arpd(arfk);
            ared.pbIsSelectAll = false;

        }
        /// <summary>
        /// 新增商品時序號指定
        /// </summary>
        /// <param name="pmProduct"></param>
        private void arpc(object pmProduct)
        {
            // Opens the connection only when it is closed, but closes it afterwards in every case.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            // A failed load is ignored and leaves InventorySerial1 empty.
            arhd.InventorySerial1.Clear();
            arcc.Parameters["@promcode"].Value = pmProduct;
            try
            {
                //形成Inventory data table
                arhd.InventorySerial1.Load(arcc.ExecuteReader());
            }
            catch
            { }
            FrmMain.ConnectionStd.Close();

        }

        /// <summary>
        /// Prepares the serial panel for the current ardx line. It loads that product's serials,
        /// sets arfd to 2, limits the toolbar to delete and brings arie forward.
        /// </summary>
        private void arpe()
        {
            object pmProd = ardx[this.BindingContext[ardx].Position]["PRODUCTHEAD_ID"];
            this.arpc(pmProd);
            this.arfd = 2;
            ared.pbIsEdit = false;
            RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptDelete);
            arie.BringToFront();
            // arff keeps this value from the line; arpi later multiplies it by the new quantity to
            // price the line.
            arff = (double)ardx[this.BindingContext[ardx].Position][bv.axad(84158)];

            //**********************************新增進貨序號用**********************************
            arfk = ardx[this.BindingContext[ardx].Position]["PRODUCTHEAD_ID"].ToString();
            // New rows in arhg default to this product, and the filter shows only this product's
            // serials.
            arhg.Table.Columns["PRODUCTHEAD_ID"].DefaultValue = arfk;
            arhg.RowFilter = "PRODUCTHEAD_ID='" + arfk.Replace("'", "''") + "'";
        }

        /// <summary>
        /// Runs only after arph has set areh. It closes the editor, posts the row, calls arpp, then
        /// clears the flag so the work is done once per edit.
        /// </summary>
        private void arpf(object sender, System.EventArgs e)
        {
            if (areh)
            {
                //CloseEditor will leave cell in being edited state, You need to add a next line, UpdateCurrentRow, to post the edited value into grid data source.

                this.arku.CloseEditor();
                this.arku.UpdateCurrentRow();
                arpp();
                areh = false;
            }

        }

        /// <summary>
        /// Marks that the grid holds an edit that arpf or arpg must post.
        /// </summary>
        private void arph(object sender, System.EventArgs e)
        {
            areh = true;

        }
        /// <summary>
        /// Same posting as arpf, raised when a popup editor closes.
        /// </summary>
        private void arpg(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            if (areh)
            {
                //CloseEditor will leave cell in being edited state, You need to add a next line, UpdateCurrentRow, to post the edited value into grid data source.

                this.arku.CloseEditor();
                this.arku.UpdateCurrentRow();
                arpp();
                areh = false;
            }

        }
        /// <summary>
        /// Skipped unless aref or aree is set. ShowMainPanel always runs.
        /// </summary>
        private void arpi(object sender, System.EventArgs e)
        {
            if (aref || aree)
            {
                // Unchecked and duplicate serials are removed first, so the count below is the
                // final serial count.
                arpj();
                double lnQty = 0D;
                double lnBaseUnit = 0D;
                lnQty = arhg.Count;
                int lnPosition = this.BindingContext[ardx].Position;
                if ((bool)ardx[lnPosition]["ISPACKING"])
                {
                    lnBaseUnit = FrmMain.GetBaseUnit(ardx[lnPosition]["PRODUCTHEAD_ID"].ToString(), ardx[lnPosition]["UNIT"].ToString());
                    // Converts serials back to packs. Example: 24 serials with base unit 12 give
                    // quantity 2, rounded to FrmMain.piDecimal.
                    lnQty = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(lnQty / lnBaseUnit), FrmMain.piDecimal, FrmMain.pMRound));
                }
                if (lnQty != 0D)
                {
                    // The line amount is quantity × arff, rounded with FrmMain.pMRound. A zero
                    // quantity sets the amount to 0.
                    ardx[lnPosition][bv.axad(18336)] = System.Math.Round(lnQty * arff, FrmMain.piDecimal, FrmMain.pMRound);
                }
                else
                {
                    ardx[lnPosition][bv.axad(18336)] = 0;
                }
                ardx[lnPosition]["QTY"] = lnQty;
                ardx[lnPosition].EndEdit();
                // arom runs after the line is committed, so it sees the new quantity and amount.
                arom();
            }

            ShowMainPanel();
        }

        /// <summary>
        /// DelDupliSerial()
        /// </summary>
        /// <remarks>將Cancel掉的項目Remove並檢查序號是否重複
        /// </remarks>
        private void arpj()
        {
            // Closes and posts the open cell edit first, so its CHECK or SERIAL_ID value is part
            // of the pruning below.
            this.arku.CloseEditor();
            bool lbCommitted = this.arku.UpdateCurrentRow();
            //**************將有不勾的資料列刪除Start********************
            for (int IL = arhg.Count - 1; IL >= 0; IL += -1)
            {
                string lsSerial = null;
                try
                {
                    lsSerial = arhg[IL]["SERIAL_ID"].ToString().Trim();
                }
                catch
                {
                    lsSerial = "";
                }
                // A row is dropped when its serial is empty or its CHECK cell is false.
                if (string.IsNullOrEmpty(lsSerial) | !(bool)arhg[IL]["CHECK"])
                {
                    arhg[IL].Delete();
                }
            }
            //**************將有不勾的資料列刪除End**********************

            //**************檢查序號有沒有重複Start**********************
            string lsFirstSerial = "";
            string lsSecondSerial = null;
            // Sorting puts equal serials next to each other, so one backward pass that compares
            // each serial with the previous one kept is enough. Example: A, B, B, C keeps one B.
            arhg.Sort = "SERIAL_ID";
            for (int IL = arhg.Count - 1; IL >= 0; IL += -1)
            {
                lsSecondSerial = arhg[IL]["SERIAL_ID"].ToString().Trim();
                //'此時表示有相同的序號
                if (lsFirstSerial == lsSecondSerial)
                {
                    arhg[IL].Delete();
                }
                else
                {
                    lsFirstSerial = lsSecondSerial;
                }
            }
            //**************檢查序號有沒有重複End***********************
            arhg.Sort = "";
        }
        /// <summary>
        /// Custom grid summary. The item's Tag chooses the total: 1 sums the field over rows whose
        /// CHECK is true, and 2 counts those rows. armf and arme carry the totals from Start
        /// through Calculate to Finalize.
        /// </summary>
        private void arpk(object sender, DevExpress.Data.CustomSummaryEventArgs e)
        {
            int lnFieldIndex = System.Convert.ToInt32(((DevExpress.XtraGrid.GridSummaryItem)e.Item).Tag);
            var grid = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            switch (e.SummaryProcess)
            {
                case DevExpress.Data.CustomSummaryProcess.Start:
                    arme = 0;
                    armf = 0;
                    break;
                case DevExpress.Data.CustomSummaryProcess.Calculate:
                    bool ld = (bool)grid.GetRowCellValue(e.RowHandle, "CHECK");
                    switch (lnFieldIndex)
                    {
                        case 1:
                            if (ld == true)
                                armf += System.Convert.ToDouble(e.FieldValue);
                            break;
                        case 2:
                            if (ld == true)
                                arme += 1;
                            break;
                    }
                    break;
            }
            if (e.SummaryProcess == DevExpress.Data.CustomSummaryProcess.Finalize)
            {
                switch (lnFieldIndex)
                {
                    case 1:
                        e.TotalValue = armf;
                        break;
                    case 2:
                        e.TotalValue = arme;
                        break;
                }
            }
        }

        /// <summary>
        /// Posts the active editor, refreshes the footer totals that arpk computes, then hands the
        /// event to GridRowChanged.
        /// </summary>
        private void arpl(object sender, System.EventArgs e)
        {
            bool l = this.arku.PostEditor();
            arku.UpdateTotalSummary();
            GridRowChanged(sender, e);
        }
    }
}
