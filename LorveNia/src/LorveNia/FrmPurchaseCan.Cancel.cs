/*
 * Saves or deletes the current record of a purchase cancellation form, driven by the main
 * toolbar's pending action. BtnCancel_Click acts on every second call and, for a save, runs
 * FormUpdate. FormUpdate fills in the current header row in tCANView, opens FrmMain.ConnectionStd
 * and starts FrmMain.pTransaction, then runs a chain of steps chosen by IntAddOrEdit: stock
 * updates, order items, linked orders, credit notes and account balances. The steps share the
 * IsSavingToSP flag, FrmMain.pTransaction, FrmMain.pdTimeStamp and the views tCANView,
 * aCANItemsView and itemSearchView. A step runs only while IsSavingToSP is still true, and the
 * final commit is tried only then.
 */
namespace LorveNia
{
    using static LorveNia.LorveNiaEnum;
using DataGridNetPlus;
    using System;
    using System.Collections;
    using System.Data;
    using System.Windows.Forms;

    public partial class FrmPurchaseCan : MDIForm
    {
        /// <summary>
        /// Only every second call does any work. When IsFirst is false the call just sets it and
        /// returns. The next call clears it, restores the form colour and runs the action held in
        /// FrmMain.pToolBar. Any other toolbar value does nothing beyond that.
        /// </summary>
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            if (!this.IsFirst)
            {
                this.IsFirst = true;
                return;
            }
            this.IsFirst = false;
            // tmpColor holds the colour to put back; other code of the form sets it.
            this.BackColor = this.tmpColor;
            switch (FrmMain.pToolBar)
            {
                case TableMovementText.RecordRestore:
                    this.MovingNext_First();
                    break;

                case TableMovementText.RecordSave:
                    // A save is tried only when the DO number is filled in, because FormUpdate
                    // passes that text as the order number to UpdateCommand_Temp. The wait cursor
                    // covers the whole transaction.
                    if (!string.IsNullOrEmpty(this.txtDONo.Text))
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        this.FormUpdate();
                        Cursor.Current = Cursors.Default;
                    }
                    break;

