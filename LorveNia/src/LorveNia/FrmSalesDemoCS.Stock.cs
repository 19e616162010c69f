/*
 * Works out the money figures of a sales document and takes stock out of purchase lots when it is
 * saved. ItemTotalAmount fills missing order quantities and costs on the line rows of dataView4,
 * then hands over to ItemTotalAmount1. ItemTotalAmount1 recomputes each line's delivered total,
 * balance, amount, discount and tax, and combines them with the current header row of dataView2
 * into the form fields dblTotalAmount, dblNet, dblDiscountAmount, dblTax and pdblTaxAmount.
 * UpdateStock takes one item's sold quantity from the lot rows in dataView3 according to the
 * item's cost method, adds up the cost of what it took, and posts the item's new quantity and
 * amount. Its writes are gated by the pblAlwas flag. A shortage or error clears that flag and
 * rolls back FrmMain.pTransaction, so later gated commands are skipped.
 */
using System;
using System.Data.Odbc;
using System.Windows.Forms;

namespace LorveNia
{
    public partial class FrmSalesDemoCS : MDIForm 
    {
        /// <summary>
        /// Fills a line only when its order quantity is missing or zero and its quantity is
        /// positive. The quantity is copied into the order quantity, and the cost becomes price
        /// times quantity, rounded to FrmMain.piDecimal places with FrmMain.pMRound. For example,
        /// quantity 3 at price 2.5 gives cost 7.5. Other rows are left as they are. The totals are
        /// then rebuilt by ItemTotalAmount1.
        /// </summary>
        private void ItemTotalAmount()
        {
            double dblOrderQty;
            double dblQty;
            double dblPrice;
            //fill order quantity and amount where they are not set yet
            int intPos = 0;
            while (intPos < dataView4.Count)
            {
                try
                {
                    // The (double) unbox succeeds only when the cell holds a boxed double. DBNull
                    // or a value of another type lands in the catch and counts as 0, which also
                    // makes such a row eligible for filling.
                    dblOrderQty = (double)dataView4[intPos][this.pszOrderQuantity];
                }
                catch
                {
                    dblOrderQty = 0;
                }
                // Zero and missing look the same here, so a line deliberately given order quantity
                // 0 is filled as well.
                if (dblOrderQty == 0)
                {
                    try
                    {
                        dblQty = (double)dataView4[intPos][this.pszQuantity];
                    }
                    catch
                    {
                        dblQty = 0;
                    }
                    // A row with zero or negative quantity keeps its order quantity and cost as
                    // they are.
                    if (dblQty > 0)
                    {
                        try
                        {
                            dblPrice = (double)dataView4[intPos][this.pszPrice];
                        }
                        catch
                        {
                            dblPrice = 0;
                        }
                        dataView4[intPos][this.pszOrderQuantity] = dblQty;
                        // The product is turned into a decimal before rounding, so the
                        // FrmMain.pMRound midpoint rule applies to the decimal value; the result
                        // is stored back as a double.
                        dataView4[intPos][this.pszCost] = Convert.ToDouble(Math.Round(Convert.ToDecimal(dblPrice * dblQty), FrmMain.piDecimal, FrmMain.pMRound));
                        // Commits the row's pending edit so the new values are in place before
                        // ItemTotalAmount1 reads the rows again.
                        dataView4[intPos].EndEdit();
                    }
                }
                intPos += 1;
            }

            // Runs after the fill pass so that freshly set order quantities feed the balances
            // computed there.
            ItemTotalAmount1();
        }

        /// <summary>
        /// Rebuilds every line's figures and the document totals. The four form totals are zeroed
        /// first, so they reflect only this pass. Every cell that cannot be unboxed counts as 0.
        /// checkBox1 chooses between tax added on top of the net amount (checked) and tax already
        /// contained in it (unchecked). The header step then reads the current dataView2 row, adds
        /// the tax-included sales and discount into the header running totals, and may replace the
        /// summed line tax with a tax computed for the whole document.
        /// </summary>
        private void ItemTotalAmount1()
        {
            double dblAmount;
            double dblQty;
            double dblOrderQty;
            double dblPrice;
            double dblDelivered;
            // Overwritten by every line whose delivered cell unboxes, so after the loop it holds
            // the delivered quantity of the last such line, not a sum. The header step only tests
            // whether it is above 0.
            double dblLastDelivered = 0;
            double dblDiscount1;
            double dblDiscount2;
            double dblTaxRate;
            double dblTaxableAmount;
            double dblNetAmount;
            // Both stay 0 unless the header values are read further down.
            double dblSalesInc = 0;
            double dblDiscountInc = 0;
            int intPos;
            dblTotalAmount = 0;
            dblNet = 0;
            dblDiscountAmount = 0;
            pdblTaxAmount = 0;
            //calculate totals the first time through
            for (intPos = 0; intPos < dataView4.Count; intPos++)
            {
                // Reset on every line, so a line with an unreadable discount amount or a zero
                // amount contributes no discount or tax, rather than the previous line's.
                dblDiscount1 = 0;
                dblTaxableAmount = 0;

                try
                {
                    dblQty = (double)dataView4[intPos][this.pszQuantity];
                }
                catch
                {
                    dblQty = 0;
                }

                try
                {
                    dblOrderQty = (double)dataView4[intPos][this.pszOrderQuantity];
                }
                catch
                {
                    dblOrderQty = 0;
                }

                try
                {
                    dblPrice = (double)dataView4[intPos][this.pszPrice];
                }
                catch
                {
                    dblPrice = 0;
                }

                try
                {
                    dblDelivered = (double)dataView4[intPos][this.pszDeliveredQuantity];
                    dblLastDelivered = dblDelivered;
                }
                catch
                {
                    dblDelivered = 0;
                }

                // Total delivered is what was already delivered plus this line's quantity. For
                // example, order 10, already delivered 4 and quantity 3 give a total delivered of
                // 7 and, below, a balance of 3.
                dblDelivered = dblDelivered + dblQty;

                try
                {
                    // Rounded the same way as in ItemTotalAmount. The catch covers a product that
                    // Convert.ToDecimal rejects with an OverflowException.
                    dblAmount = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(dblQty * dblPrice), FrmMain.piDecimal, FrmMain.pMRound));
                }
                catch
                {
                    dblAmount = 0;
                }

