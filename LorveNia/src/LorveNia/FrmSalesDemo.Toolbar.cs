/*
 * Handles the form's toolbar commands and saves requisition records. FrmSalesDemo_ButtonClick
 * reads FrmMain.pToolBar and sends each command to record navigation over the arha binding list or
 * to add, restore, save, delete, recurring, print, report or attachment routines. A save goes from
 * RecordSave through several checks into one ReadCommitted transaction on FrmMain.ConnectionStd.
 * Inside it, SaveToRequisitionH inserts a new header or SaveToRequisitionAmend updates an existing
 * one, and serial, detail, posting and GL steps follow. The shared arel flag tracks success: once
 * it turns false the later guarded steps are skipped, and it decides between commit and restore.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;

namespace LorveNia
{
    public partial class FrmSalesDemo
    {
        /// <summary>
        /// Points ardo and ardp at the shared FrmMain.ConnectionStd, names their stored procedures
        /// and builds their parameter lists. OdbcCommand binds parameters by position, not by name,
        /// so the order of the Add calls must match the order the procedure expects, and whether a
        /// name carries "@" does not change the binding. Each call appends to the existing
        /// collections rather than replacing them.
        /// </summary>
        private void SetSqlCommand()
        {
            ardo.Connection = FrmMain.ConnectionStd;
            ardp.Connection = FrmMain.ConnectionStd;
            ardo.CommandText = "SETUP_ADD_H";
            ardo.Parameters.Add("cEmployee_ID", OdbcType.NVarChar, 10);
            ardo.Parameters.Add("@mSubTotal", OdbcType.Double);
            ardo.Parameters.Add("@mTotalAMT", OdbcType.Double);
            ardo.Parameters.Add("@cShortName", OdbcType.NVarChar, 200);
            ardo.Parameters.Add("@mTotalAPAR", OdbcType.Double);
            ardo.Parameters.Add("@mTotalOther", OdbcType.Double);
            ardo.Parameters.Add("@cCurrencyID", OdbcType.NVarChar, 15);
            ardo.Parameters.Add("@cReferenceNo", OdbcType.NVarChar, 40);
            ardo.Parameters.Add("@lPosted", OdbcType.Bit);
            ardo.Parameters.Add("cReceiveBy", OdbcType.NVarChar, 15);
            ardo.Parameters.Add("@dReceiveDate", OdbcType.DateTime, 0);
            ardo.Parameters.Add("@cReceiveTime", OdbcType.NVarChar, 15);
            ardo.Parameters.Add("lReceivePost", OdbcType.Bit);
            ardo.Parameters.Add("@mTaxableAmt", OdbcType.Double);
            ardo.Parameters.Add("@mNonTaxableAmt", OdbcType.Double);
            ardo.Parameters.Add("@mTaxAmt", OdbcType.Double);
            ardo.Parameters.Add("@cPOS", OdbcType.NVarChar, 1);
            ardo.Parameters.Add("@nTaxRate", OdbcType.Double);
            ardo.Parameters.Add("@mTaxRate", OdbcType.Double);
            ardo.Parameters.Add("@cDC_No", OdbcType.NVarChar, 20);
            ardo.Parameters.Add("@cBatchNo", OdbcType.NVarChar, 15);
            ardo.Parameters.Add("@lRecurring", OdbcType.Bit);
            ardo.Parameters.Add("@mForeignCurr", OdbcType.Double);
            ardo.Parameters.Add("cForeignCurr", OdbcType.NVarChar, 15);
            ardo.Parameters.Add("@cModule", OdbcType.NVarChar, 2);
            ardo.Parameters.Add("@mDiscAmt", OdbcType.Double);
            ardo.Parameters.Add("@cDiscAcct", OdbcType.NVarChar, 15);
            ardo.Parameters.Add("@cDocCode", OdbcType.NVarChar, 2);
            ardo.Parameters.Add("@cApprovedBy", OdbcType.NVarChar, 15);
            ardo.Parameters.Add("@cApprovalTime", OdbcType.DateTime, 0);
            ardo.Parameters.Add("dTimeStamp", OdbcType.DateTime);

            // ardp carries fields that ardo lacks, such as cOurRef, dTransDate, lHold and
            // cTerminalNo, and sizes cShortName at 50 rather than 200, so the two lists are not
            // interchangeable.
            ardp.CommandText = "SETUP_UPDATE_H";
            ardp.Parameters.Add("cEmployee_ID", OdbcType.NVarChar, 10);
            ardp.Parameters.Add("@cOurRef", OdbcType.NVarChar, 15);
            ardp.Parameters.Add("@dTransDate", OdbcType.DateTime, 0);
            ardp.Parameters.Add("@cReferenceNo", OdbcType.NVarChar, 40);
            ardp.Parameters.Add("@cShortName", OdbcType.NVarChar, 50);
            ardp.Parameters.Add("@mTaxableAmt", OdbcType.Double);
            ardp.Parameters.Add("@mNonTaxableAmt", OdbcType.Double);
            ardp.Parameters.Add("@mSubTotal", OdbcType.Double);
            ardp.Parameters.Add("@mTotalAMT", OdbcType.Double);
            ardp.Parameters.Add("@lHold", OdbcType.Bit);
            ardp.Parameters.Add("@cDocCode", OdbcType.NVarChar, 2);
            ardp.Parameters.Add("@cModule", OdbcType.NVarChar, 2);
            ardp.Parameters.Add("lReceivePost", OdbcType.Bit);
            ardp.Parameters.Add("cReceiveBy", OdbcType.NVarChar, 15);
            ardp.Parameters.Add("@cTerminalNo", OdbcType.NVarChar, 1);
            ardp.Parameters.Add("@cBatchNo", OdbcType.NVarChar, 15);
            ardp.Parameters.Add("@cApprovedBy", OdbcType.NVarChar, 15);
            ardp.Parameters.Add("@cApprovalTime", OdbcType.DateTime, 0);
            ardp.Parameters.Add("dTimeStamp", OdbcType.DateTime);
        }
        /// <summary>
        /// Runs the command held in FrmMain.pToolBar against the current form state. Navigation
        /// moves the arha currency position, and the other cases call the record, print, report or
        /// attachment routines after their own preconditions pass.
        /// </summary>
        private void FrmSalesDemo_ButtonClick(object sender, EventArgs e)
        {
            // While areg is false the call only sets it and returns, so the next call does the
            // work and clears it again. Code elsewhere that sets areg to true lets the next call
            // through at once.
            if (!areg)
            {
                areg = true;
                return;
            }

            areg = false;
            aren = false;
            // Restores the default colour and clears every error marker that an earlier validation
            // in RecordSave set with arbm.SetError.
            BackColor = ardv;
            arbm.Clear();

            switch (FrmMain.pToolBar)
            {
                // The currency manager keeps Position inside the list, so MovePrevious on the
                // first record or MoveNext on the last leaves the position where it is.
                // ProgressBarReload runs before each move.
                case LorveNiaEnum.TableMovementText.MoveFirst:
                    ProgressBarReload();
                    BindingContext[arha].Position = 0;

                    break;

                case LorveNiaEnum.TableMovementText.MovePrevious:
                    ProgressBarReload();
                    BindingContext[arha].Position -= 1;

                    break;

                case LorveNiaEnum.TableMovementText.MoveNext:
                    ProgressBarReload();
                    BindingContext[arha].Position += 1;

                    break;

                case LorveNiaEnum.TableMovementText.MoveLast:
                    ProgressBarReload();
                    // Count - 1 gives the last index, for example 4 for five rows. With an empty
                    // list it gives -1.
                    BindingContext[arha].Position = BindingContext[arha].Count - 1;

                    break;

                case LorveNiaEnum.TableMovementText.RecordAdd:
                    ProgressBarReload();
                    // Keeps the position from before the add in arfa, because AddNew moves the
                    // current position to the new row.
                    arfa = BindingContext[arha].Position;

                    try
                    {
                        // A pending detail edit on ardx must be committed before a new header is
                        // added. If the commit throws, the message is shown and RecordAdd is
                        // skipped, so the form stays on the current record.
                        BindingContext[ardx].EndCurrentEdit();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);

                        break;
                    }

                    RecordAdd();

                    break;

                case LorveNiaEnum.TableMovementText.RecordRestore:
                    // arek is cleared before RecordRestore runs, so RecordRestore sees the cleared
                    // value.
                    arek = false;
                    RecordRestore();

                    break;

                case LorveNiaEnum.TableMovementText.RecordSave:
                    // Without a document number in argu there is nothing to save, so the command
                    // is ignored.
                    if (string.IsNullOrEmpty(argu.Text))
                        break;

                    // Shows the wait cursor for the length of the save, which can run several
                    // database steps.
                    Cursor.Current = Cursors.WaitCursor;
                    RecordSave();
                    Cursor.Current = Cursors.Default;

                    break;

                case LorveNiaEnum.TableMovementText.RecordDelete:
                    // The wording of the prompt depends on whether argu has focus. Both prompts
                    // lead to the same arfd dispatch below.
                    if (argu.Focused)
                        arfr = arec.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_set_transactions);
                    else
                        arfr = arec.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_record);

                    switch (arfr)
                    {
                        case DialogResult.Yes:
                            // arfd picks the delete routine. Values 0, 2 and 3 have one each. Any
                            // other value, or any reply other than Yes, deletes nothing.
                            switch (arfd)
                            {
                                case 0:
                                    EditData_Delete();

                                    break;

                                case 2:
                                    EditData_QuoteDelete();

                                    break;

                                case 3:
                                    EditData_SODelete();

                                    break;
                            }

                            break;
                    }

                    break;

                case LorveNiaEnum.TableMovementText.RecurringSave:
                    if (string.IsNullOrEmpty(argu.Text))
                        break;

                    SaveRecurring();

                    break;

                case LorveNiaEnum.TableMovementText.RecurringUse:
                    // Reusing a recurring setup needs a document number and aref set. RecordAdd
                    // sets aref, and a successful save clears it.
                    if (string.IsNullOrEmpty(argu.Text) || !aref)
                        break;

                    UseRecurring();

                    break;

                case LorveNiaEnum.TableMovementText.Print:
                    // arer is cleared before either print path runs.
                    arer = false;

                    // On argq tab 0 the current record is printed through PrintForm, which needs
                    // at least one row in arha. On any other tab arip is printed directly.
                    if (argq.SelectedIndex == 0)
                    {
                        if (arha.Count <= 0)
                            break;

                        PrintForm();
                    }

                    else
                        arip.Print();

                    break;

                case LorveNiaEnum.TableMovementText.Preview:
                    arer = false;

                    if (argq.SelectedIndex == 0)
                    {
                        if (arha.Count <= 0)
                            break;

                        PrintForm();
                    }

                    else
                        arip.ShowPrintPreview();

                    break;

                case LorveNiaEnum.TableMovementText.ReportEdit:
                    // Editing a report needs the first tab and a report selected in arhv, where -1
                    // means no selection.
                    if (argq.SelectedIndex != 0 || arhv.SelectedIndex == -1)
                        break;

                    ReportEdit();

                    break;

                case LorveNiaEnum.TableMovementText.ReportDelete:
                    // Delete needs more than one entry in arhv, so when Items.Count is 1 the last
                    // report cannot be removed here.
                    if (argq.SelectedIndex != 0 || arhv.Items.Count <= 1)
                        break;

                    arfr = arec.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_report);

                    if (arfr != DialogResult.Yes)
                        break;

                    arec.DeleteReport(arfs, arft, arhv);

                    break;

                case LorveNiaEnum.TableMovementText.Excel:
                    FrmMain.ShowExcel(arhm.Text, arip, this);

                    break;

                case LorveNiaEnum.TableMovementText.Attach:
                    // Holds the reference read from the list view. The first-tab branch does not
                    // use it.
                    string tempDocRef = "";

                    // Tab 0 opens the worksheet for the number in argu with false as the flag. Tab
                    // 1 opens it for the focused row's cOur_Ref with true.
                    if (argq.SelectedIndex == 0)
                    {
                        FrmWorkSheet frm = new FrmWorkSheet();

                        // The using block disposes the dialog once ShowDialog returns.
                        using (frm)
                        {
                            frm.LoadData(argu.Text, "SI", false);
                            frm.ShowDialog(this);
                        }
                    }

                    else if (argq.SelectedIndex == 1)
                    {
                        try
                        {
                            // When no row is focused, r is null and nothing opens. Any exception
                            // while reading the row or showing the sheet is caught and dropped
                            // without a message.
                            DataRow r = ariq.GetDataRow(ariq.FocusedRowHandle);

                            if (r != null)
                            {
                                tempDocRef = r["cOur_Ref"].ToString();
                                FrmWorkSheet frm = new FrmWorkSheet();

                                using (frm)
                                {
                                    frm.LoadData(tempDocRef, "SI", true);
                                    frm.ShowDialog(this);
                                }
                            }
                        }
                        catch
                        {

                        }
                    }

                    break;
            }
        }

        /// <summary>
        /// Switches an existing record into edit mode, or offers to add one when the list is empty.
        /// Nothing happens while arma is set.
        /// </summary>
        private void ButtonMore()
        {
            if (arma)
                return;

            // With no records there is nothing to edit. A Yes reply starts a new record, and any
            // other reply restores the form.
            if (arha.Count == 0)
            {
                DialogResult iResult;
                arec.SendMessageBox(LorveNiaEnum.ErrorMessage.Code_26_Not_Exists_Create_new);
                iResult = arec.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_add_new);

                switch (iResult)
                {
                    case DialogResult.Yes:
                        RecordAdd();
                        return;

                    default:
                        RecordRestore();
                        return;
                }
            }

            // Marks the record as edited but not new: arep false and aree true. The toolbar then
            // leaves only save, restore, delete and recurring enabled.
            arep = false;
            arek = true;
            aree = true;

            SetupToolBarText(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDeleteRecur);
        }
        /// <summary>
        /// Starts a new requisition header. It clears the detail tables, appends a row to arha,
        /// gives it the next document number and puts the toolbar into edit state.
        /// </summary>
        private void RecordAdd()
        {
            SetEditMode(true);
            // arej is true only while argu.Select() runs, so any handler that reads it during that
            // focus change sees it set.
            arej = true;
            argu.Select();
            arem = false;
            arej = false;
            arep = true;
            aref = true;
            arfj = string.Empty;
            // Clears the three detail tables in arhd so that no lines from the previous record
            // carry over into the new one.
            arhd.RequisitionDetail.Clear();
            arhd.InventorySerial.Clear();
            arhd.InventoryCS.Clear();

            BindingContext[arha].AddNew();

            // AddNew made the new row current, so arfg records the index of the row being added.
            arfg = BindingContext[arha].Position;

            // The number series depends on arfb: "HR" when it is 1 and "IN" otherwise, both from
            // RequisitionH.
            if (arfb == 1)
                arfo = arec.GetNewNumberDep("RequisitionH", "HR");

            else
                arfo = arec.GetNewNumberDep("RequisitionH", "IN");

            // ResetText empties the box first, so setting SelectedText leaves exactly the new
            // number rather than inserting it into old text.
            argu.ResetText();
            argu.SelectedText = arfo;
            argu.Select();
            // A new record's receive date defaults to FrmMain.pdDate.
            arhe.Value = FrmMain.pdDate;

            SetupToolBarText(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDeleteRecur);
        }
        /// <summary>
        /// Validates the current header and its details, then writes them in one transaction. It
        /// inserts or amends the header, writes serials and details, optionally posts stock and GL
        /// entries, and then commits. A failed check returns before the transaction begins, and a
        /// failed step inside it leaves arel false so that no commit takes place.
        /// </summary>
        void RecordSave()
        {
            arek = false;
            // Pushes any open grid cell edit and the current grid row into the data source, so the
            // checks below read the values as typed.
            arjt.CloseEditor();
            arjt.UpdateCurrentRow();
            argu.Select();
            BindingContext[arha].EndCurrentEdit();

            // The negative stock check applies only to new records, where aref is true.
            if (aref && !NegativeStockCheck())
                return;

            bool IsAdd;
            IsAdd = aref;
            string warning = "";

            // A header with no warehouse gets the department number when FrmMain.pbDepartmentNo is
            // set, and the location otherwise.
            if (string.IsNullOrEmpty(arha[BindingContext[arha].Position]["cWhCode"].ToString()))
            {
                arha[BindingContext[arha].Position]["cWhCode"] =
                    FrmMain.pbDepartmentNo ? FrmMain.pszDepartmentNo : FrmMain.pszLocation;

                arha[BindingContext[arha].Position].EndEdit();
            }

            if (arho.SelectedIndex == -1)
                arho.SelectedIndex = 0;

            // When accounts are updated (FrmMain.pbIsUpdateAC), arhq must have a selection. The
            // error is marked on the control and the save stops.
            if (FrmMain.pbIsUpdateAC && arhq.SelectedIndex == -1)
            {
                warning = FrmMain.GetWord("16970");
                arbm.SetError(arhq, warning);
                MessageBox.Show(warning, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }

            // A new record needs an arjr selection, where ItemIndex -1 means none. The check is
            // skipped when amending.
            if (arjr.ItemIndex == -1 & aref)
            {
                warning = FrmMain.GetWord("16171");
                arbm.SetError(arjr, warning);
                MessageBox.Show(warning, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                arjr.Focus();
                return;
            }

            if (FrmMain.pbIsUpdateAC && !ARCoaCheck())
                return;

            // One timestamp is taken per save. It is written to the header, used as the new stamp
            // in the amend check and stored on the row after commit.
            FrmMain.pdTimeStamp = arec.GetTimeStamp();

            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();

            // arel is reset to true here. Every later step checks it and skips once an earlier
            // step has cleared it.
            arel = true;

            BindingContext[arha].EndCurrentEdit();

            if (!CostingMethodCheck())
                return;

            if (!InventoryCheck())
                return;

            if (!SerialNoCheck())
                return;

            // The grid is detached while FillInventorySerial rebuilds the serial data. It is
            // reattached at the early exit below and after the transaction.
            arjs.DataSource = null;
            FillInventorySerial();

            // arfh becomes the header's mSubTotal, so it must be positive. For example, 0 stops
            // the save with message 16157 before any transaction starts.
            if (arfh <= 0)
            {
                arjs.DataSource = ardx;

                warning = FrmMain.GetWord("16157");

                MessageBox.Show(warning, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);

                return;
            }

            int lPos;
            lPos = BindingContext[arha].Position;
            arha[lPos]["mSubTotal"] = arfh;

            // For a new record entered by a non-supervisor who is in department mode, the
            // warehouse is forced to that user's department number.
            if (aref && FrmMain.pbDepartmentNo && !FrmMain.pbIsSupervisor)
                arha[lPos]["cWhCode"] = FrmMain.pszDepartmentNo;

            BindingContext[arha].EndCurrentEdit();

            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();

            // All writes from here to MasterRequisitionSet share this one transaction. Each
            // command is enlisted by assigning its Transaction before use.
            FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(IsolationLevel.ReadCommitted);
            // ardy holds the current header row that the save routines read from and write to.
            ardy = (DataRowView)BindingContext[arha].Current;

            // New records go through arcd and arbw as an insert that returns the new key. Existing
            // ones go through arce and arbp with a timestamp check.
            if (aref)
            {
                arcd.Transaction = FrmMain.pTransaction;
                arbw.Transaction = FrmMain.pTransaction;
                SaveToRequisitionH();
            }

            else
            {
                arce.Transaction = FrmMain.pTransaction;
                arbp.Transaction = FrmMain.pTransaction;
                SaveToRequisitionAmend();
            }

            if (arel)
                SaveToRequisitionSerial();

            if (arel)
                SaveToRequisitionD();

            // Posting runs only when arhk is checked. It uses the department routines when arfb is
            // 1 and the standard ones otherwise, and GL lines are added only when accounts are
            // updated.
            if (arhk.Checked)
            {
                if (arfb == 1)
                {
                    if (arel)
                        PostRequisitionDepartment();

                    if (arel)
                        PostStockDepartment();

                    if (arel)
                        PostSerialDepartment();

                    if (arel && FrmMain.pbIsUpdateAC)
                    {
                        arcq.Transaction = FrmMain.pTransaction;
                        SaveToGlDetailDepartment();
                    }
                }

                else
                {
                    if (arel)
                        PostRequisition();

                    if (arel)
                        PostStock();

                    if (arel)
                        PostSerial();

                    if (arel && FrmMain.pbIsUpdateAC)
                    {
                        arcq.Transaction = FrmMain.pTransaction;
                        SaveToGlDetail();
                    }
                }
            }

            if (arel)
                MasterRequisitionSet();

            if (arel)
            {
                try
                {
                    // The new timestamp is written to the local row only after the commit
                    // succeeds, so the row matches the database for the next amend check.
                    FrmMain.pTransaction.Commit();
                    arha[lPos]["dTimeStamp"] = FrmMain.pdTimeStamp;
                    arha[lPos].EndEdit();
                }
                catch (Exception ex)
                {
                    // If the commit fails, an amended record is reloaded with RecordRestore. A new
                    // record stays on screen.
                    MessageBoxViewSave(ex.Message);
                    if (!aref)
                        RecordRestore();
                }
            }

            else
                if (!aref)
                    RecordRestore();

            // The connection is closed on both the success and the failure paths.
            FrmMain.ConnectionStd.Close();
            arjs.DataSource = ardx;

            if (arel)
            {
                // Once posted, the record leaves this list. The next current position, if there is
                // one, is then selected in argu.
                if (arhk.Checked)
                {
                    int pos = BindingContext[arha].Position;
                    BindingContext[arha].RemoveAt(pos);
                    pos = BindingContext[arha].Position;

                    if (pos >= 0)
                        argu.SelectedIndex = pos;
                }

                // Accepting the changes marks the saved rows as unchanged, so the same edits are
                // not treated as pending again.
                arha.Table.AcceptChanges();

                // If the last record was just removed, the detail table is emptied and edit mode
                // ends. Errors from Clear are ignored.
                if (arha.Count == 0)
                {
                    try
                    {
                        ardx.Table.Clear();
                    }
                    catch
                    {
                        //ignored
                    }

                    SetEditMode(false);
                    arhk.Checked = false;
                }
                else
                {
                    // Reloads the saved document. After an add the list view is refreshed as well,
                    // so the new number shows up.
                    FormReload(argu.Text);

                    if (IsAdd)
                        FormReloadListView();
                }

                // Resets the edit flags to browse state. SendKeys.Flush then processes any
                // keystrokes queued during the save before focus returns to argu.
                aref = false;
                aree = false;
                arep = false;
                arek = true;
                aren = false;
                areo = false;
                arem = true;
                System.Windows.Forms.SendKeys.Flush();
                argu.Select();
                SetupToolBarText(ardu);
            }
        }
        /// <summary>
        /// Fills the new header row from the form and inserts it through arcd. arbw then returns
        /// the generated iIndex, which is stored on the row for the detail and serial steps.
        /// </summary>
        void SaveToRequisitionH()
        {
            ardy["dReceiveDate"] = arhe.Value.Date;
            ardy["dTransDate"] = arhn.Value.Date;
            ardy["cReceiveTime"] = "";

            // The module code is "DR" when arfb is 1 and "SR" otherwise.
            if (arfb == 1)
                ardy["cModule"] = "DR";
            else
                ardy["cModule"] = "SR";

            ardy["dTimeStamp"] = FrmMain.pdTimeStamp;
            // The receive-post flag always mirrors lPosted on a new header.
            ardy["lReceivePost"] = ardy["lPosted"];
            ardy.EndEdit();

            // The approval fields take the current employee and FrmMain.pszDepartmentNo rather
            // than values from the row.
            arcd.Parameters["cEmployee_ID"].Value = FrmMain.psEmployee_id;
            arcd.Parameters["cReferenceNo"].Value = ardy["cReferenceNo"];
            arcd.Parameters["lPosted"].Value = ardy["lPosted"];
            arcd.Parameters["cShortName"].Value = ardy["cShortName"];
            arcd.Parameters["dTransDate"].Value = ardy["dTransDate"];
            arcd.Parameters["cWhCode"].Value = ardy["cWhCode"];
            arcd.Parameters["cForeignCurr"].Value = ardy["cForeignCurr"];
            arcd.Parameters["cReceiveBy"].Value = ardy["cReceiveBy"];
            arcd.Parameters["cCurrencyID"].Value = ardy["cCurrencyID"];
            arcd.Parameters["dReceiveDate"].Value = ardy["dReceiveDate"];
            arcd.Parameters["cOur_Ref"].Value = ardy["cOur_Ref"];
            arcd.Parameters["mSubTotal"].Value = ardy["mSubTotal"];
            arcd.Parameters["cReceiveTime"].Value = ardy["cReceiveTime"];
            arcd.Parameters["cBatchNo"].Value = ardy["cBatchNo"];
            arcd.Parameters["lReceivePost"].Value = ardy["lReceivePost"];
            arcd.Parameters["cModule"].Value = ardy["cModule"];
            arcd.Parameters["cDocCode"].Value = ardy["cDocCode"];
            arcd.Parameters["cPOS"].Value = ardy["cPOS"];
            arcd.Parameters["cApprovedBy"].Value = FrmMain.psEmployee_id;
            arcd.Parameters["cApprovalTime"].Value = FrmMain.pszDepartmentNo;
            arcd.Parameters["dTimeStamp"].Value = FrmMain.pdTimeStamp;

            try
            {
                if (arel)
                {
                    // The insert runs only while arel is true. A null or non-numeric scalar throws
                    // inside int.Parse or ToString, lands in the catch and leaves iIndex unset.
                    arcd.ExecuteNonQuery();
                    arbw.Parameters["cOur_Ref"].Value = ardy["cOur_Ref"];
                    arbw.Parameters["dTimeStamp"].Value = FrmMain.pdTimeStamp;
                    ardy["iIndex"] = int.Parse(arbw.ExecuteScalar().ToString());
                    ardy.EndEdit();
                }
            }
            catch (Exception ex)
            {
                MessageBoxViewSave(ex.Message);
            }
        }
        /// <summary>
        /// Updates an existing header only if nobody has saved it since it was loaded. It compares
        /// the stored dTimeStamp with the row's copy and, on a mismatch, reports who last saved it,
        /// rolls back and restores the record.
        /// </summary>
        void SaveToRequisitionAmend()
        {
            DateTime storedStamp = DateTime.Now;
            DateTime timecheck = DateTime.Now;
            string readerby = string.Empty;
            string readerdate = string.Empty;
            string datedigit = string.Empty;

            // Only unposted headers are matched. If the row is posted or missing, Read returns
            // false and the stored stamp is set to DateTime.MinValue, so the stamps differ and
            // the amend does not go ahead.
            arbp.CommandText = "SELECT dTimeStamp, cEmployee_ID FROM RequisitionH WHERE lPosted = 0 AND iIndex = ?";
            // arbp is reused with new text, so its old parameters are cleared before the single
            // iIndex value is bound.
            arbp.Parameters.Clear();
            arbp.Parameters.AddWithValue("iIndex", ardy["iIndex"]);
            ards = arbp.ExecuteReader();

            if (ards.Read())
            {
                try
                {
                    timecheck = (DateTime)ardy["dTimeStamp"];
                    storedStamp = ards.GetDateTime(0);
                    readerby = ards["cEmployee_ID"].ToString();
                }
                catch
                {
                    // If either read fails, for example because of a DBNull value, the stamps are
                    // made equal, so the check passes instead of blocking the save.
                    storedStamp = timecheck;
                }
            }
            else
                storedStamp = DateTime.MinValue;
            // The reader is closed before arce runs on the same connection.
            ards.Close();

            // The comparison works to the minute only. For example, 14:05:10 and 14:05:50 on the
            // same day both format to a string ending in 1405 and match, while 14:06 would not.
            readerdate = storedStamp.ToString("ddMMyyHHmm");
            datedigit = timecheck.ToString("ddMMyyHHmm");

            // dTimeStamp is overwritten only after both comparison strings exist, so the check
            // uses the stamp from the time the record was loaded.
            ardy["dReceiveDate"] = arhe.Value.Date;
            ardy["dTransDate"] = arhn.Value.Date;
            ardy["cReceiveTime"] = "";
            ardy["dTimeStamp"] = FrmMain.pdTimeStamp;
            ardy["lReceivePost"] = ardy["lPosted"];
            ardy.EndEdit();

            arce.Parameters["cEmployee_ID"].Value = FrmMain.psEmployee_id;
            arce.Parameters["cReferenceNo"].Value = ardy["cReferenceNo"];
            arce.Parameters["lPosted"].Value = ardy["lPosted"];
            arce.Parameters["cShortName"].Value = ardy["cShortName"];
            arce.Parameters["dTransDate"].Value = ardy["dTransDate"];
            arce.Parameters["cWhCode"].Value = ardy["cWhCode"];
            arce.Parameters["cForeignCurr"].Value = ardy["cForeignCurr"];
            arce.Parameters["cReceiveBy"].Value = ardy["cReceiveBy"];
            arce.Parameters["cCurrencyID"].Value = ardy["cCurrencyID"];
            arce.Parameters["dReceiveDate"].Value = ardy["dReceiveDate"];
            arce.Parameters["cOur_Ref"].Value = ardy["cOur_Ref"];
            arce.Parameters["mSubTotal"].Value = ardy["mSubTotal"];
            arce.Parameters["cReceiveTime"].Value = ardy["cReceiveTime"];
            arce.Parameters["cBatchNo"].Value = ardy["cBatchNo"];
            arce.Parameters["lReceivePost"].Value = ardy["lReceivePost"];
            arce.Parameters["cModule"].Value = ardy["cModule"];
            arce.Parameters["cDocCode"].Value = ardy["cDocCode"];
            arce.Parameters["cPOS"].Value = ardy["cPOS"];
            arce.Parameters["dTimeStamp"].Value = FrmMain.pdTimeStamp;
            arce.Parameters["iIndex"].Value = ardy["iIndex"];

            // The update runs only when the stamps match and arel is still true. Errors are shown
            // through MessageBoxViewSave.
            if (readerdate == datedigit)
            {
                try
                {
                    if (arel)
                        arce.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    MessageBoxViewSave(ex.Message);
                }
            }

            else
            {
                // A mismatch shows message 16150 with the employee who last saved the record,
                // clears arel so the caller skips the later steps, and rolls back the transaction,
                // ignoring any rollback error.
                MessageBox.Show(FrmMain.GetWord("16150") + " : " + readerby, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);

                try
                {
                    arel = false;
                    FrmMain.pTransaction.Rollback();
                }
                catch
                {
                    //ignored
                }

                RecordRestore();
            }
        }
    }
}