                case TableMovementText.RecordDelete:
                    // The answer is kept in ResDel. A No answer, or a vBtnUpdateInUse value other
                    // than 2 or 3, leaves the record as it is.
                    this.ResDel = this.LorveNiaMessageBox.SendMessageBoxR(ErrorMessageR.Do_you_want_to_delete_record);
                    if (this.ResDel == DialogResult.Yes)
                    {
                        // vBtnUpdateInUse picks the delete routine: 2 runs IntDel_Record and 3
                        // runs IntDelete_Record.
                        switch (this.vBtnUpdateInUse)
                        {
                            case 2:
                                this.IntDel_Record();
                                break;

                            case 3:
                                this.IntDelete_Record();
                                break;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Puts the form into confirming mode unless it is view-only. It clears IsCanceled, sets
        /// IsConfirming, and shows ConfirmText on the message box's confirm label. When the status
        /// combo is on its first entry, the toolbar is also cut down to save, restore and delete.
        /// </summary>
        private void Confirm()
        {
            if (this.IsViewOnly)
            {
                return;
            }
            this.IsCanceled = false;
            this.IsConfirming = true;
            if (this.cmbStatus.SelectedIndex == 0)
            {
                this.Refreshtoolbar(RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
            }
            this.LorveNiaMessageBox.SetConfirmLabel(this.ConfirmText);
        }

        /// <summary>
        /// Writes the current record and its items in one ReadCommitted transaction on
        /// FrmMain.ConnectionStd. It first fixes up the header row and checks the accounting
        /// period. It then runs Update_Condition and Confirm_Update, and after them the
        /// IntAddOrEdit chain. It commits only if IsSavingToSP is still true. Afterwards it rebinds
        /// the grid, closes the connection, moves the record, runs InUpdateCommand on a fresh open
        /// and refreshes the toolbar.
        /// </summary>
        private void FormUpdate()
        {
            // The filter is cleared so that the itemSearchView.Find calls in the stock and order
            // item steps search every item, not just the rows a filter left visible.
            this.itemSearchView.RowFilter = "";
            // IsSavingToSP is the gate that every later step checks. It starts true here, and
            // UpdateOrderItems clears it when a row asks for more than is available.
            this.IsSavingToSP = true;
            string orderNo = this.txtDONo.Text;
            // The reference number is the order number text with a fixed suffix. UpdateOrderItems
            // builds its own reference in the same way, but from the DO number.
            this.pszReferenceNo = this.TxtOrderNo.Text + bv.axad(563251);
            this.IsCanceled = false;
            // An empty department on the current header is filled from FrmMain: the department
            // number when pbDepartmentNo is set, otherwise the location. EndEdit commits that
            // value to the row before it is saved.
            if (string.IsNullOrEmpty(this.tCANView[this.BindingContext[this.tCANView].Position]["department_no"].ToString()))
            {
                if (FrmMain.pbDepartmentNo)
                {
                    this.tCANView[this.BindingContext[this.tCANView].Position]["department_no"] = FrmMain.pszDepartmentNo;
                }
                else
                {
                    this.tCANView[this.BindingContext[this.tCANView].Position]["department_no"] = FrmMain.pszLocation;
                }
                this.tCANView[this.BindingContext[this.tCANView].Position].EndEdit();
            }
            // FrmMain.GetAccountPeriod returns 0 for a date outside the accounting period. The
            // method then stops before any connection or transaction is touched, but the header
            // edits above stay in the row. AccountPeriod is read again by Insert_tCredit_noteItems
            // to choose the period balance column.
            this.AccountPeriod = FrmMain.GetAccountPeriod(this.TxtOrderDate.Value);
            if (this.AccountPeriod == 0)
            {
                this.LorveNiaMessageBox.SendMessageBox(ErrorMessage.Order_date_is_out_of_the_accounting_period);
                return;
            }
            // The grid is detached while the item view's filters and rows change during the save.
            // It is bound back to aCANItemsView after the commit.
            this.grdItems.DataSource = null;
            this.ClearLocks();
            // The recorded-by user, OrderID and pddesCAN are written into the current header row,
            // and EndEdit commits them. pszLastOrderID keeps the order id for later use.
            int position = this.BindingContext[this.tCANView].Position;
            this.tCANView[position][bv.axad(97826)] = this.pszRecordedBy;
            this.tCANView[position][bv.axad(97854)] = this.OrderID;
            this.tCANView[position][bv.axad(97846)] = this.pddesCAN;
            this.tCANView[position].EndEdit();
            this.pszLastOrderID = this.OrderID;
            // The rate text is rounded to FrmMain.piDecimal places with the FrmMain.pMRound mode,
            // so with 2 places 1.23456 becomes 1.23. Text that does not parse leaves 0.
            double num2 = 0.0;
            try
            {
                num2 = double.Parse(this.TxtBCRate.Text);
                num2 = Convert.ToDouble(Math.Round(Convert.ToDecimal(num2), FrmMain.piDecimal, FrmMain.pMRound));
            }
            catch
            {
            }
            try
            {
                double.Parse(this.txtTaxRate.Text);
            }
            catch
            {
            }
            // If the currency text does not parse, pdConRate keeps its earlier value. A rate of 0
            // is then replaced by 1.0.
            try
            {
                this.pdConRate = double.Parse(this.txtCur.Text);
            }
            catch
            {
            }
            if (this.pdConRate == 0.0)
            {
                this.pdConRate = 1.0;
            }
            this.BeginUpdate();
            // One timestamp is taken for the whole save and shared through FrmMain.pdTimeStamp.
            // Conditions, linked orders, order items, credit notes and account balances all write
            // this same value.
            FrmMain.pdTimeStamp = this.LorveNiaMessageBox.GetTimeStamp();
            // Each command below is handed FrmMain.pTransaction before it runs, because in ADO.NET
            // a command on a connection with an open local transaction must be enlisted in it.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(IsolationLevel.ReadCommitted);
            // These two run for every IntAddOrEdit value, before the mode-specific chain.
            this.Update_Condition();
            this.Confirm_Update();
            // Modes 1, 2 and 3 run different chains of steps. Any other value writes nothing more
            // and goes straight to the commit.
            switch (this.IntAddOrEdit)
            {
                case 1:
                    // Every step is wrapped in its own IsSavingToSP check. Once one step clears
                    // the flag, the rest of the chain and the commit are all skipped.
                    if (this.IsSavingToSP)
                    {
                        // The update-date checkbox decides how linked orders are handled: closed
                        // when it is checked, otherwise updated with employee and timestamp.
                        this.UpdateReferenceOrders(this.txtUpdateDate.Checked);
                    }
                    if (this.IsSavingToSP)
                    {
                        this.UpdateStockOut();
                    }
                    if (this.IsSavingToSP)
                    {
                        this.Insert_tSales_OrderItems();
                    }
                    // The invoice is updated only when FrmMain.pbIsUpdateAC is set. All the other
                    // steps in this chain run regardless of that setting.
                    if (this.IsSavingToSP && FrmMain.pbIsUpdateAC)
                    {
                        this.Update_Invoice();
                    }
                    if (this.IsSavingToSP)
                    {
                        this.Update_stock_Card();
                    }
                    if (this.IsSavingToSP)
                    {
                        // The inventory update gets the order id and a string column of the
                        // current header. The cast assumes that column holds a string.
                        this.UpdateInventory(this.OrderID, (string) this.tCANView[position][bv.axad(18157)]);
                    }
                    if (this.IsSavingToSP)
                    {
                        this.UpdateTable_aiv_invoice();
                    }
                    if (this.IsSavingToSP)
                    {
                        this.Update_tSales_Order_Series();
                    }
                    if (this.IsSavingToSP)
                    {
                        // A fixed value in a header column chooses the path. When it matches,
                        // UpdateTemp and UpdateTempItems run; otherwise UpdateTable_aiv_invoice2
                        // runs. UpdateCommand_Temp is enlisted before either path.
                        this.UpdateCommand_Temp.Transaction = FrmMain.pTransaction;
                        if (this.tCANView[position][bv.axad(93552)].ToString() == bv.axad(35129))
                        {
                            this.UpdateTemp();
                            this.UpdateTempItems();
                        }
                        else
                        {
                            this.UpdateTable_aiv_invoice2();
                        }
                        // With the checkbox ticked, a date parameter is set to 45 days before the
                        // current day. Otherwise that parameter keeps whatever value it already
                        // had.
                        if (this.txtUpdateDate.Checked)
                        {
                            this.UpdateCommand_Temp.Parameters[bv.axad(17979)].Value = DateTime.Today.AddDays(-45.0);
                        }
                        // The order number parameter uses orderNo, which was read from txtDONo at
                        // the start. The second parameter is copied from the same-named column of
                        // the header.
                        this.UpdateCommand_Temp.Parameters[bv.axad(49854)].Value = orderNo;
                        this.UpdateCommand_Temp.Parameters[bv.axad(40268)].Value = this.tCANView[position][bv.axad(40268)];
                        try
                        {
                            // The flag is checked again because the steps just above may have
                            // cleared it. A failure hands its message to RollbackTransaction.
                            if (this.IsSavingToSP)
                            {
                                this.UpdateCommand_Temp.ExecuteNonQuery();
                            }
                        }
                        catch (Exception exception)
                        {
                            this.RollbackTransaction(exception.Message);
                        }
                    }
                    // Credit note updates run only when creditNoteView has rows.
                    // Update_tCredit_note marks the notes, then Insert_tCredit_noteItems takes
                    // their amounts off the account balances.
                    if (this.creditNoteView.Count > 0)
                    {
                        if (this.IsSavingToSP)
                        {
                            this.Update_tCredit_note();
                        }
                        if (this.IsSavingToSP)
                        {
                            this.Insert_tCredit_noteItems();
                        }
                    }
                    break;

                // This chain uses the edit variants for stock, inventory, order items and invoice.
                // Update_Invoice2 runs only with pbIsUpdateAC set. It has no linked-order, stock
                // card or series steps, and it sets no date parameter on UpdateCommand_Temp.
                case 2:
                    if (this.IsSavingToSP)
                    {
                        this.UpdateStockOutEdit();
                    }
                    if (this.IsSavingToSP)
                    {
                        this.UpdateInventoryEdit();
                    }
                    if (this.IsSavingToSP)
                    {
                        this.UpdateOrderItems();
                    }
                    if (this.IsSavingToSP && FrmMain.pbIsUpdateAC)
                    {
                        this.Update_Invoice2();
                    }
                    if (this.IsSavingToSP)
                    {
                        this.UpdateInventory(this.OrderID, (string) this.tCANView[position][bv.axad(18157)]);
                    }
                    if (this.IsSavingToSP)
                    {
                        this.UpdateTable_aiv_invoice();
                    }
                    if (this.IsSavingToSP)
                    {
                        this.UpdateCommand_Temp.Transaction = FrmMain.pTransaction;
                        // As in mode 1, the order number comes from the text read at the start,
                        // not from the header row.
                        this.UpdateCommand_Temp.Parameters[bv.axad(49854)].Value = orderNo;
                        this.UpdateCommand_Temp.Parameters[bv.axad(40268)].Value = this.tCANView[position][bv.axad(40268)];
                        try
                        {
                            if (this.IsSavingToSP)
                            {
                                this.UpdateCommand_Temp.ExecuteNonQuery();
                            }
                        }
                        catch (Exception exception2)
                        {
                            this.RollbackTransaction(exception2.Message);
                        }
                    }
                    break;

                // This chain runs stock out, order items and the series update only.
                // UpdateCommand_Temp is executed only when the header value does not match, and
                // here its order number comes from the header row's column, not from orderNo.
                case 3:
                    if (this.IsSavingToSP)
                    {
                        this.UpdateStockOut();
                    }
                    if (this.IsSavingToSP)
                    {
                        this.Insert_tSales_OrderItems();
                    }
                    if (this.IsSavingToSP)
                    {
                        this.Update_tSales_Order_Series();
                    }
                    if (this.IsSavingToSP)
                    {
                        this.UpdateCommand_Temp.Transaction = FrmMain.pTransaction;
                        if (this.tCANView[position][bv.axad(93552)].ToString() == bv.axad(35129))
                        {
                            this.UpdateTemp();
                            this.UpdateTempItems();
                        }
                        else
                        {
                            this.UpdateTable_aiv_invoice2();
                            if (this.txtUpdateDate.Checked)
                            {
                                this.UpdateCommand_Temp.Parameters[bv.axad(17979)].Value = DateTime.Today.AddDays(-45.0);
                            }
                            this.UpdateCommand_Temp.Parameters[bv.axad(49854)].Value = this.tCANView[position][bv.axad(49854)];
                            this.UpdateCommand_Temp.Parameters[bv.axad(40268)].Value = this.tCANView[position][bv.axad(40268)];
                            try
                            {
                                if (this.IsSavingToSP)
                                {
                                    this.UpdateCommand_Temp.ExecuteNonQuery();
                                }
                            }
                            catch (Exception exception3)
                            {
                                this.RollbackTransaction(exception3.Message);
                            }
                        }
                    }
                    break;
            }
            // The commit is tried only while the flag is still true. A failed commit hands its
            // message to RollbackTransaction.
            if (this.IsSavingToSP)
            {
                try
                {
                    FrmMain.pTransaction.Commit();
                }
                catch (Exception exception4)
                {
                    this.RollbackTransaction(exception4.Message);
                }
            }
            // The grid is rebound and the connection closed before MovingNext_First runs. This
            // happens whether or not the save committed.
            this.grdItems.DataSource = this.aCANItemsView;
            FrmMain.ConnectionStd.Close();
            this.MovingNext_First();
            // InUpdateCommand runs on a reopened connection outside FrmMain.pTransaction, so it
            // runs even after a rollback. The connection is closed again before the toolbar is
            // refreshed with RefreshText.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            this.InUpdateCommand.ExecuteNonQuery();
            FrmMain.ConnectionStd.Close();
            this.Refreshtoolbar(this.RefreshText);
        }

        /// <summary>
        /// Applies an edited record's items to stock. Each item row that passes the filter has its
        /// line amount recomputed. Rows with a positive quantity and not of the excluded type then
        /// go to UpdateStockCardEdit and UpdateStockQuantity. Unlike UpdateStockOut, quantities are
        /// passed unsigned, there is no reserved split, and the unit price is converted together
        /// with the quantity.
        /// </summary>
        private void UpdateStockOutEdit()
        {
            double quantity = 0.0;
            double altQuantity = 0.0;
            double price = 0.0;
            int count;
            int matchIndex;
            double orderQuantity = 0.0;
            double unitPrice = 0.0;
            // pdExtraAmount is reset for this save. Only UpdateStockOut adds it into a line
            // amount.
            this.pdExtraAmount = 0.0;
            string itemType = "";
            string itemNo = "";
            this.currentHeader = (DataRowView) this.BindingContext[this.tCANView].Current;
            // The filter and CurrentRows limit the loop to the rows being saved, and the count
            // comes from the view's binding. The filter is cleared again at the end.
            this.aCANItemsView.RowFilter = bv.axad(563254);
            this.aCANItemsView.RowStateFilter = DataViewRowState.CurrentRows;
            count = this.BindingContext[this.aCANItemsView].Count;
            // The stock commands are enlisted in the transaction once, and only when there are
            // rows to process. Automatic amount calculation is turned off before the amounts are
            // written below.
            if (count > 0)
            {
                this.cmdStockIn.Transaction = FrmMain.pTransaction;
                this.cmdStockOut.Transaction = FrmMain.pTransaction;
                this.cmdStockOutServing.Transaction = FrmMain.pTransaction;
                this.cmdStockInServing.Transaction = FrmMain.pTransaction;
                this.cmdStockInInstantQty.Transaction = FrmMain.pTransaction;
                this.cmdSelectItemsLocal.Transaction = FrmMain.pTransaction;
                this.cmdSelectStockCard.Transaction = FrmMain.pTransaction;
                this.IsAutoCalculateAmount = false;
            }
            for (int i = 0; i < count; i++)
            {
                try
                {
                    // A null or non-double value fails the cast and gives 0. The row is then
                    // skipped for stock, though its amount is still written.
                    quantity = (double) this.aCANItemsView[i][bv.axad(16602)];
                }
                catch
                {
                    quantity = 0.0;
                }
                orderQuantity = quantity;
                try
                {
                    price = (double) this.aCANItemsView[i][bv.axad(33032)];
                }
                catch
                {
                    price = 0.0;
                }
                unitPrice = price;
                itemType = this.aCANItemsView[i][bv.axad(33108)].ToString().Trim();
                itemNo = this.aCANItemsView[i][bv.axad(4542)].ToString();
                // The line amount is price times the quantity in the row's own unit, before any
                // base unit change. For example, 2.5 × 4 gives 10. EndEdit commits it to the row.
                this.aCANItemsView[i][bv.axad(63631)] = price * orderQuantity;
                this.aCANItemsView[i].EndEdit();
                // Rows with no positive quantity, or with the excluded item type, get no stock
                // update.
                if (!((quantity > 0.0) && (itemType != bv.axad(18216))))
                {
                    continue;
                }
                double baseUnit = 0.0;
                this.pdPassedBaseQty = 0.0;
                // For types other than the two dual-quantity types, a row whose flag is set is
                // converted to the base unit. A factor of 12 turns quantity 3 into 36 and unit
                // price 24 into 2. A factor of 0 or less leaves both values unchanged.
                if ((itemType != bv.axad(64356)) && (itemType != bv.axad(33145)))
                {
                    if ((bool) this.aCANItemsView[i][bv.axad(53722)])
                    {
                        baseUnit = FrmMain.GetBaseUnit(itemNo, this.aCANItemsView[i][bv.axad(18387)].ToString().Trim());
                    }
                    if (baseUnit > 0.0)
                    {
                        quantity *= baseUnit;
                        if (unitPrice > 0.0)
                        {
                            unitPrice /= baseUnit;
                        }
                    }
                    altQuantity = 0.0;
                }
                // The two dual-quantity types carry a second quantity. If the item is not found in
                // itemSearchView, the row gets no stock update.
                if ((this.aCANItemsView[i][bv.axad(33108)].ToString().Trim() == bv.axad(64356)) || (this.aCANItemsView[i][bv.axad(33108)].ToString().Trim() == bv.axad(33145)))
                {
                    try
                    {
                        altQuantity = (double) this.aCANItemsView[i][bv.axad(16636)];
                    }
                    catch
                    {
                        altQuantity = 0.0;
                    }
                    matchIndex = this.itemSearchView.Find(itemNo);
                    if (matchIndex == -1)
                    {
                        continue;
                    }
                    // When the row's unit matches the item's unit in itemSearchView, quantity goes
                    // first and the second quantity follows. Otherwise the two are swapped, so the
                    // stock calls always get the amounts in the item's own order.
                    if (this.aCANItemsView[i][bv.axad(18387)].ToString().Trim() == this.itemSearchView[matchIndex][bv.axad(18387)].ToString().Trim())
                    {
                        if (this.IsSavingToSP)
                        {
                            this.UpdateStockCardEdit(quantity, altQuantity, unitPrice, itemNo);
                        }
                        if (this.IsSavingToSP)
                        {
                            this.UpdateStockQuantity(quantity, altQuantity, this.aCANItemsView[i][bv.axad(18279)].ToString().Trim(), itemNo);
                        }
                    }
                    else
                    {
                        if (this.IsSavingToSP)
                        {
                            this.UpdateStockCardEdit(altQuantity, quantity, unitPrice, itemNo);
                        }
                        if (this.IsSavingToSP)
                        {
                            this.UpdateStockQuantity(altQuantity, quantity, this.aCANItemsView[i][bv.axad(18279)].ToString().Trim(), itemNo);
                        }
                    }
                    continue;
                }
                // For single-quantity rows the second quantity is 0, since it was reset above.
                if (this.IsSavingToSP)
                {
                    this.UpdateStockCardEdit(quantity, 0.0, unitPrice, itemNo);
                }
                if (this.IsSavingToSP)
                {
                    this.UpdateStockQuantity(quantity, altQuantity, this.aCANItemsView[i][bv.axad(18279)].ToString().Trim(), itemNo);
                }
            }
            // The filter is cleared so that later steps such as UpdateOrderItems see every row.
            this.aCANItemsView.RowFilter = "";
        }

        /// <summary>
        /// Takes a new record's items out of stock. For each qualifying row it writes stock card
        /// entries, splitting off any reserved quantity, and passes negated quantities to
        /// UpdateStockQuantity. It then rewrites the line amount. Rows of the excluded type or with
        /// no positive quantity are left untouched.
        /// </summary>
        private void UpdateStockOut()
        {
            double quantity = 0.0;
            double altQuantity = 0.0;
            double reservedAltQuantity = 0.0;
            int count;
            int matchIndex;
            double price = 0.0;
            double amount = 0.0;
            double orderQuantity = 0.0;
            double reservedQuantity = 0.0;
            this.pdExtraAmount = 0.0;
            string itemType = "";
            string itemNo = "";
            this.currentHeader = (DataRowView) this.BindingContext[this.tCANView].Current;
            this.aCANItemsView.RowFilter = bv.axad(563254);
            this.aCANItemsView.RowStateFilter = DataViewRowState.CurrentRows;
            count = this.BindingContext[this.aCANItemsView].Count;
            if (count > 0)
            {
                this.cmdStockIn.Transaction = FrmMain.pTransaction;
                this.cmdStockOut.Transaction = FrmMain.pTransaction;
                this.cmdStockOutServing.Transaction = FrmMain.pTransaction;
                this.cmdStockInServing.Transaction = FrmMain.pTransaction;
                this.cmdStockInInstantQty.Transaction = FrmMain.pTransaction;
                this.cmdSelectItemsLocal.Transaction = FrmMain.pTransaction;
                this.cmdSelectStockCard.Transaction = FrmMain.pTransaction;
                this.IsAutoCalculateAmount = false;
            }
            for (int i = 0; i < count; i++)
            {
                try
                {
                    quantity = (double) this.aCANItemsView[i][bv.axad(16602)];
                }
                catch
                {
                    quantity = 0.0;
                }
                orderQuantity = quantity;
                itemType = this.aCANItemsView[i][bv.axad(33108)].ToString().Trim();
                itemNo = this.aCANItemsView[i][bv.axad(4542)].ToString();
                try
                {
                    // A missing or non-double reserved quantity counts as 0, which means nothing
                    // is reserved.
                    reservedQuantity = (double) this.aCANItemsView[i][bv.axad(18322)];
                }
                catch
                {
                    reservedQuantity = 0.0;
                }
                try
                {
                    price = (double) this.aCANItemsView[i][bv.axad(33032)];
                }
                catch
                {
                    price = 0.0;
                }
                // Because the quantity is positive from here on, the division that scales the
                // reserved share below cannot divide by zero.
                if (!((quantity > 0.0) && (itemType != bv.axad(18216))))
                {
                    continue;
                }
                double baseUnit = 0.0;
                this.pdPassedBaseQty = 0.0;
                if ((itemType != bv.axad(64356)) && (itemType != bv.axad(33145)))
                {
                    if ((bool) this.aCANItemsView[i][bv.axad(53722)])
                    {
                        baseUnit = FrmMain.GetBaseUnit(itemNo, this.aCANItemsView[i][bv.axad(18387)].ToString().Trim());
                    }
                    // Only the quantity is converted to the base unit here; the price is passed
                    // unchanged. For example, a factor of 6 turns 2 into 12.
                    if (baseUnit > 0.0)
                    {
                        quantity *= baseUnit;
                    }
                    altQuantity = 0.0;
                }
                matchIndex = this.itemSearchView.Find(itemNo);
                if ((this.aCANItemsView[i][bv.axad(33108)].ToString().Trim() == bv.axad(64356)) || (this.aCANItemsView[i][bv.axad(33108)].ToString().Trim() == bv.axad(33145)))
                {
                    try
                    {
                        altQuantity = (double) this.aCANItemsView[i][bv.axad(16636)];
                    }
                    catch
                    {
                        altQuantity = 0.0;
                    }
                    // A dual-quantity item that is not found in itemSearchView gets no stock
                    // entries, but its amount is still rewritten below.
                    if (matchIndex != -1)
                    {
                        if (this.aCANItemsView[i][bv.axad(18387)].ToString().Trim() == this.itemSearchView[matchIndex][bv.axad(18387)].ToString().Trim())
                        {
                            if (this.IsSavingToSP)
                            {
                                // With nothing reserved, the whole quantity goes to the stock
                                // card. Otherwise the unreserved part goes to the stock card and
                                // the reserved part to UpdateStockCardReserved, keyed by the row's
                                // id. The second quantity is split in the same proportion:
                                // quantity 10, second quantity 4 and reserved 5 give a reserved
                                // share of 2, so each call gets 5 and 2.
                                if (reservedQuantity == 0.0)
                                {
                                    this.UpdateStockCard(quantity, altQuantity, price, itemNo, itemType);
                                }
                                else
                                {
                                    reservedAltQuantity = altQuantity / quantity * reservedQuantity;
                                    this.UpdateStockCard(quantity - reservedQuantity, altQuantity - reservedAltQuantity, price, itemNo, itemType);
                                    if (this.IsSavingToSP)
                                    {
                                        this.UpdateStockCardReserved(reservedQuantity, reservedAltQuantity, itemNo, itemType, (int) this.aCANItemsView[i][bv.axad(36886)]);
                                    }
                                }
                            }
                            // Stock quantity always drops by the full amounts, whatever part is
                            // reserved.
                            if (this.IsSavingToSP)
                            {
                                this.UpdateStockQuantity(quantity * -1.0, altQuantity * -1.0, this.aCANItemsView[i][bv.axad(18279)].ToString().Trim(), itemNo);
                            }
                        }
                        else
                        {
                            // The units differ, so the same split is made with the two quantities
                            // swapped. The reserved share is computed the same way and then passed
                            // in swapped order.
                            if (this.IsSavingToSP)
                            {
                                if (reservedQuantity == 0.0)
                                {
                                    this.UpdateStockCard(altQuantity, quantity, price, itemNo, itemType);
                                }
                                else
                                {
                                    reservedAltQuantity = altQuantity / quantity * reservedQuantity;
                                    this.UpdateStockCard(altQuantity - reservedAltQuantity, quantity - reservedQuantity, price, itemNo, itemType);
                                    if (this.IsSavingToSP)
                                    {
                                        this.UpdateStockCardReserved(reservedAltQuantity, reservedQuantity, itemNo, itemType, (int) this.aCANItemsView[i][bv.axad(36886)]);
                                    }
                                }
                            }
                            if (this.IsSavingToSP)
                            {
                                this.UpdateStockQuantity(altQuantity * -1.0, quantity * -1.0, this.aCANItemsView[i][bv.axad(18279)].ToString().Trim(), itemNo);
                            }
                        }
                    }
                }
                else
                {
                    // For single-quantity rows the reserved part is taken directly from the
                    // quantity, and the second quantity is always 0.
                    if (this.IsSavingToSP)
                    {
                        if (reservedQuantity == 0.0)
                        {
                            this.UpdateStockCard(quantity, 0.0, price, itemNo, itemType);
                        }
                        else
                        {
                            this.UpdateStockCard(quantity - reservedQuantity, 0.0, price, itemNo, itemType);
                            if (this.IsSavingToSP)
                            {
                                this.UpdateStockCardReserved(reservedQuantity, 0.0, itemNo, itemType, (int) this.aCANItemsView[i][bv.axad(36886)]);
                            }
                        }
                    }
                    if (this.IsSavingToSP)
                    {
                        this.UpdateStockQuantity(quantity * -1.0, altQuantity * -1.0, this.aCANItemsView[i][bv.axad(18279)].ToString().Trim(), itemNo);
                    }
                }
                try
                {
                    price = (double) this.aCANItemsView[i][bv.axad(33032)];
                }
                catch
                {
                    price = 0.0;
                }
                // With nothing reserved, the amount is price times the ordered quantity. Otherwise
                // only the unreserved part is charged, and pdExtraAmount is added. For example,
                // price 3, ordered 10 and reserved 4 give 18 plus pdExtraAmount.
                if (reservedQuantity == 0.0)
                {
                    amount = price * orderQuantity;
                    this.aCANItemsView[i][bv.axad(63631)] = amount;
                    this.aCANItemsView[i].EndEdit();
                    continue;
                }
                amount = price * (orderQuantity - reservedQuantity);
                this.aCANItemsView[i][bv.axad(63631)] = amount + this.pdExtraAmount;
                this.aCANItemsView[i].EndEdit();
            }
            this.aCANItemsView.RowFilter = "";
        }

        /// <summary>
        /// Updates every row of conditionView, with its filter cleared first, through
        /// cmdUpdateCondition. The flag parameter is false in mode 2 and true in every other mode.
        /// The employee and the shared timestamp go with each row's id. A failure hands its message
        /// to RollbackTransaction, and the loop goes on, with each later execution gated by
        /// IsSavingToSP.
        /// </summary>
        private void Update_Condition()
        {
            this.currentHeader = (DataRowView) this.BindingContext[this.tCANView].Current;
            this.conditionView.RowFilter = "";
            if (this.conditionView.Count > 0)
            {
                this.cmdUpdateCondition.Transaction = FrmMain.pTransaction;
            }
            for (int i = 0; i < this.conditionView.Count; i++)
            {
                if (this.IntAddOrEdit == 2)
                {
                    this.cmdUpdateCondition.Parameters[bv.axad(110836)].Value = false;
                }
                else
                {
                    this.cmdUpdateCondition.Parameters[bv.axad(110836)].Value = true;
                }
                this.cmdUpdateCondition.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                this.cmdUpdateCondition.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                this.cmdUpdateCondition.Parameters[bv.axad(36886)].Value = this.conditionView[i][bv.axad(36886)];
                try
                {
                    if (this.IsSavingToSP)
                    {
                        this.cmdUpdateCondition.ExecuteNonQuery();
                    }
                }
                catch (Exception exception)
                {
                    this.RollbackTransaction(exception.Message);
                }
            }
        }

        /// <summary>
        /// Handles every row of linkedOrdersView. When isChecked is true, each linked order is
        /// closed by id only, and the method returns. Otherwise each one is updated with the
        /// employee and the shared timestamp. Only one of the two commands ever runs in a call.
        /// </summary>
        private void UpdateReferenceOrders(bool isChecked)
        {
            if (isChecked)
            {
                this.cmdCloseLinkedOrder.Transaction = FrmMain.pTransaction;
                for (int i = 0; i < this.linkedOrdersView.Count; i++)
                {
                    this.cmdCloseLinkedOrder.Parameters[bv.axad(36886)].Value = this.linkedOrdersView[i][bv.axad(36886)];
                    try
                    {
                        if (this.IsSavingToSP)
                        {
                            this.cmdCloseLinkedOrder.ExecuteNonQuery();
                        }
                    }
                    catch (Exception exception)
                    {
                        this.RollbackTransaction(exception.Message);
                    }
                }
                return;
            }
            this.cmdUpdateLinkedOrder.Transaction = FrmMain.pTransaction;
            for (int j = 0; j < this.linkedOrdersView.Count; j++)
            {
                this.cmdUpdateLinkedOrder.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                this.cmdUpdateLinkedOrder.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                this.cmdUpdateLinkedOrder.Parameters[bv.axad(36886)].Value = this.linkedOrdersView[j][bv.axad(36886)];
                try
                {
                    if (this.IsSavingToSP)
                    {
                        this.cmdUpdateLinkedOrder.ExecuteNonQuery();
                    }
                }
                catch (Exception exception2)
                {
                    this.RollbackTransaction(exception2.Message);
                }
            }
        }

        /// <summary>
        /// Writes order item rows for an edit. The view's current filter is left as it is, so after
        /// UpdateStockOutEdit every row is visited. A row without an order item number is inserted.
        /// For a row that has one, its quantity is stored only if the stored available quantity
        /// covers it; otherwise the whole save is rolled back and the loop stops.
        /// </summary>
        private void UpdateOrderItems()
        {
            this.currentHeader = (DataRowView) this.BindingContext[this.tCANView].Current;
            double quantity = 0.0;
            double availableQuantity = 0.0;
            double price = 0.0;
            bool isInventoryItem = false;
            int orderItemNo;
            int matchIndex;
            int count = this.BindingContext[this.aCANItemsView].Count;
            if (count > 0)
            {
                this.cmdInsertOrderItem.Transaction = FrmMain.pTransaction;
                this.cmdUpdateOrderItemQty.Transaction = FrmMain.pTransaction;
                this.cmdSelectOrderItemQty.Transaction = FrmMain.pTransaction;
            }
            for (int i = 0; i < count; i++)
            {
                try
                {
                    // A blank or non-numeric order item number becomes -1, which marks the row as
                    // new.
                    orderItemNo = int.Parse(this.aCANItemsView[i][bv.axad(53712)].ToString());
                }
                catch
                {
                    orderItemNo = -1;
                }
                try
                {
                    quantity = (double) this.aCANItemsView[i][bv.axad(16602)];
                }
                catch
                {
                    quantity = 0.0;
                }
                try
                {
                    price = (double) this.aCANItemsView[i][bv.axad(33032)];
                }
                catch
                {
                    price = 0.0;
                }
                if (orderItemNo == -1)
                {
                    // For the dual-quantity types, the stored quantity is the first quantity when
                    // the units match or the item is not found, and the second quantity otherwise.
                    if ((this.aCANItemsView[i][bv.axad(33108)].ToString() == bv.axad(64356)) || (this.aCANItemsView[i][bv.axad(33108)].ToString() == bv.axad(33145)))
                    {
                        matchIndex = this.itemSearchView.Find(this.aCANItemsView[i][bv.axad(4542)].ToString());
                        if (matchIndex != -1)
                        {
                            if (this.aCANItemsView[i][bv.axad(18387)].ToString().Trim() == this.itemSearchView[matchIndex][bv.axad(18387)].ToString().Trim())
                            {
                                this.cmdInsertOrderItem.Parameters[bv.axad(57592)].Value = this.aCANItemsView[i][bv.axad(16602)];
                            }
                            else
                            {
                                this.cmdInsertOrderItem.Parameters[bv.axad(57592)].Value = this.aCANItemsView[i][bv.axad(16636)];
                            }
                        }
                        else
                        {
                            this.cmdInsertOrderItem.Parameters[bv.axad(57592)].Value = this.aCANItemsView[i][bv.axad(16602)];
                        }
                    }
                    else
                    {
                        try
                        {
                            isInventoryItem = (bool) this.aCANItemsView[i][bv.axad(53722)];
                        }
                        catch
                        {
                            isInventoryItem = false;
                        }
                        // Flagged rows are stored in base units, so quantity 3 with a factor of 12
                        // stores 36. Other rows store the quantity as it is.
                        if (isInventoryItem)
                        {
                            this.cmdInsertOrderItem.Parameters[bv.axad(57592)].Value = quantity * FrmMain.GetBaseUnit(this.aCANItemsView[i][bv.axad(4542)].ToString(), this.aCANItemsView[i][bv.axad(18387)].ToString().Trim());
                        }
                        else
                        {
                            this.cmdInsertOrderItem.Parameters[bv.axad(57592)].Value = this.aCANItemsView[i][bv.axad(16602)];
                        }
                    }
                    // The reference parameters use the DO number plus the same fixed suffix as
                    // pszReferenceNo. The unit price parameter is price divided by quantity, so 30
                    // over 3 gives 10.
                    this.cmdInsertOrderItem.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                    this.cmdInsertOrderItem.Parameters[bv.axad(98009)].Value = this.TxtReceiveDate.Value.Date;
                    this.cmdInsertOrderItem.Parameters[bv.axad(40268)].Value = this.txtDONo.Text + bv.axad(563251);
                    this.cmdInsertOrderItem.Parameters[bv.axad(4542)].Value = this.aCANItemsView[i][bv.axad(4542)];
                    this.cmdInsertOrderItem.Parameters[bv.axad(4525)].Value = this.aCANItemsView[i][bv.axad(4525)];
                    this.cmdInsertOrderItem.Parameters[bv.axad(16602)].Value = this.aCANItemsView[i][bv.axad(16602)];
                    this.cmdInsertOrderItem.Parameters[bv.axad(16636)].Value = this.aCANItemsView[i][bv.axad(16636)];
                    this.cmdInsertOrderItem.Parameters[bv.axad(18361)].Value = price / quantity;
                    this.cmdInsertOrderItem.Parameters[bv.axad(18336)].Value = this.aCANItemsView[i][bv.axad(33032)];
                    this.cmdInsertOrderItem.Parameters[bv.axad(33032)].Value = this.aCANItemsView[i][bv.axad(33032)];
                    this.cmdInsertOrderItem.Parameters[bv.axad(33108)].Value = this.aCANItemsView[i][bv.axad(33108)];
                    // New rows get fixed values: two flags set true, a constant string and 0 for
                    // the quantity that the update branch writes.
                    this.cmdInsertOrderItem.Parameters[bv.axad(111595)].Value = true;
                    this.cmdInsertOrderItem.Parameters[bv.axad(36219)].Value = true;
                    this.cmdInsertOrderItem.Parameters[bv.axad(53507)].Value = bv.axad(583343);
                    this.cmdInsertOrderItem.Parameters[bv.axad(50447)].Value = 0;
                    this.cmdInsertOrderItem.Parameters[bv.axad(18279)].Value = this.aCANItemsView[i][bv.axad(18279)];
                    this.cmdInsertOrderItem.Parameters[bv.axad(18387)].Value = this.aCANItemsView[i][bv.axad(18387)];
                    this.cmdInsertOrderItem.Parameters[bv.axad(53722)].Value = this.aCANItemsView[i][bv.axad(53722)];
                    this.cmdInsertOrderItem.Parameters[bv.axad(99872)].Value = this.txtDONo.Text + bv.axad(563251);
                    this.cmdInsertOrderItem.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                    try
                    {
                        if (this.IsSavingToSP)
                        {
                            this.cmdInsertOrderItem.ExecuteNonQuery();
                        }
                    }
                    catch (Exception exception)
                    {
                        this.RollbackTransaction(exception.Message);
                    }
                    continue;
                }
                // For an existing row, the stored available quantity is read first. A null result
                // or a value that does not parse counts as 0.
                try
                {
                    this.cmdSelectOrderItemQty.Parameters[bv.axad(36886)].Value = orderItemNo;
                    availableQuantity = double.Parse(this.cmdSelectOrderItemQty.ExecuteScalar().ToString());
                }
                catch
                {
                    availableQuantity = 0.0;
                }
                // An equal amount is allowed. With 5 available, a quantity of 3 or 5 is written
                // back to the row; a quantity of 6 stops the save.
                if (availableQuantity >= quantity)
                {
                    this.cmdUpdateOrderItemQty.Parameters[bv.axad(50447)].Value = this.aCANItemsView[i][bv.axad(16602)];
                    this.cmdUpdateOrderItemQty.Parameters[bv.axad(36886)].Value = orderItemNo;
                    try
                    {
                        if (this.IsSavingToSP)
                        {
                            this.cmdUpdateOrderItemQty.ExecuteNonQuery();
                        }
                    }
                    catch (Exception exception2)
                    {
                        this.RollbackTransaction(exception2.Message);
                    }
                    continue;
                }
                // IsSavingToSP must be cleared before the rollback, because each later step and
                // the commit in FormUpdate check this flag. The loop stops at the first row that
                // fails the check.
                this.IsSavingToSP = false;
                FrmMain.pTransaction.Rollback();
                // The message is a translated word, a separator and the item number of the row
                // that failed.
                MessageBox.Show(FrmMain.GetWord(bv.axad(64275)) + bv.axad(64276) + this.aCANItemsView[i][bv.axad(4542)].ToString(), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                break;
            }
        }

        /// <summary>
        /// Marks credit notes as used in two passes. Each item row in creditNoteView is updated
        /// with a flag, the shared timestamp, its reference and a second key. Each distinct header
        /// id from creditNoteHeaderView is then updated once, so a header with several items is
        /// written only one time.
        /// </summary>
        private void Update_tCredit_note()
        {
            this.cmdUpdateCreditNoteItem.Transaction = FrmMain.pTransaction;
            for (int i = 0; i < this.creditNoteView.Count; i++)
            {
                this.cmdUpdateCreditNoteItem.Parameters[bv.axad(305216)].Value = true;
                this.cmdUpdateCreditNoteItem.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                this.cmdUpdateCreditNoteItem.Parameters[bv.axad(63693)].Value = this.creditNoteView[i][bv.axad(40268)];
                this.cmdUpdateCreditNoteItem.Parameters[bv.axad(53548)].Value = this.creditNoteView[i][bv.axad(53548)];
                try
                {
                    if (this.IsSavingToSP)
                    {
                        this.cmdUpdateCreditNoteItem.ExecuteNonQuery();
                    }
                }
                catch (Exception exception)
                {
                    this.RollbackTransaction(exception.Message);
                }
            }
            this.cmdUpdateCreditNote.Transaction = FrmMain.pTransaction;
            ArrayList creditNoteNos = new ArrayList();
            // FrmMain.GetDistinct fills creditNoteNos with the header ids. The loop then turns
            // each one into an int for the command parameter.
            FrmMain.GetDistinct(this.creditNoteHeaderView, bv.axad(36886), creditNoteNos);
            for (int j = 0; j < creditNoteNos.Count; j++)
            {
                this.cmdUpdateCreditNote.Parameters[bv.axad(36886)].Value = int.Parse(creditNoteNos[j].ToString());
                try
                {
                    if (this.IsSavingToSP)
                    {
                        this.cmdUpdateCreditNote.ExecuteNonQuery();
                    }
                }
                catch (Exception exception2)
                {
                    this.RollbackTransaction(exception2.Message);
                }
            }
            // The filter is cleared so that Insert_tCredit_noteItems sums every credit note row.
            this.creditNoteView.RowFilter = "";
        }

        /// <summary>
        /// Takes credit note totals off the account balances. It first adds up amount plus tax for
        /// each account from creditNoteView. For each account it then reads the balance row for the
        /// current period and writes back the period, total and year balances, each reduced by that
        /// sum. An account with no balance row is skipped.
        /// </summary>
        private void Insert_tCredit_noteItems()
        {
            this.cmdUpdateAccountBalance.Transaction = FrmMain.pTransaction;
            double totalBalance = 0.0;
            double yearBalance = 0.0;
            double periodBalance = 0.0;
            double amount;
            double taxAmount;
            int recordNo = 0;
            string periodColumn;
            bool notFound = true;
            bool found;
            // The two arrays are parallel. lastIndex is the last slot in use, and -1 means no
            // account has been added yet.
            double[] accountAmounts = new double[10];
            string[] accounts = new string[10];
            int lastIndex = -1;
            // Amount plus tax is summed per account (the arrays grow past 10 accounts). For example,
            // two items on one account of 100 + 7 and 50 + 3.5 give 160.5.
            for (int i = 0; i < this.creditNoteView.Count; i++)
            {
                found = false;
                // The search runs over every slot, including unused ones. Unused slots hold null,
                // which never equals a trimmed string, so they cannot match.
                for (int j = 0; j < accounts.Length; j++)
                {
                    if (accounts[j] == this.creditNoteView[i][bv.axad(113606)].ToString().Trim())
                    {
                        found = true;
                        amount = (double) this.creditNoteView[i][bv.axad(18336)];
                        taxAmount = (double) this.creditNoteView[i][bv.axad(93467)];
                        accountAmounts[j] += amount + taxAmount;
                        break;
                    }
                }
                if (!found)
                {
                    lastIndex++;
                    // When the next slot would fall past the end, both arrays are doubled
                    // together, from 10 to 20, so they stay the same length.
                    if (lastIndex == accounts.Length)
                    {
                        Array.Resize(ref accounts, accounts.Length * 2);
                        Array.Resize(ref accountAmounts, accountAmounts.Length * 2);
                    }
                    accounts[lastIndex] = this.creditNoteView[i][bv.axad(113606)].ToString().Trim();
                    amount = (double) this.creditNoteView[i][bv.axad(18336)];
                    taxAmount = (double) this.creditNoteView[i][bv.axad(93467)];
                    accountAmounts[lastIndex] = amount + taxAmount;
                }
            }
            // The period column name is a fixed prefix with AccountPeriod appended, so period 3
            // adds 3 to the prefix.
            periodColumn = bv.axad(93775) + this.AccountPeriod.ToString();
            for (int k = 0; k <= lastIndex; k++)
            {
                notFound = true;
                totalBalance = 0.0;
                yearBalance = 0.0;
                periodBalance = 0.0;
                // The account is put straight into the query text with each single quote doubled,
                // so A'B becomes A''B inside the literal. Only the first returned row is read.
                this.cmdSelectAccountBalance.CommandText = bv.axad(93096) + periodColumn + bv.axad(92744) + accounts[k].Replace("'", "''") + bv.axad(5791);
                this.cmdSelectAccountBalance.Transaction = FrmMain.pTransaction;
                this.OdbcReader = this.cmdSelectAccountBalance.ExecuteReader();
                if (this.OdbcReader.HasRows)
                {
                    this.OdbcReader.Read();
                    try
                    {
                        // Each balance is left at 0 if the column is null or not a number. These
                        // variables are reset for each account.
                        totalBalance = double.Parse(this.OdbcReader[bv.axad(93760)].ToString());
                    }
                    catch
                    {
                    }
                    try
                    {
                        yearBalance = double.Parse(this.OdbcReader[bv.axad(51048)].ToString());
                    }
                    catch
                    {
                    }
                    try
                    {
                        periodBalance = double.Parse(this.OdbcReader[periodColumn].ToString());
                    }
                    catch
                    {
                    }
                    try
                    {
                        recordNo = int.Parse(this.OdbcReader[bv.axad(36886)].ToString());
                    }
                    catch
                    {
                    }
                    notFound = false;
                }
                // The reader is closed before the update below runs on the same connection and
                // transaction.
                this.OdbcReader.Close();
                if (notFound)
                {
                    continue;
                }
                // Each new balance is the old one minus the account's sum. For example, period
                // 500, total 2000 and year 1200 with a sum of 160.5 become 339.5, 1839.5 and
                // 1039.5.
                this.cmdUpdateAccountBalance.CommandText = bv.axad(92782) + periodColumn + bv.axad(92674);
                this.cmdUpdateAccountBalance.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                this.cmdUpdateAccountBalance.Parameters[bv.axad(93775)].Value = periodBalance - accountAmounts[k];
                this.cmdUpdateAccountBalance.Parameters[bv.axad(93760)].Value = totalBalance - accountAmounts[k];
                this.cmdUpdateAccountBalance.Parameters[bv.axad(51048)].Value = yearBalance - accountAmounts[k];
                this.cmdUpdateAccountBalance.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                this.cmdUpdateAccountBalance.Parameters[bv.axad(36886)].Value = recordNo;
                try
                {
                    // A failed update hands its message to RollbackTransaction, and later accounts
                    // are skipped while IsSavingToSP is false.
                    if (this.IsSavingToSP)
                    {
                        this.cmdUpdateAccountBalance.ExecuteNonQuery();
                    }
                }
                catch (Exception exception)
                {
                    this.RollbackTransaction(exception.Message);
                }
            }
        }
    }
}
