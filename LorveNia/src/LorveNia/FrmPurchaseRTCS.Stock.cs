/*
 * Takes returned stock off earlier receipt rows, works out the cost of what was taken, and posts
 * the matching journal entries. UpdateDT and UpdateDTBySeq load rows into
 * dsInventoryData.PurchaseDetailLog and write quantities per row through agwr; UpdateDT retries
 * through agwq when a write changes no row and then updates the item's totals through
 * cmdUpdateTransactionCost. SetCost writes amount and VAT for one stock item and transaction, and
 * PostJournal groups dvPurchaseDetail by account and writes ledger lines through cmdInsertLedger.
 * The methods share the dataReader field, the command objects and the saveSucceeded flag: every
 * ExecuteNonQuery here is skipped once saveSucceeded is false, and a shortfall rolls back
 * FrmMain.pTransaction.
 */
using System;
using System.Windows.Forms;
using System.Data.Odbc;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using DevExpress.XtraBars;
using DevExpress.XtraPrintingLinks;

namespace LorveNia
{
    public partial class FrmPurchaseRTCS : MDIForm
    {
        /// <summary>
        /// Takes the returned quantity dSub of one stock item off its earlier receipt rows and adds
        /// up the cost of what was taken. It then writes the new amount, FOB and cost figures back
        /// for the item. Cost methods 0, 1 and 3 take from the first row onward; any other method
        /// takes from the last row backward. No write is made once saveSucceeded is false, and a shortfall
        /// rolls back FrmMain.pTransaction.
        /// </summary>
        private void UpdateDT(double dSub, double dSubM, string sStock_id, string sTrans, int iTrans_SEQ)
        {
            // dStandardCost stays 0 unless the cost method is 3, and even then a Standard_Cost of
            // 0 makes the forward walk fall back to each row's orig_cost_amount.
            double dStandardCost = 0;
            double dCosting = 0;
            double dCost = 0;
            double dQty;
            double dCostingAmount = 0;
            double dTotalCost = 0;
            // dLogAmount and dLogCosting hold the latest values read back through agwq during a
            // retry.
            double dLogAmount = 0;
            double dLogCosting = 0;
            int iRows = 0;
            // dRemain is the part of dSub not yet taken; each row lowers it, and the walk stops
            // once it reaches zero or below. What is left after the loop decides whether the
            // return is short.
            double dRemain = dSub;
            int iCostMethod = 0;
            double dStockAmount = 0;
            // dStockAmount, dFOB and dStockCost are the item's totals; they decide which values go
            // into the final stock update.
            double dFOB = 0;
            double dStockCost = 0;
            double dStockStandard = 0;
            // agwf reads the item's totals. If it returns several rows the last one wins, and a
            // column that fails to parse keeps the value from an earlier row, or 0 if none had
            // one.
            agwf.Parameters[bv.axad(4542)].Value = sStock_id;
            // dataReader is a field shared with the other queries in this file, so this reader is
            // closed before the next query opens one.
            dataReader = agwf.ExecuteReader();
            while (dataReader.Read())
            {
                try
                {
                    dStockAmount = double.Parse(dataReader["Amount"].ToString());
                }
                catch
                {
                }
                try
                {
                    dFOB = double.Parse(dataReader["FOB"].ToString());
                }
                catch
                {
                }
                try
                {
                    dStockCost = double.Parse(dataReader["Cost"].ToString());
                }
                catch
                {
                }
                try
                {
                    dCosting = double.Parse(dataReader["Costing"].ToString());
                }
                catch
                {
                }
                try
                {
                    dStockStandard = double.Parse(dataReader["Standard_Cost"].ToString());
                }
                catch
                {
                }
            }
            dataReader.Close();
            // The cost method comes from the item's Pur_Cost_Method in dvInventory; an item not
            // found there, or a value that is not an integer, falls back to FrmMain.piCost.
            // Example: a blank Pur_Cost_Method makes int.Parse throw, so piCost is used.
            int iRow = dvInventory.Find(sStock_id);
            if (iRow != -1)
            {
                try
                {
                    iCostMethod = int.Parse(dvInventory[iRow]["Pur_Cost_Method"].ToString().Trim());
                }
                catch
                {
                    iCostMethod = FrmMain.piCost;
                }
                if (iCostMethod == 3)
                {
                    try
                    {
                        dStandardCost = dStockStandard;
                    }
                    catch
                    {
                    }
                }
            }
            else
            {
                iCostMethod = FrmMain.piCost;
            }
            try
            {
                if (ahec.Count > 0)
                    dsInventoryData.PurchaseDetailLog.Clear();
                // The row source is picked in order: a non-empty sTrans selects rows for the stock
                // item and that transaction, otherwise an iTrans_SEQ other than -1 selects by
                // sequence alone, otherwise every row for the stock item is read.
                if (!string.IsNullOrEmpty(sTrans))
                {
                    agwo.Parameters[bv.axad(4542)].Value = sStock_id;
                    agwo.Parameters[bv.axad(17936)].Value = sTrans;
                    dataReader = agwo.ExecuteReader();
                }
                else if (iTrans_SEQ != -1)
                {
                    agwp.Parameters["Transaction_SEQ"].Value = iTrans_SEQ;
                    dataReader = agwp.ExecuteReader();
                }
                else
                {
                    agwn.Parameters[bv.axad(4542)].Value = sStock_id;
                    dataReader = agwn.ExecuteReader();
                }
                // A load failure is swallowed and the method carries on with whatever rows were
                // loaded.
                try
                {
                    dsInventoryData.PurchaseDetailLog.Load(dataReader);
                }
                catch
                {
                }
                dataReader.Close();
            }
            catch (Exception ex)
            {
                // A failed query is shown but not counted as a shortfall in itself; the walk below
                // still runs.
                MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
            try
            {
                // Methods 0, 1 and 3 walk the rows from the first one on and share this loop;
                // inside it they differ only in where the unit cost comes from.
                if (iCostMethod == 0 | iCostMethod == 1 | iCostMethod == 3)
                {
                    for (int i = 0; i < ahec.Count; i++)
                    {
                        // Unit cost per row: method 0 uses the item's Costing figure for every
                        // row, method 3 uses Standard_Cost when it is above zero, and otherwise
                        // the row's own orig_cost_amount is used, or 0 when it cannot be cast to
                        // double.
                        if (iCostMethod == 0)
                            dCost = dCosting;
                        else if (iCostMethod == 3 && dStandardCost > 0.0)
                            dCost = dStandardCost;
                        else
                            try
                            {
                                dCost = (double)ahec[i]["orig_cost_amount"];
                            }
                            catch
                            {
                                dCost = 0;
                            }
                        try
                        {
                            // Costing_Amount is the part of the row already taken; a missing or
                            // non-double value counts as 0.
                            dCostingAmount = (double)ahec[i]["Costing_Amount"];
                        }
                        catch
                        {
                            dCostingAmount = 0;
                        }
                        // agwr's CommandText is switched per row on whether any of the row has
                        // been taken yet, so the same parameters go to one of two commands.
                        if (dCostingAmount == 0.0)
                            agwr.CommandText = "Purchase Wizard Cost to Other Inventory";
                        else
                            agwr.CommandText = "Purchase Wizard Cost to Other Other(-)";
                        // dQty is what the row still has open. Example: Amount 10 with
                        // Costing_Amount 4 leaves 6. A non-double Amount throws here and ends the
                        // method in the outer catch.
                        dQty = (double)ahec[i]["Amount"] - dCostingAmount;
                        // The row can cover all that is left, so only dRemain is taken from it,
                        // and the walk ends here once the write succeeds.
                        if (dRemain <= dQty)
                        {
                            agwr.Parameters[bv.axad(49237)].Value = dRemain;
                            agwr.Parameters[bv.axad(49231)].Value = dRemain;
                            // The row is addressed by the Transaction_SEQ of the loaded row.
                            agwr.Parameters["Transaction_SEQ"].Value = ahec[i]["Transaction_SEQ"];
                            try
                            {
                                // saveSucceeded gates every write here, and once it is false nothing more
                                // reaches the database.
                                if (saveSucceeded)
                                    iRows = agwr.ExecuteNonQuery();
                            }
                            catch (Exception ex2)
                            {
                                LogMessage(ex2.Message);
                            }
                            // No row was changed, so the row's current Amount and Costing_Amount
                            // are read again through agwq. The update is then repeated with the
                            // quantity open now, up to dRemain. If that changes no row either,
                            // the transaction is rolled back and saveSucceeded is cleared.
                            if (iRows == 0)
                            {
                                // The loop ends when a write changes a row or when saveSucceeded
                                // is cleared.
                                while (iRows == 0 && saveSucceeded)
                                {
                                    agwq.Parameters["Transaction_SEQ"].Value = ahec[i]["Transaction_SEQ"];
                                    dataReader = agwq.ExecuteReader();
                                    while (dataReader.Read())
                                    {
                                        try
                                        {
                                            // Parse failures here count as 0, unlike the first
                                            // read of the totals, where they keep the earlier
                                            // value.
                                            dLogAmount = double.Parse(dataReader["Amount"].ToString());
                                        }
                                        catch
                                        {
                                            dLogAmount = 0;
                                        }
                                        try
                                        {
                                            dLogCosting = double.Parse(dataReader["Costing_Amount"].ToString());
                                        }
                                        catch
                                        {
                                            dLogCosting = 0;
                                        }
                                    }
                                    dataReader.Close();
                                    // The open quantity is read again and capped at dRemain.
                                    // Example: Amount 10, Costing_Amount 7 and dRemain 5 give dQty
                                    // 3, so only 3 is written for this row.
                                    dQty = Math.Round(dLogAmount - dLogCosting, FrmMain.piDecimalC);
                                    if (dQty > dRemain)
                                        dQty = dRemain;
                                    agwr.Parameters[bv.axad(49237)].Value = dQty;
                                    agwr.Parameters[bv.axad(49231)].Value = dQty;
                                    agwr.Parameters["Transaction_SEQ"].Value = ahec[i]["Transaction_SEQ"];
                                    try
                                    {
                                        if (saveSucceeded)
                                            iRows = agwr.ExecuteNonQuery();
                                    }
                                    catch (Exception ex3)
                                    {
                                        LogMessage(ex3.Message);
                                    }

                                    // Only the first failure rolls back; clearing saveSucceeded
                                    // also ends this while loop.
                                    if (saveSucceeded && iRows == 0)
                                    {
                                        saveSucceeded = false;
                                        FrmMain.pTransaction.Rollback();
                                        MessageBox.Show(FrmMain.GetWord("This item") + " Quantity > 0 and Stock_id=" + sStock_id, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                    }
                                }
                                // After a retry, cost is charged only for the dQty actually
                                // written, which may be less than dRemain; the subtraction below
                                // leaves the rest for later rows.
                                dTotalCost += Math.Round(dQty * dCost, FrmMain.piDecimalC);
                            }
                            else
                            {
                                // On a first-try write the whole dRemain is charged at this row's
                                // unit cost.
                                dTotalCost += Math.Round(dRemain * dCost, FrmMain.piDecimalC);
                            }
                            // dQty is here either the row's full open quantity, at least dRemain,
                            // or the re-read amount capped at dRemain. Example: dRemain 2 against
                            // 4 open gives -2 and the walk stops; a retry that wrote 1 of 2 leaves
                            // 1 for the next row.
                            dRemain = Math.Round(dRemain - dQty, FrmMain.piDecimalC);
                            if (dRemain <= 0.0)
                                break;
                            continue;
                        }
                        // The row has less open than dRemain, so all of its open quantity is
                        // taken.
                        agwr.Parameters[bv.axad(49237)].Value = dQty;
                        agwr.Parameters[bv.axad(49231)].Value = dQty;
                        agwr.Parameters["Transaction_SEQ"].Value = ahec[i]["Transaction_SEQ"];
                        try
                        {
                            if (saveSucceeded)
                                iRows = agwr.ExecuteNonQuery();
                        }
                        catch (Exception ex4)
                        {
                            LogMessage(ex4.Message);
                        }
                        // Same retry as above; the re-read quantity is capped at dRemain in case
                        // the row now holds more than was left.
                        if (iRows == 0)
                            while (iRows == 0 && saveSucceeded)
                            {
                                agwq.Parameters["Transaction_SEQ"].Value = ahec[i]["Transaction_SEQ"];
                                dataReader = agwq.ExecuteReader();
                                while (dataReader.Read())
                                {
                                    try
                                    {
                                        dLogAmount = double.Parse(dataReader["Amount"].ToString());
                                    }
                                    catch
                                    {
                                        dLogAmount = 0;
                                    }
                                    try
                                    {
                                        dLogCosting = double.Parse(dataReader["Costing_Amount"].ToString());
                                    }
                                    catch
                                    {
                                        dLogCosting = 0;
                                    }
                                }
                                dataReader.Close();
                                dQty = Math.Round(dLogAmount - dLogCosting, FrmMain.piDecimalC);
                                if (dQty > dRemain)
                                    dQty = dRemain;
                                agwr.Parameters[bv.axad(49237)].Value = dQty;
                                agwr.Parameters[bv.axad(49231)].Value = dQty;
                                agwr.Parameters["Transaction_SEQ"].Value = ahec[i]["Transaction_SEQ"];
                                try
                                {
                                    if (saveSucceeded)
                                        iRows = agwr.ExecuteNonQuery();
                                }
                                catch (Exception ex5)
                                {
                                    LogMessage(ex5.Message);
                                }

                                if (saveSucceeded && iRows == 0)
                                {
                                    saveSucceeded = false;
                                    FrmMain.pTransaction.Rollback();
                                    MessageBox.Show(FrmMain.GetWord("This item") + " Quantity > 0 and Stock_id=" + sStock_id, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                }
                            }
                        // Method 1 reads orig_cost_amount again before charging; methods 0 and 3
                        // keep the dCost chosen at the top of the row.
                        if (iCostMethod == 1)
                            try
                            {
                                dCost = (double)ahec[i]["orig_cost_amount"];
                            }
                            catch
                            {
                                dCost = 0;
                            }
                        // Example under method 1, with dSub 5 over rows open 3 and 4 at costs 2
                        // and 3: the first row adds 3 × 2 = 6 and leaves dRemain 2; the second
                        // takes 2 in the branch above and adds 2 × 3 = 6, for a dTotalCost of 12.
                        dTotalCost += Math.Round(dQty * dCost, FrmMain.piDecimalC);
                        dRemain = Math.Round(dRemain - dQty, FrmMain.piDecimalC);
                        if (dRemain <= 0.0)
                            break;
                    }
                    // Anything left means the rows together held less than dSub; when
                    // FrmMain.pbZeroStock is set the shortfall is passed over and the item's
                    // totals are still written below.
                    if (dRemain > 0.0 & !FrmMain.pbZeroStock)
                    {
                        saveSucceeded = false;
                        try
                        {
                            // The rollback has its own try so that a failing rollback still
                            // reaches the message.
                            FrmMain.pTransaction.Rollback();
                        }
                        catch
                        {
                        }
                        MessageBox.Show(FrmMain.GetWord("This item") + " Quantity > 0 and Stock_id=" + sStock_id, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                    else
                    {
                        // Methods 0 and 3 send 0 for orig_cost_amount and dSub for the next value.
                        // Method 1 sends the dCost of the last row walked, and as the next value
                        // the item's stored Cost when dSub equals its stock Amount, or else
                        // dTotalCost.
                        if (iCostMethod == 0 | iCostMethod == 3)
                        {
                            // ODBC binds each ? by its position in the parameter list, not by
                            // name. The order in which cmdUpdateTransactionCost's parameters were added decides where
                            // each value lands.
                            cmdUpdateTransactionCost.CommandText = "Update Purchases_Transaction Set Cost_Amount= Round(Amount*?," + FrmMain.pszRoundMoney + ")-? Where Rec_id=?";
                            cmdUpdateTransactionCost.Parameters["orig_cost_amount"].Value = 0;
                            cmdUpdateTransactionCost.Parameters[bv.axad(50677)].Value = dSub;
                        }
                        else
                        {
                            cmdUpdateTransactionCost.CommandText = "Update Purchases_Transaction Set Cost_Amount= Round(Amount*?,2)-?, Costing_Amount=Round(Amount*?,2), Costing_Paid=1 Where Rec_id=?";
                            cmdUpdateTransactionCost.Parameters["orig_cost_amount"].Value = dCost;
                            // This is an exact comparison of two doubles; only an exact match
                            // sends the stored Cost instead of dTotalCost.
                            if (dStockAmount == dSub)
                                cmdUpdateTransactionCost.Parameters[bv.axad(50677)].Value = dStockCost;
                            else
                                cmdUpdateTransactionCost.Parameters[bv.axad(50677)].Value = dTotalCost;
                        }
                        // Returning the whole stock Amount sends 0 for this parameter; a part
                        // return sends dFOB less dSubM rounded to FrmMain.piDecimalC places, e.g.
                        // 100 and 30 give 70.
                        if (dStockAmount == dSub)
                        {
                            cmdUpdateTransactionCost.Parameters[bv.axad(50684)].Value = 0;
                            if (dStockCost > 0.0)
                                dTotalCost = dStockCost;
                        }
                        else
                        {
                            cmdUpdateTransactionCost.Parameters[bv.axad(50684)].Value = Math.Round(dFOB - dSubM, FrmMain.piDecimalC);
                        }
                        cmdUpdateTransactionCost.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                        cmdUpdateTransactionCost.Parameters[bv.axad(50638)].Value = dCost;
                        cmdUpdateTransactionCost.Parameters[bv.axad(50631)].Value = 0;
                        cmdUpdateTransactionCost.Parameters["Amount"].Value = dSub;
                        cmdUpdateTransactionCost.Parameters["FOB"].Value = dSub;
                        cmdUpdateTransactionCost.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                        cmdUpdateTransactionCost.Parameters[bv.axad(4542)].Value = sStock_id;
                        try
                        {
                            if (saveSucceeded)
                                iRows = cmdUpdateTransactionCost.ExecuteNonQuery();
                        }
                        catch (Exception ex6)
                        {
                            LogMessage(ex6.Message);
                        }
                        // A zero row count is excused only when FrmMain.pbZeroStock is set.
                        if (iRows == 0 & !FrmMain.pbZeroStock)
                        {
                            saveSucceeded = false;
                            FrmMain.pTransaction.Rollback();
                            saveSucceeded = false;
                            MessageBox.Show(FrmMain.GetWord("This item") + " Quantity > 0 and Stock_id=" + sStock_id, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        }
                    }
                }
                else
                {
                    // Every other cost method walks from the last row back to the first and always
                    // costs each row at its own orig_cost_amount.
                    int iLast = ahec.Count - 1;
                    for (int j = iLast; j >= 0; j--)
                    {
                        try
                        {
                            // A missing or non-double orig_cost_amount counts as 0.
                            dCost = (double)ahec[j]["orig_cost_amount"];
                        }
                        catch
                        {
                            dCost = 0;
                        }
                        try
                        {
                            dCostingAmount = (double)ahec[j]["Costing_Amount"];
                        }
                        catch
                        {
                            dCostingAmount = 0;
                        }
                        if (dCostingAmount == 0.0)
                            agwr.CommandText = "Purchase Wizard Cost to Other Inventory";
                        else
                            agwr.CommandText = "Purchase Wizard Cost to Other Other(-)";
                        // Open quantity of the row, as in the forward walk.
                        dQty = (double)ahec[j]["Amount"] - dCostingAmount;
                        // Same split as the forward walk: a row that covers dRemain ends the walk,
                        // otherwise its whole open quantity is taken.
                        if (dRemain <= dQty)
                        {
                            agwr.Parameters[bv.axad(49237)].Value = dRemain;
                            agwr.Parameters[bv.axad(49231)].Value = dRemain;
                            agwr.Parameters["Transaction_SEQ"].Value = ahec[j]["Transaction_SEQ"];
                            try
                            {
                                if (saveSucceeded)
                                    iRows = agwr.ExecuteNonQuery();
                            }
                            catch (Exception ex7)
                            {
                                LogMessage(ex7.Message);
                            }
                            if (iRows == 0)
                            {
                                while (iRows == 0 && saveSucceeded)
                                {
                                    agwq.Parameters["Transaction_SEQ"].Value = ahec[j]["Transaction_SEQ"];
                                    dataReader = agwq.ExecuteReader();
                                    while (dataReader.Read())
                                    {
                                        try
                                        {
                                            dLogAmount = double.Parse(dataReader["Amount"].ToString());
                                        }
                                        catch
                                        {
                                            dLogAmount = 0;
                                        }
                                        try
                                        {
                                            dLogCosting = double.Parse(dataReader["Costing_Amount"].ToString());
                                        }
                                        catch
                                        {
                                            dLogCosting = 0;
                                        }
                                    }
                                    dataReader.Close();
                                    // As in the forward walk, the re-read open quantity is capped
                                    // at dRemain and only that much is charged.
                                    dQty = Math.Round(dLogAmount - dLogCosting, FrmMain.piDecimalC);
                                    if (dQty > dRemain)
                                        dQty = dRemain;
                                    agwr.Parameters[bv.axad(49237)].Value = dQty;
                                    agwr.Parameters[bv.axad(49231)].Value = dQty;
                                    agwr.Parameters["Transaction_SEQ"].Value = ahec[j]["Transaction_SEQ"];
                                    try
                                    {
                                        if (saveSucceeded)
                                            iRows = agwr.ExecuteNonQuery();
                                    }
                                    catch (Exception ex8)
                                    {
                                        LogMessage(ex8.Message);
                                    }

                                    if (saveSucceeded && iRows == 0)
                                    {
                                        saveSucceeded = false;
                                        FrmMain.pTransaction.Rollback();
                                        MessageBox.Show(FrmMain.GetWord("This item") + " Quantity > 0 and Stock_id=" + sStock_id, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                    }
                                }
                                dTotalCost += Math.Round(dQty * dCost, FrmMain.piDecimalC);
                            }
                            else
                            {
                                dTotalCost += Math.Round(dRemain * dCost, FrmMain.piDecimalC);
                            }
                            // Same subtraction as the forward walk; a row that covered dRemain
                            // leaves zero or less and stops the walk.
                            dRemain = Math.Round(dRemain - dQty, FrmMain.piDecimalC);
                            if (dRemain <= 0.0)
                                break;
                            continue;
                        }
                        agwr.Parameters[bv.axad(49237)].Value = dQty;
                        agwr.Parameters[bv.axad(49231)].Value = dQty;
                        agwr.Parameters["Transaction_SEQ"].Value = ahec[j]["Transaction_SEQ"];
                        try
                        {
                            if (saveSucceeded)
                                iRows = agwr.ExecuteNonQuery();
                        }
                        catch (Exception ex9)
                        {
                            LogMessage(ex9.Message);
                        }
                        if (iRows == 0)
                            while (iRows == 0 && saveSucceeded)
                            {
                                agwq.Parameters["Transaction_SEQ"].Value = ahec[j]["Transaction_SEQ"];
                                dataReader = agwq.ExecuteReader();
                                while (dataReader.Read())
                                {
                                    try
                                    {
                                        dLogAmount = double.Parse(dataReader["Amount"].ToString());
                                    }
                                    catch
                                    {
                                        dLogAmount = 0;
                                    }
                                    try
                                    {
                                        dLogCosting = double.Parse(dataReader["Costing_Amount"].ToString());
                                    }
                                    catch
                                    {
                                        dLogCosting = 0;
                                    }
                                }
                                dataReader.Close();
                                dQty = Math.Round(dLogAmount - dLogCosting, FrmMain.piDecimalC);
                                if (dQty > dRemain)
                                    dQty = dRemain;
                                agwr.Parameters[bv.axad(49237)].Value = dQty;
                                agwr.Parameters[bv.axad(49231)].Value = dQty;
                                agwr.Parameters["Transaction_SEQ"].Value = ahec[j]["Transaction_SEQ"];
                                try
                                {
                                    if (saveSucceeded)
                                        iRows = agwr.ExecuteNonQuery();
                                }
                                catch (Exception ex10)
                                {
                                    LogMessage(ex10.Message);
                                }

                                if (saveSucceeded && iRows == 0)
                                {
                                    saveSucceeded = false;
                                    FrmMain.pTransaction.Rollback();
                                    MessageBox.Show(FrmMain.GetWord("This item") + " Quantity > 0 and Stock_id=" + sStock_id, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                }
                            }
                        try
                        {
                            // orig_cost_amount is read again so dCost is this row's value when it
                            // is charged.
                            dCost = (double)ahec[j]["orig_cost_amount"];
                        }
                        catch
                        {
                            dCost = 0;
                        }
                        dTotalCost += Math.Round(dQty * dCost, FrmMain.piDecimalC);
                        dRemain = Math.Round(dRemain - dQty, FrmMain.piDecimalC);
                        if (dRemain <= 0.0)
                            break;
                    }
                    // Unlike the forward walk, FrmMain.pbZeroStock does not excuse a shortfall
                    // here, and the rollback has no try of its own.
                    if (dRemain > 0.0)
                    {
                        saveSucceeded = false;
                        FrmMain.pTransaction.Rollback();
                        MessageBox.Show(FrmMain.GetWord("This item") + " Quantity > 0 and Stock_id=" + sStock_id, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                    else
                    {
                        // Unlike the forward walk, the parameters keyed by bv.axad(50638) and
                        // bv.axad(50631) get 0 and dCost, the reverse order.
                        cmdUpdateTransactionCost.CommandText = "Update Purchases_Transaction Set Cost_Amount=?, Costing_Amount=Round(Amount*?,2), Cost=?, Cost_Paid=1 Where Rec_id=?";
                        cmdUpdateTransactionCost.Parameters["orig_cost_amount"].Value = dCost;
                        // Returning the whole stock Amount sends the item's stored Cost and a 0; a
                        // part return sends dTotalCost and dFOB less dSubM.
                        if (dStockAmount == dSub)
                        {
                            cmdUpdateTransactionCost.Parameters[bv.axad(50677)].Value = dStockCost;
                            cmdUpdateTransactionCost.Parameters[bv.axad(50684)].Value = 0;
                            if (dStockCost > 0.0)
                                dTotalCost = dStockCost;
                        }
                        else
                        {
                            cmdUpdateTransactionCost.Parameters[bv.axad(50677)].Value = dTotalCost;
                            cmdUpdateTransactionCost.Parameters[bv.axad(50684)].Value = Math.Round(dFOB - dSubM, FrmMain.piDecimalC);
                        }
                        cmdUpdateTransactionCost.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                        cmdUpdateTransactionCost.Parameters[bv.axad(50638)].Value = 0;
                        cmdUpdateTransactionCost.Parameters[bv.axad(50631)].Value = dCost;
                        cmdUpdateTransactionCost.Parameters["Amount"].Value = dSub;
                        cmdUpdateTransactionCost.Parameters["FOB"].Value = dSub;
                        cmdUpdateTransactionCost.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                        cmdUpdateTransactionCost.Parameters[bv.axad(4542)].Value = sStock_id;
                        try
                        {
                            if (saveSucceeded)
                                iRows = cmdUpdateTransactionCost.ExecuteNonQuery();
                        }
                        catch (Exception ex11)
                        {
                            LogMessage(ex11.Message);
                        }
                        // A zero row count here always rolls back, whatever FrmMain.pbZeroStock
                        // says, but only while saveSucceeded is still set.
                        if (saveSucceeded && iRows == 0)
                        {
                            saveSucceeded = false;
                            FrmMain.pTransaction.Rollback();
                            MessageBox.Show(FrmMain.GetWord("This item") + " Quantity > 0 and Stock_id=" + sStock_id, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        }
                    }
                }
            }
            catch (Exception ex12)
            {
                // Exceptions not caught inside, such as a non-double Amount on a row, are shown to
                // the user; saveSucceeded is left as it was.
                MessageBox.Show(ex12.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Takes dSub from each row loaded for iTrans_SEQ with no running remainder: every row
        /// whose open quantity is at least dSub gets dSub written through agwr, and no cost is
        /// summed. A row with less open clears saveSucceeded, rolls back FrmMain.pTransaction and
        /// shows the message; the loop goes on, so later rows write nothing and each further short
        /// row shows the message again. A failed write is only logged, and nothing is read back
        /// through agwq.
        /// </summary>
        private void UpdateDTBySeq(double dSub, string sStock_id, int iTrans_SEQ)
        {
            double dCostingAmount;
            double dQty;
            if (ahec.Count > 0)
                dsInventoryData.PurchaseDetailLog.Clear();
            // Rows are chosen by sequence alone; sStock_id is used only in the message.
            agwp.Parameters["Transaction_SEQ"].Value = iTrans_SEQ;
            dataReader = agwp.ExecuteReader();
            try
            {
                dsInventoryData.PurchaseDetailLog.Load(dataReader);
            }
            catch
            {
            }
            try
            {
                for (int i = 0; i < ahec.Count; i++)
                {
                    try
                    {
                        dCostingAmount = (double)ahec[i]["Costing_Amount"];
                    }
                    catch
                    {
                        dCostingAmount = 0;
                    }
                    if (dCostingAmount == 0.0)
                        agwr.CommandText = "Purchase Wizard Cost to Other Inventory";
                    else
                        agwr.CommandText = "Purchase Wizard Cost to Other Other(-)";
                    // Example: dSub 2 against Amount 5 and Costing_Amount 1 leaves 4 open, so 2 is
                    // written; a row with only 1 open fails the check.
                    dQty = (double)ahec[i]["Amount"] - dCostingAmount;
                    if (dSub <= dQty)
                    {
                        // Both quantity parameters get the whole dSub, not a remainder.
                        agwr.Parameters[bv.axad(49237)].Value = dSub;
                        agwr.Parameters[bv.axad(49231)].Value = dSub;
                        agwr.Parameters["Transaction_SEQ"].Value = ahec[i]["Transaction_SEQ"];
                        try
                        {
                            if (saveSucceeded)
                                agwr.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            LogMessage(ex.Message);
                        }
                        continue;
                    }
                    // Reached only when the row has less open than dSub.
                    saveSucceeded = false;
                    try
                    {
                        FrmMain.pTransaction.Rollback();
                    }
                    catch
                    {
                    }
                    MessageBox.Show(FrmMain.GetWord("This item") + " Quantity > 0 and Stock_id=" + sStock_id, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
            }
            catch (Exception ex2)
            {
                MessageBox.Show(ex2.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Writes dAmount and dVat for one stock item and transaction. agwh looks for a stored row;
        /// if one is found agwj updates it, passing the stored Amount and FOB along with the new
        /// values and the row's Transaction_SEQ. If none is found agwi inserts the figures negated.
        /// A failed write is only logged.
        /// </summary>
        private void SetCost(double dAmount, double dVat, string sTrans, string sStock_id)
        {
            double dOldAmount = 0;
            double dOldCost = 0;
            int iSeq = 0;
            // flag stays true only when agwh finds no row, and it selects the insert path below.
            bool flag = true;
            agwh.Parameters[bv.axad(4542)].Value = sStock_id;
            agwh.Parameters[bv.axad(18279)].Value = sTrans;
            // Only the first row agwh returns is read; any others are ignored.
            dataReader = agwh.ExecuteReader();
            if (dataReader.HasRows)
            {
                dataReader.Read();
                try
                {
                    // A stored Amount or FOB that cannot be parsed counts as 0.
                    dOldAmount = double.Parse(dataReader["Amount"].ToString());
                }
                catch
                {
                    dOldAmount = 0;
                }
                try
                {
                    dOldCost = double.Parse(dataReader["FOB"].ToString());
                }
                catch
                {
                    dOldCost = 0;
                }
                try
                {
                    // A Transaction_SEQ that cannot be parsed is shown to the user and leaves iSeq
                    // at 0 for the update.
                    iSeq = int.Parse(dataReader["Transaction_SEQ"].ToString());
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
                flag = false;
            }
            dataReader.Close();
            if (!flag)
            {
                // A stored Amount of 0 sends 0 for both stored figures, so a stored FOB is ignored
                // in that case.
                if (dOldAmount == 0.0)
                {
                    agwj.Parameters["FOB"].Value = 0;
                    agwj.Parameters[bv.axad(51038)].Value = dAmount;
                    agwj.Parameters[bv.axad(51031)].Value = 0;
                    agwj.Parameters[bv.axad(51020)].Value = dVat;
                }
                else
                {
                    agwj.Parameters["FOB"].Value = dOldAmount;
                    agwj.Parameters[bv.axad(51038)].Value = dAmount;
                    agwj.Parameters[bv.axad(51031)].Value = dOldCost;
                    agwj.Parameters[bv.axad(51020)].Value = dVat;
                }
                // The row is matched by stock id, transaction and the Transaction_SEQ read above.
                agwj.Parameters[bv.axad(4542)].Value = sStock_id;
                agwj.Parameters[bv.axad(18279)].Value = sTrans;
                agwj.Parameters["Transaction_SEQ"].Value = iSeq;
                try
                {
                    if (saveSucceeded)
                        agwj.ExecuteNonQuery();
                }
                catch (Exception ex2)
                {
                    LogMessage(ex2.Message);
                }
                // Only one of update or insert runs per call.
                return;
            }
            // agwi is bound to FrmMain.pTransaction on the first insert only; agyo marks that this
            // was done, so later calls keep that binding.
            if (!agyo)
                agwi.Transaction = FrmMain.pTransaction;
            agyo = true;
            // Both figures are stored negated. Example: dAmount 120 and dVat 8.4 are inserted as
            // -120 and -8.4.
            agwi.Parameters["Amount"].Value = dAmount * -1.0;
            agwi.Parameters["FOB"].Value = dVat * -1.0;
            agwi.Parameters[bv.axad(4542)].Value = sStock_id;
            agwi.Parameters[bv.axad(18279)].Value = sTrans;
            try
            {
                // A failed insert is only logged; saveSucceeded stays as it was.
                if (saveSucceeded)
                    agwi.ExecuteNonQuery();
            }
            catch (Exception ex3)
            {
                LogMessage(ex3.Message);
            }
        }

        /// <summary>
        /// Writes the journal entries for the current purchase through the one shared
        /// cmdInsertLedger, setting every parameter again before each entry because the values stay
        /// between calls. The first entry always goes in; the purchase lines follow unless ahes is
        /// checked, then agzh and agzf each when above zero.
        /// </summary>
        private void PostJournal()
        {
            double dSum = 0;
            string sVatAccount;
            // Only the date part of ahdi is used; the time is dropped.
            DateTime dDate = ahdi.Value.Date;
            // There is room for ten distinct accounts taken from dvPurchaseDetail at first; the arrays grow
            // when more are found.
            double[] dAmounts = new double[10];
            string[] sAccounts = new string[10];
            string sRef = ahdu.Text;
            int iLast = -1;
            // Rows are grouped by account; a new account takes the slot after iLast. Each lookup
            // scans the whole array, whose unused slots are null, and a trimmed string never
            // equals null.
            for (int i = 0; i < dvPurchaseDetail.Count; i++)
            {
                bool bFound = false;
                for (int j = 0; j < sAccounts.Length; j++)
                {
                    // Accounts are compared after trimming, so values that differ only in
                    // surrounding spaces fall into one group.
                    if (sAccounts[j] == dvPurchaseDetail[i][bv.axad(19815)].ToString().Trim())
                    {
                        bFound = true;
                        try
                        {
                            // An amount that is not a double, such as DBNull, is left out of the
                            // sum.
                            dAmounts[j] += (double)dvPurchaseDetail[i][bv.axad(63631)];
                        }
                        catch
                        {
                        }
                        break;
                    }
                }
                if (!bFound)
                {
                    iLast++;
                    // Both arrays double together when the slot past the end is needed, keeping
                    // their indexes paired. Example: the eleventh account makes iLast 10, equal to
                    // the length, so both grow to 20.
                    if (iLast == sAccounts.Length)
                    {
                        Array.Resize(ref sAccounts, sAccounts.Length * 2);
                        Array.Resize(ref dAmounts, dAmounts.Length * 2);
                    }
                    sAccounts[iLast] = dvPurchaseDetail[i][bv.axad(19815)].ToString().Trim();
                    try
                    {
                        dAmounts[iLast] = (double)dvPurchaseDetail[i][bv.axad(63631)];
                    }
                    catch
                    {
                    }
                }
            }
            // dSum is the plain total of the grouped amounts before any adjustment.
            for (int k = 0; k <= iLast; k++)
                dSum += dAmounts[k];
            // dNet is agzb less agzh and agzf. The gap between it and dSum is added to the first
            // account with a positive amount, so the per-account lines add to dNet. Example:
            // amounts 40 and 60 with dNet 100.05 give a gap of 0.05, and the first becomes 40.05.
            double dNet = agzb - agzh - agzf;
            double dDiff = dNet - dSum;
            for (int k = 0; k <= iLast; k++)
            {
                // Only the first positive account takes the gap, and a negative gap lowers it;
                // with no positive amount nothing is adjusted.
                if (dAmounts[k] > 0.0)
                {
                    dAmounts[k] += dDiff;
                    break;
                }
            }
            // From here dSum is dNet, which the single-line posting below uses.
            dSum = dNet;
            // If the field holds DBNull its ToString is empty, so a null account also takes the
            // fallback below.
            string sAccount = currentPurchase[bv.axad(97968)].ToString();
            cmdInsertLedger.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
            cmdInsertLedger.Parameters[bv.axad(61266)].Value = bv.axad(96524);
            cmdInsertLedger.Parameters[bv.axad(49763)].Value = dDate;
            // An empty account on currentPurchase falls back to cbZone and cbZoneName.
            if (string.IsNullOrEmpty(sAccount))
            {
                cmdInsertLedger.Parameters[bv.axad(61259)].Value = cbZone;
                cmdInsertLedger.Parameters[bv.axad(61249)].Value = cbZoneName;
            }
            else
            {
                cmdInsertLedger.Parameters[bv.axad(61259)].Value = sAccount;
                // An explicit account gets its name from FrmMain.GetAccountName; the fallbacks
                // carry their own stored names.
                cmdInsertLedger.Parameters[bv.axad(61249)].Value = FrmMain.GetAccountName(sAccount);
            }
            cmdInsertLedger.Parameters[bv.axad(61311)].Value = sRef;
            // The first entry puts 0 in the parameter keyed by bv.axad(61281) and agzb in the one
            // keyed by bv.axad(61289); every later entry reverses that, so they land on the
            // opposite side.
            cmdInsertLedger.Parameters[bv.axad(61281)].Value = 0;
            cmdInsertLedger.Parameters[bv.axad(61289)].Value = agzb;
            cmdInsertLedger.Parameters[bv.axad(42904)].Value = agzy;
            cmdInsertLedger.Parameters[bv.axad(20400)].Value = currentPurchase[bv.axad(20400)];
            cmdInsertLedger.Parameters[bv.axad(18393)].Value = currentPurchase[bv.axad(18393)];
            cmdInsertLedger.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
            try
            {
                if (saveSucceeded)
                    cmdInsertLedger.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                LogMessage(ex.Message);
            }
            // When ahes is checked the purchase lines are not posted at all, but agzh and agzf
            // below still are.
            if (!ahes.Checked)
            {
                // Perpetual posting writes one line per account. Otherwise a single line to cnPurchaseRTC
                // carries the whole dNet.
                if (FrmMain.pbPerpetual)
                {
                    // Each grouped account gets its own entry with its adjusted amount from
                    // dAmounts.
                    for (int k = 0; k <= iLast; k++)
                    {
                        cmdInsertLedger.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                        cmdInsertLedger.Parameters[bv.axad(61266)].Value = bv.axad(96524);
                        cmdInsertLedger.Parameters[bv.axad(49763)].Value = dDate;
                        // A blank account on the detail rows falls back to cnFreight and cnFreightName.
                        if (string.IsNullOrEmpty(sAccounts[k]))
                        {
                            cmdInsertLedger.Parameters[bv.axad(61259)].Value = cnFreight;
                            cmdInsertLedger.Parameters[bv.axad(61249)].Value = cnFreightName;
                        }
                        else
                        {
                            cmdInsertLedger.Parameters[bv.axad(61259)].Value = sAccounts[k];
                            cmdInsertLedger.Parameters[bv.axad(61249)].Value = FrmMain.GetAccountName(sAccounts[k]);
                        }
                        cmdInsertLedger.Parameters[bv.axad(61311)].Value = sRef;
                        cmdInsertLedger.Parameters[bv.axad(61281)].Value = dAmounts[k];
                        cmdInsertLedger.Parameters[bv.axad(61289)].Value = 0;
                        cmdInsertLedger.Parameters[bv.axad(42904)].Value = agzy;
                        cmdInsertLedger.Parameters[bv.axad(20400)].Value = currentPurchase[bv.axad(20400)];
                        cmdInsertLedger.Parameters[bv.axad(18393)].Value = currentPurchase[bv.axad(18393)];
                        cmdInsertLedger.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                        try
                        {
                            if (saveSucceeded)
                                cmdInsertLedger.ExecuteNonQuery();
                        }
                        catch (Exception ex2)
                        {
                            LogMessage(ex2.Message);
                        }
                    }
                }
                else
                {
                    cmdInsertLedger.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                    cmdInsertLedger.Parameters[bv.axad(61266)].Value = bv.axad(96524);
                    cmdInsertLedger.Parameters[bv.axad(49763)].Value = dDate;
                    cmdInsertLedger.Parameters[bv.axad(61259)].Value = cnPurchaseRTC;
                    cmdInsertLedger.Parameters[bv.axad(61249)].Value = cnPurchaseRTCName;
                    cmdInsertLedger.Parameters[bv.axad(61311)].Value = sRef;
                    // The single line carries dSum, which was set to dNet above.
                    cmdInsertLedger.Parameters[bv.axad(61281)].Value = dSum;
                    cmdInsertLedger.Parameters[bv.axad(61289)].Value = 0;
                    cmdInsertLedger.Parameters[bv.axad(42904)].Value = agzy;
                    cmdInsertLedger.Parameters[bv.axad(20400)].Value = currentPurchase[bv.axad(20400)];
                    cmdInsertLedger.Parameters[bv.axad(18393)].Value = currentPurchase[bv.axad(18393)];
                    cmdInsertLedger.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                    try
                    {
                        if (saveSucceeded)
                            cmdInsertLedger.ExecuteNonQuery();
                    }
                    catch (Exception ex3)
                    {
                        LogMessage(ex3.Message);
                    }
                }
            }
            // agzh is posted only when above zero. It goes to the account on currentPurchase, or to cnTerm when
            // that is blank or can't be read.
            if (agzh > 0.0)
            {
                cmdInsertLedger.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                cmdInsertLedger.Parameters[bv.axad(61266)].Value = bv.axad(96524);
                cmdInsertLedger.Parameters[bv.axad(49763)].Value = dDate;
                try
                {
                    sVatAccount = currentPurchase[bv.axad(19586)].ToString().Trim();
                }
                catch
                {
                    sVatAccount = "";
                }
                if (string.IsNullOrEmpty(sVatAccount))
                {
                    cmdInsertLedger.Parameters[bv.axad(61259)].Value = cnTerm;
                    cmdInsertLedger.Parameters[bv.axad(61249)].Value = cnTermName;
                }
                else
                {
                    cmdInsertLedger.Parameters[bv.axad(61259)].Value = sVatAccount;
                    cmdInsertLedger.Parameters[bv.axad(61249)].Value = FrmMain.GetAccountName(sVatAccount);
                }
                cmdInsertLedger.Parameters[bv.axad(61311)].Value = sRef;
                // agzh takes the same side as the purchase lines.
                cmdInsertLedger.Parameters[bv.axad(61281)].Value = agzh;
                cmdInsertLedger.Parameters[bv.axad(61289)].Value = 0;
                cmdInsertLedger.Parameters[bv.axad(42904)].Value = agzy;
                cmdInsertLedger.Parameters[bv.axad(20400)].Value = currentPurchase[bv.axad(20400)];
                cmdInsertLedger.Parameters[bv.axad(18393)].Value = currentPurchase[bv.axad(18393)];
                cmdInsertLedger.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                try
                {
                    if (saveSucceeded)
                        cmdInsertLedger.ExecuteNonQuery();
                }
                catch (Exception ex4)
                {
                    LogMessage(ex4.Message);
                }
            }
            // agzf is posted only when above zero, and always to cbExchangeRate.
            if (agzf > 0.0)
            {
                cmdInsertLedger.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                cmdInsertLedger.Parameters[bv.axad(61266)].Value = bv.axad(96524);
                cmdInsertLedger.Parameters[bv.axad(49763)].Value = dDate;
                // Every parameter is set again, as in each block above, since cmdInsertLedger
                // keeps values between calls.
                cmdInsertLedger.Parameters[bv.axad(61259)].Value = cbExchangeRate;
                cmdInsertLedger.Parameters[bv.axad(61249)].Value = cbExchangeRateName;
                cmdInsertLedger.Parameters[bv.axad(61311)].Value = sRef;
                // With the single purchase line and both agzh and agzf above zero, the entries
                // after the first add to dNet + agzh + agzf, which is agzb, the amount on the
                // first entry.
                cmdInsertLedger.Parameters[bv.axad(61281)].Value = agzf;
                cmdInsertLedger.Parameters[bv.axad(61289)].Value = 0;
                cmdInsertLedger.Parameters[bv.axad(42904)].Value = agzy;
                cmdInsertLedger.Parameters[bv.axad(20400)].Value = currentPurchase[bv.axad(20400)];
                cmdInsertLedger.Parameters[bv.axad(18393)].Value = currentPurchase[bv.axad(18393)];
                cmdInsertLedger.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                try
                {
                    if (saveSucceeded)
                        cmdInsertLedger.ExecuteNonQuery();
                }
                catch (Exception ex5)
                {
                    LogMessage(ex5.Message);
                }
            }
        }
    }
}
