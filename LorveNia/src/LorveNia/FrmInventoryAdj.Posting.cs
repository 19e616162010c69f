/*
 * Works out and posts the cost of a stock adjustment for one item. All writes go through commands
 * bound to FrmMain.pTransaction. ComputeItemCost reads the item's stock row and purchase log,
 * spreads the adjusted units over log records, writes their usage counts and the item's new cost
 * fields, and leaves the result in sngCostTotal. PostJournal must run after it, because it turns
 * that cost into two lines. UpdateLocationStock and SaveDetails update or insert per-location and
 * per-detail stock rows. Every write is gated by asbx, which AbortTransaction clears after rolling
 * back, so one failed write skips the rest.
 */
namespace LorveNia
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Odbc;
    using System.Windows.Forms;

    public partial class FrmInventoryAdj : MDIForm
    {
        /// <summary>
        /// Reads the item's stock totals and reloads its purchase log, then counts one use per
        /// matching log record for each purchase row. It writes those counts and the item's
        /// remaining quantity, amount and average cost, and stores the summed cost of the used
        /// records in sngCostTotal and sngCostAmtTotal. It returns early, with the transaction
        /// rolled back and both totals unchanged, when some purchase rows find no log record.
        /// </summary>
        private void ComputeItemCost(double quantity, string itemCode)
        {
            double unitCost = 0;
            double detailQuantity = 0;
            double totalCost = 0;
            // stockId stays -1 when the lookup returns no row, and that -1 is later passed to the
            // stock update.
            int stockId = -1;
            double stockQuantity = 0;
            double stockAmount = 0;
            // The lookup is keyed by item code only. If several rows come back, the values from
            // the last one read are kept; if none come back, quantity and amount stay 0.
            cmdPrintDO.Parameters[bv.axad(4542)].Value = itemCode;
            asbg = cmdPrintDO.ExecuteReader();
            while (asbg.Read())
            {
                try
                {
                    // A quantity or amount that does not parse keeps its value from the previous
                    // row, or 0 on the first row.
                    stockQuantity = double.Parse(asbg[bv.axad(4160)].ToString());
                }
                catch
                {
                }
                try
                {
                    stockAmount = double.Parse(asbg[bv.axad(33055)].ToString());
                }
                catch
                {
                }
                // The id parse is not wrapped, so a value that is not an integer throws out of the
                // method before the reader is closed.
                stockId = int.Parse(asbg[bv.axad(36886)].ToString());
            }
            // The reader is closed before the next command runs, since the loads below reuse the
            // same connection.
            asbg.Close();
            try
            {
                // dvPurchaseLog's count is checked before clearing the purchase log, which assumes dvPurchaseLog is
                // a view over PurchaseDetailLog.
                if (dvPurchaseLog.Count > 0)
                {
                    dsInventory.PurchaseDetailLog.Clear();
                }
                // The log table is reloaded for this item only. Load adds the reader's rows to
                // whatever the table still holds, which is why it is cleared first.
                cmdUpdateCategory2.Parameters[bv.axad(4542)].Value = itemCode;
                dsInventory.PurchaseDetailLog.Load(cmdUpdateCategory2.ExecuteReader());
            }
            catch (Exception ex)
            {
                // A failed reload only shows a message; the passes below then run over whatever
                // the log table holds.
                MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
            int index;
            // First pass: for each row in dvPurchase, look for a matching record in dvPurchaseLog. If one exists,
            // mark the dvPurchase row and add one to the counter on the first match, treating a null or
            // non-double counter as zero.
            for (index = 0; index < dvPurchase.Count; index++)
            {
                // The log view is narrowed to records matching the current purchase row's key
                // value, so the match test only sees that row's records.
                dvPurchaseLog.RowFilter = string.Format(bv.axad(60836), dvPurchase[index][bv.axad(40268)]);
                if (dvPurchaseLog.Count > 0)
                {
                    dvPurchase[index][bv.axad(60527)] = true;
                    double count = 0;
                    try
                    {
                        count = (double) dvPurchaseLog[0][bv.axad(60844)];
                    }
                    catch
                    {
                    }
                    dvPurchaseLog[0][bv.axad(60844)] = count + 1;
                }
            }
            // Second pass: only rows the first pass left unmarked stay visible. Each one takes one
            // more unit from the first dvPurchaseLog record that passes the fixed filter.
            dvPurchase.RowFilter = bv.axad(60517);
            // row is declared outside the loop because the loop body resets it to restart the
            // scan.
            int row;
            for (row = 0; row < dvPurchase.Count; row++)
            {
                // This filter does not depend on the purchase row, so every remaining row competes
                // for the same first log record that passes it.
                dvPurchaseLog.RowFilter = bv.axad(60479);
                if (dvPurchaseLog.Count > 0)
                {
                    dvPurchase[row][bv.axad(60527)] = true;
                    double count = 0;
                    try
                    {
                        count = (double) dvPurchaseLog[0][bv.axad(60844)];
                    }
                    catch
                    {
                    }
                    dvPurchaseLog[0][bv.axad(60844)] = count + 1;
                    // Setting row to -1 makes the loop continue at index 0 after the increment, so
                    // the scan starts again over whatever rows the filtered purchase view still
                    // shows.
                    row = -1;
                }
            }
            // Any purchase row still visible means no log record could take its unit. The whole
            // adjustment is abandoned and the method leaves without touching sngCostTotal.
            if (dvPurchase.Count > 0)
            {
                // Both filters are cleared first so later code sees the full views.
                dvPurchase.RowFilter = "";
                dvPurchaseLog.RowFilter = "";
                // Clearing asbx here makes every later guarded write in this posting a no-op.
                asbx = false;
                FrmMain.pTransaction.Rollback();
                MessageBox.Show(FrmMain.GetWord(bv.axad(64275)) + bv.axad(64276) + itemCode, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }
            dvPurchase.RowFilter = "";
            // The log view now shows the records to post. Each record's usage count is written
            // back against its id, and its unit cost times that count is added to totalCost.
            dvPurchaseLog.RowFilter = bv.axad(60637);
            double usedCount = 0;
            try
            {
                for (int i = 0; i < dvPurchaseLog.Count; i++)
                {
                    try
                    {
                        // A null or non-double cost counts as 0 for this record only.
                        unitCost = (double) dvPurchaseLog[i][bv.axad(33032)];
                    }
                    catch
                    {
                        unitCost = 0;
                    }
                    try
                    {
                        detailQuantity = (double) dvPurchaseLog[i][bv.axad(50447)];
                    }
                    catch
                    {
                        detailQuantity = 0;
                    }
                    try
                    {
                        // If the count cannot be cast, usedCount keeps the value from the previous
                        // record, or 0 for the first one.
                        usedCount = (double) dvPurchaseLog[i][bv.axad(60844)];
                    }
                    catch
                    {
                    }
                    // Records whose quantity reads as zero, or fails to cast, get a different
                    // statement from those with a quantity, but both take the same three
                    // parameters.
                    if (detailQuantity == 0)
                    {
                        cmdDeleteInventoryAdjDtl.CommandText = bv.axad(60617);
                    }
                    else
                    {
                        cmdDeleteInventoryAdjDtl.CommandText = bv.axad(60560);
                    }
                    cmdDeleteInventoryAdjDtl.Parameters[bv.axad(49237)].Value = usedCount;
                    // The second parameter is always written as 0 here, whatever the record held.
                    cmdDeleteInventoryAdjDtl.Parameters[bv.axad(49231)].Value = 0;
                    cmdDeleteInventoryAdjDtl.Parameters[bv.axad(36886)].Value = dvPurchaseLog[i][bv.axad(36886)];
                    try
                    {
                        // Writes run only while asbx holds, so after any earlier failure this loop
                        // just totals costs.
                        if (asbx)
                        {
                            cmdDeleteInventoryAdjDtl.ExecuteNonQuery();
                        }
                    }
                    catch (Exception ex)
                    {
                        dvPurchaseLog.RowFilter = "";
                        // After an abort the loop still runs to the end. The remaining writes are
                        // skipped by asbx, but totalCost keeps growing.
                        AbortTransaction(ex.Message);
                    }
                    // Each step rounds to piDecimalC places with the pMRound mode. For example, a
                    // total of 7.5 plus a count of 3 at cost 2.5 gives 15.
                    totalCost = Convert.ToDouble(Math.Round(Convert.ToDecimal(totalCost + usedCount * unitCost), FrmMain.piDecimalC, FrmMain.pMRound));
                }
                // This one statement updates the item's stock row in both branches below; only the
                // values differ.
                cmdListPriceLT.CommandText = bv.axad(60696);
                // The equality test is exact. Only when the adjustment takes the whole stock
                // quantity are all five fields zeroed. Otherwise the remainder is worked out
                // below.
                if (stockQuantity == quantity)
                {
                    cmdListPriceLT.Parameters[bv.axad(50663)].Value = 0;
                    cmdListPriceLT.Parameters[bv.axad(50576)].Value = 0;
                    cmdListPriceLT.Parameters[bv.axad(4160)].Value = 0;
                    cmdListPriceLT.Parameters[bv.axad(33055)].Value = 0;
                    cmdListPriceLT.Parameters[bv.axad(50631)].Value = 0;
                    // Taking the whole recorded amount as the cost means the stock value drops to
                    // exactly zero along with the quantity. A non-positive amount leaves the
                    // summed log cost in place.
                    if (stockAmount > 0)
                    {
                        totalCost = stockAmount;
                    }
                }
                else
                {
                    double averageCost = 0;
                    double remainingAmount = 0;
                    double remainingQuantity = 0;
                    // The new average cost is the remaining amount divided by the remaining
                    // quantity. For example, amount 100 less cost 30 leaves 70, and quantity 10
                    // less 3 leaves 7, giving an average of 10. If the remaining quantity rounds to
                    // zero but did not match exactly, the average is set to 0 instead of dividing.
                    remainingAmount = Convert.ToDouble(Math.Round(Convert.ToDecimal(stockAmount - totalCost), FrmMain.piDecimal, FrmMain.pMRound));
                    remainingQuantity = Convert.ToDouble(Math.Round(Convert.ToDecimal(stockQuantity - quantity), FrmMain.piDecimalC, FrmMain.pMRound));
                    averageCost = remainingQuantity == 0 ? 0 : Convert.ToDouble(Math.Round(Convert.ToDecimal(remainingAmount / remainingQuantity), FrmMain.piDecimalC, FrmMain.pMRound));
                    cmdListPriceLT.Parameters[bv.axad(50663)].Value = averageCost;
                    cmdListPriceLT.Parameters[bv.axad(50576)].Value = averageCost;
                    cmdListPriceLT.Parameters[bv.axad(4160)].Value = remainingQuantity;
                    cmdListPriceLT.Parameters[bv.axad(33055)].Value = remainingAmount;
                    // The last unit cost read in the detail loop is stored. It stays 0 if dvPurchaseLog had
                    // no rows.
                    cmdListPriceLT.Parameters[bv.axad(50631)].Value = unitCost;
                }
                // The writer, timestamp and stock id are set for both branches; stockId is -1 when
                // no stock row was found.
                cmdListPriceLT.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                cmdListPriceLT.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                cmdListPriceLT.Parameters[bv.axad(36886)].Value = stockId;
                try
                {
                    if (asbx)
                    {
                        cmdListPriceLT.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    // The log filter is cleared before the abort so the view is not left narrowed.
                    dvPurchaseLog.RowFilter = "";
                    AbortTransaction(ex.Message);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
            // Both fields always receive the final cost, including after an error that only showed
            // a message. PostJournal reads sngCostTotal for the journal amount.
            sngCostTotal = totalCost;
            sngCostAmtTotal = totalCost;
            // Cleared so the log view is unfiltered for later callers.
            dvPurchaseLog.RowFilter = "";
        }

        /// <summary>
        /// Brings one item's stock row at one location up to date. If the row exists, it is updated
        /// using its old quantity and amount plus this adjustment's quantity and amount. If no row
        /// exists, one is inserted with the quantity and amount negated.
        /// </summary>
        private void UpdateLocationStock(double quantity, double amount, string location, string itemCode)
        {
            double oldQuantity = 0;
            double oldAmount = 0;
            int stockId = 0;
            bool isNew = true;
            // The lookup is keyed by item code and location, and only the first row returned is
            // used.
            cmdMasterProduct.Parameters[bv.axad(4542)].Value = itemCode;
            cmdMasterProduct.Parameters[bv.axad(18279)].Value = location;
            asbg = cmdMasterProduct.ExecuteReader();
            if (asbg.Read())
            {
                try
                {
                    oldQuantity = double.Parse(asbg[bv.axad(4160)].ToString());
                }
                catch
                {
                    oldQuantity = 0;
                }
                try
                {
                    oldAmount = double.Parse(asbg[bv.axad(33151)].ToString());
                }
                catch
                {
                    oldAmount = 0;
                }
                try
                {
                    // If the id does not parse, stockId stays 0 and the update below still runs
                    // with it.
                    stockId = int.Parse(asbg[bv.axad(36886)].ToString());
                }
                catch
                {
                }
                // Any row found, even one whose fields failed to parse, counts as existing and
                // leads to an update rather than an insert.
                isNew = false;
            }
            asbg.Close();
            if (!isNew)
            {
                // With no quantity left at the location, both old values are passed as 0, so any
                // leftover old amount is not carried into the update.
                if (oldQuantity == 0)
                {
                    cmdUpdateInventoryAdj.Parameters[bv.axad(33151)].Value = 0;
                    cmdUpdateInventoryAdj.Parameters[bv.axad(51038)].Value = quantity;
                    cmdUpdateInventoryAdj.Parameters[bv.axad(51031)].Value = 0;
                    cmdUpdateInventoryAdj.Parameters[bv.axad(51020)].Value = amount;
                }
                else
                {
                    cmdUpdateInventoryAdj.Parameters[bv.axad(33151)].Value = oldQuantity;
                    cmdUpdateInventoryAdj.Parameters[bv.axad(51038)].Value = quantity;
                    cmdUpdateInventoryAdj.Parameters[bv.axad(51031)].Value = oldAmount;
                    cmdUpdateInventoryAdj.Parameters[bv.axad(51020)].Value = amount;
                }
                cmdUpdateInventoryAdj.Parameters[bv.axad(4542)].Value = itemCode;
                cmdUpdateInventoryAdj.Parameters[bv.axad(18279)].Value = location;
                cmdUpdateInventoryAdj.Parameters[bv.axad(36886)].Value = stockId;
                try
                {
                    if (asbx)
                    {
                        cmdUpdateInventoryAdj.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    AbortTransaction(ex.Message);
                }
            }
            else
            {
                // The insert command is attached to the current transaction only once per form
                // instance, tracked by bInTransaction. If pTransaction is replaced later, this command keeps
                // the earlier transaction.
                if (!bInTransaction)
                {
                    cmdCommon.Transaction = FrmMain.pTransaction;
                }
                bInTransaction = true;
                // The new row stores the adjustment negated. For example, quantity 5 and amount 50
                // insert -5 and -50.
                cmdCommon.Parameters[bv.axad(4160)].Value = quantity * -1;
                cmdCommon.Parameters[bv.axad(33151)].Value = amount * -1;
                cmdCommon.Parameters[bv.axad(4542)].Value = itemCode;
                cmdCommon.Parameters[bv.axad(18279)].Value = location;
                try
                {
                    if (asbx)
                    {
                        cmdCommon.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    AbortTransaction(ex.Message);
                }
            }
        }

        /// <summary>
        /// Posts two balanced journal lines, one per account, for the amount in sngCostTotal rounded to
        /// piDecimal places. When rbPurChgNa is checked, the item account, or the default ascn/asco if it
        /// is empty, takes the second amount column and the selected counter account takes the
        /// first. The other adjustment type reverses these sides.
        /// </summary>
        private void PostJournal()
        {
            string accountCode;
            string adjustType;
            string counterAccount = "";
            string counterAccountName = "";
            // The journal command is bound to the current transaction on every call, unlike the
            // stock insert command.
            cmdInsertInventoryAdjDtl.Transaction = FrmMain.pTransaction;
            string memo = txtExcRate.Text;
            // Math.Round(double, int) rounds halves to even, so 0.125 at two places gives 0.12.
            // sngCostTotal must already have been set by ComputeItemCost.
            double amount = Math.Round(sngCostTotal, FrmMain.piDecimal);
            DateTime date = dteAdjDate.Value.Date;
            // The item account comes from the record at the current position of the asek binding,
            // so the right row must be selected before posting.
            drvInventoryAdj = (DataRowView)BindingContext[asek].Current;
            // A blank account code falls back to ascn and asco in both branches below.
            accountCode = drvInventoryAdj[bv.axad(19815)].ToString().Trim();
            try
            {
                // The counter account name is looked up from the selected account code. A
                // null selection leaves both as empty strings.
                counterAccount = comboTaxCode.SelectedValue.ToString();
                counterAccountName = FrmMain.GetAccountName(counterAccount);
            }
            catch
            {
            }
            if (rbPurChgNa.Checked)
            {
                // The adjustment type text written on both lines is the caption of the checked
                // radio button.
                adjustType = rbPurChgNa.Text;
                cmdInsertInventoryAdjDtl.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                cmdInsertInventoryAdjDtl.Parameters[bv.axad(61266)].Value = bv.axad(33019);
                cmdInsertInventoryAdjDtl.Parameters[bv.axad(49763)].Value = date;
                if (string.IsNullOrEmpty(accountCode))
                {
                    cmdInsertInventoryAdjDtl.Parameters[bv.axad(61259)].Value = ascn;
                    cmdInsertInventoryAdjDtl.Parameters[bv.axad(61249)].Value = asco;
                }
                else
                {
                    cmdInsertInventoryAdjDtl.Parameters[bv.axad(61259)].Value = accountCode;
                    cmdInsertInventoryAdjDtl.Parameters[bv.axad(61249)].Value = FrmMain.GetAccountName(accountCode);
                }
                cmdInsertInventoryAdjDtl.Parameters[bv.axad(61311)].Value = adjustType;
                // On this line the amount goes in the second column and 0 in the first; the
                // counter line below swaps them so the two lines balance.
                cmdInsertInventoryAdjDtl.Parameters[bv.axad(61281)].Value = 0;
                cmdInsertInventoryAdjDtl.Parameters[bv.axad(61289)].Value = amount;
                cmdInsertInventoryAdjDtl.Parameters[bv.axad(42904)].Value = memo;
                cmdInsertInventoryAdjDtl.Parameters[bv.axad(20400)].Value = ascm;
                cmdInsertInventoryAdjDtl.Parameters[bv.axad(18393)].Value = "";
                cmdInsertInventoryAdjDtl.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                try
                {
                    if (asbx)
                    {
                        cmdInsertInventoryAdjDtl.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    AbortTransaction(ex.Message);
                }
                // The same command object is reused, so every parameter is set again before the
                // second execute, not just the ones that change.
                cmdInsertInventoryAdjDtl.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                cmdInsertInventoryAdjDtl.Parameters[bv.axad(61266)].Value = bv.axad(33019);
                cmdInsertInventoryAdjDtl.Parameters[bv.axad(49763)].Value = date;
                cmdInsertInventoryAdjDtl.Parameters[bv.axad(61259)].Value = counterAccount;
                cmdInsertInventoryAdjDtl.Parameters[bv.axad(61249)].Value = counterAccountName;
                cmdInsertInventoryAdjDtl.Parameters[bv.axad(61311)].Value = adjustType;
                cmdInsertInventoryAdjDtl.Parameters[bv.axad(61281)].Value = amount;
                cmdInsertInventoryAdjDtl.Parameters[bv.axad(61289)].Value = 0;
                cmdInsertInventoryAdjDtl.Parameters[bv.axad(42904)].Value = memo;
                cmdInsertInventoryAdjDtl.Parameters[bv.axad(20400)].Value = ascm;
                cmdInsertInventoryAdjDtl.Parameters[bv.axad(18393)].Value = "";
                cmdInsertInventoryAdjDtl.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                try
                {
                    if (asbx)
                    {
                        cmdInsertInventoryAdjDtl.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    AbortTransaction(ex.Message);
                }
            }
            else
            {
                // Any state other than rbPurChgNa checked lands here, including neither button
                // checked.
                adjustType = rbPurChg.Text;
                cmdInsertInventoryAdjDtl.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                cmdInsertInventoryAdjDtl.Parameters[bv.axad(61266)].Value = bv.axad(33019);
                cmdInsertInventoryAdjDtl.Parameters[bv.axad(49763)].Value = date;
                // Here the counter account line is written first, with the amount in the second
                // column.
                cmdInsertInventoryAdjDtl.Parameters[bv.axad(61259)].Value = counterAccount;
                cmdInsertInventoryAdjDtl.Parameters[bv.axad(61249)].Value = counterAccountName;
                cmdInsertInventoryAdjDtl.Parameters[bv.axad(61311)].Value = adjustType;
                cmdInsertInventoryAdjDtl.Parameters[bv.axad(61281)].Value = 0;
                cmdInsertInventoryAdjDtl.Parameters[bv.axad(61289)].Value = amount;
                cmdInsertInventoryAdjDtl.Parameters[bv.axad(42904)].Value = memo;
                cmdInsertInventoryAdjDtl.Parameters[bv.axad(20400)].Value = ascm;
                cmdInsertInventoryAdjDtl.Parameters[bv.axad(18393)].Value = "";
                cmdInsertInventoryAdjDtl.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                try
                {
                    if (asbx)
                    {
                        cmdInsertInventoryAdjDtl.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    AbortTransaction(ex.Message);
                }
                cmdInsertInventoryAdjDtl.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                cmdInsertInventoryAdjDtl.Parameters[bv.axad(61266)].Value = bv.axad(33019);
                cmdInsertInventoryAdjDtl.Parameters[bv.axad(49763)].Value = date;
                // The item account line comes second in this branch and takes the amount in the
                // first column.
                if (string.IsNullOrEmpty(accountCode))
                {
                    cmdInsertInventoryAdjDtl.Parameters[bv.axad(61259)].Value = ascn;
                    cmdInsertInventoryAdjDtl.Parameters[bv.axad(61249)].Value = asco;
                }
                else
                {
                    cmdInsertInventoryAdjDtl.Parameters[bv.axad(61259)].Value = accountCode;
                    cmdInsertInventoryAdjDtl.Parameters[bv.axad(61249)].Value = FrmMain.GetAccountName(accountCode);
                }
                cmdInsertInventoryAdjDtl.Parameters[bv.axad(61311)].Value = adjustType;
                cmdInsertInventoryAdjDtl.Parameters[bv.axad(61281)].Value = amount;
                cmdInsertInventoryAdjDtl.Parameters[bv.axad(61289)].Value = 0;
                cmdInsertInventoryAdjDtl.Parameters[bv.axad(42904)].Value = memo;
                cmdInsertInventoryAdjDtl.Parameters[bv.axad(20400)].Value = ascm;
                cmdInsertInventoryAdjDtl.Parameters[bv.axad(18393)].Value = "";
                cmdInsertInventoryAdjDtl.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                try
                {
                    if (asbx)
                    {
                        cmdInsertInventoryAdjDtl.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    AbortTransaction(ex.Message);
                }
            }
        }

        /// <summary>
        /// Any key except Enter and Escape marks the form as edited, but only when neither flgEdit nor
        /// flgNew is set.
        /// </summary>
        private void Field_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!flgEdit && !flgNew && e.KeyChar != '\r' && e.KeyChar != '\x1b')
            {
                ClearEntry();
                flgInformation = true;
            }
        }

        /// <summary>
        /// Delete marks the form as edited under the same conditions as a typed key. Down or Return
        /// moves focus forward through the tab order, and Up moves it back. With flgEdit or flgNew
        /// set, Delete falls through and does nothing.
        /// </summary>
        private void Field_KeyDown(object sender, KeyEventArgs e)
        {
            if (!flgEdit && !flgNew && e.KeyCode == Keys.Delete)
            {
                ClearEntry();
                flgInformation = true;
            }
            else if (e.KeyCode == Keys.Down | e.KeyCode == Keys.Return)
            {
                ProcessTabKey(true);
            }
            else if (e.KeyCode == Keys.Up)
            {
                ProcessTabKey(false);
            }
        }

        /// <summary>
        /// Sets the caption and which discount fields are editable for the chosen adjustment type.
        /// When a record is current and ascr holds one of two values, it also switches between the
        /// plain date label and the date and currency editors.
        /// </summary>
        private void AdjustType_CheckedChanged(object sender, EventArgs e)
        {
            if (rbPurChgNa.Checked)
            {
                asgc.Text = FrmMain.GetWord(bv.axad(502717));
                txtADis.Enabled = true;
                // txtTotal can only be edited when the percentage option is checked.
                if (chkADisPer.Checked)
                {
                    txtTotal.Enabled = true;
                }
                else
                {
                    txtTotal.Enabled = false;
                }
            }
            else if (rbPurChg.Checked)
            {
                asgc.Text = FrmMain.GetWord(bv.axad(671676));
                txtADis.Enabled = false;
                txtTotal.Enabled = false;
            }
            int position = BindingContext[asek].Position;
            // The method stops here when there is no current record or ascr matches neither value;
            // the controls below keep their last visibility.
            if (position == -1 || !(ascr == bv.axad(33088)) && !(ascr == bv.axad(33145)))
            {
                return;
            }
            if (rbPurChg.Checked)
            {
                lblACDate.Visible = true;
                dteACDate.Visible = false;
                mtxtACur.Visible = false;
                lblACur.Visible = false;
                return;
            }
            lblACur.Text = FrmMain.GetWord(bv.axad(31215));
            mtxtACur.Visible = true;
            lblACur.Visible = true;
            dteACDate.Visible = true;
            lblACDate.Visible = false;
        }

        /// <summary>
        /// asbx is cleared before the rollback, so every later guarded write is skipped even if the
        /// rollback itself fails.
        /// </summary>
        private void AbortTransaction(string message)
        {
            asbx = false;
            try
            {
                // Any exception from Rollback, such as one from a transaction that has already
                // completed, is ignored so the message is still shown.
                FrmMain.pTransaction.Rollback();
            }
            catch
            {
            }
            MessageBox.Show(message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
        }

        private void Panel_Paint(object sender, PaintEventArgs e)
        {
            objGeneralPurpose.PaintTab(sender, e);
        }

        /// <summary>
        /// Reloads the adjustment log for the chosen date range on the standard connection, opening
        /// and closing it around the load. Load errors are ignored, and RefreshStatus runs either
        /// way.
        /// </summary>
        private void RefreshLog_Click(object sender, EventArgs e)
        {
            try
            {
                dsInventory.InventoryAdjLog.Clear();
            }
            catch
            {
            }
            // The time of day is stripped and one day is added, so a to-date of day N becomes
            // midnight at the start of day N+1 and the whole last day falls inside the range.
            DateTime dateTo = DateTime.Parse(dteLogTo.Value.ToShortDateString()).AddDays(1);
            cmdStockAccPeriod.Parameters[bv.axad(17551)].Value = DateTime.Parse(dteLogFrom.Value.ToShortDateString());
            cmdStockAccPeriod.Parameters[bv.axad(17541)].Value = dateTo;
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            try
            {
                dsInventory.InventoryAdjLog.Load(cmdStockAccPeriod.ExecuteReader());
            }
            catch
            {
            }
            // The connection is closed even if it was already open before this handler ran.
            FrmMain.ConnectionStd.Close();
            RefreshStatus();
        }

        /// <summary>
        /// Switches the form to detail entry for the current item. It sets column defaults so new
        /// detail rows inherit the item code, location and buttonEdit text, then narrows the detail
        /// view to that item.
        /// </summary>
        private void ShowDetailPanel()
        {
            entryMode = 3;
            RefreshToolbar(LorveNiaEnum.RefreshToolbarText.Detail);
            asfn.BringToFront();
            // Reading the row at the binding position assumes asek has a current record; a
            // position of -1 would fail here.
            curProdCode = asek[BindingContext[asek].Position][bv.axad(4542)].ToString().Trim();
            asfp.Table.Columns[bv.axad(36322)].DefaultValue = bv.axad(61354);
            asfp.Table.Columns[bv.axad(16602)].DefaultValue = 0;
            asfp.Table.Columns[bv.axad(4542)].DefaultValue = curProdCode;
            asfp.Table.Columns[bv.axad(18279)].DefaultValue = asek[BindingContext[asek].Position][bv.axad(18279)].ToString().Trim();
            asfp.Table.Columns[bv.axad(19073)].DefaultValue = buttonEdit.Text;
            // The item code goes through a replacement before it is joined into the filter
            // expression, so characters in the code do not break the expression.
            asfp.RowFilter = bv.axad(57456) + curProdCode.Replace(bv.axad(5791), bv.axad(57455)) + bv.axad(5791);
            // An item with no detail rows gets one default row, committed at once, so the grid
            // always has a row to edit.
            if (asfp.Count == 0)
            {
                BindingContext[asfp].AddNew();
                BindingContext[asfp].EndCurrentEdit();
            }
        }

        /// <summary>
        /// The grid's pending edit is committed before validating, so the typed value is included.
        /// A nonzero sum of detail quantities is then copied into txtAmount and the amounts are
        /// recalculated.
        /// </summary>
        private void DetailOk_Click(object sender, EventArgs e)
        {
            asgh.CloseEditor();
            asgh.UpdateCurrentRow();
            if (!ValidateDetails())
            {
                return;
            }
            double total = 0;
            double quantity = 0;
            for (int i = 0; i < asfp.Count; i++)
            {
                try
                {
                    quantity = (double) asfp[i][bv.axad(16602)];
                }
                catch
                {
                    quantity = 0;
                }
                // Quantities that cannot be cast count as 0. For example, rows of 2, 3 and an
                // empty cell give 5.
                total += quantity;
            }
            // A zero total leaves txtAmount as it was rather than overwriting it with 0.
            if (total != 0)
            {
                txtAmount.Text = total.ToString();
                txtAmount.Refresh();
            }
            CalculateAmounts();
            txtAmount.Focus();
        }

        /// <summary>
        /// Removes every detail row whose quantity is zero or not a double. It then sorts the rows
        /// and shows a message for each row whose two key columns match the previous row's.
        /// Duplicates make it return false; an empty set after removal returns true.
        /// </summary>
        private bool ValidateDetails()
        {
            bool valid = true;
            string lastKey = "";
            string lastSubKey = "";
            double quantity = 0;
            int i;
            for (i = 0; i < asfp.Count; i++)
            {
                try
                {
                    quantity = (double) asfp[i][bv.axad(16602)];
                }
                catch
                {
                    quantity = 0;
                }
                if (quantity == 0)
                {
                    // Removing a row shifts the ones after it, so i is reset to -1 and the scan
                    // restarts from the first row after the increment.
                    BindingContext[asfp].RemoveAt(i);
                    i = -1;
                }
            }
            if (asfp.Count == 0)
            {
                return valid;
            }
            asfp.Sort = bv.axad(61352);
            for (int row = 0; row < asfp.Count; row++)
            {
                // After sorting, duplicates sit next to each other, so comparing with the previous
                // row finds them all. For example, (A,1),(A,1),(B,1) flags the second row. The
                // non-short-circuit & evaluates both comparisons every time.
                if (lastKey == asfp[row][bv.axad(36322)].ToString().Trim() & lastSubKey == asfp[row][bv.axad(36280)].ToString().Trim())
                {
                    string[] parts = new string[] { FrmMain.GetWord(bv.axad(61020)), bv.axad(61014), lastKey, bv.axad(4589), lastSubKey };
                    MessageBox.Show(string.Concat(parts), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    valid = false;
                }
                else
                {
                    lastKey = asfp[row][bv.axad(36322)].ToString().Trim();
                    lastSubKey = asfp[row][bv.axad(36280)].ToString().Trim();
                }
            }
            // The sort is cleared so the view returns to its normal order for the grid.
            asfp.Sort = "";
            return valid;
        }

        /// <summary>
        /// Checks that the detail quantities for the current item add up to the quantity in
        /// txtAmount. The check is skipped, returning true, when there are no records, when the
        /// record's type column does not match one value, or when the amount is not a positive
        /// number.
        /// </summary>
        private bool ValidateDetailQuantity()
        {
            bool valid = true;
            double detailQuantity;
            double quantity;
            double total = 0;
            if (asek.Count <= 0)
            {
                return valid;
            }
            int position = BindingContext[asek].Position;
            if (!(asek[position][bv.axad(33108)].ToString() == bv.axad(33090)))
            {
                return valid;
            }
            try
            {
                quantity = double.Parse(txtAmount.Text);
            }
            catch
            {
                quantity = 0;
            }
            if (!(quantity > 0))
            {
                return valid;
            }
            string itemCode = asek[position][bv.axad(4542)].ToString();
            // The detail view is left filtered to this item when the method returns.
            asfp.RowFilter = bv.axad(57456) + itemCode.Replace(bv.axad(5791), bv.axad(57455)) + bv.axad(5791);
            for (int i = 0; i < asfp.Count; i++)
            {
                try
                {
                    detailQuantity = (double) asfp[i][bv.axad(16602)];
                }
                catch
                {
                    detailQuantity = 0;
                }
                total += detailQuantity;
            }
            // The test is exact. An amount of 10 passes with details 4 and 6 but fails with 4 and
            // 5, which shows a message naming the item.
            if (quantity != total)
            {
                valid = false;
                MessageBox.Show(FrmMain.GetWord(bv.axad(61002)) + bv.axad(57442) + itemCode + bv.axad(64276), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
            return valid;
        }

        /// <summary>
        /// Writes every detail row to its stock record in the current transaction. Existing records
        /// get their quantity increased by the row's quantity; missing ones are inserted with it.
        /// Rows whose quantity is not a double are skipped.
        /// </summary>
        private void SaveDetails()
        {
            // The filter is cleared so rows for every item are saved, not just the last item
            // viewed.
            asfp.RowFilter = "";
            if (asfp.Count > 0)
            {
                cmdPurgeData.Transaction = FrmMain.pTransaction;
                cmdMultiPage.Transaction = FrmMain.pTransaction;
            }
            bool insertReady = false;
            for (int i = 0; i < asfp.Count; i++)
            {
                double quantity;
                try
                {
                    quantity = (double) asfp[i][bv.axad(16602)];
                }
                catch
                {
                    continue;
                }
                double stockQuantity = 0;
                int stockId = 0;
                bool isNew = true;
                // The stock record is looked up by item code, the two detail key columns and
                // location, and only the first row returned is used.
                cmdPurgeData.Parameters[bv.axad(4542)].Value = asfp[i][bv.axad(4542)];
                cmdPurgeData.Parameters[bv.axad(36322)].Value = asfp[i][bv.axad(36322)];
                cmdPurgeData.Parameters[bv.axad(36280)].Value = asfp[i][bv.axad(36280)];
                cmdPurgeData.Parameters[bv.axad(18279)].Value = asfp[i][bv.axad(18279)];
                asbg = cmdPurgeData.ExecuteReader();
                if (asbg.Read())
                {
                    try
                    {
                        stockQuantity = double.Parse(asbg[bv.axad(4160)].ToString());
                    }
                    catch
                    {
                        stockQuantity = 0;
                    }
                    try
                    {
                        stockId = int.Parse(asbg[bv.axad(36886)].ToString());
                    }
                    catch (Exception ex)
                    {
                        // A failed id parse only shows a message; the record still counts as
                        // existing and is updated with id 0.
                        MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                    isNew = false;
                }
                asbg.Close();
                if (!isNew)
                {
                    // The new stock quantity is the stored quantity plus this row's quantity; for
                    // example, 8 stored and 2 adjusted gives 10.
                    cmdMultiPage.Parameters[bv.axad(33151)].Value = stockQuantity + quantity;
                    cmdMultiPage.Parameters[bv.axad(36886)].Value = stockId;
                    try
                    {
                        if (asbx)
                        {
                            cmdMultiPage.ExecuteNonQuery();
                        }
                    }
                    catch (Exception ex)
                    {
                        AbortTransaction(ex.Message);
                    }
                }
                else
                {
                    // insertReady is local, so the insert command is bound to the current
                    // transaction on the first insert of each call.
                    if (!insertReady)
                    {
                        cmdMasterCount.Transaction = FrmMain.pTransaction;
                    }
                    insertReady = true;
                    cmdMasterCount.Parameters[bv.axad(4160)].Value = quantity;
                    cmdMasterCount.Parameters[bv.axad(4542)].Value = asfp[i][bv.axad(4542)];
                    cmdMasterCount.Parameters[bv.axad(36322)].Value = asfp[i][bv.axad(36322)];
                    cmdMasterCount.Parameters[bv.axad(36280)].Value = asfp[i][bv.axad(36280)];
                    cmdMasterCount.Parameters[bv.axad(18279)].Value = asfp[i][bv.axad(18279)];
                    try
                    {
                        if (asbx)
                        {
                            cmdMasterCount.ExecuteNonQuery();
                        }
                    }
                    catch (Exception ex)
                    {
                        AbortTransaction(ex.Message);
                    }
                }
            }
        }
    }
}
