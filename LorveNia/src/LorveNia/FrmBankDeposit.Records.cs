/*
 * Handles the toolbar commands of a bank deposit voucher form and the record lifecycle behind
 * them. The RecordModified handler reads the command stored in FrmMain.pToolBar and sends it to
 * one of several places: navigation on the binding manager of dvDeposit, AddNewRecord,
 * RestoreRecord, SaveRecord or DeleteRecord, or the print, report, Excel and attachment actions.
 * The record methods share the flags bIsNewRecord, bIsEditing, bIsIdle, bDetailChanged and
 * bIsModified, and they use the shared connection and FrmMain.pTransaction. SaveRecord and
 * DeleteRecord open that connection, begin a ReadCommitted transaction, run each command while
 * bTransactionOk is true, and commit only if it is still true. After a write they rebind the
 * detail grid, reset the flags and recolour the toolbar from toolbarState.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.Odbc;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraReports;
using DevExpress.XtraReports.UI;
using DevExpress.Utils;
using DevExpress.XtraTab;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraCharts;
using SpreadsheetGear;
using System.Drawing.Text;
using System.Drawing.Imaging;

namespace LorveNia
{
    public partial class FrmBankDeposit : MDIForm
    {
        #region RecordModified
        /// <summary>
        /// Only alternate calls do any work. A call that finds bToolbarReady false just sets it and
        /// returns; the next call clears it again and runs the command. Every working call also
        /// drops bIsModified, restores the form colour and clears all error marks before it
        /// dispatches.
        /// </summary>
        private void FrmBankDeposit_RecordModified(object sender, EventArgs e)
        {
            if (!bToolbarReady)
            {
                bToolbarReady = true;
                return;
            }

            bToolbarReady = false;
            bIsModified = false;

            BackColor = formBackColor;

            errorProvider.Clear();

            // For the four moves and for Save, the voucher box is put back to sCurrentNumber and
            // focused before the switch runs. The Save case then tests this restored text for
            // empty, and SaveRecord reads it as the voucher number.
            if (FrmMain.pToolBar == LorveNiaEnum.TableMovementText.MoveFirst |
                FrmMain.pToolBar == LorveNiaEnum.TableMovementText.MovePrevious | FrmMain.pToolBar == LorveNiaEnum.TableMovementText.MoveNext |
                FrmMain.pToolBar == LorveNiaEnum.TableMovementText.MoveLast | FrmMain.pToolBar == LorveNiaEnum.TableMovementText.RecordSave)
            {
                txtVoucherNo.Text = sCurrentNumber;
                txtVoucherNo.Select();
            }

            switch (FrmMain.pToolBar)
            {
                case LorveNiaEnum.TableMovementText.MoveFirst:
                    EndPendingEdit();

                    BindingContext[dvDeposit].Position = 0;
                    break;
                case LorveNiaEnum.TableMovementText.MovePrevious:
                    EndPendingEdit();

                    // The binding manager clamps Position into the range 0 to Count - 1.
                    // MovePrevious on row 0 or MoveNext on the last row therefore leaves the
                    // record unchanged, with no check needed here.
                    BindingContext[dvDeposit].Position = BindingContext[dvDeposit].Position - 1;
                    break;
                case LorveNiaEnum.TableMovementText.MoveNext:
                    EndPendingEdit();

                    BindingContext[dvDeposit].Position = BindingContext[dvDeposit].Position + 1;
                    break;
                case LorveNiaEnum.TableMovementText.MoveLast:
                    EndPendingEdit();

                    BindingContext[dvDeposit].Position = BindingContext[dvDeposit].Count - 1;
                    break;

                case LorveNiaEnum.TableMovementText.RecordAdd:

                    EndPendingEdit();

                    // Both positions are read before AddNew, so they hold the record that was on
                    // screen when Add was pressed, for example 3 when the fourth voucher was
                    // shown.
                    nPreviousPosition = BindingContext[dvDeposit].Position;

                    // If the detail binding manager will not end its edit, the exception text is
                    // shown as a warning and no new record is added.
                    try { BindingContext[dvDepositDetail].EndCurrentEdit(); }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                        return;
                    }


                    nCurrentPosition = BindingContext[dvDeposit].Position;

                    AddNewRecord();
                    UpdateStatus();

                    break;
                // bIsIdle is cleared here; RestoreRecord sets it back to true at its end.
                case LorveNiaEnum.TableMovementText.RecordRestore:
                    bIsIdle = false;
                    RestoreRecord();
                    break;

                case LorveNiaEnum.TableMovementText.RecordSave:
                    // An empty voucher box makes Save a no-op. Otherwise the wait cursor covers
                    // SaveRecord, and EnableControls(true) runs afterwards even when SaveRecord
                    // returned early on a validation failure.
                    if (string.IsNullOrEmpty(txtVoucherNo.Text))
                        return;

                    Cursor.Current = Cursors.WaitCursor;
                    SaveRecord();
                    Cursor.Current = Cursors.Default;

                    EnableControls(true);
                    break;

                case LorveNiaEnum.TableMovementText.RecordDelete:
                    // Delete is ignored when there are no vouchers.
                    if (dvDeposit.Count == 0)
                        break;

                    // This is the same test DeleteRecord uses to pick its mode, so the question
                    // asked matches what will happen. While adding or editing, or when focus is
                    // away from the voucher box, only the focused detail line is removed;
                    // otherwise the whole voucher and its details are deleted from the database.
                    if (bIsNewRecord | bIsEditing | !txtVoucherNo.Focused)
                        dialogResult = oGeneral.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_record);
                    else
                        dialogResult = oGeneral.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_set_transactions);

                    if (dialogResult == DialogResult.Yes)
                        DeleteRecord();

                    UpdateStatus();

                    break;

                // Both recurring commands only recolour the toolbar here. RecurringUse does so
                // only while a record is being added or edited.
                case LorveNiaEnum.TableMovementText.RecurringSave:
                    if (string.IsNullOrEmpty(txtVoucherNo.Text))
                        return;

                    RefreshToolbarColor(LorveNiaEnum.RefreshToolbarText.DisableAllExceptDelete);
                    break;

                case LorveNiaEnum.TableMovementText.RecurringUse:
                    if (string.IsNullOrEmpty(txtVoucherNo.Text))
                        return;

                    if (!(bIsNewRecord | bIsEditing))
                        break;

                    RefreshToolbarColor(LorveNiaEnum.RefreshToolbarText.DisableAllExceptDelete);
                    break;

                // Print and Preview follow the same tab rules and differ only in bDirectPrint. On
                // the listing tab (index 1), a ticked chkPrintSelected sends the rows in
                // dvSelected through PrintReportCmd, or does nothing if none are selected;
                // otherwise the whole listing grid prints. Tab 2 prints the history grid, and any
                // other tab prints the current voucher if one exists.
                case LorveNiaEnum.TableMovementText.Print:
                    bDirectPrint = true;

                    if (tabMain.SelectedIndex == 1)
                    {
                        if (chkPrintSelected.Checked)
                        {
                            if (dvSelected.Count > 0)
                                PrintReportCmd();

                            break;
                        }

                        gridListing.Print();
                        break;
                    }
                    else if (tabMain.SelectedIndex == 2)
                    {
                        gridHistory.Print();
                    }
                    else
                    {
                        if (dvDeposit.Count > 0)
                            PrintReportCmd();
                    }

                    break;

                case LorveNiaEnum.TableMovementText.Preview:
                    bDirectPrint = false;

                    if (tabMain.SelectedIndex == 1)
                    {
                        if (chkPrintSelected.Checked)
                        {
                            if (dvSelected.Count > 0)
                                PrintReportCmd();

                            break;
                        }

                        gridListing.ShowPrintPreview();
                        break;
                    }
                    else if (tabMain.SelectedIndex == 2)
                    {
                        gridHistory.ShowPrintPreview();
                    }
                    else
                    {
                        if (dvDeposit.Count > 0)
                            PrintReportCmd();
                    }

                    break;

                // Report design and report delete act only on the first tab and only with a report
                // chosen in cboReport.
                case LorveNiaEnum.TableMovementText.ReportEdit:
                    if (tabMain.SelectedIndex == 0)
                    {
                        if (cboReport.SelectedIndex != -1)
                        {
                            reportType = FrmMain.GetReportType(reportGroup, cboReport, "");
                            DesignReport();
                        }
                    }

                    break;

                case LorveNiaEnum.TableMovementText.ReportDelete:
                    if (tabMain.SelectedIndex == 0)
                    {
                        // Delete is offered only while cboReport holds more than one entry, so a
                        // list with a single report keeps it.
                        if (cboReport.Items.Count > 1)
                        {
                            dialogResult = oGeneral.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_report);
                            if (dialogResult == DialogResult.Yes)
                            {
                                reportType = FrmMain.GetReportType(reportGroup, cboReport, "");
                                oGeneral.DeleteReport(reportModule, reportName, cboReport);
                            }
                        }
                    }

                    break;

                // Excel export works only from the listing or history tab, using that tab's
                // caption as the sheet title; on other tabs it does nothing.
                case LorveNiaEnum.TableMovementText.Excel:
                    if (tabMain.SelectedIndex == 1)
                    {
                        FrmMain.ShowExcel(tabListing.Text, gridListing, this);
                        break;
                    }
                    else if (tabMain.SelectedIndex == 2)
                    {
                        FrmMain.ShowExcel(tabHistory.Text, gridHistory, this);
                        break;
                    }

                    break;

                // On the first tab the worksheet opens for the current voucher number with false
                // as its last argument. On the listing tab it opens for the ou_id of the focused
                // attachment row with true, and any exception on that path is swallowed.
                case LorveNiaEnum.TableMovementText.Attach:
                    {
                        string sFilePath = "";

                        if (tabMain.SelectedIndex == 0)
                        {
                            using (FrmWorkSheet oFrmWorkSheet = new FrmWorkSheet())
                            {
                                oFrmWorkSheet.LoadData(txtVoucherNo.Text, "Bank_Deposit", false);
                                oFrmWorkSheet.ShowDialog(this);
                            };
                        }
                        else if (tabMain.SelectedIndex == 1)
                        {
                            try
                            {
                                DataRow oRow = gvAttachment.GetDataRow(gvAttachment.FocusedRowHandle);
                                if (oRow != null)
                                {
                                    sFilePath = oRow["ou_id"].ToString();
                                    using (FrmWorkSheet oFrmWorkSheet = new FrmWorkSheet())
                                    {
                                        oFrmWorkSheet.LoadData(sFilePath, "Bank_Deposit", true);
                                        oFrmWorkSheet.ShowDialog(this);
                                    };
                                }
                            }
                            catch { };
                        }

                    }
                    break;


                case LorveNiaEnum.TableMovementText.Clear:
                    break;
                default:

                    break;
            }
        }


        #endregion

        /// <summary>
        /// Read-only forms never enter edit mode. With no detail lines the user is told to enter
        /// details and asked whether to add a new voucher: Yes runs AddNewRecord, No runs
        /// RestoreRecord, and editing does not start either way.
        /// </summary>
        private void StartEditing()
        {
            if (bIsReadOnly == true)
                return;

            if (dvDepositDetail.Count == 0)
            {
                oGeneral.SendMessageBox(LorveNiaEnum.ErrorMessage.Please_enter_details);

                DialogResult oResult = oGeneral.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_add_new);
                if (oResult == DialogResult.Yes)
                    AddNewRecord();
                else
                    RestoreRecord();

                return;
            }

            // Editing clears bDetailChanged, records the row in nCurrentPosition and leaves only
            // Save, Restore and Delete active on the toolbar.
            EnableControls(true);
            bDetailChanged = false;
            bIsIdle = true;

            bIsEditing = true;

            nCurrentPosition = BindingContext[dvDeposit].Position;
            RefreshToolbarColor(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
        }

        /// <summary>
        /// bIsReady is false while the fields are filled in and true at the end, which marks the
        /// span where values are set by code rather than typed.
        /// </summary>
        private void AddNewRecord()
        {
            EnableControls(true);
            bIsReady = false;
            bIsVerified = false;

            bDetailChanged = true;
            bIsNewRecord = true;
            sDetailKey = "";
            dvDepositDetail.Table.Clear();

            // The detail table is emptied and one blank detail row is added and committed before
            // the header row is added. The new voucher therefore starts with one empty detail
            // line, which also passes the detail count checks in StartEditing and SaveRecord.
            BindingContext[dvDepositDetail].AddNew();

            sLastValue = string.Empty;

            BindingContext[dvDepositDetail].EndCurrentEdit();

            BindingContext[dvDeposit].AddNew();

            // nNumberingType 1 takes the next number from the "Bank_Deposit_LP" series; any other
            // value uses "Bank_Deposit". The number is only read here and shown in txtVoucherNo.
            if (nNumberingType == 1)
                sNewNumber = oGeneral.GetNewNumber("Bank_Deposit_LP");
            else
                sNewNumber = oGeneral.GetNewNumber("Bank_Deposit");

            txtVoucherNo.ResetText();
            txtVoucherNo.Text = sNewNumber;
            txtVoucherNo.Select();

            // All three dates default to FrmMain.pdDate. Setting the transaction type position to
            // -1 leaves no type selected, so the user must choose one.
            dtpActivityDate.Value = FrmMain.pdDate;
            dtpPostDate.Value = FrmMain.pdDate;
            dtpDocumentDate.Value = FrmMain.pdDate;

            BindingContext[dvTransactionType].Position = -1;

            txtRemark.Text = "";

            EnableControls(true);
            bIsReady = true;

            RefreshToolbarColor(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
        }

        /// <summary>
        /// For a new record, the added header row is removed from dvDeposit. For an existing
        /// record, the pending edit is cancelled and the row's changes are rejected back to its
        /// loaded values. Exceptions in either path are ignored.
        /// </summary>
        private void RestoreRecord()
        {
            bIsModified = false;
            bIsIdle = false;
            txtVoucherNo.Select();

            if (bIsNewRecord)
            {
                try
                {
                    BindingContext[dvDeposit].RemoveAt(BindingContext[dvDeposit].Position);
                }
                catch { }
            }
            else if (dvDeposit.Count > 0)
            {
                BindingContext[dvDeposit].CancelCurrentEdit();

                int nPosition = BindingContext[dvDeposit].Position;
                if (nPosition != -1)
                {
                    try
                    { dvDeposit[BindingContext[dvDeposit].Position].Row.RejectChanges(); }
                    catch { }
                }
            }

            // The detail grid is unbound while the detail data is cleared or reloaded, then bound
            // to dvDepositDetail again.
            gridDetail.DataSource = null;

            // With no vouchers left, the detail table and fields are cleared and sCurrentNumber
            // becomes empty. Otherwise LoadAll reloads using the number now in txtVoucherNo.
            if (dvDeposit.Count == 0)
            {
                try
                { dvDepositDetail.Table.Clear(); }
                catch { }

                ClearFields();
                sCurrentNumber = "";
            }
            else
                LoadAll(txtVoucherNo.Text);

            gridDetail.DataSource = dvDepositDetail;

            bIsNewRecord = false;
            bIsEditing = false;
            bDetailChanged = false;
            bIsModified = false;

            // Controls stay enabled only while a voucher exists. The flags are reset and the
            // toolbar returns to toolbarState, the same ending DeleteRecord uses.
            if (dvDeposit.Count > 0)
                EnableControls(true);
            else
                EnableControls(false);

            bIsIdle = true;
            RefreshToolbarColor(toolbarState);
        }

        /// <summary>
        /// Only the remark box is reset; the other fields follow the binding of dvDeposit.
        /// </summary>
        private void ClearFields()
        {
            txtRemark.Text = "";
        }



        private void DeleteRecord()
        {
            // Detail-line mode: nothing happens without detail lines. An existing voucher is first
            // put into edit mode, then the detail at the current position of the dvDepositDetail
            // binding manager is removed from the view. This path sends no command to the
            // database.
            if (bIsNewRecord | bIsEditing | !txtVoucherNo.Focused)
            {
                if (BindingContext[dvDepositDetail].Count <= 0)
                    return;

                if (!(bIsNewRecord | bIsEditing))
                    StartEditing();

                gvDetail.Focus();
                gvDetail.SelectRow(gvDetail.FocusedRowHandle);
                BindingContext[dvDepositDetail].RemoveAt(BindingContext[dvDepositDetail].Position);

                // After the removal, bDetailChanged marks the details for the next save, the
                // totals are recalculated, and the first remaining line is selected with its
                // editor closed.
                bDetailChanged = true;
                bIsIdle = true;
                CalculateTotal();

                gvDetail.Focus();
                if (BindingContext[dvDepositDetail].Count > 0)
                {
                    gvDetail.SelectRow(0);
                    gvDetail.CloseEditor();
                }
                return;
            }

            // Whole-voucher mode: nothing happens when no row is current.
            int nPosition = BindingContext[dvDeposit].Position;
            if (nPosition == -1)
                return;

            // The shared connection is opened if closed, and the new transaction is stored on
            // FrmMain.pTransaction. Both delete commands are enlisted so the header and detail
            // deletes commit or fail together.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();

            FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(IsolationLevel.ReadCommitted);
            cmdDeleteDeposit.Transaction = FrmMain.pTransaction;
            cmdDeleteDetail.Transaction = FrmMain.pTransaction;

            bTransactionOk = true;

            cmdDeleteDeposit.CommandText = string.Concat("", FrmMain.pszFalse, "", dvDeposit[nPosition].Row["ou"]);
            try
            {
                cmdDeleteDeposit.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                ErrorMessage(ex.Message);
            }

            // One delete per detail line in the view, keyed by that line's ou. Once bTransactionOk
            // is false, the remaining lines are skipped.
            int i = dvDepositDetail.Count;

            for (int iRow = 0; iRow < i; iRow++)
            {
                cmdDeleteDetail.Parameters["ou"].Value = dvDepositDetail[iRow]["ou"];

                try
                {
                    if (bTransactionOk == true)
                        cmdDeleteDetail.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    ErrorMessage(ex.Message);
                }
            }

            // The commit happens only when every step left bTransactionOk true. The connection is
            // closed in both cases, and on failure the local row is kept.
            if (bTransactionOk == true)
            {
                try
                {
                    FrmMain.pTransaction.Commit();
                }
                catch (Exception ex)
                {
                    ErrorMessage(ex.Message);
                }
            }

            FrmMain.ConnectionStd.Close();

            if (!bTransactionOk)
                return;

            // The row is removed from dvDeposit only after a successful commit, so the list and
            // the database stay in step. The reload and reset that follow mirror RestoreRecord.
            BindingContext[dvDeposit].RemoveAt(nPosition);

            gridDetail.DataSource = null;

            if (dvDeposit.Count == 0)
            {
                try
                { dvDepositDetail.Table.Clear(); }
                catch { }

                ClearFields();
                sCurrentNumber = "";
            }
            else
                LoadAll(txtVoucherNo.Text);

            gridDetail.DataSource = dvDepositDetail;

            bIsNewRecord = false;
            bIsEditing = false;
            bDetailChanged = false;
            bIsModified = false;

            if (dvDeposit.Count > 0)
                EnableControls(true);
            else
                EnableControls(false);

            bIsIdle = true;
            RefreshToolbarColor(toolbarState);
        }

        /// <summary>
        /// Pending grid and header edits are closed first so the values read below are current. Any
        /// early return before the transaction starts leaves the database untouched.
        /// </summary>
        private void SaveRecord()
        {
            bIsIdle = false;
            txtVoucherNo.Select();
            gvDetail.CloseEditor();

            gvDetail.UpdateCurrentRow();
            BindingContext[dvDeposit].EndCurrentEdit();

            // A new voucher must pass ValDocNo before anything else is checked.
            if (bIsNewRecord && !ValDocNo())
                return;

            bTransactionOk = true;
            bDetailChanged = false;

            // Defaults are applied first: the first currency entry when none is chosen, and an
            // exchange rate of 1 when it is 0.
            if (cboCurrency.SelectedIndex == -1)
                cboCurrency.SelectedIndex = 0;

            if (nExchangeRate == 0)
                nExchangeRate = 1;


            BindingContext[dvDeposit].EndCurrentEdit();

            // Text in txtAmount that does not parse counts as 0 and blocks the save. For example,
            // an empty box gives 0, so the error is set on txtAmount.
            double nAmount3 = 0;
            try
            {
                nAmount3 = double.Parse(txtAmount.Text);
            }
            catch { }

            if (nAmount3 == 0)
            {
                string sMsg2 = FrmMain.GetWord("txtCannotCreateVouchers");
                errorProvider.SetError(txtAmount, sMsg2);
                MessageBox.Show(sMsg2, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }

            int iRow3 = BindingContext[dvDeposit].Position;

            // When no location is chosen but the list has entries, the row takes
            // FrmMain.pszLocation. Otherwise the row's own location_id is used. sLocationId is
            // later written to every cash cheque row.
            if (cboLocation.SelectedIndex == -1 && cboLocation.Items.Count > 0)
            {
                dvDeposit[iRow3]["location_id"] = FrmMain.pszLocation;
                dvDeposit[iRow3].EndEdit();
                sLocationId = FrmMain.pszLocation;
            }
            else
                sLocationId = dvDeposit[iRow3]["location_id"].ToString();


            if (FrmMain.pbIsUpdateAC)
                sAccountText = cboAccount.Text;

            bool boIsLock = false;

            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();


            // Any failure, including a null result, leaves boIsLock false and the save goes ahead.
            cmdCheckLock.Parameters["ou_id"].Value = txtVoucherNo.Text;

            try
            {
                boIsLock = (bool)cmdCheckLock.ExecuteScalar();
            }
            catch { }

            FrmMain.ConnectionStd.Close();



            // A locked voucher only gets chkPosted ticked and skips the whole write. The steps
            // after the write still run with bTransactionOk true, so the ticked box removes the
            // row from dvDeposit without any database change.
            if (boIsLock == true)
            {
                chkPosted.Checked = true;
            }
            else
            {
                // With account updates on, a failed ValidateAccounts reverts the record instead of
                // saving.
                if (FrmMain.pbIsUpdateAC == true && ValidateAccounts() == false)
                {
                    RestoreRecord();
                    return;
                }


                PrepareSave();


                nAmount3 = 0;
                try
                {
                    nAmount3 = double.Parse(txtVoucherAmount.Text);
                }
                catch { }


                // Voucher mode with a positive txtVoucherAmount assigns linked numbers, but only
                // while par_ou_no is empty, so saving again reuses them. Text that does not parse
                // counts as 0 and takes the credit note path.
                if (nAmount3 > 0 & bIsVoucherMode == true)
                {
                    string sOUType;

                    drvCurrent = (DataRowView)BindingContext[dvDeposit].Current;
                    if (string.IsNullOrEmpty(drvCurrent["par_ou_no"].ToString().Trim()))
                    {
                        // The selected transaction type decides the series. Withdrawals take
                        // par_ou_no from "Bank_Withdrawal", fill an empty par_ou_id from the last
                        // "Bank_Add_Cash_LP", and then, if it is still empty, a "Payment_Request"
                        // number. Deposits mirror this with "Bank_Deposit_LP",
                        // "Bank_Withdrawal_LP" and "Receipt_Request". These SaveLastNumber calls
                        // run before the transaction below begins.
                        if ((bool)dvTransactionType[BindingContext[dvTransactionType].Position]["is_withdrawal"] == true)
                        {
                            drvCurrent["ou_type"] = "Withdrawal";

                            sOUType = oGeneral.GetNewNumber("Bank_Withdrawal");
                            drvCurrent["par_ou_no"] = sOUType;
                            oGeneral.SaveLastNumber("Bank_Withdrawal", sOUType);


                            if (string.IsNullOrEmpty(drvCurrent["par_ou_id"].ToString().Trim()))
                                drvCurrent["par_ou_id"] = oGeneral.GetLastNumber("Bank_Add_Cash_LP");

                            if (string.IsNullOrEmpty(drvCurrent["par_ou_id"].ToString().Trim()))
                            {
                                sOUType = oGeneral.GetNewNumber("Payment_Request");
                                drvCurrent["payment_request_id"] = sOUType;
                                oGeneral.SaveLastNumber("Payment_Request", sOUType);
                            }

                        }
                        else
                        {
                            drvCurrent["ou_type"] = "Deposit";

                            sOUType = oGeneral.GetNewNumber("Bank_Deposit_LP");
                            drvCurrent["par_ou_no"] = sOUType;
                            oGeneral.SaveLastNumber("Bank_Deposit_LP", sOUType);



                            if (string.IsNullOrEmpty(drvCurrent["par_ou_id"].ToString().Trim()))
                                drvCurrent["par_ou_id"] = oGeneral.GetLastNumber("Bank_Withdrawal_LP");


                            if (string.IsNullOrEmpty(drvCurrent["par_ou_id"].ToString().Trim()))
                            {
                                sOUType = oGeneral.GetNewNumber("Receipt_Request");
                                drvCurrent["payment_request_id"] = sOUType;
                                oGeneral.SaveLastNumber("Receipt_Request", sOUType);
                            }

                        }

                        drvCurrent.EndEdit();

                    }
                }
                else
                {
                    string sMsg2 = "";
                    // A ticked checkBox1 with no credit note number blocks the save.
                    if (checkBox1.Checked == true & string.IsNullOrEmpty(txtCreditNoteNo.Text))
                    {
                        sMsg2 = FrmMain.GetWord("txtCannotCreateCN");
                        errorProvider.SetError(txtCreditNoteNo, sMsg2);
                        MessageBox.Show(sMsg2, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        return;
                    }


                    // A typed credit note number must be new according to CheckExisting(5, …). A
                    // new number is stored as the last "Credit_Note", per department when
                    // pbDepartmentNo is set. A number already in use blocks the save.
                    if (txtCreditNoteNo.Text.Length > 0)
                    {
                        if (oGeneral.CheckExisting(5, txtCreditNoteNo.Text) == false)
                        {
                            if (FrmMain.pbDepartmentNo == true)
                                oGeneral.SaveLastNumberDep(FrmMain.pszDepartmentNo, "Credit_Note", txtCreditNoteNo.Text);
                            else
                                oGeneral.SaveLastNumber("Credit_Note", txtCreditNoteNo.Text);
                        }
                        else
                        {
                            sMsg2 = FrmMain.GetWord("txtDataExists");
                            errorProvider.SetError(txtCreditNoteNo, sMsg2);
                            MessageBox.Show(sMsg2, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                            return;
                        }
                    }
                }


                BindingContext[dvDepositDetail].EndCurrentEdit();
                BindingContext[dvDeposit].EndCurrentEdit();

                // A current row with an empty ou_id, or a voucher with no detail lines, is
                // reverted instead of saved. RestoreRecord rebinds the detail grid that is unbound
                // just before.
                if (string.IsNullOrEmpty(dvDeposit[BindingContext[dvDeposit].Position]["ou_id"].ToString().Trim()))
                {
                    RestoreRecord();
                    return;
                }

                sReference = "";

                gridDetail.DataSource = null;
                if (dvDepositDetail.Count == 0)
                {
                    RestoreRecord();
                    return;
                }


                CalculateTotal();

                if (bIsVoucherMode == true & comboBox12.SelectedIndex == 1)
                {
                    string sLastNumber = oGeneral.GetLastNumber("Service_Invoice_LP");
                    // The invoice series is advanced when the typed number sorts after the stored
                    // one as a string or is longer, as SaveLastNumber counts "10" after "9".
                    if (string.Compare(sLastNumber, txtInvoiceNo.Text) < 0 || txtInvoiceNo.Text.Length > sLastNumber.Length)
                        oGeneral.SaveLastNumber("Service_Invoice_LP", txtInvoiceNo.Text);
                }

                // One time stamp is taken for the whole save. It goes to each cash cheque row and,
                // after the commit, into the local row, so the next CheckTimeStamp on this row
                // matches the server.
                FrmMain.pdTimeStamp = oGeneral.GetTimeStamp();

                if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                    FrmMain.ConnectionStd.Open();


                // Check Existing record
                if (bIsNewRecord == false)
                {
                    // A mismatch closes the connection and stops. CheckTimeStamp has already shown
                    // the message and reverted the record.
                    if (CheckTimeStamp(dvDeposit[BindingContext[dvDeposit].Position].Row) == false)
                    {
                        FrmMain.ConnectionStd.Close();
                        return;
                    }
                }


                FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(IsolationLevel.ReadCommitted);
                drvCurrent = (DataRowView)BindingContext[dvDeposit].Current;

                // At comboBox12 index 1, deposit_amount is copied from ou_amt.
                if (comboBox12.SelectedIndex == 1)
                    drvCurrent["deposit_amount"] = drvCurrent["ou_amt"];

                // state_id stores the combo index plus one as text, so index 1 gives "2" and no
                // selection (-1) gives "0".
                int iState = comboBox12.SelectedIndex + 1;
                drvCurrent["state_id"] = iState.ToString();

                if (FrmMain.pbIsUpdateAC)
                    drvCurrent["debit_account_no"] = cboDebitAccount.SelectedValue.ToString();

                // Header fields come from the form's sOuNo, sOuType and sBankName and from the
                // date pickers. The post and document dates drop their time; the activity date
                // keeps it.
                drvCurrent["ou_no"] = sOuNo;
                drvCurrent["ou_type"] = sOuType;
                drvCurrent["bank_name"] = sBankName;
                drvCurrent["activity_date"] = dtpActivityDate.Value;
                drvCurrent["post_date"] = dtpPostDate.Value.Date;
                drvCurrent["document_date"] = dtpDocumentDate.Value.Date;

                drvCurrent.EndEdit();


                // New vouchers are inserted with the insert commands enlisted; existing ones are
                // updated. Both use the transaction started above.
                if (bIsNewRecord)
                {
                    cmdInsertDeposit.Transaction = FrmMain.pTransaction;
                    cmdInsertDetail.Transaction = FrmMain.pTransaction;
                    InsertDeposit();
                }
                else
                {
                    cmdUpdateDeposit.Transaction = FrmMain.pTransaction;
                    UpdateDeposit();
                }

                // With account updates on, the cheque rows are written by type: "Cash Adjustment"
                // uses SaveCashCheques and "Cheque Adjustment" uses SaveCheques.
                if (FrmMain.pbIsUpdateAC == true)
                {
                    if (sOuType == "Cash Adjustment")
                    {
                        SaveCashCheques();
                    }
                    else if (sOuType == "Cheque Adjustment")
                    {
                        SaveCheques();
                    }

                }


                // For a posted voucher, cash cheques are saved again. Each call first deletes by
                // voucher number, so a repeat replaces rows rather than doubling them.
                if (chkPosted.Checked)
                {
                    if (bTransactionOk == true && FrmMain.pbIsUpdateAC == true)
                    {
                        cmdInsertCashCheque.Transaction = FrmMain.pTransaction;
                        cmdDeleteCheque.Transaction = FrmMain.pTransaction;
                        SaveCashCheques();
                    }


                    // Credit Note
                    double nAmount4 = 0;
                    // A credit amount that does not parse stays 0. The ledger entry is written
                    // only when checkBox1 is ticked and the amount is above 0.
                    try { double.TryParse(txtCreditAmount.Text, out nAmount4); }
                    catch { }

                    if (checkBox1.Checked & nAmount4 > 0)
                    {
                        cmdInsertCreditNote.Transaction = FrmMain.pTransaction;
                        InsertLedgerEntry();
                    }
                }

                else if (bTransactionOk == true && FrmMain.pbIsUpdateAC == true)
                {

                    cmdInsertCheque.Transaction = FrmMain.pTransaction;
                    cmdDeleteCheque.Transaction = FrmMain.pTransaction;
                    SaveCheques();
                }
                SaveDepositDetails();

                // After the commit, the new time stamp is written into the local row. If the
                // commit throws, the row's pending changes are rejected instead. The connection is
                // closed in both cases.
                if (bTransactionOk == true)
                {
                    try
                    {
                        FrmMain.pTransaction.Commit();

                        dvDeposit[BindingContext[dvDeposit].Position]["time_stamp"] = FrmMain.pdTimeStamp;
                        dvDeposit[BindingContext[dvDeposit].Position].EndEdit();
                    }
                    catch (Exception ex)
                    {
                        ErrorMessage(ex.Message);
                        dvDeposit[BindingContext[dvDeposit].Position].Row.RejectChanges();
                    }
                }

                FrmMain.ConnectionStd.Close();
            }

            gridDetail.DataSource = dvDepositDetail;

            // Steps below run only after a committed save, or after the locked case, which leaves
            // bTransactionOk true.
            if (bTransactionOk == false)
                return;

            // The cheque list is cleared once the save has gone through. The cheque savers above
            // write only the rows in this view.
            try
            { dvCheque.Table.Clear(); }
            catch { }

            int iRow1;

            // Posted vouchers leave the edit list at once; unposted ones stay and the listing is
            // refreshed.
            if (chkPosted.Checked == true)
            {
                iRow1 = BindingContext[dvDeposit].Position;
                BindingContext[dvDeposit].RemoveAt(iRow1);
            }
            else
            {
                RefreshListing();
            }


            // With no vouchers left, the form is cleared and disabled and chkPosted is unticked.
            // Otherwise the table accepts its changes, so a later RestoreRecord rejects back to
            // the saved values, and the record is reloaded.
            if (dvDeposit.Count == 0)
            {
                try
                { dvDepositDetail.Table.Clear(); }
                catch { }

                EnableControls(false);
                ClearFields();
                sCurrentNumber = "";

                chkPosted.Checked = false;
            }
            else
            {
                dvDeposit.Table.AcceptChanges();

                LoadAll(txtVoucherNo.Text);
                RefreshCurrentRecord();
            }

            bIsNewRecord = false;
            bIsEditing = false;
            bDetailChanged = false;
            bIsIdle = true;
            bIsModified = false;

            txtVoucherNo.Select();
            RefreshToolbarColor(toolbarState);
        }

        /// <summary>
        /// Needs the connection already open; SaveRecord opens it before calling. When no server
        /// row comes back, or reading it throws, the two values are made to agree or stay at their
        /// start values, and the check passes.
        /// </summary>
        private bool CheckTimeStamp(DataRow oRow)
        {
            DateTime dServer = DateTime.Now, dLocal = DateTime.Now;
            string sUserId = string.Empty, sServer = string.Empty, sLocal = string.Empty;


            cmdCheckTimeStamp.Parameters["ou"].Value = oRow["ou"];
            rdTimeStamp = cmdCheckTimeStamp.ExecuteReader();
            if (rdTimeStamp.HasRows && rdTimeStamp.Read())
            {
                try
                {
                    dLocal = (DateTime)oRow["time_stamp"]; dServer = rdTimeStamp.GetDateTime(0); sUserId = rdTimeStamp["user_id"].ToString();
                }
                catch { dServer = dLocal; }
            }
            rdTimeStamp.Close();

            // Both sides are compared as text to the second. For example, local 10:15:30.400 and
            // server 10:15:30.900 both give "…10:15:30" and count as equal.
            sServer = dServer.ToString("yyyy-MM-dd HH:mm:ss");
            sLocal = dLocal.ToString("yyyy-MM-dd HH:mm:ss");

            if (sServer == sLocal)
                return true;
            else
            {
                // The message adds the id of the user who last changed the row after a "%". The
                // record is then reverted and false returned, so the save stops.
                MessageBox.Show(FrmMain.GetWord("txtDataRevised") + "%" + sUserId, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                RestoreRecord();
            }

            return false;
        }

        /// <summary>
        /// Replaces all cheque rows of this voucher number. The delete runs first, then one insert
        /// for each row in dvCheque with the user, sOuNo, location, reference, type and the save's
        /// time stamp. Every statement is skipped once bTransactionOk is false.
        /// </summary>
        private void SaveCashCheques()
        {
            cmdDeleteCheque.Parameters["ou_id"].Value = txtVoucherNo.Text;

            try
            {
                if (bTransactionOk)
                    cmdDeleteCheque.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                ErrorMessage(ex.Message);
            }

            // Each row's clear date, state, posted flag, cheque and bank numbers come from
            // dvCheque; the voucher number comes from txtVoucherNo.
            for (int nDtlNo = 0; nDtlNo < dvCheque.Count; nDtlNo++)
            {
                cmdInsertCashCheque.Parameters["user_id"].Value = FrmMain.psEmployee_id;
                cmdInsertCashCheque.Parameters["ou_no_x"].Value = sOuNo;
                cmdInsertCashCheque.Parameters["activity_date"].Value = dtpActivityDate.Value.Date;
                cmdInsertCashCheque.Parameters["clear_date"].Value = dvCheque[nDtlNo].Row["clear_date"];
                cmdInsertCashCheque.Parameters["state_id"].Value = dvCheque[nDtlNo].Row["state_id"];
                cmdInsertCashCheque.Parameters["is_posted"].Value = dvCheque[nDtlNo].Row["is_posted"];
                cmdInsertCashCheque.Parameters["cheque_no"].Value = dvCheque[nDtlNo].Row["cheque_no"];
                cmdInsertCashCheque.Parameters["bank_no"].Value = dvCheque[nDtlNo].Row["bank_no"];
                cmdInsertCashCheque.Parameters["ou_id"].Value = txtVoucherNo.Text;
                cmdInsertCashCheque.Parameters["location_id"].Value = sLocationId;
                cmdInsertCashCheque.Parameters[""].Value = sReference;
                cmdInsertCashCheque.Parameters["ou_type"].Value = sOuType;
                cmdInsertCashCheque.Parameters["time_stamp"].Value = FrmMain.pdTimeStamp;

                try
                {
                    if (bTransactionOk)
                        cmdInsertCashCheque.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    ErrorMessage(ex.Message);
                }
            }
        }

        /// <summary>
        /// Same delete-then-insert pattern as SaveCashCheques through cmdInsertCheque, with fewer
        /// fields: no user, location, reference or time stamp.
        /// </summary>
        private void SaveCheques()
        {
            cmdDeleteCheque.Parameters["ou_id"].Value = txtVoucherNo.Text;

            try
            {
                if (bTransactionOk)
                    cmdDeleteCheque.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                ErrorMessage(ex.Message);
            }

            // An empty dvCheque leaves only the delete, which removes every cheque row stored
            // under this voucher number.
            for (int nDtlNo = 0; nDtlNo < dvCheque.Count; nDtlNo++)
            {
                cmdInsertCheque.Parameters["ou_no_x"].Value = sOuNo;
                cmdInsertCheque.Parameters["activity_date"].Value = dtpActivityDate.Value.Date;
                cmdInsertCheque.Parameters["clear_date"].Value = dvCheque[nDtlNo].Row["clear_date"];
                cmdInsertCheque.Parameters["state_id"].Value = dvCheque[nDtlNo].Row["state_id"];
                cmdInsertCheque.Parameters["is_posted"].Value = dvCheque[nDtlNo].Row["is_posted"];
                cmdInsertCheque.Parameters["cheque_no"].Value = dvCheque[nDtlNo].Row["cheque_no"];
                cmdInsertCheque.Parameters["bank_no"].Value = dvCheque[nDtlNo].Row["bank_no"];
                cmdInsertCheque.Parameters["ou_id"].Value = txtVoucherNo.Text;
                cmdInsertCheque.Parameters["ou_type"].Value = sOuType;

                try
                {
                    if (bTransactionOk)
                        cmdInsertCheque.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    ErrorMessage(ex.Message);
                }

            }
        }
    }
}
