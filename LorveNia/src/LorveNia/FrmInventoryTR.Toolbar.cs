/*
 * Runs the toolbar commands of an inventory transaction form that edits a header list
 * (MainTableAdapter) and the detail lines of the current header (dvInvenMaster). settingToolbar
 * dispatches on FrmMain.pToolBar to record moves, add, restore, save, delete, print, preview,
 * report and Excel handlers. A save validates first and then, inside one ReadCommitted transaction
 * on FrmMain.ConnectionStd, writes the header, detail lines, serials and quick details, plus
 * optional stock, ledger and history postings. Each write step checks pSave and the commit happens
 * only while it is still true. The flags pAdd, pModify, pSave, pRestore and lbChangedData carry
 * the edit state from one handler to the next, and most paths end with RefreshToolbar to reset the
 * buttons.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Data.Odbc;

using DevExpress.XtraPrinting;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraGrid.Views.Base;

using System.Text.RegularExpressions;


namespace LorveNia
{
    public partial class FrmInventoryTR : MDIForm
    {
        /// <summary>
        /// The handler acts only on calls that find isSubFormLoaded true, and it clears the flag as
        /// it acts. A call that finds the flag false only sets it. Calls therefore alternate: one
        /// call arms the handler and the next call runs the command.
        /// </summary>
        private void settingToolbar(object sender, System.EventArgs e)
        {
            if (isSubFormLoaded)
            {
                // Before every command, pLocate is cleared, the back colour is reset to pColor and
                // adrpTable is emptied.
                isSubFormLoaded = false;
                pLocate = false;

                this.BackColor = pColor;
                adrpTable.Clear();

                switch (FrmMain.pToolBar)
                {
                    case LorveNiaEnum.TableMovementText.MoveFirst:

                        // settingMovedSubForm runs before the header position changes, for every
                        // move command.
                        settingMovedSubForm();
                        this.BindingContext[MainTableAdapter].Position = 0;
                        break;

                    case LorveNiaEnum.TableMovementText.MovePrevious:

                        settingMovedSubForm();
                        // At position 0 this sets -1. The WinForms CurrencyManager clamps that
                        // back to 0, so moving back from the first record stays on it.
                        this.BindingContext[MainTableAdapter].Position -= 1;
                        break;

                    case LorveNiaEnum.TableMovementText.MoveNext:

                        settingMovedSubForm();
                        this.BindingContext[MainTableAdapter].Position += 1;
                        break;

                    case LorveNiaEnum.TableMovementText.MoveLast:

                        settingMovedSubForm();
                        // The last record is at Count - 1. For example, with 5 headers the
                        // position becomes 4.
                        this.BindingContext[MainTableAdapter].Position = this.BindingContext[MainTableAdapter].Count - 1;
                        break;

                    case LorveNiaEnum.TableMovementText.RecordAdd:

                        // After the new blank header is set up, settingStatusToken3rd updates the
                        // status display.
                        settingAddNew();
                        settingStatusToken3rd();
                        
                        break;

                    case LorveNiaEnum.TableMovementText.RecordRestore:
                        
                        // pRestore is cleared before settingRestore runs. settingRestore then
                        // discards the unsaved edits and reloads the current voucher.
                        pRestore = false;
                        settingRestore();

                        break;

                    case LorveNiaEnum.TableMovementText.RecordSave:

                        // A save needs a voucher number. With an empty comboBoxRecord nothing is written
                        // and the toolbar stays as it is.
                        if (!string.IsNullOrEmpty(comboBoxRecord.Text))
                        {
                            // The wait cursor covers the whole of settingSave, including
                            // validation and database writes, and is put back afterwards.
                            Cursor.Current = Cursors.WaitCursor;

                            settingSave();

                            Cursor.Current = Cursors.Default;
                        }

                        break;


                    case LorveNiaEnum.TableMovementText.RecordDelete:

                        // While a record is being added or modified, the prompt asks about
                        // deleting a record. In browse mode it asks about deleting the set of
                        // transactions.
                        if (pAdd == true | pModify == true)
                            pResult = generalPurpose.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_record);
                        else
                            pResult = generalPurpose.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_set_transactions);

                        if (pResult == DialogResult.Yes)
                        {
                            // puCallFormID picks the delete routine. Master view deletes a detail
                            // line or the whole voucher through settingDeleteRecord. The two
                            // transaction views use their own routines. Any other value does
                            // nothing even after Yes.
                            switch (puCallFormID)
                            {
                                case (int)LorveNiaEnum.FormView.MasterView:
                                    settingDeleteRecord();
                                    break;
                                case (int)LorveNiaEnum.FormView.TransactionView:
                                    settingDiscard();
                                    break;
                                case (int)LorveNiaEnum.FormView.RecurringTransactionView:
                                    settingDelete();
                                    break;
                            }
                        }

                        // This runs whether the user answered Yes or No.
                        settingStatusToken3rd();

                        break;

                    case LorveNiaEnum.TableMovementText.Print:

                        // isPrint set to true tells ShowReport to print. The Preview branch below
                        // sets it false for an on-screen preview.
                        isPrint = true;

                        // The first tab of xtraTabControl3 prints the report for the header list,
                        // and only when it has rows. Otherwise the movement tab chooses between
                        // the posted grid report or Spreadsheet1 on its first page, and
                        // Spreadsheet4 on any other page.
                        if (xtraTabControl3.SelectedIndex == 0)
                        {
                            if (MainTableAdapter.Count > 0)
                                ShowReport();
                        }
                        else if (xtraTabMovement.SelectedTabPageIndex == 0)
                        {
                            // With the spreadsheet option checked, the grid route is used and
                            // needs rows in dvInvenMasterPosted. Otherwise Spreadsheet1 prints directly.
                            if (pCheckSpreadsheet.Checked == true)
                            {
                                if (dvInvenMasterPosted.Count > 0)
                                    ShowReport();
                            }
                            else
                            {
                                Spreadsheet1.Print();
                            }
                        }
                        else
                        {
                            Spreadsheet4.Print();
                        }

                        break;

                    case LorveNiaEnum.TableMovementText.Preview:

                        // Preview mirrors Print branch by branch. The only differences are that
                        // isPrint is false and the spreadsheets open a print preview instead of
                        // printing.
                        isPrint = false;

                        if (xtraTabControl3.SelectedIndex == 0)
                        {
                            if (MainTableAdapter.Count > 0)
                                ShowReport();
                        }
                        else if (xtraTabMovement.SelectedTabPageIndex == 0)
                        {
                            if (pCheckSpreadsheet.Checked == true)
                            {
                                if (dvInvenMasterPosted.Count > 0)
                                    ShowReport();
                            }
                            else
                            {
                                Spreadsheet1.ShowPrintPreview();
                            }
                        }
                        else
                        {
                            Spreadsheet4.ShowPrintPreview();
                        }

                        break;

                    case LorveNiaEnum.TableMovementText.ReportEdit:

                        // Saving report details needs the first tab and a report chosen in
                        // cmbReport. SelectedIndex -1 means no report is chosen.
                        if (xtraTabControl3.SelectedIndex == 0 && cmbReport.SelectedIndex != -1)
                            settingDetailSave();
                        break;

                    case LorveNiaEnum.TableMovementText.ReportDelete:

                        // The delete needs more than one item in cmbReport, so the last remaining
                        // report can never be deleted from here.
                        if (xtraTabControl3.SelectedIndex == 0 && cmbReport.Items.Count > 1)
                        {
                            pResult = generalPurpose.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_report);
                            if (pResult == DialogResult.Yes)
                                generalPurpose.DeleteReport(repList, pReportVersion, cmbReport);
                        }
                        break;

                    case LorveNiaEnum.TableMovementText.Excel:

                        // The Excel export uses the spreadsheet of the active movement page and
                        // passes that page's tab text as its title.
                        if (xtraTabMovement.SelectedTabPageIndex == 0)
                            FrmMain.ShowExcel(xtraTabPage1.Text, Spreadsheet1, this);
                        else
                            FrmMain.ShowExcel(tppageChildLedger.Text, Spreadsheet4, this);
                        break;

                    // RecordEdit, RecurringSave, RecurringUse and Clear are accepted here but do
                    // nothing.
                    case LorveNiaEnum.TableMovementText.RecordEdit:

                        break; 

                    case LorveNiaEnum.TableMovementText.RecurringSave:

                        break; 

                    case LorveNiaEnum.TableMovementText.RecurringUse:

                        break; 

                    case LorveNiaEnum.TableMovementText.Clear:

                        break;

                }
            }
            else
                isSubFormLoaded = true;
        }

        /// <summary>
        /// Switches the current header into modify mode. With a locked form it does nothing. With
        /// an empty header list it shows the no-record message and then offers to add a new one,
        /// falling back to settingRestore if declined. Otherwise it stores the current header
        /// position in pPosition, sets pRestore and pModify, and leaves only save, restore and
        /// delete enabled on the toolbar.
        /// </summary>
        private void settingEdit()
        {
            if (isLocked)
                return;

            if (MainTableAdapter.Count == 0)
            {
                generalPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.No_record_found);

                DialogResult iResult = generalPurpose.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_add_new);
                if (iResult == DialogResult.Yes)
                    settingAddNew();
                else
                    settingRestore();
                return;
            }

            lbChangedData = false;
            pRestore = true;
            pModify = true;
            pPosition = this.BindingContext[MainTableAdapter].Position;
            RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
        }

        /// <summary>
        /// Begins a new voucher. A blank detail row is added to dvInvenMaster and committed with
        /// isEditTable raised around the AddNew, then a new header row is added to
        /// MainTableAdapter. The new header is given the next voucher number and the date
        /// FrmMain.pdDate. The InventoryTRDetail, InventorySerial and InventoryCS tables of
        /// FrmMain_dst are emptied, and both stock combos are reset to no selection. pAdd stays
        /// true until a save or restore clears it.
        /// </summary>
        private void settingAddNew()
        {
            settingMovedSubForm();

            pUpdate = false;
            pOldPosition = this.BindingContext[MainTableAdapter].Position;

            // A pending detail edit is committed before adding. Any exception is swallowed, so an
            // invalid cell does not block the new record.
            try
            {
                this.BindingContext[dvInvenMaster].EndCurrentEdit();
            }
            catch { }

            pPosition = this.BindingContext[MainTableAdapter].Position;
            isEditTable = true;
            settingColumnToolbar(true);
            pAdd = true;
            comboBoxRecord.Select();

            this.BindingContext[dvInvenMaster].AddNew();
            isEditTable = false; 
            lbChangedData = true;
            ImmediateVoucher = string.Empty;
            this.BindingContext[dvInvenMaster].EndCurrentEdit();

            this.BindingContext[MainTableAdapter].AddNew();
            // nPosition records where the new header landed in the binding list.
            nPosition = this.BindingContext[MainTableAdapter].Position;
            // The new voucher number comes from the number series for psMasterTRCode and is typed
            // into comboBoxRecord as selected text.
            pVoucher = generalPurpose.GetNewNumber(LorveNiaMsg.psMasterTRCode);
            // ResetText clears the combo first, so the number assigned as SelectedText becomes the
            // whole text rather than being inserted into old text.
            comboBoxRecord.ResetText();
            comboBoxRecord.SelectedText = pVoucher;
            comboBoxRecord.Select();
            pDate.Value = FrmMain.pdDate;
            FrmMain_dst.InventoryTRDetail.Clear();

            try
            {
                // The Rows.Count guards and empty catches mean a missing or already empty serial
                // table does not stop the add.
                if (FrmMain_dst.InventorySerial.Rows.Count > 0)
                    FrmMain_dst.InventorySerial.Clear();
            }
            catch { }

            try
            {
                if (FrmMain_dst.InventoryCS.Rows.Count > 0)
                    FrmMain_dst.InventoryCS.Clear();
            }
            catch { }

            // SelectedIndex -1 leaves both stock combos with no selection for the new voucher.
            cmbStockFrom.SelectedIndex = -1;
            cmbStockTo.SelectedIndex = -1;

            RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveEditRestore);
        }

        /// <summary>
        /// Saves the current voucher. Grid edits are flushed and the checks run first; any failed
        /// check returns before a connection or transaction is opened. The header, detail, serial,
        /// quick-detail and optional posting writes then share FrmMain.pTransaction. Each of them
        /// skips its execute once pSave is false, and the transaction commits only if pSave is
        /// still true at the end.
        /// </summary>
        private void settingSave()
        {
            pRestore = false;
            comboBoxRecord.Select();
            // Closing the grid editor and ending the current edits pushes the last typed cell into
            // the row. Without this the last change would not be seen by the checks or the writes.
            xtraGridView.CloseEditor();

            xtraGridView.UpdateCurrentRow();
            this.BindingContext[MainTableAdapter].EndCurrentEdit();
            this.BindingContext[dvInvenMaster].EndCurrentEdit();

            // checkDiscrepancy applies only to new vouchers.
            if (pAdd == true)
            {
                if (!(checkDiscrepancy()))
                    return;
            }

            string iTransNo = "";

            // pSave is raised before the writes. The insert, update, detail, serial and posting
            // steps each check it, so clearing it stops the steps that follow.
            pSave = true;
            iTransNo = comboBoxRecord.Text.Trim();
            if (string.IsNullOrEmpty(iTransNo))
                return;

            // The checks run in order and the first failure ends the save. No transaction exists
            // yet, so nothing is left to roll back.
            if (!(tableInventory()))
                return;

            if (!(check2DigitsDecimal()))
                return;

            if (!(checkReferenced_Qty()))
                return;

            if (!(checkStock_Qty()))
                return;

            CalculateTotals();

            int iDetail_ID = this.BindingContext[MainTableAdapter].Position;

            // The document type pDocType is written into column "f" of the header row before the
            // header is sent.
            MainTableAdapter[iDetail_ID]["f"] = pDocType;
            MainTableAdapter[iDetail_ID].EndEdit();

            if (pAdd == true)
                FrmMain.ShowMessageBox(this, pCheckPost.Text);

            // The grid is detached while settingSaveDetail switches dvInvenMaster's RowStateFilter
            // among Deleted, Added and ModifiedCurrent. It is reattached after the connection is
            // closed.
            subGridControl.DataSource = null;
            // One timestamp is taken for the whole save. Every header, detail and serial row
            // written here gets it, and the insert uses it again to find the new header's PK_ID.
            FrmMain.pdTimeStamp = generalPurpose.GetTimeStamp();

            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();

            // Every command used during the save is given this transaction before it executes.
            FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(IsolationLevel.ReadCommitted);

            // A new voucher is inserted and its PK_ID read back. An existing voucher is updated
            // only if nobody else changed it since it was loaded.
            if (pAdd == true)
            {
                this.cmdInsertInventory_Header.Transaction = FrmMain.pTransaction;
                this.cmdSelectInventory_ID.Transaction = FrmMain.pTransaction;
                settingInsertInventory();
            }
            else
            {
                this.cmdUpdateInventory.Transaction = FrmMain.pTransaction;
                this.cmdSelectInventory.Transaction = FrmMain.pTransaction;
                settingUpdateInventory();
            }

            // The header is written before the details, serials and quick details. Details take
            // the voucher number from comboBoxRecord, while serials take "e" from the header row.
            settingSaveDetail(iTransNo);
            settingSaveSerial();
            // Save_Detail writes the quick-detail lines (dvInvenMasterNotPosted) that Check_Detail prunes and the
            // postings (Save_detailog, Save_detailog1) move, with insertCommand3, updateCommand3 and deleteCommand3.
            Save_Detail();

            if (pSave == true)
                CalculateTotals();

            // Stock is posted only when pCheckPost is checked. Ledger and history postings are
            // skipped once pSave has been cleared.
            if (pCheckPost.Checked == true)
            {
                settingPostStock();

                if (pSave == true)
                    settingPostLedger();

                if (pSave == true)
                    settingPostHistory();
            }

            if (pSave == true)
            {
                try
                {
                    // After the commit, the header row takes the new timestamp so the next
                    // update's concurrency check matches the database. AcceptChanges on the detail
                    // table clears the row states; without it the next save would insert or delete
                    // the same lines again.
                    FrmMain.pTransaction.Commit();

                    MainTableAdapter[iDetail_ID]["TimeStamp"] = FrmMain.pdTimeStamp;
                    MainTableAdapter[iDetail_ID].EndEdit();
                    dvInvenMaster.Table.AcceptChanges();
                }
                catch (System.Exception ex)
                {
                    // If the commit fails, the transaction is rolled back, the message is shown
                    // and pSave is cleared, so the form stays in edit mode.
                    FrmMain.pTransaction.Rollback();
                    MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    pSave = false;

                }
            }
            else
            {
                // When the save was abandoned, posting is unchecked and the header row's
                // AutoProcess is set false.
                pCheckPost.Checked = false;
                MainTableAdapter[iDetail_ID]["AutoProcess"] = false;
                MainTableAdapter[iDetail_ID].EndEdit();
            }

            // The connection is closed on every path that reached the transaction, whether the
            // save committed or not.
            FrmMain.ConnectionStd.Close();
            subGridControl.DataSource = dvInvenMaster;

            if (pSave == true)
            {
                if (pCheckPost.Checked == true)
                {
                    // A posted voucher is removed from this form's header list. Removing it
                    // through the binding deletes the DataRow and AcceptChanges then drops it
                    // locally. comboBoxRecord follows the new position, unless no header remains
                    // and the position is -1.
                    iDetail_ID = this.BindingContext[MainTableAdapter].Position;
                    this.BindingContext[MainTableAdapter].RemoveAt(iDetail_ID);
                    iDetail_ID = this.BindingContext[MainTableAdapter].Position;
                    if (iDetail_ID >= 0)
                        comboBoxRecord.SelectedIndex = iDetail_ID;
                }

                MainTableAdapter.Table.AcceptChanges();


                // When no header remains, the detail table is emptied and the column toolbar is
                // switched off.
                if (MainTableAdapter.Count == 0)
                {
                    try
                    {
                        dvInvenMaster.Table.Clear();
                    }
                    catch
                    {
                    }

                    settingColumnToolbar(false);

                    pCheckPost.Checked = false;
                }
                MainTableAdapter.Table.AcceptChanges();
                // A successful save returns the form to browse state: no add or modify in
                // progress, no unsaved changes, and restore enabled.
                pAdd = false;
                pModify = false;
                lbChangedData = false;
                pRestore = true;
                pLocate = false;
                pAns = false;
                pUpdate = true;

                // Keystrokes buffered during the save are flushed, so they do not reach comboBoxRecord
                // after focus returns.
                SendKeys.Flush();
                comboBoxRecord.Select();

                RefreshToolbar(ExceptToken);
            }

        }

        /// <summary>
        /// Inserts the current header inside the save transaction. Column "a" first takes the date
        /// from pDate, without its time. After the insert, the PK_ID is read back with
        /// cmdSelectInventory_ID, matching "e" and the timestamp of this save, and is stored in the
        /// row so its details and a later update can use it. If that select returns nothing,
        /// ExecuteScalar gives null and ToString throws, which is handled by the catch like any
        /// other insert error.
        /// </summary>
        private void settingInsertInventory()
        {
            pCurrentRow = (DataRowView)this.BindingContext[MainTableAdapter].Current;
            pCurrentRow["a"] = pDate.Value.Date;
            pCurrentRow.EndEdit();

            this.cmdInsertInventory_Header.Parameters["EmployeeID"].Value = FrmMain.psEmployee_id;
            this.cmdInsertInventory_Header.Parameters["AutoProcess"].Value = pCurrentRow["AutoProcess"];
            this.cmdInsertInventory_Header.Parameters["b"].Value = pCurrentRow["b"];
            this.cmdInsertInventory_Header.Parameters["c"].Value = pCurrentRow["c"];
            this.cmdInsertInventory_Header.Parameters["a"].Value = pCurrentRow["a"];
            this.cmdInsertInventory_Header.Parameters["e"].Value = pCurrentRow["e"];
            this.cmdInsertInventory_Header.Parameters["f"].Value = pCurrentRow["f"];
            this.cmdInsertInventory_Header.Parameters["g"].Value = pCurrentRow["g"];
            this.cmdInsertInventory_Header.Parameters["h"].Value = pCurrentRow["h"];
            this.cmdInsertInventory_Header.Parameters["TimeStamp"].Value = FrmMain.pdTimeStamp;

            try
            {
                if (pSave == true)
                {
                    this.cmdInsertInventory_Header.ExecuteNonQuery();
                    cmdSelectInventory_ID.Parameters["e"].Value = pCurrentRow["e"];
                    cmdSelectInventory_ID.Parameters["TimeStamp"].Value = FrmMain.pdTimeStamp;
                    pCurrentRow["PK_ID"] = int.Parse(cmdSelectInventory_ID.ExecuteScalar().ToString());
                    pCurrentRow.EndEdit();
                }
            }
            catch (System.Exception ex)
            {
                showSaveError(ex.Message);
            }
        }

        /// <summary>
        /// Updates the current header using an optimistic check. The TimeStamp and EmployeeID
        /// stored in the database are read and compared with the TimeStamp held in the row since it
        /// was loaded. Both are formatted to whole seconds, so 10:15:30.4 and 10:15:30 count as
        /// equal. If the text differs, the last writer is shown, pSave is cleared, the transaction
        /// is rolled back and the record reloaded.
        /// </summary>
        private void settingUpdateInventory()
        {
            // The defaults differ on purpose, Now against MinValue. If no database row is read,
            // the two texts cannot match and the update is refused.
            DateTime iTransDate1 = DateTime.Now;
            DateTime iTransDate2 = DateTime.MinValue;

            string tUserLog = string.Empty;
            string tTS1 = string.Empty;
            string tTS2 = string.Empty;

            pCurrentRow = (DataRowView)this.BindingContext[MainTableAdapter].Current;
            pCurrentRow["a"] = pDate.Value.Date;
            pCurrentRow.EndEdit();

            // The select is rebuilt and its parameters cleared on every call. The ODBC "?"
            // placeholder takes the single PK_ID parameter by position.
            cmdSelectInventory.CommandText = "select TimeStamp, EmployeeID from InventoryTR where PK_ID = ?";
            cmdSelectInventory.Parameters.Clear();
            cmdSelectInventory.Parameters.AddWithValue("PK_ID", pCurrentRow["PK_ID"]);

            dataReader = cmdSelectInventory.ExecuteReader();
            if (dataReader.Read())
            {
                try
                {
                    iTransDate2 = (DateTime)pCurrentRow["TimeStamp"];
                    iTransDate1 = dataReader.GetDateTime(0);
                    tUserLog = dataReader["EmployeeID"].ToString();
                }
                catch
                {
                    // If either value cannot be read or cast, the two dates are made equal, so the
                    // update goes ahead. For example, a null database TimeStamp copies the row's
                    // TimeStamp; a failed row cast copies MinValue.
                    iTransDate1 = iTransDate2;
                }
            }

            // The reader is closed before the update command runs on the same connection.
            dataReader.Close();

            tTS1 = iTransDate1.ToString("yyyy-MM-dd HH:mm:ss");
            tTS2 = iTransDate2.ToString("yyyy-MM-dd HH:mm:ss");

            this.cmdUpdateInventory.Parameters["EmployeeID"].Value = FrmMain.psEmployee_id;
            this.cmdUpdateInventory.Parameters["AutoProcess"].Value = pCurrentRow["AutoProcess"];
            this.cmdUpdateInventory.Parameters["b"].Value = pCurrentRow["b"];
            this.cmdUpdateInventory.Parameters["c"].Value = pCurrentRow["c"];
            this.cmdUpdateInventory.Parameters["a"].Value = pCurrentRow["a"];
            this.cmdUpdateInventory.Parameters["f"].Value = pCurrentRow["f"];
            this.cmdUpdateInventory.Parameters["g"].Value = pCurrentRow["g"];
            this.cmdUpdateInventory.Parameters["h"].Value = pCurrentRow["h"];
            this.cmdUpdateInventory.Parameters["TimeStamp"].Value = FrmMain.pdTimeStamp;
            this.cmdUpdateInventory.Parameters["PK_ID"].Value = pCurrentRow["PK_ID"];


            if (tTS1 == tTS2)
            {
                try
                {
                    if (pSave == true)
                        this.cmdUpdateInventory.ExecuteNonQuery();
                }
                catch (System.Exception ex)
                {
                    showSaveError(ex.Message);
                }
            }
            else
            {
                // The message is a word from FrmMain.GetWord followed by the EmployeeID of whoever
                // last saved the header.
                MessageBox.Show(FrmMain.GetWord("46055") + " " + tUserLog, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);

                try
                {
                    pSave = false;
                    FrmMain.pTransaction.Rollback();
                }
                catch
                {
                }

                settingRestore();
            }
            
        }

        /// <summary>
        /// Writes the detail lines in three passes over dvInvenMaster, switching its RowStateFilter
        /// to deleted, added and then modified rows. Deleted rows are removed by PK_ID. Added rows
        /// are inserted under iTransNo with the header date. Modified rows are updated by PK_ID and
        /// keep their own "e". The filter goes back to CurrentRows at the end, because the grid and
        /// later code read the same view.
        /// </summary>
        private void settingSaveDetail(string iTransNo)
        {
            dvInvenMaster.RowStateFilter = DataViewRowState.Deleted;
            // The transaction is attached only when there are rows to send, which is the only case
            // in which the loop runs.
            if (dvInvenMaster.Count > 0)
                cmdDeleteInventory_Child.Transaction = FrmMain.pTransaction;

            for (int i = 0; i < dvInvenMaster.Count; i++)
            {
                // Under the Deleted filter the view exposes each row's original values, so the
                // PK_ID of a removed line is still readable.
                cmdDeleteInventory_Child.Parameters["PK_ID"].Value = dvInvenMaster[i]["PK_ID"];

                try
                {
                    if (pSave == true)
                        cmdDeleteInventory_Child.ExecuteNonQuery();
                }
                catch (System.Exception ex)
                {
                    showSaveError(ex.Message);
                }
            }

            dvInvenMaster.RowStateFilter = DataViewRowState.Added;
            if (dvInvenMaster.Count > 0)
                cmdInsertInventory_Child.Transaction = FrmMain.pTransaction;

            for (int i = 0; i < dvInvenMaster.Count; i++)
            {
                cmdInsertInventory_Child.Parameters["EmployeeID"].Value = FrmMain.psEmployee_id;
                cmdInsertInventory_Child.Parameters["LineNo"].Value = dvInvenMaster[i]["LineNo"];
                cmdInsertInventory_Child.Parameters["Description"].Value = dvInvenMaster[i]["Description"];
                cmdInsertInventory_Child.Parameters["Code"].Value = dvInvenMaster[i]["Code"];
                cmdInsertInventory_Child.Parameters["Location"].Value = dvInvenMaster[i]["Location"];
                cmdInsertInventory_Child.Parameters["Status"].Value = dvInvenMaster[i]["Status"];
                cmdInsertInventory_Child.Parameters["UnitConv"].Value = dvInvenMaster[i]["UnitConv"];
                cmdInsertInventory_Child.Parameters["Qty"].Value = dvInvenMaster[i]["Qty"];
                cmdInsertInventory_Child.Parameters["Qty2"].Value = dvInvenMaster[i]["Qty2"];
                cmdInsertInventory_Child.Parameters["a"].Value = pDate.Value.Date;
                cmdInsertInventory_Child.Parameters["e"].Value = iTransNo;
                cmdInsertInventory_Child.Parameters["Unit"].Value = dvInvenMaster[i]["Unit"];
                cmdInsertInventory_Child.Parameters["UCost"].Value = dvInvenMaster[i]["UCost"];
                cmdInsertInventory_Child.Parameters["Details"].Value = dvInvenMaster[i]["Details"];
                cmdInsertInventory_Child.Parameters["TimeStamp"].Value = FrmMain.pdTimeStamp;

                try
                {
                    if (pSave == true)
                        cmdInsertInventory_Child.ExecuteNonQuery();
                }
                catch (System.Exception ex)
                {
                    showSaveError(ex.Message);
                }
            }

            dvInvenMaster.RowStateFilter = DataViewRowState.ModifiedCurrent;
            if (dvInvenMaster.Count > 0)
                cmdUpdateInventory_Child.Transaction = FrmMain.pTransaction;

            for (int i = 0; i < dvInvenMaster.Count; i++)
            {
                cmdUpdateInventory_Child.Parameters["EmployeeID"].Value = FrmMain.psEmployee_id;
                cmdUpdateInventory_Child.Parameters["LineNo"].Value = dvInvenMaster[i]["LineNo"];
                cmdUpdateInventory_Child.Parameters["Description"].Value = dvInvenMaster[i]["Description"];
                cmdUpdateInventory_Child.Parameters["Code"].Value = dvInvenMaster[i]["Code"];
                cmdUpdateInventory_Child.Parameters["Location"].Value = dvInvenMaster[i]["Location"];
                cmdUpdateInventory_Child.Parameters["Status"].Value = dvInvenMaster[i]["Status"];
                cmdUpdateInventory_Child.Parameters["UnitConv"].Value = dvInvenMaster[i]["UnitConv"];
                cmdUpdateInventory_Child.Parameters["Qty"].Value = dvInvenMaster[i]["Qty"];
                cmdUpdateInventory_Child.Parameters["Qty2"].Value = dvInvenMaster[i]["Qty2"];
                cmdUpdateInventory_Child.Parameters["a"].Value = pDate.Value.Date;
                cmdUpdateInventory_Child.Parameters["e"].Value = dvInvenMaster[i]["e"];
                cmdUpdateInventory_Child.Parameters["Unit"].Value = dvInvenMaster[i]["Unit"];
                cmdUpdateInventory_Child.Parameters["UCost"].Value = dvInvenMaster[i]["UCost"];
                cmdUpdateInventory_Child.Parameters["Details"].Value = dvInvenMaster[i]["Details"];
                cmdUpdateInventory_Child.Parameters["TimeStamp"].Value = FrmMain.pdTimeStamp;
                cmdUpdateInventory_Child.Parameters["PK_ID"].Value = dvInvenMaster[i]["PK_ID"];

                try
                {
                    if (pSave == true)
                        cmdUpdateInventory_Child.ExecuteNonQuery();
                }
                catch (System.Exception ex)
                {
                    showSaveError(ex.Message);
                }
            }

            dvInvenMaster.RowStateFilter = DataViewRowState.CurrentRows;
        }

        /// <summary>
        /// Updates every serial row in adrpTS inside the save transaction, tying each one to the
        /// header's "e". The serial Status becomes pPostStatus when posting is checked, and
        /// otherwise keeps its own value.
        /// </summary>
        private void settingSaveSerial()
        {
            pCurrentRow = (DataRowView)this.BindingContext[MainTableAdapter].Current;
            // Clearing RowFilter makes every serial row count, not only those matching an earlier
            // filter.
            adrpTS.RowFilter = "";

            int iCount = this.BindingContext[adrpTS].Count;
            if (iCount > 0)
                cmdUpdateInventory_Serial.Transaction = FrmMain.pTransaction;

            for (int i = 0; i < iCount; i++)
            {
                cmdUpdateInventory_Serial.Parameters["EmployeeID"].Value = FrmMain.psEmployee_id;
                cmdUpdateInventory_Serial.Parameters["e"].Value = pCurrentRow["e"];

                if (pCheckPost.Checked == true)
                    cmdUpdateInventory_Serial.Parameters["Status"].Value = pPostStatus;
                else
                    cmdUpdateInventory_Serial.Parameters["Status"].Value = adrpTS[i]["Status"];

                cmdUpdateInventory_Serial.Parameters["TimeStamp"].Value = FrmMain.pdTimeStamp;
                cmdUpdateInventory_Serial.Parameters["PK_ID"].Value = adrpTS[i]["PK_ID"];

                try
                {
                    if (pSave == true)
                        cmdUpdateInventory_Serial.ExecuteNonQuery();
                }
                catch (System.Exception ex)
                {
                    showSaveError(ex.Message);
                }
            }
        }

        /// <summary>
        /// Posts stock movements for each detail line with a non-zero Qty. A Qty that is null or
        /// not a double counts as 0 and the line is skipped. Transfer and Assembly lines pass both
        /// quantities to settingUpdateStockTransfer; every other line goes to settingUpdateStock.
        /// </summary>
        private void settingPostStock()
        {
            double iQty = 0;
            double iQty2 = 0;
            string iCode = "";

            pCurrentRow = (DataRowView)this.BindingContext[MainTableAdapter].Current;

            int iCount = this.BindingContext[dvInvenMaster].Count;
            if (iCount > 0)
            {
                cmdUpdateStock.Transaction = FrmMain.pTransaction;
                cmdUpdateStockValue.Transaction = FrmMain.pTransaction;
                pStockChecked = false;
            }

            for (int i = 0; i < iCount; i++)
            {
                try
                {
                    iQty = (double)dvInvenMaster[i]["Qty"];
                }
                catch
                {
                    iQty = 0;
                }

                iCode = dvInvenMaster[i]["Code"].ToString();

                if (iQty == 0)
                    continue;

                double iBase = 0;
                // For lines with unit conversion, Qty is scaled by the base-unit factor. For
                // example, Qty 3 with a factor of 12 posts 36. A factor of 0 or less leaves Qty
                // unchanged.
                if ((bool)dvInvenMaster[i]["UnitConv"])
                    iBase = FrmMain.GetBaseUnit((string)dvInvenMaster[i]["Code"], (string)dvInvenMaster[i]["Unit"]);

                if (iBase > 0)
                    iQty *= iBase;

                if (dvInvenMaster[i]["Details"].ToString().Trim() == "Transfer" || dvInvenMaster[i]["Details"].ToString().Trim() == "Assembly")
                {
                    try
                    {
                        iQty2 = (double)dvInvenMaster[i]["Qty2"];
                    }
                    catch
                    {
                        iQty2 = 0;
                    }

                    adrpProduct.RowFilter = "";
                    // A Transfer or Assembly line whose Code is not found in adrpProduct is
                    // skipped without posting.
                    int iFound = adrpProduct.Find(iCode);
                    if (iFound == -1)
                        continue;

                    // If the line's Unit matches the product's Unit, the scaled Qty goes first.
                    // Otherwise the two quantities are swapped. Qty2 is never scaled by the base
                    // factor.
                    if (dvInvenMaster[i]["Unit"].ToString().Trim() == adrpProduct[iFound]["Unit"].ToString().Trim())
                        settingUpdateStockTransfer(iQty, iQty2, iCode);
                    else
                        settingUpdateStockTransfer(iQty2, iQty, iCode);
                }
                else
                    settingUpdateStock(iQty, iCode);
            }
        }

        /// <summary>
        /// Drops unsaved changes to the current header and reloads its details from comboBoxRecord.
        /// </summary>
        private void settingRestore()
        {
            pAdd = false;
            pModify = false;
            lbChangedData = false;
            // pCancel stays true for the length of the restore and is cleared at the end.
            pCancel = true;

            // After the edit is cancelled, RejectChanges reverts a modified header. A header still
            // in the Added state from settingAddNew is detached by RejectChanges, so it disappears
            // from the list.
            this.BindingContext[MainTableAdapter].CancelCurrentEdit();
            if (this.BindingContext[MainTableAdapter].Position > -1)
                MainTableAdapter[this.BindingContext[MainTableAdapter].Position].Row.RejectChanges();

            if (FrmMain_dst.InventorySerial.Rows.Count > 0)
                FrmMain_dst.InventorySerial.Clear();

            comboBoxRecord.Select();
            subGridControl.DataSource = null;

            comboBoxRecord.Select();

            if (FrmMain_dst.InventorySerial.Rows.Count > 0)
                FrmMain_dst.InventorySerial.Clear();

            if (FrmMain_dst.InventoryCS.Rows.Count > 0)
                FrmMain_dst.InventoryCS.Clear();


            // With no headers left, the details are cleared. Otherwise the details of the voucher
            // now shown in comboBoxRecord are loaded again while the grid is detached.
            if (MainTableAdapter.Count == 0)
            {
                try
                {
                    dvInvenMaster.Table.Clear();
                }
                catch
                {
                }

                settingColumnToolbar(false);
            }
            else
                LoadRecord(comboBoxRecord.Text);

            subGridControl.DataSource = dvInvenMaster;
            pLocate = false;
            pAns = false;
            pUpdate = true;
            pCancel = false;

            RefreshToolbar(ExceptToken);
        }

        /// <summary>
        /// Deletes either a detail line or the whole voucher. When comboBoxRecord does not have
        /// focus and there are detail rows, only the focused line is removed locally; the database
        /// sees it at the next save as a deleted row. Otherwise the voucher's postings, header and
        /// CS postings are deleted in one transaction, and the header is removed from the list only
        /// if every step succeeded.
        /// </summary>
        private void settingDeleteRecord()
        {
            bool isDetail = !comboBoxRecord.Focused & dvInvenMaster.Count > 0;

            if (isDetail)
            {
                // A detail delete switches a browsed voucher into modify mode first, so the
                // removal becomes a pending change.
                if (pAdd == false && pModify == false)
                    settingEdit();

                xtraGridView.Focus();
                xtraGridView.SelectRow(xtraGridView.FocusedRowHandle);

                int iRow = this.BindingContext[dvInvenMaster].Position;
                string sCode = "";
                string sDetails = "";

                sDetails = dvInvenMaster[iRow]["Details"].ToString();

                if (sDetails == "Group")
                {
                    sCode = dvInvenMaster[iRow]["Code"].ToString().Trim();
                    this.BindingContext[dvInvenMaster].RemoveAt(iRow);

                    // The loop walks backwards so each removal does not shift rows not yet
                    // checked. For example, with a group row G at 1 and rows 2 and 3 having
                    // RefCode G, the group row is removed first and then rows 2 and 3.
                    for (int i = dvInvenMaster.Count - 1; i >= 0; i--)
                    {
                        if (dvInvenMaster[i]["RefCode"].ToString().Trim() == sCode | dvInvenMaster[i]["Code"].ToString().Trim() == sCode)
                            this.BindingContext[dvInvenMaster].RemoveAt(i);
                    }
                }
                else if (sDetails != "Note" && sDetails != "Text")
                {
                    if (sDetails == "Serial")
                    {
                        // Deleting a Serial line marks every row in adrpTS as deleted, not only
                        // the serials of that line.
                        for (int i = adrpTS.Count - 1; i >= 0; i--)
                            adrpTS[i].Delete();
                    }

                    this.BindingContext[dvInvenMaster].RemoveAt(iRow);
                }

                lbChangedData = true;
                pRestore = true;
                CalculateTotals();

                xtraGridView.Focus();
                // Selection goes back to the first remaining line, if there is one.
                if (this.BindingContext[dvInvenMaster].Count > 0)
                {
                    xtraGridView.SelectRow(0);
                    xtraGridView.CloseEditor();
                }
                return;
            }

            int iPosition = this.BindingContext[MainTableAdapter].Position;

            if (iPosition != -1)
            {
                if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                    FrmMain.ConnectionStd.Open();

                FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(IsolationLevel.ReadCommitted);

                cmdDeletePost.Transaction = FrmMain.pTransaction;
                cmdDeleteInventory.Transaction = FrmMain.pTransaction;
                cmdDelete_PostCS.Transaction = FrmMain.pTransaction;

                // The postings and CS postings are matched by the header's "e", and the header
                // itself by its PK_ID.
                cmdDeletePost.Parameters["Guid_Ref_No"].Value = MainTableAdapter[iPosition].Row["e"];
                cmdDelete_PostCS.Parameters["RefNo"].Value = MainTableAdapter[iPosition].Row["e"];
                cmdDeleteInventory.Parameters["PK_ID"].Value = MainTableAdapter[iPosition].Row["PK_ID"];

                pSave = true;

                try
                {
                    // The postings delete always runs. The header and CS deletes run only while
                    // pSave is still true.
                    this.cmdDeletePost.ExecuteNonQuery();
                }
                catch (System.Exception ex)
                {
                    showSaveError(ex.Message);
                }

                try
                {
                    if (pSave == true)
                        this.cmdDeleteInventory.ExecuteNonQuery();
                }
                catch (System.Exception ex)
                {
                    showSaveError(ex.Message);
                }

                try
                {
                    if (pSave == true)
                        this.cmdDelete_PostCS.ExecuteNonQuery();
                }
                catch (System.Exception ex)
                {
                    showSaveError(ex.Message);
                }

                if (pSave == true)
                {
                    try
                    {
                        FrmMain.pTransaction.Commit();
                    }
                    catch (System.Exception ex)
                    {
                        showSaveError(ex.Message);
                    }
                }

                FrmMain.ConnectionStd.Close();

                // The header leaves the local list only when pSave is still true. Otherwise it
                // stays visible, as it is still in the database.
                if (pSave == true)
                    this.BindingContext[MainTableAdapter].RemoveAt(iPosition);

                subGridControl.DataSource = null;
                comboBoxRecord.Select();

                if (MainTableAdapter.Count == 0)
                {
                    try
                    {
                        dvInvenMaster.Table.Clear();
                    }
                    catch
                    {
                    }

                    settingColumnToolbar(false);
                }
                else
                    LoadRecord(comboBoxRecord.Text);

                subGridControl.DataSource = dvInvenMaster;
                pAdd = false;
                pModify = false;
                lbChangedData = false;

                RefreshToolbar(ExceptToken);
            }

            // These browse-state flags are reset even when there was no current header to delete.
            pLocate = false;
            pAns = false;
            pUpdate = true;
        }
    }
}
