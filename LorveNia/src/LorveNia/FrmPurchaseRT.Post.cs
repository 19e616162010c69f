/*
 * Posts a purchase return inside the transaction held in FrmMain.pTransaction. RTLogCost takes the
 * returned quantity out of a product's purchase cost layers, totals its cost and records both in
 * the return log. RTJournal writes the return amounts through aalg for the row that aale finds, or
 * writes them negated through aalf when aale finds none; PostRT writes the general-journal lines
 * for the whole document through aali; UpdateToPT subtracts a quantity from three values read for
 * a product; GetExchangeRate loads the selling rate for a currency. Every write in these methods
 * runs only while mbTransSucceed is true, so a rollback in one call skips the writes of all later
 * calls until the flag is set true again. RTLogCost, RTJournal and UpdateToPT share the dataReader
 * field and close it before their next command runs.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Data.Odbc;
namespace LorveNia {
    public partial class FrmPurchaseRT : MDIForm {
        #region form members

        /// <summary>
        /// Releases adStockReturn units of a product from its purchase cost layers and sums the
        /// cost of what was released. It then records quantity and cost in the return log. The
        /// layers are walked front to back for cost methods 0, 1 and 3, and back to front for any
        /// other method. When stock runs short or the log update changes no row, the shared
        /// transaction is rolled back and mbTransSucceed is cleared.
        /// </summary>
        private void RTLogCost(double adStockReturn, double adTotalCost, string asProductCode, string asRTNum, int aiDataSet)
        {
            // These locals carry values across loop passes and branches. adLast holds the unit
            // price applied to the current layer, adQtyStockInUpdate accumulates the released
            // cost, and adRemain is the quantity still to release: it starts at adStockReturn and
            // is rounded to FrmMain.piDecimalC places after each layer.
            double adSellingPrice = 0, adUnitCost = 0, adLast = 0, adStockSellingPrice = 0;
            double adRemain = adStockReturn, adQtyStockOut = 0, adStockIn = 0, adQtyStockInUpdate = 0, adStockOut = 0, adQtyStockIn = 0;
            double adCostNoExclude = 0, adCost = 0, adCostExcludeTax = 0;
            // iAffectedRow starts at 0. So if the very first layer write is skipped because
            // mbTransSucceed is already false, the zero-row branch is entered, and its retry loop
            // does not run.
            int iAffectedRow = 0, iCostMethod = 0;
            aalc.Parameters[LorveNiaEnum.SOURCEPRODUCTCODE.enumDescription()].Value = asProductCode;
            dataReader = aalc.ExecuteReader();
            // If aalc returns several rows, the last row's values win. A column that is missing or
            // does not parse keeps the value from an earlier row, or 0 when there was none.
            while (dataReader.Read())
            {
                try
                {
                    // adCostNoExclude is later compared exactly with adStockReturn. adCost has
                    // adTotalCost subtracted from it to form StockBalQty.
                    adCostNoExclude = double.Parse(dataReader[LorveNiaEnum.piStockQty.enumDescription()].ToString());
                }
                catch { }
                try
                {
                    adCost = double.Parse(dataReader[LorveNiaEnum.StockOut.enumDescription()].ToString());
                }
                catch { }
                try
                {
                    adCostExcludeTax = double.Parse(dataReader["CostInLocal"].ToString());
                }
                catch { }
                try
                {
                    // adUnitCost is the price applied to every layer under cost method 0.
                    // adStockSellingPrice is used only under method 3, and only when the product
                    // is found in dvInventory.
                    adUnitCost = double.Parse(dataReader["StockoutPrice"].ToString());
                }
                catch { }
                try
                {
                    adStockSellingPrice = double.Parse(dataReader["StockSellingPrice"].ToString());
                }
                catch { }
            }
            dataReader.Close();
            // A product missing from dvInventory, or an unparsable ProductCostMethod, falls back to the
            // global FrmMain.piCost.
            int iIndex = dvInventory.Find(asProductCode);
            if (iIndex != -1)
            {
                try
                {
                    iCostMethod = int.Parse(dvInventory[iIndex]["ProductCostMethod"].ToString().Trim());
                }
                catch { iCostMethod = FrmMain.piCost; }
                // Under method 3, a positive adSellingPrice replaces each layer's own StockIn
                // price. When the product is missing from dvInventory, adSellingPrice stays 0, so
                // method 3 then uses the layer prices.
                if (iCostMethod == 3)
                    adSellingPrice = adStockSellingPrice;
            }
            else
            {
                iCostMethod = FrmMain.piCost;
            }
            // A failure while fetching layers only shows its message. The method then continues
            // with the layer table as it stands.
            try
            {
                // Rows left from an earlier call are removed before the load, so the walk below
                // sees only the layers fetched now.
                if (dvPurchaseDetailLog.Count > 0) aaqs.PurchaseDetailLog.Clear();
                // The layers come from one of three commands. aall is used when a return number is
                // given (product and document number), aalm when aiDataSet is not -1 (a single
                // planMAINID), and aalk otherwise (product code only). A non-empty asRTNum takes
                // priority over aiDataSet.
                if (!string.IsNullOrEmpty(asRTNum))
                {
                    aall.Parameters[LorveNiaEnum.SOURCEPRODUCTCODE.enumDescription()].Value = asProductCode;
                    aall.Parameters[LorveNiaEnum.SourceDocumentNumber.enumDescription()].Value = asRTNum;
                    dataReader = aall.ExecuteReader();
                }
                else if (aiDataSet != -1)
                {
                    aalm.Parameters[LorveNiaEnum.planMAINID.enumDescription()].Value = aiDataSet;
                    dataReader = aalm.ExecuteReader();
                }
                else
                {
                    aalk.Parameters[LorveNiaEnum.SOURCEPRODUCTCODE.enumDescription()].Value = asProductCode;
                    dataReader = aalk.ExecuteReader();
                }
                try
                {
                    // A failed load is ignored, leaving whatever rows were loaded. With no layers,
                    // adRemain stays at adStockReturn, and the shortage handling after the walk
                    // decides the outcome.
                    aaqs.PurchaseDetailLog.Load(dataReader);
                }
                catch { }
                dataReader.Close();
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1); }
            // An exception thrown outside the guarded writes, during the walk or the log update,
            // shows its message and ends the method. It neither rolls back nor clears
            // mbTransSucceed.
            try
            {
                // Methods 0, 1 and 3 take layers from the first row of dvPurchaseDetailLog onward.
                // Every other value, including one that is not recognised, goes to the reverse
                // walk in the else branch.
                if (iCostMethod == 0 | iCostMethod == 1 | iCostMethod == 3)
                {
                    for (int intRow = 0; intRow < dvPurchaseDetailLog.Count; intRow++)
                    {
                        // Picks the unit price for this layer. Method 0 always uses the
                        // StockoutPrice read from aalc, and method 3 uses the selling price when
                        // it is positive. Method 1, or method 3 without such a price, uses the
                        // layer's StockIn value, or 0 when the cast to double fails.
                        if (iCostMethod == 0)
                            adLast = adUnitCost;
                        else if (iCostMethod == 3 && adSellingPrice > 0)
                            adLast = adSellingPrice;
                        else
                        {
                            try { adLast = (double)dvPurchaseDetailLog[intRow][LorveNiaEnum.StockIn.enumDescription()]; }
                            catch { adLast = 0; }
                        }

                        // UsedQty is the quantity already taken from the layer. A null or
                        // non-double value counts as 0.
                        try { adStockIn = (double)dvPurchaseDetailLog[intRow]["UsedQty"]; }
                        catch { adStockIn = 0; }
                        // A layer with no UsedQty is updated with updatePurchaseDetailLog, and one
                        // already partly used with updatePurchaseDetailLogCtOff. The same
                        // CommandText is kept for the retry below.
                        if (adStockIn == 0)
                        {
                            aalo.CommandText = (LorveNiaEnum.updatePurchaseDetailLog.enumDescription());
                        }
                        else
                        {
                            aalo.CommandText = (LorveNiaEnum.updatePurchaseDetailLogCtOff.enumDescription());
                        }
                        // The layer's free quantity is Quantity minus UsedQty. This cast has no
                        // local catch, so a null Quantity goes to the outer handler, which shows
                        // the message and ends the method.
                        adQtyStockOut = (double)dvPurchaseDetailLog[intRow][LorveNiaEnum.Quantity.enumDescription()] - adStockIn;
                        // If the layer can cover everything still owed, only adRemain is taken
                        // from it. Example: adRemain 5 and free 8 write 5 and add 5 times adLast
                        // to the cost; adRemain becomes 5 - 8 = -3, which ends the walk.
                        if (adRemain <= adQtyStockOut)
                        {
                            // USEDQTY and StockQuantity both receive the quantity taken, and
                            // planMAINID selects the layer row.
                            aalo.Parameters[LorveNiaEnum.USEDQTY.enumDescription()].Value = adRemain;
                            aalo.Parameters[LorveNiaEnum.StockQuantity.enumDescription()].Value = adRemain;
                            aalo.Parameters[LorveNiaEnum.planMAINID.enumDescription()].Value = dvPurchaseDetailLog[intRow][LorveNiaEnum.planMAINID.enumDescription()];
                            // Every write is gated on mbTransSucceed. Once a rollback clears it, later
                            // writes are skipped. A skipped or failed write leaves iAffectedRow at
                            // its previous value.
                            try { if (mbTransSucceed) iAffectedRow = aalo.ExecuteNonQuery(); }
                            catch (Exception ex) { LogEorro(ex.Message); }
                            if (iAffectedRow == 0)
                            {
                                // Zero affected rows means the update found nothing to change. The
                                // layer's Quantity and UsedQty are read again and the update is
                                // retried with the fresh free quantity, capped at adRemain. If that
                                // changes no row either, the transaction is rolled back and mbTransSucceed
                                // is cleared.
                                while (iAffectedRow == 0 && mbTransSucceed)
                                {
                                    // aaln is read by the layer's planMAINID. With several rows,
                                    // the last one's Quantity and UsedQty are used, and values
                                    // that do not parse count as 0.
                                    aaln.Parameters[LorveNiaEnum.planMAINID.enumDescription()].Value = dvPurchaseDetailLog[intRow][LorveNiaEnum.planMAINID.enumDescription()];
                                    dataReader = aaln.ExecuteReader();
                                    while (dataReader.Read())
                                    {
                                        try { adStockOut = double.Parse(dataReader[LorveNiaEnum.Quantity.enumDescription()].ToString()); }
                                        catch { adStockOut = 0; }
                                        try { adQtyStockIn = double.Parse(dataReader["UsedQty"].ToString()); }
                                        catch { adQtyStockIn = 0; }
                                    }
                                    dataReader.Close();
                                    // The fresh free quantity is rounded to FrmMain.piDecimalC
                                    // places and capped at adRemain, so the retry never takes more
                                    // than is still owed.
                                    adQtyStockOut = System.Math.Round(adStockOut - adQtyStockIn, (int)FrmMain.piDecimalC);
                                    if (adQtyStockOut > adRemain)
                                        adQtyStockOut = adRemain;
                                    aalo.Parameters[LorveNiaEnum.USEDQTY.enumDescription()].Value = adQtyStockOut;
                                    aalo.Parameters[LorveNiaEnum.StockQuantity.enumDescription()].Value = adQtyStockOut;
                                    aalo.Parameters[LorveNiaEnum.planMAINID.enumDescription()].Value = dvPurchaseDetailLog[intRow][LorveNiaEnum.planMAINID.enumDescription()];
                                    try { if (mbTransSucceed) iAffectedRow = aalo.ExecuteNonQuery(); }
                                    catch (Exception ex) { LogEorro(ex.Message); }

                                    // Clearing mbTransSucceed here ends the while loop. The loop
                                    // body therefore runs once per zero-row write, whether or not
                                    // the retry succeeds.
                                    if (mbTransSucceed && iAffectedRow == 0)
                                    {
                                        mbTransSucceed = false;
                                        FrmMain.pTransaction.Rollback();
                                        MessageBox.Show(FrmMain.GetWord(LorveNiaEnum.DefaultMessage.No_Qty.enumDescription()) + ":" + asProductCode, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                    }
                                }
                                // After a retry, the cost uses the quantity actually written
                                // rather than adRemain.
                                adQtyStockInUpdate += System.Math.Round(adQtyStockOut * adLast, (int)FrmMain.piDecimalC);
                            }
                            else
                                adQtyStockInUpdate += System.Math.Round(adRemain * adLast, (int)FrmMain.piDecimalC);
                            // Example: adRemain is 5 and a retry finds Quantity 10 and UsedQty 7,
                            // so 3 is written and 3 times adLast is added. adRemain becomes 2, and
                            // the walk goes on to the next layer. Without a retry, adQtyStockOut
                            // is at least adRemain, so the result is 0 or below and the walk ends.
                            adRemain = System.Math.Round(adRemain - adQtyStockOut, (int)FrmMain.piDecimalC);
                            if (adRemain <= 0) break;
                            // continue skips the whole-layer code below, which would otherwise
                            // take this layer's free quantity a second time.
                            continue;
                        }
                        // This layer has less than adRemain, so all of its free quantity is taken.
                        aalo.Parameters[LorveNiaEnum.USEDQTY.enumDescription()].Value = adQtyStockOut;
                        aalo.Parameters[LorveNiaEnum.StockQuantity.enumDescription()].Value = adQtyStockOut;
                        aalo.Parameters[LorveNiaEnum.planMAINID.enumDescription()].Value = dvPurchaseDetailLog[intRow][LorveNiaEnum.planMAINID.enumDescription()];
                        try { if (mbTransSucceed) iAffectedRow = aalo.ExecuteNonQuery(); }
                        catch (Exception ex) { LogEorro(ex.Message); }
                        // This retry works the same way as the one above. The cap at adRemain
                        // applies only when the refreshed free quantity has grown past what is
                        // still owed.
                        if (iAffectedRow == 0)
                        {
                            while (iAffectedRow == 0 && mbTransSucceed)
                            {
                                aaln.Parameters[LorveNiaEnum.planMAINID.enumDescription()].Value = dvPurchaseDetailLog[intRow][LorveNiaEnum.planMAINID.enumDescription()];
                                dataReader = aaln.ExecuteReader();
                                while (dataReader.Read())
                                {
                                    try { adStockOut = double.Parse(dataReader[LorveNiaEnum.Quantity.enumDescription()].ToString()); }
                                    catch { adStockOut = 0; }
                                    try { adQtyStockIn = double.Parse(dataReader["UsedQty"].ToString()); }
                                    catch { adQtyStockIn = 0; }
                                }
                                dataReader.Close();
                                adQtyStockOut = System.Math.Round(adStockOut - adQtyStockIn, (int)FrmMain.piDecimalC);
                                if (adQtyStockOut > adRemain)
                                    adQtyStockOut = adRemain;
                                aalo.Parameters[LorveNiaEnum.USEDQTY.enumDescription()].Value = adQtyStockOut;
                                aalo.Parameters[LorveNiaEnum.StockQuantity.enumDescription()].Value = adQtyStockOut;
                                aalo.Parameters[LorveNiaEnum.planMAINID.enumDescription()].Value = dvPurchaseDetailLog[intRow][LorveNiaEnum.planMAINID.enumDescription()];
                                try { if (mbTransSucceed) iAffectedRow = aalo.ExecuteNonQuery(); }
                                catch (Exception ex) { LogEorro(ex.Message); }

                                if (mbTransSucceed && iAffectedRow == 0)
                                {
                                    mbTransSucceed = false;
                                    FrmMain.pTransaction.Rollback();
                                    MessageBox.Show(FrmMain.GetWord(LorveNiaEnum.DefaultMessage.No_Qty.enumDescription()) + ":" + asProductCode, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                }
                            }
                        }
                        // Method 1 takes this layer's StockIn as its price again here. Methods 0
                        // and 3 keep the price chosen at the top of the pass.
                        if (iCostMethod == 1)
                        {
                            try { adLast = (double)dvPurchaseDetailLog[intRow][LorveNiaEnum.StockIn.enumDescription()]; }
                            catch { adLast = 0; }

                        }
                        // Example: adRemain is 10, with layers of free 4 at price 2 and free 8 at
                        // price 3. This layer adds 8 and leaves 6; the next layer takes 6 in the
                        // branch above and adds 18, for a total of 26.
                        adQtyStockInUpdate += System.Math.Round(adQtyStockOut * adLast, (int)FrmMain.piDecimalC);
                        adRemain = System.Math.Round(adRemain - adQtyStockOut, (int)FrmMain.piDecimalC);
                        if (adRemain <= 0) break;
                    }
                    // A shortage is tolerated only when FrmMain.pbZeroStock allows stock to go
                    // below zero. Otherwise the transaction is rolled back, mbTransSucceed is cleared so
                    // later writes are skipped, and any rollback error is swallowed.
                    if (adRemain > 0 & !FrmMain.pbZeroStock)
                    {
                        mbTransSucceed = false;
                        try { FrmMain.pTransaction.Rollback(); }
                        catch { }
                        MessageBox.Show(FrmMain.GetWord(LorveNiaEnum.DefaultMessage.No_Qty.enumDescription()) + ":" + asProductCode, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                    else
                    {
                        if (iCostMethod == 0 | iCostMethod == 3)
                        {
                            // For methods 0 and 3, the log gets StockIn 0 and adStockReturn as its
                            // StockQuantity. The command text is joined from three parts with
                            // FrmMain.pszRoundMoney in the middle, so that value becomes part of
                            // the statement.
                            aald.CommandText = (LorveNiaEnum.updateRTLogQty.enumDescription() + FrmMain.pszRoundMoney + LorveNiaEnum.WhereLocationDate.enumDescription());
                            aald.Parameters[LorveNiaEnum.StockIn.enumDescription()].Value = 0;
                            aald.Parameters[LorveNiaEnum.StockQuantity.enumDescription()].Value = adStockReturn;
                        }
                        else
                        {
                            // For method 1, the log gets the last layer's price and the summed
                            // layer cost. When the piStockQty value read from aalc exactly equals
                            // adStockReturn, the CostInLocal value read from aalc is written
                            // instead of the summed cost.
                            aald.CommandText = (LorveNiaEnum.updateRTDetailPT.enumDescription());
                            aald.Parameters[LorveNiaEnum.StockIn.enumDescription()].Value = adLast;
                            if (adCostNoExclude == adStockReturn)
                                aald.Parameters[LorveNiaEnum.StockQuantity.enumDescription()].Value = adCostExcludeTax;
                            else
                                aald.Parameters[LorveNiaEnum.StockQuantity.enumDescription()].Value = adQtyStockInUpdate;
                        }
                        // The same exact equality sets StockBalQty to 0; otherwise StockBalQty is
                        // adCost minus adTotalCost, rounded. Example with piDecimalC 2: adCost
                        // 120.456 and adTotalCost 20 give 100.46.
                        if (adCostNoExclude == adStockReturn)
                            aald.Parameters[LorveNiaEnum.StockBalQty.enumDescription()].Value = 0;
                        else
                            aald.Parameters[LorveNiaEnum.StockBalQty.enumDescription()].Value = System.Math.Round(adCost - adTotalCost, (int)FrmMain.piDecimalC);
                        // Every aald parameter is set on each call because the reverse walk uses
                        // the same command. That walk fills planUsedPrice and
                        // planMemoAmountTotalAfterDiscount the other way round.
                        aald.Parameters[LorveNiaEnum.EMPLOYEEID.enumDescription()].Value = FrmMain.psEmployee_id;
                        aald.Parameters[LorveNiaEnum.planUsedPrice.enumDescription()].Value = adLast;
                        aald.Parameters[LorveNiaEnum.planMemoAmountTotalAfterDiscount.enumDescription()].Value = 0;
                        // piStockQty and StockOut both carry the full returned quantity, not the
                        // amount actually released. The released amount can be smaller when
                        // FrmMain.pbZeroStock allowed a shortage.
                        aald.Parameters[LorveNiaEnum.piStockQty.enumDescription()].Value = adStockReturn;
                        aald.Parameters[LorveNiaEnum.StockOut.enumDescription()].Value = adStockReturn;
                        aald.Parameters[LorveNiaEnum.TIMESTAMP.enumDescription()].Value = FrmMain.pdTimeStamp;
                        aald.Parameters[LorveNiaEnum.SOURCEPRODUCTCODE.enumDescription()].Value = asProductCode;
                        // If mbTransSucceed is already false, this write is skipped, and
                        // iAffectedRow still holds the count from the last layer write.
                        try { if (mbTransSucceed) iAffectedRow = aald.ExecuteNonQuery(); }
                        catch (Exception ex) { LogEorro(ex.Message); }
                        // With FrmMain.pbZeroStock set, a log update that changes no row is
                        // accepted, and the method ends without a rollback.
                        if (iAffectedRow == 0 & !FrmMain.pbZeroStock)
                        {
                            mbTransSucceed = false;
                            FrmMain.pTransaction.Rollback();
                            mbTransSucceed = false;
                            MessageBox.Show(FrmMain.GetWord(LorveNiaEnum.DefaultMessage.No_Qty.enumDescription()) + ":" + asProductCode, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        }
                    }
                }
                else
                {
                    int iIndexLast = dvPurchaseDetailLog.Count - 1;
                    // Example: layers hold free 4 at price 2, then free 8 at price 3, and adRemain
                    // is 10. This walk starts at the price-3 layer, takes all 8 for 24 and leaves
                    // 2; it then takes 2 from the price-2 layer for 4, a total of 28.
                    for (int intRow = iIndexLast; intRow >= 0; intRow--)
                    {
                        // In this walk the price is always the layer's own StockIn, or 0 when the
                        // cast fails.
                        try { adLast = (double)dvPurchaseDetailLog[intRow][LorveNiaEnum.StockIn.enumDescription()]; }
                        catch { adLast = 0; }
                        try { adStockIn = (double)dvPurchaseDetailLog[intRow]["UsedQty"]; }
                        catch { adStockIn = 0; }
                        if (adStockIn == 0)
                        {
                            aalo.CommandText = (LorveNiaEnum.updatePurchaseDetailLog.enumDescription());
                        }
                        else
                        {
                            aalo.CommandText = (LorveNiaEnum.updatePurchaseDetailLogCtOff.enumDescription());
                        }
                        adQtyStockOut = (double)dvPurchaseDetailLog[intRow][LorveNiaEnum.Quantity.enumDescription()] - adStockIn;
                        // This branch and the whole-layer code below mirror the forward walk,
                        // including the single retry after a zero-row write.
                        if (adRemain <= adQtyStockOut)
                        {
                            aalo.Parameters[LorveNiaEnum.USEDQTY.enumDescription()].Value = adRemain;
                            aalo.Parameters[LorveNiaEnum.StockQuantity.enumDescription()].Value = adRemain;
                            aalo.Parameters[LorveNiaEnum.planMAINID.enumDescription()].Value = dvPurchaseDetailLog[intRow][LorveNiaEnum.planMAINID.enumDescription()];
                            try { if (mbTransSucceed) iAffectedRow = aalo.ExecuteNonQuery(); }
                            catch (Exception ex) { LogEorro(ex.Message); }
                            if (iAffectedRow == 0)
                            {
                                while (iAffectedRow == 0 && mbTransSucceed)
                                {
                                    aaln.Parameters[LorveNiaEnum.planMAINID.enumDescription()].Value = dvPurchaseDetailLog[intRow][LorveNiaEnum.planMAINID.enumDescription()];
                                    dataReader = aaln.ExecuteReader();
                                    while (dataReader.Read())
                                    {
                                        try { adStockOut = double.Parse(dataReader[LorveNiaEnum.Quantity.enumDescription()].ToString()); }
                                        catch { adStockOut = 0; }
                                        try { adQtyStockIn = double.Parse(dataReader["UsedQty"].ToString()); }
                                        catch { adQtyStockIn = 0; }
                                    }
                                    dataReader.Close();
                                    adQtyStockOut = System.Math.Round(adStockOut - adQtyStockIn, (int)FrmMain.piDecimalC);
                                    if (adQtyStockOut > adRemain)
                                        adQtyStockOut = adRemain;
                                    aalo.Parameters[LorveNiaEnum.USEDQTY.enumDescription()].Value = adQtyStockOut;
                                    aalo.Parameters[LorveNiaEnum.StockQuantity.enumDescription()].Value = adQtyStockOut;
                                    aalo.Parameters[LorveNiaEnum.planMAINID.enumDescription()].Value = dvPurchaseDetailLog[intRow][LorveNiaEnum.planMAINID.enumDescription()];
                                    try { if (mbTransSucceed) iAffectedRow = aalo.ExecuteNonQuery(); }
                                    catch (Exception ex) { LogEorro(ex.Message); }

                                    if (mbTransSucceed && iAffectedRow == 0)
                                    {
                                        mbTransSucceed = false;
                                        FrmMain.pTransaction.Rollback();
                                        MessageBox.Show(FrmMain.GetWord(LorveNiaEnum.DefaultMessage.No_Qty.enumDescription()) + ":" + asProductCode, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                    }
                                }
                                adQtyStockInUpdate += System.Math.Round(adQtyStockOut * adLast, (int)FrmMain.piDecimalC);
                            }
                            else
                                adQtyStockInUpdate += System.Math.Round(adRemain * adLast, (int)FrmMain.piDecimalC);
                            adRemain = System.Math.Round(adRemain - adQtyStockOut, (int)FrmMain.piDecimalC);
                            if (adRemain <= 0) break;
                            continue;
                        }
                        aalo.Parameters[LorveNiaEnum.USEDQTY.enumDescription()].Value = adQtyStockOut;
                        aalo.Parameters[LorveNiaEnum.StockQuantity.enumDescription()].Value = adQtyStockOut;
                        aalo.Parameters[LorveNiaEnum.planMAINID.enumDescription()].Value = dvPurchaseDetailLog[intRow][LorveNiaEnum.planMAINID.enumDescription()];
                        try { if (mbTransSucceed) iAffectedRow = aalo.ExecuteNonQuery(); }
                        catch (Exception ex) { LogEorro(ex.Message); }
                        if (iAffectedRow == 0)
                        {
                            while (iAffectedRow == 0 && mbTransSucceed)
                            {
                                aaln.Parameters[LorveNiaEnum.planMAINID.enumDescription()].Value = dvPurchaseDetailLog[intRow][LorveNiaEnum.planMAINID.enumDescription()];
                                dataReader = aaln.ExecuteReader();
                                while (dataReader.Read())
                                {
                                    try { adStockOut = double.Parse(dataReader[LorveNiaEnum.Quantity.enumDescription()].ToString()); }
                                    catch { adStockOut = 0; }
                                    try { adQtyStockIn = double.Parse(dataReader["UsedQty"].ToString()); }
                                    catch { adQtyStockIn = 0; }
                                }
                                dataReader.Close();
                                adQtyStockOut = System.Math.Round(adStockOut - adQtyStockIn, (int)FrmMain.piDecimalC);
                                if (adQtyStockOut > adRemain)
                                    adQtyStockOut = adRemain;
                                aalo.Parameters[LorveNiaEnum.USEDQTY.enumDescription()].Value = adQtyStockOut;
                                aalo.Parameters[LorveNiaEnum.StockQuantity.enumDescription()].Value = adQtyStockOut;
                                aalo.Parameters[LorveNiaEnum.planMAINID.enumDescription()].Value = dvPurchaseDetailLog[intRow][LorveNiaEnum.planMAINID.enumDescription()];
                                try { if (mbTransSucceed) iAffectedRow = aalo.ExecuteNonQuery(); }
                                catch (Exception ex) { LogEorro(ex.Message); }

                                if (mbTransSucceed && iAffectedRow == 0)
                                {
                                    mbTransSucceed = false;
                                    FrmMain.pTransaction.Rollback();
                                    MessageBox.Show(FrmMain.GetWord(LorveNiaEnum.DefaultMessage.No_Qty.enumDescription()) + ":" + asProductCode, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                }
                            }
                        }
                        // StockIn is read again so that the cost of a full-layer take uses this
                        // layer's price. The value is the same one read at the top of the pass.
                        try { adLast = (double)dvPurchaseDetailLog[intRow][LorveNiaEnum.StockIn.enumDescription()]; }
                        catch { adLast = 0; }
                        adQtyStockInUpdate += System.Math.Round(adQtyStockOut * adLast, (int)FrmMain.piDecimalC);
                        adRemain = System.Math.Round(adRemain - adQtyStockOut, (int)FrmMain.piDecimalC);
                        if (adRemain <= 0) break;
                    }
                    // Unlike the forward walk, a shortage here always rolls back, whatever
                    // FrmMain.pbZeroStock says. The rollback has no try of its own, so an error
                    // from it reaches the outer handler.
                    if (adRemain > 0)
                    {
                        mbTransSucceed = false;
                        FrmMain.pTransaction.Rollback();
                        MessageBox.Show(FrmMain.GetWord(LorveNiaEnum.DefaultMessage.No_Qty.enumDescription()) + ":" + asProductCode, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                    else
                    {
                        // The log is updated with updateRTDetailQty. StockIn carries the price of
                        // the last layer used, which in this walk is the earliest row reached.
                        aald.CommandText = (LorveNiaEnum.updateRTDetailQty.enumDescription());
                        aald.Parameters[LorveNiaEnum.StockIn.enumDescription()].Value = adLast;
                        if (adCostNoExclude == adStockReturn)
                        {
                            aald.Parameters[LorveNiaEnum.StockQuantity.enumDescription()].Value = adCostExcludeTax;
                            aald.Parameters[LorveNiaEnum.StockBalQty.enumDescription()].Value = 0;
                        }
                        else
                        {
                            aald.Parameters[LorveNiaEnum.StockQuantity.enumDescription()].Value = adQtyStockInUpdate;
                            aald.Parameters[LorveNiaEnum.StockBalQty.enumDescription()].Value = System.Math.Round(adCost - adTotalCost, (int)FrmMain.piDecimalC);
                        }
                        aald.Parameters[LorveNiaEnum.EMPLOYEEID.enumDescription()].Value = FrmMain.psEmployee_id;
                        aald.Parameters[LorveNiaEnum.planUsedPrice.enumDescription()].Value = 0;
                        aald.Parameters[LorveNiaEnum.planMemoAmountTotalAfterDiscount.enumDescription()].Value = adLast;
                        aald.Parameters[LorveNiaEnum.piStockQty.enumDescription()].Value = adStockReturn;
                        aald.Parameters[LorveNiaEnum.StockOut.enumDescription()].Value = adStockReturn;
                        aald.Parameters[LorveNiaEnum.TIMESTAMP.enumDescription()].Value = FrmMain.pdTimeStamp;
                        aald.Parameters[LorveNiaEnum.SOURCEPRODUCTCODE.enumDescription()].Value = asProductCode;
                        try { if (mbTransSucceed) iAffectedRow = aald.ExecuteNonQuery(); }
                        catch (Exception ex) { LogEorro(ex.Message); }
                        // Checking mbTransSucceed first keeps a write that was skipped after an earlier
                        // rollback from triggering a second rollback.
                        if (mbTransSucceed && iAffectedRow == 0)
                        {
                            mbTransSucceed = false;
                            FrmMain.pTransaction.Rollback();
                            MessageBox.Show(FrmMain.GetWord(LorveNiaEnum.DefaultMessage.No_Qty.enumDescription()) + ":" + asProductCode, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        }
                    }
                }
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1); }

        }

        /// <summary>
        /// Looks up the return-log row for asProductCode and asRTNum through aale. When a row
        /// exists, its amounts and planMAINID are written back through aalg together with
        /// aaRTAmount and aaRTAmountFCTax. When no row exists, both amounts are written negated
        /// through aalf.
        /// </summary>
        private void RTJournal(double aaRTAmount, double aaRTAmountFCTax, string asRTNum, string asProductCode)
        {
            double aaExcludeTax = 0;
            double aaUsedAmount = 0;
            int aiDataset = 0;
            bool bHaRows = true;
            aale.Parameters[LorveNiaEnum.SOURCEPRODUCTCODE.enumDescription()].Value = asProductCode;
            aale.Parameters[LorveNiaEnum.SourceDocumentNumber.enumDescription()].Value = asRTNum;
            dataReader = aale.ExecuteReader();
            // Only the first row that aale returns is read. bHaRows stays true when aale returned
            // no row, and is set false when a row was read.
            if (dataReader.Read())
            {
                try
                {
                    aaExcludeTax = double.Parse(dataReader[LorveNiaEnum.piStockQty.enumDescription()].ToString());
                }
                catch { aaExcludeTax = 0; }
                try
                {
                    aaUsedAmount = double.Parse(dataReader[LorveNiaEnum.StockOut.enumDescription()].ToString());
                }
                catch { aaUsedAmount = 0; }
                try
                {
                    // A planMAINID that does not parse shows a message and leaves aiDataset at 0.
                    // The update below still runs with that 0.
                    aiDataset = int.Parse(dataReader[LorveNiaEnum.planMAINID.enumDescription()].ToString());
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
                bHaRows = false;
            }
            dataReader.Close();
            if (!bHaRows)
            {
                // A zero piStockQty value sends 0 for both StockOut and planUsedPrice, even if the
                // row had a StockOut value; otherwise both read values are passed on. TotalDebitFC
                // and planMemoAmountTotalAfterDiscount always get the two amounts passed in.
                if (aaExcludeTax == 0)
                {
                    aalg.Parameters[LorveNiaEnum.StockOut.enumDescription()].Value = 0;
                    aalg.Parameters[LorveNiaEnum.TotalDebitFC.enumDescription()].Value = aaRTAmount;
                    aalg.Parameters[LorveNiaEnum.planUsedPrice.enumDescription()].Value = 0;
                    aalg.Parameters[LorveNiaEnum.planMemoAmountTotalAfterDiscount.enumDescription()].Value = aaRTAmountFCTax;
                }
                else
                {
                    aalg.Parameters[LorveNiaEnum.StockOut.enumDescription()].Value = aaExcludeTax;
                    aalg.Parameters[LorveNiaEnum.TotalDebitFC.enumDescription()].Value = aaRTAmount;
                    aalg.Parameters[LorveNiaEnum.planUsedPrice.enumDescription()].Value = aaUsedAmount;
                    aalg.Parameters[LorveNiaEnum.planMemoAmountTotalAfterDiscount.enumDescription()].Value = aaRTAmountFCTax;
                }
                aalg.Parameters[LorveNiaEnum.SOURCEPRODUCTCODE.enumDescription()].Value = asProductCode;
                aalg.Parameters[LorveNiaEnum.SourceDocumentNumber.enumDescription()].Value = asRTNum;
                aalg.Parameters[LorveNiaEnum.planMAINID.enumDescription()].Value = aiDataset;

                // Returning here keeps the negated write below from also running for a return that
                // already has a row.
                try { if (mbTransSucceed) aalg.ExecuteNonQuery(); }
                catch (Exception ex) { LogEorro(ex.Message); }
                return;
            }
            // aani records that aalf already carries FrmMain.pTransaction, and the assignment is
            // made only while aani is false.
            if (!aani)
            {
                aalf.Transaction = FrmMain.pTransaction;
            }
            aani = true;
            // Example: aaRTAmount 150 and aaRTAmountFCTax 10 are written as -150 and -10.
            aalf.Parameters[LorveNiaEnum.piStockQty.enumDescription()].Value = aaRTAmount * -1;
            aalf.Parameters[LorveNiaEnum.StockOut.enumDescription()].Value = aaRTAmountFCTax * -1;
            aalf.Parameters[LorveNiaEnum.SOURCEPRODUCTCODE.enumDescription()].Value = asProductCode;
            aalf.Parameters[LorveNiaEnum.SourceDocumentNumber.enumDescription()].Value = asRTNum;
            try
            {
                if (mbTransSucceed) aalf.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                LogEorro(ex.Message);
            }
        }

        /// <summary>
        /// Writes the general-journal lines of the return document through aali. The first line
        /// carries aaoa in TotalDebit. It is followed by the inventory lines, one per product
        /// category when FrmMain.pbPerpetual is set or a single line otherwise, and then the lines
        /// for aaog and aaoe. The document number comes from txtVendorDesc, and the date is
        /// dtpDocumentDate without its time.
        /// </summary>
        private void PostRT()
        {
            double adPayable = 0;
            string asProdCode = "";
            DateTime aaDate = dtpDocumentDate.Value.Date;
            double[] ffAmount = new double[10];
            string[] aszAccNum = new string[10];
            string aszRTNum = txtVendorDesc.Text;
            string aszRemark;
            bool bFound;
            int aiIndex, aiIndex0, aaI, aaIndex, aaXI;
            double aaTotal, aaDiff;
            int aiIndex1;
            aaIndex = -1;
            // Sums TotalReturned per trimmed puProductCategory into 10 buckets at first, with
            // aaIndex as the last one used; the arrays grow when more are found. An empty category
            // gets its own bucket, because unused slots are null and never equal an empty string.
            for (aiIndex = 0; aiIndex < dvPurchaseDetail.Count; aiIndex++)
            {
                bFound = false;
                for (aiIndex0 = 0; aiIndex0 < aszAccNum.Length; aiIndex0++)
                {
                    if (aszAccNum[aiIndex0] == dvPurchaseDetail[aiIndex][LorveNiaEnum.puProductCategory.enumDescription()].ToString().Trim())
                    {
                        bFound = true;
                        try
                        {
                            // A TotalReturned value that is not a double is skipped, leaving the
                            // bucket as it was. For a new bucket, the amount then stays 0.
                            ffAmount[aiIndex0] += ((double)dvPurchaseDetail[aiIndex][LorveNiaEnum.TotalReturned.enumDescription()]);
                        }
                        catch { }
                        break;
                    }
                }
                if (!bFound)
                {
                    aaIndex++;
                    // When aaIndex reaches the array length, both arrays double so they stay the
                    // same length. Example: the eleventh category resizes both from 10 to 20.
                    if (aaIndex == aszAccNum.Length)
                    {
                        Array.Resize(ref aszAccNum, aszAccNum.Length * 2);
                        Array.Resize(ref ffAmount, ffAmount.Length * 2);
                    }
                    aszAccNum[aaIndex] = dvPurchaseDetail[aiIndex][LorveNiaEnum.puProductCategory.enumDescription()].ToString().Trim();
                    try
                    {
                        ffAmount[aaIndex] = ((double)dvPurchaseDetail[aiIndex][LorveNiaEnum.TotalReturned.enumDescription()]);
                    }
                    catch { }
                }
            }
            // Only the used buckets, 0 through aaIndex, are summed. With no detail rows, aaIndex
            // stays -1 and adPayable is 0.
            for (aiIndex1 = 0; aiIndex1 <= aaIndex; aiIndex1++)
            {
                adPayable += ffAmount[aiIndex1];
            }
            // aaTotal is aaoa less aaog and aaoe, and the category amounts are forced to add up to
            // it.
            aaTotal = aaoa - aaog - aaoe;
            // aaDiff is the gap between aaTotal and the summed TotalReturned values, and it is
            // added to the first bucket with a positive amount. Example: buckets of 100 and 50
            // with aaoa 160.01, aaog 10 and aaoe 0 give aaTotal 150.01 and aaDiff 0.01, so the
            // first bucket becomes 100.01.
            aaDiff = aaTotal - adPayable;
            for (aaI = 0; aaI <= aaIndex; aaI++)
            {
                if (ffAmount[aaI] > 0)
                {
                    ffAmount[aaI] += aaDiff;
                    break;
                }
            }
            // If no bucket is positive, the gap is not placed anywhere, but the single
            // non-perpetual line still uses aaTotal through adPayable.
            adPayable = aaTotal;
            aszRemark = "";
            try
            {
                // The account comes from the row currently selected in dvPurchase. Any lookup failure
                // leaves it empty, and the fallback account aaop/aaot is used.
                aszRemark = (string)dvPurchase[this.BindingContext[dvPurchase].Position]["AccountsShortName"];
            }
            catch { }

            // aali is reused for every journal line, so each line sets all of its parameters.
            // Leaving one out would post the previous line's value.
            aali.Parameters[LorveNiaEnum.EMPLOYEEID.enumDescription()].Value = FrmMain.psEmployee_id;
            aali.Parameters[LorveNiaEnum.JOURNALTYPE.enumDescription()].Value = LorveNiaEnum.GL.enumDescription();
            aali.Parameters[LorveNiaEnum.TRANSACTIONDATE.enumDescription()].Value = aaDate;
            if (string.IsNullOrEmpty(aszRemark))
            {
                aali.Parameters[LorveNiaEnum.ARPAYABLE_ACCOUNT_ID.enumDescription()].Value = aaop;
                aali.Parameters[LorveNiaEnum.ARPAYABLE_ACCOUNT_NAME.enumDescription()].Value = aaot;
            }
            else
            {
                aali.Parameters[LorveNiaEnum.ARPAYABLE_ACCOUNT_ID.enumDescription()].Value = aszRemark;
                aali.Parameters[LorveNiaEnum.ARPAYABLE_ACCOUNT_NAME.enumDescription()].Value =
                    FrmMain.GetAccountName(aszRemark);
            }
            aali.Parameters[LorveNiaEnum.SOURCEDOCUMENTNUM.enumDescription()].Value = aszRTNum;
            aali.Parameters[LorveNiaEnum.planMAINSTATUS.enumDescription()].Value = 0;
            // The first line puts aaoa in TotalDebit and 0 in planMAINSTATUS, and every later line
            // does the reverse. When aaog and aaoe are not negative, and aaDiff was placed on a
            // positive bucket (or the single non-perpetual line is used), the later amounts add up
            // to aaoa.
            aali.Parameters[LorveNiaEnum.TotalDebit.enumDescription()].Value = aaoa;
            aali.Parameters[LorveNiaEnum.JOURNALMEMO.enumDescription()].Value = aaox;
            aali.Parameters[LorveNiaEnum.planprojectid.enumDescription()].Value = currentPurchase[LorveNiaEnum.planprojectid.enumDescription()];
            aali.Parameters[LorveNiaEnum.plandepartmentcode.enumDescription()].Value = currentPurchase[LorveNiaEnum.plandepartmentcode.enumDescription()];
            aali.Parameters[LorveNiaEnum.TIMESTAMP.enumDescription()].Value = FrmMain.pdTimeStamp;
            try { if (mbTransSucceed) aali.ExecuteNonQuery(); }
            catch (Exception ex)
            {
                LogEorro(ex.Message);
            }

            // With FrmMain.pbPerpetual set, one line is posted for each bucket, including buckets
            // whose amount is 0 or negative. Otherwise a single line for aaTotal goes to
            // aaon/aaor.
            if (FrmMain.pbPerpetual)
            {
                for (aaXI = 0; aaXI <= aaIndex; aaXI++)
                {

                    aali.Parameters[LorveNiaEnum.EMPLOYEEID.enumDescription()].Value = FrmMain.psEmployee_id;
                    aali.Parameters[LorveNiaEnum.JOURNALTYPE.enumDescription()].Value = LorveNiaEnum.GL.enumDescription();
                    aali.Parameters[LorveNiaEnum.TRANSACTIONDATE.enumDescription()].Value = aaDate;
                    // An empty category falls back to aaov/aaow. Otherwise the category value
                    // itself is used as the account id, and its name comes from
                    // FrmMain.GetAccountName.
                    if (string.IsNullOrEmpty(aszAccNum[aaXI]))
                    {
                        aali.Parameters[LorveNiaEnum.ARPAYABLE_ACCOUNT_ID.enumDescription()].Value = aaov;
                        aali.Parameters[LorveNiaEnum.ARPAYABLE_ACCOUNT_NAME.enumDescription()].Value = aaow;
                    }
                    else
                    {
                        aali.Parameters[LorveNiaEnum.ARPAYABLE_ACCOUNT_ID.enumDescription()].Value = aszAccNum[aaXI];
                        aali.Parameters[LorveNiaEnum.ARPAYABLE_ACCOUNT_NAME.enumDescription()].Value =
                                                   FrmMain.GetAccountName(aszAccNum[aaXI]);
                    }
                    aali.Parameters[LorveNiaEnum.SOURCEDOCUMENTNUM.enumDescription()].Value = aszRTNum;
                    // The bucket amount here already includes aaDiff when this is the first
                    // positive bucket.
                    aali.Parameters[LorveNiaEnum.planMAINSTATUS.enumDescription()].Value = ffAmount[aaXI];
                    aali.Parameters[LorveNiaEnum.TotalDebit.enumDescription()].Value = 0;
                    aali.Parameters[LorveNiaEnum.JOURNALMEMO.enumDescription()].Value = aaox;
                    aali.Parameters[LorveNiaEnum.planprojectid.enumDescription()].Value = currentPurchase[LorveNiaEnum.planprojectid.enumDescription()];
                    aali.Parameters[LorveNiaEnum.plandepartmentcode.enumDescription()].Value = currentPurchase[LorveNiaEnum.plandepartmentcode.enumDescription()];
                    aali.Parameters[LorveNiaEnum.TIMESTAMP.enumDescription()].Value = FrmMain.pdTimeStamp;
                    try { if (mbTransSucceed) aali.ExecuteNonQuery(); }
                    catch (Exception ex)
                    {
                        LogEorro(ex.Message);
                    }
                }
            }
            else
            {
                aali.Parameters[LorveNiaEnum.EMPLOYEEID.enumDescription()].Value = FrmMain.psEmployee_id;
                aali.Parameters[LorveNiaEnum.JOURNALTYPE.enumDescription()].Value = LorveNiaEnum.GL.enumDescription();
                aali.Parameters[LorveNiaEnum.TRANSACTIONDATE.enumDescription()].Value = aaDate;
                aali.Parameters[LorveNiaEnum.ARPAYABLE_ACCOUNT_ID.enumDescription()].Value = aaon;
                aali.Parameters[LorveNiaEnum.ARPAYABLE_ACCOUNT_NAME.enumDescription()].Value = aaor;
                aali.Parameters[LorveNiaEnum.SOURCEDOCUMENTNUM.enumDescription()].Value = aszRTNum;
                // adPayable holds aaTotal at this point, not the summed bucket amounts.
                aali.Parameters[LorveNiaEnum.planMAINSTATUS.enumDescription()].Value = adPayable;
                aali.Parameters[LorveNiaEnum.TotalDebit.enumDescription()].Value = 0;
                aali.Parameters[LorveNiaEnum.JOURNALMEMO.enumDescription()].Value = aaox;
                aali.Parameters[LorveNiaEnum.planprojectid.enumDescription()].Value = currentPurchase[LorveNiaEnum.planprojectid.enumDescription()];
                aali.Parameters[LorveNiaEnum.plandepartmentcode.enumDescription()].Value = currentPurchase[LorveNiaEnum.plandepartmentcode.enumDescription()];
                aali.Parameters[LorveNiaEnum.TIMESTAMP.enumDescription()].Value = FrmMain.pdTimeStamp;
                try { if (mbTransSucceed) aali.ExecuteNonQuery(); }
                catch (Exception ex)
                {
                    LogEorro(ex.Message);
                }
            }

            // Lines for aaog and aaoe are posted only when above zero. aaog uses the
            // TaxDescriptionAcc from currentPurchase when present, else aaoq/aaou.
            if (aaog > 0)
            {
                aali.Parameters[LorveNiaEnum.EMPLOYEEID.enumDescription()].Value = FrmMain.psEmployee_id;
                aali.Parameters[LorveNiaEnum.JOURNALTYPE.enumDescription()].Value = LorveNiaEnum.GL.enumDescription();
                aali.Parameters[LorveNiaEnum.TRANSACTIONDATE.enumDescription()].Value = aaDate;
                try
                {
                    // asProdCode is reused here to hold the trimmed account id for this line.
                    asProdCode = currentPurchase[LorveNiaEnum.TaxDescriptionAcc.enumDescription()].ToString().Trim();
                }
                catch { asProdCode = ""; }
                if (string.IsNullOrEmpty(asProdCode))
                {
                    aali.Parameters[LorveNiaEnum.ARPAYABLE_ACCOUNT_ID.enumDescription()].Value = aaoq;
                    aali.Parameters[LorveNiaEnum.ARPAYABLE_ACCOUNT_NAME.enumDescription()].Value = aaou;
                }
                else
                {
                    aali.Parameters[LorveNiaEnum.ARPAYABLE_ACCOUNT_ID.enumDescription()].Value = asProdCode;
                    aali.Parameters[LorveNiaEnum.ARPAYABLE_ACCOUNT_NAME.enumDescription()].Value =
                        FrmMain.GetAccountName(asProdCode);
                }
                aali.Parameters[LorveNiaEnum.SOURCEDOCUMENTNUM.enumDescription()].Value = aszRTNum;
                aali.Parameters[LorveNiaEnum.planMAINSTATUS.enumDescription()].Value = aaog;
                aali.Parameters[LorveNiaEnum.TotalDebit.enumDescription()].Value = 0;
                aali.Parameters[LorveNiaEnum.JOURNALMEMO.enumDescription()].Value = aaox;
                aali.Parameters[LorveNiaEnum.planprojectid.enumDescription()].Value = currentPurchase[LorveNiaEnum.planprojectid.enumDescription()];
                aali.Parameters[LorveNiaEnum.plandepartmentcode.enumDescription()].Value = currentPurchase[LorveNiaEnum.plandepartmentcode.enumDescription()];
                aali.Parameters[LorveNiaEnum.TIMESTAMP.enumDescription()].Value = FrmMain.pdTimeStamp;
                try { if (mbTransSucceed) aali.ExecuteNonQuery(); }
                catch (Exception ex)
                {
                    LogEorro(ex.Message);
                }
            }
            // aaoe always goes to the fixed account aaoo/aaos.
            if (aaoe > 0)
            {
                aali.Parameters[LorveNiaEnum.EMPLOYEEID.enumDescription()].Value = FrmMain.psEmployee_id;
                aali.Parameters[LorveNiaEnum.JOURNALTYPE.enumDescription()].Value = LorveNiaEnum.GL.enumDescription();
                aali.Parameters[LorveNiaEnum.TRANSACTIONDATE.enumDescription()].Value = aaDate;
                aali.Parameters[LorveNiaEnum.ARPAYABLE_ACCOUNT_ID.enumDescription()].Value = aaoo;
                aali.Parameters[LorveNiaEnum.ARPAYABLE_ACCOUNT_NAME.enumDescription()].Value = aaos;
                aali.Parameters[LorveNiaEnum.SOURCEDOCUMENTNUM.enumDescription()].Value = aszRTNum;
                aali.Parameters[LorveNiaEnum.planMAINSTATUS.enumDescription()].Value = aaoe;
                aali.Parameters[LorveNiaEnum.TotalDebit.enumDescription()].Value = 0;
                aali.Parameters[LorveNiaEnum.JOURNALMEMO.enumDescription()].Value = aaox;
                aali.Parameters[LorveNiaEnum.planprojectid.enumDescription()].Value = currentPurchase[LorveNiaEnum.planprojectid.enumDescription()];
                aali.Parameters[LorveNiaEnum.plandepartmentcode.enumDescription()].Value = currentPurchase[LorveNiaEnum.plandepartmentcode.enumDescription()];
                aali.Parameters[LorveNiaEnum.TIMESTAMP.enumDescription()].Value = FrmMain.pdTimeStamp;
                try { if (mbTransSucceed) aali.ExecuteNonQuery(); }
                catch (Exception ex)
                {
                    LogEorro(ex.Message);
                }
            }

        }
        /// <summary>
        /// Reads one row for aszProductCode through aalh, whose statement is assembled around a
        /// table name formed from RTLog and aanz. It subtracts adStockInQty from three values in
        /// that row and writes them back through aalj by the row's planMAINID. Nothing is written
        /// when the read returns no row.
        /// </summary>
        void UpdateToPT(double adStockInQty, string aszProductCode)
        {
            double adStockOut = 0, adStockCost = 0, adStockIn = 0;
            int iMAIN_ID = 0;
            string szRTTable;
            bool bHaRows = true;
            // The table name is the RTLog description followed by aanz. The same string is also
            // used as a column name when the result is read.
            szRTTable = LorveNiaEnum.RTLog.enumDescription() + aanz.ToString();
            // The product code goes into the command text itself: single quotes in it are doubled,
            // and null becomes an empty string.
            aalh.CommandText = LorveNiaEnum.selectBalPoint.enumDescription() + szRTTable + LorveNiaEnum.selectBalPoint2.enumDescription() + (aszProductCode == null ? "" : aszProductCode.Replace("'", "''")) + LorveNiaEnum.selectBalPoint3.enumDescription();
            // Both commands are given the open transaction so they run alongside the posting's
            // other writes.
            aalh.Transaction = FrmMain.pTransaction;
            dataReader = aalh.ExecuteReader();
            // Only the first row is used. Values that do not parse stay 0, and an iMAIN_ID of 0 is
            // then used as the key.
            if (dataReader.Read())
            {
                try
                {
                    adStockOut = double.Parse(dataReader[LorveNiaEnum.TotalDebit.enumDescription()].ToString());
                }
                catch { }
                try
                {
                    adStockCost = double.Parse(dataReader[LorveNiaEnum.StockIn.enumDescription()].ToString());
                }
                catch { }
                try
                {
                    adStockIn = double.Parse(dataReader[szRTTable].ToString());
                }
                catch { }
                try
                {
                    iMAIN_ID = int.Parse(dataReader[LorveNiaEnum.planMAINID.enumDescription()].ToString());
                }
                catch { }
                bHaRows = false;
            }
            dataReader.Close();
            // bHaRows is still true only when no row was read.
            if (bHaRows) return;

            aalj.Transaction = FrmMain.pTransaction;
            aalj.CommandText = LorveNiaEnum.updatePurchaseDetailLogPT.enumDescription() + szRTTable + LorveNiaEnum.WhereMAIN_ID.enumDescription();
            aalj.Parameters[LorveNiaEnum.EMPLOYEEID.enumDescription()].Value = FrmMain.psEmployee_id;
            // All three values drop by the same quantity. Example: a szRTTable value of 20,
            // TotalDebit 15 and StockIn 8 with adStockInQty 3 are written as 17, 12 and 5.
            aalj.Parameters[LorveNiaEnum.RTLog.enumDescription()].Value = adStockIn - adStockInQty;
            aalj.Parameters[LorveNiaEnum.TotalDebit.enumDescription()].Value = adStockOut - adStockInQty;
            aalj.Parameters[LorveNiaEnum.StockIn.enumDescription()].Value = adStockCost - adStockInQty;
            aalj.Parameters[LorveNiaEnum.TIMESTAMP.enumDescription()].Value = FrmMain.pdTimeStamp;
            aalj.Parameters[LorveNiaEnum.planMAINID.enumDescription()].Value = iMAIN_ID;
            try { if (mbTransSucceed) aalj.ExecuteNonQuery(); }
            catch (Exception ex)
            {
                LogEorro(ex.Message);
            }
        }

        /// <summary>
        /// Sets aaoi to the selling rate of asCurrency for the date part of FrmMain.pdDate and
        /// shows it in aasp.
        /// </summary>
        private void GetExchangeRate(string asCurrency)
        {
            // The ToShortDateString and Parse round trip drops the time of day from FrmMain.pdDate
            // before the lookup.
            aaoi = FrmMain.GetSellingRate(asCurrency, DateTime.Parse(FrmMain.pdDate.ToShortDateString()));
            // A rate of 0 becomes 1. The no-rate message is shown only when a currency was given,
            // so an empty currency gets 1 without a message.
            if (aaoi == 0)
            {
                aaoi = 1;
                if (!string.IsNullOrEmpty(asCurrency))
                    aamr.SendMessageBox(LorveNiaEnum.ErrorMessage.No_Exchange_Rate);
            }
            // Refresh repaints the box at once, so the new rate shows immediately.
            aasp.Text = aaoi.ToString();
            aasp.Refresh();
        }
        #endregion

    }
}