                try
                {
                    dblDiscount2 = (double)dataView4[intPos][this.pszDiscountRate];
                }
                catch
                {
                    dblDiscount2 = 0;
                }

                try
                {
                    dblTaxRate = (double)dataView4[intPos][this.pszTaxRate];
                }
                catch
                {
                    dblTaxRate = 0;
                }

                // These three cells are written for every line, even one whose amount is 0, so
                // balances stay current on zero-priced lines.
                dataView4[intPos][this.pszTotalDelivered] = dblDelivered;
                dataView4[intPos][this.pszBalanceQuantity] = dblOrderQty - dblDelivered;
                dataView4[intPos][this.pszSubAmount] = dblAmount;

                // A line with amount 0 skips discount and tax entirely and keeps whatever discount
                // and tax amounts its cells already hold.
                if (dblAmount != 0)
                {
                    dblTotalAmount += dblAmount;
                    //discount1 = percentage
                    if (dblDiscount2 != 0)
                    {
                        // Amount 200 at rate 5 gives a discount of 10. A non-zero rate always
                        // takes precedence over a typed discount amount.
                        dblDiscount1 = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(dblAmount * dblDiscount2 / 100), FrmMain.piDecimal, FrmMain.pMRound));
                    }
                    else
                    {
                        //discount1 = amount
                        try
                        {
                            // If this cell cannot be unboxed, the empty catch leaves the discount
                            // at the 0 set at the top of the loop.
                            dblDiscount1 = (double)dataView4[intPos][this.pszDiscountAmount];
                        }
                        catch
                        {
                        }
                    }
                    // dblNet collects line discounts, not net amounts; the final total subtracts
                    // it.
                    dblNet += dblDiscount1;

