/*
 * Recalculates the rows of abts, sums their amounts into the shared fields abmq, abmr, abms, abmt,
 * abmu and abmp, spreads those totals over the rows of abkp, and folds them into each row's cost
 * and unit cost; it also checks serial counts and prints the report chosen in absd.
 * TotalChargeRows fills the shared fields. SpreadAllocations reads them as TotalChargeRows left
 * them and writes five allocation columns per abkp row. AddAllocatedCosts then adds those columns
 * onto the cost column. PostChargeRows takes a separate path, adding each filtered abts amount
 * straight onto the accj rows that share its product key, while SpreadExtraCost and
 * ConvertQuantities write a quantity converted by a factor looked up in abqg. Money values are
 * rounded with FrmMain.piDecimal or FrmMain.piDecimalC and the FrmMain.pMRound midpoint rule, and
 * edited rows are committed with EndEdit.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
namespace LorveNia
{
    public partial class FrmPurchaseOrderRG1 : MDIForm
    {
        /// <summary>
        /// Resets the six shared totals and recalculates the two rate amounts of each abts row.
        /// Rows whose bv.axad(36619) value is zero or unreadable are dropped, and the totals are
        /// then rebuilt from several filtered views of abts. abtq ends up showing the sum of amount
        /// plus first-rate amount over the kept rows, or zero when abts is empty.
        /// </summary>
        private void TotalChargeRows()
        {
            abmq = 0;
            abmr = 0;
            abms = 0;
            abmt = 0;
            abmu = 0;
            abmp = 0;
            double amount;
            double total = 0;
            // Clearing the filter first lets the recalculation pass see every row, whatever filter
            // an earlier call left on abts.
            abts.RowFilter = "";
            if (abts.Count != 0)
            {
                bool restart;
                // Removing a row shifts the indices of the rows after it, so the for loop breaks
                // and the whole scan starts over. total is reset at the top of each pass so that
                // rows seen before the removal are not counted twice.
                do
                {
                    restart = false;
                    total = 0;
                    for (int i = 0; (i < abts.Count); i += 1)
                    {
                        amount = (double)(0);
                        double itemValue = 0;
                        double secondAmount = 0;
                        double secondRate = 0;
                        double firstRate = 0;
                        double firstAmount = 0;
                        double storedSecondAmount = 0;
                        double storedFirstAmount = 0;
                        // Each read is guarded on its own; a missing, null or non-double value
                        // leaves that variable at zero instead of stopping the pass.
                        try
                        {
                            itemValue = (double)(abts[i][bv.axad(36619)]);
                        }
                        catch
                        {
                        }

                        if ((itemValue == 0))
                        {
                            // The row is removed through the binding manager the form holds for
                            // abts, and the restart flag makes the do loop run another full pass.
                            base.BindingContext[abts].RemoveAt(i);
                            restart = true;
                            break;
                        }

                        try
                        {
                            secondRate = (double)(abts[i][bv.axad(17250)]);
                        }
                        catch
                        {
                        }

                        try
                        {
                            firstRate = (double)(abts[i][bv.axad(113609)]);
                        }
                        catch
                        {
                        }

                        try
                        {
                            amount = (double)(abts[i][bv.axad(18336)]);
                        }
                        catch
                        {
                        }

                        try
                        {
                            storedSecondAmount = (double)(abts[i][bv.axad(17172)]);
                        }
                        catch
                        {
                        }

                        try
                        {
                            storedFirstAmount = (double)(abts[i][bv.axad(93467)]);
                        }
                        catch
                        {
                        }

                        // Rates are percentages, and the second compounds on the first. Amount 200
                        // with firstRate 10 gives firstAmount 20; secondRate 5 then gives (200 +
                        // 20) × 5 / 100 = 11. A zero amount leaves both computed amounts at zero.
                        if ((amount != 0))
                        {
                            if ((firstRate != 0))
                            {
                                firstAmount = Convert.ToDouble(Math.Round(Convert.ToDecimal((amount * firstRate) / 100), (int)(FrmMain.piDecimal),
                                    (MidpointRounding)(FrmMain.pMRound)));
                            }

                            if ((secondRate != 0))
                            {
                                secondAmount = Convert.ToDouble(Math.Round(Convert.ToDecimal(((amount + firstAmount) * secondRate) / 100), (int)(FrmMain.piDecimal),
                                    (MidpointRounding)(FrmMain.pMRound)));
                            }
                        }

                        // A stored value that differs from the computed one by less than 1, above
                        // or below, is kept, so small manual adjustments survive a recalculation.
                        // A stored 10.60 against a computed 11 stays 10.60, while a stored 9.50 is
                        // replaced by 11. Equal values fall to the else branch, which writes the
                        // same number.
                        if ((((storedSecondAmount > secondAmount)
                                  && ((storedSecondAmount - secondAmount) < 1))
                             || ((storedSecondAmount < secondAmount)
                                 && ((secondAmount - storedSecondAmount) < 1))))
                        {
                            abts[i][bv.axad(17172)] = storedSecondAmount;
                        }
                        else
                        {
                            abts[i][bv.axad(17172)] = secondAmount;
                        }

                        if ((((storedFirstAmount > firstAmount)
                                  && ((storedFirstAmount - firstAmount) < 1))
                             || ((storedFirstAmount < firstAmount)
                                 && ((firstAmount - storedFirstAmount) < 1))))
                        {
                            abts[i][bv.axad(93467)] = storedFirstAmount;
                        }
                        else
                        {
                            abts[i][bv.axad(93467)] = firstAmount;
                        }

                        // Only an empty or whitespace bv.axad(4525) value is filled, looked up
                        // from the row's bv.axad(113662) value and abpi; a value already present
                        // is left alone.
                        if (string.IsNullOrEmpty(abts[i][bv.axad(4525)].ToString().Trim()))
                        {
                            abts[i][bv.axad(4525)] = FrmMain.GetDescription(abts[i][bv.axad(113662)].ToString().Trim(),
                                abpi);
                        }

                        abts[i].EndEdit();
                        // The running total adds only amount and first-rate amount; the
                        // second-rate amount is not part of what abtq shows.
                        total += (amount + firstAmount);
                    }
                } while (restart);

                // Under this filter each row's bv.axad(4542) key is checked against accj, and keys
                // with no matching accj row are cleared.
                abts.RowFilter = bv.axad(877133);

                // The loop runs from the last row down, so if clearing a key takes a row out of
                // the filtered view, the rows still to be visited keep their indices.
                for (int i = (abts.Count - 1); (i >= 0); i -= 1)
                {
                    accj.RowFilter = (bv.axad(57456)
                                + abts[i][bv.axad(4542)].ToString().Replace(bv.axad(5791), bv.axad(57455)) + bv.axad(877164));
                    if ((accj.Count == 0))
                    {
                        abts[i][bv.axad(4542)] = string.Empty;
                    }
                }

                // Each of the next four passes sets a different filter on abts and sums
                // bv.axad(18336) over the rows it shows into one field: abmq, abmr, abms and abmu,
                // in that order. A row that passes more than one of these filters counts in each
                // of them.
                abts.RowFilter = bv.axad(877075);

                for (int i = 0; (i < abts.Count); i += 1)
                {
                    amount = (double)(0);
                    try
                    {
                        amount = (double)(abts[i][bv.axad(18336)]);
                    }
                    catch
                    {
                    }

                    abmq += amount;
                }

                abts.RowFilter = bv.axad(877275);

                for (int i = 0; (i < abts.Count); i += 1)
                {
                    amount = (double)(0);
                    try
                    {
                        amount = (double)(abts[i][bv.axad(18336)]);
                    }
                    catch
                    {
                    }

                    abmr += amount;
                }

                abts.RowFilter = bv.axad(877283);

                for (int i = 0; (i < abts.Count); i += 1)
                {
                    amount = (double)(0);
                    try
                    {
                        amount = (double)(abts[i][bv.axad(18336)]);
                    }
                    catch
                    {
                    }

                    abms += amount;
                }

                abts.RowFilter = bv.axad(877227);

                for (int i = 0; (i < abts.Count); i += 1)
                {
                    amount = (double)(0);
                    try
                    {
                        amount = (double)(abts[i][bv.axad(18336)]);
                    }
                    catch
                    {
                    }

                    abmu += amount;
                }

                // With the filter cleared, abmt sums bv.axad(93467) over every row. abmp takes
                // that same amount for rows whose bv.axad(113662) equals bv.axad(877128), and
                // bv.axad(18336) for all other rows. For example, such a row with 93467 = 5 plus
                // another row with 18336 = 40 give abmp 45.
                abts.RowFilter = "";
                abmp = 0;
                for (int i = 0; (i < abts.Count); i += 1)
                {
                    amount = (double)(0);
                    try
                    {
                        amount = (double)(abts[i][bv.axad(93467)]);
                    }
                    catch
                    {
                    }

                    abmt += amount;
                    if ((abts[i][bv.axad(113662)].ToString() == bv.axad(877128)))
                    {
                        abmp += amount;
                    }
                    else
                    {
                        double subTotal = (double)(0);
                        try
                        {
                            subTotal = (double)(abts[i][bv.axad(18336)]);
                        }
                        catch
                        {
                        }

                        abmp += subTotal;
                    }
                }
            }

            // abtq is set even when abts has no rows, so it then shows zero in the bv.axad(18363)
            // format. Only abmp is rounded here; the other totals keep the precision of the values
            // they summed.
            abtq.Text = total.ToString(bv.axad(18363));
            abmp = Convert.ToDouble(Math.Round(Convert.ToDecimal(abmp), (int)(FrmMain.piDecimal), (MidpointRounding)(FrmMain.pMRound)));
        }


        /// <summary>
        /// Divides abmq, abmt, abmr, abms and abmu over the rows of abkp into five columns, so that
        /// each column sums exactly to its total. abmt and abmr always go by line amount
        /// bv.axad(18336). abmq, abms and abmu go by line amount when abzz is checked, and by
        /// quantity bv.axad(111512) otherwise. Row 0 is read and committed at the end, so abkp must
        /// hold at least one row.
        /// </summary>
        private void SpreadAllocations()
        {
            double firstSum = 0;
            double secondSum = 0;
            double thirdSum = 0;
            double fourthSum = 0;
            double fifthSum = 0;
            double totalQuantity = 0;
            double totalAmount = 0;
            double quantity;
            double lineAmount;
            double baseValue;
            // First pass: the grand totals used as denominators for amount and quantity shares.
            // These values are cast without a guard, so a null or non-double value here throws.
            for (int i = 0; (i < abkp.Count); i += 1)
            {
                quantity = (double)(abkp[i][bv.axad(111512)]);
                totalQuantity += quantity;
                lineAmount = (double)(abkp[i][bv.axad(18336)]);
                totalAmount += lineAmount;
            }

            for (int j = 0; (j < abkp.Count); j += 1)
            {
                quantity = (double)(abkp[j][bv.axad(111512)]);
                lineAmount = (double)(abkp[j][bv.axad(18336)]);
                // Example with abmq 90, abzz checked and line amounts 100 and 200: totalAmount is
                // 300, so the rows get 90 / 300 × 100 = 30 and 60. With abzz clear and quantities
                // 1 and 2, the rows get 30 and 60 as well. A total of zero or less writes zero
                // instead of dividing.
                if ((abmq > 0))
                {
                    if (this.abzz.Checked)
                    {
                        abkp[j][bv.axad(93545)] =
                            Convert.ToDouble(Math.Round(Convert.ToDecimal(((abmq / totalAmount) * lineAmount)), (int)(FrmMain.piDecimal),
                                (MidpointRounding)(FrmMain.pMRound)));
                    }
                    else
                    {
                        abkp[j][bv.axad(93545)] =
                            Convert.ToDouble(Math.Round(Convert.ToDecimal(((abmq / totalQuantity) * quantity)), (int)(FrmMain.piDecimal),
                                (MidpointRounding)(FrmMain.pMRound)));
                    }
                }
                else
                {
                    abkp[j][bv.axad(93545)] = 0;
                }

                if ((abmt > 0))
                {
                    abkp[j][bv.axad(93467)] =
                        Convert.ToDouble(Math.Round(Convert.ToDecimal(((abmt / totalAmount) * lineAmount)), (int)(FrmMain.piDecimal),
                            (MidpointRounding)(FrmMain.pMRound)));
                }
                else
                {
                    abkp[j][bv.axad(93467)] = 0;
                }

                if ((abmr > 0))
                {
                    abkp[j][bv.axad(93462)] =
                        Convert.ToDouble(Math.Round(Convert.ToDecimal(((abmr / totalAmount) * lineAmount)), (int)(FrmMain.piDecimal),
                            (MidpointRounding)(FrmMain.pMRound)));
                }
                else
                {
                    abkp[j][bv.axad(93462)] = 0;
                }

                if ((abms > 0))
                {
                    if (this.abzz.Checked)
                    {
                        abkp[j][bv.axad(93452)] =
                            Convert.ToDouble(Math.Round(Convert.ToDecimal(((abms / totalAmount) * lineAmount)), (int)(FrmMain.piDecimal),
                                (MidpointRounding)(FrmMain.pMRound)));
                    }
                    else
                    {
                        abkp[j][bv.axad(93452)] =
                            Convert.ToDouble(Math.Round(Convert.ToDecimal(((abms / totalQuantity) * quantity)), (int)(FrmMain.piDecimal),
                                (MidpointRounding)(FrmMain.pMRound)));
                    }
                }
                else
                {
                    abkp[j][bv.axad(93452)] = 0;
                }

                if ((abmu > 0))
                {
                    if (this.abzz.Checked)
                    {
                        abkp[j][bv.axad(60844)] =
                            Convert.ToDouble(Math.Round(Convert.ToDecimal(((abmu / totalAmount) * lineAmount)), (int)(FrmMain.piDecimal),
                                (MidpointRounding)(FrmMain.pMRound)));
                    }
                    else
                    {
                        abkp[j][bv.axad(60844)] =
                            Convert.ToDouble(Math.Round(Convert.ToDecimal(((abmu / totalQuantity) * quantity)), (int)(FrmMain.piDecimal),
                                (MidpointRounding)(FrmMain.pMRound)));
                    }
                }
                else
                {
                    abkp[j][bv.axad(60844)] = 0;
                }

                abkp[j].EndEdit();
            }

            // The rounded shares are summed again, re-rounding after each addition, so the sums
            // can be compared with the totals at the same precision.
            for (int k = 0; (k < abkp.Count); k += 1)
            {
                firstSum =
                    Convert.ToDouble(Math.Round(Convert.ToDecimal((firstSum
                                                                   + (double)(abkp[k][bv.axad(93545)]))),
                        (int)(FrmMain.piDecimal), (MidpointRounding)(FrmMain.pMRound)));
                secondSum =
                    Convert.ToDouble(Math.Round(Convert.ToDecimal((secondSum
                                                                   + (double)(abkp[k][bv.axad(93467)]))),
                        (int)(FrmMain.piDecimal), (MidpointRounding)(FrmMain.pMRound)));
                thirdSum =
                    Convert.ToDouble(Math.Round(Convert.ToDecimal((thirdSum
                                                                   + (double)(abkp[k][bv.axad(93462)]))),
                        (int)(FrmMain.piDecimal), (MidpointRounding)(FrmMain.pMRound)));
                fourthSum =
                    Convert.ToDouble(Math.Round(Convert.ToDecimal((fourthSum
                                                                   + (double)(abkp[k][bv.axad(93452)]))),
                        (int)(FrmMain.piDecimal), (MidpointRounding)(FrmMain.pMRound)));
                fifthSum =
                    Convert.ToDouble(Math.Round(Convert.ToDecimal((fifthSum
                                                                   + (double)(abkp[k][bv.axad(60844)]))),
                        (int)(FrmMain.piDecimal), (MidpointRounding)(FrmMain.pMRound)));
            }

            // Any rounding gap goes entirely to row 0. With piDecimal 2, abmq 10 over three equal
            // lines gives 3.33 each and a sum of 9.99, so row 0 becomes 3.34. A total of zero or
            // less gave every row zero, so a negative total lands whole on row 0.
            if ((firstSum != abmq))
            {
                baseValue = (double)(abkp[0][bv.axad(93545)]);
                abkp[0][bv.axad(93545)] =
                    Convert.ToDouble(Math.Round(Convert.ToDecimal((baseValue + (abmq - firstSum))), (int)(FrmMain.piDecimal),
                        (MidpointRounding)(FrmMain.pMRound)));
            }

            if ((secondSum != abmt))
            {
                baseValue = (double)(abkp[0][bv.axad(93467)]);
                abkp[0][bv.axad(93467)] =
                    Convert.ToDouble(Math.Round(Convert.ToDecimal((baseValue + (abmt - secondSum))), (int)(FrmMain.piDecimal),
                        (MidpointRounding)(FrmMain.pMRound)));
            }

            if ((thirdSum != abmr))
            {
                baseValue = (double)(abkp[0][bv.axad(93462)]);
                abkp[0][bv.axad(93462)] =
                    Convert.ToDouble(Math.Round(Convert.ToDecimal((baseValue + (abmr - thirdSum))), (int)(FrmMain.piDecimal),
                        (MidpointRounding)(FrmMain.pMRound)));
            }

            if ((fourthSum != abms))
            {
                baseValue = (double)(abkp[0][bv.axad(93452)]);
                abkp[0][bv.axad(93452)] =
                    Convert.ToDouble(Math.Round(Convert.ToDecimal((baseValue + (abms - fourthSum))), (int)(FrmMain.piDecimal),
                        (MidpointRounding)(FrmMain.pMRound)));
            }

            if ((fifthSum != abmu))
            {
                baseValue = (double)(abkp[0][bv.axad(60844)]);
                abkp[0][bv.axad(60844)] =
                    Convert.ToDouble(Math.Round(Convert.ToDecimal((baseValue + (abmu - fifthSum))), (int)(FrmMain.piDecimal),
                        (MidpointRounding)(FrmMain.pMRound)));
            }

            // Row 0 gets its own EndEdit because the corrections above are made after the main
            // loop has already committed it.
            abkp[0].EndEdit();
        }

        /// <summary>
        /// Adds extraAmount to the cost bv.axad(63631) of abkp rows in proportion to
        /// bv.axad(16602), after first writing each matched row's converted quantity the way
        /// ConvertQuantities does. A zero amount returns before anything changes. A negative amount
        /// gives a negative rate, so the quantities are still converted but no cost is added.
        /// </summary>
        private void SpreadExtraCost(double extraAmount)
        {
            if (extraAmount == 0)
            {
                return;
            }

            double totalQuantity = 0;
            double factor = 1;
            double quantity;
            double lineQuantity;
            // Only rows whose bv.axad(4542) key is found by abqg.Find are converted and counted in
            // totalQuantity, and the count uses the unconverted quantity, not factor × quantity.
            for (int i = 0; (i < abkp.Count); i += 1)
            {
                int index = abqg.Find(abkp[i][bv.axad(4542)].ToString());
                if ((index != -1))
                {
                    try
                    {
                        factor = (double)(abqg[index][bv.axad(111512)]);
                    }
                    catch
                    {
                    }

                    if ((factor == 0))
                    {
                        factor = 1;
                    }

                    try
                    {
                        quantity = (double)(abkp[i][bv.axad(16602)]);
                    }
                    catch
                    {
                        quantity = (double)(0);
                    }

                    lineQuantity = (factor * quantity);
                    totalQuantity += quantity;
                    abkp[i][bv.axad(111512)] = lineQuantity;
                    abkp[i].EndEdit();
                }
            }

            // Example: extraAmount 30 over matched quantities 2 and 4 gives rate 5 and shares 10
            // and 20. A row with cost 100 and quantity 2 then ends at cost 110 and unit cost 55.
            double rate = (extraAmount / totalQuantity);
            if ((rate > 0))
            {
                // This pass runs over every row of abkp, whether or not it was matched in abqg.
                for (int i = 0; (i < abkp.Count); i += 1)
                {
                    try
                    {
                        quantity = (double)(abkp[i][bv.axad(16602)]);
                    }
                    catch
                    {
                        quantity = (double)(0);
                    }

                    double share = Convert.ToDouble(Math.Round(Convert.ToDecimal((quantity * rate)), (int)(FrmMain.piDecimal),
                        (MidpointRounding)(FrmMain.pMRound)));
                    // The old cost is rounded before the share is added, and the unit cost
                    // bv.axad(33032) is recomputed from that rounded cost plus the share.
                    double cost = Convert.ToDouble(Math.Round(Convert.ToDecimal((double)(abkp[i][bv.axad(63631)])), (int)(FrmMain.piDecimal),
                        (MidpointRounding)(FrmMain.pMRound)));
                    abkp[i][bv.axad(63631)] = Convert.ToDouble(Math.Round(Convert.ToDecimal((cost + share)), (int)(FrmMain.piDecimal),
                        (MidpointRounding)(FrmMain.pMRound)));
                    // Unit cost is the new cost divided by quantity. A zero quantity leaves it
                    // unchanged.
                    if (quantity != 0)
                    {
                        abkp[i][bv.axad(33032)] = Convert.ToDouble(Math.Round(Convert.ToDecimal(((cost + share) / quantity)), (int)(FrmMain.piDecimal),
                            (MidpointRounding)(FrmMain.pMRound)));
                    }
                    abkp[i].EndEdit();
                }
            }
        }

        /// <summary>
        /// Does the same quantity conversion as SpreadExtraCost without spreading a cost. Rows not found in
        /// abqg are skipped, and a zero factor counts as 1.
        /// </summary>
        private void ConvertQuantities()
        {
            double factor = 1;
            double quantity;
            double lineQuantity;
            for (int i = 0; (i < abkp.Count); i += 1)
            {
                int index = abqg.Find(abkp[i][bv.axad(4542)].ToString());
                if ((index == -1))
                {
                    continue;
                }

                try
                {
                    factor = (double)(abqg[index][bv.axad(111512)]);
                }
                catch
                {
                }

                if ((factor == 0))
                {
                    factor = 1;
                }

                try
                {
                    quantity = (double)(abkp[i][bv.axad(16602)]);
                }
                catch
                {
                    quantity = (double)(0);
                }

                // Reads bv.axad(16602) and writes the product to bv.axad(111512), leaving 16602
                // unchanged, so calling this again gives the same result: factor 12 and quantity 3
                // write 36 each time.
                lineQuantity = (factor * quantity);
                abkp[i][bv.axad(111512)] = lineQuantity;
                abkp[i].EndEdit();
            }
        }


        /// <summary>
        /// Adds the five allocation columns that SpreadAllocations fills onto each abkp row's cost
        /// bv.axad(63631), and recomputes the unit cost bv.axad(33032) from it. Each call adds the
        /// columns again, so running it twice for the same allocations counts them twice. An
        /// unreadable allocation counts as zero, but the cost itself is cast without a guard.
        /// </summary>
        private void AddAllocatedCosts()
        {
            for (int j = 0; (j < abkp.Count); j += 1)
            {
                double k = 0;
                double l = 0;
                double m = 0;
                double n = 0;
                double o = 0;
                double quantity;
                // Allocations are rounded to piDecimal as they are read, while the cost, their sum
                // and the results written below use piDecimalC.
                try
                {
                    k =
                        Convert.ToDouble(Math.Round(Convert.ToDecimal((double)(abkp[j][bv.axad(93545)])), (int)(FrmMain.piDecimal),
                            (MidpointRounding)(FrmMain.pMRound)));
                }
                catch
                {
                }

                try
                {
                    l =
                        Convert.ToDouble(Math.Round(Convert.ToDecimal((double)(abkp[j][bv.axad(93467)])), (int)(FrmMain.piDecimal),
                            (MidpointRounding)(FrmMain.pMRound)));
                }
                catch
                {
                }

                try
                {
                    m =
                        Convert.ToDouble(Math.Round(Convert.ToDecimal((double)(abkp[j][bv.axad(93462)])), (int)(FrmMain.piDecimal),
                            (MidpointRounding)(FrmMain.pMRound)));
                }
                catch
                {
                }

                try
                {
                    n =
                        Convert.ToDouble(Math.Round(Convert.ToDecimal((double)(abkp[j][bv.axad(93452)])), (int)(FrmMain.piDecimal),
                            (MidpointRounding)(FrmMain.pMRound)));
                }
                catch
                {
                }

                try
                {
                    o =
                        Convert.ToDouble(Math.Round(Convert.ToDecimal((double)(abkp[j][bv.axad(60844)])), (int)(FrmMain.piDecimal),
                            (MidpointRounding)(FrmMain.pMRound)));
                }
                catch
                {
                }

                try
                {
                    quantity = (double)(abkp[j][bv.axad(16602)]);
                }
                catch
                {
                    quantity = (double)(0);
                }

                double cost =
                    Convert.ToDouble(Math.Round(Convert.ToDecimal((double)(abkp[j][bv.axad(63631)])), (int)(FrmMain.piDecimalC),
                        (MidpointRounding)(FrmMain.pMRound)));
                // Example: allocations 3, 2, 0, 1 and 0 on a row with cost 100 and quantity 4 give
                // extra 6, a cost of 106 and a unit cost of 26.5.
                double extra =
                    Convert.ToDouble(Math.Round(Convert.ToDecimal((k + l + m + n + o)), (int)(FrmMain.piDecimalC),
                        (MidpointRounding)(FrmMain.pMRound)));
                abkp[j][bv.axad(63631)] = Convert.ToDouble(Math.Round(Convert.ToDecimal((cost + extra)), (int)(FrmMain.piDecimalC),
                    (MidpointRounding)(FrmMain.pMRound)));
                if (quantity != 0)
                {
                    abkp[j][bv.axad(33032)] = Convert.ToDouble(Math.Round(Convert.ToDecimal(((cost + extra) / quantity)), (int)(FrmMain.piDecimalC),
                        (MidpointRounding)(FrmMain.pMRound)));
                }
                abkp[j].EndEdit();
            }
        }


        /// <summary>
        /// For each abts row under the bv.axad(877133) filter, adds its bv.axad(18336) amount onto
        /// the accj rows that share its bv.axad(4542) key. The amount goes to their cost and unit
        /// cost, and to the allocation column chosen by the row's bv.axad(113662) value. Unlike
        /// SpreadAllocations it writes to accj, not abkp, and spreads only over rows with the same
        /// key. A row whose key matches no accj row changes nothing.
        /// </summary>
        private void PostChargeRows()
        {
            string description = "";
            string productKey = "";
            string column = "";
            double total;
            double allocated;
            double amount;
            double quantity;
            double cost;
            double current;
            abts.RowFilter = bv.axad(877133);
            for (int p = 0; (p < abts.Count); p += 1)
            {
                description = abts[p][bv.axad(113662)].ToString();
                productKey = abts[p][bv.axad(4542)].ToString();
                amount = (double)(0);
                try
                {
                    amount = (double)(abts[p][bv.axad(18336)]);
                }
                catch
                {
                }

                // The five compared values map onto the same five allocation columns used by
                // SpreadAllocations and AddAllocatedCosts. bv.axad(877128) is also the value that
                // makes TotalChargeRows count bv.axad(93467) toward abmp.
                if (description == bv.axad(879987))
                {
                    column = bv.axad(93545);
                }
                else if (description == bv.axad(877128))
                {
                    column = bv.axad(93467);
                }
                else if (description == bv.axad(879988))
                {
                    column = bv.axad(93462);
                }
                else if (description == bv.axad(879977))
                {
                    column = bv.axad(93452);
                }
                else if (description == bv.axad(879970))
                {
                    column = bv.axad(60844);
                }

                accj.RowFilter = (bv.axad(57456)
                            + productKey.Replace(bv.axad(5791), bv.axad(57455))
                    + bv.axad(5791));
                total = 0;
                allocated = 0;
                // With exactly one matching row, the whole amount goes to it, with no split and no
                // remainder.
                if ((accj.Count == 1))
                {
                    current = 0;
                    try
                    {
                        current = (double)(accj[0][column]);
                    }
                    catch
                    {
                    }

                    quantity = (double)(accj[0][bv.axad(16602)]);
                    cost =
                        Convert.ToDouble(Math.Round(
                            Convert.ToDecimal((double)(accj[0][bv.axad(63631)])),
                            (int)(FrmMain.piDecimalC),
                            (MidpointRounding)(FrmMain.pMRound)));
                    accj[0][bv.axad(63631)] = Convert.ToDouble(Math.Round(Convert.ToDecimal((cost + amount)), (int)(FrmMain.piDecimalC),
                        (MidpointRounding)(FrmMain.pMRound)));
                    if (quantity != 0)
                    {
                        accj[0][bv.axad(33032)] = Convert.ToDouble(Math.Round(Convert.ToDecimal(((cost + amount) / quantity)), (int)(FrmMain.piDecimalC),
                            (MidpointRounding)(FrmMain.pMRound)));
                    }
                    accj[0][column] = Convert.ToDouble(Math.Round(Convert.ToDecimal((current + amount)), (int)(FrmMain.piDecimalC),
                        (MidpointRounding)(FrmMain.pMRound)));
                    accj[0].EndEdit();
                }
                else if ((accj.Count > 1))
                {
                    // Several matching rows share the amount in proportion to their bv.axad(18336)
                    // values, and the last row absorbs the rounding gap. Amount 10 over three rows
                    // of 100 gives 3.33 each; allocated reaches 9.99, so the last row gets 3.33 +
                    // 0.01 = 3.34.
                    for (int t = 0; (t < accj.Count); t += 1)
                    {
                        try
                        {
                            total += (double)(accj[t][bv.axad(18336)]);
                        }
                        catch
                        {
                        }
                    }

                    total =
                        Convert.ToDouble(Math.Round(Convert.ToDecimal(total), (int)(FrmMain.piDecimal),
                            (MidpointRounding)(FrmMain.pMRound)));
                    for (int u = 0; (u < accj.Count); u += 1)
                    {
                        current = 0;
                        double lineAmount = 0;
                        try
                        {
                            current = (double)(accj[u][column]);
                        }
                        catch
                        {
                        }

                        try
                        {
                            lineAmount = (double)(accj[u][bv.axad(18336)]);
                        }
                        catch
                        {
                        }

                        double share =
                            Convert.ToDouble(Math.Round(Convert.ToDecimal(((amount * lineAmount) / total)), (int)(FrmMain.piDecimal),
                                (MidpointRounding)(FrmMain.pMRound)));
                        // allocated already includes the current share before the last-row check,
                        // so the correction is amount minus the sum of all the unadjusted shares.
                        allocated += share;
                        if ((u == (accj.Count - 1)))
                        {
                            share =
                                Convert.ToDouble(Math.Round(Convert.ToDecimal((share + (amount - allocated))), (int)(FrmMain.piDecimal),
                                    (MidpointRounding)(FrmMain.pMRound)));
                        }

                        // Shares are rounded to piDecimal, but the cost, unit cost and allocation
                        // column updated with them are rounded to piDecimalC.
                        quantity = (double)(accj[u][bv.axad(16602)]);
                        cost =
                            Convert.ToDouble(Math.Round(
                                Convert.ToDecimal((double)(accj[u][bv.axad(63631)])),
                                (int)(FrmMain.piDecimalC),
                                (MidpointRounding)(FrmMain.pMRound)));
                        accj[u][bv.axad(63631)] = Convert.ToDouble(Math.Round(Convert.ToDecimal((cost + share)), (int)(FrmMain.piDecimalC),
                            (MidpointRounding)(FrmMain.pMRound)));
                        if (quantity != 0)
                        {
                            accj[u][bv.axad(33032)] = Convert.ToDouble(Math.Round(Convert.ToDecimal(((cost + share) / quantity)), (int)(FrmMain.piDecimalC),
                                (MidpointRounding)(FrmMain.pMRound)));
                        }
                        accj[u][column] = Convert.ToDouble(Math.Round(Convert.ToDecimal((current + share)), (int)(FrmMain.piDecimalC),
                            (MidpointRounding)(FrmMain.pMRound)));
                        accj[u].EndEdit();
                    }
                }
            }
        }

        private void BeginEditIfGridTouched(object sender, System.EventArgs e)
        {
            // RefreshBoundManager runs only when isAdding and isEditing are both false and gridTouched is true; isChanged is set after
            // it.
            if (!this.isAdding && !this.isEditing && gridTouched)
            {
                RefreshBoundManager();
                this.isChanged = true;
            }
        }

        /// <summary>
        /// Restores the report chosen last time, under a key made of the form title plus a suffix
        /// that depends on piFormNo. PrintReport saves under the same two keys.
        /// </summary>
        private void RestoreLastReport()
        {
            string lastReport;
            // Nothing happens when absd is empty. Otherwise the saved name is looked up with
            // FindString, which matches the start of an item's text, and the first item is
            // selected when nothing matches.
            if (absd.Items.Count > 0)
            {
                if (piFormNo == 1)
                {
                    lastReport = abkx.GetLastReport((this.Text + bv.axad(64401)));
                }
                else
                {
                    lastReport = abkx.GetLastReport((this.Text + bv.axad(64404)));
                }

                absd.SelectedIndex = absd.FindString(lastReport);
                if (absd.SelectedIndex == -1)
                {
                    absd.SelectedIndex = 0;
                }
            }
        }


        private void AddressList_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // LoadAddress is called only when abqh has rows.
            if (abqh.Count > 0)
            {
                LoadAddress(abtc.SelectedIndex);
            }
        }

        /// <summary>
        /// Checks that each abkp row with bv.axad(33108) equal to bv.axad(18222) has as many absq
        /// rows under its product key as its quantity, and returns false if any row differs. Every
        /// row is checked, so one message box appears for each mismatching row, not only the first.
        /// absq keeps the filter of the last row compared.
        /// </summary>
        private bool CheckSerialCounts()
        {
            bool result = true;
            double quantity;
            double baseUnit;
            string productKey;
            for (int s = 0; (s < abkp.Count); s += 1)
            {
                if (abkp[s][bv.axad(33108)].ToString() != bv.axad(18222))
                {
                    continue;
                }

                try
                {
                    quantity = (double)(abkp[s][bv.axad(16602)]);
                    // When bv.axad(53722) is set, the quantity is multiplied by
                    // FrmMain.GetBaseUnit and rounded to a whole number: 2 with a base unit of 12
                    // needs 24 absq rows. Any failed read sets the quantity to zero, which skips
                    // the row.
                    if (((bool)(abkp[s][bv.axad(53722)])))
                    {
                        baseUnit = FrmMain.GetBaseUnit(abkp[s][bv.axad(4542)].ToString(), abkp[s][bv.axad(18387)].ToString());
                        quantity = Convert.ToDouble(Math.Round(Convert.ToDecimal(quantity * baseUnit), 0, (MidpointRounding)(FrmMain.pMRound)));
                    }
                }
                catch
                {
                    quantity = (double)(0);
                }

                if ((quantity > 0))
                {
                    productKey = abkp[s][bv.axad(4542)].ToString();
                    this.absq.RowFilter = (bv.axad(57456) + productKey.Replace(bv.axad(5791), bv.axad(57455)) + bv.axad(5791));
                    // The row count is compared as a double, so an unconverted fractional quantity
                    // such as 2.5 can never match.
                    if ((quantity != double.Parse(absq.Count.ToString())))
                    {
                        result = false;
                        System.Windows.Forms.MessageBox.Show(FrmMain.GetWord(bv.axad(63593)) + bv.axad(57442) + productKey + bv.axad(64276), FrmMain.psTitle,
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Builds or reuses the report chosen in absd, fills its data according to the report's
        /// Tag, then opens a print dialog when ablq is set and a preview otherwise. The report is
        /// rebuilt only when the selected text differs from acfg; the same selection reuses the
        /// abhp built before.
        /// </summary>
        private void PrintReport()
        {
            if (absd.SelectedIndex == -1)
            {
                return;
            }

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            if (this.acfg != absd.Text)
            {
                this.acfg = absd.Text;
                if ((piFormNo == 1))
                {
                    abkx.SaveLastReport((this.Text + bv.axad(64401)), absd.Text);
                }
                else
                {
                    abkx.SaveLastReport((this.Text + bv.axad(64404)), absd.Text);
                }

                // abkx.CreateReport receives a new XtraReport and the selected value parsed as an
                // integer, so SelectedValue must hold integer text.
                abhp = new DevExpress.XtraReports.UI.XtraReport();
                abkx.CreateReport(abhp, int.Parse(absd.SelectedValue.ToString()));
            }

            // The Tag decides how the data is prepared. The first pair of tags fill abub through
            // FillMultiOrderReport when absc is checked, or through FillPurchaseOrderReport(false)
            // otherwise. The second pair use FillPurchaseOrderReport(true). One tag calls acjg
            // with a different data member, and the rest use GetPurchaseOrderPrint with absb as
            // the source.
            if ((abhp.Tag.ToString() == bv.axad(64398)
                 | abhp.Tag.ToString() == bv.axad(64388)))
            {
                if (absc.Checked)
                {
                    FillMultiOrderReport();
                }
                else
                {
                    FillPurchaseOrderReport(false);
                }

                abhp.DataSource = abub;
                abhp.DataMember = bv.axad(112001);
            }
            else if ((abhp.Tag.ToString() == bv.axad(85029)
                  | abhp.Tag.ToString() == bv.axad(85200)))
            {
                FillPurchaseOrderReport(true);
                abhp.DataSource = abub;
                abhp.DataMember = bv.axad(112001);
            }
            else if ((abhp.Tag.ToString() == bv.axad(85197)))
            {
                acjg();
                abhp.DataSource = abub;
                abhp.DataMember = bv.axad(879975);
            }
            else if ((abhp.Tag.ToString() == bv.axad(85233)))
            {
                GetPurchaseOrderPrint(true);
                abhp.DataSource = absb;
            }
            else
            {
                GetPurchaseOrderPrint(false);
                abhp.DataSource = absb;
            }

            DevExpress.XtraReports.UI.ReportPrintTool printTool = new DevExpress.XtraReports.UI.ReportPrintTool(abhp);
            // The document is built before either dialog opens. The wait cursor is reset only on
            // the print-dialog path, and the print tool is disposed once the dialog closes.
            printTool.Report.CreateDocument(false);
            if (ablq)
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                printTool.PrintDialog();
            }
            else
            {
                printTool.ShowPreviewDialog();
            }

            printTool.Dispose();
        }
    }
}
