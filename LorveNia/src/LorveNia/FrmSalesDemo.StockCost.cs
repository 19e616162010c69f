using DevExpress.Utils;
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;

namespace LorveNia
{
    public partial class FrmSalesDemo : MDIForm
    {
        /// <summary>
        /// Records quantity received at unitCost against the item's stock cost row. The cost method
        /// comes from the item row in argz, or from FrmMain.piCost when the item is missing there.
        /// The moving average is recomputed from the value and quantity on hand. The write is
        /// skipped once arel is false.
        /// </summary>
        private void arou(double quantity, double altQuantity, double unitCost, string itemId)
        {
            double standardCost = 0;
            double averageCost = 0;
            double newAverageCost = 0;
            double stockQuantity = 0;
            double stockValue = 0;
            double lineAmount = 0;
            int recordId = -1;
            int costMethod = 0;
            int itemIndex = this.argz.Find(itemId);
            if (itemIndex != -1)
            {
                try
                {
                    // A missing or unparsable method on the item row falls back to the application
                    // default.
                    costMethod = int.Parse(this.argz[itemIndex][bv.axad(64282)].ToString().Trim());
                }
                catch
                {
                    costMethod = FrmMain.piCost;
                }
                if (costMethod == 3)
                {
                    try
                    {
                        standardCost = double.Parse(this.argz[itemIndex][bv.axad(57353)].ToString());
                    }
                    catch
                    {
                    }
                }
                else if (costMethod == 4)
                {
                    // Method 4 is not handled in the switch below, so it is replaced with the
                    // application default cost method.
                    costMethod = FrmMain.piCost;
                }
            }
            else
            {
                costMethod = FrmMain.piCost;
            }
            this.arci.Parameters[bv.axad(4542)].Value = itemId;
            this.ards = this.arci.ExecuteReader();
            // When the reader returns several rows, the values from the last row win.
            while (this.ards.Read())
            {
                try
                {
                    averageCost = double.Parse(this.ards[bv.axad(57373)].ToString());
                }
                catch
                {
                    averageCost = 0;
                }
                try
                {
                    double.Parse(this.ards[bv.axad(33032)].ToString());
                }
                catch
                {
                }
                try
                {
                    stockQuantity = double.Parse(this.ards[bv.axad(4160)].ToString());
                }
                catch
                {
                    stockQuantity = 0;
                }
                try
                {
                    double.Parse(this.ards[bv.axad(33151)].ToString());
                }
                catch
                {
                }
                try
                {
                    stockValue = double.Parse(this.ards[bv.axad(33055)].ToString());
                }
                catch
                {
                    stockValue = 0;
                }
                // This parse has no try, so a bad value throws out of the method. The transaction
                // is not rolled back here.
                recordId = int.Parse(this.ards[bv.axad(36886)].ToString());
            }
            this.ards.Close();
            // recordId stays -1 only when the reader returned no rows. Clearing arel skips the
            // write below after the rollback.
            if (recordId == -1)
            {
                this.arel = false;
                FrmMain.pTransaction.Rollback();
                MessageBox.Show(FrmMain.GetWord(bv.axad(98884)) + bv.axad(59194) + itemId + bv.axad(5791), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
            try
            {
                lineAmount = Math.Round(quantity * unitCost, FrmMain.piDecimal, FrmMain.pMRound);
            }
            catch
            {
                lineAmount = 0;
            }
            try
            {
                // The catch only sees errors raised by Math.Round, such as a digit count outside 0
                // to 15. A zero divisor in double arithmetic gives NaN or Infinity rather than
                // throwing, and the check below handles that. For example, stockValue 100,
                // stockQuantity 10, quantity 5 and unitCost 30 give lineAmount 150 and (100 + 150)
                // / 15 = 16.67 at two decimals.
                newAverageCost = Math.Round((stockValue + lineAmount) / (stockQuantity + quantity), FrmMain.piDecimalC, FrmMain.pMRound);
            }
            catch
            {
                newAverageCost = 0;
            }
            // Catches the empty-stock case. Zero on hand plus zero incoming is 0 / 0, which is
            // NaN, and a nonzero sum over zero is Infinity. Either result becomes 0, so the
            // branches below fall back to unitCost or standardCost.
            if ((double.IsNaN(newAverageCost) | double.IsInfinity(newAverageCost)))
            {
                newAverageCost = 0;
            }
            switch (costMethod)
            {
                case 0:
                    // A zero or negative average means no usable average exists yet. The cost is
                    // seeded from the new average, or from unitCost when that average is not
                    // positive, and the counters are sent as 0.
                    if (averageCost == 0 | averageCost < 0)
                    {
                        this.arck.CommandText = bv.axad(333301);
                        if (newAverageCost > 0)
                        {
                            this.arck.Parameters[bv.axad(50663)].Value = newAverageCost;
                            this.arck.Parameters[bv.axad(50576)].Value = newAverageCost;
                        }
                        else
                        {
                            this.arck.Parameters[bv.axad(50663)].Value = unitCost;
                            this.arck.Parameters[bv.axad(50576)].Value = unitCost;
                        }
                        this.arck.Parameters[bv.axad(93784)].Value = 0;
                        this.arck.Parameters[bv.axad(93781)].Value = 0;
                    }
                    else
                    {
                        // With an average already in place, the command text carries the rounding
                        // fragment, and the amount and quantity of this line are passed.
                        this.arck.CommandText = bv.axad(101776) + FrmMain.pszRoundDecimal + bv.axad(332996) + FrmMain.pszRoundDecimal + bv.axad(332931);
                        this.arck.Parameters[bv.axad(50576)].Value = lineAmount;
                        this.arck.Parameters[bv.axad(93781)].Value = quantity;
                        this.arck.Parameters[bv.axad(50663)].Value = lineAmount;
                        this.arck.Parameters[bv.axad(93784)].Value = quantity;
                    }
                    break;
                case 1:
                    if (averageCost == 0 | averageCost < 0)
                    {
                        this.arck.CommandText = bv.axad(333611);
                        if (newAverageCost > 0)
                        {
                            this.arck.Parameters[bv.axad(50663)].Value = newAverageCost;
                        }
                        else
                        {
                            this.arck.Parameters[bv.axad(50663)].Value = unitCost;
                        }
                        this.arck.Parameters[bv.axad(93784)].Value = 0;
                    }
                    else
                    {
                        // Method 1 passes only this line's amount and quantity. Parameters 50576
                        // and 93781 are always 0 for this method.
                        this.arck.CommandText = bv.axad(101776) + FrmMain.pszRoundDecimal + bv.axad(333317);
                        this.arck.Parameters[bv.axad(50663)].Value = lineAmount;
                        this.arck.Parameters[bv.axad(93784)].Value = quantity;
                    }
                    this.arck.Parameters[bv.axad(50576)].Value = 0;
                    this.arck.Parameters[bv.axad(93781)].Value = 0;
                    break;
                case 2:
                    if (averageCost == 0 | averageCost < 0)
                    {
                        this.arck.CommandText = bv.axad(332118);
                        if (newAverageCost > 0)
                        {
                            this.arck.Parameters[bv.axad(50663)].Value = newAverageCost;
                        }
                        else
                        {
                            this.arck.Parameters[bv.axad(50663)].Value = unitCost;
                        }
                        this.arck.Parameters[bv.axad(93784)].Value = 0;
                    }
                    else
                    {
                        this.arck.CommandText = bv.axad(101532) + FrmMain.pszRoundDecimal + bv.axad(332192);
                        this.arck.Parameters[bv.axad(50663)].Value = lineAmount;
                        this.arck.Parameters[bv.axad(93784)].Value = quantity;
                    }
                    // Method 2 always sends unitCost on 50576, whichever branch ran.
                    this.arck.Parameters[bv.axad(50576)].Value = unitCost;
                    this.arck.Parameters[bv.axad(93781)].Value = 0;
                    break;
                case 3:
                    if (averageCost == 0 | averageCost < 0)
                    {
                        this.arck.CommandText = bv.axad(333301);
                        if (newAverageCost > 0)
                        {
                            this.arck.Parameters[bv.axad(50663)].Value = newAverageCost;
                            this.arck.Parameters[bv.axad(50576)].Value = newAverageCost;
                        }
                        else
                        {
                            // With no usable average, method 3 seeds from the standard cost. That
                            // cost is 0 when the item row lacked a parsable value.
                            this.arck.Parameters[bv.axad(50663)].Value = standardCost;
                            this.arck.Parameters[bv.axad(50576)].Value = standardCost;
                        }
                        this.arck.Parameters[bv.axad(93784)].Value = 0;
                        this.arck.Parameters[bv.axad(93781)].Value = 0;
                    }
                    else
                    {
                        this.arck.CommandText = bv.axad(101776) + FrmMain.pszRoundDecimal + bv.axad(332192);
                        this.arck.Parameters[bv.axad(50663)].Value = lineAmount;
                        this.arck.Parameters[bv.axad(93784)].Value = quantity;
                        this.arck.Parameters[bv.axad(50576)].Value = standardCost;
                        this.arck.Parameters[bv.axad(93781)].Value = 0;
                        // This runs after parameter 50663 has already taken the old lineAmount.
                        // Only the value sent through 33055 further down uses the recomputed
                        // amount, which is quantity times standardCost and not quantity times
                        // unitCost.
                        lineAmount = Math.Round(quantity * standardCost, FrmMain.piDecimal, FrmMain.pMRound);
                    }
                    break;
            }
            // These parameters are shared by every cost method and are set after the switch so
            // that none of the branches overrides them.
            this.arck.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
            this.arck.Parameters[bv.axad(4160)].Value = quantity;
            this.arck.Parameters[bv.axad(33151)].Value = altQuantity;
            this.arck.Parameters[bv.axad(33055)].Value = lineAmount;
            // Only the date part of the picker value is stored.
            this.arck.Parameters[bv.axad(33037)].Value = this.arhe.Value.Date;
            this.arck.Parameters[bv.axad(50631)].Value = unitCost;
            this.arck.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
            this.arck.Parameters[bv.axad(36886)].Value = recordId;
            try
            {
                if (this.arel)
                {
                    this.arck.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                this.RollbackWithMessage(ex.Message);
            }
        }
        /// <summary>
        /// Adds quantity and altQuantity to the stock row for the item at locationId. An existing
        /// row is updated through arco. When no row exists, one is inserted through arcn.
        /// </summary>
        private void arov(double quantity, double altQuantity, string locationId, string itemId)
        {
            double existingQuantity = 0;
            double existingAltQuantity = 0;
            int recordId = 0;
            bool isNew = true;
            this.arcm.Parameters[bv.axad(4542)].Value = itemId;
            this.arcm.Parameters[bv.axad(18279)].Value = locationId;
            this.ards = this.arcm.ExecuteReader();
            // Only the first matching row is read.
            if (this.ards.HasRows)
            {
                this.ards.Read();
                try
                {
                    existingQuantity = double.Parse(this.ards[bv.axad(4160)].ToString());
                }
                catch
                {
                    existingQuantity = 0;
                }
                try
                {
                    existingAltQuantity = double.Parse(this.ards[bv.axad(33151)].ToString());
                }
                catch
                {
                    existingAltQuantity = 0;
                }
                try
                {
                    // A failed parse leaves recordId at 0, and the update is still sent with that
                    // value.
                    recordId = int.Parse(this.ards[bv.axad(36886)].ToString());
                }
                catch
                {
                }
                isNew = false;
            }
            this.ards.Close();
            if (!isNew)
            {
                // A stored quantity of zero sends 0 as the existing alternate quantity too,
                // whatever was stored.
                if (existingQuantity == 0)
                {
                    this.arco.Parameters[bv.axad(33151)].Value = 0;
                    this.arco.Parameters[bv.axad(51038)].Value = quantity;
                    this.arco.Parameters[bv.axad(51031)].Value = 0;
                    this.arco.Parameters[bv.axad(51020)].Value = altQuantity;
                }
                else
                {
                    this.arco.Parameters[bv.axad(33151)].Value = existingQuantity;
                    this.arco.Parameters[bv.axad(51038)].Value = quantity;
                    this.arco.Parameters[bv.axad(51031)].Value = existingAltQuantity;
                    this.arco.Parameters[bv.axad(51020)].Value = altQuantity;
                }
                this.arco.Parameters[bv.axad(4542)].Value = itemId;
                this.arco.Parameters[bv.axad(18279)].Value = locationId;
                this.arco.Parameters[bv.axad(36886)].Value = recordId;
                try
                {
                    if (this.arel)
                    {
                        this.arco.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    this.RollbackWithMessage(ex.Message);
                }
                return;
            }
            // The insert command is joined to the shared transaction only on its first use. areq
            // records that this has happened.
            if (!this.areq)
            {
                this.arcn.Transaction = FrmMain.pTransaction;
            }
            this.areq = true;
            this.arcn.Parameters[bv.axad(4160)].Value = quantity;
            this.arcn.Parameters[bv.axad(33151)].Value = altQuantity;
            this.arcn.Parameters[bv.axad(4542)].Value = itemId;
            this.arcn.Parameters[bv.axad(18279)].Value = locationId;
            try
            {
                if (this.arel)
                {
                    this.arcn.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                this.RollbackWithMessage(ex.Message);
            }
        }
        /// <summary>
        /// Issues quantity of the item from its lot rows and adds the cost of each part taken to
        /// totalCost, which ends up in arfi. The stock record is then reduced. lotNo limits the
        /// lots to a single lot. A shortfall or a failed write rolls back FrmMain.pTransaction.
        /// </summary>
        private void arow(double quantity, double altQuantity, string itemId, string reference, string lotNo)
        {
            double standardCost = 0;
            double averageCost = 0;
            double remaining = 0;
            double available = 0;
            double lotCost = 0;
            double usedQuantity = 0;
            double totalCost = 0;
            double lotQuantity = 0;
            double lotUsed = 0;
            int iMaxLoop = 0;
            int rowsAffected = 0;
            // remaining starts at the full quantity and falls as each lot is drawn on.
            remaining = quantity;
            int costMethod = 0;
            double stockQuantity = 0;
            double stockAltQuantity = 0;
            double stockValue = 0;
            this.arci.Parameters[bv.axad(4542)].Value = itemId;
            this.ards = this.arci.ExecuteReader();
            // Unparsable fields keep their earlier value, which is 0 unless a previous row set it.
            while (this.ards.Read())
            {
                try
                {
                    stockQuantity = double.Parse(this.ards[bv.axad(4160)].ToString());
                }
                catch
                {
                }
                try
                {
                    stockAltQuantity = double.Parse(this.ards[bv.axad(33151)].ToString());
                }
                catch
                {
                }
                try
                {
                    stockValue = double.Parse(this.ards[bv.axad(33055)].ToString());
                }
                catch
                {
                }
                try
                {
                    averageCost = double.Parse(this.ards[bv.axad(57373)].ToString());
                }
                catch
                {
                }
            }
            this.ards.Close();
            int itemIndex = this.argz.Find(itemId);
            if ((itemIndex != -1))
            {
                try
                {
                    costMethod = int.Parse(this.argz[itemIndex][bv.axad(64282)].ToString().Trim());
                }
                catch
                {
                    costMethod = FrmMain.piCost;
                }
                if (costMethod == 3)
                {
                    try
                    {
                        // A bad standard cost leaves 0, so method 3 falls back to each lot's own
                        // cost in the walk below.
                        standardCost = double.Parse(this.argz[itemIndex][bv.axad(57353)].ToString());
                    }
                    catch
                    {
                    }
                }
            }
            else
            {
                costMethod = FrmMain.piCost;
            }
            try
            {
                // The log is cleared only when arhi already has rows, so the load below does not
                // add to rows left from an earlier line.
                if ((this.arhi.Count > 0))
                {
                    this.arhd.PurchaseDetailLog.Clear();
                }
                // Without a lot number every lot row of the item is loaded. With one, only rows of
                // that lot are loaded.
                if (string.IsNullOrEmpty(lotNo))
                {
                    this.arct.Parameters[bv.axad(4542)].Value = itemId;
                    this.arhd.PurchaseDetailLog.Load(this.arct.ExecuteReader());
                }
                else
                {
                    this.arcu.Parameters[bv.axad(4542)].Value = itemId;
                    this.arcu.Parameters[bv.axad(17936)].Value = lotNo;
                    this.arhd.PurchaseDetailLog.Load(this.arcu.ExecuteReader());
                }
            }
            catch (Exception ex)
            {
                // A failed load only shows the message and does not roll back. The walk below then
                // runs over whatever rows arhi holds.
                MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
            try
            {
                // Methods 0, 1 and 3 walk the lot rows from first to last. Every other value,
                // including 2, walks from last to first in the else branch.
                if ((costMethod == 0 | costMethod == 1 | costMethod == 3))
                {
                    for (iMaxLoop = 0; (iMaxLoop < this.arhi.Count); iMaxLoop++)
                    {
                        // Method 0 prices every lot at the item's average cost. Method 3 uses the
                        // standard cost only when it is positive and otherwise falls back to the
                        // lot's own cost, as method 1 always does.
                        if (costMethod == 0)
                        {
                            lotCost = averageCost;
                        }
                        else if ((costMethod == 3 && standardCost > 0))
                        {
                            lotCost = standardCost;
                        }
                        else
                        {
                            try
                            {
                                // The same cast rule applies here: a null or non-double cost gives
                                // a lot cost of 0.
                                lotCost = ((double)(this.arhi[iMaxLoop][bv.axad(33032)]));
                            }
                            catch
                            {
                                lotCost = 0;
                            }
                        }
                        try
                        {
                            // An unboxing cast to double throws when the field holds DBNull or any
                            // other boxed type. Such a lot then counts as having nothing used.
                            usedQuantity = ((double)(this.arhi[iMaxLoop][bv.axad(50447)]));
                        }
                        catch
                        {
                            usedQuantity = 0;
                        }
                        // A lot with nothing used yet gets a different command text than one
                        // already partly used.
                        if ((usedQuantity == 0))
                        {
                            this.arcw.CommandText = bv.axad(57345);
                        }
                        else
                        {
                            this.arcw.CommandText = bv.axad(49633);
                        }
                        // The free quantity is the lot total minus what has already been used.
                        // This cast is not guarded, so a null lot total fails to the outer catch
                        // and rolls back.
                        available = ((double)(this.arhi[iMaxLoop][bv.axad(57592)])) - usedQuantity;
                        if ((remaining <= available))
                        {
                            this.arcw.Parameters[bv.axad(49237)].Value = remaining;
                            this.arcw.Parameters[bv.axad(49231)].Value = remaining;
                            this.arcw.Parameters[bv.axad(36886)].Value = this.arhi[iMaxLoop][bv.axad(36886)];
                            try
                            {
                                if (this.arel)
                                {
                                    rowsAffected = this.arcw.ExecuteNonQuery();
                                }
                            }
                            catch (Exception ex)
                            {
                                this.RollbackWithMessage(ex.Message);
                            }
                            if ((rowsAffected == 0))
                            {
                                // The retry repeats only while no row is affected and arel is
                                // still set. Each pass re-reads the lot through arcx before
                                // writing again.
                                while ((rowsAffected == 0) && this.arel)
                                {
                                    this.arcx.Parameters[bv.axad(36886)].Value = this.arhi[iMaxLoop][bv.axad(36886)];
                                    this.ards = this.arcx.ExecuteReader();
                                    while (this.ards.Read())
                                    {
                                        try
                                        {
                                            lotQuantity = double.Parse(this.ards[bv.axad(57592)].ToString());
                                        }
                                        catch
                                        {
                                            lotQuantity = 0;
                                        }
                                        try
                                        {
                                            lotUsed = double.Parse(this.ards[bv.axad(50447)].ToString());
                                        }
                                        catch
                                        {
                                            lotUsed = 0;
                                        }
                                    }
                                    this.ards.Close();
                                    // Uses the lot's current quantity and used amount as re-read,
                                    // rounded to FrmMain.piDecimalC and capped at what is still
                                    // wanted. The cap keeps the retry from taking more than the
                                    // line needs.
                                    available = Math.Round((lotQuantity - lotUsed), FrmMain.piDecimalC);
                                    if ((available > remaining))
                                    {
                                        available = remaining;
                                    }
                                    this.arcw.Parameters[bv.axad(49237)].Value = available;
                                    this.arcw.Parameters[bv.axad(49231)].Value = available;
                                    this.arcw.Parameters[bv.axad(36886)].Value = this.arhi[iMaxLoop][bv.axad(36886)];
                                    try
                                    {
                                        if (this.arel)
                                        {
                                            rowsAffected = this.arcw.ExecuteNonQuery();
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        this.RollbackWithMessage(ex.Message);
                                    }
                                    if ((rowsAffected == 0) && this.arel)
                                    {
                                        this.RollbackWithMessage(FrmMain.GetWord(bv.axad(64275)) + bv.axad(64276) + itemId);
                                    }
                                }
                                totalCost = totalCost + Math.Round(available * lotCost, FrmMain.piDecimalC);
                            }
                            else
                            {
                                totalCost = totalCost + Math.Round(remaining * lotCost, FrmMain.piDecimalC);
                            }
                            // On this path available is the lot's full free quantity, not the part
                            // taken, so remaining drops to zero or below and the loop ends. For
                            // example, remaining 3 against available 5 leaves -2 and breaks.
                            remaining = Math.Round(remaining - available, FrmMain.piDecimalC);
                            if ((remaining <= 0))
                            {
                                break;
                            }
                            continue;
                        }
                        // The lot cannot cover what is left, so all of its free quantity is taken
                        // and the walk moves to the next lot. For example, 8 wanted from lots with
                        // 5 and 4 free takes 5 here and then the last 3 from the second lot.
                        this.arcw.Parameters[bv.axad(49237)].Value = available;
                        this.arcw.Parameters[bv.axad(49231)].Value = available;
                        this.arcw.Parameters[bv.axad(36886)].Value = this.arhi[iMaxLoop][bv.axad(36886)];
                        try
                        {
                            if (this.arel)
                            {
                                rowsAffected = this.arcw.ExecuteNonQuery();
                            }
                        }
                        catch (Exception ex)
                        {
                            this.RollbackWithMessage(ex.Message);
                        }
                        if ((rowsAffected == 0))
                        {
                            while ((rowsAffected == 0) && this.arel)
                            {
                                this.arcx.Parameters[bv.axad(36886)].Value = this.arhi[iMaxLoop][bv.axad(36886)];
                                this.ards = this.arcx.ExecuteReader();
                                while (this.ards.Read())
                                {
                                    try
                                    {
                                        lotQuantity = double.Parse(this.ards[bv.axad(57592)].ToString());
                                    }
                                    catch
                                    {
                                        lotQuantity = 0;
                                    }
                                    try
                                    {
                                        lotUsed = double.Parse(this.ards[bv.axad(50447)].ToString());
                                    }
                                    catch
                                    {
                                        lotUsed = 0;
                                    }
                                }
                                this.ards.Close();
                                available = Math.Round((lotQuantity - lotUsed), FrmMain.piDecimalC);
                                if ((available > remaining))
                                {
                                    available = remaining;
                                }
                                this.arcw.Parameters[bv.axad(49237)].Value = available;
                                this.arcw.Parameters[bv.axad(49231)].Value = available;
                                this.arcw.Parameters[bv.axad(36886)].Value = this.arhi[iMaxLoop][bv.axad(36886)];
                                try
                                {
                                    if (this.arel)
                                    {
                                        rowsAffected = this.arcw.ExecuteNonQuery();
                                    }
                                }
                                catch (Exception ex)
                                {
                                    this.RollbackWithMessage(ex.Message);
                                }
                                if ((rowsAffected == 0) && this.arel)
                                {
                                    this.RollbackWithMessage(FrmMain.GetWord(bv.axad(64275)) + bv.axad(64276) + itemId);
                                }
                            }
                        }
                        if ((costMethod == 1))
                        {
                            try
                            {
                                lotCost = ((double)(this.arhi[iMaxLoop][bv.axad(33032)]));
                            }
                            catch
                            {
                                lotCost = 0;
                            }
                        }
                        totalCost = totalCost + Math.Round(available * lotCost, FrmMain.piDecimalC);
                        remaining = Math.Round(remaining - available, FrmMain.piDecimalC);
                        if ((remaining <= 0))
                        {
                            break;
                        }
                    }
                    // A shortfall aborts the whole transaction only when FrmMain.pbZeroStock is
                    // false. When it is true, the unmatched quantity stays unallocated, adds
                    // nothing to totalCost, and the stock record is still written.
                    if ((remaining > 0 & !FrmMain.pbZeroStock))
                    {
                        this.arel = false;
                        FrmMain.pTransaction.Rollback();
                        MessageBox.Show(FrmMain.GetWord(bv.axad(64275)) + bv.axad(64276) + itemId, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                    else
                    {
                        if ((costMethod == 0 | costMethod == 3))
                        {
                            // Methods 0 and 3 send a cost of 0 and the plain quantity, and the
                            // value comes from the rounding text built in. Method 1 sends the last
                            // lot cost and the value taken out.
                            this.arck.CommandText = bv.axad(57590) + FrmMain.pszRoundMoney + bv.axad(58118);
                            this.arck.Parameters[bv.axad(33032)].Value = 0;
                            this.arck.Parameters[bv.axad(50677)].Value = quantity;
                        }
                        else
                        {
                            this.arck.CommandText = bv.axad(58318);
                            // lotCost now holds the cost of the last lot visited, not an average
                            // over the lots used.
                            this.arck.Parameters[bv.axad(33032)].Value = lotCost;
                            // When the whole quantity on hand goes out, the recorded stock value
                            // is sent instead of the summed lot costs, which were rounded lot by
                            // lot.
                            if ((stockQuantity == quantity))
                            {
                                this.arck.Parameters[bv.axad(50677)].Value = stockValue;
                            }
                            else
                            {
                                this.arck.Parameters[bv.axad(50677)].Value = totalCost;
                            }
                        }
                        if ((stockQuantity == quantity))
                        {
                            this.arck.Parameters[bv.axad(50684)].Value = 0;
                            // Only a positive stock value replaces totalCost. With a zero or
                            // negative stock value, the lot sum is kept and later lands in arfi.
                            if ((stockValue > 0))
                            {
                                totalCost = stockValue;
                            }
                        }
                        else
                        {
                            // The alternate quantity left is worked out here and rounded, while a
                            // full issue sends 0.
                            this.arck.Parameters[bv.axad(50684)].Value = Math.Round(stockAltQuantity - altQuantity, FrmMain.piDecimalC);
                        }
                        this.arck.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                        this.arck.Parameters[bv.axad(50638)].Value = lotCost;
                        this.arck.Parameters[bv.axad(50631)].Value = 0;
                        this.arck.Parameters[bv.axad(4160)].Value = quantity;
                        this.arck.Parameters[bv.axad(33151)].Value = quantity;
                        this.arck.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                        this.arck.Parameters[bv.axad(4542)].Value = itemId;
                        try
                        {
                            if (this.arel)
                            {
                                rowsAffected = this.arck.ExecuteNonQuery();
                            }
                        }
                        catch (Exception ex)
                        {
                            this.RollbackWithMessage(ex.Message);
                        }
                        // A missing stock row is tolerated when FrmMain.pbZeroStock is set.
                        // Otherwise it aborts like a shortfall.
                        if ((rowsAffected == 0 & !FrmMain.pbZeroStock))
                        {
                            this.arel = false;
                            FrmMain.pTransaction.Rollback();
                            MessageBox.Show(FrmMain.GetWord(bv.axad(64275)) + bv.axad(64276) + itemId, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        }
                    }
                }
                else
                {
                    // Starts at the last loaded lot row and moves toward the first.
                    int iMaxField = this.arhi.Count - 1;
                    for (int iMaxRec = iMaxField; (iMaxRec >= 0); iMaxRec--)
                    {
                        try
                        {
                            lotCost = ((double)(this.arhi[iMaxRec][bv.axad(33032)]));
                        }
                        catch
                        {
                            lotCost = 0;
                        }
                        try
                        {
                            usedQuantity = ((double)(this.arhi[iMaxRec][bv.axad(50447)]));
                        }
                        catch
                        {
                            usedQuantity = 0;
                        }
                        if ((usedQuantity == 0))
                        {
                            this.arcw.CommandText = bv.axad(57345);
                        }
                        else
                        {
                            this.arcw.CommandText = bv.axad(49633);
                        }
                        available = ((double)(this.arhi[iMaxRec][bv.axad(57592)])) - usedQuantity;
                        if ((remaining <= available))
                        {
                            this.arcw.Parameters[bv.axad(49237)].Value = remaining;
                            this.arcw.Parameters[bv.axad(49231)].Value = remaining;
                            this.arcw.Parameters[bv.axad(36886)].Value = this.arhi[iMaxRec][bv.axad(36886)];
                            try
                            {
                                if (this.arel)
                                {
                                    rowsAffected = this.arcw.ExecuteNonQuery();
                                }
                            }
                            catch (Exception ex)
                            {
                                this.RollbackWithMessage(ex.Message);
                            }
                            if ((rowsAffected == 0))
                            {
                                while ((rowsAffected == 0) && this.arel)
                                {
                                    this.arcx.Parameters[bv.axad(36886)].Value = this.arhi[iMaxRec][bv.axad(36886)];
                                    this.ards = this.arcx.ExecuteReader();
                                    while (this.ards.Read())
                                    {
                                        try
                                        {
                                            lotQuantity = double.Parse(this.ards[bv.axad(57592)].ToString());
                                        }
                                        catch
                                        {
                                            lotQuantity = 0;
                                        }
                                        try
                                        {
                                            lotUsed = double.Parse(this.ards[bv.axad(50447)].ToString());
                                        }
                                        catch
                                        {
                                            lotUsed = 0;
                                        }
                                    }
                                    this.ards.Close();
                                    available = Math.Round((lotQuantity - lotUsed), FrmMain.piDecimalC);
                                    if ((available > remaining))
                                    {
                                        available = remaining;
                                    }
                                    this.arcw.Parameters[bv.axad(49237)].Value = available;
                                    this.arcw.Parameters[bv.axad(49231)].Value = available;
                                    this.arcw.Parameters[bv.axad(36886)].Value = this.arhi[iMaxRec][bv.axad(36886)];
                                    try
                                    {
                                        if (this.arel)
                                        {
                                            rowsAffected = this.arcw.ExecuteNonQuery();
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        this.RollbackWithMessage(ex.Message);
                                    }
                                    if ((rowsAffected == 0) && this.arel)
                                    {
                                        this.RollbackWithMessage(FrmMain.GetWord(bv.axad(64275)) + bv.axad(64276) + itemId);
                                    }
                                }
                                totalCost = totalCost + Math.Round(available * lotCost, FrmMain.piDecimalC);
                            }
                            else
                            {
                                totalCost = totalCost + Math.Round(remaining * lotCost, FrmMain.piDecimalC);
                            }
                            remaining = Math.Round(remaining - available, FrmMain.piDecimalC);
                            if ((remaining <= 0))
                            {
                                break;
                            }
                            continue;
                        }
                        this.arcw.Parameters[bv.axad(49237)].Value = available;
                        this.arcw.Parameters[bv.axad(49231)].Value = available;
                        this.arcw.Parameters[bv.axad(36886)].Value = this.arhi[iMaxRec][bv.axad(36886)];
                        try
                        {
                            if (this.arel)
                            {
                                rowsAffected = this.arcw.ExecuteNonQuery();
                            }
                        }
                        catch (Exception ex)
                        {
                            this.RollbackWithMessage(ex.Message);
                        }
                        if ((rowsAffected == 0))
                        {
                            while ((rowsAffected == 0) && this.arel)
                            {
                                this.arcx.Parameters[bv.axad(36886)].Value = this.arhi[iMaxRec][bv.axad(36886)];
                                this.ards = this.arcx.ExecuteReader();
                                while (this.ards.Read())
                                {
                                    try
                                    {
                                        lotQuantity = double.Parse(this.ards[bv.axad(57592)].ToString());
                                    }
                                    catch
                                    {
                                        lotQuantity = 0;
                                    }
                                    try
                                    {
                                        lotUsed = double.Parse(this.ards[bv.axad(50447)].ToString());
                                    }
                                    catch
                                    {
                                        lotUsed = 0;
                                    }
                                }
                                this.ards.Close();
                                available = Math.Round((lotQuantity - lotUsed), FrmMain.piDecimalC);
                                if ((available > remaining))
                                {
                                    available = remaining;
                                }
                                this.arcw.Parameters[bv.axad(49237)].Value = available;
                                this.arcw.Parameters[bv.axad(49231)].Value = available;
                                this.arcw.Parameters[bv.axad(36886)].Value = this.arhi[iMaxRec][bv.axad(36886)];
                                try
                                {
                                    if (this.arel)
                                    {
                                        rowsAffected = this.arcw.ExecuteNonQuery();
                                    }
                                }
                                catch (Exception ex)
                                {
                                    this.RollbackWithMessage(ex.Message);
                                }
                                if ((rowsAffected == 0) && this.arel)
                                {
                                    this.RollbackWithMessage(FrmMain.GetWord(bv.axad(64275)) + bv.axad(64276) + itemId);
                                }
                            }
                        }
                        try
                        {
                            // The cost is re-read per lot, so each part taken is priced at its own
                            // lot.
                            lotCost = ((double)(this.arhi[iMaxRec][bv.axad(33032)]));
                        }
                        catch
                        {
                            lotCost = 0;
                        }
                        totalCost = totalCost + Math.Round(available * lotCost, FrmMain.piDecimalC);
                        remaining = Math.Round(remaining - available, FrmMain.piDecimalC);
                        if ((remaining <= 0))
                        {
                            break;
                        }
                    }
                    // Unlike the forward walk, any shortfall here aborts, whatever
                    // FrmMain.pbZeroStock holds.
                    if ((remaining > 0))
                    {
                        this.arel = false;
                        FrmMain.pTransaction.Rollback();
                        MessageBox.Show(FrmMain.GetWord(bv.axad(64275)) + bv.axad(64276) + itemId, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                    else
                    {
                        this.arck.CommandText = bv.axad(57905);
                        // As in the forward walk, this is the cost of the last lot visited.
                        this.arck.Parameters[bv.axad(33032)].Value = lotCost;
                        if ((stockQuantity == quantity))
                        {
                            this.arck.Parameters[bv.axad(50677)].Value = stockValue;
                            this.arck.Parameters[bv.axad(50684)].Value = stockAltQuantity;
                            if ((stockValue > 0))
                            {
                                totalCost = stockValue;
                            }
                        }
                        else
                        {
                            this.arck.Parameters[bv.axad(50677)].Value = totalCost;
                            this.arck.Parameters[bv.axad(50684)].Value = Math.Round(stockAltQuantity - altQuantity, FrmMain.piDecimalC);
                        }
                        this.arck.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                        // The two cost parameters are the reverse of the forward walk: there
                        // lotCost goes to 50638 and 0 goes to 50631.
                        this.arck.Parameters[bv.axad(50638)].Value = 0;
                        this.arck.Parameters[bv.axad(50631)].Value = lotCost;
                        this.arck.Parameters[bv.axad(4160)].Value = quantity;
                        this.arck.Parameters[bv.axad(33151)].Value = quantity;
                        this.arck.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                        this.arck.Parameters[bv.axad(4542)].Value = itemId;
                        try
                        {
                            if (this.arel)
                            {
                                rowsAffected = this.arck.ExecuteNonQuery();
                            }
                        }
                        catch (Exception ex)
                        {
                            this.RollbackWithMessage(ex.Message);
                        }
                        // This tests arel so that a transaction already rolled back above is not
                        // rolled back a second time.
                        if ((this.arel && rowsAffected == 0))
                        {
                            this.arel = false;
                            FrmMain.pTransaction.Rollback();
                            MessageBox.Show(FrmMain.GetWord(bv.axad(64275)) + bv.axad(64276) + itemId, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.RollbackWithMessage(ex.Message);
            }
            // arfi receives totalCost on every path, including after a rollback or a shortfall. In
            // those cases it holds only the cost gathered so far.
            this.arfi = totalCost;
        }
    }
}