                    //calculate tax
                    if (dblTaxRate != 0)
                    {
                        if (checkBox1.Checked)
                        {
                            // Tax on top: for the 200 line with discount 10 and rate 10, tax is
                            // (200 - 10) * 10 / 100 = 19.
                            dblTaxableAmount = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal((dblAmount - dblDiscount1) * dblTaxRate / 100), FrmMain.piDecimal, FrmMain.pMRound));
                        }
                        else
                        {
                            dblNetAmount = dblAmount - dblDiscount1;
                            // Tax inside: the net of 190 is divided by 1.1 to get the pre-tax
                            // part, 172.73 at two decimal places, and the tax is the remainder,
                            // 17.27. Only the pre-tax part is rounded, so the two parts add back
                            // to the net.
                            dblTaxableAmount = dblNetAmount - System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(dblNetAmount / (1 + dblTaxRate / 100)), FrmMain.piDecimal, FrmMain.pMRound));
                        }
                    }
                    // Added for every non-zero line, including one with a zero tax rate, whose
                    // value is the 0 set at the top of the loop.
                    pdblTaxAmount += dblTaxableAmount;

                    //if discount1 has been updated, update also dataview4
                    if (dblDiscount2 != 0)
                    {
                        // Written back only when the discount came from the rate; a typed discount
                        // amount is left untouched.
                        dataView4[intPos][this.pszDiscountAmount] = dblDiscount1;
                    }
                    dataView4[intPos][this.pszTaxAmount] = dblTaxableAmount;
                }

                // Commits the row whether or not the amount branch ran, because the delivered,
                // balance and amount cells are set on every line.
                dataView4[intPos].EndEdit();
            }

            // The header row is the one the form's binding currently points at; every header read
            // and write below uses this position.
            int intCurRow = this.BindingContext[dataView2].Position;
            // The header's tax-included sales and discount are read only when that last readable
            // delivered quantity is above 0; otherwise both locals stay 0.
            if (dblLastDelivered > 0)
            {
                try
                {
                    dblSalesInc = (double)dataView2[intCurRow][this.pszTaxIncSales];
                }
                catch
                {
                    dblSalesInc = 0;
                }
                // dblTaxIncSales keeps the header's own value, before the running total is added
                // in below.
                dblTaxIncSales = dblSalesInc;
                try
                {
                    dblDiscountInc = (double)dataView2[intCurRow][this.pszTaxIncDiscount];
                }
                catch
                {
                    dblDiscountInc = 0;
                }
            }
            // Assigned on both paths, so it is 0 whenever the header values were not read.
            dblTaxIncDiscount = dblDiscountInc;

            try
            {
                // If the header discount cannot be unboxed, dblDiscountAmount stays at the 0 set
                // at the top.
                dblDiscountAmount = (double)dataView2[intCurRow][this.pszDiscount];
            }
            catch
            {
            }
            if (dblDiscountAmount > 0)
            {
                // Strips tax out of the header discount, using the field pdblTaxableAmount rather
                // than a line rate as the percentage. A discount of 110 with pdblTaxableAmount at
                // 10 gives 100.
                dblTax = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(dblDiscountAmount / (1 + pdblTaxableAmount / 100)), FrmMain.piDecimal, FrmMain.pMRound));
            }
            else
            {
                dblTax = 0;
            }

            try
            {
                // The stored header total is added to the amount read above and the sum is written
                // back. Each run therefore raises the header total by that amount; when nothing
                // was read, the total is rewritten unchanged.
                dblSalesInc += (double)dataView2[intCurRow][this.pszTotalTaxIncSales];
            }
            catch 
            {
            }
            dataView2[intCurRow][this.pszTotalTaxIncSales] = dblSalesInc;
            
            try
            {
                // The same running-total step, applied to the tax-included discount.
                dblDiscountInc += (double)dataView2[intCurRow][this.pszTotalTaxIncDiscount];
            }
            catch 
            {
            }
            dataView2[intCurRow][this.pszTotalTaxIncDiscount] = dblDiscountInc;
            // Commits both running totals on the header row in one edit.
            dataView2[intCurRow].EndEdit();

            // From here on, dblSalesInc holds both running totals together, and that sum goes into
            // the final total.
            dblSalesInc += dblDiscountInc;
            // When ckSales is checked or there is a header discount, a tax for the whole document
            // replaces the sum of the line taxes, so the header discount comes out of the taxable
            // base.
            if (this.ckSales.Checked || dblDiscountAmount > 0)
            {
                dblTaxRate = 0;
                try
                {
                    // The header's own tax rate. If it cannot be read, the rate stays 0 and the
                    // computed tax becomes 0.
                    dblTaxRate = (double)dataView2[this.BindingContext[dataView2].Position][this.pszTaxRate];
                }
                catch
                {
                }
                if (checkBox1.Checked)
                {
                    // Tax on top at header level: total 200, line discounts 10, dblTax 0 and rate
                    // 10 give (200 - 10 - 0) * 10 / 100 = 19. Here the tax-stripped discount
                    // dblTax is what gets subtracted.
                    pdblTaxAmount = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(((dblTotalAmount - dblNet - dblTax) * dblTaxRate / 100)), FrmMain.piDecimal, FrmMain.pMRound));
                }
                else
                {
                    // Tax inside: here the full header discount, not dblTax, comes off before the
                    // tax share is split out, as in the line formula.
                    dblNetAmount = dblTotalAmount - dblNet - dblDiscountAmount;
                    pdblTaxAmount = dblNetAmount - System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(dblNetAmount / (1 + dblTaxRate / 100)), FrmMain.piDecimal, FrmMain.pMRound));
                }
            }

            if (checkBox1.Checked)
            {
                // With tax on top, the example above gives 200 - 10 - 0 + 19 + 0 = 209, rounded
                // once more.
                dblTotalAmount = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal((dblTotalAmount - dblNet - dblTax + pdblTaxAmount + dblSalesInc)), FrmMain.piDecimal, FrmMain.pMRound));
            }
            else
            {
                // With tax inside, pdblTaxAmount is not added because it is already part of the
                // amounts: 200 - 10 - 0 + 0 gives 190.
                dblTotalAmount = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal((dblTotalAmount - dblNet - dblDiscountAmount + dblSalesInc)), FrmMain.piDecimal, FrmMain.pMRound));
            }
        }

        /// <summary>
        /// Takes dblQty of pItemCode out of the lot rows in dataView3 and writes one movement per
        /// lot it draws from. It then posts the item's new quantity and amount, with dblAmount
        /// deducted from the item's stored amount. The cost of the goods taken is left in
        /// dblTaxIncTax. pblAlwas must be true on entry for anything to be written.
        /// </summary>
        private void UpdateStock(double dblQty, double dblAmount, string pItemCode, string pBatchNumber, string pLocationCode)
        {
            double pStandardCost = 0;
            double pAverageCost = 0;
            // The quantity still to be taken. It falls lot by lot and can end below 0 when the
            // last lot had more free stock than needed.
            double dblRemainQty = dblQty;
            double qtyBalance = 0;
            double pACost = 0;
            double dblAllocated = 0;
            double dbCost = 0;
            double dblStockQty = 0;
            double dblStockAllocated = 0;
            // Row count from the last command that actually ran; it keeps its value whenever
            // pblAlwas stops a command from running.
            int intRow4 = 0;
            // Cost method: 0 prices at the item's average cost, and 3 at its standard cost when
            // that is above 0. 1 uses each lot's unit cost. Any other value walks the lots
            // backward from the last row, at lot unit cost.
            int pFlagCost = 0;
            double dblItemQty = 0;
            double dblItemAmount = 0;
            double dblItemCost = 0;

            // Reads the item's quantity, amount, cost, average cost and standard cost on hand. If
            // several rows come back, the last one wins, and a field that fails to parse keeps its
            // previous value.
            itemOdbcCmd.Parameters[this.pszParaItemCode].Value = pItemCode;
            odbcDataReader1 = itemOdbcCmd.ExecuteReader();
            while (odbcDataReader1.Read())
            {
                try
                {
                    dblItemQty = double.Parse(odbcDataReader1[this.pszItemQty].ToString());
                }
                catch
                {
                }
                try
                {
                    dblItemAmount = double.Parse(odbcDataReader1[this.pszItemAmount].ToString());
                }
                catch
                {
                }
                try
                {
                    dblItemCost = double.Parse(odbcDataReader1[this.pszItemCostAmount].ToString());
                }
                catch
                {
                }
                try
                {
                    pAverageCost = double.Parse(odbcDataReader1[this.pszAverageCost].ToString());
                }
                catch
                {
                }
                try
                {
                    pStandardCost = double.Parse(odbcDataReader1[this.pszStandardCost].ToString());
                }
                catch
                {
                }
            }
            // Closed before the next read, since the same odbcDataReader1 field is reused for
            // every reader in this method.
            odbcDataReader1.Close();

            // viewVenderMaster.Find searches on the view's sort key and returns -1 when no row
            // matches. An unknown item, or a cost method that does not parse, falls back to
            // FrmMain.piCost.
            int intItemRow = viewVenderMaster.Find(pItemCode);
            if (intItemRow != -1)
            {
                try
                {
                    pFlagCost = int.Parse(viewVenderMaster[intItemRow][this.pszCostMethod].ToString().Trim());
                }
                catch
                {
                    pFlagCost = FrmMain.piCost;
                }
            }
            else
            {
                pFlagCost = FrmMain.piCost;
            }

            try
            {
                // The log table is cleared only when dataView3 shows rows; Load then fills it with
                // the rows returned for this item.
                if (dataView3.Count > 0)
                {
                    dsInventory1.PurchaseDetailLog.Clear();
                }

                // An empty or null location runs createOdbcCmd with only the item code bound;
                // otherwise createOdbcCmd4 also binds the location code.
                if (string.IsNullOrEmpty(pLocationCode))
                {
                    createOdbcCmd.Parameters[this.pszParaItemCode].Value = pItemCode;
                    odbcDataReader1 = createOdbcCmd.ExecuteReader();
                }
                else
                {
                    createOdbcCmd4.Parameters[this.pszParaItemCode].Value = pItemCode;
                    createOdbcCmd4.Parameters[this.pszParaLocationCode].Value = pLocationCode;
                    odbcDataReader1 = createOdbcCmd4.ExecuteReader();
                }

                dsInventory1.PurchaseDetailLog.Load(odbcDataReader1);
                odbcDataReader1.Close();
            }
            catch (System.Exception ex)
            {
                // A failure while loading is only shown as a warning. The method goes on with
                // whatever rows dataView3 then holds and does not roll back.
                MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }

            try
            {
            // Methods 0, 1 and 3 walk the lots forward from the first row; every other value takes
            // the backward walk further down.
            if (pFlagCost == 0 || pFlagCost == 1 || pFlagCost == 3)
            {
                // Each pass takes from one lot either all the quantity still needed or the lot's
                // whole free balance, and stops once nothing is left to take.
                for (int i = 0; i < dataView3.Count; i++)
                {
                    // pACost is chosen per lot. Method 3 with no standard cost falls through to
                    // the lot's own unit cost, the same as method 1.
                    if (pFlagCost == 0)
                    {
                        pACost = pAverageCost;
                    }
                    else if (pFlagCost == 3 && pStandardCost > 0)
                    {
                        pACost = pStandardCost;
                    }
                    else
                    {
                        try
                        {
                            pACost = (double)dataView3[i][this.pszUnitCost];
                        }
                        catch
                        {
                            pACost = 0;
                        }
                    }

                    try
                    {
                        dblAllocated = (double)dataView3[i][this.pszAllocated];
                    }
                    catch
                    {
                        dblAllocated = 0;
                    }

                    // The movement command text depends on whether the lot already has an
                    // allocated quantity; both texts take the same three parameters set below.
                    if (dblAllocated == 0)
                    {
                        stockMovOdbcCmd.CommandText = this.pszInitialFIFO;
                    }
                    else
                    {
                        stockMovOdbcCmd.CommandText = this.pszLocationInitialFIFO;
                    }

                    // A lot's free quantity is its pszTransferOut value minus what is allocated: 6
                    // with 2 allocated leaves 4. This cast has no try of its own, so a cell that
                    // is not a double jumps to the outer catch, which rolls back.
                    qtyBalance = (double)dataView3[i][this.pszTransferOut] - dblAllocated;
                    // This lot has enough free stock, so all that is still needed is taken. For
                    // example, 4 needed against 4 free writes a movement of 4.
                    if (dblRemainQty <= qtyBalance)
                    {
                        // The same quantity is passed as both pszQtyBalance and pszAmountBalance.
                        stockMovOdbcCmd.Parameters[this.pszQtyBalance].Value = dblRemainQty;
                        stockMovOdbcCmd.Parameters[this.pszAmountBalance].Value = dblRemainQty;
                        stockMovOdbcCmd.Parameters[this.pszParaAutoNo].Value = dataView3[i][this.pszParaAutoNo];
                        try
                        {
                            // Skipped once pblAlwas is false. A thrown error is passed to
                            // ExceptionCls, and intRow4 keeps its earlier value.
                            if (pblAlwas) { intRow4 = stockMovOdbcCmd.ExecuteNonQuery(); }
                        }
                        catch (Exception ex) { ExceptionCls(ex.Message); }
                        if (intRow4 == 0)
                        {
                            // A zero row count from the movement update means the lot could not
                            // take the requested quantity, so the current free balance is re-read
                            // and the update is retried with that balance, while pblAlwas holds.
                            // If that changes no row either, the save stops with the shortage
                            // message and the transaction is rolled back.
                            while (intRow4 == 0 && pblAlwas)
                            {
                                stockBalanceOdbcCmd.Parameters[this.pszParaAutoNo].Value = dataView3[i][this.pszParaAutoNo];
                                odbcDataReader1 = stockBalanceOdbcCmd.ExecuteReader();
                                while (odbcDataReader1.Read())
                                {
                                    try
                                    {
                                        dblStockQty = double.Parse(odbcDataReader1[this.pszTransferOut].ToString());
                                    }
                                    catch { dblStockQty = 0; }
                                    try
                                    {
                                        dblStockAllocated = double.Parse(odbcDataReader1[this.pszAllocated].ToString());
                                    }
                                    catch { dblStockAllocated = 0; }
                                }
                                odbcDataReader1.Close();

                                // The re-read free balance is capped at what is still needed: 3
                                // free against 4 needed writes 3, and 10 free against 4 needed
                                // writes 4.
                                qtyBalance = System.Math.Round(dblStockQty - dblStockAllocated, FrmMain.piDecimalC);
                                if (qtyBalance > dblRemainQty)
                                {
                                    qtyBalance = dblRemainQty;
                                }
                                stockMovOdbcCmd.Parameters[this.pszQtyBalance].Value = qtyBalance;
                                stockMovOdbcCmd.Parameters[this.pszAmountBalance].Value = qtyBalance;
                                stockMovOdbcCmd.Parameters[this.pszParaAutoNo].Value = dataView3[i][this.pszParaAutoNo];
                                try
                                {
                                    if (pblAlwas) { intRow4 = stockMovOdbcCmd.ExecuteNonQuery(); }
                                }
                                catch (Exception ex) { ExceptionCls(ex.Message); }
                                if (intRow4 == 0 && pblAlwas)
                                {
                                    ExceptionCls(FrmMain.GetWord("StockInsufficient") + "  : " + pItemCode);
                                }
                            }
                            // After a retry, only the balance actually written is costed; when the
                            // first update changed a row, the whole remaining quantity is costed.
                            dbCost += System.Math.Round(qtyBalance * pACost, FrmMain.piDecimalC);
                        }
                        else
                        {
                            dbCost += System.Math.Round(dblRemainQty * pACost, FrmMain.piDecimalC);
                        }
                        // Without a retry, qtyBalance is the lot's full free amount, so the
                        // remaining quantity drops to 0 or below and the loop ends: 4 needed from
                        // a lot with 6 free leaves -2. After a retry that took less, the rest
                        // carries on to the next lot.
                        dblRemainQty = System.Math.Round(dblRemainQty - qtyBalance, FrmMain.piDecimalC);
                        if (dblRemainQty <= 0)
                        {
                            break;
                        }
                        // Skips the whole-balance path below, which handles lots with too little
                        // free stock.
                        continue;
                    }

                    // Not enough in this lot, so its whole free balance is taken. For example,
                    // with 10 needed and 6 free, 6 is written and 4 carries on to the next lot.
                    stockMovOdbcCmd.Parameters[this.pszQtyBalance].Value = qtyBalance;
                    stockMovOdbcCmd.Parameters[this.pszAmountBalance].Value = qtyBalance;
                    stockMovOdbcCmd.Parameters[this.pszParaAutoNo].Value = dataView3[i][this.pszParaAutoNo];
                    try
                    {
                        if (pblAlwas) { intRow4 = stockMovOdbcCmd.ExecuteNonQuery(); }
                    }
                    catch (Exception ex) { ExceptionCls(ex.Message); }
                    if (intRow4 == 0)
                    {
                        // The same capped re-read and retry as in the branch above.
                        while (intRow4 == 0 && pblAlwas)
                        {
                            stockBalanceOdbcCmd.Parameters[this.pszParaAutoNo].Value = dataView3[i][this.pszParaAutoNo];
                            odbcDataReader1 = stockBalanceOdbcCmd.ExecuteReader();
                            while (odbcDataReader1.Read())
                            {
                                try
                                {
                                    dblStockQty = double.Parse(odbcDataReader1[this.pszTransferOut].ToString());
                                }
                                catch { dblStockQty = 0; }
                                try
                                {
                                    dblStockAllocated = double.Parse(odbcDataReader1[this.pszAllocated].ToString());
                                }
                                catch { dblStockAllocated = 0; }
                            }
                            odbcDataReader1.Close();

                            qtyBalance = System.Math.Round(dblStockQty - dblStockAllocated, FrmMain.piDecimalC);
                            if (qtyBalance > dblRemainQty)
                            {
                                qtyBalance = dblRemainQty;
                            }
                            stockMovOdbcCmd.Parameters[this.pszQtyBalance].Value = qtyBalance;
                            stockMovOdbcCmd.Parameters[this.pszAmountBalance].Value = qtyBalance;
                            stockMovOdbcCmd.Parameters[this.pszParaAutoNo].Value = dataView3[i][this.pszParaAutoNo];
                            try
                            {
                                if (pblAlwas) { intRow4 = stockMovOdbcCmd.ExecuteNonQuery(); }
                            }
                            catch (Exception ex) { ExceptionCls(ex.Message); }
                            if (intRow4 == 0 && pblAlwas)
                            {
                                ExceptionCls(FrmMain.GetWord("StockInsufficient") + "  : " + pItemCode);
                            }
                        }
                    }
                    // Method 1 reads the lot unit cost again for the costing below; methods 0 and
                    // 3 keep the average or standard cost chosen at the top of the pass.
                    if (pFlagCost == 1)
                    {
                        try
                        {
                            pACost = (double)dataView3[i][this.pszUnitCost];
                        }
                        catch
                        {
                            pACost = 0;
                        }
                    }
                    // Free quantity times unit cost, rounded to FrmMain.piDecimalC places: 6 taken
                    // at 2.5 adds 15.
                    dbCost += System.Math.Round(qtyBalance * pACost, FrmMain.piDecimalC);
                    dblRemainQty = System.Math.Round(dblRemainQty - qtyBalance, FrmMain.piDecimalC);
                    if (dblRemainQty <= 0)
                    {
                        break;
                    }
                }

                // Any quantity still unmet after the last lot is a shortage. With
                // FrmMain.pbZeroStock set, the forward walk skips this check and posts the item
                // with the full dblQty anyway.
                if (dblRemainQty > 0 && !FrmMain.pbZeroStock)
                {
                    // pblAlwas is cleared before the rollback, so every later gated command in
                    // this save is skipped.
                    pblAlwas = false;
                    FrmMain.pTransaction.Rollback();
                    MessageBox.Show(FrmMain.GetWord("StockInsufficient") + "  : " + pItemCode, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
                else
                {
                    // Average- and standard-cost items get a command text built around
                    // FrmMain.pszRoundMoney, with pszUnitCost at 0 and the sold quantity in
                    // pszParaSrNo. Lot-cost items get pszCreateCmd16 with the last lot's unit
                    // cost.
                    if (pFlagCost == 0 || pFlagCost == 3)
                    {
                        createOdbcCmd2.CommandText = this.pszCreateCmd5 + FrmMain.pszRoundMoney + this.pszCreateCmd6;
                        createOdbcCmd2.Parameters[this.pszUnitCost].Value = 0;
                        createOdbcCmd2.Parameters[this.pszParaSrNo].Value = dblQty;
                    }
                    else
                    {
                        createOdbcCmd2.CommandText = this.pszCreateCmd16;
                        createOdbcCmd2.Parameters[this.pszUnitCost].Value = pACost;
                        // Selling exactly the quantity on hand passes the item's stored cost
                        // instead of the summed lot cost.
                        if (dblItemQty == dblQty)
                        {
                            createOdbcCmd2.Parameters[this.pszParaSrNo].Value = dblItemCost;
                        }
                        else
                        {
                            createOdbcCmd2.Parameters[this.pszParaSrNo].Value = dbCost;
                        }
                    }
                    // When the whole on-hand quantity goes, pszParaBalance gets the item's stored
                    // amount, and dbCost takes the stored cost if that is above 0. Otherwise the
                    // balance is the stored amount less dblAmount, for example 500 - 120 = 380.
                    if (dblItemQty == dblQty)
                    {
                        createOdbcCmd2.Parameters[this.pszParaBalance].Value = dblItemAmount;
                        if (dblItemCost > 0)
                        {
                            dbCost = dblItemCost;
                        }
                    }
                    else
                    {
                        createOdbcCmd2.Parameters[this.pszParaBalance].Value = System.Math.Round(dblItemAmount - dblAmount, FrmMain.piDecimalC);
                    }
                    // The remaining parameters are the employee, the unit cost in pszParaPriceQty,
                    // 0 in pszParaBatchCode, the sold quantity in both pszItemQty and
                    // pszItemAmount, and FrmMain.pdTimeStamp.
                    createOdbcCmd2.Parameters[this.pszParaEmployeeCode].Value = FrmMain.psEmployee_id;
                    createOdbcCmd2.Parameters[this.pszParaPriceQty].Value = pACost;
                    createOdbcCmd2.Parameters[this.pszParaBatchCode].Value = 0;
                    createOdbcCmd2.Parameters[this.pszItemQty].Value = dblQty;
                    createOdbcCmd2.Parameters[this.pszItemAmount].Value = dblQty;
                    createOdbcCmd2.Parameters[this.pszParaTrnDescp].Value = FrmMain.pdTimeStamp;
                    createOdbcCmd2.Parameters[this.pszParaItemCode].Value = pItemCode;

                    try
                    {
                        if (pblAlwas) { intRow4 = createOdbcCmd2.ExecuteNonQuery(); }
                    }
                    catch (Exception ex) { ExceptionCls(ex.Message); }
                    // An item update that changes no row rolls back as a shortage, unless
                    // FrmMain.pbZeroStock is set.
                    if (intRow4 == 0 && !FrmMain.pbZeroStock)
                    {
                        pblAlwas = false;
                        FrmMain.pTransaction.Rollback();
                        MessageBox.Show(FrmMain.GetWord("StockInsufficient") + "  : " + pItemCode, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    }
                }
            }
            else
            {
                // Backward walk: lots are taken from the last row of dataView3 to the first, each
                // always costed at its own unit cost.
                int intLast = dataView3.Count - 1;
                for (int i = intLast; i >= 0; i--)
                {
                    try
                    {
                        pACost = (double)dataView3[i][this.pszUnitCost];
                    }
                    catch
                    {
                        pACost = 0;
                    }
                    try
                    {
                        dblAllocated = (double)dataView3[i][this.pszAllocated];
                    }
                    catch
                    {
                        dblAllocated = 0;
                    }

                    if (dblAllocated == 0)
                    {
                        stockMovOdbcCmd.CommandText = this.pszInitialFIFO;
                    }
                    else
                    {
                        stockMovOdbcCmd.CommandText = this.pszLocationInitialFIFO;
                    }

                    // The same free-quantity rule as the forward walk, with the same outer-catch
                    // behaviour for a cell that is not a double.
                    qtyBalance = (double)dataView3[i][this.pszTransferOut] - dblAllocated;
                    if (dblRemainQty <= qtyBalance)
                    {
                        stockMovOdbcCmd.Parameters[this.pszQtyBalance].Value = dblRemainQty;
                        stockMovOdbcCmd.Parameters[this.pszAmountBalance].Value = dblRemainQty;
                        stockMovOdbcCmd.Parameters[this.pszParaAutoNo].Value = dataView3[i][this.pszParaAutoNo];
                        try
                        {
                            if (pblAlwas) { intRow4 = stockMovOdbcCmd.ExecuteNonQuery(); }
                        }
                        catch (Exception ex) { ExceptionCls(ex.Message); }
                        if (intRow4 == 0)
                        {
                            while (intRow4 == 0 && pblAlwas)
                            {
                                stockBalanceOdbcCmd.Parameters[this.pszParaAutoNo].Value = dataView3[i][this.pszParaAutoNo];
                                odbcDataReader1 = stockBalanceOdbcCmd.ExecuteReader();
                                while (odbcDataReader1.Read())
                                {
                                    try
                                    {
                                        dblStockQty = double.Parse(odbcDataReader1[this.pszTransferOut].ToString());
                                    }
                                    catch { dblStockQty = 0; }
                                    try
                                    {
                                        dblStockAllocated = double.Parse(odbcDataReader1[this.pszAllocated].ToString());
                                    }
                                    catch { dblStockAllocated = 0; }
                                }
                                odbcDataReader1.Close();

                                // Capped at the quantity still needed, as in the forward walk.
                                qtyBalance = System.Math.Round(dblStockQty - dblStockAllocated, FrmMain.piDecimalC);
                                if (qtyBalance > dblRemainQty)
                                {
                                    qtyBalance = dblRemainQty;
                                }
                                stockMovOdbcCmd.Parameters[this.pszQtyBalance].Value = qtyBalance;
                                stockMovOdbcCmd.Parameters[this.pszAmountBalance].Value = qtyBalance;
                                stockMovOdbcCmd.Parameters[this.pszParaAutoNo].Value = dataView3[i][this.pszParaAutoNo];
                                try
                                {
                                    if (pblAlwas)
                                    {
                                        intRow4 = stockMovOdbcCmd.ExecuteNonQuery();
                                    }
                                }
                                catch (Exception ex)
                                {
                                    ExceptionCls(ex.Message);
                                }
                                if (intRow4 == 0 && pblAlwas)
                                {
                                    ExceptionCls(FrmMain.GetWord("StockInsufficient") + "  : " + pItemCode);
                                }
                            }
                            // After a retry only the balance written is costed; otherwise the
                            // whole remaining quantity is.
                            dbCost += System.Math.Round(qtyBalance * pACost, FrmMain.piDecimalC);
                        }
                        else
                        {
                            dbCost += System.Math.Round(dblRemainQty * pACost, FrmMain.piDecimalC);
                        }
                        // Drops to 0 or below when no retry happened, which ends the walk; after a
                        // shorter retry the rest goes to the next lot down.
                        dblRemainQty = System.Math.Round(dblRemainQty - qtyBalance, FrmMain.piDecimalC);
                        if (dblRemainQty <= 0)
                        {
                            break;
                        }
                        continue;
                    }

                    // This lot is short, so its whole free balance is written as the movement.
                    stockMovOdbcCmd.Parameters[this.pszQtyBalance].Value = qtyBalance;
                    stockMovOdbcCmd.Parameters[this.pszAmountBalance].Value = qtyBalance;
                    stockMovOdbcCmd.Parameters[this.pszParaAutoNo].Value = dataView3[i][this.pszParaAutoNo];
                    try
                    {
                        if (pblAlwas) { intRow4 = stockMovOdbcCmd.ExecuteNonQuery(); }
                    }
                    catch (Exception ex) { ExceptionCls(ex.Message); }
                    if (intRow4 == 0)
                    {
                        while (intRow4 == 0 && pblAlwas)
                        {
                            stockBalanceOdbcCmd.Parameters[this.pszParaAutoNo].Value = dataView3[i][this.pszParaAutoNo];
                            odbcDataReader1 = stockBalanceOdbcCmd.ExecuteReader();
                            while (odbcDataReader1.Read())
                            {
                                try
                                {
                                    dblStockQty = double.Parse(odbcDataReader1[this.pszTransferOut].ToString());
                                }
                                catch { dblStockQty = 0; }
                                try
                                {
                                    dblStockAllocated = double.Parse(odbcDataReader1[this.pszAllocated].ToString());
                                }
                                catch { dblStockAllocated = 0; }
                            }
                            odbcDataReader1.Close();

                            qtyBalance = System.Math.Round(dblStockQty - dblStockAllocated, FrmMain.piDecimalC);
                            if (qtyBalance > dblRemainQty)
                            {
                                qtyBalance = dblRemainQty;
                            }
                            stockMovOdbcCmd.Parameters[this.pszQtyBalance].Value = qtyBalance;
                            stockMovOdbcCmd.Parameters[this.pszAmountBalance].Value = qtyBalance;
                            stockMovOdbcCmd.Parameters[this.pszParaAutoNo].Value = dataView3[i][this.pszParaAutoNo];
                            try
                            {
                                if (pblAlwas) { intRow4 = stockMovOdbcCmd.ExecuteNonQuery(); }
                            }
                            catch (Exception ex) { ExceptionCls(ex.Message); }
                            if (intRow4 == 0 && pblAlwas)
                            {
                                ExceptionCls(FrmMain.GetWord("StockInsufficient") + "  : " + pItemCode);
                            }
                        }
                    }
                    // Reads the same unit-cost cell as the top of the pass, for the costing below.
                    try
                    {
                        pACost = (double)dataView3[i][this.pszUnitCost];
                    }
                    catch
                    {
                        pACost = 0;
                    }
                    // Free quantity times this lot's unit cost; what is left carries on to the
                    // previous row.
                    dbCost += System.Math.Round(qtyBalance * pACost, FrmMain.piDecimalC);
                    dblRemainQty = System.Math.Round(dblRemainQty - qtyBalance, FrmMain.piDecimalC);
                    if (dblRemainQty <= 0)
                    {
                        break;
                    }
                }

                // Unlike the forward walk, a shortage here always rolls back, whatever
                // FrmMain.pbZeroStock holds.
                if (dblRemainQty > 0)
                {
                    pblAlwas = false;
                    FrmMain.pTransaction.Rollback();
                    MessageBox.Show(FrmMain.GetWord("StockInsufficient") + "  : " + pItemCode, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
                else
                {
                    // Posts with pszCreateCmd7. Compared with the forward walk, the lot cost goes
                    // into pszParaBatchCode and pszParaPriceQty gets 0.
                    createOdbcCmd2.CommandText = this.pszCreateCmd7;
                    createOdbcCmd2.Parameters[this.pszUnitCost].Value = pACost;
                    // The same sell-out rule as the forward walk: the item's stored cost and
                    // amount are passed, and dbCost takes the stored cost when that is above 0.
                    if (dblItemQty == dblQty)
                    {
                        createOdbcCmd2.Parameters[this.pszParaSrNo].Value = dblItemCost;
                        createOdbcCmd2.Parameters[this.pszParaBalance].Value = dblItemAmount;
                        if (dblItemCost > 0)
                        {
                            dbCost = dblItemCost;
                        }
                    }
                    else
                    {
                        createOdbcCmd2.Parameters[this.pszParaSrNo].Value = dbCost;
                        createOdbcCmd2.Parameters[this.pszParaBalance].Value = System.Math.Round(dblItemAmount - dblAmount, FrmMain.piDecimalC);
                    }
                    createOdbcCmd2.Parameters[this.pszParaEmployeeCode].Value = FrmMain.psEmployee_id;
                    createOdbcCmd2.Parameters[this.pszParaPriceQty].Value = 0;
                    createOdbcCmd2.Parameters[this.pszParaBatchCode].Value = pACost;
                    createOdbcCmd2.Parameters[this.pszItemQty].Value = dblQty;
                    createOdbcCmd2.Parameters[this.pszItemAmount].Value = dblQty;
                    createOdbcCmd2.Parameters[this.pszParaTrnDescp].Value = FrmMain.pdTimeStamp;
                    createOdbcCmd2.Parameters[this.pszParaItemCode].Value = pItemCode;

                    try
                    {
                        if (pblAlwas) { intRow4 = createOdbcCmd2.ExecuteNonQuery(); }
                    }
                    catch (Exception ex) { ExceptionCls(ex.Message); }
                    // Checked only while pblAlwas still holds, so a transaction already rolled
                    // back is not rolled back again here.
                    if (pblAlwas && intRow4 == 0)
                    {
                        pblAlwas = false;
                        FrmMain.pTransaction.Rollback();
                        MessageBox.Show(FrmMain.GetWord("StockInsufficient") + "  : " + pItemCode, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    }
                }
            }
            }
            catch (System.Exception ex)
            {
                // An exception escaping either walk rolls back once; the pblAlwas test keeps an
                // earlier rollback from being repeated.
                if (pblAlwas)
                {
                    pblAlwas = false;
                    FrmMain.pTransaction.Rollback();
                }
                MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
            // Set even after a rollback; pblAlwas tells whether this cost was actually posted.
            dblTaxIncTax = dbCost;
        }
    }
}
