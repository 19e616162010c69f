/*
 * Handles the kit side of the inventory form: a layout-reset item on the detail grid's group-panel
 * menu, branch and warehouse pick lists, the component rows of the current kit, and the posting of
 * stock issues inside FrmMain.pTransaction. When the quantity box is left,
 * UpdateComponentQuantities checks the kit's stock, can rebuild the component row through
 * AddKitComponent, and scales each component's quantity by the entered amount. IssueStock draws a
 * quantity from purchase lots and writes one movement, and UpdateLocationStock updates or inserts
 * a per-unit stock row. The field stockOk is shared by both posting methods, and once it is
 * cleared no guarded ExecuteNonQuery runs. The reader field xsn is reused by every query and is
 * closed before it is assigned again.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Grid;

namespace LorveNia
{
    public partial class FrmInventoryDis : MDIForm
    {
        /// <summary>
        /// Only the group-panel menu gets the extra item, and other menu types return untouched.
        /// The item's Tag holds the menu it was added to, and clicking it runs OnResetGridLayout.
        /// </summary>
        private void OnGridPopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            if (e.MenuType != GridMenuType.Group) return;
            var menu = e.Menu as GridViewGroupPanelMenu;
            var resetItem = new DXMenuItem(bv.axad(36967), OnResetGridLayout) { Tag = e.Menu };
            menu.Items.Add(resetItem);
        }

        /// <summary>
        /// detailLayoutStream is rewound before the restore so it is read from the start. It is
        /// rewound again afterwards so that the next reset also begins at offset 0, because
        /// otherwise a second click would read from the end of the stream.
        /// </summary>
        private void OnResetGridLayout(object sender, EventArgs e)
        {
            detailLayoutStream.Seek(0, SeekOrigin.Begin);
            GvDetail.RestoreLayoutFromStream(detailLayoutStream);
            detailLayoutStream.Seek(0, SeekOrigin.Begin);
        }

        /// <summary>
        /// Appends code and name pairs for the rows of xud that match branchCode. The list is not
        /// cleared here, so the caller owns what it already holds. One special branch code replaces
        /// the filter and also adds a leading entry with a translated caption. The count comes from
        /// the binding manager after the filter is set, so the loop sees only the filtered rows.
        /// </summary>
        private void FillBranchList(string branchCode, ArrayList list)
        {
            // The filter is built by placing the branch code between two fixed fragments. It is
            // set before the check so that the special code below can overwrite it.
            xud.RowFilter = bv.axad(105567) + branchCode + bv.axad(5791);
            if (branchCode == bv.axad(105545))
            {
                xud.RowFilter = bv.axad(19353);
                list.Add(new MiscTable(bv.axad(105548), FrmMain.GetWord(bv.axad(34905))));
            }
            int count = BindingContext[xud].Count;

            for (int i = 0; i < count; i++)
            {
                // A row whose code or name cast fails, such as a null database value, is skipped
                // by the empty catch, and the loop goes on to the next row.
                try
                {
                    // FrmMain.psLanguage picks which of the two name columns becomes the caption,
                    // while the code column is the same in both cases.
                    if (FrmMain.psLanguage == bv.axad(4583))
                        list.Add(new MiscTable((string)xud[i][bv.axad(4916)], (string)xud[i][bv.axad(4525)]));
                    else
                        list.Add(new MiscTable((string)xud[i][bv.axad(4916)], (string)xud[i][bv.axad(18204)]));
                }
                catch
                {
                    //do nothing;
                }
            }
        }

        /// <summary>
        /// Re-runs the warehouse selection for whichever kit row is current.
        /// </summary>
        private void OnRefreshKitSelection(object sender, EventArgs e)
        {
            SelectCurrentKit();
        }

        /// <summary>
        /// Reloads CboWarehouse for the current xuh row and selects the entry whose Code equals
        /// that row's trimmed name. A true flag column loads the list keyed by the row's code
        /// column and binds xto. Otherwise the list is loaded by the trimmed name and xtq is bound.
        /// If no entry matches, the selection stays as the binding left it.
        /// </summary>
        private void SelectCurrentKit()
        {
            // Position is -1 when the binding has no current row, as with an empty list, so there
            // is nothing to select.
            int position = BindingContext[xuh].Position;
            if (position == -1) return;

            string name = xuh[position][bv.axad(18387)].ToString().Trim();
            switch ((bool)xuh[position][bv.axad(53722)])
            {
                case true:
                    LoadWhsArray((string)xuh[position][bv.axad(4542)]);
                    // The data source is assigned after the array is loaded, so the combo shows
                    // the refreshed items.
                    CboWarehouse.DataSource = xto;
                    break;
                default:
                    LoadInvArrayPrint(name);
                    CboWarehouse.DataSource = xtq;
                    break;
            }

            MiscTable item = new MiscTable();

            // This is a linear scan that stops at the first matching Code, so if codes repeat the
            // earliest one wins.
            for (int i = 0; i < CboWarehouse.Items.Count; i++)
            {
                item = (MiscTable)CboWarehouse.Items[i];
                if (item.Code == name)
                {
                    CboWarehouse.SelectedIndex = i;
                    return;
                }
            }
        }

        /// <summary>
        /// Rebuilds the component rows as one new row for the current kit. The InventoryKit table
        /// is cleared, a row is added, and it is filled from three sources: the current xuh row,
        /// the current kitLookupView row and the xui row matched by the lookup key. When the key is
        /// not found in xui, only the defaults of the new row remain.
        /// </summary>
        private void AddKitComponent()
        {
            int position = BindingContext[xuh].Position;
            if (position == -1) return;

            // The grid is detached while the table is cleared and refilled, and it is bound to xug
            // again at the end.
            GcGeneral.DataSource = null;
            try
            {
                // The table is cleared only when xug shows rows, and any failure during the clear
                // is ignored.
                if (xug.Count > 0)
                {
                    xuf.InventoryKit.Clear();
                }
            }
            catch
            {
            }
            BindingContext[xug].AddNew();
            // AddNew moves the binding position to the new row, so Position here is that row's
            // index in xug.
            int newRow = BindingContext[xug].Position;
            // A result of -1 means xui has no row for the lookup key, and in that case the copy
            // below is skipped.
            int found = xui.Find(kitLookupView[kitLookupRow][bv.axad(85033)]);
            if (found != -1)
            {
                xug[newRow][bv.axad(4542)] = xuh[position][bv.axad(4542)];
                xug[newRow][bv.axad(85033)] = kitLookupView[kitLookupRow][bv.axad(85033)];
                xug[newRow][bv.axad(16602)] = kitLookupView[kitLookupRow][bv.axad(16602)];

                xug[newRow][bv.axad(18387)] = xui[found][bv.axad(18387)];
                // The source and target columns differ here: a column of the xui row is stored
                // under a different column of the component row.
                xug[newRow][bv.axad(17584)] = xui[found][bv.axad(85014)];
                xug[newRow][bv.axad(18279)] = xui[found][bv.axad(18279)];
                xug[newRow].EndEdit();
            }
            GcGeneral.DataSource = xug;
            // AcceptChanges marks the table's rows as unchanged, so the rebuilt row is not held as
            // a pending insert.
            xug.Table.AcceptChanges();
        }

        /// <summary>
        /// Delete, when neither adding nor editing, rebuilds the component row and sets xtb. Down
        /// or Return moves focus forward as Tab would, and Up moves it back. Other keys pass
        /// through untouched.
        /// </summary>
        private void OnEditKeyDown(object sender, KeyEventArgs e)
        {
            bool canDelete = !isAdding && !isEditing;
            if (canDelete && e.KeyCode == Keys.Delete)
            {
                AddKitComponent();
                xtb = true;
                return;
            }

            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Return)
            {
                ProcessTabKey(true);
                return;
            }

            if (e.KeyCode == Keys.Up)
                ProcessTabKey(false);
        }

        /// <summary>
        /// Clears earlier errors on xrj so that a mark from an earlier shortage does not stay on
        /// the box, recalculates the component quantities, and then moves focus to BtnWarehouse.
        /// </summary>
        private void OnQtyLeave(object sender, EventArgs e)
        {
            xrj.Clear();
            UpdateComponentQuantities();
            BtnWarehouse.Focus();
        }

        /// <summary>
        /// Multiplies each component row's quantity by the kit quantity typed in TxtCashMethod and
        /// stores the product in the required column. For example, a component quantity of 2 and a
        /// typed 3 give 6. Text that does not parse counts as 0, and then the method returns
        /// without changes.
        /// </summary>
        private void UpdateComponentQuantities()
        {
            double qty = 0d;
            double componentQty;
            double required;
            string message;
            try
            {
                qty = double.Parse(TxtCashMethod.Text);
            }
            catch { }
            // The method quits when the quantity is 0 or when there are no component rows, so no
            // error is shown in either case.
            if (qty == 0d | xug.Count == 0) return;

            // The current kit row is kept in currentKitRow, and its stock column is compared with
            // the typed quantity.
            currentKitRow = (DataRowView)BindingContext[xuh].Current;
            // When the kit's stock is less than the quantity, the box is marked, a message is
            // shown, focus goes back to the box and no component rows change.
            if ((double)currentKitRow[bv.axad(4160)] < qty)
            {
                message = FrmMain.GetWord(bv.axad(64275));
                xrj.SetError(TxtCashMethod, message);
                MessageBox.Show(message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                TxtCashMethod.Focus();
                return;
            }

            // Outside add or edit mode the component row is rebuilt from the current kit before
            // scaling.
            if (!isAdding && !isEditing)
            {
                AddKitComponent();
                xtb = true;
            }

            for (int i = 0; i < xug.Count; i++)
            {
                try
                {
                    // A component quantity that cannot be read as a double is treated as 0.
                    componentQty = (double)xug[i][bv.axad(16602)];
                }
                catch
                {
                    componentQty = 0d;
                }
                // A row with zero quantity is removed. Setting i to -1 makes the loop's increment
                // restart the scan at row 0, because removal shifts later rows down. For example,
                // with rows 2, 0 and 5, the zero row is removed at index 1 and the scan restarts,
                // so the row with 2 is recalculated to the same value.
                if (componentQty == 0d)
                {
                    BindingContext[xug].RemoveAt(i);
                    i = -1;
                    continue;
                }
                required = componentQty * qty;
                // EndEdit after each write commits the required quantity into the row.
                xug[i][bv.axad(97805)] = required;
                xug[i].EndEdit();
            }
        }

        /// <summary>
        /// Issues qty of product against purchase lots inside FrmMain.pTransaction, then writes one
        /// stock movement. The summed lot cost is left in issuedLotCost. On shortage the transaction is
        /// rolled back and stockOk is cleared. Callers must check stockOk before committing.
        /// </summary>
        private void IssueStock(double qty, string product)
        {
            double fifoCost = 0d;
            double averageCost = 0d;
            double available;
            double unitCost = 0d;
            double processed = 0d;
            double totalCost = 0d;
            double lotQty = 0d;
            double lotProcessed = 0d;
            int affected = 0;
            // remaining starts at the full quantity and falls by each lot's draw, and the lot
            // loops stop once it reaches 0 or below.
            double remaining = qty;
            int costMethod = 0;
            double stockQty = 0d;
            double stockAmount = 0d;

            // The product's stock quantity, stock amount and average cost are read here. If the
            // reader returns several rows, the last row's values win, and a field that fails to
            // parse keeps its earlier value, which starts at 0.
            xrp.Parameters[bv.axad(4542)].Value = product;
            xsn = xrp.ExecuteReader();
            while (xsn.Read())
            {
                try
                {
                    stockQty = double.Parse(xsn[bv.axad(4160)].ToString());
                }
                catch
                {
                }
                try
                {
                    stockAmount = double.Parse(xsn[bv.axad(33055)].ToString());
                }
                catch
                {
                }
                try
                {
                    averageCost = double.Parse(xsn[bv.axad(57373)].ToString());
                }
                catch
                {
                }
            }
            // xsn is closed before it is reassigned to the lot query.
            xsn.Close();

            // The cost method comes from the product's itemCostView row. It falls back to
            // FrmMain.piCost when there is no row or when the stored value does not parse as an
            // integer.
            int costRow = itemCostView.Find(product);
            if (costRow != -1)
            {
                try
                {
                    costMethod = int.Parse(itemCostView[costRow][bv.axad(64282)].ToString().Trim());
                }
                catch
                {
                    costMethod = FrmMain.piCost;
                }
                // Only method 3 reads a stored cost here. If that cost stays at 0, the lots use
                // their own cost column instead.
                if (costMethod == 3)
                {
                    try
                    {
                        fifoCost = double.Parse(itemCostView[costRow][bv.axad(57353)].ToString());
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

            // The lot rows are loaded fresh for the product. Failures are swallowed, so no lots
            // may be present, in which case nothing is drawn and the shortage path is taken.
            try
            {
                if (xuk.Count > 0)
                {
                    xuf.PurchaseDetailLog.Clear();
                }
                xrt.Parameters[bv.axad(4542)].Value = product;
                xsn = xrt.ExecuteReader();
                xuf.PurchaseDetailLog.Load(xsn);
                xsn.Close();
            }
            catch
            {
            }

            try
            {
                // Methods 0, 1 and 3 draw from the first lot row onward, and every other method
                // draws from the last row backward.
                if (costMethod == 0 | costMethod == 1 | costMethod == 3)
                {
                    for (int i = 0; i < xuk.Count; i++)
                    {
                        // Method 0 prices every lot at the average cost, method 3 at the stored
                        // cost when it is positive, and otherwise each lot uses its own cost
                        // column.
                        if (costMethod == 0)
                        {
                            unitCost = averageCost;
                        }
                        else if (costMethod == 3 && fifoCost > 0d)
                        {
                            unitCost = fifoCost;
                        }
                        else
                        {
                            try
                            {
                                unitCost = (double)xuk[i][bv.axad(33032)];
                            }
                            catch
                            {
                                unitCost = 0d;
                            }
                        }
                        try
                        {
                            processed = (double)xuk[i][bv.axad(50447)];
                        }
                        catch
                        {
                            processed = 0d;
                        }
                        // The update statement depends on whether the lot already has a processed
                        // quantity: a lot with none uses one command text, and a partly used lot
                        // uses another.
                        if (processed == 0d)
                            xsf.CommandText = bv.axad(98800);
                        else
                            xsf.CommandText = bv.axad(104577);

                        // The open quantity of a lot is its quantity minus what is already
                        // processed. For example, a lot of 10 with 4 processed has 6 open.
                        available = (double)xuk[i][bv.axad(16602)] - processed;
                        // When this lot covers everything still owed, only the remainder is drawn
                        // from it.
                        if (remaining <= available)
                        {
                            xsf.Parameters[bv.axad(49237)].Value = remaining;
                            xsf.Parameters[bv.axad(49231)].Value = remaining;
                            xsf.Parameters[bv.axad(36886)].Value = xuk[i][bv.axad(36886)];
                            try
                            {
                                // Once stockOk is false the update is skipped, and affected keeps
                                // whatever value it had before.
                                if (stockOk)
                                    affected = xsf.ExecuteNonQuery();
                            }
                            catch (Exception ex)
                            {
                                ShowError(ex.Message);
                            }

                            if (affected == 0)
                            {
                                // The lot row is read again and the update retried with the lot's
                                // current unprocessed quantity, capped at the remainder. If that
                                // updates no row either, the save stops with the no-stock message
                                // and the transaction is rolled back.
                                while (affected == 0 && stockOk)
                                {
                                    // The retry looks up the lot again by its id column.
                                    xru.Parameters[bv.axad(36886)].Value = xuk[i][bv.axad(36886)];
                                    xsn = xru.ExecuteReader();
                                    while (xsn.Read())
                                    {
                                        try
                                        {
                                            lotQty = double.Parse(xsn[bv.axad(16602)].ToString());
                                        }
                                        catch
                                        {
                                            lotQty = 0d;
                                        }
                                        try
                                        {
                                            lotProcessed = double.Parse(xsn[bv.axad(50447)].ToString());
                                        }
                                        catch
                                        {
                                            lotProcessed = 0d;
                                        }
                                    }
                                    xsn.Close();
                                    available = lotQty - lotProcessed;
                                    if (available > remaining)
                                        available = remaining;

                                    xsf.Parameters[bv.axad(49237)].Value = available;
                                    xsf.Parameters[bv.axad(49231)].Value = available;
                                    xsf.Parameters[bv.axad(36886)].Value = xuk[i][bv.axad(36886)];
                                    try
                                    {
                                        if (stockOk)
                                            affected = xsf.ExecuteNonQuery();
                                    }
                                    catch (Exception ex)
                                    {
                                        ShowError(ex.Message);
                                    }
                                    // The no-stock message is shown after each retry that updates
                                    // no row.
                                    if (affected == 0 && stockOk)
                                        ShowError(FrmMain.GetWord(bv.axad(64275)) + bv.axad(64276) + product);
                                }
                                // After a retry the cost uses the capped re-read quantity, while a
                                // first update that succeeded is costed on the full remainder
                                // below.
                                totalCost += Math.Round(available * unitCost, FrmMain.piDecimalC);
                            }
                            else
                            {
                                totalCost += Math.Round(remaining * unitCost, FrmMain.piDecimalC);
                            }
                            // available is subtracted here, not the drawn remainder. For example,
                            // with 5 owed and 6 open, remaining becomes -1 and the loop ends.
                            remaining -= available;
                            if (remaining <= 0d)
                                break;
                            // The loop continues only when a retry drew less than was still owed.
                            continue;
                        }

                        // The lot holds less than the remainder, so everything still open in it is
                        // drawn.
                        xsf.Parameters[bv.axad(49237)].Value = available;
                        xsf.Parameters[bv.axad(49231)].Value = available;
                        xsf.Parameters[bv.axad(36886)].Value = xuk[i][bv.axad(36886)];
                        try
                        {
                            if (stockOk)
                                affected = xsf.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            ShowError(ex.Message);
                        }
                        if (affected == 0)
                        {
                            // This is the same retry as above: the re-read quantity is capped
                            // at the remainder. For example, a lot that now shows 8 unprocessed
                            // while 5 remain is drawn for 5.
                            while (affected == 0 && stockOk)
                            {
                                xru.Parameters[bv.axad(36886)].Value = xuk[i][bv.axad(36886)];
                                xsn = xru.ExecuteReader();
                                while (xsn.Read())
                                {
                                    try
                                    {
                                        lotQty = double.Parse(xsn[bv.axad(16602)].ToString());
                                    }
                                    catch
                                    {
                                        lotQty = 0d;
                                    }
                                    try
                                    {
                                        lotProcessed = double.Parse(xsn[bv.axad(50447)].ToString());
                                    }
                                    catch
                                    {
                                        lotProcessed = 0d;
                                    }
                                }
                                xsn.Close();
                                available = lotQty - lotProcessed;
                                if (available > remaining)
                                    available = remaining;

                                xsf.Parameters[bv.axad(49237)].Value = available;
                                xsf.Parameters[bv.axad(49231)].Value = available;
                                xsf.Parameters[bv.axad(36886)].Value = xuk[i][bv.axad(36886)];
                                try
                                {
                                    if (stockOk)
                                        affected = xsf.ExecuteNonQuery();
                                }
                                catch (Exception ex)
                                {
                                    ShowError(ex.Message);
                                }
                                if (affected == 0 && stockOk)
                                    ShowError(FrmMain.GetWord(bv.axad(64275)) + bv.axad(64276) + product);
                            }
                        }

                        // Only method 1 reads the cost again from this lot. Methods 0 and 3 keep
                        // the unit cost chosen at the top of the loop.
                        if (costMethod == 1)
                        {
                            try
                            {
                                unitCost = (double)xuk[i][bv.axad(33032)];
                            }
                            catch
                            {
                                unitCost = 0d;
                            }
                        }
                        // Each lot's cost is rounded to FrmMain.piDecimalC places before it is
                        // added. For example, 4 units at 2.5 add 10.00, and 9 owed drops to 5
                        // before the next lot.
                        totalCost += Math.Round(available * unitCost, FrmMain.piDecimalC);
                        remaining -= available;
                        if (remaining <= 0d)
                            break;
                    }

                    // Any quantity still owed after every lot is drawn means stock is short. The
                    // shared transaction is rolled back, and stockOk is cleared so every later
                    // ExecuteNonQuery guarded by it is skipped.
                    if (remaining > 0d)
                    {
                        stockOk = false;
                        // Rollback failures are swallowed so that the shortage message is still
                        // shown.
                        try { FrmMain.pTransaction.Rollback(); }
                        catch { }
                        // The message joins translated text, a fixed separator and the product
                        // code.
                        MessageBox.Show(FrmMain.GetWord(bv.axad(64275)) + bv.axad(64276) + product, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                    else
                    {
                        // For methods 0 and 3 the movement command is built around
                        // FrmMain.pszRoundMoney. Its cost parameter is 0 and its amount parameter
                        // is the quantity.
                        if (costMethod == 0 | costMethod == 3)
                        {
                            xry.CommandText = bv.axad(98730) + FrmMain.pszRoundMoney + bv.axad(58118);
                            xry.Parameters[bv.axad(33032)].Value = 0;
                            xry.Parameters[bv.axad(50677)].Value = qty;
                        }
                        else
                        {
                            // In this branch the cost parameter is the last unit cost used. When
                            // the issue equals the whole stock quantity, the stored stock amount
                            // is sent instead of the rounded lot sum. For example, a stock of 10
                            // valued at 123.45 that is issued in full posts 123.45.
                            xry.CommandText = bv.axad(98506);
                            xry.Parameters[bv.axad(33032)].Value = unitCost;
                            if (stockQty == qty)
                                xry.Parameters[bv.axad(50677)].Value = stockAmount;
                            else
                                xry.Parameters[bv.axad(50677)].Value = totalCost;
                        }

                        // These parameters are the same for both command texts. Note that here the
                        // first of the two cost columns gets unitCost and the second gets 0.
                        xry.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                        xry.Parameters[bv.axad(50638)].Value = unitCost;
                        xry.Parameters[bv.axad(50631)].Value = 0;
                        xry.Parameters[bv.axad(4160)].Value = qty;
                        xry.Parameters[bv.axad(33151)].Value = qty;
                        xry.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                        xry.Parameters[bv.axad(4542)].Value = product;

                        try
                        {
                            if (stockOk)
                                affected = xry.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            ShowError(ex.Message);
                        }

                        // A movement that updates no row also clears stockOk and rolls back. The
                        // error is reported through the form's enum message rather than a message
                        // box.
                        if (affected == 0)
                        {
                            stockOk = false;
                            FrmMain.pTransaction.Rollback();
                            xst.SendMessageBox(LorveNiaEnum.ErrorMessage.Quantity_greater_than_In_Stock_Quantity);
                        }
                    }
                }
                else
                {
                    // This path walks the lots from the last row back to the first, and each lot
                    // is priced at its own cost column.
                    int last = xuk.Count - 1;
                    for (int index = last; index >= 0; index--)
                    {
                        try
                        {
                            unitCost = (double)xuk[index][bv.axad(33032)];
                        }
                        catch
                        {
                            unitCost = 0d;
                        }
                        try
                        {
                            processed = (double)xuk[index][bv.axad(50447)];
                        }
                        catch
                        {
                            processed = 0d;
                        }
                        if (processed == 0d)
                            xsf.CommandText = bv.axad(98800);
                        else
                            xsf.CommandText = bv.axad(104577);

                        // The draw, the retry and the cost steps here match those of the forward
                        // loop.
                        available = (double)xuk[index][bv.axad(16602)] - processed;
                        if (remaining <= available)
                        {
                            xsf.Parameters[bv.axad(49237)].Value = remaining;
                            xsf.Parameters[bv.axad(49231)].Value = remaining;
                            xsf.Parameters[bv.axad(36886)].Value = xuk[index][bv.axad(36886)];
                            try
                            {
                                if (stockOk)
                                    affected = xsf.ExecuteNonQuery();
                            }
                            catch (Exception ex)
                            {
                                ShowError(ex.Message);
                            }

                            if (affected == 0)
                            {
                                while (affected == 0 && stockOk)
                                {
                                    xru.Parameters[bv.axad(36886)].Value = xuk[index][bv.axad(36886)];
                                    xsn = xru.ExecuteReader();
                                    while (xsn.Read())
                                    {
                                        try
                                        {
                                            lotQty = double.Parse(xsn[bv.axad(16602)].ToString());
                                        }
                                        catch
                                        {
                                            lotQty = 0d;
                                        }
                                        try
                                        {
                                            lotProcessed = double.Parse(xsn[bv.axad(50447)].ToString());
                                        }
                                        catch
                                        {
                                            lotProcessed = 0d;
                                        }
                                    }
                                    xsn.Close();
                                    available = lotQty - lotProcessed;
                                    if (available > remaining)
                                        available = remaining;

                                    xsf.Parameters[bv.axad(49237)].Value = available;
                                    xsf.Parameters[bv.axad(49231)].Value = available;
                                    xsf.Parameters[bv.axad(36886)].Value = xuk[index][bv.axad(36886)];
                                    try
                                    {
                                        if (stockOk)
                                            affected = xsf.ExecuteNonQuery();
                                    }
                                    catch (Exception ex)
                                    {
                                        ShowError(ex.Message);
                                    }
                                    if (affected == 0 && stockOk)
                                        ShowError(FrmMain.GetWord(bv.axad(64275)) + bv.axad(64276) + product);
                                }
                                totalCost += Math.Round(available * unitCost, FrmMain.piDecimalC);
                            }
                            else
                            {
                                totalCost += Math.Round(remaining * unitCost, FrmMain.piDecimalC);
                            }
                            remaining -= available;
                            if (remaining <= 0d)
                                break;
                            continue;
                        }

                        xsf.Parameters[bv.axad(49237)].Value = available;
                        xsf.Parameters[bv.axad(49231)].Value = available;
                        xsf.Parameters[bv.axad(36886)].Value = xuk[index][bv.axad(36886)];
                        try
                        {
                            if (stockOk)
                                affected = xsf.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            ShowError(ex.Message);
                        }
                        if (affected == 0)
                        {
                            while (affected == 0 && stockOk)
                            {
                                xru.Parameters[bv.axad(36886)].Value = xuk[index][bv.axad(36886)];
                                xsn = xru.ExecuteReader();
                                while (xsn.Read())
                                {
                                    try
                                    {
                                        lotQty = double.Parse(xsn[bv.axad(16602)].ToString());
                                    }
                                    catch
                                    {
                                        lotQty = 0d;
                                    }
                                    try
                                    {
                                        lotProcessed = double.Parse(xsn[bv.axad(50447)].ToString());
                                    }
                                    catch
                                    {
                                        lotProcessed = 0d;
                                    }
                                }
                                xsn.Close();
                                available = lotQty - lotProcessed;
                                if (available > remaining)
                                    available = remaining;

                                xsf.Parameters[bv.axad(49237)].Value = available;
                                xsf.Parameters[bv.axad(49231)].Value = available;
                                xsf.Parameters[bv.axad(36886)].Value = xuk[index][bv.axad(36886)];
                                try
                                {
                                    if (stockOk)
                                        affected = xsf.ExecuteNonQuery();
                                }
                                catch (Exception ex)
                                {
                                    ShowError(ex.Message);
                                }
                                if (affected == 0 && stockOk)
                                    ShowError(FrmMain.GetWord(bv.axad(64275)) + bv.axad(64276) + product);
                            }
                        }

                        // The lot's own cost is read again after any retries and then used for the
                        // amount drawn from it.
                        try
                        {
                            unitCost = (double)xuk[index][bv.axad(33032)];
                        }
                        catch
                        {
                            unitCost = 0d;
                        }
                        totalCost += Math.Round(available * unitCost, FrmMain.piDecimalC);
                        remaining -= available;
                        if (remaining <= 0d)
                            break;
                    }

                    // Here, as in the forward path, any quantity still owed means a shortage, and
                    // the transaction is rolled back.
                    if (remaining > 0d)
                    {
                        stockOk = false;
                        FrmMain.pTransaction.Rollback();
                        MessageBox.Show(FrmMain.GetWord(bv.axad(64275)) + bv.axad(64276) + product, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                    else
                    {
                        // This path uses its own movement command text. The amount follows the
                        // same rule as method 1: the stored stock amount when the whole stock is
                        // issued, and the summed lot cost otherwise.
                        xry.CommandText = bv.axad(99085);
                        xry.Parameters[bv.axad(33032)].Value = unitCost;
                        if (stockQty == qty)
                            xry.Parameters[bv.axad(50677)].Value = stockAmount;
                        else
                            xry.Parameters[bv.axad(50677)].Value = totalCost;

                        xry.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                        // The two cost columns are swapped compared with the forward path: the
                        // first gets 0 and the second gets unitCost.
                        xry.Parameters[bv.axad(50638)].Value = 0;
                        xry.Parameters[bv.axad(50631)].Value = unitCost;
                        xry.Parameters[bv.axad(4160)].Value = qty;
                        xry.Parameters[bv.axad(33151)].Value = qty;
                        xry.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                        xry.Parameters[bv.axad(4542)].Value = product;
                        try
                        {
                            if (stockOk)
                                affected = xry.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            ShowError(ex.Message);
                        }

                        if (affected == 0)
                        {
                            stockOk = false;
                            FrmMain.pTransaction.Rollback();
                            MessageBox.Show(FrmMain.GetWord(bv.axad(64275)) + bv.axad(64276) + product, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception not handled inside, such as a failed cast of a lot quantity, only
                // shows its message here.
                MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
            // issuedLotCost gets whatever was summed so far, even after a shortage or an
            // exception.
            issuedLotCost = totalCost;
        }

        /// <summary>
        /// Updates the stock row for the product and unit, or inserts one if none exists. An
        /// existing row is updated with its prior quantity and the issued quantity. A new row is
        /// inserted with the quantity negated, so issuing 4 with no row stores -4.
        /// </summary>
        private void UpdateLocationStock(double qty, string uom, string product)
        {
            double onHand = 0d;
            int recordId = 0;
            bool isNew = true;

            xrr.Parameters[bv.axad(4542)].Value = product;
            xrr.Parameters[bv.axad(18279)].Value = uom;
            xsn = xrr.ExecuteReader();
            // Only the first returned row is used.
            if (xsn.HasRows)
            {
                xsn.Read();
                try
                {
                    onHand = double.Parse(xsn[bv.axad(4160)].ToString());
                }
                catch
                {
                    onHand = 0d;
                }
                try
                {
                    // recordId stays 0 when the id does not parse.
                    recordId = int.Parse(xsn[bv.axad(36886)].ToString());
                }
                catch
                {
                }
                isNew = false;
            }
            xsn.Close();

            if (!isNew)
            {
                // Both branches send the prior quantity, which is 0 when the row holds none,
                // together with the issued quantity.
                if (onHand == 0d)
                {
                    xse.Parameters[bv.axad(33151)].Value = 0;
                    xse.Parameters[bv.axad(51038)].Value = qty;
                }
                else
                {
                    xse.Parameters[bv.axad(33151)].Value = onHand;
                    xse.Parameters[bv.axad(51038)].Value = qty;
                }

                xse.Parameters[bv.axad(4542)].Value = product;
                xse.Parameters[bv.axad(18279)].Value = uom;
                xse.Parameters[bv.axad(36886)].Value = recordId;

                // The update runs only while stockOk is true, and its errors are shown without
                // stopping the method.
                try
                {
                    if (stockOk)
                        xse.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    ShowError(ex.Message);
                }
                // The return keeps an existing row from also reaching the insert.
                return;
            }

            // The insert command is bound to the shared transaction only once, on first use. postedFlag
            // records that this has been done.
            if (!postedFlag)
            {
                xsb.Transaction = FrmMain.pTransaction;
            }
            postedFlag = true;
            // The inserted quantity is the issued amount negated.
            xsb.Parameters[bv.axad(4160)].Value = qty * -1d;
            xsb.Parameters[bv.axad(4542)].Value = product;
            xsb.Parameters[bv.axad(18279)].Value = uom;
            try
            {
                // Like the other posts, the insert is skipped once a shortage has cleared stockOk.
                if (stockOk)
                    xsb.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                ShowError(ex.Message);
            }
        }
    }
}
