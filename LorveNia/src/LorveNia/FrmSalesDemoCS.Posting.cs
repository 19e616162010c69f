/*
 * Takes stock out of batch rows, writes serial and payment rows for a sales document, and drives
 * the serial-entry panel of the form. UpdateGobalTrans and UpdateGobalTransEx reduce the batch
 * rows in ppg through phr and update the item row through phg, leaving the cost of what was taken
 * in pkp. UpdateSerial writes through phj or phi, and FetchPayment writes through phl. Every
 * statement that changes data runs only while pji is true, and RollBackTrans is the shared failure
 * path that clears pji, rolls back FrmMain.pTransaction and shows the message, so any later write
 * in the same posting is skipped. ShowSerialCsPanel, btnSerialOK_Click and ValidateSerialEntries
 * edit the serial lines in ppj for the current piv row and copy their total quantity back onto
 * that row.
 */
using System;
using System.Data;
using System.Windows.Forms;
namespace LorveNia
{
    public partial class FrmSalesDemoCS : MDIForm
    {
        /// <summary>
        /// Takes dType units of pk_id out of the batch rows in ppg, in the order the view lists
        /// them, and stores their cost in pkp. Each batch gives the smaller of what is still needed
        /// and what it has available, which is its quantity column less its used column, and the
        /// loop stops once nothing is still needed. Example: needing 5 from batches with 3 and 4
        /// available takes 3, then 2, and costs 3 × first cost + 2 × second cost.
        /// </summary>
        private void UpdateGobalTrans(double dType, string pk_id, string faced_id)
        {
            double dCost = 0;
            double dUsedQty = 0;
            double dTotalCost = 0;
            double dQty, dAvailQty;
            double dBatchQty = 0;
            double dBatchUsed = 0;
            int iRows = 0;
            int iPrice_id = -1;
            // dQty counts down as batches are used; dType itself is kept for the closing
            // comparison with the brought-forward quantity.
            dQty = dType;
            double dBF = 0;
            double dPrev_BF_amt = 0;
            // The header read gives the brought-forward quantity dBF, its amount dPrev_BF_amt and
            // iPrice_id, which later keys the phg update. Parse failures keep the defaults, except
            // for iPrice_id, whose parse is not guarded and throws out of the method before any
            // write. With several rows the last row's values are kept; with none, iPrice_id stays
            // -1.
            phe.Parameters[bv.axad(4542)].Value = pk_id;
            piq = phe.ExecuteReader();
            while (piq.Read())
            {
                try
                {
                    dBF = double.Parse(piq[bv.axad(4160)].ToString());
                }
                catch
                {
                }
                try
                {
                    double.Parse(piq[bv.axad(33151)].ToString());
                }
                catch
                {
                }
                try
                {
                    dPrev_BF_amt = double.Parse(piq[bv.axad(33055)].ToString());
                }
                catch
                {
                }
                try
                {
                    double.Parse(piq[bv.axad(57373)].ToString());
                }
                catch
                {
                }
                iPrice_id = int.Parse(piq[bv.axad(36886)].ToString());
            }
            piq.Close();
            // A failure loading PurchaseDetailLog only shows its message; pji is left as it was
            // and the batch loop still runs.
            try
            {
                if (ppg.Count > 0)
                {
                    pnf.PurchaseDetailLog.Clear();
                }
                pho.Parameters[bv.axad(4542)].Value = pk_id;
                pho.Parameters[bv.axad(17936)].Value = faced_id;
                pnf.PurchaseDetailLog.Load(pho.ExecuteReader());
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
            try
            {
                // For all the batches
                for (int i = 0; i < ppg.Count; i++)
                {
                    try
                    {
                        // A cost that cannot be cast to double, such as a null cell, counts as 0,
                        // so that batch adds nothing to dTotalCost.
                        dCost = (double)ppg[i][bv.axad(33032)];
                    }
                    catch
                    {
                        dCost = 0;
                    }
                    try
                    {
                        dUsedQty = (double)ppg[i][bv.axad(50447)];
                    }
                    catch
                    {
                        dUsedQty = 0;
                    }
                    // The update text depends on whether the batch has any used quantity yet: one
                    // statement for zero, another otherwise.
                    if (dUsedQty == 0)
                    {
                        phr.CommandText = bv.axad(57345);
                    }
                    else
                    {
                        phr.CommandText = bv.axad(49633);
                    }
                    // The quantity cast is not guarded, so a null batch quantity leaves through
                    // the outer catch and RollBackTrans.
                    dAvailQty = (double)ppg[i][bv.axad(57592)] - dUsedQty;
                    // The whole remaining need fits in this batch, so only dQty is asked of it.
                    if (dQty <= dAvailQty)
                    {
                        phr.Parameters[bv.axad(49237)].Value = dQty;
                        phr.Parameters[bv.axad(49231)].Value = dQty;
                        phr.Parameters[bv.axad(36886)].Value = ppg[i][bv.axad(36886)];
                        try
                        {
                            // Statements run only while pji is true, so after any rollback the
                            // rest of the posting leaves the database alone.
                            if (pji)
                            {
                                iRows = phr.ExecuteNonQuery();
                            }
                        }
                        catch (Exception err)
                        {
                            RollBackTrans(err.Message);
                        }
                        if (iRows == 0)
                        {
                            // A zero row count from the update means the batch row did not match
                            // what was read earlier. The batch quantity and used quantity are read
                            // again through phs and the update is retried once with the current
                            // availability, capped at the quantity still needed. A second zero row
                            // count rolls back. The loop also ends when pji turns false, which
                            // happens after RollBackTrans runs.
                            while (iRows == 0 && pji)
                            {
                                phs.Parameters[bv.axad(36886)].Value = ppg[i][bv.axad(36886)];
                                piq = phs.ExecuteReader();
                                while (piq.Read())
                                {
                                    try
                                    {
                                        dBatchQty = double.Parse(piq[bv.axad(57592)].ToString());
                                    }
                                    catch
                                    {
                                        dBatchQty = 0;
                                    }
                                    try
                                    {
                                        dBatchUsed = double.Parse(piq[bv.axad(50447)].ToString());
                                    }
                                    catch
                                    {
                                        dBatchUsed = 0;
                                    }
                                }
                                piq.Close();
                                // The re-read availability is rounded to FrmMain.piDecimalC places
                                // and capped at dQty. Example: needing 2 when the re-read gives
                                // quantity 10 and used 9 leaves 1 available, so the retry takes 1
                                // and the loop moves on still needing 1.
                                dAvailQty = Math.Round(dBatchQty - dBatchUsed, FrmMain.piDecimalC);
                                if (dAvailQty > dQty)
                                {
                                    dAvailQty = dQty;
                                }
                                phr.Parameters[bv.axad(49237)].Value = dAvailQty;
                                phr.Parameters[bv.axad(49231)].Value = dAvailQty;
                                phr.Parameters[bv.axad(36886)].Value = ppg[i][bv.axad(36886)];
                                try
                                {
                                    if (pji)
                                    {
                                        iRows = phr.ExecuteNonQuery();
                                    }
                                }
                                catch (Exception err)
                                {
                                    RollBackTrans(err.Message);
                                }
                                if (iRows == 0 && pji)
                                {
                                    // A second zero row count rolls back; RollBackTrans clears
                                    // pji, which also ends the while loop.
                                    RollBackTrans(FrmMain.GetWord(bv.axad(64275)) + bv.axad(64276) + pk_id);
                                }
                            }
                            // Cost is charged for the quantity the retry asked for, not for dQty.
                            dTotalCost += Math.Round(dAvailQty * dCost, FrmMain.piDecimalC);
                        }
                        else
                        {
                            // The update matched, so the full dQty is charged; the subtraction
                            // below then takes dQty to zero or below and the loop breaks.
                            dTotalCost += Math.Round(dQty * dCost, FrmMain.piDecimalC);
                        }
                    }
                    else
                    {
                        // This batch cannot cover the rest, so it is asked for all it has
                        // available and the remainder moves on to the next batch.
                        phr.Parameters[bv.axad(49237)].Value = dAvailQty;
                        phr.Parameters[bv.axad(49231)].Value = dAvailQty;
                        phr.Parameters[bv.axad(36886)].Value = ppg[i][bv.axad(36886)];
                        try
                        {
                            if (pji)
                            {
                                iRows = phr.ExecuteNonQuery();
                            }
                        }
                        catch (Exception err)
                        {
                            RollBackTrans(err.Message);
                        }
                        if (iRows == 0)
                        {
                            // Same retry as above for a batch being emptied, with the re-read
                            // availability again capped at dQty.
                            while (iRows == 0 && pji)
                            {
                                phs.Parameters[bv.axad(36886)].Value = ppg[i][bv.axad(36886)];
                                piq = phs.ExecuteReader();
                                while (piq.Read())
                                {
                                    try
                                    {
                                        dBatchQty = double.Parse(piq[bv.axad(57592)].ToString());
                                    }
                                    catch
                                    {
                                        dBatchQty = 0;
                                    }
                                    try
                                    {
                                        dBatchUsed = double.Parse(piq[bv.axad(50447)].ToString());
                                    }
                                    catch
                                    {
                                        dBatchUsed = 0;
                                    }
                                }
                                piq.Close();
                                dAvailQty = Math.Round(dBatchQty - dBatchUsed, FrmMain.piDecimalC);
                                if (dAvailQty > dQty)
                                {
                                    dAvailQty = dQty;
                                }
                                phr.Parameters[bv.axad(49237)].Value = dAvailQty;
                                phr.Parameters[bv.axad(49231)].Value = dAvailQty;
                                phr.Parameters[bv.axad(36886)].Value = ppg[i][bv.axad(36886)];
                                try
                                {
                                    if (pji)
                                    {
                                        iRows = phr.ExecuteNonQuery();
                                    }
                                }
                                catch (Exception err)
                                {
                                    RollBackTrans(err.Message);
                                }
                                if (iRows == 0 && pji)
                                {
                                    RollBackTrans(FrmMain.GetWord(bv.axad(64275)) + bv.axad(64276) + pk_id);
                                }
                            }
                        }
                        // dAvailQty here is either the availability first read or the capped value
                        // from the retry.
                        dTotalCost += Math.Round(dAvailQty * dCost, FrmMain.piDecimalC);
                    }
                    // Rounding to FrmMain.piDecimalC keeps a tiny floating remainder from leaving
                    // dQty just above zero, which would send the loop on to another batch.
                    dQty = Math.Round(dQty - dAvailQty, FrmMain.piDecimalC);
                    if (dQty <= 0)
                    {
                        break;
                    }
                }
                // Handle if qty left are more than the batches hold
                if (dQty > 0 && !FrmMain.pbZeroStock)
                {
                    // The batches could not cover dType. When FrmMain.pbZeroStock is set the
                    // shortfall is allowed and the item update below still runs, with dTotalCost
                    // covering only what the batches gave.
                    pji = false;
                    FrmMain.pTransaction.Rollback();
                    MessageBox.Show(FrmMain.GetWord(bv.axad(64275)) + bv.axad(64276) + pk_id,
                            FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
                else
                {
                    // Taking the whole brought-forward quantity (dBF equal to dType) sets all five
                    // value parameters to 0, and when dPrev_BF_amt is positive the cost reported
                    // becomes that stored amount rather than the batch sum.
                    phg.CommandText = bv.axad(60696);
                    if (dBF == dType)
                    {
                        phg.Parameters[bv.axad(50663)].Value = 0;
                        phg.Parameters[bv.axad(50576)].Value = 0;
                        phg.Parameters[bv.axad(4160)].Value = 0;
                        phg.Parameters[bv.axad(33055)].Value = 0;
                        phg.Parameters[bv.axad(50631)].Value = 0;
                        if (dPrev_BF_amt > 0)
                        {
                            dTotalCost = dPrev_BF_amt;
                        }
                    }
                    else
                    {
                        double dRate = 0;
                        double dNewAmt = 0;
                        double dNewQty = 0;
                        // The remaining amount is dPrev_BF_amt less the cost taken, rounded to
                        // FrmMain.piDecimal; the remaining quantity is dBF less dType, rounded to
                        // FrmMain.piDecimalC; both are rounded in decimal with the midpoint mode
                        // FrmMain.pMRound. The rate is amount over quantity, or 0 for zero
                        // quantity. Example: dBF 10 with amount 100, taking 4 at cost 38, leaves
                        // 62 over 6, a rate of 10.333… to piDecimalC places.
                        dNewAmt = Convert.ToDouble(Math.Round(Convert.ToDecimal(dPrev_BF_amt - dTotalCost), FrmMain.piDecimal, FrmMain.pMRound));
                        dNewQty = Convert.ToDouble(Math.Round(Convert.ToDecimal(dBF - dType), FrmMain.piDecimalC, FrmMain.pMRound));
                        dRate = dNewQty == 0 ? 0 : Convert.ToDouble(Math.Round(Convert.ToDecimal(dNewAmt / dNewQty), FrmMain.piDecimalC, FrmMain.pMRound));
                        phg.Parameters[bv.axad(50663)].Value = dRate;
                        phg.Parameters[bv.axad(50576)].Value = dRate;
                        phg.Parameters[bv.axad(4160)].Value = dNewQty;
                        phg.Parameters[bv.axad(33055)].Value = dNewAmt;
                        // This parameter gets dCost as left by the last batch the loop read.
                        phg.Parameters[bv.axad(50631)].Value = dCost;
                    }
                    phg.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                    phg.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                    // iPrice_id from the header read picks the row phg updates.
                    phg.Parameters[bv.axad(36886)].Value = iPrice_id;
                    try
                    {
                        if (pji)
                        {
                            iRows = phg.ExecuteNonQuery();
                        }
                    }
                    catch (Exception err)
                    {
                        RollBackTrans(err.Message);
                    }
                    // A zero row count from phg also rolls back unless FrmMain.pbZeroStock is set.
                    if (iRows == 0 && !FrmMain.pbZeroStock)
                    {
                        pji = false;
                        FrmMain.pTransaction.Rollback();
                        MessageBox.Show(FrmMain.GetWord(bv.axad(64275)) + bv.axad(64276) + pk_id,
                                FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                }
            }
            catch (Exception er)
            {
                RollBackTrans(er.Message);
            }

            // pkp carries the cost back to the caller and is set even when the posting was rolled
            // back.
            pkp = dTotalCost;
        }
        
        /// <summary>
        /// Serial-numbered form of UpdateGobalTrans. When the item's serial count equals dType,
        /// each serial is first given to a batch, and a per-batch count is kept in the
        /// bv.axad(60844) column. Each batch's count is then written through phr and charged as
        /// count × cost. The phg item update after it uses the same brought-forward arithmetic as
        /// UpdateGobalTrans.
        /// </summary>
        private void UpdateGobalTransEx(double dType, string pk_id, string faced_id)
        {
            double dCost = 0;
            double dUsedQty = 0;
            double dTotalCost = 0;
            double dCount;
            int iPrice_id = -1;
            double dBF = 0;
            double dPrev_BF_amt = 0;
            // Same header read as UpdateGobalTrans; dBF, dPrev_BF_amt and iPrice_id are used the
            // same way.
            phe.Parameters[bv.axad(4542)].Value = pk_id;
            piq = phe.ExecuteReader();

            while (piq.Read())
            {
                try
                {
                    dBF = double.Parse(piq[bv.axad(4160)].ToString());
                }
                catch
                {
                }
                try
                {
                    double.Parse(piq[bv.axad(33151)].ToString());
                }
                catch
                {
                }
                try
                {
                    dPrev_BF_amt = double.Parse(piq[bv.axad(33055)].ToString());
                }
                catch
                {
                }
                iPrice_id = int.Parse(piq[bv.axad(36886)].ToString());
            }
            piq.Close();
            
            try
            {
                if (ppg.Count > 0)
                {
                    pnf.PurchaseDetailLog.Clear();
                }
                // Here PurchaseDetailLog is loaded through phn keyed by pk_id alone.
                phn.Parameters[bv.axad(4542)].Value = pk_id;
                pnf.PurchaseDetailLog.Load(phn.ExecuteReader());
            }
            catch (Exception exq)
            {
                MessageBox.Show(exq.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }

            // Load the serial numbers of this document
            try
            {
                // Failures loading InventorySerial1 are swallowed and posting continues.
                if (pnf.InventorySerial1.Count > 0)
                {
                    pnf.InventorySerial1.Clear();
                }
                phb.Parameters[bv.axad(18031)].Value = faced_id;
                pnf.InventorySerial1.Load(phb.ExecuteReader());
            }
            catch
            {
            }

            // puw is narrowed to the serials of pk_id.
            puw.RowFilter = string.Format(bv.axad(60812), pk_id);
            int i, j;
            if (puw.Count != dType)
            {
                // The serial count differs from dType, so no serial is given to a batch; the
                // batches written are those passing the filter set after the branches, with
                // whatever counts their rows already hold.
                ppg.RowFilter = "";
            }
            else if (puw.Count == 1)
            {
                // With a single serial only its batch is looked at. If that batch is not found,
                // the serial goes to the same batch filter as the second pass below; with no
                // batch there either, the transaction is rolled back as when several serials
                // cannot be placed.
                ppg.RowFilter = string.Format(bv.axad(60863), puw[0][bv.axad(40268)]);
                if (ppg.Count == 0)
                {
                    ppg.RowFilter = bv.axad(60479);
                }
                if (ppg.Count == 0)
                {
                    puw.RowFilter = "";
                    ppg.RowFilter = "";
                    pji = false;
                    FrmMain.pTransaction.Rollback();
                    MessageBox.Show(FrmMain.GetWord(bv.axad(64275)) + bv.axad(64276) + pk_id,
                            FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    return;
                }
                // The chosen batch gets a count of exactly 1, replacing any count it held.
                ppg[0][bv.axad(60844)] = 1;
            }
            else
            {
                // First pass: each serial looks for a batch through a filter built from its own
                // bv.axad(40268) value. A hit marks the serial in its bv.axad(60527) column and
                // adds one to that batch's count, starting from 0 when the count is null.
                for (i = 0; i < puw.Count; i++)
                {
                    ppg.RowFilter = string.Format(bv.axad(60836), puw[i][bv.axad(40268)]);
                    if (ppg.Count > 0)
                    {
                        puw[i][bv.axad(60527)] = true;
                        dCount = 0;
                        try
                        {
                            dCount = (double)ppg[0][bv.axad(60844)];
                        }
                        catch
                        {
                        }
                        ppg[0][bv.axad(60844)] = dCount + 1;
                    }
                }
                // Second pass over the serials left in view by the bv.axad(60517) filter. Each one
                // goes to the first batch under the bv.axad(60479) filter, which does not use the
                // serial's values. After each placement j is reset to -1 so the scan starts again
                // from the first row, since marking a row can change which rows the filtered view
                // holds.
                puw.RowFilter = bv.axad(60517);
                for (j = 0; j < puw.Count; j++)
                {
                    ppg.RowFilter = bv.axad(60479);
                    if (ppg.Count > 0)
                    {
                        puw[j][bv.axad(60527)] = true;
                        dCount = 0;
                        try
                        {
                            dCount = (double)ppg[0][bv.axad(60844)];
                        }
                        catch
                        {
                        }
                        ppg[0][bv.axad(60844)] = dCount + 1;
                        j = -1;
                    }
                }
                // Serials still in view could not be placed. The filters are cleared and the
                // transaction rolled back, and the return skips the batch writes and leaves pkp
                // unchanged.
                if (puw.Count > 0)
                {
                    puw.RowFilter = "";
                    ppg.RowFilter = "";
                    pji = false;
                    FrmMain.pTransaction.Rollback();
                    MessageBox.Show(FrmMain.GetWord(bv.axad(64275)) + bv.axad(64276) + pk_id,
                            FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    return;
                }
            }
            puw.RowFilter = "";
            // Only batches passing the bv.axad(60637) filter are written below.
            ppg.RowFilter = bv.axad(60637);

            double dSerialQty = 0;
            try
            {
                // For all the batches
                for (int k = 0; k < ppg.Count; k++)
                {
                    try
                    {
                        dCost = (double)ppg[k][bv.axad(33032)];
                    }
                    catch
                    {
                        dCost = 0;
                    }
                    try
                    {
                        dUsedQty = (double)ppg[k][bv.axad(50447)];
                    }
                    catch
                    {
                        dUsedQty = 0;
                    }
                    try
                    {
                        dSerialQty = (double)ppg[k][bv.axad(60844)];
                    }
                    catch
                    {
                    }
                    if (dUsedQty == 0)
                    {
                        phr.CommandText = bv.axad(60617);
                    }
                    else
                    {
                        phr.CommandText = bv.axad(60560);
                    }
                    // The first quantity parameter gets the batch's serial count and the second
                    // gets 0, where UpdateGobalTrans passes the same quantity to both. The row
                    // count is not checked here, so there is no retry.
                    phr.Parameters[bv.axad(49237)].Value = dSerialQty;
                    phr.Parameters[bv.axad(49231)].Value = 0;
                    phr.Parameters[bv.axad(36886)].Value = ppg[k][bv.axad(36886)];
                    try
                    {
                        if (pji)
                        {
                            phr.ExecuteNonQuery();
                        }
                    }
                    catch (Exception err)
                    {
                        ppg.RowFilter = "";
                        RollBackTrans(err.Message);
                    }
                    // Cost accumulates as serial count × batch cost, rounded in decimal at each
                    // step to FrmMain.piDecimalC with FrmMain.pMRound. Example: counts 2 and 1 at
                    // costs 5 and 7 give 17.
                    dTotalCost = Convert.ToDouble(Math.Round(Convert.ToDecimal(dTotalCost + dSerialQty * dCost), FrmMain.piDecimalC, FrmMain.pMRound));
                }

                // Same brought-forward arithmetic as UpdateGobalTrans, with dCost taken from the
                // last batch read.
                phg.CommandText = bv.axad(60696);
                if (dBF == dType)
                {
                    phg.Parameters[bv.axad(50663)].Value = 0;
                    phg.Parameters[bv.axad(50576)].Value = 0;
                    phg.Parameters[bv.axad(4160)].Value = 0;
                    phg.Parameters[bv.axad(33055)].Value = 0;
                    phg.Parameters[bv.axad(50631)].Value = 0;
                    if (dPrev_BF_amt > 0)
                    {
                        dTotalCost = dPrev_BF_amt;
                    }
                }
                else
                {
                    double dRate = 0;
                    double dNewAmt = 0;
                    double dNewQty = 0;
                    dNewAmt = Convert.ToDouble(Math.Round(Convert.ToDecimal(dPrev_BF_amt - dTotalCost), FrmMain.piDecimal, FrmMain.pMRound));
                    dNewQty = Convert.ToDouble(Math.Round(Convert.ToDecimal(dBF - dType), FrmMain.piDecimalC, FrmMain.pMRound));
                    dRate = dNewQty == 0 ? 0 : Convert.ToDouble(Math.Round(Convert.ToDecimal(dNewAmt / dNewQty), FrmMain.piDecimalC, FrmMain.pMRound));
                    phg.Parameters[bv.axad(50663)].Value = dRate;
                    phg.Parameters[bv.axad(50576)].Value = dRate;
                    phg.Parameters[bv.axad(4160)].Value = dNewQty;
                    phg.Parameters[bv.axad(33055)].Value = dNewAmt;
                    phg.Parameters[bv.axad(50631)].Value = dCost;
                }
                phg.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                phg.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                phg.Parameters[bv.axad(36886)].Value = iPrice_id;
                try
                {
                    if (pji)
                    {
                        phg.ExecuteNonQuery();
                    }
                }
                catch (Exception err)
                {
                    ppg.RowFilter = "";
                    RollBackTrans(err.Message);
                }
            }
            catch (Exception er)
            {
                // An exception escaping the batch writes only shows its message; pji and the
                // transaction are left as they were.
                MessageBox.Show(er.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }

            pkp = dTotalCost;
            // ppg is left unfiltered on the normal way out.
            ppg.RowFilter = "";
        }
        
        
        /// <summary>
        /// Writes the row for pk_id and document sDoc_no that phh looks up. An existing row is
        /// updated through phj with the old and new quantity and amount. Otherwise a new row is
        /// inserted through phi with the quantity and amount negated. Example: dQty 3 and dAmount
        /// 45 insert -3 and -45.
        /// </summary>
        private void UpdateSerial(double dQty, double dAmount, string sDoc_no, string pk_id)
        {
            double dPrevQty = 0;
            double dPrevAmt = 0;
            int iRecord_id = 0;
            bool bNew = true;
            phh.Parameters[bv.axad(4542)].Value = pk_id;
            phh.Parameters[bv.axad(18279)].Value = sDoc_no;
            piq = phh.ExecuteReader();
            // Only the first row read is used. A record id that cannot be parsed shows its message
            // and leaves iRecord_id at 0, and the update still runs with that value.
            if (piq.Read())
            {
                try
                {
                    dPrevQty = double.Parse(piq[bv.axad(4160)].ToString());
                }
                catch
                {
                    dPrevQty = 0;
                }
                try
                {
                    dPrevAmt = double.Parse(piq[bv.axad(33151)].ToString());
                }
                catch
                {
                    dPrevAmt = 0;
                }
                try
                {
                    iRecord_id = int.Parse(piq[bv.axad(36886)].ToString());
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
                bNew = false;
            }
            piq.Close();
            if (!bNew)
            {
                // A previous quantity of 0 also sends 0 as the previous amount, whatever amount
                // was read.
                if (dPrevQty == 0)
                {
                    phj.Parameters[bv.axad(33151)].Value = 0;
                    phj.Parameters[bv.axad(51038)].Value = dQty;
                    phj.Parameters[bv.axad(51031)].Value = 0;
                    phj.Parameters[bv.axad(51020)].Value = dAmount;
                }
                else
                {
                    phj.Parameters[bv.axad(33151)].Value = dPrevQty;
                    phj.Parameters[bv.axad(51038)].Value = dQty;
                    phj.Parameters[bv.axad(51031)].Value = dPrevAmt;
                    phj.Parameters[bv.axad(51020)].Value = dAmount;
                }
                phj.Parameters[bv.axad(4542)].Value = pk_id;
                phj.Parameters[bv.axad(18279)].Value = sDoc_no;
                phj.Parameters[bv.axad(36886)].Value = iRecord_id;
                try
                {
                    if (pji)
                    {
                        phj.ExecuteNonQuery();
                    }
                }
                catch (Exception er)
                {
                    RollBackTrans(er.Message);
                }
                // The update path ends here, so an existing row never gets an insert as well.
                return;
            }
            // phi is bound to FrmMain.pTransaction only on an insert made while pkt is false; pkt
            // then stays true, so later inserts keep that binding.
            if (!pkt)
            {
                phi.Transaction = FrmMain.pTransaction;
            }
            pkt = true;
            phi.Parameters[bv.axad(4160)].Value = dQty * -1;
            phi.Parameters[bv.axad(33151)].Value = dAmount * -1;
            phi.Parameters[bv.axad(4542)].Value = pk_id;
            phi.Parameters[bv.axad(18279)].Value = sDoc_no;
            try
            {
                if (pji)
                {
                    phi.ExecuteNonQuery();
                }
            }
            catch (Exception er)
            {
                RollBackTrans(er.Message);
            }
        }
        

        /// <summary>
        /// Sums the bv.axad(63631) amount of every piv row into pkp and, when FrmMain.pbPerpetual
        /// is set, writes the lines through phl. The rows are grouped by trimmed payment type in
        /// two parallel arrays. One line carries the total, then one line per type carries that
        /// type's sum. Example: rows A 30, A 20 and B 50 give pkp 100, a total line of 100 and
        /// lines A 50 and B 50.
        /// </summary>
        private void FetchPayment()
        {
            DateTime oDate = ptk.Value.Date;
            string sDocumentType = textParentNo.Text;
            bool bLast;
            // Ten different payment types fit at first; the arrays grow when more are found.
            double[] dbAmt = new double[10];
            string[] sPayType = new string[10];
            string sPayType1 = "";
            int iPay = -1;
            double dTAmt = 0;
            int i, j, iLine;
            pkp = 0;
            for (i = 0; i < piv.Count; i++)
            {
                try
                {
                    // An amount that cannot be cast counts as 0 in pkp; the grouping below skips
                    // that row's amount but still records its type.
                    dTAmt = (double)piv[i][bv.axad(63631)];
                }
                catch
                {
                    dTAmt = 0;
                }
                pkp += dTAmt;
                bLast = false;
                sPayType1 = piv[i][bv.axad(19815)].ToString().Trim();
                // Unused slots hold null, which never equals the trimmed type string, so the
                // search over the whole array only matches types already recorded. An empty type
                // gets a slot like any other.
                for (j = 0; j < sPayType.Length; j++)
                {
                    if (sPayType[j] == sPayType1)
                    {
                        bLast = true;
                        try
                        {
                            dbAmt[j] = dbAmt[j] + (double)piv[i][bv.axad(63631)];
                        }
                        catch
                        {
                        }
                        break;
                    }
                }
                if (!bLast)
                {
                    // iPay is the index of the last recorded type. Reaching the array length
                    // doubles both arrays together, so an eleventh distinct type grows them from
                    // 10 to 20 slots.
                    iPay++;
                    if (iPay == sPayType.Length)
                    {
                        Array.Resize(ref sPayType, sPayType.Length * 2);
                        Array.Resize(ref dbAmt, dbAmt.Length * 2);
                    }
                    sPayType[iPay] = sPayType1;
                    try
                    {
                        dbAmt[iPay] = (double)piv[i][bv.axad(63631)];
                    }
                    catch
                    {
                    }
                }
            }
            if (FrmMain.pbPerpetual)
            {
                // The total line puts pkp in the bv.axad(61289) parameter and 0 in bv.axad(61281);
                // the type lines swap them, so across all lines both parameters add up to the same
                // figure when every amount cast succeeded. With no piv rows iPay stays -1 and only
                // a total line of 0 is written.
                phl.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                phl.Parameters[bv.axad(61266)].Value = bv.axad(29791);
                phl.Parameters[bv.axad(49763)].Value = oDate;
                phl.Parameters[bv.axad(61259)].Value = plf;
                phl.Parameters[bv.axad(61249)].Value = "";
                phl.Parameters[bv.axad(61311)].Value = sDocumentType;
                phl.Parameters[bv.axad(61289)].Value = pkp;
                phl.Parameters[bv.axad(61281)].Value = 0;
                phl.Parameters[bv.axad(42904)].Value = plk;
                phl.Parameters[bv.axad(20400)].Value = piw[bv.axad(20400)];
                phl.Parameters[bv.axad(18393)].Value = piw[bv.axad(18393)];
                phl.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                try
                {
                    if (pji)
                    {
                        phl.ExecuteNonQuery();
                    }
                }
                catch (Exception e)
                {
                    RollBackTrans(e.Message);
                }
                // One line per payment type
                for (iLine = 0; iLine <= iPay; iLine++)
                {
                    phl.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                    phl.Parameters[bv.axad(61266)].Value = bv.axad(29791);
                    phl.Parameters[bv.axad(49763)].Value = oDate;
                    // An empty type uses pld and ple for the bv.axad(61259) and bv.axad(61249)
                    // parameters; a named type uses its own name and an empty second value.
                    if (string.IsNullOrEmpty(sPayType[iLine]))
                    {
                        phl.Parameters[bv.axad(61259)].Value = pld;
                        phl.Parameters[bv.axad(61249)].Value = ple;
                    }
                    else
                    {
                        phl.Parameters[bv.axad(61259)].Value = sPayType[iLine];
                        phl.Parameters[bv.axad(61249)].Value = "";
                    }
                    phl.Parameters[bv.axad(61311)].Value = sDocumentType;
                    phl.Parameters[bv.axad(61281)].Value = dbAmt[iLine];
                    phl.Parameters[bv.axad(61289)].Value = 0;
                    phl.Parameters[bv.axad(42904)].Value = plk;
                    phl.Parameters[bv.axad(20400)].Value = piw[bv.axad(20400)];
                    phl.Parameters[bv.axad(18393)].Value = piw[bv.axad(18393)];
                    phl.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                    try
                    {
                        if (pji)
                        {
                            phl.ExecuteNonQuery();
                        }
                    }
                    catch (Exception e)
                    {
                        RollBackTrans(e.Message);
                    }
                }
            }
        }

        private void cboLocation_SelectedIndexChanged(object sender, EventArgs e)
        {
            // textParentNo and psz are shown in turn, so each change of selection flips which of the two is
            // visible.
            bool bActive = textParentNo.Visible;
            if (bActive)
            {
                textParentNo.Visible = false;
                psz.Visible = true;
                return;
            }
            else
            {
                textParentNo.Visible = true;
            }
            // Reached only when textParentNo had been hidden and is now shown again.
            psz.Visible = false;
        }

        /// <summary>
        /// Shared failure path. pji is cleared first, so every later guarded statement is skipped
        /// even if Rollback throws. Exceptions from Rollback are swallowed, so the message is still
        /// shown when Rollback itself fails, for example when it is called again after an earlier
        /// rollback.
        /// </summary>
        private void RollBackTrans(string errorMsg)
        {
            pji = false;
            try
            {
                FrmMain.pTransaction.Rollback();
            }
            catch
            {
            }
            MessageBox.Show(errorMsg, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Reloads pnf.InventoryCS for sLocation through pic and rebinds gridControlCombo to ppj.
        /// The grid is detached while the table is cleared and refilled. ConnectionStd is opened
        /// only when closed, but it is closed afterwards whether or not it was open before. Load
        /// errors are swallowed and leave whatever was loaded. AcceptChanges marks the loaded rows
        /// as unchanged.
        /// </summary>
        private void MakeCodeClick(string sLocation)
        {
            DevExpress.XtraGrid.GridControl pDtgrid = gridControlCombo;
            pDtgrid.DataSource = null;

            try
            {
                if (pnf.InventoryCS.Rows.Count > 0)
                {
                    pnf.InventoryCS.Clear();
                }
            }
            catch
            {
            }
            pic.Parameters[bv.axad(19073)].Value = sLocation;
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            try
            {
                pnf.InventoryCS.Load(pic.ExecuteReader());
            }
            catch
            {
            }
            FrmMain.ConnectionStd.Close();
            gridControlCombo.DataSource = ppj;

            pnf.InventoryCS.AcceptChanges();
        }

        /// <summary>
        /// Opens the serial panel for the current piv line. Default values on ppj's table give new
        /// rows that line's key, its document number and the location in pth.Text, with quantity 0.
        /// ppj is then filtered to the line's key.
        /// </summary>
        private void ShowSerialCsPanel()
        {
            pph.BringToFront();
            RefreshToolbar(LorveNiaEnum.RefreshToolbarText.No_Edit);
            pky = piv[this.BindingContext[piv].Position][bv.axad(4542)].ToString().Trim();
            ppj.Table.Columns[bv.axad(36322)].DefaultValue = bv.axad(61354);
            ppj.Table.Columns[bv.axad(16602)].DefaultValue = 0;
            ppj.Table.Columns[bv.axad(4542)].DefaultValue = pky;
            ppj.Table.Columns[bv.axad(18279)].DefaultValue = piv[this.BindingContext[piv].Position][bv.axad(18279)].ToString().Trim();
            ppj.Table.Columns[bv.axad(19073)].DefaultValue = pth.Text;
            // pky passes through a Replace before it is placed between the filter's fixed parts.
            ppj.RowFilter = bv.axad(57456) + pky.Replace(bv.axad(5791), bv.axad(57455)) + bv.axad(5791);
            if (ppj.Count == 0)
            {
                // With no matching row, one row is added from the defaults and committed at once,
                // so the grid starts with one line to fill in.
                this.BindingContext[ppj].AddNew();
                this.BindingContext[ppj].EndCurrentEdit();
            }
        }

        private void btnSerialOK_Click(object sender, EventArgs e)
        {
            // A value still being edited in the grid is pushed into ppj first, so the last typed
            // quantity is validated and counted.
            gridViewCombo.CloseEditor();
            gridViewCombo.UpdateCurrentRow();
            if (!ValidateSerialEntries())
            {
                return;
            }
            double dTotalQty = 0;
            double dQty = 0;
            double dPrice = 0;
            for (int i = 0; i < ppj.Count; i++)
            {
                try
                {
                    dQty = (double)ppj[i][bv.axad(16602)];
                }
                catch
                {
                    dQty = 0;
                }
                dTotalQty += dQty;
            }
            // A total of 0, for example when validation removed every row, leaves the piv line
            // unchanged. Otherwise its quantity becomes the total and its amount becomes total ×
            // price, rounded to FrmMain.piDecimal with FrmMain.pMRound. Example: serial quantities
            // 1, 1 and 2 at price 2.5 give 4 and 10. EndEdit commits the row before
            // CalculateTotals runs.
            if (dTotalQty != 0)
            {
                int iPos = this.BindingContext[piv].Position;
                try
                {
                    dPrice = (double)piv[iPos][bv.axad(18361)];
                }
                catch
                {
                }
                piv[iPos][bv.axad(16602)] = dTotalQty;
                piv[iPos][bv.axad(18336)] = Math.Round(dTotalQty * dPrice, FrmMain.piDecimal, FrmMain.pMRound);
                piv[iPos].EndEdit();
                CalculateTotals();
            }
            // The lines panel is shown again whether or not a total was copied, even when
            // duplicates were reported.
            ShowLinesPanel();
        }

        /// <summary>
        /// Checks the serial rows in ppj. Rows whose quantity is 0 or cannot be cast are removed
        /// first, and an empty ppj counts as valid. Each remaining pair of code and serial that
        /// repeats shows a message and makes the result false, while the scan goes on so that every
        /// repeat is reported.
        /// </summary>
        private bool ValidateSerialEntries()
        {
            bool bValid = true;
            string sPrevCode = "";
            string sPrevSerial = "";
            double dQty = 0;
            int i;
            // Remove lines without quantity
            for (i = 0; i < ppj.Count; i++)
            {
                try
                {
                    dQty = (double)ppj[i][bv.axad(16602)];
                }
                catch
                {
                    dQty = 0;
                }
                if (dQty == 0)
                {
                    // Removal shifts the later rows up, so i is reset to -1 and the scan starts
                    // again from the first row.
                    this.BindingContext[ppj].RemoveAt(i);
                    i = -1;
                }
            }
            if (ppj.Count == 0)
            {
                return bValid;
            }
            // Comparing each row only with the previous one finds every repeat only if this sort
            // puts equal code and serial pairs next to each other. Three equal rows give two
            // messages.
            ppj.Sort = bv.axad(61352);
            for (i = 0; i < ppj.Count; i++)
            {
                if (sPrevCode == ppj[i][bv.axad(36322)].ToString().Trim() && sPrevSerial == ppj[i][bv.axad(36280)].ToString().Trim())
                {
                    MessageBox.Show(FrmMain.GetWord(bv.axad(61020)) + bv.axad(61014) + sPrevCode + bv.axad(4589) + sPrevSerial,
                            FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    bValid = false;
                }
                else
                {
                    sPrevCode = ppj[i][bv.axad(36322)].ToString().Trim();
                    sPrevSerial = ppj[i][bv.axad(36280)].ToString().Trim();
                }
            }
            // ppj is left unsorted on return.
            ppj.Sort = "";
            return bValid;
        }
    }
}
