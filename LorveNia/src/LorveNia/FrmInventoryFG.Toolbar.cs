/*
 * Dispatches this inventory form's toolbar commands and writes the edited header, with its detail
 * and FIFO rows, to the database. ToolBar_Click reads the chosen command from FrmMain.pToolBar and
 * sends it to navigation, add, restore, save, delete, print, report or attachment handling.
 * SaveRecord validates the record, then opens one ReadCommitted transaction on
 * FrmMain.ConnectionStd, shared through FrmMain.pTransaction. It calls InsertHeader or
 * UpdateHeader, then SaveDetail, SaveFifo, and the cost, ledger and posting steps, in that order.
 * Each write step runs only while the shared bTransactionOk flag stays true, and every row written
 * in one save carries the same FrmMain.pdTimeStamp.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace LorveNia
{
    public partial class FrmInventoryFG : MDIForm
    {
        /// <summary>
        /// Acts on the command held in FrmMain.pToolBar rather than on sender, and only on every
        /// second call: bToolbarReady flips on each call, so the first call just arms the flag and
        /// the next one does the work and disarms it.
        /// </summary>
        private void ToolBar_Click(object sender, EventArgs e)
        {
            if (!bToolbarReady)
            {
                bToolbarReady = true;
            }
            else
            {
                // Each command starts from a neutral state: the grid-edited flag is cleared, the
                // form colour is reset and any validation marks from an earlier save are removed.
                bToolbarReady = false;
                bGridEdited = false;
                BackColor = cFormColor;
                errorProvider.Clear();
                switch (FrmMain.pToolBar)
                {
                    case LorveNiaEnum.TableMovementText.MoveFirst:
                        // EndEditing runs before every position change so pending edits on the
                        // current header are closed before the binding moves to another row.
                        EndEditing();
                        BindingContext[dvHeader].Position = 0;
                        break;

                    case LorveNiaEnum.TableMovementText.MovePrevious:
                        EndEditing();
                        BindingContext[dvHeader].Position = BindingContext[dvHeader].Position - 1;
                        break;

                    case LorveNiaEnum.TableMovementText.MoveNext:
                        EndEditing();
                        BindingContext[dvHeader].Position = BindingContext[dvHeader].Position + 1;
                        break;

                    case LorveNiaEnum.TableMovementText.MoveLast:
                        EndEditing();
                        BindingContext[dvHeader].Position = BindingContext[dvHeader].Count - 1;
                        break;

                    case LorveNiaEnum.TableMovementText.RecordAdd:
                        EndEditing();
                        // Both positions are taken before the new row exists, so they still point
                        // at the header that was current when Add was pressed.
                        iLastPosition = BindingContext[dvHeader].Position;
                        try
                        {
                            // If the detail grid still holds an edit that cannot be committed, the
                            // error is shown and no new header is added.
                            BindingContext[dvDetail].EndCurrentEdit();
                        }
                        catch (Exception exc)
                        {
                            MessageBox.Show(exc.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }
                        iAddPosition = BindingContext[dvHeader].Position;
                        // AddNewRecord changes the header count, so the record counter is
                        // refreshed right after it.
                        AddNewRecord();
                        RefreshRecordCount();
                        break;

                    case LorveNiaEnum.TableMovementText.RecordRestore:
                        // bSaved is cleared before RestoreRecord runs.
                        bSaved = false;
                        RestoreRecord();
                        break;

                    case LorveNiaEnum.TableMovementText.RecordSave:
                        // A save needs an invoice number; with an empty box the command is ignored
                        // without a message.
                        if (string.IsNullOrEmpty(cboInvoiceNo.Text))
                            return;
                        // The wait cursor covers the whole save, which includes validation,
                        // database writes and reloading the record.
                        Cursor.Current = Cursors.WaitCursor;
                        SaveRecord();
                        Cursor.Current = Cursors.Default;
                        break;

                    case LorveNiaEnum.TableMovementText.RecordDelete:
                        // Only the confirmation text depends on focus: with the invoice box
                        // focused the user is asked about the whole set of transactions, otherwise
                        // about a single record.
                        if (cboInvoiceNo.Focused)
                        {
                            drResult = generalPurpose.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_set_transactions);
                        }
                        else
                        {
                            drResult = generalPurpose.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_record);
                        }
                        if (drResult == DialogResult.Yes)
                        {
                            // What is actually deleted is chosen by iDeleteMode: 0 deletes the
                            // transaction, 2 a detail row, 3 a FIFO row and 4 a cost row; any
                            // other value, 1 included, deletes nothing.
                            switch (iDeleteMode)
                            {
                                case 0:
                                    DeleteTransaction();
                                    break;

                                case 2:
                                    DeleteDetailRow();
                                    break;

                                case 3:
                                    DeleteFifoRow();
                                    break;

                                case 4:
                                    DeleteCostRow();
                                    break;
                            }
                        }
                        // The count is refreshed whatever the user answered, including No.
                        RefreshRecordCount();
                        break;

                    case LorveNiaEnum.TableMovementText.Print:
                        // Both print and preview go through PrintReport on the first tab; Print sets
                        // bDirectPrint so the report goes to the print dialog, not the preview.
                        bDirectPrint = true;
                        if (tabMain.SelectedIndex == 0)
                        {
                            if (dvHeader.Count <= 0)
                                return;
                            PrintReport();
                        }
                        else
                        {
                            gridList.Print();
                        }
                        break;

                    case LorveNiaEnum.TableMovementText.Preview:
                        // Preview clears bDirectPrint so PrintReport shows the preview; on other
                        // tabs the list grid opens its own preview instead.
                        bDirectPrint = false;
                        if (tabMain.SelectedIndex == 0)
                        {
                            // With no header rows there is nothing to print, so the command
                            // returns quietly.
                            if (dvHeader.Count <= 0)
                                return;
                            PrintReport();
                        }
                        else
                        {
                            gridList.ShowPrintPreview();
                        }
                        break;

                    case LorveNiaEnum.TableMovementText.ReportEdit:
                        // Report editing works only on the first tab and only while a report is
                        // selected in cboReport.
                        if (tabMain.SelectedIndex != 0 || cboReport.SelectedIndex == -1)
                            return;
                        EditReport();
                        break;

                    case LorveNiaEnum.TableMovementText.ReportDelete:
                        // The check on Items.Count means the last remaining report in the list can
                        // never be deleted from here.
                        if (tabMain.SelectedIndex != 0 || cboReport.Items.Count <= 1)
                            return;
                        drResult = generalPurpose.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_report);
                        if (drResult == DialogResult.Yes)
                        {
                            generalPurpose.DeleteReport(sReportModule, sReportName, cboReport);
                        }
                        break;

                    case LorveNiaEnum.TableMovementText.Excel:
                        // The export takes the form title and the list grid, whichever tab is
                        // showing.
                        FrmMain.ShowExcel(lblTitle.Text, gridList, this);
                        break;

                    case LorveNiaEnum.TableMovementText.Attach:
                        string sFileName = "";
                        // On the first tab the worksheet opens for the invoice number in the box,
                        // with false as the last argument.
                        if (tabMain.SelectedIndex == 0)
                        {
                            using (FrmWorkSheet frmWorkSheet = new FrmWorkSheet())
                            {
                                frmWorkSheet.LoadData(cboInvoiceNo.Text, "INVOICE", false);
                                frmWorkSheet.ShowDialog(this);
                            }
                        }
                        else
                        {
                            // On the list tab the worksheet opens for the focused grid row's
                            // LedgerTransactionUid, with true as the last argument; if no row is
                            // focused, nothing opens.
                            if (tabMain.SelectedIndex == 1)
                            {
                                try
                                {
                                    DataRow dr = gridViewList.GetDataRow(gridViewList.FocusedRowHandle);
                                    if (dr != null)
                                    {
                                        sFileName = dr["LedgerTransactionUid"].ToString();
                                        using (FrmWorkSheet frmWorkSheet = new FrmWorkSheet())
                                        {
                                            frmWorkSheet.LoadData(sFileName, "INVOICE", true);
                                            frmWorkSheet.ShowDialog(this);
                                        }
                                    }
                                }
                                catch
                                {
                                }
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Puts the form into edit mode for the current header; while bLoading is set it does
        /// nothing, so changes made while a record loads are not treated as user edits.
        /// </summary>
        private void BeginRecordEdit()
        {
            if (bLoading)
                return;
            // With no headers there is nothing to edit, so the user is told and offered a new
            // record, and declining restores the form instead.
            if (dvHeader.Count == 0)
            {
                generalPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.No_record_found);
                if (generalPurpose.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_add_new) == DialogResult.Yes)
                {
                    AddNewRecord();
                }
                else
                {
                    RestoreRecord();
                }
                return;
            }
            bHeaderChanged = false;
            bSaved = true;
            bAdding = true;
            // The current position is saved in iAddPosition, and the toolbar is narrowed to save,
            // restore and delete until the edit ends.
            iAddPosition = BindingContext[dvHeader].Position;
            RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
        }

        /// <summary>
        /// Starts a new header record and gives it the next number in the document series before
        /// the user types anything.
        /// </summary>
        private void AddNewRecord()
        {
            EnableControls(true);
            cboInvoiceNo.Select();
            bRecordLoaded = false;
            bRecordChanged = false;
            bNewRecord = true;
            bHeaderChanged = true;
            // The detail, FIFO, cost and attachment tables are cleared, so the new header starts
            // with no lines and no lines from the previous record can be saved under it.
            dvDetail.Table.Clear();
            dvFifo.Table.Clear();
            dvCost.Table.Clear();
            dvAttachment.Table.Clear();
            sLastFilter = string.Empty;
            // AddNew makes the new row current, so the position read on the next line belongs to
            // it.
            BindingContext[dvHeader].AddNew();
            iNewPosition = BindingContext[dvHeader].Position;
            // With department numbering switched on, the number comes from the series of the
            // user's department; otherwise it comes from the general "xInventoryFG" series.
            if (FrmMain.pbDepartmentNo)
            {
                sNewNumber = generalPurpose.GetNewNumberDep(FrmMain.pszDepartmentNo, "xInventoryFG");
            }
            else
            {
                sNewNumber = generalPurpose.GetNewNumber("xInventoryFG");
            }
            // ResetText empties the editable combo first, so setting SelectedText puts exactly the
            // new number in the box.
            cboInvoiceNo.ResetText();
            cboInvoiceNo.SelectedText = sNewNumber;
            cboInvoiceNo.Select();
            // New records take their date from FrmMain.pdDate, not from the machine clock.
            dtpDate.Value = FrmMain.pdDate;
            RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
        }

        /// <summary>
        /// Validates the current header, writes it and all its child rows in one transaction,
        /// commits or rolls back, then reloads the form; each failing check returns before any
        /// transaction is opened.
        /// </summary>
        private void SaveRecord()
        {
            int lPrevious;

            bSaved = false;
            // CloseEditor and UpdateCurrentRow push any cell still being edited into dvDetail, so
            // validation and totals see the last value typed.
            gridViewDetail.CloseEditor();
            gridViewDetail.UpdateCurrentRow();
            // Moving focus to the invoice box makes bound controls give up their values before
            // EndCurrentEdit commits them to the header row.
            cboInvoiceNo.Select();
            BindingContext[dvHeader].EndCurrentEdit();
            // For a new record CheckNewNumber must pass first; if it fails, nothing is saved.
            if (bNewRecord && (!CheckNewNumber()))
                return;
            string sErrorMessage;

            // When accounts are updated, the date must fall in an account period; a period of 0 is
            // treated as none, and the date picker is marked with the error.
            if (FrmMain.pbIsUpdateAC && (FrmMain.GetAccountPeriod(dtpDate.Value) == 0))
            {
                sErrorMessage = FrmMain.GetWord("xAccountPeriodErr");
                errorProvider.SetError(dtpDate, sErrorMessage);
                MessageBox.Show(sErrorMessage, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // When accounts are updated, a customer is required.
            if (FrmMain.pbIsUpdateAC && (cboCustomer.SelectedIndex == -1))
            {
                sErrorMessage = FrmMain.GetWord("xNoCustomerSelectedErr");
                errorProvider.SetError(cboCustomer, sErrorMessage);
                MessageBox.Show(sErrorMessage, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // Stores the selected customer code as the last one used. With no customer selected,
            // SelectedValue is null, ToString throws, and the empty catch lets the save continue.
            try
            {
                generalPurpose.SaveLastNumber("xAREVEN_CUST_CODE", cboCustomer.SelectedValue.ToString());
            }
            catch
            {
            }
            // A record with no status is given the first status in the list.
            if (cboStatus.SelectedIndex == -1)
            {
                cboStatus.SelectedIndex = 0;
            }
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            // bTransactionOk is set before the checks and, from here on, decides whether each
            // later write runs.
            bTransactionOk = true;
            if (!ValidateHeader())
                return;
            if (!ValidateDetail())
                return;
            if (!ValidateQuantity())
                return;
            if (!ValidateFifo())
                return;
            if (!ValidateCost())
                return;
            // The detail grid is detached from dvDetail while totals are computed and rows are
            // written; both exits below, the zero-total return and the normal path, attach it
            // again.
            gridDetail.DataSource = null;
            CalculateTotal();
            // A total of zero or less blocks the save with a message, before any transaction is
            // opened.
            if (dTotalAmount <= 0)
            {
                gridDetail.DataSource = dvDetail;
                sErrorMessage = FrmMain.GetWord("xRecordNotSaved");
                MessageBox.Show(sErrorMessage, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // lPrevious keeps the header's position so the same row view can be updated after
            // commit or rollback.
            lPrevious = BindingContext[dvHeader].Position;
            dvHeader[lPrevious]["TotalAmount"] = dTotalAmount;
            // For new records under department numbering, users who are not supervisors always
            // have the header stamped with their own department.
            if ((bNewRecord && FrmMain.pbDepartmentNo) && (!FrmMain.pbIsSupervisor))
            {
                dvHeader[lPrevious]["DepartmentNo"] = FrmMain.pszDepartmentNo;
            }

            dvHeader[lPrevious].EndEdit();
            BindingContext[dvHeader].EndCurrentEdit();

            // One timestamp is taken per save and written into the header and every child row.
            // After commit it is copied into the header row so the next UpdateHeader check
            // compares against the value just stored.
            FrmMain.pdTimeStamp = generalPurpose.GetTimeStamp();
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }

            // The transaction is kept in FrmMain.pTransaction, which the helper methods read when
            // they attach their commands; each command must get it before it runs.
            FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(IsolationLevel.ReadCommitted);
            if (bNewRecord)
            {
                cmdInsertHeader.Transaction = FrmMain.pTransaction;
                cmdSelectHeaderSysid.Transaction = FrmMain.pTransaction;
                InsertHeader();
            }
            else
            {
                cmdUpdateHeader.Transaction = FrmMain.pTransaction;
                cmdHeaderEdit.Transaction = FrmMain.pTransaction;
                UpdateHeader();
            }
            // Each step is skipped once an earlier one has cleared bTransactionOk, so one failure
            // stops the rest of the writes.
            if (bTransactionOk)
                SaveDetail();
            if (bTransactionOk)
                SaveFifo();
            if (bTransactionOk)
                SaveCost(cboInvoiceNo.Text);
            if (bTransactionOk)
                SaveLedger();
            // Posting to inventory, FIFO and cost runs only for a record marked Posted, and the
            // perpetual posting runs only when perpetual costing and account updates are both on.
            if (chkPosted.Checked)
            {
                if (bTransactionOk)
                    PostInventory();
                if (bTransactionOk)
                    PostFifo();
                if (bTransactionOk)
                    PostCost();
                if ((bTransactionOk && FrmMain.pbPerpetual) && FrmMain.pbIsUpdateAC)
                {
                    cmdPerpetual.Transaction = FrmMain.pTransaction;
                    PostPerpetual();
                }
            }
            if (bTransactionOk)
            {
                try
                {
                    // If the commit throws, RollbackTransaction handles it and the header keeps
                    // its old timestamp.
                    FrmMain.pTransaction.Commit();
                    dvHeader[lPrevious]["TimeStamp"] = FrmMain.pdTimeStamp;
                    dvHeader[lPrevious].EndEdit();
                }
                catch (Exception exc)
                {
                    RollbackTransaction(exc.Message);
                }
            }
            else
            {
                // After a failed save the record is shown and kept as unposted, so a later save
                // does not carry a posted state that was never written.
                chkPosted.Checked = false;
                dvHeader[lPrevious]["Posted"] = false;
                dvHeader[lPrevious].EndEdit();
            }
            // The connection is closed after every save attempt, whether it was committed or not.
            FrmMain.ConnectionStd.Close();
            gridDetail.DataSource = dvDetail;

            if (!bTransactionOk)
                return;

            // A posted header is removed from the bound list after saving, and the invoice combo
            // follows to whichever row the binding moves to; a position of -1 means the list is
            // now empty.
            if (chkPosted.Checked)
            {
                lPrevious = BindingContext[dvHeader].Position;
                BindingContext[dvHeader].RemoveAt(lPrevious);
                lPrevious = BindingContext[dvHeader].Position;
                if (lPrevious >= 0)
                    cboInvoiceNo.SelectedIndex = lPrevious;
            }
            // AcceptChanges marks the header rows unchanged, so the next save does not see this
            // save's edits as pending.
            dvHeader.Table.AcceptChanges();
            // If no headers remain, the form clears its detail lines and disables editing;
            // otherwise the record named in the invoice box is reloaded from the database.
            if (dvHeader.Count == 0)
            {
                try
                {
                    dvDetail.Table.Clear();
                }
                catch { }
                EnableControls(false);
                chkPosted.Checked = false;
            }
            else
            {
                LoadRecord(cboInvoiceNo.Text);
            }
            // All edit-state flags are reset together so the form is back in browse mode before
            // the toolbar is refreshed.
            bNewRecord = false;
            bAdding = false;
            bHeaderChanged = false;
            bSaved = true;
            bGridEdited = false;
            bDetailChanged = false;
            bRecordLoaded = true;
            // Keystrokes queued during the save are processed now, before focus returns to the
            // invoice box.
            SendKeys.Flush();
            cboInvoiceNo.Select();
            RefreshToolbar(tbState);
        }

        /// <summary>
        /// Inserts the current header row inside the open transaction, then reads back the database
        /// Sysid for it.
        /// </summary>
        private void InsertHeader()
        {
            drvHeader = (DataRowView)BindingContext[dvHeader].Current;
            // The display date takes the picker's date with the time part removed.
            drvHeader["DisplayTransactionDate"] = dtpDate.Value.Date;
            drvHeader.EndEdit();
            // UserID and UserUpdate both receive the current employee. D_DepartmentNo takes the
            // session department, while DepartmentNo keeps the row's own value.
            cmdInsertHeader.Parameters["UserID"].Value = FrmMain.psEmployee_id;
            cmdInsertHeader.Parameters["DocumentNo"].Value = drvHeader["DocumentNo"];
            cmdInsertHeader.Parameters["Posted"].Value = drvHeader["Posted"];
            cmdInsertHeader.Parameters["DepartmentNo"].Value = drvHeader["DepartmentNo"];
            cmdInsertHeader.Parameters["InvoiceNo"].Value = drvHeader["InvoiceNo"];
            cmdInsertHeader.Parameters["Description"].Value = drvHeader["Description"];
            cmdInsertHeader.Parameters["TransactionDate"].Value = drvHeader["TransactionDate"];
            cmdInsertHeader.Parameters["DisplayTransactionDate"].Value = drvHeader["DisplayTransactionDate"];
            cmdInsertHeader.Parameters["ReferenceUid"].Value = drvHeader["ReferenceUid"];
            cmdInsertHeader.Parameters["TotalAmount"].Value = drvHeader["TotalAmount"];
            cmdInsertHeader.Parameters["CustomerCode"].Value = drvHeader["CustomerCode"];
            cmdInsertHeader.Parameters["PostedFifo"].Value = drvHeader["PostedFifo"];
            cmdInsertHeader.Parameters["CurrencyCode"].Value = drvHeader["CurrencyCode"];
            cmdInsertHeader.Parameters["UserUpdate"].Value = FrmMain.psEmployee_id;
            cmdInsertHeader.Parameters["D_DepartmentNo"].Value = FrmMain.pszDepartmentNo;
            cmdInsertHeader.Parameters["TimeStamp"].Value = FrmMain.pdTimeStamp;
            try
            {
                if (bTransactionOk)
                {
                    cmdInsertHeader.ExecuteNonQuery();
                    // The new row is found again by its ReferenceUid and this save's timestamp. If
                    // no row matches, ExecuteScalar returns null, ToString throws, and the failure
                    // is rolled back like any other.
                    cmdSelectHeaderSysid.Parameters["ReferenceUid"].Value = drvHeader["ReferenceUid"];
                    cmdSelectHeaderSysid.Parameters["TimeStamp"].Value = FrmMain.pdTimeStamp;
                    drvHeader["Sysid"] = int.Parse(cmdSelectHeaderSysid.ExecuteScalar().ToString());
                    drvHeader.EndEdit();
                }
            }
            catch (Exception exc)
            {
                RollbackTransaction(exc.Message);
            }
        }

        /// <summary>
        /// Writes an edited header only if nobody else saved it since it was loaded, by comparing
        /// the timestamp held in the row with the one stored in xHeaderEdit.
        /// </summary>
        private void UpdateHeader()
        {
            DateTime dtNew;
            DateTime dtOld;
            string sOldUser;
            string sLog;
            long lSysid;

            // Both times start at the current moment. If no xHeaderEdit row is found they are
            // never replaced, so the comparison below is made between these two values.
            dtOld = DateTime.Now;
            dtNew = DateTime.Now;
            sOldUser = string.Empty;
            sLog = string.Empty;

            drvHeader = (DataRowView)BindingContext[dvHeader].Current;
            // A Sysid that cannot be parsed leaves lSysid at 0.
            long.TryParse(Convert.ToString(drvHeader["Sysid"]), out lSysid);
            cmdHeaderEdit.CommandText = "SELECT * FROM xHeaderEdit WHERE Sysid = " + lSysid;
            rdrHeaderEdit = cmdHeaderEdit.ExecuteReader();

            if (rdrHeaderEdit.Read())
            {
                try
                {
                    // The first column of xHeaderEdit is read as the stored timestamp, and UserID
                    // names whoever saved last. If any read fails, dtOld is set to dtNew so the
                    // check passes.
                    dtNew = (DateTime)drvHeader["TimeStamp"];
                    dtOld = rdrHeaderEdit.GetDateTime(0);
                    sOldUser = rdrHeaderEdit["UserID"].ToString();
                }
                catch
                {
                    dtOld = dtNew;
                }
            }
            rdrHeaderEdit.Close();
            // Both stamps are compared as text to the second, so parts of a second are ignored:
            // 10:15:30.400 and 10:15:30.900 both become 10:15:30 and count as equal.
            sLog = dtOld.ToString("yyyy-MM-dd HH:mm:ss");
            string sTimeStamp = dtNew.ToString("yyyy-MM-dd HH:mm:ss");

            drvHeader["DisplayTransactionDate"] = dtpDate.Value.Date;
            drvHeader.EndEdit();
            cmdUpdateHeader.Parameters["UserID"].Value = FrmMain.psEmployee_id;
            cmdUpdateHeader.Parameters["DocumentNo"].Value = drvHeader["DocumentNo"];
            cmdUpdateHeader.Parameters["Posted"].Value = drvHeader["Posted"];
            cmdUpdateHeader.Parameters["DepartmentNo"].Value = drvHeader["DepartmentNo"];
            cmdUpdateHeader.Parameters["InvoiceNo"].Value = drvHeader["InvoiceNo"];
            cmdUpdateHeader.Parameters["Description"].Value = drvHeader["Description"];
            cmdUpdateHeader.Parameters["TransactionDate"].Value = drvHeader["TransactionDate"];
            cmdUpdateHeader.Parameters["DisplayTransactionDate"].Value = drvHeader["DisplayTransactionDate"];
            cmdUpdateHeader.Parameters["ReferenceUid"].Value = drvHeader["ReferenceUid"];
            cmdUpdateHeader.Parameters["TotalAmount"].Value = drvHeader["TotalAmount"];
            cmdUpdateHeader.Parameters["CustomerCode"].Value = drvHeader["CustomerCode"];
            cmdUpdateHeader.Parameters["PostedFifo"].Value = drvHeader["PostedFifo"];
            cmdUpdateHeader.Parameters["CurrencyCode"].Value = drvHeader["CurrencyCode"];
            cmdUpdateHeader.Parameters["TimeStamp"].Value = FrmMain.pdTimeStamp;
            cmdUpdateHeader.Parameters["Sysid"].Value = drvHeader["Sysid"];

            // Matching stamps mean the header is unchanged since loading, so the update runs
            // inside the transaction.
            if (sLog == sTimeStamp)
            {
                try
                {
                    if (bTransactionOk)
                    {
                        cmdUpdateHeader.ExecuteNonQuery();
                    }
                }
                catch (Exception exc)
                {
                    RollbackTransaction(exc.Message);
                }
            }
            else
            {
                // A mismatch names the last user who saved, clears bTransactionOk, rolls back and
                // restores the record. SaveRecord then skips all further writes.
                MessageBox.Show(FrmMain.GetWord("xRecordChange") + " " + sOldUser, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                try
                {
                    bTransactionOk = false;
                    FrmMain.pTransaction.Rollback();
                }
                catch { }
                RestoreRecord();
            }
        }

        /// <summary>
        /// Writes dvDetail's pending changes inside the transaction: deleted rows first, then added
        /// rows, then modified rows, each found by switching RowStateFilter.
        /// </summary>
        private void SaveDetail()
        {
            drvHeader = (DataRowView)BindingContext[dvHeader].Current;
            // With the Deleted filter the view shows the removed rows' original values, which is
            // how their Sysid can still be read for the delete.
            dvDetail.RowStateFilter = System.Data.DataViewRowState.Deleted;
            if (dvDetail.Count > 0)
                cmdDeleteDetail.Transaction = FrmMain.pTransaction;
            for (int i = 0; (i < dvDetail.Count); i++)
            {
                cmdDeleteDetail.Parameters["Sysid"].Value = dvDetail[i]["Sysid"];
                try
                {
                    if (bTransactionOk)
                    {
                        cmdDeleteDetail.ExecuteNonQuery();
                    }
                }
                catch (Exception exc)
                {
                    // A failing row is rolled back, but the loop still continues; the
                    // bTransactionOk check stops the remaining rows from being executed.
                    RollbackTransaction(exc.Message);
                }
            }
            dvDetail.RowStateFilter = System.Data.DataViewRowState.Added;
            if (dvDetail.Count > 0)
                cmdInsertDetail.Transaction = FrmMain.pTransaction;
            for (int i = 0; (i < dvDetail.Count); i++)
            {
                cmdInsertDetail.Parameters["UserID"].Value = FrmMain.psEmployee_id;
                cmdInsertDetail.Parameters["ItemStatus"].Value = dvDetail[i]["ItemStatus"];
                cmdInsertDetail.Parameters["ItemNo"].Value = dvDetail[i]["ItemNo"];
                cmdInsertDetail.Parameters["LedgerTransactionUid"].Value = dvDetail[i]["LedgerTransactionUid"];
                cmdInsertDetail.Parameters["ItemDescription"].Value = dvDetail[i]["ItemDescription"];
                cmdInsertDetail.Parameters["Description"].Value = dvDetail[i]["Description"];
                cmdInsertDetail.Parameters["LocationCode"].Value = dvDetail[i]["LocationCode"];
                // New lines take the date from the date picker, the ReferenceUid from the header
                // and the posted flag from the checkbox, not from their own columns.
                cmdInsertDetail.Parameters["DisplayTransactionDate"].Value = dtpDate.Value.Date;
                cmdInsertDetail.Parameters["ReferenceUid"].Value = drvHeader["ReferenceUid"];
                cmdInsertDetail.Parameters["PostedFifo"].Value = chkPosted.Checked;
                cmdInsertDetail.Parameters["QuantityOne"].Value = dvDetail[i]["QuantityOne"];
                cmdInsertDetail.Parameters["QuantityUnitFactor"].Value = dvDetail[i]["QuantityUnitFactor"];
                cmdInsertDetail.Parameters["QuantityBase"].Value = dvDetail[i]["QuantityBase"];
                cmdInsertDetail.Parameters["UnitTypeOne"].Value = dvDetail[i]["UnitTypeOne"];
                cmdInsertDetail.Parameters["ValueRate1"].Value = dvDetail[i]["ValueRate1"];
                cmdInsertDetail.Parameters["AmountBase"].Value = dvDetail[i]["AmountBase"];
                cmdInsertDetail.Parameters["PriceRate"].Value = dvDetail[i]["PriceRate"];
                cmdInsertDetail.Parameters["UnitCost"].Value = dvDetail[i]["UnitCost"];
                cmdInsertDetail.Parameters["CostAmount"].Value = dvDetail[i]["CostAmount"];
                cmdInsertDetail.Parameters["TimeStamp"].Value = FrmMain.pdTimeStamp;
                try
                {
                    if (bTransactionOk)
                    {
                        cmdInsertDetail.ExecuteNonQuery();
                    }
                }
                catch (Exception exc)
                {
                    RollbackTransaction(exc.Message);
                }
            }
            dvDetail.RowStateFilter = System.Data.DataViewRowState.ModifiedCurrent;
            if (dvDetail.Count > 0)
                cmdUpdateDetail.Transaction = FrmMain.pTransaction;
            for (int i = 0; i < dvDetail.Count; i++)
            {
                cmdUpdateDetail.Parameters["UserID"].Value = FrmMain.psEmployee_id;
                cmdUpdateDetail.Parameters["ItemStatus"].Value = dvDetail[i]["ItemStatus"];
                cmdUpdateDetail.Parameters["ItemNo"].Value = dvDetail[i]["ItemNo"];
                cmdUpdateDetail.Parameters["LedgerTransactionUid"].Value = dvDetail[i]["LedgerTransactionUid"];
                cmdUpdateDetail.Parameters["ItemDescription"].Value = dvDetail[i]["ItemDescription"];
                cmdUpdateDetail.Parameters["Description"].Value = dvDetail[i]["Description"];
                cmdUpdateDetail.Parameters["LocationCode"].Value = dvDetail[i]["LocationCode"];
                // Updated lines are stamped the same way as inserted ones, so a header date or
                // posting change reaches every modified line.
                cmdUpdateDetail.Parameters["DisplayTransactionDate"].Value = dtpDate.Value.Date;
                cmdUpdateDetail.Parameters["ReferenceUid"].Value = drvHeader["ReferenceUid"];
                cmdUpdateDetail.Parameters["PostedFifo"].Value = chkPosted.Checked;
                cmdUpdateDetail.Parameters["QuantityOne"].Value = dvDetail[i]["QuantityOne"];
                cmdUpdateDetail.Parameters["QuantityUnitFactor"].Value = dvDetail[i]["QuantityUnitFactor"];
                cmdUpdateDetail.Parameters["QuantityBase"].Value = dvDetail[i]["QuantityBase"];
                cmdUpdateDetail.Parameters["UnitTypeOne"].Value = dvDetail[i]["UnitTypeOne"];
                cmdUpdateDetail.Parameters["ValueRate1"].Value = dvDetail[i]["ValueRate1"];
                cmdUpdateDetail.Parameters["AmountBase"].Value = dvDetail[i]["AmountBase"];
                cmdUpdateDetail.Parameters["PriceRate"].Value = dvDetail[i]["PriceRate"];
                cmdUpdateDetail.Parameters["UnitCost"].Value = dvDetail[i]["UnitCost"];
                cmdUpdateDetail.Parameters["CostAmount"].Value = dvDetail[i]["CostAmount"];
                cmdUpdateDetail.Parameters["TimeStamp"].Value = FrmMain.pdTimeStamp;
                cmdUpdateDetail.Parameters["Sysid"].Value = dvDetail[i]["Sysid"];
                try
                {
                    if (bTransactionOk)
                    {
                        cmdUpdateDetail.ExecuteNonQuery();
                    }
                }
                catch (Exception exc)
                {
                    RollbackTransaction(exc.Message);
                }
            }
            // Both filters are reset so the grid and later steps see all current rows again.
            dvDetail.RowStateFilter = System.Data.DataViewRowState.CurrentRows;
            dvDetail.RowFilter = "";
        }

        /// <summary>
        /// Brings the FIFO rows in line with the header and detail lines, then writes their
        /// deletes, inserts and updates inside the transaction in that order.
        /// </summary>
        private void SaveFifo()
        {
            bool bPosted;
            bool bPostedFifo;

            drvHeader = (DataRowView)BindingContext[dvHeader].Current;
            // bPosted mirrors the Posted checkbox and is written to every FIFO row.
            bPostedFifo = chkPosted.Checked;
            if (bPostedFifo)
                bPosted = true;
            else
                bPosted = false;

            dvFifo.RowFilter = "";
            // Every current FIFO row gets the header description, the picker date and the posted
            // flag before anything is written.
            for (int j = 0; (j < dvFifo.Count); j++)
            {
                dvFifo[j]["Description"] = drvHeader["Description"];
                dvFifo[j]["DisplayTransactionDate"] = dtpDate.Value.Date;
                dvFifo[j]["PostedFifo"] = bPosted;
                dvFifo[j].EndEdit();
            }
            // For each detail line with a nonzero base quantity, its AmountBase is copied onto
            // every FIFO row sharing its LedgerTransactionUid. Lines with zero quantity leave
            // their FIFO amounts unchanged.
            dvDetail.RowFilter = "QuantityBase <> 0";
            for (int i = 0; (i < dvDetail.Count); i++)
            {
                // Single quotes are doubled so the key is a valid filter literal: a uid of A'1
                // becomes 'A''1'.
                dvFifo.RowFilter = "LedgerTransactionUid = '" + dvDetail[i]["LedgerTransactionUid"].ToString().Trim().Replace("'", "''") + "'";
                for (int j = 0; (j < dvFifo.Count); j++)
                {
                    dvFifo[j]["Amount"] = dvDetail[i]["AmountBase"];
                    dvFifo[j].EndEdit();
                }
            }
            dvDetail.RowFilter = "";
            dvFifo.RowFilter = "";
            dvFifo.RowStateFilter = System.Data.DataViewRowState.Deleted;
            // The count comes from the binding manager for dvFifo, which follows the view's
            // current row-state filter.
            int iNo = BindingContext[dvFifo].Count;
            if (iNo > 0)
                cmdDeleteFifo.Transaction = FrmMain.pTransaction;
            for (int j = 0; j < iNo; j++)
            {
                cmdDeleteFifo.Parameters["Sysid"].Value = dvFifo[j]["Sysid"];
                try
                {
                    if (bTransactionOk)
                    {
                        cmdDeleteFifo.ExecuteNonQuery();
                    }
                }
                catch (Exception exc)
                {
                    RollbackTransaction(exc.Message);
                }
            }
            dvFifo.RowStateFilter = System.Data.DataViewRowState.Added;
            iNo = BindingContext[dvFifo].Count;
            if (iNo > 0)
                cmdInsertFifo.Transaction = FrmMain.pTransaction;
            for (int j = 0; j < iNo; j++)
            {
                cmdInsertFifo.Parameters["UserID"].Value = FrmMain.psEmployee_id;
                cmdInsertFifo.Parameters["Amount"].Value = dvFifo[j]["Amount"];
                cmdInsertFifo.Parameters["LedgerTransactionUid"].Value = dvFifo[j]["LedgerTransactionUid"];
                cmdInsertFifo.Parameters["Description"].Value = dvFifo[j]["Description"];
                cmdInsertFifo.Parameters["DisplayTransactionDate"].Value = dvFifo[j]["DisplayTransactionDate"];
                cmdInsertFifo.Parameters["QuantityDate"].Value = dvFifo[j]["QuantityDate"];
                // QuantityDateTime is filled from the same QuantityDate column as QuantityDate.
                cmdInsertFifo.Parameters["QuantityDateTime"].Value = dvFifo[j]["QuantityDate"];
                cmdInsertFifo.Parameters["PostedFifo"].Value = bPosted;
                cmdInsertFifo.Parameters["LocationCode"].Value = dvFifo[j]["LocationCode"];
                cmdInsertFifo.Parameters["StockCode"].Value = dvFifo[j]["StockCode"];
                cmdInsertFifo.Parameters["CostAmount"].Value = dvFifo[j]["CostAmount"];
                cmdInsertFifo.Parameters["TimeStamp"].Value = FrmMain.pdTimeStamp;
                try
                {
                    if (bTransactionOk)
                    {
                        cmdInsertFifo.ExecuteNonQuery();
                    }
                }
                catch (Exception exc)
                {
                    RollbackTransaction(exc.Message);
                }
            }
            dvFifo.RowStateFilter = System.Data.DataViewRowState.ModifiedCurrent;
            iNo = BindingContext[dvFifo].Count;
            if (iNo > 0)
                cmdUpdateFifo.Transaction = FrmMain.pTransaction;
            for (int j = 0; j < iNo; j++)
            {
                cmdUpdateFifo.Parameters["UserID"].Value = FrmMain.psEmployee_id;
                cmdUpdateFifo.Parameters["Amount"].Value = dvFifo[j]["Amount"];
                cmdUpdateFifo.Parameters["LedgerTransactionUid"].Value = dvFifo[j]["LedgerTransactionUid"];
                cmdUpdateFifo.Parameters["Description"].Value = dvFifo[j]["Description"];
                cmdUpdateFifo.Parameters["DisplayTransactionDate"].Value = dvFifo[j]["DisplayTransactionDate"];
                cmdUpdateFifo.Parameters["QuantityDate"].Value = dvFifo[j]["QuantityDate"];
                cmdUpdateFifo.Parameters["QuantityDateTime"].Value = dvFifo[j]["QuantityDate"];
                cmdUpdateFifo.Parameters["PostedFifo"].Value = bPosted;
                cmdUpdateFifo.Parameters["LocationCode"].Value = dvFifo[j]["LocationCode"];
                cmdUpdateFifo.Parameters["StockCode"].Value = dvFifo[j]["StockCode"];
                cmdUpdateFifo.Parameters["CostAmount"].Value = dvFifo[j]["CostAmount"];
                cmdUpdateFifo.Parameters["TimeStamp"].Value = FrmMain.pdTimeStamp;
                cmdUpdateFifo.Parameters["Sysid"].Value = dvFifo[j]["Sysid"];
                try
                {
                    if (bTransactionOk)
                    {
                        cmdUpdateFifo.ExecuteNonQuery();
                    }
                }
                catch (Exception exc)
                {
                    RollbackTransaction(exc.Message);
                }
            }
            // The row-state filter is reset so the view shows all current rows again.
            dvFifo.RowStateFilter = System.Data.DataViewRowState.CurrentRows;
        }
    }
}
