/*
 * Takes an adjustment's quantity out of an item's purchase batches and then updates the item's
 * stock record, rolling back FrmMain.pTransaction when stock runs short or a write touches no row.
 * DeductStock picks a cost method from the current asek row or from FrmMain.piCost, walks the
 * batches forward or backward, and writes each batch's issue through cmdDeleteInventoryAdjDtl.
 * When such a write touches no row, it re-reads the batch through cmdListPriceGS and retries.
 * DeductStockByLot runs the same forward walk for one lot and then revalues what is left. Both
 * methods first read the stock record through cmdPrintDO, share the reader field asbg, and put the
 * priced cost in sngCostTotal and sngCostAmtTotal. Nothing here sets asbx to true, so the caller
 * must set it for any write to run.
 */
namespace LorveNia
{
    using System;
    using System.Windows.Forms;

    public partial class FrmInventoryAdj : MDIForm
    {
        /// <summary>
        /// Removes quantity from the item's purchase batches in the order the costing method sets,
        /// prices what is removed into totalCost, then writes the movement and stock update through
        /// cmdListPriceLTP. Every write runs only while asbx is true, and any rollback clears asbx so later
        /// writes in the same transaction are skipped. On return, sngCostTotal and sngCostAmtTotal both hold
        /// totalCost, even when the deduction was rolled back.
        /// </summary>
        private void DeductStock(double quantity, double adjustment, string itemId, string lotNo)
        {
            double fixedCost = 0.0;
            double averageCost = 0.0;
            double unitCost = 0.0;
            // remaining counts down from quantity as batches are taken. On the batch that covers
            // it, remaining can drop below zero, and that ends the walk.
            double remaining = quantity;
            double usedQty = 0.0;
            // totalCost adds up, for each batch touched, the quantity taken times that batch's
            // unit cost, each product rounded to FrmMain.piDecimalC places.
            double totalCost = 0.0;
            // availableQty sums the balances of the batches the walk has visited. It covers every
            // batch only when the walk ran to the end without breaking, which is always the case
            // when a shortfall message is shown.
            double availableQty = 0.0;
            double receivedQty = 0.0;
            double issuedQty = 0.0;
            // rows keeps the count from the last ExecuteNonQuery that ran. It is not reset between
            // batches, so when asbx is false and a write is skipped, the checks below see the
            // earlier count.
            int rows = 0;
            // bClearOut marks an adjustment that removes the whole on-hand quantity shown in txtSerialQty. In
            // that case the last batch row takes whatever it still holds instead of a share of
            // quantity. double.Parse throws here if txtSerialQty is empty or not a number, and nothing in
            // this method catches it.
            if (double.Parse(this.txtSerialQty.Text) == quantity)
            {
                this.bClearOut = true;
            }
            else
            {
                this.bClearOut = false;
            }
            // Cost methods 0, 1 and 3 walk the batches from the first row of dvPurchaseLog. Any
            // other value walks them from the last row.
            int costMethod = 0;
            double stockQty = 0.0;
            double stockBalance = 0.0;
            double stockAmount = 0.0;
            // When cmdPrintDO returns several rows, the values of the last row read win. A field
            // that fails to parse keeps the value from an earlier row, or 0.0.
            this.cmdPrintDO.Parameters[bv.axad(4542)].Value = itemId;
            this.asbg = this.cmdPrintDO.ExecuteReader();
            while (this.asbg.Read())
            {
                try
                {
                    stockQty = double.Parse(this.asbg[bv.axad(4160)].ToString());
                }
                catch
                {
                }
                try
                {
                    stockBalance = double.Parse(this.asbg[bv.axad(33151)].ToString());
                }
                catch
                {
                }
                try
                {
                    stockAmount = double.Parse(this.asbg[bv.axad(33055)].ToString());
                }
                catch
                {
                }
                try
                {
                    averageCost = double.Parse(this.asbg[bv.axad(57373)].ToString());
                }
                catch
                {
                }
            }
            this.asbg.Close();
            // Position is -1 when the asek list has no current row, for example when it is empty.
            // The item's own cost method then gives way to the default.
            int position = this.BindingContext[this.asek].Position;
            if (position != -1)
            {
                // This int.Parse is outside every try block, so an empty or non-numeric value
                // throws out of the method before any batch is read or written.
                costMethod = int.Parse(this.asek[position][bv.axad(64282)].ToString().Trim());
                // Method 3 takes its fixed cost from the same asek row.
                if (costMethod == 3)
                {
                    try
                    {
                        // If this value does not parse, fixedCost stays 0.0, and method 3 then
                        // prices each batch at the batch's own cost in the walk below.
                        fixedCost = double.Parse(this.asek[position][bv.axad(57353)].ToString());
                    }
                    catch
                    {
                    }
                }
            }
            else
            {
                // With no current asek row, fixedCost stays 0.0. If FrmMain.piCost is 3, batches
                // are therefore priced at their own cost.
                costMethod = FrmMain.piCost;
            }
            try
            {
                // dvPurchaseLog reads the rows of PurchaseDetailLog, so the table is cleared before it is
                // reloaded. This stops batches of an earlier item from being deducted twice. Any
                // load failure is swallowed and leaves dvPurchaseLog empty, which then shows up as
                // insufficient stock.
                if (this.dvPurchaseLog.Count > 0)
                {
                    this.dsInventory.PurchaseDetailLog.Clear();
                }
                // A null or empty lotNo loads every batch of the item. Otherwise only the batches
                // of that lot are loaded.
                if (string.IsNullOrEmpty(lotNo))
                {
                    this.cmdUpdateCategory2.Parameters[bv.axad(4542)].Value = itemId;
                    this.asbg = this.cmdUpdateCategory2.ExecuteReader();
                }
                else
                {
                    this.cmdUpdateCategory3.Parameters[bv.axad(4542)].Value = itemId;
                    this.cmdUpdateCategory3.Parameters[bv.axad(17936)].Value = lotNo;
                    this.asbg = this.cmdUpdateCategory3.ExecuteReader();
                }
                try
                {
                    // A failed Load leaves the table empty or partly filled, and the walk then
                    // works with whatever rows are present.
                    this.dsInventory.PurchaseDetailLog.Load(this.asbg);
                }
                catch
                {
                }
                this.asbg.Close();
            }
            catch
            {
            }
            try
            {
                // The walks below run inside one try block. An exception that nothing inside
                // catches reaches the handler at the end, which rolls back and reports it.
                if ((costMethod == 0) || (costMethod == 1) || (costMethod == 3))
                {
                    for (int i = 0; i < this.dvPurchaseLog.Count; i++)
                    {
                        // Method 0 prices every batch at averageCost from the stock record. Method
                        // 3 uses fixedCost when it is positive. Otherwise each batch uses its own
                        // cost, and a failed cast such as on DBNull gives 0.0.
                        if (costMethod == 0)
                        {
                            unitCost = averageCost;
                        }
                        else if ((costMethod == 3) && (fixedCost > 0.0))
                        {
                            unitCost = fixedCost;
                        }
                        else
                        {
                            try
                            {
                                unitCost = (double) this.dvPurchaseLog[i][bv.axad(33032)];
                            }
                            catch
                            {
                                unitCost = 0.0;
                            }
                        }
                        try
                        {
                            // A batch with nothing issued yet may hold DBNull here. The failed
                            // cast then makes usedQty 0.0.
                            usedQty = (double) this.dvPurchaseLog[i][bv.axad(50447)];
                        }
                        catch
                        {
                            usedQty = 0.0;
                        }
                        // One of two update statements is chosen by whether the batch has been
                        // issued from before. Both use the same three parameters, which are set
                        // below.
                        if (usedQty == 0.0)
                        {
                            this.cmdDeleteInventoryAdjDtl.CommandText = bv.axad(57345);
                        }
                        else
                        {
                            this.cmdDeleteInventoryAdjDtl.CommandText = bv.axad(49633);
                        }
                        // The balance comes from the cached row, so it can be stale, and the retry
                        // below handles that. This cast is not guarded, so a DBNull in the
                        // received column throws and the final handler rolls back.
                        double rowQty = ((double) this.dvPurchaseLog[i][bv.axad(57592)]) - usedQty;
                        availableQty += rowQty;
                        // The override only takes effect if the walk reaches the last row. For
                        // example, with quantity 15 and balances 5, 5 and 6, the first two batches
                        // are taken whole and the last one takes all 6.
                        if (this.bClearOut && (i == (this.dvPurchaseLog.Count - 1)))
                        {
                            this.sngTotal = availableQty;
                            remaining = rowQty;
                        }
                        // This batch covers what is still needed, so only remaining is issued from
                        // it. The other branch empties the batch and moves on.
                        if (remaining <= rowQty)
                        {
                            // Both parameters receive the same quantity, and the batch's own id
                            // selects the row to update.
                            this.cmdDeleteInventoryAdjDtl.Parameters[bv.axad(49237)].Value = remaining;
                            this.cmdDeleteInventoryAdjDtl.Parameters[bv.axad(49231)].Value = remaining;
                            this.cmdDeleteInventoryAdjDtl.Parameters[bv.axad(36886)].Value = this.dvPurchaseLog[i][bv.axad(36886)];
                            try
                            {
                                if (this.asbx)
                                {
                                    rows = this.cmdDeleteInventoryAdjDtl.ExecuteNonQuery();
                                }
                            }
                            catch (Exception exception)
                            {
                                // AbortTransaction receives the error text. rows keeps its earlier
                                // value, so the zero-row check below sees whatever the last
                                // successful write returned.
                                this.AbortTransaction(exception.Message);
                            }
                            // Zero rows updated means the batch changed under us, or the write was
                            // skipped because asbx is false. The batch is re-read from the
                            // database and the update is retried with its current balance, capped
                            // at remaining. The retry is skipped while asbx is false, and a retry
                            // that touches no row rolls back the transaction and clears asbx.
                            if (rows == 0)
                            {
                                // The body runs at most once per batch. After one attempt, either
                                // rows is nonzero or asbx has been cleared, and either way the
                                // loop ends.
                                while ((rows == 0) && this.asbx)
                                {
                                    // The batch is re-read by its id so the retry can use its
                                    // current received and issued figures.
                                    this.cmdListPriceGS.Parameters[bv.axad(36886)].Value = this.dvPurchaseLog[i][bv.axad(36886)];
                                    this.asbg = this.cmdListPriceGS.ExecuteReader();
                                    while (this.asbg.Read())
                                    {
                                        try
                                        {
                                            // If the re-read returns no row, receivedQty and
                                            // issuedQty keep their values from an earlier retry,
                                            // or 0.0. The retry then writes a quantity of zero or
                                            // less.
                                            receivedQty = double.Parse(this.asbg[bv.axad(57592)].ToString());
                                        }
                                        catch
                                        {
                                            receivedQty = 0.0;
                                        }
                                        try
                                        {
                                            issuedQty = double.Parse(this.asbg[bv.axad(50447)].ToString());
                                        }
                                        catch
                                        {
                                            issuedQty = 0.0;
                                        }
                                    }
                                    this.asbg.Close();
                                    // The retry takes the current balance of the batch, capped at
                                    // remaining, so totalCost is priced on that quantity.
                                    rowQty = Math.Round((double) (receivedQty - issuedQty), FrmMain.piDecimalC);
                                    if (rowQty > remaining)
                                    {
                                        rowQty = remaining;
                                    }
                                    this.cmdDeleteInventoryAdjDtl.Parameters[bv.axad(49237)].Value = rowQty;
                                    this.cmdDeleteInventoryAdjDtl.Parameters[bv.axad(49231)].Value = rowQty;
                                    this.cmdDeleteInventoryAdjDtl.Parameters[bv.axad(36886)].Value = this.dvPurchaseLog[i][bv.axad(36886)];
                                    try
                                    {
                                        if (this.asbx)
                                        {
                                            rows = this.cmdDeleteInventoryAdjDtl.ExecuteNonQuery();
                                        }
                                    }
                                    catch (Exception exception2)
                                    {
                                        this.AbortTransaction(exception2.Message);
                                    }
                                    // The retry touched no row either, so the transaction is
                                    // rolled back. Clearing asbx stops the loop and skips every
                                    // later write.
                                    if (this.asbx && (rows == 0))
                                    {
                                        this.asbx = false;
                                        FrmMain.pTransaction.Rollback();
                                    }
                                }
                                // After a retry, the cost is priced on the re-read quantity. For
                                // example, with remaining 4 and a stale balance of 10, a current
                                // balance of 3 adds 3 times the unit cost, and remaining becomes
                                // 1.
                                totalCost += Math.Round((double) (rowQty * unitCost), FrmMain.piDecimalC);
                            }
                            else
                            {
                                // When the first write succeeded, exactly remaining was issued.
                                // For example, remaining 4 at a cost of 2.5 adds 10.
                                totalCost += Math.Round((double) (remaining * unitCost), FrmMain.piDecimalC);
                            }
                            // In the normal case this brings remaining to zero or below, as in 4
                            // minus 10 giving -6, and the walk stops. After a short retry,
                            // remaining stays positive and the walk goes on to the next batch.
                            remaining = Math.Round((double) (remaining - rowQty), FrmMain.piDecimalC);
                            if (remaining <= 0.0)
                            {
                                break;
                            }
                        }
                        else
                        {
                            // This batch holds less than is still needed, so its whole balance is
                            // issued. For example, with remaining 7 and a balance of 5, remaining
                            // becomes 2.
                            this.cmdDeleteInventoryAdjDtl.Parameters[bv.axad(49237)].Value = rowQty;
                            this.cmdDeleteInventoryAdjDtl.Parameters[bv.axad(49231)].Value = rowQty;
                            this.cmdDeleteInventoryAdjDtl.Parameters[bv.axad(36886)].Value = this.dvPurchaseLog[i][bv.axad(36886)];
                            try
                            {
                                if (this.asbx)
                                {
                                    rows = this.cmdDeleteInventoryAdjDtl.ExecuteNonQuery();
                                }
                            }
                            catch (Exception exception3)
                            {
                                this.AbortTransaction(exception3.Message);
                            }
                            // The same retry as above is used. On success it caps rowQty at
                            // remaining, so the amount subtracted below never exceeds what is
                            // still needed.
                            if (rows == 0)
                            {
                                while ((rows == 0) && this.asbx)
                                {
                                    this.cmdListPriceGS.Parameters[bv.axad(36886)].Value = this.dvPurchaseLog[i][bv.axad(36886)];
                                    this.asbg = this.cmdListPriceGS.ExecuteReader();
                                    while (this.asbg.Read())
                                    {
                                        try
                                        {
                                            receivedQty = double.Parse(this.asbg[bv.axad(57592)].ToString());
                                        }
                                        catch
                                        {
                                            receivedQty = 0.0;
                                        }
                                        try
                                        {
                                            issuedQty = double.Parse(this.asbg[bv.axad(50447)].ToString());
                                        }
                                        catch
                                        {
                                            issuedQty = 0.0;
                                        }
                                    }
                                    this.asbg.Close();
                                    rowQty = Math.Round((double) (receivedQty - issuedQty), FrmMain.piDecimalC);
                                    if (rowQty > remaining)
                                    {
                                        rowQty = remaining;
                                    }
                                    this.cmdDeleteInventoryAdjDtl.Parameters[bv.axad(49237)].Value = rowQty;
                                    this.cmdDeleteInventoryAdjDtl.Parameters[bv.axad(49231)].Value = rowQty;
                                    this.cmdDeleteInventoryAdjDtl.Parameters[bv.axad(36886)].Value = this.dvPurchaseLog[i][bv.axad(36886)];
                                    try
                                    {
                                        if (this.asbx)
                                        {
                                            rows = this.cmdDeleteInventoryAdjDtl.ExecuteNonQuery();
                                        }
                                    }
                                    catch (Exception exception4)
                                    {
                                        this.AbortTransaction(exception4.Message);
                                    }
                                    if (this.asbx && (rows == 0))
                                    {
                                        this.asbx = false;
                                        FrmMain.pTransaction.Rollback();
                                    }
                                }
                            }
                            // For method 1, the unit cost is read again from the batch row before
                            // this batch is priced. Methods 0 and 3 keep the cost chosen at the
                            // top of the loop.
                            if (costMethod == 1)
                            {
                                try
                                {
                                    unitCost = (double) this.dvPurchaseLog[i][bv.axad(33032)];
                                }
                                catch
                                {
                                    unitCost = 0.0;
                                }
                            }
                            // For example, two batches with balances 5 and 10 at costs 2 and 3,
                            // and quantity 7, give 5 times 2 here. The next batch then adds 2
                            // times 3, for a total of 16.
                            totalCost += Math.Round((double) (rowQty * unitCost), FrmMain.piDecimalC);
                            remaining = Math.Round((double) (remaining - rowQty), FrmMain.piDecimalC);
                            if (remaining <= 0.0)
                            {
                                break;
                            }
                        }
                    }
                    // A clear-out never counts as a shortfall here, and FrmMain.pbZeroStock lets a
                    // shortfall through. In that case the stock update below still records the
                    // full quantity, although the batches covered only part of it.
                    if ((!this.bClearOut && (remaining > 0.0)) && !FrmMain.pbZeroStock)
                    {
                        this.asbx = false;
                        try
                        {
                            // A failure of Rollback itself is ignored here. asbx is already false,
                            // so no later write runs.
                            FrmMain.pTransaction.Rollback();
                        }
                        catch
                        {
                        }
                        // The walk did not break, so availableQty is the total balance of every
                        // loaded batch. The message therefore shows how much could have been
                        // taken.
                        MessageBox.Show(FrmMain.GetWord(bv.axad(64275)) + bv.axad(64276) + itemId + bv.axad(1252505) + availableQty.ToString(), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                    else
                    {
                        // Methods 0 and 3 use a command text built around FrmMain.pszRoundMoney.
                        // The parameter keyed by bv.axad(33032) gets 0, and the one keyed by
                        // bv.axad(50677) gets quantity.
                        if ((costMethod == 0) || (costMethod == 3))
                        {
                            this.cmdListPriceLTP.CommandText = bv.axad(57590) + FrmMain.pszRoundMoney + bv.axad(58118);
                            this.cmdListPriceLTP.Parameters[bv.axad(33032)].Value = 0;
                            this.cmdListPriceLTP.Parameters[bv.axad(50677)].Value = quantity;
                        }
                        else
                        {
                            // For method 1, unitCost holds the cost of the last batch visited, not
                            // an average over the batches taken.
                            this.cmdListPriceLTP.CommandText = bv.axad(557097);
                            this.cmdListPriceLTP.Parameters[bv.axad(33032)].Value = unitCost;
                            if (this.bClearOut)
                            {
                                this.cmdListPriceLTP.Parameters[bv.axad(50677)].Value = stockAmount;
                            }
                            else
                            {
                                this.cmdListPriceLTP.Parameters[bv.axad(50677)].Value = totalCost;
                            }
                        }
                        // A clear-out replaces whatever command text was set just above, and
                        // zeroes three parameters, whatever the cost method.
                        if (this.bClearOut)
                        {
                            this.sngTotal = availableQty;
                            this.cmdListPriceLTP.CommandText = bv.axad(1252497);
                            this.cmdListPriceLTP.Parameters[bv.axad(50677)].Value = 0;
                            this.cmdListPriceLTP.Parameters[bv.axad(33032)].Value = 0;
                            this.cmdListPriceLTP.Parameters[bv.axad(50684)].Value = 0;
                            // totalCost becomes the whole stock amount when that amount is
                            // positive. A zero or negative stockAmount keeps the summed batch
                            // cost.
                            if (stockAmount > 0.0)
                            {
                                totalCost = stockAmount;
                            }
                        }
                        else
                        {
                            // The new balance is the stock record's balance minus adjustment,
                            // rounded to FrmMain.piDecimalC places. For example, 120 minus 20
                            // gives 100.
                            this.cmdListPriceLTP.Parameters[bv.axad(50684)].Value = Math.Round((double) (stockBalance - adjustment), FrmMain.piDecimalC);
                        }
                        // The remaining parameters are the same for every cost method. Each
                        // ExecuteNonQuery reuses whatever values these shared command objects
                        // hold.
                        this.cmdListPriceLTP.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                        this.cmdListPriceLTP.Parameters[bv.axad(50638)].Value = unitCost;
                        this.cmdListPriceLTP.Parameters[bv.axad(50631)].Value = 0;
                        // quantity goes into both of these parameters.
                        this.cmdListPriceLTP.Parameters[bv.axad(4160)].Value = quantity;
                        this.cmdListPriceLTP.Parameters[bv.axad(33151)].Value = quantity;
                        this.cmdListPriceLTP.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                        this.cmdListPriceLTP.Parameters[bv.axad(4542)].Value = itemId;
                        try
                        {
                            if (this.asbx)
                            {
                                rows = this.cmdListPriceLTP.ExecuteNonQuery();
                            }
                        }
                        catch (Exception exception5)
                        {
                            this.AbortTransaction(exception5.Message);
                        }
                        // The stock write touched no row while the transaction was still live.
                        // This is treated like a shortfall: the transaction is rolled back and the
                        // same message is shown.
                        if (this.asbx && (rows == 0))
                        {
                            this.asbx = false;
                            FrmMain.pTransaction.Rollback();
                            MessageBox.Show(FrmMain.GetWord(bv.axad(64275)) + bv.axad(64276) + itemId + bv.axad(1252505) + availableQty.ToString(), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        }
                    }
                }
                else
                {
                    // The reverse walk starts at the last batch. For that reason a clear-out
                    // empties the first batch, which is the final one visited here.
                    int last = this.dvPurchaseLog.Count - 1;
                    // With no batches loaded, last is -1 and the loop does not run. remaining then
                    // equals quantity, and if quantity is positive the shortfall check below rolls
                    // back.
                    for (int j = last; j >= 0; j--)
                    {
                        try
                        {
                            // The reverse walk always prices each batch at its own cost, whatever
                            // the cost method. A failed cast gives 0.0.
                            unitCost = (double) this.dvPurchaseLog[j][bv.axad(33032)];
                        }
                        catch
                        {
                            unitCost = 0.0;
                        }
                        try
                        {
                            usedQty = (double) this.dvPurchaseLog[j][bv.axad(50447)];
                        }
                        catch
                        {
                            usedQty = 0.0;
                        }
                        if (usedQty == 0.0)
                        {
                            this.cmdDeleteInventoryAdjDtl.CommandText = bv.axad(57345);
                        }
                        else
                        {
                            this.cmdDeleteInventoryAdjDtl.CommandText = bv.axad(49633);
                        }
                        // As in the forward walk, the cast is unguarded and the balance comes from
                        // the cached row.
                        double rowQty = ((double) this.dvPurchaseLog[j][bv.axad(57592)]) - usedQty;
                        availableQty += rowQty;
                        // Because the reverse walk ends at row 0, the clear-out override applies
                        // to the first batch, and only if the walk gets that far.
                        if (this.bClearOut && (j == 0))
                        {
                            this.sngTotal = availableQty;
                            remaining = rowQty;
                        }
                        // The branch structure, retries and arithmetic below are the same as in
                        // the forward walk, with j counting down.
                        if (remaining <= rowQty)
                        {
                            this.cmdDeleteInventoryAdjDtl.Parameters[bv.axad(49237)].Value = remaining;
                            this.cmdDeleteInventoryAdjDtl.Parameters[bv.axad(49231)].Value = remaining;
                            this.cmdDeleteInventoryAdjDtl.Parameters[bv.axad(36886)].Value = this.dvPurchaseLog[j][bv.axad(36886)];
                            try
                            {
                                if (this.asbx)
                                {
                                    rows = this.cmdDeleteInventoryAdjDtl.ExecuteNonQuery();
                                }
                            }
                            catch (Exception exception6)
                            {
                                this.AbortTransaction(exception6.Message);
                            }
                            if (rows == 0)
                            {
                                while ((rows == 0) && this.asbx)
                                {
                                    this.cmdListPriceGS.Parameters[bv.axad(36886)].Value = this.dvPurchaseLog[j][bv.axad(36886)];
                                    this.asbg = this.cmdListPriceGS.ExecuteReader();
                                    while (this.asbg.Read())
                                    {
                                        try
                                        {
                                            receivedQty = double.Parse(this.asbg[bv.axad(57592)].ToString());
                                        }
                                        catch
                                        {
                                            receivedQty = 0.0;
                                        }
                                        try
                                        {
                                            issuedQty = double.Parse(this.asbg[bv.axad(50447)].ToString());
                                        }
                                        catch
                                        {
                                            issuedQty = 0.0;
                                        }
                                    }
                                    this.asbg.Close();
                                    rowQty = Math.Round((double) (receivedQty - issuedQty), FrmMain.piDecimalC);
                                    if (rowQty > remaining)
                                    {
                                        rowQty = remaining;
                                    }
                                    this.cmdDeleteInventoryAdjDtl.Parameters[bv.axad(49237)].Value = rowQty;
                                    this.cmdDeleteInventoryAdjDtl.Parameters[bv.axad(49231)].Value = rowQty;
                                    this.cmdDeleteInventoryAdjDtl.Parameters[bv.axad(36886)].Value = this.dvPurchaseLog[j][bv.axad(36886)];
                                    try
                                    {
                                        if (this.asbx)
                                        {
                                            rows = this.cmdDeleteInventoryAdjDtl.ExecuteNonQuery();
                                        }
                                    }
                                    catch (Exception exception7)
                                    {
                                        this.AbortTransaction(exception7.Message);
                                    }
                                    if (this.asbx && (rows == 0))
                                    {
                                        this.asbx = false;
                                        FrmMain.pTransaction.Rollback();
                                    }
                                }
                                // The cost is priced on the re-read quantity, which is capped at
                                // remaining.
                                totalCost += Math.Round((double) (rowQty * unitCost), FrmMain.piDecimalC);
                            }
                            else
                            {
                                totalCost += Math.Round((double) (remaining * unitCost), FrmMain.piDecimalC);
                            }
                            // remaining reaches zero or below once a batch has covered it, and
                            // that stops the walk.
                            remaining = Math.Round((double) (remaining - rowQty), FrmMain.piDecimalC);
                            if (remaining <= 0.0)
                            {
                                break;
                            }
                        }
                        else
                        {
                            this.cmdDeleteInventoryAdjDtl.Parameters[bv.axad(49237)].Value = rowQty;
                            this.cmdDeleteInventoryAdjDtl.Parameters[bv.axad(49231)].Value = rowQty;
                            this.cmdDeleteInventoryAdjDtl.Parameters[bv.axad(36886)].Value = this.dvPurchaseLog[j][bv.axad(36886)];
                            try
                            {
                                if (this.asbx)
                                {
                                    rows = this.cmdDeleteInventoryAdjDtl.ExecuteNonQuery();
                                }
                            }
                            catch (Exception exception8)
                            {
                                this.AbortTransaction(exception8.Message);
                            }
                            if (rows == 0)
                            {
                                while ((rows == 0) && this.asbx)
                                {
                                    this.cmdListPriceGS.Parameters[bv.axad(36886)].Value = this.dvPurchaseLog[j][bv.axad(36886)];
                                    this.asbg = this.cmdListPriceGS.ExecuteReader();
                                    while (this.asbg.Read())
                                    {
                                        try
                                        {
                                            receivedQty = double.Parse(this.asbg[bv.axad(57592)].ToString());
                                        }
                                        catch
                                        {
                                            receivedQty = 0.0;
                                        }
                                        try
                                        {
                                            issuedQty = double.Parse(this.asbg[bv.axad(50447)].ToString());
                                        }
                                        catch
                                        {
                                            issuedQty = 0.0;
                                        }
                                    }
                                    this.asbg.Close();
                                    rowQty = Math.Round((double) (receivedQty - issuedQty), FrmMain.piDecimalC);
                                    if (rowQty > remaining)
                                    {
                                        rowQty = remaining;
                                    }
                                    this.cmdDeleteInventoryAdjDtl.Parameters[bv.axad(49237)].Value = rowQty;
                                    this.cmdDeleteInventoryAdjDtl.Parameters[bv.axad(49231)].Value = rowQty;
                                    this.cmdDeleteInventoryAdjDtl.Parameters[bv.axad(36886)].Value = this.dvPurchaseLog[j][bv.axad(36886)];
                                    try
                                    {
                                        if (this.asbx)
                                        {
                                            rows = this.cmdDeleteInventoryAdjDtl.ExecuteNonQuery();
                                        }
                                    }
                                    catch (Exception exception9)
                                    {
                                        this.AbortTransaction(exception9.Message);
                                    }
                                    if (this.asbx && (rows == 0))
                                    {
                                        this.asbx = false;
                                        FrmMain.pTransaction.Rollback();
                                    }
                                }
                            }
                            // The unit cost is read again from the same row as at the top of the
                            // loop, so this batch is priced at its own cost.
                            try
                            {
                                unitCost = (double) this.dvPurchaseLog[j][bv.axad(33032)];
                            }
                            catch
                            {
                                unitCost = 0.0;
                            }
                            totalCost += Math.Round((double) (rowQty * unitCost), FrmMain.piDecimalC);
                            remaining = Math.Round((double) (remaining - rowQty), FrmMain.piDecimalC);
                            if (remaining <= 0.0)
                            {
                                break;
                            }
                        }
                    }
                    // This check ignores FrmMain.pbZeroStock and bClearOut, so any shortfall rolls
                    // back. Rollback is not guarded here, and a failure reaches the final handler,
                    // which finds asbx already false and only shows the message.
                    if (remaining > 0.0)
                    {
                        this.asbx = false;
                        FrmMain.pTransaction.Rollback();
                        MessageBox.Show(FrmMain.GetWord(bv.axad(64275)) + bv.axad(64276) + itemId + bv.axad(1252505) + availableQty.ToString(), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                    else
                    {
                        // The reverse walk uses its own command text, and unitCost is the cost of
                        // the last batch visited, which is the lowest-indexed row reached.
                        this.cmdListPriceLTP.CommandText = bv.axad(867643);
                        this.cmdListPriceLTP.Parameters[bv.axad(33032)].Value = unitCost;
                        // A clear-out is detected here by comparing with the stock record's
                        // quantity, not by bClearOut. With a clear-out, the stock amount is removed and
                        // the balance is set to zero.
                        if (stockQty == quantity)
                        {
                            // sngTotal receives the balance of the batches visited.
                            this.sngTotal = availableQty;
                            this.cmdListPriceLTP.Parameters[bv.axad(50677)].Value = stockAmount;
                            this.cmdListPriceLTP.Parameters[bv.axad(50684)].Value = 0;
                            if (stockAmount > 0.0)
                            {
                                totalCost = stockAmount;
                            }
                        }
                        else
                        {
                            // Without a clear-out, the amount removed is the summed batch cost,
                            // and the balance is the record's balance minus adjustment.
                            this.cmdListPriceLTP.Parameters[bv.axad(50677)].Value = totalCost;
                            this.cmdListPriceLTP.Parameters[bv.axad(50684)].Value = Math.Round((double) (stockBalance - adjustment), FrmMain.piDecimalC);
                        }
                        this.cmdListPriceLTP.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                        // Compared with the forward walk, the parameters keyed by bv.axad(50638)
                        // and bv.axad(50631) swap roles. Here the first gets 0 and the second gets
                        // unitCost.
                        this.cmdListPriceLTP.Parameters[bv.axad(50638)].Value = 0;
                        this.cmdListPriceLTP.Parameters[bv.axad(50631)].Value = unitCost;
                        this.cmdListPriceLTP.Parameters[bv.axad(4160)].Value = quantity;
                        this.cmdListPriceLTP.Parameters[bv.axad(33151)].Value = quantity;
                        this.cmdListPriceLTP.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                        this.cmdListPriceLTP.Parameters[bv.axad(4542)].Value = itemId;
                        try
                        {
                            if (this.asbx)
                            {
                                rows = this.cmdListPriceLTP.ExecuteNonQuery();
                            }
                        }
                        catch (Exception exception10)
                        {
                            this.AbortTransaction(exception10.Message);
                        }
                        // A stock write that touched no row rolls back and shows the shortfall
                        // message, as in the forward walk.
                        if (this.asbx && (rows == 0))
                        {
                            this.asbx = false;
                            FrmMain.pTransaction.Rollback();
                            MessageBox.Show(FrmMain.GetWord(bv.axad(64275)) + bv.axad(64276) + itemId + bv.axad(1252505) + availableQty.ToString(), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        }
                    }
                }
            }
            catch (Exception exception11)
            {
                // An unexpected error rolls back the transaction, clears asbx and shows a message.
                if (this.asbx)
                {
                    // Clearing asbx first makes any later caller checks skip their writes. A
                    // Rollback that throws, for example because the transaction has already ended,
                    // is ignored.
                    this.asbx = false;
                    try
                    {
                        FrmMain.pTransaction.Rollback();
                    }
                    catch
                    {
                    }
                }
                // The message is shown even when asbx was already false, for example when the
                // exception came after an earlier rollback.
                MessageBox.Show(exception11.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
            // Both totals are set on every path that reaches here, including after a rollback.
            // Callers have to check asbx to know whether the cost was committed.
            this.sngCostTotal = totalCost;
            this.sngCostAmtTotal = totalCost;
        }

        /// <summary>
        /// Deducts quantity from one lot's batches, from the first row onward and priced at each
        /// batch cost. It then rewrites the stock record through cmdListPriceLT with the quantity, amount and
        /// average cost that are left. As in DeductStock, writes depend on asbx, and sngCostTotal and sngCostAmtTotal
        /// receive totalCost.
        /// </summary>
        private void DeductStockByLot(double quantity, string itemId, string lotNo)
        {
            // These locals mirror those in DeductStock. There is no cost method, adjustment or
            // clear-out flag here.
            double unitCost = 0.0;
            double usedQty = 0.0;
            double totalCost = 0.0;
            double receivedQty = 0.0;
            double issuedQty = 0.0;
            int rows = 0;
            // stockId stays -1 when cmdPrintDO returns no row. The stock update at the end then
            // targets id -1.
            int stockId = -1;
            double remaining = quantity;
            double stockQty = 0.0;
            double stockAmount = 0.0;
            // As in DeductStock, the last row read wins, and a field that fails to parse keeps its
            // earlier value.
            this.cmdPrintDO.Parameters[bv.axad(4542)].Value = itemId;
            this.asbg = this.cmdPrintDO.ExecuteReader();
            while (this.asbg.Read())
            {
                try
                {
                    stockQty = double.Parse(this.asbg[bv.axad(4160)].ToString());
                }
                catch
                {
                }
                try
                {
                    stockAmount = double.Parse(this.asbg[bv.axad(33055)].ToString());
                }
                catch
                {
                }
                // This int.Parse is not guarded and sits outside every try block, so a non-numeric
                // id throws out of the method before any batch is touched.
                stockId = int.Parse(this.asbg[bv.axad(36886)].ToString());
            }
            this.asbg.Close();
            try
            {
                if (this.dvPurchaseLog.Count > 0)
                {
                    this.dsInventory.PurchaseDetailLog.Clear();
                }
                // This method always loads one lot's batches, so a null or empty lotNo is passed
                // as the lot parameter as it is.
                this.cmdUpdateCategory3.Parameters[bv.axad(4542)].Value = itemId;
                this.cmdUpdateCategory3.Parameters[bv.axad(17936)].Value = lotNo;
                // Here a load failure is reported to the user, and the deduction still goes on
                // with whatever rows dvPurchaseLog holds.
                this.dsInventory.PurchaseDetailLog.Load(this.cmdUpdateCategory3.ExecuteReader());
            }
            catch (Exception exception)
            {
                // The error is shown, but the transaction is not rolled back, and the walk below
                // continues.
                MessageBox.Show(exception.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
            try
            {
                // The walk always goes from the first row, with each batch priced at its own cost,
                // like method 1 in DeductStock.
                for (int j = 0; j < this.dvPurchaseLog.Count; j++)
                {
                    try
                    {
                        unitCost = (double) this.dvPurchaseLog[j][bv.axad(33032)];
                    }
                    catch
                    {
                        unitCost = 0.0;
                    }
                    try
                    {
                        usedQty = (double) this.dvPurchaseLog[j][bv.axad(50447)];
                    }
                    catch
                    {
                        usedQty = 0.0;
                    }
                    if (usedQty == 0.0)
                    {
                        this.cmdDeleteInventoryAdjDtl.CommandText = bv.axad(57345);
                    }
                    else
                    {
                        this.cmdDeleteInventoryAdjDtl.CommandText = bv.axad(49633);
                    }
                    // The cast is unguarded, so a DBNull in the received column throws into the
                    // final handler, which rolls back.
                    double rowQty = ((double) this.dvPurchaseLog[j][bv.axad(57592)]) - usedQty;
                    // The branches, the single-pass retry loops and the rounding follow the
                    // forward walk in DeductStock.
                    if (remaining <= rowQty)
                    {
                        this.cmdDeleteInventoryAdjDtl.Parameters[bv.axad(49237)].Value = remaining;
                        this.cmdDeleteInventoryAdjDtl.Parameters[bv.axad(49231)].Value = remaining;
                        this.cmdDeleteInventoryAdjDtl.Parameters[bv.axad(36886)].Value = this.dvPurchaseLog[j][bv.axad(36886)];
                        try
                        {
                            if (this.asbx)
                            {
                                rows = this.cmdDeleteInventoryAdjDtl.ExecuteNonQuery();
                            }
                        }
                        catch (Exception exception2)
                        {
                            this.AbortTransaction(exception2.Message);
                        }
                        // A write that touched no row is retried once against the batch's current
                        // balance. The retry is skipped when asbx is already false.
                        if (rows == 0)
                        {
                            while ((rows == 0) && this.asbx)
                            {
                                this.cmdListPriceGS.Parameters[bv.axad(36886)].Value = this.dvPurchaseLog[j][bv.axad(36886)];
                                this.asbg = this.cmdListPriceGS.ExecuteReader();
                                while (this.asbg.Read())
                                {
                                    try
                                    {
                                        receivedQty = double.Parse(this.asbg[bv.axad(57592)].ToString());
                                    }
                                    catch
                                    {
                                        receivedQty = 0.0;
                                    }
                                    try
                                    {
                                        issuedQty = double.Parse(this.asbg[bv.axad(50447)].ToString());
                                    }
                                    catch
                                    {
                                        issuedQty = 0.0;
                                    }
                                }
                                this.asbg.Close();
                                rowQty = Math.Round((double) (receivedQty - issuedQty), FrmMain.piDecimalC);
                                if (rowQty > remaining)
                                {
                                    rowQty = remaining;
                                }
                                this.cmdDeleteInventoryAdjDtl.Parameters[bv.axad(49237)].Value = rowQty;
                                this.cmdDeleteInventoryAdjDtl.Parameters[bv.axad(49231)].Value = rowQty;
                                this.cmdDeleteInventoryAdjDtl.Parameters[bv.axad(36886)].Value = this.dvPurchaseLog[j][bv.axad(36886)];
                                try
                                {
                                    if (this.asbx)
                                    {
                                        rows = this.cmdDeleteInventoryAdjDtl.ExecuteNonQuery();
                                    }
                                }
                                catch (Exception exception3)
                                {
                                    this.AbortTransaction(exception3.Message);
                                }
                                if (this.asbx && (rows == 0))
                                {
                                    this.asbx = false;
                                    FrmMain.pTransaction.Rollback();
                                }
                            }
                            // The cost is priced on the re-read quantity, which is capped at
                            // remaining.
                            totalCost += Math.Round((double) (rowQty * unitCost), FrmMain.piDecimalC);
                        }
                        else
                        {
                            // After a normal write, exactly remaining was issued at this batch's
                            // cost.
                            totalCost += Math.Round((double) (remaining * unitCost), FrmMain.piDecimalC);
                        }
                        // For example, remaining 4 against a balance of 10 gives -6, and the walk
                        // stops.
                        remaining = Math.Round((double) (remaining - rowQty), FrmMain.piDecimalC);
                        if (remaining <= 0.0)
                        {
                            break;
                        }
                    }
                    else
                    {
                        this.cmdDeleteInventoryAdjDtl.Parameters[bv.axad(49237)].Value = rowQty;
                        this.cmdDeleteInventoryAdjDtl.Parameters[bv.axad(49231)].Value = rowQty;
                        this.cmdDeleteInventoryAdjDtl.Parameters[bv.axad(36886)].Value = this.dvPurchaseLog[j][bv.axad(36886)];
                        try
                        {
                            if (this.asbx)
                            {
                                rows = this.cmdDeleteInventoryAdjDtl.ExecuteNonQuery();
                            }
                        }
                        catch (Exception exception4)
                        {
                            this.AbortTransaction(exception4.Message);
                        }
                        if (rows == 0)
                        {
                            while ((rows == 0) && this.asbx)
                            {
                                this.cmdListPriceGS.Parameters[bv.axad(36886)].Value = this.dvPurchaseLog[j][bv.axad(36886)];
                                this.asbg = this.cmdListPriceGS.ExecuteReader();
                                while (this.asbg.Read())
                                {
                                    try
                                    {
                                        receivedQty = double.Parse(this.asbg[bv.axad(57592)].ToString());
                                    }
                                    catch
                                    {
                                        receivedQty = 0.0;
                                    }
                                    try
                                    {
                                        issuedQty = double.Parse(this.asbg[bv.axad(50447)].ToString());
                                    }
                                    catch
                                    {
                                        issuedQty = 0.0;
                                    }
                                }
                                this.asbg.Close();
                                rowQty = Math.Round((double) (receivedQty - issuedQty), FrmMain.piDecimalC);
                                if (rowQty > remaining)
                                {
                                    rowQty = remaining;
                                }
                                this.cmdDeleteInventoryAdjDtl.Parameters[bv.axad(49237)].Value = rowQty;
                                this.cmdDeleteInventoryAdjDtl.Parameters[bv.axad(49231)].Value = rowQty;
                                this.cmdDeleteInventoryAdjDtl.Parameters[bv.axad(36886)].Value = this.dvPurchaseLog[j][bv.axad(36886)];
                                try
                                {
                                    if (this.asbx)
                                    {
                                        rows = this.cmdDeleteInventoryAdjDtl.ExecuteNonQuery();
                                    }
                                }
                                catch (Exception exception5)
                                {
                                    this.AbortTransaction(exception5.Message);
                                }
                                if (this.asbx && (rows == 0))
                                {
                                    this.asbx = false;
                                    FrmMain.pTransaction.Rollback();
                                }
                            }
                        }
                        // The batch's whole balance, or the re-read balance after a retry, is
                        // priced and taken off remaining.
                        totalCost += Math.Round((double) (rowQty * unitCost), FrmMain.piDecimalC);
                        remaining = Math.Round((double) (remaining - rowQty), FrmMain.piDecimalC);
                        if (remaining <= 0.0)
                        {
                            break;
                        }
                    }
                }
                // The & operator evaluates both sides, which changes nothing here. When
                // FrmMain.pbZeroStock is set, a shortfall is accepted and the stock record below
                // is still rewritten from quantity. Unlike DeductStock, the message does not
                // include an available quantity.
                if ((remaining > 0.0) & !FrmMain.pbZeroStock)
                {
                    this.asbx = false;
                    FrmMain.pTransaction.Rollback();
                    MessageBox.Show(FrmMain.GetWord(bv.axad(64275)) + bv.axad(64276) + itemId, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
                else
                {
                    // One command text serves both cases below. Only the parameter values differ.
                    this.cmdListPriceLT.CommandText = bv.axad(60696);
                    // Taking the whole stock, or leaving a quantity that rounds to zero, zeroes
                    // every quantity, amount and cost field, and reports the full stock amount as
                    // the cost.
                    if ((stockQty == quantity) || (Math.Round(Convert.ToDecimal((double) (stockQty - quantity)), FrmMain.piDecimalC, FrmMain.pMRound) == 0M))
                    {
                        // Both cost parameters, the quantity, the amount and the parameter keyed
                        // by bv.axad(50631) are all set to zero.
                        this.cmdListPriceLT.Parameters[bv.axad(50663)].Value = 0;
                        this.cmdListPriceLT.Parameters[bv.axad(50576)].Value = 0;
                        this.cmdListPriceLT.Parameters[bv.axad(4160)].Value = 0;
                        this.cmdListPriceLT.Parameters[bv.axad(33055)].Value = 0;
                        this.cmdListPriceLT.Parameters[bv.axad(50631)].Value = 0;
                        if (stockAmount > 0.0)
                        {
                            // The reported cost becomes the full stock amount when that amount is
                            // positive. Otherwise it keeps the summed batch cost.
                            totalCost = stockAmount;
                        }
                    }
                    else
                    {
                        // What is left is revalued as the stock amount minus the cost removed,
                        // divided by the quantity left. Amounts round to piDecimal, and quantities
                        // and costs round to piDecimalC, both using pMRound. For example, an
                        // amount of 100 minus 40 is 60, a quantity of 10 minus 4 is 6, so the cost
                        // is 10. A quantity left that rounds to zero is handled as taking the
                        // whole stock above, so qty is not zero here.
                        double cost = 0.0;
                        double amount = 0.0;
                        double qty = 0.0;
                        // Convert.ToDecimal throws OverflowException for NaN, infinity or values
                        // too large for decimal. Math.Round on a decimal accepts between 0 and 28
                        // digits.
                        amount = Convert.ToDouble(Math.Round(Convert.ToDecimal((double) (stockAmount - totalCost)), FrmMain.piDecimal, FrmMain.pMRound));
                        // qty is the quantity left, for example 10 minus 4 gives 6.
                        qty = Convert.ToDouble(Math.Round(Convert.ToDecimal((double) (stockQty - quantity)), FrmMain.piDecimalC, FrmMain.pMRound));
                        // The same value goes into both cost parameters.
                        cost = Convert.ToDouble(Math.Round(Convert.ToDecimal((double) (amount / qty)), FrmMain.piDecimalC, FrmMain.pMRound));
                        this.cmdListPriceLT.Parameters[bv.axad(50663)].Value = cost;
                        this.cmdListPriceLT.Parameters[bv.axad(50576)].Value = cost;
                        this.cmdListPriceLT.Parameters[bv.axad(4160)].Value = qty;
                        this.cmdListPriceLT.Parameters[bv.axad(33055)].Value = amount;
                        // unitCost holds the cost of the last batch visited in the walk.
                        this.cmdListPriceLT.Parameters[bv.axad(50631)].Value = unitCost;
                    }
                    // These parameters are set for both cases. stockId is the value read from
                    // cmdPrintDO, or -1.
                    this.cmdListPriceLT.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                    this.cmdListPriceLT.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                    this.cmdListPriceLT.Parameters[bv.axad(36886)].Value = stockId;
                    try
                    {
                        if (this.asbx)
                        {
                            rows = this.cmdListPriceLT.ExecuteNonQuery();
                        }
                    }
                    catch (Exception exception6)
                    {
                        this.AbortTransaction(exception6.Message);
                    }
                    // Unlike the checks in DeductStock, this one does not test asbx. When
                    // FrmMain.pbZeroStock is set, an update that touched no row is let through
                    // without a rollback.
                    if ((rows == 0) & !FrmMain.pbZeroStock)
                    {
                        this.asbx = false;
                        // Rollback is not guarded here, and a failure reaches the final handler.
                        FrmMain.pTransaction.Rollback();
                        MessageBox.Show(FrmMain.GetWord(bv.axad(64275)) + bv.axad(64276) + itemId, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                }
            }
            catch (Exception exception7)
            {
                if (this.asbx)
                {
                    // A rollback that throws is ignored, because asbx has already been cleared.
                    this.asbx = false;
                    try
                    {
                        FrmMain.pTransaction.Rollback();
                    }
                    catch
                    {
                    }
                }
                // The error is shown whether or not this handler rolled back.
                MessageBox.Show(exception7.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
            // As in DeductStock, both totals are set even after a rollback.
            this.sngCostTotal = totalCost;
            this.sngCostAmtTotal = totalCost;
        }
    }
}
