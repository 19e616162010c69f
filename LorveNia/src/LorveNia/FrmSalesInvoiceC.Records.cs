/*
 * Posts a sales invoice's detail lines to last-price and stock records, relinks serial numbers to
 * the invoice, and cancels, rejects or deletes invoice data, detail lines and serial rows. It also
 * handles form closing and the grid layout menus. UpdateInventory and SaveSerialNumbers bind their
 * commands to the shared FrmMain.pTransaction, and most executions there run only while isSaveOk
 * is true. DeleteRecord begins its own transaction on FrmMain.ConnectionStd. Most paths end by
 * resetting the shared flags isNew, isEdited, trackChanges and canNavigate.
 * SaveOrRestoreGridLayouts(false) snapshots two grid layouts into memory streams before restoring
 * saved ones, and ResetLayoutItem_Click later reads those snapshots back.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Grid;

namespace LorveNia
{
    public partial class FrmSalesInvoiceC : MDIForm
    {
        /// <summary>
        /// Walks the filtered detail rows once. For each row it writes a last-price record, then
        /// moves the quantity through the item, location or stock helpers chosen by line type, then
        /// writes costAmount into the row's cost columns. The caller must already have begun
        /// FrmMain.pTransaction, because every command is bound to it here.
        /// </summary>
        private void UpdateInventory()
        {
            double quantity = 0d;
            double secondQuantity = 0d;
            double previousCost = 0d;
            double lastPrice = 0d;
            int count;
            int index;
            int itemIndex;
            // costAmount is reset once, before the loop, not per row. The value written into each
            // row at the end of the loop is whatever it holds after that row's update calls.
            costAmount = 0d;
            string lineType = "";
            string itemCode = "";
            string reference = "";
            string location = "";
            drvInvoice = (DataRowView)BindingContext[dvInvoice].Current;
            // The view is filtered first, so the count read from BindingContext below covers only
            // the matching current rows. The filter is cleared again at the end of the method.
            dvDetail.RowFilter = StringTable.Get(63617);
            dvDetail.RowStateFilter = DataViewRowState.CurrentRows;
            count = BindingContext[dvDetail].Count;
            if (count > 0)
            {
                // Commands are bound to the transaction only when there is at least one row. With
                // zero rows the loop never runs.
                cmdSave1.Transaction = FrmMain.pTransaction;
                cmdSave2.Transaction = FrmMain.pTransaction;
                cmdSave3.Transaction = FrmMain.pTransaction;
                cmdSave4.Transaction = FrmMain.pTransaction;
                cmdSave5.Transaction = FrmMain.pTransaction;
                cmdSave6.Transaction = FrmMain.pTransaction;
                cmdSave7.Transaction = FrmMain.pTransaction;
                cmdSave8.Transaction = FrmMain.pTransaction;
                cmdSave9.Transaction = FrmMain.pTransaction;
                cmdSave10.Transaction = FrmMain.pTransaction;
                cmdGetLastPrice.Transaction = FrmMain.pTransaction;
                cmdInsertLastPrice.Transaction = FrmMain.pTransaction;
                cmdUpdateLastPrice.Transaction = FrmMain.pTransaction;
                postingFlag = false;
            }
            for (index = 0; index < count; index++)
            {
                DataRowView row = dvDetail[index];
                // An empty location on the row falls back to FrmMain.pszLocation.
                location = row[StringTable.Get(18279)].ToString();
                if (string.IsNullOrEmpty(location))
                {
                    location = FrmMain.pszLocation;
                }
                // The cast throws on DBNull or on a value that is not a boxed double. The catch
                // turns either case into 0, and a quantity of 0 later skips all stock posting for
                // the row.
                try
                {
                    quantity = (double)row[StringTable.Get(16602)];
                }
                catch
                {
                    quantity = 0d;
                }
                // lastPrice is reset per row so one row's price cannot carry into the next. If the
                // scalar is null or DBNull, the cast throws and the exception is swallowed, which
                // leaves 0. When isSaveOk is false, the query is not run and the price also stays
                // 0.
                lastPrice = 0d;
                cmdGetLastPrice.Parameters[StringTable.Get(4542)].Value = row[StringTable.Get(4542)];
                cmdGetLastPrice.Parameters[StringTable.Get(18157)].Value = invoiceNo;
                if (isSaveOk)
                {
                    try
                    {
                        lastPrice = (double)cmdGetLastPrice.ExecuteScalar();
                    }
                    catch
                    {
                    }
                }
                // A nonzero stored price selects the update command, and 0 selects the insert
                // command. A stored last price of exactly 0 is therefore handled the same as no
                // stored price.
                if (lastPrice != 0d)
                {
                    // FrmMain.pbIsLPDiscount chooses which detail column supplies the price
                    // parameter. The insert branch below makes the same choice.
                    if (FrmMain.pbIsLPDiscount)
                    {
                        cmdUpdateLastPrice.Parameters[StringTable.Get(18361)].Value = row[StringTable.Get(16512)];
                    }
                    else
                    {
                        cmdUpdateLastPrice.Parameters[StringTable.Get(18361)].Value = row[StringTable.Get(18361)];
                    }
                    cmdUpdateLastPrice.Parameters[StringTable.Get(4542)].Value = row[StringTable.Get(4542)];
                    cmdUpdateLastPrice.Parameters[StringTable.Get(18157)].Value = invoiceNo;
                    cmdUpdateLastPrice.Parameters[StringTable.Get(36750)].Value = FrmMain.pdTimeStamp;
                    if (isSaveOk)
                    {
                        cmdUpdateLastPrice.ExecuteNonQuery();
                    }
                }
                else
                {
                    if (FrmMain.pbIsLPDiscount)
                    {
                        cmdInsertLastPrice.Parameters[StringTable.Get(18361)].Value = row[StringTable.Get(16512)];
                    }
                    else
                    {
                        cmdInsertLastPrice.Parameters[StringTable.Get(18361)].Value = row[StringTable.Get(18361)];
                    }
                    cmdInsertLastPrice.Parameters[StringTable.Get(4542)].Value = row[StringTable.Get(4542)];
                    cmdInsertLastPrice.Parameters[StringTable.Get(18157)].Value = invoiceNo;
                    cmdInsertLastPrice.Parameters[StringTable.Get(36750)].Value = FrmMain.pdTimeStamp;
                    if (isSaveOk)
                    {
                        cmdInsertLastPrice.ExecuteNonQuery();
                    }
                }
                // A reference is kept only for two line types. Every other row gets an empty
                // reference, which later selects UpdateStockByInvoice instead of
                // UpdateStockByReference.
                lineType = row[StringTable.Get(33108)].ToString().Trim();
                itemCode = row[StringTable.Get(4542)].ToString();
                if (lineType == StringTable.Get(33088) || lineType == StringTable.Get(33145))
                {
                    reference = row[StringTable.Get(17936)].ToString();
                }
                else
                {
                    reference = "";
                }
                // Rows with a positive quantity and any line type except one are posted here. That
                // excluded type is handled by the else-if branch further down.
                if (quantity > 0d && lineType != StringTable.Get(18216))
                {
                    double baseUnit = 0d;
                    // Base-unit conversion applies only outside the two paired-quantity line
                    // types, and only when the row's flag column is true. Example: quantity 3 with
                    // a base unit of 12 becomes 36. A base unit of 0 leaves the quantity
                    // unchanged.
                    if (lineType != StringTable.Get(64356) && lineType != StringTable.Get(33145))
                    {
                        if ((bool)row[StringTable.Get(53722)])
                        {
                            baseUnit = FrmMain.GetBaseUnit(itemCode, row[StringTable.Get(18387)].ToString().Trim());
                        }
                        if (baseUnit > 0d)
                        {
                            quantity *= baseUnit;
                        }
                        secondQuantity = 0d;
                    }
                    // DataView.Find searches on the view's sort key and returns -1 when the item
                    // code is not found.
                    itemIndex = dvItems.Find(itemCode);
                    // For the two paired line types, the second quantity comes from its own
                    // column. When the item cannot be found, no quantity is posted, but the cost
                    // columns below are still written.
                    if (lineType == StringTable.Get(64356) || lineType == StringTable.Get(33145))
                    {
                        try
                        {
                            secondQuantity = (double)row[StringTable.Get(16636)];
                        }
                        catch
                        {
                            secondQuantity = 0d;
                        }
                        if (itemIndex != -1)
                        {
                            // When the row's unit matches the item's unit in dvItems, the two
                            // quantities are passed in order. Otherwise the same helpers get them
                            // swapped.
                            if (row[StringTable.Get(18387)].ToString().Trim() == dvItems[itemIndex][StringTable.Get(18387)].ToString().Trim())
                            {
                                if (isSaveOk)
                                {
                                    UpdateItemQuantity(quantity, secondQuantity, itemCode, lineType, reference);
                                }
                                if (isSaveOk)
                                {
                                    UpdateLocationQuantity(quantity, secondQuantity, location, itemCode);
                                }
                            }
                            else
                            {
                                if (isSaveOk)
                                {
                                    UpdateItemQuantity(secondQuantity, quantity, itemCode, lineType, reference);
                                }
                                if (isSaveOk)
                                {
                                    UpdateLocationQuantity(secondQuantity, quantity, location, itemCode);
                                }
                            }
                        }
                    }
                    else if (itemIndex != -1 && dvItems[itemIndex][StringTable.Get(64282)].ToString() == "4")
                    {
                        if (isSaveOk)
                        {
                            if (!string.IsNullOrEmpty(reference))
                            {
                                UpdateStockByReference(quantity, itemCode, reference);
                            }
                            else
                            {
                                UpdateStockByInvoice(quantity, itemCode, row[StringTable.Get(18031)].ToString());
                            }
                        }
                        if (isSaveOk)
                        {
                            UpdateLocationQuantity(quantity, 0d, location, itemCode);
                        }
                    }
                    else
                    {
                        if (isSaveOk)
                        {
                            UpdateItemQuantity(quantity, secondQuantity, itemCode, lineType, reference);
                        }
                        if (isSaveOk)
                        {
                            UpdateLocationQuantity(quantity, secondQuantity, location, itemCode);
                        }
                    }
                    // A DBNull or non-double cost counts as 0.
                    try
                    {
                        previousCost = (double)row[StringTable.Get(33032)];
                    }
                    catch
                    {
                        previousCost = 0d;
                    }
                    // The row cost becomes the previous cost plus costAmount, rounded as a decimal
                    // to FrmMain.piDecimal places using mode FrmMain.pMRound. Example: previous 10
                    // plus 2.3456 at 2 places gives 12.35. The next line stores 2.35 on its own.
                    row[StringTable.Get(33032)] = Convert.ToDouble(Math.Round(Convert.ToDecimal(previousCost + costAmount), FrmMain.piDecimal, FrmMain.pMRound));
                    row[StringTable.Get(63631)] = Convert.ToDouble(Math.Round(Convert.ToDecimal(costAmount), FrmMain.piDecimal, FrmMain.pMRound));
                    // EndEdit commits the cost edits to the detail row.
                    row.EndEdit();
                }
                else if (quantity > 0d && lineType == StringTable.Get(18216) && isSaveOk && IsInventoryItem(itemCode))
                {
                    cmdUpdateQuantity.Transaction = FrmMain.pTransaction;
                    cmdUpdateQuantity.Parameters[StringTable.Get(53073)].Value = quantity;
                    cmdUpdateQuantity.Parameters[StringTable.Get(53068)].Value = quantity;
                    cmdUpdateQuantity.Parameters[StringTable.Get(4542)].Value = itemCode;
                    int affected = 0;
                    try
                    {
                        if (isSaveOk)
                        {
                            affected = cmdUpdateQuantity.ExecuteNonQuery();
                        }
                    }
                    catch (Exception ex)
                    {
                        HandleSaveError(ex.Message);
                    }
                    // affected stays 0 when no row matched or when the command threw. After an
                    // exception, HandleSaveError is therefore called a second time, with the item
                    // message.
                    if (affected == 0)
                    {
                        HandleSaveError(FrmMain.GetWord(StringTable.Get(64275)) + StringTable.Get(64276) + itemCode);
                    }
                }
            }
            // Clearing the row filter restores the full detail view. RowStateFilter stays at
            // CurrentRows.
            dvDetail.RowFilter = "";
        }

        /// <summary>
        /// Runs two passes over dvSerial. The first pass unlinks deleted serial rows: empty invoice
        /// number, null date, flag false. The second pass rewrites every current row with the
        /// current invoice number. Each failure goes to HandleSaveError, and the loop goes on to
        /// the next row.
        /// </summary>
        private void SaveSerialNumbers()
        {
            drvInvoice = (DataRowView)BindingContext[dvInvoice].Current;
            // The row filter is cleared so that every deleted or current serial row is counted,
            // not only the rows a previous filter showed.
            dvSerial.RowFilter = "";
            // With the Deleted row-state filter, each DataRowView exposes the original values of
            // its row, so the key column can still be read below.
            dvSerial.RowStateFilter = DataViewRowState.Deleted;
            int count = BindingContext[dvSerial].Count;
            if (count > 0)
            {
                cmdUpdateSerial.Transaction = FrmMain.pTransaction;
            }
            for (int index = 0; index < count; index++)
            {
                cmdUpdateSerial.Parameters[StringTable.Get(36834)].Value = FrmMain.psEmployee_id;
                cmdUpdateSerial.Parameters[StringTable.Get(18031)].Value = "";
                cmdUpdateSerial.Parameters[StringTable.Get(50454)].Value = DBNull.Value;
                cmdUpdateSerial.Parameters[StringTable.Get(50447)].Value = false;
                cmdUpdateSerial.Parameters[StringTable.Get(36750)].Value = FrmMain.pdTimeStamp;
                cmdUpdateSerial.Parameters[StringTable.Get(36886)].Value = dvSerial[index][StringTable.Get(36886)];
                try
                {
                    if (isSaveOk)
                    {
                        cmdUpdateSerial.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    HandleSaveError(ex.Message);
                }
            }
            // CurrentRows covers added, modified and unchanged rows. Every live serial row is
            // therefore rewritten, not only the changed ones.
            dvSerial.RowStateFilter = DataViewRowState.CurrentRows;
            count = BindingContext[dvSerial].Count;
            if (count > 0)
            {
                cmdUpdateSerial.Transaction = FrmMain.pTransaction;
            }
            for (int index = 0; index < count; index++)
            {
                cmdUpdateSerial.Parameters[StringTable.Get(36834)].Value = FrmMain.psEmployee_id;
                cmdUpdateSerial.Parameters[StringTable.Get(18031)].Value = drvInvoice[StringTable.Get(18031)];
                // When chkSerialDate is checked, every row gets the date from dtpSerialDate and
                // the flag true. When it is unchecked, each row keeps its own date and the flag is
                // false.
                if (chkSerialDate.Checked)
                {
                    cmdUpdateSerial.Parameters[StringTable.Get(50454)].Value = dtpSerialDate.Value.Date;
                    cmdUpdateSerial.Parameters[StringTable.Get(50447)].Value = true;
                }
                else
                {
                    cmdUpdateSerial.Parameters[StringTable.Get(50454)].Value = dvSerial[index][StringTable.Get(50454)];
                    cmdUpdateSerial.Parameters[StringTable.Get(50447)].Value = false;
                }
                cmdUpdateSerial.Parameters[StringTable.Get(36750)].Value = FrmMain.pdTimeStamp;
                cmdUpdateSerial.Parameters[StringTable.Get(36886)].Value = dvSerial[index][StringTable.Get(36886)];
                try
                {
                    if (isSaveOk)
                    {
                        cmdUpdateSerial.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    HandleSaveError(ex.Message);
                }
            }
        }

        /// <summary>
        /// Discards the pending edit of the current invoice, clears the serial and CS tables, then
        /// reloads the invoice or empties the form, and resets all edit flags and the toolbar. The
        /// detail grid is detached while this runs and reattached near the end.
        /// </summary>
        private void CancelChanges()
        {
            trackChanges = false;
            stateFlag1 = false;
            txtInvoiceNo.Select();
            gridDetail.DataSource = null;
            if (dvInvoice.Count > 0)
            {
                BindingContext[dvInvoice].CancelCurrentEdit();
                int position = BindingContext[dvInvoice].Position;
                if (position != -1)
                {
                    string previousInvoiceNo = "";
                    // For position 1 or above, the invoice number is taken from the row before.
                    // For position 0, it is taken from row 0 itself. Example: position 3 gives row
                    // 2's number.
                    if (position - 1 != -1)
                    {
                        previousInvoiceNo = dvInvoice[position - 1][StringTable.Get(18157)].ToString();
                    }
                    else if (position == 0)
                    {
                        previousInvoiceNo = dvInvoice[0][StringTable.Get(18157)].ToString();
                    }
                    try
                    {
                        if (BindingContext[dvInvoice].Position != -1)
                        {
                            // RejectChanges reverts a modified row, and it removes a row that was
                            // newly added. Any exception is swallowed.
                            dvInvoice[BindingContext[dvInvoice].Position].Row.RejectChanges();
                        }
                    }
                    catch
                    {
                    }
                    // Only a new record moves lookupInvoice to the number picked above.
                    if (isNew)
                    {
                        isNew = false;
                        lookupInvoice.EditValue = previousInvoiceNo;
                    }
                }
            }
            if (dsSales.InventorySerial.Rows.Count > 0)
            {
                dsSales.InventorySerial.Clear();
            }
            if (dsSales.InventoryCS.Rows.Count > 0)
            {
                dsSales.InventoryCS.Clear();
            }
            // With no invoices left, the details are cleared and the controls disabled. Otherwise
            // the invoice in txtInvoiceNo is reloaded.
            if (dvInvoice.Count == 0)
            {
                try
                {
                    dvDetail.Table.Clear();
                }
                catch
                {
                }
                SetControlsEnabled(false);
                loadedInvoiceNo = "";
                ClearForm();
            }
            else
            {
                LoadInvoice(txtInvoiceNo.Text);
            }
            gridDetail.DataSource = dvDetail;
            isNew = false;
            isEdited = false;
            trackChanges = false;
            stateFlag1 = false;
            stateFlag2 = false;
            stateFlag3 = false;
            canNavigate = true;
            // recordStatus 0 restores the saved toolbarState. Any other value leaves only delete
            // enabled.
            if (recordStatus == 0)
            {
                RefreshToolbar(toolbarState);
            }
            else
            {
                RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptDelete);
            }
        }

        /// <summary>
        /// Performs the same cancel-and-reject steps as CancelChanges. It does not reload data,
        /// clear tables or reset flags beyond trackChanges and stateFlag1.
        /// </summary>
        private void RejectCurrentEdit()
        {
            trackChanges = false;
            stateFlag1 = false;
            txtInvoiceNo.Select();
            gridDetail.DataSource = null;
            if (dvInvoice.Count > 0)
            {
                BindingContext[dvInvoice].CancelCurrentEdit();
                int position = BindingContext[dvInvoice].Position;
                if (position != -1)
                {
                    try
                    {
                        if (BindingContext[dvInvoice].Position != -1)
                        {
                            dvInvoice[BindingContext[dvInvoice].Position].Row.RejectChanges();
                        }
                    }
                    catch
                    {
                    }
                }
            }
            gridDetail.DataSource = dvDetail;
        }

        /// <summary>
        /// Works in one of two modes. When the invoice number box is not focused and detail rows
        /// exist, it removes the focused detail line locally and recalculates totals. Otherwise it
        /// deletes the whole invoice from the database, after a records check.
        /// </summary>
        private void DeleteRecord()
        {
            if (!txtInvoiceNo.Focused && dvDetail.Count > 0)
            {
                if (!isNew && !isEdited)
                {
                    // An unchanged record is first put into edit mode, so the removal counts as an
                    // edit.
                    BeginEdit();
                }
                gvDetail.Focus();
                gvDetail.SelectRow(gvDetail.FocusedRowHandle);
                int position = BindingContext[dvDetail].Position;
                string itemCode = "";
                string lineType = "";
                lineType = dvDetail[position][StringTable.Get(33108)].ToString();
                // Removing a line of this type also removes every line whose related-item column
                // or item code equals its item code. The loop walks backwards so that removals do
                // not shift indexes not yet visited.
                if (lineType == StringTable.Get(18216))
                {
                    itemCode = dvDetail[position][StringTable.Get(4542)].ToString().Trim();
                    BindingContext[dvDetail].RemoveAt(position);
                    for (int index = dvDetail.Count - 1; index >= 0; index--)
                    {
                        if (dvDetail[index][StringTable.Get(33428)].ToString().Trim() == itemCode || dvDetail[index][StringTable.Get(4542)].ToString().Trim() == itemCode)
                        {
                            BindingContext[dvDetail].RemoveAt(index);
                        }
                    }
                }
                else if (lineType != StringTable.Get(64267) && lineType != StringTable.Get(4577))
                {
                    // For this line type, every row that dvSerial currently shows is marked
                    // deleted before the detail line goes.
                    if (lineType == StringTable.Get(18222))
                    {
                        for (int index = dvSerial.Count - 1; index >= 0; index--)
                        {
                            dvSerial[index].Delete();
                        }
                    }
                    BindingContext[dvDetail].RemoveAt(position);
                }
                gvDetail.Focus();
                if (BindingContext[dvDetail].Count > 0)
                {
                    gvDetail.SelectRow(0);
                    gvDetail.CloseEditor();
                }
                // The header's invoice number is rewritten from txtInvoiceNo and committed with
                // tracking off. Tracking is then turned on, whatever its previous value, before
                // RecalculateTotals runs.
                trackChanges = false;
                dvInvoice[BindingContext[dvInvoice].Position][StringTable.Get(18031)] = txtInvoiceNo.Text;
                dvInvoice[BindingContext[dvInvoice].Position].EndEdit();
                trackChanges = true;
                RecalculateTotals();
                return;
            }

            // Whole-invoice delete. It does nothing when there is no current invoice.
            int invoicePosition = BindingContext[dvInvoice].Position;
            int recordCount = -1;
            if (invoicePosition == -1)
            {
                return;
            }
            canNavigate = false;
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            // Only a null or DBNull scalar or a count of 0 leaves recordCount at -1, and only then
            // does the delete go on. A count above 0 shows the message and stops the delete, and so
            // does a failed query.
            cmdCheckRecords.Parameters[StringTable.Get(18031)].Value = dvInvoice[invoicePosition].Row[StringTable.Get(4345)];
            try
            {
                object checkResult = cmdCheckRecords.ExecuteScalar();
                if (checkResult != null && checkResult != DBNull.Value && int.Parse(checkResult.ToString()) > 0)
                {
                    recordCount = int.Parse(checkResult.ToString());
                    generalPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.Can_not_delete_there_are_records_this_year);
                }
            }
            catch (Exception ex)
            {
                recordCount = 0;
                MessageBox.Show(ex.Message);
            }
            // The connection is closed after the check and reopened below for the delete
            // transaction.
            FrmMain.ConnectionStd.Close();
            if (recordCount != -1)
            {
                return;
            }
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            // Deletes in this order: details, then related rows, then the invoice row. Each later
            // step runs only while isSaveOk is still true, and the commit happens only if all
            // three succeeded.
            FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(IsolationLevel.ReadCommitted);
            cmdDeleteDetails.Transaction = FrmMain.pTransaction;
            cmdDeleteInvoice.Transaction = FrmMain.pTransaction;
            cmdDeleteRelated.Transaction = FrmMain.pTransaction;
            cmdDeleteDetails.Parameters[StringTable.Get(42916)].Value = dvInvoice[invoicePosition].Row[StringTable.Get(4345)];
            cmdDeleteRelated.Parameters[StringTable.Get(18031)].Value = dvInvoice[invoicePosition].Row[StringTable.Get(4345)];
            cmdDeleteInvoice.Parameters[StringTable.Get(36886)].Value = dvInvoice[invoicePosition].Row[StringTable.Get(36886)];
            // isSaveOk is set true here, so a failure left by an earlier operation does not block
            // this delete.
            isSaveOk = true;
            try
            {
                cmdDeleteDetails.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                HandleSaveError(ex.Message);
            }
            try
            {
                if (isSaveOk)
                {
                    cmdDeleteRelated.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                HandleSaveError(ex.Message);
            }
            try
            {
                if (isSaveOk)
                {
                    cmdDeleteInvoice.ExecuteNonQuery();
                    // The invoice leaves the view only after its delete command has run without
                    // throwing.
                    BindingContext[dvInvoice].RemoveAt(invoicePosition);
                }
            }
            catch (Exception ex)
            {
                HandleSaveError(ex.Message);
            }
            if (isSaveOk)
            {
                try
                {
                    FrmMain.pTransaction.Commit();
                }
                catch (Exception ex)
                {
                    HandleSaveError(ex.Message);
                }
            }
            FrmMain.ConnectionStd.Close();
            gridDetail.DataSource = null;
            txtInvoiceNo.Select();
            // On failure the method returns here, leaving gridDetail.DataSource null and the flags
            // unchanged.
            if (!isSaveOk)
            {
                return;
            }
            // After a successful delete, an empty list clears the form. Otherwise the invoice in
            // txtInvoiceNo is loaded and the list is refreshed.
            if (dvInvoice.Count == 0)
            {
                try
                {
                    dvDetail.Table.Clear();
                }
                catch
                {
                }
                SetControlsEnabled(false);
                loadedInvoiceNo = "";
                ClearForm();
            }
            else
            {
                LoadInvoice(txtInvoiceNo.Text);
                RefreshList();
            }
            gridDetail.DataSource = dvDetail;
            isNew = false;
            isEdited = false;
            trackChanges = false;
            stateFlag1 = false;
            stateFlag2 = false;
            stateFlag3 = false;
            canNavigate = true;
            RefreshToolbar(toolbarState);
        }

        /// <summary>
        /// Removes the current serial row with tracking off, selects the first remaining row, and
        /// marks a saved record as edited.
        /// </summary>
        private void DeleteSerialRow()
        {
            trackChanges = false;
            gvSerial.Focus();
            gvSerial.SelectRow(gvSerial.FocusedRowHandle);
            BindingContext[dvSerial].RemoveAt(BindingContext[dvSerial].Position);
            gvSerial.Focus();
            if (dvSerial.Count > 0)
            {
                gvSerial.SelectRow(0);
            }
            if (!isNew && !isEdited)
            {
                isEdited = true;
            }
            trackChanges = true;
        }

        /// <summary>
        /// Follows the same steps as DeleteSerialRow, applied to the sub-detail view.
        /// </summary>
        private void DeleteSubDetailRow()
        {
            trackChanges = false;
            gvSubDetail.Focus();
            gvSubDetail.SelectRow(gvSubDetail.FocusedRowHandle);
            BindingContext[dvSubDetail].RemoveAt(BindingContext[dvSubDetail].Position);
            gvSubDetail.Focus();
            if (dvSubDetail.Count > 0)
            {
                gvSubDetail.SelectRow(0);
            }
            if (!isNew && !isEdited)
            {
                isEdited = true;
            }
            trackChanges = true;
        }

        /// <summary>
        /// Acts only when tracking is on and detail rows exist. A new or edited record prompts: No
        /// cancels, and any other answer saves. An unchanged record is cancelled. canNavigate is
        /// set true in every case.
        /// </summary>
        private void ConfirmPendingChanges()
        {
            if (trackChanges)
            {
                int count = BindingContext[dvDetail].Count;
                if (count != 0)
                {
                    if (isNew || isEdited)
                    {
                        dialogResult = generalPurpose.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_save_changes);
                        if (dialogResult == DialogResult.No)
                        {
                            CancelChanges();
                        }
                        else
                        {
                            SaveRecord();
                        }
                    }
                    else
                    {
                        CancelChanges();
                    }
                }
            }
            canNavigate = true;
        }

        private void RefreshToolbar(LorveNiaEnum.RefreshToolbarText toolbarText)
        {
            generalPurpose.RefreshColor(this, toolbarText, StringTable.Get(29791));
        }

        /// <summary>
        /// Sets AliceBlue and then restores the original color, so the net BackColor is unchanged.
        /// The two assignments only trigger the color change twice.
        /// </summary>
        private void RefreshParentColor()
        {
            Color backColor = ParentForm.BackColor;
            ParentForm.BackColor = Color.AliceBlue;
            ParentForm.BackColor = backColor;
        }

        /// <summary>
        /// Sets isClosing first, then saves the form size and the two panel sizes under keys built
        /// from Text. It saves the grid layouts, resolves pending changes, and chooses a menu
        /// refresh from menuMode. Values other than 1 and 2 leave FrmMain.pMenuRefresh unchanged.
        /// The close is never cancelled, because e.Cancel is not touched.
        /// </summary>
        private void FrmSalesInvoiceC_Closing(object sender, CancelEventArgs e)
        {
            isClosing = true;
            generalPurpose.SaveFormState(this, savedWidth, savedHeight);
            generalPurpose.SaveGridSize(Text + StringTable.Get(48660), pnlHeader.Width, pnlHeader.Height);
            generalPurpose.SaveGridSize(Text + StringTable.Get(48651), pnlDetail.Width, pnlDetail.Height);
            tabMain.SelectedIndex = 0;
            SaveOrRestoreGridLayouts(true);
            ConfirmPendingChanges();
            isNew = false;
            isEdited = false;
            trackChanges = false;
            FrmMain.pbMenu = true;
            switch (menuMode)
            {
                case 1:
                    FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionSalesSOW1;
                    break;
                case 2:
                    FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionSalesSONo1;
                    break;
            }
            FrmMain.pTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAll;
            RefreshParentColor();
            base.Dispose();
        }

        /// <summary>
        /// Passing true saves six grid layouts to registry keys built from a prefix, Text and the
        /// view name, then returns. Passing false first snapshots the item-list and item-stock
        /// layouts into memory streams, then restores all six from the registry.
        /// </summary>
        private void SaveOrRestoreGridLayouts(bool save)
        {
            if (save)
            {
                gvItemList.SaveLayoutToRegistry(StringTable.Get(36935) + Text + gvItemList.Name);
                gvItemStock.SaveLayoutToRegistry(StringTable.Get(36935) + Text + gvItemStock.Name);
                gvDetail.SaveLayoutToRegistry(StringTable.Get(36935) + Text + gvDetail.Name);
                gvHistory.SaveLayoutToRegistry(StringTable.Get(36935) + Text + gvHistory.Name);
                gvSerial.SaveLayoutToRegistry(StringTable.Get(36935) + Text + gvSerial.Name);
                lookupPopup.gvLookup.SaveLayoutToRegistry(StringTable.Get(36935) + Text + StringTable.Get(64265));
                return;
            }
            // Each stream is rewound before writing, so the snapshot replaces the old one. It is
            // rewound again after writing, so ResetLayoutItem_Click reads from the start.
            msItemListLayout.Seek(0L, SeekOrigin.Begin);
            gvItemList.SaveLayoutToStream(msItemListLayout);
            msItemListLayout.Seek(0L, SeekOrigin.Begin);
            msItemStockLayout.Seek(0L, SeekOrigin.Begin);
            gvItemStock.SaveLayoutToStream(msItemStockLayout);
            msItemStockLayout.Seek(0L, SeekOrigin.Begin);
            gvItemList.RestoreLayoutFromRegistry(StringTable.Get(36935) + Text + gvItemList.Name);
            gvItemStock.RestoreLayoutFromRegistry(StringTable.Get(36935) + Text + gvItemStock.Name);
            gvDetail.RestoreLayoutFromRegistry(StringTable.Get(36935) + Text + gvDetail.Name);
            gvHistory.RestoreLayoutFromRegistry(StringTable.Get(36935) + Text + gvHistory.Name);
            gvSerial.RestoreLayoutFromRegistry(StringTable.Get(36935) + Text + gvSerial.Name);
            lookupPopup.gvLookup.RestoreLayoutFromRegistry(StringTable.Get(36935) + Text + StringTable.Get(64265));
        }

        /// <summary>
        /// Acts only on column header menus. It disables the items at index 3 and 4 by position,
        /// and hooks the clear-sorting item so that both sort columns return to ascending.
        /// </summary>
        private void ColumnMenu_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            if (e.MenuType != GridMenuType.Column)
            {
                return;
            }
            GridViewMenu menu = e.Menu;
            menu.Items[3].Enabled = false;
            menu.Items[4].Enabled = false;
            DXMenuItem clearSortingItem = FindMenuItem(e.Menu, GridStringId.MenuColumnClearSorting);
            clearSortingItem.Click += new EventHandler(ClearSortingItem_Click);
        }

        /// <summary>
        /// Matches items by the caption from the active grid localizer, so the match follows
        /// whatever language is active. Returns null when no caption matches.
        /// </summary>
        private DXMenuItem FindMenuItem(DXPopupMenu menu, GridStringId id)
        {
            foreach (DXMenuItem item in menu.Items)
            {
                if (item.Caption == GridLocalizer.Active.GetLocalizedString(id))
                {
                    return item;
                }
            }
            return null;
        }

        private void ClearSortingItem_Click(object sender, EventArgs e)
        {
            colSortPrimary.SortOrder = ColumnSortOrder.Ascending;
            colSortSecondary.SortOrder = ColumnSortOrder.Ascending;
        }

        /// <summary>
        /// Adds a layout-reset item to the group panel menu, with the menu stored in its Tag.
        /// </summary>
        private void GroupPanelMenu_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            if (e.MenuType != GridMenuType.Group)
            {
                return;
            }
            GridViewGroupPanelMenu menu = e.Menu as GridViewGroupPanelMenu;
            DXMenuItem resetItem = new DXMenuItem(StringTable.Get(36967), new EventHandler(ResetLayoutItem_Click));
            resetItem.Tag = e.Menu;
            menu.Items.Add(resetItem);
        }

        /// <summary>
        /// Restores the item-list and item-stock layouts from the snapshots taken in
        /// SaveOrRestoreGridLayouts(false). Each stream is rewound before and after reading, so
        /// resets can repeat. The cost columns are hidden again when FrmMain.pbIsCost is false,
        /// since the restored layout sets column visibility.
        /// </summary>
        private void ResetLayoutItem_Click(object sender, EventArgs e)
        {
            msItemListLayout.Seek(0L, SeekOrigin.Begin);
            gvItemList.RestoreLayoutFromStream(msItemListLayout);
            msItemListLayout.Seek(0L, SeekOrigin.Begin);
            msItemStockLayout.Seek(0L, SeekOrigin.Begin);
            gvItemStock.RestoreLayoutFromStream(msItemStockLayout);
            msItemStockLayout.Seek(0L, SeekOrigin.Begin);
            if (!FrmMain.pbIsCost)
            {
                colCost.Visible = false;
                colCostAmount.Visible = false;
            }
        }
    }
}
