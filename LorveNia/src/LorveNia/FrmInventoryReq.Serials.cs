/*
 * Handles the serial-numbered side of an inventory requisition. It matches the requisition's
 * serials to stock lot rows and posts the per-lot counts and the new stock cost. It also adjusts
 * warehouse quantity and cost, lets the user edit the serial list in a grid, and writes each
 * serial's status back. Database writes go through the form's parameterized commands and run only
 * while vIsTran is set. A failure either calls abortTransaction or rolls back FrmMain.pTransaction
 * and clears vIsTran, which silences the remaining writes. Serial editing starts in
 * ShowSerialDetail, grows through FillSerialFromStock, is pruned by RemoveInvalidSerials on OK,
 * and feeds its count back into the current detail row, with state shared through form fields such
 * as acyb, acxy, acyd, acwu and acwy.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.Windows.Forms;

namespace LorveNia
{
    public partial class FrmInventoryReq : MDIForm
    {
        #region Update Serial Cost
        /// <summary>
        /// Posts serial-based cost for one product. It reads on-hand quantity, cost and inventory
        /// id, reloads the purchase log and the serials of docNo, and matches the serial rows in
        /// ader to lot rows in aczz. It then writes each lot's count with acve and the remaining
        /// quantity and average cost with acus, and leaves the cost total in acyb. It expects
        /// FrmMain.pTransaction to be open, and on an unmatched serial it returns early without
        /// touching acyb.
        /// </summary>
        private void UpdateSerialCost(double qty, string productId, string docNo)
        {
            double serialCost = 0;
            double value = 0;
            double total = 0;
            int inventoryId = -1;
            double qtyOnHand = 0;
            double costOnHand = 0;

            // Values from the last row the reader returns win. With no row, inventoryId stays -1
            // and the on-hand figures stay 0.
            acup.Parameters[bv.axad(4542)].Value = productId;
            acwi = acup.ExecuteReader();
            while (acwi.Read())
            {
                try
                {
                    // A null or non-numeric value fails the parse and leaves the figure at its
                    // previous value, 0 on the first row.
                    qtyOnHand = double.Parse(acwi[bv.axad(4160)].ToString());
                }
                catch
                {
                }
                try
                {
                    costOnHand = double.Parse(acwi[bv.axad(33055)].ToString());
                }
                catch
                {
                }
                // This parse is not guarded, so a null or non-integer id throws out of the method
                // before anything is written.
                inventoryId = int.Parse(acwi[bv.axad(36886)].ToString());
            }
            // The reader is closed before the next command runs on the same connection.
            acwi.Close();

            // A load failure is only shown to the user, and the method carries on with whatever
            // PurchaseDetailLog now holds.
            try
            {
                if (aczz.Count > 0)
                {
                    aczu.PurchaseDetailLog.Clear();
                }
                acva.Parameters[bv.axad(4542)].Value = productId;
                aczu.PurchaseDetailLog.Load(acva.ExecuteReader());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }

            // Errors here are swallowed. If the load fails, InventorySerial1 is left empty or
            // partly filled.
            try
            {
                if (aczu.InventorySerial1.Count > 0)
                {
                    aczu.InventorySerial1.Clear();
                }
                acuk.Parameters[bv.axad(18031)].Value = docNo;
                aczu.InventorySerial1.Load(acuk.ExecuteReader());
            }
            catch
            {
            }

            // From here on, ader shows only this product's serial rows.
            ader.RowFilter = string.Format(bv.axad(60812), productId);
            // Matching runs only when the number of serial rows equals qty. For example, qty 3
            // with two serial rows skips matching and goes straight to posting with aczz
            // unfiltered.
            if (ader.Count != qty)
            {
                aczz.RowFilter = "";
            }
            else if (ader.Count == 1)
            {
                // Exactly one serial and a qty of 1: aczz is filtered on that serial's value, and
                // the first lot row found gets its counter set to 1.
                aczz.RowFilter = string.Format(bv.axad(60863), ader[0][bv.axad(40268)]);
                // A single serial with no match goes to the same lot filter as the second pass
                // below; with no lot there either, the open transaction is rolled back in the
                // same way as when several serials cannot be matched.
                if (aczz.Count == 0)
                {
                    aczz.RowFilter = bv.axad(60479);
                }
                if (aczz.Count == 0)
                {
                    ader.RowFilter = "";
                    aczz.RowFilter = "";
                    vIsTran = false;
                    FrmMain.pTransaction.Rollback();
                    MessageBox.Show(FrmMain.GetWord(bv.axad(64275)) + bv.axad(64276) + productId, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    return;
                }
                // The counter is assigned 1 outright rather than incremented as in the loops
                // below.
                aczz[0][bv.axad(60844)] = 1;
            }
            else
            {
                // First pass: each serial is looked up in aczz by its own value. On a hit the
                // serial row is flagged and the first matching lot row's counter goes up by one.
                // For example, two serials in the same lot with an empty counter take it from 0 to
                // 1 to 2, because the failed unboxing of the empty value falls back to 0.
                for (int i = 0; i < ader.Count; i++)
                {
                    aczz.RowFilter = string.Format(bv.axad(60836), ader[i][bv.axad(40268)]);
                    if (aczz.Count > 0)
                    {
                        ader[i][bv.axad(60527)] = true;
                        value = 0;
                        try
                        {
                            value = (double)aczz[0][bv.axad(60844)];
                        }
                        catch
                        {
                        }
                        aczz[0][bv.axad(60844)] = value + 1;
                    }
                }

                // Second pass: only the serial rows still in the filtered ader view are walked,
                // and aczz uses one fixed filter that does not depend on the serial.
                ader.RowFilter = bv.axad(60517);
                for (int i = 0; i < ader.Count; i++)
                {
                    aczz.RowFilter = bv.axad(60479);
                    if (aczz.Count > 0)
                    {
                        ader[i][bv.axad(60527)] = true;
                        value = 0;
                        try
                        {
                            value = (double)aczz[0][bv.axad(60844)];
                        }
                        catch
                        {
                        }
                        aczz[0][bv.axad(60844)] = value + 1;
                        // After each hit the scan restarts at the first row of the refiltered
                        // view. When aczz is empty the remaining iterations all miss, and the loop
                        // ends.
                        i = -1;
                    }
                }

                // Any serial rows still visible after both passes count as unmatched, so the whole
                // posting is abandoned.
                if (ader.Count > 0)
                {
                    ader.RowFilter = "";
                    aczz.RowFilter = "";
                    // Clearing vIsTran turns every later guarded ExecuteNonQuery on this form into a
                    // no-op.
                    vIsTran = false;
                    FrmMain.pTransaction.Rollback();
                    MessageBox.Show(FrmMain.GetWord(bv.axad(64275)) + bv.axad(64276) + productId, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    return;
                }
            }

            // Posting stage: ader is unfiltered and aczz is narrowed to the lot rows that take
            // part in the update.
            ader.RowFilter = "";
            aczz.RowFilter = bv.axad(60637);
            double count = 0;

            try
            {
                // Each lot row gives its cost, a value that chooses the command text, and its
                // matched count. Unreadable cost or value fall back to 0.
                for (int i = 0; i < aczz.Count; i++)
                {
                    try
                    {
                        serialCost = (double)aczz[i][bv.axad(33032)];
                    }
                    catch
                    {
                        serialCost = 0;
                    }
                    try
                    {
                        value = (double)aczz[i][bv.axad(50447)];
                    }
                    catch
                    {
                        value = 0;
                    }
                    try
                    {
                        count = (double)aczz[i][bv.axad(60844)];
                    }
                    catch
                    {
                    }

                    // Both command texts take the same parameters: the count, a fixed 0 and the
                    // lot row's id.
                    if (value == 0)
                    {
                        acve.CommandText = bv.axad(60617);
                    }
                    else
                    {
                        acve.CommandText = bv.axad(60560);
                    }
                    acve.Parameters[bv.axad(49237)].Value = count;
                    acve.Parameters[bv.axad(49231)].Value = 0;
                    acve.Parameters[bv.axad(36886)].Value = aczz[i][bv.axad(36886)];
                    try
                    {
                        if (vIsTran)
                        {
                            // Writes run only while vIsTran is set. A failed write is reported
                            // through abortTransaction and the loop goes on with the next row.
                            acve.ExecuteNonQuery();
                        }
                    }
                    catch (Exception ex)
                    {
                        aczz.RowFilter = "";
                        abortTransaction(ex.Message);
                    }
                    // The running total adds count × cost and is rounded to piDecimalC each step.
                    // For example, 2 at 10.5 and then 1 at 4 gives 21 and then 25.
                    total = Convert.ToDouble(Math.Round(Convert.ToDecimal(total + count * serialCost), FrmMain.piDecimalC, FrmMain.pMRound));
                }

                acus.CommandText = bv.axad(60696);
                // The requisition takes the whole on-hand quantity, so every stock figure is
                // written as 0. A positive costOnHand replaces the computed total, so the cost
                // reported equals the value removed from stock.
                if (qtyOnHand == qty)
                {
                    acus.Parameters[bv.axad(50663)].Value = 0;
                    acus.Parameters[bv.axad(50576)].Value = 0;
                    acus.Parameters[bv.axad(4160)].Value = 0;
                    acus.Parameters[bv.axad(33055)].Value = 0;
                    acus.Parameters[bv.axad(50631)].Value = 0;
                    if (costOnHand > 0)
                    {
                        total = costOnHand;
                    }
                }
                else
                {
                    // Partial issue: the remaining cost and quantity are what is left after the
                    // requisition, and the new average cost is their ratio. For example, 10 on
                    // hand worth 100, with qty 4 and total 38, gives remainCost 62, remainQty 6
                    // and an average of 10.33 at two decimals.
                    double averageCost = 0;
                    double remainCost = 0;
                    double remainQty = 0;
                    remainCost = Convert.ToDouble(Math.Round(Convert.ToDecimal(costOnHand - total), FrmMain.piDecimal, FrmMain.pMRound));
                    remainQty = Convert.ToDouble(Math.Round(Convert.ToDecimal(qtyOnHand - qty), FrmMain.piDecimalC, FrmMain.pMRound));
                    // When remainQty rounds to 0, the average is forced to 0 so there is no
                    // division by zero.
                    averageCost = remainQty == 0 ? 0 : Convert.ToDouble(Math.Round(Convert.ToDecimal(remainCost / remainQty), FrmMain.piDecimalC, FrmMain.pMRound));
                    acus.Parameters[bv.axad(50663)].Value = averageCost;
                    acus.Parameters[bv.axad(50576)].Value = averageCost;
                    acus.Parameters[bv.axad(4160)].Value = remainQty;
                    acus.Parameters[bv.axad(33055)].Value = remainCost;
                    // serialCost still holds the cost read from the last lot row in the loop, or 0
                    // if there were none.
                    acus.Parameters[bv.axad(50631)].Value = serialCost;
                }
                acus.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                acus.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                // This is the id read at the start of the method, or -1 if the product lookup
                // returned no row.
                acus.Parameters[bv.axad(36886)].Value = inventoryId;
                try
                {
                    if (vIsTran)
                    {
                        acus.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    aczz.RowFilter = "";
                    abortTransaction(ex.Message);
                }
            }
            catch (Exception ex)
            {
                if (vIsTran)
                {
                    vIsTran = false;
                    FrmMain.pTransaction.Rollback();
                }
                MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }

            // The callers read acyb afterwards, and the aczz filter is cleared so later views of
            // the lots start unfiltered.
            acyb = total;
            aczz.RowFilter = "";
        }
        #endregion Update Serial Cost

        #region Update Warehouse Qty
        /// <summary>
        /// Applies a quantity and cost movement to one product in one warehouse. If acut finds a
        /// row, acuv updates it using the old and moving figures. Otherwise acuu inserts a row
        /// holding the negated movement.
        /// </summary>
        private void UpdateWarehouseQty(double qty, double cost, string warehouseCode, string productId)
        {
            double qtyOnHand = 0;
            double costOnHand = 0;
            int inventoryId = 0;
            bool isNew = true;

            acut.Parameters[bv.axad(4542)].Value = productId;
            acut.Parameters[bv.axad(18279)].Value = warehouseCode;
            acwi = acut.ExecuteReader();
            // Only the first row is read. A missing row leaves isNew true and sends control to the
            // insert branch.
            if (acwi.Read())
            {
                try
                {
                    qtyOnHand = double.Parse(acwi[bv.axad(4160)].ToString());
                }
                catch
                {
                    qtyOnHand = 0;
                }
                try
                {
                    costOnHand = double.Parse(acwi[bv.axad(33151)].ToString());
                }
                catch
                {
                    costOnHand = 0;
                }
                try
                {
                    inventoryId = int.Parse(acwi[bv.axad(36886)].ToString());
                }
                catch
                {
                }
                isNew = false;
            }
            acwi.Close();

            if (!isNew)
            {
                // When the on-hand quantity is 0, both on-hand parameters are sent as 0 whatever
                // cost is stored.
                if (qtyOnHand == 0)
                {
                    acuv.Parameters[bv.axad(33151)].Value = 0;
                    acuv.Parameters[bv.axad(51038)].Value = qty;
                    acuv.Parameters[bv.axad(51031)].Value = 0;
                    acuv.Parameters[bv.axad(51020)].Value = cost;
                }
                else
                {
                    acuv.Parameters[bv.axad(33151)].Value = qtyOnHand;
                    acuv.Parameters[bv.axad(51038)].Value = qty;
                    acuv.Parameters[bv.axad(51031)].Value = costOnHand;
                    acuv.Parameters[bv.axad(51020)].Value = cost;
                }
                acuv.Parameters[bv.axad(4542)].Value = productId;
                acuv.Parameters[bv.axad(18279)].Value = warehouseCode;
                acuv.Parameters[bv.axad(36886)].Value = inventoryId;
                try
                {
                    if (vIsTran)
                    {
                        acuv.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    abortTransaction(ex.Message);
                }
                // Once the existing row has been updated, the method returns here and the insert
                // below is skipped.
                return;
            }

            // acxh records that acuu has been bound to FrmMain.pTransaction, so the binding is
            // done on the first insert only.
            if (!acxh)
            {
                acuu.Transaction = FrmMain.pTransaction;
            }
            acxh = true;
            // The new row starts with negated figures. For example, a movement of 5 units costing
            // 50 is inserted as -5 and -50.
            acuu.Parameters[bv.axad(4160)].Value = qty * -1;
            acuu.Parameters[bv.axad(33151)].Value = cost * -1;
            acuu.Parameters[bv.axad(4542)].Value = productId;
            acuu.Parameters[bv.axad(18279)].Value = warehouseCode;
            try
            {
                if (vIsTran)
                {
                    acuu.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                abortTransaction(ex.Message);
            }
        }
        #endregion Update Warehouse Qty

        #region Check Data for Qty Found
        /// <summary>
        /// Checks that every detail row sold in the large unit has exactly as many serials as its
        /// unit conversion requires. For example, a UnitConv of 2 with IsLarge set and a base unit
        /// of 12 needs 24 serial rows. Each mismatch shows its own message, and the loop goes on so
        /// that all mismatches are reported. The method returns false if any row failed.
        /// </summary>
        private Boolean ChkData()
        {
            Boolean result = true;
            for (int i = 0; i < acwn.Count; i++)
            {
                bool blnIsLarge = (acwn[i]["SalesUnit"].ToString() == "Large");
                if (!blnIsLarge) continue;
                double dblUnitConv = 0;
                try
                {
                    dblUnitConv = (double)acwn[i][FrmMain.dsSales.SaleInvoiceDetail.Col_UnitConv];
                    if ((bool)acwn[i]["IsLarge"])
                    {
                        double dblTempUnitConv;
                        dblTempUnitConv = FrmMain.GetBaseUnit(acwn[i][FrmMain.dsSales.SaleInvoiceDetail.Col_Product_ID].ToString(), acwn[i][FrmMain.dsSales.SaleInvoiceDetail.Col_UnitCode].ToString());
                        dblUnitConv = Convert.ToDouble(Math.Round(Convert.ToDecimal(dblUnitConv * dblTempUnitConv), 0, FrmMain.pMRound));
                    }
                }
                catch
                {
                    // When the conversion can't be read, it becomes 0 and the row is skipped by
                    // the check below.
                    dblUnitConv = 0;
                }

                if (dblUnitConv > 0)
                {
                    string ProductID = acwn[i][FrmMain.dsSales.SaleInvoiceDetail.Col_Product_ID].ToString();
                    // This filter stays on aczx after the method returns.
                    aczx.RowFilter = FrmMain.dsPurchase.InventorySerial.Col_Product_ID + " = '" + ProductID + "' ";
                    if (dblUnitConv == double.Parse(aczx.Count.ToString()))
                    { }
                    else
                    {
                        result = false;
                        MessageBox.Show(FrmMain.GetWord("Not Complete") + " " + FrmMain.GetWord("Serial No.") + " " + ProductID + "  " + FrmMain.GetWord("Please Check Data"), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                }
            }

            return result;
        }
        #endregion Check Data for Qty Found

        #region Restore Serial
        /// <summary>
        /// Rebuilds the serial grid from the stock rows in adcs and turns off select-all in the
        /// grid's check group.
        /// </summary>
        private void btnRestoreSerial_Click(object sender, EventArgs e)
        {
            RestoreSerialList(acyd);
            _GroupCheckR.pbIsSelectAll = false;
        }
        #endregion Restore Serial

        #region DelSerial
        /// <summary>
        /// Loads InventorySerial1 through acuh for the value passed in; ShowSerialDetail passes a
        /// product id. The connection is opened if closed and is closed afterwards whatever its
        /// earlier state, and load errors are swallowed.
        /// </summary>
        private void DelSerial(object StrDocNo)
        {
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed) { FrmMain.ConnectionStd.Open(); }
            aczu.InventorySerial1.Clear();
            acuh.Parameters[bv.axad(4542)].Value = StrDocNo;
            try
            {
                aczu.InventorySerial1.Load(acuh.ExecuteReader());
            }
            catch
            {
            }
            FrmMain.ConnectionStd.Close();
        }
        #endregion DelSerial

        #region RestoreSerialList
        /// <summary>
        /// Replaces the rows visible in aczx with a copy of every adcs row, eleven columns each.
        /// </summary>
        private void RestoreSerialList(object docNo)
        {
            // Deleting from the end keeps the remaining indices valid while the view shrinks.
            for (int i = aczx.Count - 1; i >= 0; i--)
            {
                aczx[i].Delete();
            }

            for (int i = 0; i < adcs.Count; i++)
            {
                // AddNew moves the binding position to the new row, so position is where the
                // copied values go.
                this.BindingContext[aczx].AddNew();
                int position = this.BindingContext[aczx].Position;
                aczx[position][bv.axad(36886)] = adcs[i][bv.axad(36886)];
                aczx[position][bv.axad(33428)] = adcs[i][bv.axad(33428)];
                aczx[position][bv.axad(33032)] = adcs[i][bv.axad(33032)];
                aczx[position][bv.axad(18279)] = adcs[i][bv.axad(18279)];
                aczx[position][bv.axad(36120)] = adcs[i][bv.axad(36120)];
                aczx[position][bv.axad(17979)] = adcs[i][bv.axad(17979)];
                aczx[position][bv.axad(60374)] = adcs[i][bv.axad(60374)];
                aczx[position][bv.axad(33737)] = adcs[i][bv.axad(33737)];
                aczx[position][bv.axad(33685)] = adcs[i][bv.axad(33685)];
                aczx[position][bv.axad(33542)] = adcs[i][bv.axad(33542)];
                aczx[position][bv.axad(60306)] = adcs[i][bv.axad(60306)];
                aczx[position].EndEdit();
            }
            // Setting acwu marks the serial list as changed. btnSerialOK_Click then recomputes the
            // quantity, and ShowDetailPanel switches to the save, restore and delete toolbar.
            acwu = true;
        }
        #endregion RestoreSerialList

        #region ShowSerialDetail
        /// <summary>
        /// Switches to the serial panel for the focused detail row. It loads that product's serials
        /// and disables the toolbar except delete. It keeps the row's value from column 84158 in
        /// acxy and the product id in acyd, which btnSerialOK_Click and new rows rely on.
        /// </summary>
        private void ShowSerialDetail()
        {
            object productId = acwn[this.BindingContext[acwn].Position][bv.axad(4542)];
            DelSerial(productId);
            // ShowDetailPanel sets acxv back to 0 when the panel closes.
            acxv = 2;
            _GroupCheckR.pbIsEdit = false;
            RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptDelete);
            adaw.BringToFront();
            acxy = (double)acwn[this.BindingContext[acwn].Position][bv.axad(84158)];
            acyd = acwn[this.BindingContext[acwn].Position][bv.axad(4542)].ToString();
            // With this default, rows added through the binding context, as in FillSerialFromStock
            // and RestoreSerialList, already carry the product id and stay inside the filter set
            // next.
            aczx.Table.Columns[bv.axad(4542)].DefaultValue = acyd;
            aczx.RowFilter = bv.axad(57456) + acyd + bv.axad(5791);
        }
        #endregion ShowSerialDetail

        #region Serial Editor
        /// <summary>
        /// acwy is set by EditValueChanged. Both Leave and Closed act only while it is set and
        /// clear it first, so a single edit triggers one stock lookup even if both events fire.
        /// </summary>
        private void repSerial_Leave(object sender, EventArgs e)
        {
            if (acwy)
            {
                adeg.CloseEditor();
                adeg.UpdateCurrentRow();
                acwy = false;
                FillSerialFromStock();
            }
        }

        private void repSerial_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            if (acwy)
            {
                adeg.CloseEditor();
                adeg.UpdateCurrentRow();
                acwy = false;
                FillSerialFromStock();
            }
        }

        private void repSerial_EditValueChanged(object sender, EventArgs e)
        {
            acwy = true;
        }
        #endregion Serial Editor

        #region btnSerialOK_Click
        /// <summary>
        /// Applies the edited serial list to the current detail row, but only if the list changed.
        /// Invalid and duplicate serials are dropped, and the remaining count becomes the quantity,
        /// divided by the base unit when column 53722 is true. For example, 24 serials with a base
        /// unit of 12 gives 2. The amount is that quantity times acxy, rounded to piDecimal, and
        /// totals are recalculated. The detail panel is shown again in every case.
        /// </summary>
        private void btnSerialOK_Click(object sender, EventArgs e)
        {
            if (acww || acwu)
            {
                RemoveInvalidSerials();
                double qty = 0;
                double baseUnit = 0;
                qty = aczx.Count;
                int position = this.BindingContext[acwn].Position;
                if ((bool)acwn[position][bv.axad(53722)])
                {
                    baseUnit = FrmMain.GetBaseUnit(acwn[position][bv.axad(4542)].ToString(), acwn[position][bv.axad(18387)].ToString());
                    qty = Convert.ToDouble(Math.Round(Convert.ToDecimal(qty / baseUnit), FrmMain.piDecimal, FrmMain.pMRound));
                }
                if (qty != 0)
                {
                    acwn[position][bv.axad(18336)] = Math.Round(qty * acxy, FrmMain.piDecimal, FrmMain.pMRound);
                }
                else
                {
                    acwn[position][bv.axad(18336)] = 0;
                }
                acwn[position][bv.axad(16602)] = qty;
                acwn[position].EndEdit();
                CalculateTotal();
            }
            ShowDetailPanel();
        }
        #endregion btnSerialOK_Click

        #region RemoveInvalidSerials
        /// <summary>
        /// Cleans the serial view in two passes. The first drops rows with a blank serial or with
        /// the selection flag off. The second sorts by serial and drops adjacent duplicates,
        /// keeping one of each. For example, A, B, B, C becomes A, B, C.
        /// </summary>
        private void RemoveInvalidSerials()
        {
            // The grid's pending edit is committed first so the row being typed is included.
            adeg.CloseEditor();
            adeg.UpdateCurrentRow();

            string previous;
            string current = "";
            // Walking backwards keeps indices valid as rows are deleted.
            for (int i = aczx.Count - 1; i >= 0; i--)
            {
                try
                {
                    previous = aczx[i][bv.axad(33428)].ToString().Trim();
                }
                catch
                {
                    previous = "";
                }
                if (string.IsNullOrEmpty(previous) | !(bool)aczx[i][bv.axad(36219)])
                {
                    aczx[i].Delete();
                }
            }

            previous = bv.axad(57375);
            aczx.Sort = bv.axad(33428);
            for (int i = aczx.Count - 1; i >= 0; i--)
            {
                // Serials are compared after trimming and with ordinal, case-sensitive equality,
                // so "b1 " and "b1" count as duplicates but "B1" and "b1" do not.
                current = aczx[i][bv.axad(33428)].ToString().Trim();
                if (previous == current)
                {
                    aczx[i].Delete();
                }
                else
                {
                    previous = current;
                }
            }
            // The sort is removed so the grid's row order returns to its previous state.
            aczx.Sort = "";
        }
        #endregion RemoveInvalidSerials

        #region Summary
        /// <summary>
        /// Computes two grid footers over selected rows only. Tag 1 sums the field's values into
        /// adfu, and tag 2 counts the rows into adft. Both fields are reset at the Start of every
        /// summary item.
        /// </summary>
        private void gvSerial_CustomSummaryCalculate(object sender, DevExpress.Data.CustomSummaryEventArgs e)
        {
            int summaryID = Convert.ToInt32((e.Item as DevExpress.XtraGrid.GridSummaryItem).Tag);
            DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;

            if (e.SummaryProcess == DevExpress.Data.CustomSummaryProcess.Start)
            {
                adft = 0;
                adfu = 0;
            }

            if (e.SummaryProcess == DevExpress.Data.CustomSummaryProcess.Calculate)
            {
                // The selection flag is read by row handle. Rows where it is not a bool would fail
                // this cast.
                bool isSelected = (bool)view.GetRowCellValue(e.RowHandle, bv.axad(36219));
                switch (summaryID)
                {
                    case 1:
                        if (isSelected)
                            adfu += Convert.ToDouble(e.FieldValue);
                        break;
                    case 2:
                        if (isSelected)
                            adft++;
                        break;
                }
            }

            if (e.SummaryProcess == DevExpress.Data.CustomSummaryProcess.Finalize)
            {
                switch (summaryID)
                {
                    case 1:
                        e.TotalValue = adfu;
                        break;
                    case 2:
                        e.TotalValue = adft;
                        break;
                }
            }
        }

        /// <summary>
        /// PostEditor pushes the checkbox value into the row first, so the summary recalculated
        /// next counts the new state.
        /// </summary>
        private void repCheck_CheckedChanged(object sender, EventArgs e)
        {
            adeg.PostEditor();
            adeg.UpdateTotalSummary();
            DetailEditing(sender, e);
        }
        #endregion Summary

        #region RowCellStyle
        /// <summary>
        /// Shows serials whose expiry date is before today in grey with strikeout.
        /// </summary>
        private void gvSerial_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = (DevExpress.XtraGrid.Views.Grid.GridView)sender;
            DateTime expireDate = DateTime.Today;

            // Only a true null exits here. A DBNull value fails the cast below and is ignored by
            // the catch.
            if (view.GetRowCellValue(e.RowHandle, bv.axad(17979)) == null)
            {
                return;
            }

            try
            {
                expireDate = (DateTime)view.GetRowCellValue(e.RowHandle, bv.axad(17979));
                if (DateTime.Compare(expireDate, DateTime.Today) < 0)
                {
                    e.Appearance.ForeColor = SystemColors.ControlDark;
                    e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Strikeout);
                }
            }
            catch
            {
            }
        }
        #endregion RowCellStyle

        #region ShowDetailPanel
        /// <summary>
        /// Returns from the serial panel to the detail panel and resets acxv to 0. If the serial
        /// list was changed, it keeps only save, restore and delete enabled; otherwise it restores
        /// the form's normal toolbar state.
        /// </summary>
        private void ShowDetailPanel()
        {
            acxv = 0;
            aczk.BringToFront();
            if (acww | acwu)
            {
                RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
            }
            else
            {
                RefreshToolbar(_enmRefreshToolbarText);
            }
            adcb.Focus();
        }
        #endregion ShowDetailPanel

        #region CheckSerial
        /// <summary>
        /// Reloads InventorySerial through acuk using the text as the document parameter. The grid
        /// is unbound while the table is cleared and refilled, so it does not react to each change.
        /// </summary>
        private void CheckSerial(string text)
        {
            adef.DataSource = null;
            try
            {
                aczu.InventorySerial.Clear();
            }
            catch
            {
            }
            acuk.Parameters[bv.axad(18031)].Value = text;
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed) { FrmMain.ConnectionStd.Open(); }
            try
            {
                aczu.InventorySerial.Load(acuk.ExecuteReader());
            }
            catch
            {
            }
            FrmMain.ConnectionStd.Close();
            // AcceptChanges marks the loaded rows as unchanged, so they are not seen as new or
            // edited rows.
            aczu.InventorySerial.AcceptChanges();
            adef.DataSource = aczx;
            // The serial grid is rebound to aczx and select-all is switched on.
            _GroupCheckR.pbIsSelectAll = true;
        }
        #endregion CheckSerial

        #region FillSerialFromStock
        /// <summary>
        /// Completes the serial typed in row _intCurrentRowR of aczx from the matching stock row in
        /// adcs. It then appends a blank row and moves focus to it, ready for the next entry.
        /// </summary>
        private void FillSerialFromStock()
        {
            if (aczx.Count == 0)
            {
                return;
            }

            // DataView.Find searches on the view's sort key, so adcs has to be sorted on the
            // serial column for the lookup to match.
            int index = adcs.Find(aczx[_intCurrentRowR][bv.axad(33428)]);
            if (index == -1)
            {
                // A blank serial returns quietly. A serial that is not in stock shows a not-found
                // message.
                if (!string.IsNullOrEmpty(aczx[_intCurrentRowR][bv.axad(33428)].ToString()))
                {
                    acwr.SendMessageBox(LorveNiaEnum.ErrorMessage.No_Reocord_Founded);
                }
                return;
            }

            aczx[_intCurrentRowR][bv.axad(36886)] = adcs[index][bv.axad(36886)];
            aczx[_intCurrentRowR][bv.axad(33032)] = adcs[index][bv.axad(33032)];
            aczx[_intCurrentRowR][bv.axad(18279)] = adcs[index][bv.axad(18279)];
            aczx[_intCurrentRowR][bv.axad(36120)] = adcs[index][bv.axad(36120)];
            aczx[_intCurrentRowR][bv.axad(17979)] = adcs[index][bv.axad(17979)];
            // A serial filled from stock is marked selected, so it survives RemoveInvalidSerials
            // and counts in the footers.
            aczx[_intCurrentRowR][bv.axad(36219)] = true;
            aczx[_intCurrentRowR].EndEdit();
            adeg.UpdateCurrentRow();
            // The new blank row takes the product id through the column default set in
            // ShowSerialDetail.
            this.BindingContext[aczx].AddNew();
            this.BindingContext[aczx].EndCurrentEdit();
            adef.RefreshDataSource();
            adeg.FocusedColumn = adeh;
            adeg.FocusedRowHandle = adeg.FocusedRowHandle + 1;
            adef.Focus();
        }
        #endregion FillSerialFromStock

        #region SaveSerialStatus
        /// <summary>
        /// Writes serial status through acum in two passes. Serials deleted from the view are
        /// released, with an empty document number, a null date and the flag false. Remaining
        /// serials are stamped with the document number from acwo and a date and flag as described
        /// below. It leaves aczx unfiltered and showing current rows.
        /// </summary>
        private void SaveSerialStatus()
        {
            aczx.RowFilter = "";
            // The Deleted row-state view returns the rows' original values, so their ids can still
            // be read.
            aczx.RowStateFilter = DataViewRowState.Deleted;
            int count = this.BindingContext[aczx].Count;
            if (count > 0)
            {
                // acum is bound to the open transaction only when there are rows to write.
                acum.Transaction = FrmMain.pTransaction;
            }
            for (int i = 0; i < count; i++)
            {
                acum.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                acum.Parameters[bv.axad(18031)].Value = "";
                acum.Parameters[bv.axad(50454)].Value = DBNull.Value;
                acum.Parameters[bv.axad(50447)].Value = false;
                acum.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                acum.Parameters[bv.axad(36886)].Value = aczx[i][bv.axad(36886)];
                try
                {
                    if (vIsTran)
                    {
                        acum.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    abortTransaction(ex.Message);
                }
            }

            // The second pass covers every current row, now across all products, because the row
            // filter was cleared above.
            aczx.RowStateFilter = DataViewRowState.CurrentRows;
            count = this.BindingContext[aczx].Count;
            if (count > 0)
            {
                acum.Transaction = FrmMain.pTransaction;
            }
            for (int i = 0; i < count; i++)
            {
                acum.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                acum.Parameters[bv.axad(18031)].Value = acwo[bv.axad(19073)];
                // When the date option is checked, the chosen date is used and the flag equals
                // _intSelectedTab == 1. Otherwise each row keeps its own date and the flag is reversed.
                if (adab.Checked)
                {
                    acum.Parameters[bv.axad(50454)].Value = aczv.Value.Date;
                    if (_intSelectedTab == 1)
                    {
                        acum.Parameters[bv.axad(50447)].Value = true;
                    }
                    else
                    {
                        acum.Parameters[bv.axad(50447)].Value = false;
                    }
                }
                else
                {
                    acum.Parameters[bv.axad(50454)].Value = aczx[i][bv.axad(50454)];
                    if (_intSelectedTab == 1)
                    {
                        acum.Parameters[bv.axad(50447)].Value = false;
                    }
                    else
                    {
                        acum.Parameters[bv.axad(50447)].Value = true;
                    }
                }
                acum.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                acum.Parameters[bv.axad(36886)].Value = aczx[i][bv.axad(36886)];
                try
                {
                    if (vIsTran)
                    {
                        acum.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    abortTransaction(ex.Message);
                }
            }
        }
        #endregion SaveSerialStatus
    }
}
