/*
 * Handles the records of the inventory issue form: edit, add, save, restore and delete on a header
 * view, a detail view and an item view, all bound through the form's BindingContext. SaveRecord
 * checks the posting number and unit, then writes the detail row changes through SaveDetails. When
 * the first detail row holds a nonzero value, it opens one transaction and runs PostStock,
 * InsertLedger, InsertJournal and InsertHeader in that order, and each step does its work only
 * while saveOk is still set. SaveItem saves the item view through SaveItems with no transaction.
 * The flags isAdding, isEditing, hasChanges, isModified and saveOk are form state that these
 * methods set and read, and closing the form stores layouts and then settles pending changes
 * through ConfirmPendingChanges.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.Odbc;
using DevExpress.XtraEditors.Filtering;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;

namespace LorveNia
{
    public partial class FrmInventoryDis : MDIForm
    {
        #region utilities

        /// <summary>
        /// When the header view is empty, it reports that and either starts a new item or restores,
        /// returning before edit mode is entered. Otherwise it stores the header's binding position
        /// in editPosition, clears hasChanges and sets isModified, then enters edit mode with only
        /// save and restore left on the toolbar.
        /// </summary>
        private void EditRecord()
        {
            int liCount = headerView.Count;
            if (liCount == 0)
            {
                general.SendMessageBox(LorveNiaEnum.ErrorMessage.No_Records);
                // Yes adds a row to itemView even though the header list is empty; any other
                // answer calls RestoreRecord.
                if (general.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_add_new) == DialogResult.Yes)
                {
                    AddItem();
                    return;
                }
                else
                {
                    RestoreRecord();
                    return;
                }
            }
            else
            {
                editPosition = this.BindingContext[headerView].Position;
                hasChanges = false;
                isModified = true;
            }
            
            isEditing = true;
            SetEditMode(true);

            RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
        }

        /// <summary>
        /// Appends a row to the item view's binding list and sets hasChanges at once, so
        /// ConfirmPendingChanges treats the form as changed even if nothing is typed. Focus goes to
        /// the item code control.
        /// </summary>
        private void AddItem()
        {
            isAdding = true;
            this.BindingContext[itemView].AddNew();
            hasChanges = true;
            ctlItemCode.Focus();
            
            RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
        }

        /// <summary>
        /// Saves the current header's details and, when the first detail row carries a nonzero
        /// value, posts the issue inside one transaction. Validation failures return before
        /// anything is written.
        /// </summary>
        private void SaveRecord()
        {
            isModified = false;
            saveOk = true;

            // currentRow is a form field that PostStock reads later, so it must point at the
            // header's current row before posting starts.
            currentRow = (DataRowView)this.BindingContext[headerView].Current;
            string lsLocationCode = currentRow[StringTable.Get(4542)].ToString();
            double ldRequestRef = 0;
            // A missing row, DBNull or a non-double value leaves ldRequestRef at 0. That skips
            // both the posting-number check and the whole transactional block below.
            try { ldRequestRef = (double)detailView[0][StringTable.Get(97805)]; } catch {}
            // An empty posting number is refused only when posting will happen; with ldRequestRef
            // at 0 the record saves without one.
            if ((txtPostingNo.Text == "" | txtPostingNo.Text == null) && ldRequestRef > 0)
            {
                general.SendMessageBox(LorveNiaEnum.ErrorMessage.No_Reference_Voucher_no);
                return;
            }

            // The journal entry needs a selected unit whenever a positive quantity is posted, and
            // the unit rate whenever the header flag below is set.
            double ldEnteredQuantity = 0;
            // An empty or non-numeric quantity parses as 0, so only the header flag can then
            // require a unit. With quantity 5 and no unit chosen, the save stops below.
            try { ldEnteredQuantity = double.Parse(txtQuantity.Text); }
            catch { }
            if (ldRequestRef != 0 && (ldEnteredQuantity > 0 || (bool)currentRow[StringTable.Get(53722)]) && cboUnit.SelectedItem == null)
            {
                MessageBox.Show("Select a unit.", FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                cboUnit.Focus();
                return;
            }

            // A posting number that general.CheckExisting already knows blocks the save before any
            // write. This check runs even when ldRequestRef is 0.
            if (general.CheckExisting(26, txtPostingNo.Text))
            {
                general.SendMessageBox(LorveNiaEnum.ErrorMessage.Existing_Code);
                txtPostingNo.Focus();
                return;
            }

            // The number is stored as the last used one before any database write, so it stays
            // stored even if a later step fails.
            general.SaveLastNumber(StringTable.Get(34870), txtPostingNo.Text);

            // One timestamp is shared by every detail, ledger, journal and header row written in
            // this save.
            FrmMain.pdTimeStamp = general.GetTimeStamp();

            // The shared connection opens only if it is closed, and it stays open after the save
            // when FrmMain.piDatabase is 4.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();

            // SaveDetails runs before the transaction begins, so its writes are not covered by the
            // commit or rollback below.
            SaveDetails();

            // Only a failed detail insert clears saveOk in SaveDetails. The early return skips
            // AcceptChanges and the flag reset, so the form stays in edit mode with its rows still
            // pending.
            if (!saveOk)
            {
                if (FrmMain.piDatabase != 4)
                    FrmMain.ConnectionStd.Close();
                return;
            }

            if (ldRequestRef != 0)
            {
                // PostStock, InsertLedger, InsertJournal and InsertHeader all attach their
                // commands to this static FrmMain.pTransaction.
                FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(IsolationLevel.ReadCommitted);

                double ldUnitRate = 0;
                double ldTotalCost = 0;
                // The value starts as the entered quantity. Example: quantity 4 and unit rate 2.5
                // give issueQuantity 10; with the flag off or a rate of 0, issueQuantity is 4.
                try { ldTotalCost = double.Parse(txtQuantity.Text); }
                catch { }
                // The check near the top of SaveRecord guarantees a selected unit here whenever
                // the flag is set, because this block runs only with ldRequestRef nonzero.
                if ((bool)currentRow[StringTable.Get(53722)])
                {
                    MiscTable mtUnit = new MiscTable();
                    mtUnit = (MiscTable)cboUnit.SelectedItem;
                    ldUnitRate = GetUnitRate(lsLocationCode, mtUnit.Code);
                }

                if (ldUnitRate > 0)
                {
                    ldTotalCost = ldTotalCost * ldUnitRate;
                }
                // issueQuantity is a form field that PostStock, InsertJournal and InsertHeader
                // read, so it must be set before PostStock runs.
                issueQuantity = ldTotalCost;
                PostStock();
                
                if (saveOk)
                {
                    // The ledger command gets its transaction here; the other posting methods
                    // attach it themselves.
                    cmdInsertLedger.Transaction = FrmMain.pTransaction;
                    InsertLedger();
                }

                if (saveOk)
                {
                    // InsertJournal writes nothing when issueQuantity is 0 or less.
                    InsertJournal();
                }

                if (saveOk)
                {
                    InsertHeader();
                }
                // Commit happens only when every posting step left saveOk set.
                if (saveOk)
                {
                    try
                    {
                        FrmMain.pTransaction.Commit();
                        // The in-memory available quantity drops by issueQuantity so the grid
                        // matches without a reload. Example: 50 available and an issue of 10 leave
                        // 40.
                        double ldQuantityAvailable = (double)currentRow[StringTable.Get(4160)];
                        currentRow[StringTable.Get(4160)] = ldQuantityAvailable - issueQuantity;
                        currentRow.EndEdit();
                        // Clearing the posting number means the next posting save needs a new one.
                        txtPostingNo.Text = "";
                    }
                    catch (Exception ex)
                    {
                        FrmMain.pTransaction.Rollback();
                        MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                }
            }
            if (FrmMain.piDatabase != 4)
                FrmMain.ConnectionStd.Close();
            // AcceptChanges marks all rows unchanged, so the row-state passes in the next
            // SaveDetails do not resend them.
            headerView.Table.AcceptChanges();
            detailView.Table.AcceptChanges();

            isAdding = false;
            isEditing = false;
            hasChanges = false;

            // toolbarState is the toolbar state the header tab returns to after a save or restore.
            RefreshToolbar(toolbarState);
        }

        /// <summary>
        /// Saves the item tab. It ends the current binding edit, and for a new item it copies the
        /// code control's text into the row and requires a nonzero amount. SaveItems then writes
        /// deletes, inserts and updates outside any transaction.
        /// </summary>
        private void SaveItem()
        {
            isModified = false;

            ((Control)ctlItemCode).Focus();
            // EndCurrentEdit pushes the bound control values into the current item row before that
            // row is read.
            this.BindingContext[itemView].EndCurrentEdit();

            if (isAdding)
            {
                // The item code comes straight from the control's text, not through binding.
                itemView[this.BindingContext[itemView].Position][StringTable.Get(4525)] = ((Control)ctlItemCode).Text;
                itemView[this.BindingContext[itemView].Position].EndEdit();
                double ldAmount = 0;
                try { ldAmount = double.Parse(txtAmount.Text); }
                catch { }
                // An amount of 0, including empty or non-numeric input, stops the save; the new
                // row stays in itemView with isAdding still set.
                if (ldAmount == 0)
                {
                    general.SendMessageBox(LorveNiaEnum.ErrorMessage.Invalid_Amount);
                    txtAmount.Focus();
                    return;
                }
            }

            FrmMain.pdTimeStamp = general.GetTimeStamp();

            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();

            SaveItems();

            if (FrmMain.piDatabase != 4)
                FrmMain.ConnectionStd.Close();
            
            // SaveItems shows command errors but does not report them back, so AcceptChanges runs
            // in every case and the rows count as unchanged afterward.
            itemView.Table.AcceptChanges();

            isAdding = false;
            isEditing = false;
            hasChanges = false;

            RefreshToolbar(LorveNiaEnum.RefreshToolbarText.EnableAllExceptSaveRestoreRecurring);
        }

        /// <summary>
        /// When the detail view has rows, it attaches the transaction to the eight cmdPost
        /// commands, clears postedFlag and updates the receive side with issueQuantity for the
        /// header's values. It then writes a rate and totalCost into each detail row. Rows with a
        /// positive rate and value also post issue quantity and stock. Every update call runs only
        /// while saveOk holds.
        /// </summary>
        private void PostStock()
        {
            if (detailView.Count > 0)
            {
                cmdPost1.Transaction = FrmMain.pTransaction;
                cmdPost2.Transaction = FrmMain.pTransaction;
                cmdPost3.Transaction = FrmMain.pTransaction;
                cmdPost4.Transaction = FrmMain.pTransaction;
                cmdPost5.Transaction = FrmMain.pTransaction;
                cmdPost6.Transaction = FrmMain.pTransaction;
                cmdPost7.Transaction = FrmMain.pTransaction;
                cmdPost8.Transaction = FrmMain.pTransaction;
                postedFlag = false;

                if (saveOk)
                {
                    UpdateReceiveQuantity(issueQuantity, (string)currentRow[StringTable.Get(4542)]);
                }
                if (saveOk)
                {
                    UpdateReceiveStock(issueQuantity, (string)currentRow[StringTable.Get(18279)], (string)currentRow[StringTable.Get(4542)]);
                }
            }

            for (int liIndex = 0; liIndex < detailView.Count; ++liIndex)
            {
                double ldWeightedCost = 0;
                try { ldWeightedCost = (double)detailView[liIndex][StringTable.Get(97805)]; }
                catch { ldWeightedCost = 0; }

                double ldUnitRate = 0;
                // With a single detail row the rate is derived as totalCost divided by the row's
                // value, rounded to FrmMain.piDecimalC places using FrmMain.pMRound. Example:
                // totalCost 100 and value 8 give 12.5. A value of 0 or less leaves the rate at 0.
                if (detailView.Count == 1) //only 1 detail record for InventoryDIS
                {
                    if (ldWeightedCost > 0)
                    {
                        ldUnitRate = Math.Round(totalCost / ldWeightedCost, FrmMain.piDecimalC, FrmMain.pMRound);

                    }
                }
                else
                {
                    // With several rows, each row keeps the rate it already has; DBNull or a
                    // non-double value gives 0.
                    try { ldUnitRate = (double)detailView[liIndex][StringTable.Get(18361)]; }
                    catch { ldUnitRate = 0; }
                }

                // These columns are written back for every row, and InsertLedger later reads them,
                // so PostStock must run first.
                detailView[liIndex][StringTable.Get(18361)] = ldUnitRate;
                detailView[liIndex][StringTable.Get(18336)] = totalCost;
                detailView[liIndex].EndEdit();

                // Rows whose rate or value is 0 still get their columns updated but post no stock
                // movement.
                if (ldUnitRate > 0 && ldWeightedCost > 0)
                {
                    if (saveOk)
                    {
                        UpdateIssueQuantity(ldWeightedCost, ldUnitRate, (string)detailView[liIndex][StringTable.Get(85033)]);
                    }

                    if (saveOk)
                    {
                        UpdateIssueStock(ldWeightedCost, (string)detailView[liIndex][StringTable.Get(18279)], (string)detailView[liIndex][StringTable.Get(85033)]);
                    }
                }
            }
        }

        /// <summary>
        /// Walks the detail view three times, with RowStateFilter set to Deleted, then Added, then
        /// ModifiedCurrent, and runs the delete, insert or update command for each visible row.
        /// Only insert failures clear saveOk; delete and update failures just show a message and
        /// the loop goes on.
        /// </summary>
        private void SaveDetails()
        {
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();

            // Deleted rows show only under this filter, and a DataView exposes their original
            // values, so the key column can still be read.
            detailView.RowStateFilter = System.Data.DataViewRowState.Deleted;

            // The count is read again after each filter change because the binding list now holds
            // only the filtered rows.
            int liCount = this.BindingContext[detailView].Count;

            for (int liIndex = 0; liIndex < liCount; liIndex++)
            {
                cmdDeleteDetail.Parameters[StringTable.Get(36886)].Value = detailView[liIndex][StringTable.Get(36886)];
                try
                {
                    cmdDeleteDetail.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
            }

            detailView.RowStateFilter = System.Data.DataViewRowState.Added;

            liCount = this.BindingContext[detailView].Count;

            for (int liIndex = 0; liIndex < liCount; ++liIndex)
            {
                cmdInsertDetail.Parameters[StringTable.Get(36834)].Value = FrmMain.psEmployee_id;
                cmdInsertDetail.Parameters[StringTable.Get(16602)].Value = detailView[liIndex][StringTable.Get(16602)];
                cmdInsertDetail.Parameters[StringTable.Get(4542)].Value = detailView[liIndex][StringTable.Get(4542)];
                cmdInsertDetail.Parameters[StringTable.Get(85033)].Value = detailView[liIndex][StringTable.Get(85033)];
                cmdInsertDetail.Parameters[StringTable.Get(18279)].Value = detailView[liIndex][StringTable.Get(18279)];
                cmdInsertDetail.Parameters[StringTable.Get(36750)].Value = FrmMain.pdTimeStamp;
                try
                {
                    cmdInsertDetail.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    // The remaining rows are still tried, but SaveRecord stops before posting.
                    saveOk = false;
                    MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
            }

            detailView.RowStateFilter = System.Data.DataViewRowState.ModifiedCurrent;

            liCount = this.BindingContext[detailView].Count;

            for (int liIndex = 0; liIndex < liCount; ++liIndex)
            {
                cmdUpdateDetail.Parameters[StringTable.Get(36834)].Value = FrmMain.psEmployee_id;
                cmdUpdateDetail.Parameters[StringTable.Get(16602)].Value = detailView[liIndex][StringTable.Get(16602)];
                cmdUpdateDetail.Parameters[StringTable.Get(4542)].Value = detailView[liIndex][StringTable.Get(4542)];
                cmdUpdateDetail.Parameters[StringTable.Get(85033)].Value = detailView[liIndex][StringTable.Get(85033)];
                cmdUpdateDetail.Parameters[StringTable.Get(18279)].Value = detailView[liIndex][StringTable.Get(18279)];
                cmdUpdateDetail.Parameters[StringTable.Get(36750)].Value = FrmMain.pdTimeStamp;
                cmdUpdateDetail.Parameters[StringTable.Get(36886)].Value = detailView[liIndex][StringTable.Get(36886)];
                try
                {
                    cmdUpdateDetail.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
            }

            // This must end on CurrentRows. Any other filter would hide rows from the grid and
            // from PostStock and InsertLedger, which index detailView directly.
            detailView.RowStateFilter = System.Data.DataViewRowState.CurrentRows;
        }

        /// <summary>
        /// Writes one header row inside the posting transaction. It uses the posting number,
        /// issueQuantity, totalCost, the document date, the current header's columns and a constant
        /// false. It executes only while saveOk is set, and errors go to HandleSaveError.
        /// </summary>
        private void InsertHeader()
        {
            currentRow = (DataRowView)this.BindingContext[headerView].Current;
            cmdInsertHeader.Transaction = FrmMain.pTransaction;
            cmdInsertHeader.Parameters[StringTable.Get(36834)].Value = FrmMain.psEmployee_id;
            cmdInsertHeader.Parameters[StringTable.Get(105632)].Value = txtPostingNo.Text;
            cmdInsertHeader.Parameters[StringTable.Get(16602)].Value = issueQuantity;
            cmdInsertHeader.Parameters[StringTable.Get(18336)].Value = totalCost;
            cmdInsertHeader.Parameters[StringTable.Get(106335)].Value = dtpDocDate.Value.Date;
            cmdInsertHeader.Parameters[StringTable.Get(105646)].Value = false;
            cmdInsertHeader.Parameters[StringTable.Get(4542)].Value = currentRow[StringTable.Get(4542)];
            cmdInsertHeader.Parameters[StringTable.Get(18279)].Value = currentRow[StringTable.Get(18279)];
            cmdInsertHeader.Parameters[StringTable.Get(36750)].Value = FrmMain.pdTimeStamp;
            try
            {
                if(saveOk)
                    cmdInsertHeader.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                HandleSaveError(ex.Message);
            }
        }

        /// <summary>
        /// Writes one ledger row per detail row, using the rate and totalCost that PostStock has
        /// just stored. The caller must set cmdInsertLedger.Transaction first. Rows reached after
        /// saveOk has turned false are skipped.
        /// </summary>
        private void InsertLedger()
        {
            for (int liIndex = 0; liIndex < detailView.Count; liIndex++)
            {
                cmdInsertLedger.Parameters[StringTable.Get(36834)].Value = FrmMain.psEmployee_id;
                cmdInsertLedger.Parameters[StringTable.Get(18336)].Value = detailView[liIndex][StringTable.Get(18336)];
                cmdInsertLedger.Parameters[StringTable.Get(33032)].Value = detailView[liIndex][StringTable.Get(18361)];

                // The form's caption is stored in the ledger, so changing the caption changes the
                // stored data.
                cmdInsertLedger.Parameters[StringTable.Get(4525)].Value = this.Text;

                cmdInsertLedger.Parameters[StringTable.Get(16512)].Value = 0;
                cmdInsertLedger.Parameters[StringTable.Get(16555)].Value = 0;
                cmdInsertLedger.Parameters[StringTable.Get(19815)].Value = "";

                // The parameter keyed by StringTable.Get(4542) takes the row's
                // StringTable.Get(85033) column, not its own 4542 column; keep this mapping when
                // editing.
                cmdInsertLedger.Parameters[StringTable.Get(4542)].Value = detailView[liIndex][StringTable.Get(85033)];
                cmdInsertLedger.Parameters[StringTable.Get(53514)].Value = detailView[liIndex][StringTable.Get(53514)];
                cmdInsertLedger.Parameters[StringTable.Get(18279)].Value = detailView[liIndex][StringTable.Get(18279)];
                cmdInsertLedger.Parameters[StringTable.Get(98009)].Value = dtpDocDate.Value.Date;
                cmdInsertLedger.Parameters[StringTable.Get(40268)].Value = txtPostingNo.Text;

                cmdInsertLedger.Parameters[StringTable.Get(36219)].Value = true;

                // The same detail value feeds two parameters here and below.
                cmdInsertLedger.Parameters[StringTable.Get(16602)].Value = detailView[liIndex][StringTable.Get(97805)];
                cmdInsertLedger.Parameters[StringTable.Get(16636)].Value = 0;
                cmdInsertLedger.Parameters[StringTable.Get(57592)].Value = detailView[liIndex][StringTable.Get(97805)];

                cmdInsertLedger.Parameters[StringTable.Get(93552)].Value = StringTable.Get(4579);
                cmdInsertLedger.Parameters[StringTable.Get(17250)].Value = 0;
                cmdInsertLedger.Parameters[StringTable.Get(17172)].Value = 0;
                cmdInsertLedger.Parameters[StringTable.Get(49854)].Value = "";

                cmdInsertLedger.Parameters[StringTable.Get(18387)].Value = detailView[liIndex][StringTable.Get(18387)];
                cmdInsertLedger.Parameters[StringTable.Get(53722)].Value = detailView[liIndex][StringTable.Get(53722)];
                cmdInsertLedger.Parameters[StringTable.Get(18361)].Value = detailView[liIndex][StringTable.Get(18361)];
                cmdInsertLedger.Parameters[StringTable.Get(18393)].Value = "";
                cmdInsertLedger.Parameters[StringTable.Get(33108)].Value = detailView[liIndex][StringTable.Get(33108)];
                cmdInsertLedger.Parameters[StringTable.Get(50447)].Value = 0;
                cmdInsertLedger.Parameters[StringTable.Get(99872)].Value = "";
                cmdInsertLedger.Parameters[StringTable.Get(53507)].Value = StringTable.Get(98773);

                cmdInsertLedger.Parameters[StringTable.Get(36750)].Value = FrmMain.pdTimeStamp;
                try
                {
                    if(saveOk)
                        cmdInsertLedger.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    HandleSaveError(ex.Message);
                }
            }
        }
        
        /// <summary>
        /// Writes a single journal row for the whole issue, with totalCost feeding two parameters.
        /// When issueQuantity is 0 or less, nothing is written and no error is raised.
        /// </summary>
        private void InsertJournal()
        {
            currentRow = (DataRowView)this.BindingContext[headerView].Current;

            cmdInsertJournal.Transaction = FrmMain.pTransaction;

            if (issueQuantity > 0)
            {
                MiscTable mtUnit = new MiscTable();
                mtUnit = (MiscTable)cboUnit.SelectedItem;

                cmdInsertJournal.Parameters[StringTable.Get(36834)].Value = FrmMain.psEmployee_id;
                cmdInsertJournal.Parameters[StringTable.Get(18031)].Value = txtPostingNo.Text;

                cmdInsertJournal.Parameters[StringTable.Get(18471)].Value = dtpDocDate.Value.Date;

                cmdInsertJournal.Parameters[StringTable.Get(4542)].Value = currentRow[StringTable.Get(4542)];
                cmdInsertJournal.Parameters[StringTable.Get(4525)].Value = this.Text;

                cmdInsertJournal.Parameters[StringTable.Get(16602)].Value = issueQuantity;
                cmdInsertJournal.Parameters[StringTable.Get(16636)].Value = 0;
                cmdInsertJournal.Parameters[StringTable.Get(18336)].Value = totalCost;
                cmdInsertJournal.Parameters[StringTable.Get(33032)].Value = totalCost;
                cmdInsertJournal.Parameters[StringTable.Get(98596)].Value = true;
                cmdInsertJournal.Parameters[StringTable.Get(53507)].Value = StringTable.Get(98773);
                cmdInsertJournal.Parameters[StringTable.Get(33108)].Value = currentRow[StringTable.Get(33108)];
                cmdInsertJournal.Parameters[StringTable.Get(36219)].Value = true;
                cmdInsertJournal.Parameters[StringTable.Get(18279)].Value = currentRow[StringTable.Get(18279)];
                cmdInsertJournal.Parameters[StringTable.Get(53559)].Value = StringTable.Get(4579);

                // SaveRecord refuses a positive quantity without a selected unit, so one is
                // selected here.
                cmdInsertJournal.Parameters[StringTable.Get(18387)].Value = mtUnit.Code;

                cmdInsertJournal.Parameters[StringTable.Get(36750)].Value = FrmMain.pdTimeStamp;
                try
                {
                    if(saveOk)
                        cmdInsertJournal.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    HandleSaveError(ex.Message);
                }
            }
        }

        /// <summary>
        /// Uses the same three-pass row-state pattern as SaveDetails, but on itemView. Failures
        /// only show a message and never touch saveOk.
        /// </summary>
        private void SaveItems()
        {
            itemView.RowStateFilter = System.Data.DataViewRowState.Deleted;

            for (int liIndex = 0; liIndex < itemView.Count; liIndex++)
            {
                cmdDeleteItem.Parameters[StringTable.Get(36886)].Value = itemView[liIndex][StringTable.Get(36886)];
                try
                {
                    cmdDeleteItem.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
            }

            itemView.RowStateFilter = System.Data.DataViewRowState.Added;

            for (int liIndex = 0; liIndex < itemView.Count; ++liIndex)
            {
                cmdInsertItem.Parameters[StringTable.Get(36834)].Value = FrmMain.psEmployee_id;
                cmdInsertItem.Parameters[StringTable.Get(16602)].Value = itemView[liIndex][StringTable.Get(16602)];
                cmdInsertItem.Parameters[StringTable.Get(4542)].Value = itemView[liIndex][StringTable.Get(4542)];
                cmdInsertItem.Parameters[StringTable.Get(85033)].Value = itemView[liIndex][StringTable.Get(85033)];
                // The combined value is the text of the StringTable.Get(85033) column followed
                // directly by that of StringTable.Get(16602); for example, X and 3 give X3.
                cmdInsertItem.Parameters[StringTable.Get(108150)].Value = itemView[liIndex][StringTable.Get(85033)].ToString() + itemView[liIndex][StringTable.Get(16602)].ToString();
                cmdInsertItem.Parameters[StringTable.Get(18387)].Value = itemView[liIndex][StringTable.Get(18387)];
                cmdInsertItem.Parameters[StringTable.Get(36750)].Value = FrmMain.pdTimeStamp;
                try
                {
                    cmdInsertItem.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
            }

            itemView.RowStateFilter = System.Data.DataViewRowState.ModifiedCurrent;

            for (int liIndex = 0; liIndex < itemView.Count; ++liIndex)
            {
                cmdUpdateItem.Parameters[StringTable.Get(36834)].Value = FrmMain.psEmployee_id;
                cmdUpdateItem.Parameters[StringTable.Get(16602)].Value = itemView[liIndex][StringTable.Get(16602)];
                cmdUpdateItem.Parameters[StringTable.Get(4542)].Value = itemView[liIndex][StringTable.Get(4542)];
                cmdUpdateItem.Parameters[StringTable.Get(85033)].Value = itemView[liIndex][StringTable.Get(85033)];
                cmdUpdateItem.Parameters[StringTable.Get(108150)].Value = itemView[liIndex][StringTable.Get(85033)].ToString() + itemView[liIndex][StringTable.Get(16602)].ToString();
                cmdUpdateItem.Parameters[StringTable.Get(18387)].Value = itemView[liIndex][StringTable.Get(18387)];
                cmdUpdateItem.Parameters[StringTable.Get(36750)].Value = FrmMain.pdTimeStamp;
                cmdUpdateItem.Parameters[StringTable.Get(36886)].Value = itemView[liIndex][StringTable.Get(36886)];
                try
                {
                    cmdUpdateItem.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
            }

            // Restoring CurrentRows makes the grid show the live item rows again.
            itemView.RowStateFilter = System.Data.DataViewRowState.CurrentRows;
        }


        /// <summary>
        /// Acts on the selected tab. Tab 0 cancels the header edit, rejects changes on the current
        /// header row, re-shows the record and returns to toolbarState. Any other tab does the same
        /// for the current item row and sets the item toolbar. The edit flags are cleared in both
        /// cases.
        /// </summary>
        private void RestoreRecord()
        {
            hasChanges = false;
            int liRow = tabMain.SelectedIndex;
            if (liRow == 0)
            {
                this.BindingContext[headerView].CancelCurrentEdit();
                // Position -1 means the list is empty, and indexing it would throw.
                if (this.BindingContext[headerView].Position != -1)
                    headerView[this.BindingContext[headerView].Position].Row.RejectChanges();
                ShowRecord();
                RefreshToolbar(toolbarState);
            }
            else
            {
                this.BindingContext[itemView].CancelCurrentEdit();
                if (this.BindingContext[itemView].Position != -1)
                {
                    try { itemView[this.BindingContext[itemView].Position].Row.RejectChanges(); }
                    catch { }
                }
                // The item tab uses a fixed toolbar state, not toolbarState.
                RefreshToolbar(LorveNiaEnum.RefreshToolbarText.EnableAllExceptSaveRestoreRecurring);
            }
            isAdding = false;
            isEditing = false;
            hasChanges = false;
        }

        /// <summary>
        /// Tab 0 removes the current detail row and tab 1 the current item row, after entering edit
        /// mode if the form is not already adding or editing. Rows removed from the view end up in
        /// the Deleted pass of the next save, so the database delete happens only then.
        /// </summary>
        private void DeleteRecord()
        {
            int liCurrentForm = tabMain.SelectedIndex;
            switch (liCurrentForm)
            {
                case 0:
                    int liCount = this.BindingContext[detailView].Count;
                    if (liCount > 0)
                    {
                        bool lbEdit = isAdding | isEditing;
                        // EditRecord can return early when the header view is empty, but the
                        // removal below still runs.
                        if (!lbEdit)
                            EditRecord();

                        ((BaseView)detailGridView).Focus();
                        detailGridView.SelectRow(detailGridView.FocusedRowHandle);
                        this.BindingContext[detailView].RemoveAt(this.BindingContext[detailView].Position);
                        hasChanges = true;
                        isModified = true;
                        // When no header rows remain, the detail table is emptied and edit mode is
                        // left.
                        if (headerView.Count == 0)
                        {
                            try { detailView.Table.Clear(); }
                            catch { }
                            SetEditMode(false);
                        }
                        else
                        {
                            ((BaseView)detailGridView).Focus();
                            if (detailView.Count > 0)
                                detailGridView.SelectRow(0);
                        } 
                    }
                    break;
                case 1:
                    if (this.BindingContext[itemView].Count > 0)
                    {
                        if (!(isAdding | isEditing))
                            EditRecord();

                        ((BaseView)itemGridView).Focus();
                        itemGridView.SelectRow(itemGridView.FocusedRowHandle);
                        this.BindingContext[itemView].RemoveAt(this.BindingContext[itemView].Position);
                        hasChanges = true;
                        isModified = true;
                        ((BaseView)itemGridView).Focus();
                        if (itemView.Count > 0)
                            itemGridView.SelectRow(0);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Acts only when hasChanges is set and the header list is not empty. In add or edit mode
        /// it asks whether to save: No restores, any other answer calls SaveRecord. Outside edit
        /// mode it restores without asking. isModified is cleared on every path.
        /// </summary>
        private void ConfirmPendingChanges()
        {
            if (hasChanges)
            {
                int liCount = this.BindingContext[headerView].Count;
                if (liCount != 0)
                {
                    bool lbEdit = isAdding | isEditing;
                    if (lbEdit)
                    {
                        if (general.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_save_changes) == DialogResult.No)
                        {
                            isModified = false;
                            RestoreRecord();
                        }
                        else
                        {
                            SaveRecord();
                        }
                    }
                    else
                    {
                        RestoreRecord();
                    }
                }
            }
            isModified = false;
        }

        private void RefreshToolbar(LorveNiaEnum.RefreshToolbarText ssRefreshToolbarText)
        {
            // All toolbar state changes go through general.RefreshColor with an empty third
            // argument.
            general.RefreshColor(this, ssRefreshToolbarText, "");
        }

        private void RefreshParentForm()
        {
            // Setting the parent's BackColor away and straight back leaves the color unchanged but
            // makes the parent redraw.
            Color emfwcColor = this.ParentForm.BackColor;
            this.ParentForm.BackColor = Color.AliceBlue;
            this.ParentForm.BackColor = emfwcColor;
        }

        /// <summary>
        /// Stores the form size, splitter positions and grid layouts before settling pending
        /// changes, so any save prompt appears after the layouts are stored. It then sets FrmMain's
        /// static menu and toolbar refresh values for the main form, redraws the parent and closes.
        /// </summary>
        private void FrmInventoryDis_Closing(object sender, CancelEventArgs e)
        {
            general.SaveFormState(this, formWidth, formHeight);

            // The splitter keys are built from the caption plus a fixed suffix, so renaming the
            // caption loses saved sizes.
            general.SaveGridSize(this.Text + StringTable.Get(61106), splitContainerControl1.SplitterPosition, splitContainerControl2.SplitterPosition);
            general.SaveGridSize(this.Text + StringTable.Get(819794), splitContainerControl3.SplitterPosition, splitContainerControl3.SplitterPosition);

            SaveGridLayout(true);
            ConfirmPendingChanges();

            FrmMain.pbMenu = true;
            FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionProductsDis;
            FrmMain.pTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAll;

            RefreshParentForm();
            base.Dispose();
            Close();
        }

        /// <summary>
        /// With true, the header and detail layouts go to the registry under a key made of a fixed
        /// prefix, the caption and the grid name. With false, the header's current layout is copied
        /// into layoutStream and the header is then reloaded from the registry. The detail layout
        /// is saved to the registry in both cases.
        /// </summary>
        private void SaveGridLayout(bool e)
        {
            if (e)
            {
                headerGridView.SaveLayoutToRegistry(StringTable.Get(36935) + this.Text + headerGridView.Name);
            }
            else
            {
                // layoutStream is rewound before and after writing so a later read starts at the
                // beginning.
                layoutStream.Seek(0, System.IO.SeekOrigin.Begin);
                headerGridView.SaveLayoutToStream(layoutStream);
                layoutStream.Seek(0, System.IO.SeekOrigin.Begin);

                headerGridView.RestoreLayoutFromRegistry(StringTable.Get(36935) + this.Text + headerGridView.Name);
            }

            detailGridView.SaveLayoutToRegistry(StringTable.Get(36935) + this.Text + detailGridView.Name);
        }

        #endregion
    }
}
