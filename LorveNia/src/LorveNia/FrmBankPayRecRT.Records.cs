/*
 * Handles the toolbar commands of a header/detail entry form: moving through the dvHeader rows via
 * BindingContext, starting, restoring, saving and deleting records, plus recurring, print/preview
 * and report actions. Save and header-level Delete open FrmMain.ConnectionStd, begin a
 * ReadCommitted transaction kept in FrmMain.pTransaction, attach it to the form's ODBC commands,
 * run them, and commit only if the shared awji flag is still true at that point. Before an
 * existing record is updated, CheckTime compares the stored timestamp with the row's own. After
 * saving or deleting, the detail grid awqs is detached, the detail data is cleared or reloaded
 * through LoadDocument, and the grid is reattached. The flags bIsAdding, bIsEditing, bUserEdited,
 * awjj and awjl are then reset and the toolbar is refreshed.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using static LorveNia.LorveNiaEnum;
using DevExpress.XtraBars;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib;

namespace LorveNia
{
    public partial class FrmBankPayRecRT : MDIForm
    {
        #region main bar
        /// <summary>
        /// Dispatches on FrmMain.pToolBar, which holds the command that was clicked; each case
        /// handles one command and ends with break or an early return.
        /// </summary>
        private void FrmPayment_MainToolbarClicked(object sender, System.EventArgs e)
        {
            // While awjg is false, a click only sets it and returns without acting. A click that
            // is processed clears it again, so a command runs only when awjg was already true.
            if (!awjg)
            {
                awjg = true;
                return;
            }
            awjg = false;
            awjl = false;
            BackColor = awko;
            // Clears error marks left by earlier validation, such as the one Save puts on awmw
            // when no entry is available.
            awgt.Clear();

            switch (FrmMain.pToolBar)
            {
                case TableMovementText.MoveFirst:
                    {
                        // Pending edits are handled before the position moves, so they are not
                        // carried over onto another row.
                        PromptSaveChanges();
                        BindingContext[dvHeader].Position = 0;
                        break;
                    }
                case TableMovementText.MovePrevious:
                    {
                        PromptSaveChanges();
                        // At the first row this asks for position -1, which the currency manager
                        // clamps rather than moving before the start; likewise the next line at
                        // the last row.
                        BindingContext[dvHeader].Position = BindingContext[dvHeader].Position - 1;
                        break;
                    }
                case TableMovementText.MoveNext:
                    {
                        PromptSaveChanges();
                        BindingContext[dvHeader].Position = BindingContext[dvHeader].Position + 1;
                        break;
                    }
                case TableMovementText.MoveLast:
                    {
                        PromptSaveChanges();
                        // On an empty view Count - 1 is -1.
                        BindingContext[dvHeader].Position = BindingContext[dvHeader].Count - 1;
                        break;
                    }
                case TableMovementText.RecordAdd:
                    {
                        PromptSaveChanges();
                        // The header position is recorded in awkg before the detail edit is ended,
                        // and again in awkh after it.
                        awkg = BindingContext[dvHeader].Position;
                        try
                        {
                            // Pending detail edits are pushed into awii first. If that throws, the
                            // error is shown and the add stops before NewRecord runs.
                            BindingContext[awii].EndCurrentEdit();
                        }
                        catch(Exception ex1)
                        {
                            MessageBox.Show(ex1.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                MessageBoxDefaultButton.Button1);
                            return;
                        }
                        awkh = BindingContext[dvHeader].Position;
                        NewRecord();
                        LoadVariable();
                        break;
                    }
                case TableMovementText.RecordRestore:
                    {
                        // awjj is cleared here; Restore sets it back to true once it finishes.
                        awjj = false;
                        Restore();
                        break;
                    }
                case TableMovementText.RecordSave:
                    {
                        // Nothing is saved while the transaction number box awlx is empty.
                        if (string.IsNullOrEmpty(awlx.Text))
                            return;
                        Cursor.Current = Cursors.WaitCursor;
                        Save();
                        Cursor.Current = Cursors.Default;
                        RefreshToolbar(true);
                        break;
                    }
                case TableMovementText.RecordDelete:
                    {
                        if (dvHeader.Count == 0)
                            return;
                        // When awlx does not have focus, only the current detail line is offered
                        // for deletion; when it does, the whole transaction is. This matches the
                        // two branches inside Delete.
                        if (!awlx.Focused)
                            awkr = objGeneralPurpose.SendMessageBoxR(ErrorMessageR.Do_you_want_to_delete_record);
                        else
                            awkr = objGeneralPurpose.SendMessageBoxR(ErrorMessageR.Do_you_want_to_delete_set_transactions);
                        if (awkr == DialogResult.Yes)
                            Delete();
                        // LoadVariable runs whether the user confirmed or declined.
                        LoadVariable();
                        break;
                    }
                case TableMovementText.RecurringSave:
                    {
                        if (string.IsNullOrEmpty(awlx.Text))
                            return;
                        // The recurring commands only change which toolbar buttons are enabled;
                        // they write nothing here.
                        RefreshToolbarColor(RefreshToolbarText.DisableAllExceptDelete);
                        break;
                    }
                case TableMovementText.RecurringUse:
                    {
                        // Recurring use needs a number and the record must be new (bIsAdding) or in
                        // edit (bIsEditing).
                        if (string.IsNullOrEmpty(awlx.Text) || !bIsAdding && !bIsEditing)
                            return;
                        RefreshToolbarColor(RefreshToolbarText.DisableAllExceptDelete);
                        break;
                    }
                case TableMovementText.Print:
                    {
                        // awju is true for print and false for preview, and it is set before
                        // either path runs.
                        awju = true;
                        // On tab 2 of awli, awoy prints directly and returns, skipping the
                        // header-count check below.
                        if (awli.SelectedIndex == 2)
                        {
                            awoy.Print();
                            return;
                        }
                        else
                        {
                            if (dvHeader.Count <= 0) return;
                            PrintReport();
                        }
                        break;
                    }
                case TableMovementText.Preview:
                    {
                        awju = false;
                        if (awli.SelectedIndex == 2)
                        {
                            awoy.ShowPrintPreview();
                            return;
                        }
                        else
                        {
                            if (dvHeader.Count <= 0) return;
                            PrintReport();
                        }
                        break;
                    }
                case TableMovementText.ReportEdit:
                    {
                        // Report editing needs tab 0 and a report selected in awmt; when awjt is
                        // set, awkq is refreshed from GetReportType before the report opens.
                        if (awli.SelectedIndex == 0 && awmt.SelectedIndex != -1)
                        {
                            if (awjt)
                                awkq = FrmMain.GetReportType(awku, awmt, "");
                            OpenReport();
                        }
                        break;
                    }
                case TableMovementText.ReportDelete:
                    {
                        // Deleting a report needs tab 0 and at least two entries in awmt, followed
                        // by a Yes answer.
                        if (awli.SelectedIndex == 0 && awmt.Items.Count > 1)
                        {
                            awkr = objGeneralPurpose.SendMessageBoxR(ErrorMessageR.Do_you_want_to_delete_report);
                            if (awkr == DialogResult.Yes)
                            {
                                if (awjt)
                                    awkq = FrmMain.GetReportType(awku, awmt, "");

                                objGeneralPurpose.DeleteReport(awks, awkt, awmt);
                            }
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Despite its name, puts the current existing record into edit mode instead of appending a
        /// header row. On an empty header view it asks whether to add one: Yes calls NewRecord and
        /// any other answer calls Restore.
        /// </summary>
        private void AddNew()
        {
            // When awrl is set, nothing happens at all.
            if (awrl)
                return;
            if (dvHeader.Count == 0)
            {
                objGeneralPurpose.SendMessageBox(ErrorMessage.No_Records_Found);
                awkr = objGeneralPurpose.SendMessageBoxR(ErrorMessageR.Do_you_want_to_add_new);
                if (awkr != DialogResult.Yes)
                    Restore();
                else
                    NewRecord();
                return;
            }

            RefreshToolbar(true);
            // A record with no detail lines gets one blank, committed detail row, so the grid has
            // a row to edit.
            if (awii.Count == 0)
            {
                awii.AllowNew = true;
                BindingContext[awii].AddNew();
                BindingContext[awii].EndCurrentEdit();
            }

            bUserEdited = false;
            awjj = true;
            bIsEditing = true;
            // awkh records the header position at which editing started.
            awkh = BindingContext[dvHeader].Position;
            RefreshToolbarColor(RefreshToolbarText.DisableAllExceptSaveRestoreDeleteRecur);
        }

        /// <summary>
        /// Starts a new transaction. A blank detail row is created and committed first, then the
        /// header row is appended. A fresh number is then drawn and shown in awlx, and the combo,
        /// dates and awmr position are reset before the toolbar is limited to Save and Restore.
        /// </summary>
        private void NewRecord()
        {
            RefreshToolbar(true);
            bIsAdding = true;
            // awjk stays false throughout this setup and becomes true only at the end, after every
            // control has been reset.
            awjk = false;
            awja = "";
            awii.AllowNew = true;
            // Bank detail rows left in awnc from an earlier record are dropped before the new one
            // starts.
            awnc.BankDetail.Clear();
            BindingContext[awii].AddNew();
            awip = string.Empty;
            BindingContext[awii].EndCurrentEdit();
            // awjh is true only for the duration of the header AddNew call.
            awjh = true;
            BindingContext[dvHeader].AddNew();
            awjh = false;
            bUserEdited = true;
            // awkj keeps the position of the newly added header row.
            awkj = BindingContext[dvHeader].Position;
            // The number series depends on iFormNo: mode 1 draws from a different counter than the
            // other modes.
            if (iFormNo == 1)
                awjd = objGeneralPurpose.GetNewNumber(bv.axad(757378));
            else
                awjd = objGeneralPurpose.GetNewNumber(bv.axad(85908));
            // The text is reset and then set through SelectedText, so awlx ends up holding exactly
            // the new number.
            awlx.ResetText();
            awlx.SelectedText = awjd;
            awlx.Select();
            awqz.SelectedIndex = 0;
            awlv.Value = FrmMain.pdDate;
            awmg.Value = FrmMain.pdDate;
            BindingContext[awmr].Position = -1;
            awjk = true;
            RefreshToolbarColor(RefreshToolbarText.DisableAllExceptSaveRestore);
        }

        /// <summary>
        /// Discards unsaved changes to the current header row, closes reader awig, reloads the
        /// detail grid for the number in awlx (or clears it if no headers remain), and resets the
        /// edit flags and toolbar.
        /// </summary>
        private void Restore()
        {
            bUserEdited = false;
            awjl = false;
            awlx.Select();

            if (dvHeader.Count > 0)
            {
                BindingContext[dvHeader].CancelCurrentEdit();
                int position = BindingContext[dvHeader].Position;
                if (position != -1)
                {
                    // tran_id takes the trans_num of the row before the current one, or of row 0
                    // when at the top. For example, position 3 reads row 2 and position 0 reads
                    // row 0. It is used only when a new record is being abandoned.
                    string tran_id = "";

                    if (position - 1 != -1)
                        tran_id = dvHeader[position - 1]["trans_num"].ToString();
                    else if (position == 0)
                        tran_id = dvHeader[0]["trans_num"].ToString();

                    try
                    {
                        // The current row is rejected with any error ignored, so a row that cannot
                        // be rejected does not stop the restore.
                        dvHeader[BindingContext[dvHeader].Position].Row.RejectChanges();
                    }
                    catch { }
                    if (bIsAdding)
                    {
                        bIsAdding = false;
                        // An abandoned new record puts the neighbouring transaction number into
                        // awqr.
                        awqr.EditValue = tran_id;
                    }
                }
            }

            try
            {
                // Reader awig is closed if it is still open; errors here are ignored.
                if (!awig.IsClosed)
                    awig.Close();
            }
            catch { }

            // Grid awqs is detached while the detail data is cleared or reloaded, and is
            // reattached after either path.
            awqs.DataSource = null;
            if (dvHeader.Count == 0)
            {
                try
                {
                    awii.Table.Clear();
                }
                catch { }
                awnf.Text = "";
            }
            else
            {
                LoadDocument(awlx.Text);
            }
            awqs.DataSource = awii;

            bIsAdding = false;
            bIsEditing = false;
            bUserEdited = false;
            awjl = false;

            // The toolbar is enabled only if header rows remain; RefreshToolbarColor then restores
            // the button state held in awkn.
            if (dvHeader.Count > 0)
                RefreshToolbar(true);
            else
                RefreshToolbar(false);
            awjj = true;
            RefreshToolbarColor(awkn);
        }

        /// <summary>
        /// A lighter form of Restore. It cancels and rejects the current header row with the grid
        /// detached, but leaves the document, flags and toolbar untouched. Save calls it after
        /// storing a new record.
        /// </summary>
        private void RestartSelected()
        {
            bUserEdited = false;
            awjl = false;
            awlx.Select();
            awqs.DataSource = null;
            if (dvHeader.Count > 0)
            {
                BindingContext[dvHeader].CancelCurrentEdit();
                try
                {
                    if (BindingContext[dvHeader].Position != -1)
                        dvHeader[BindingContext[dvHeader].Position].Row.RejectChanges();
                }
                catch { }
            }
            awqs.DataSource = awii;
        }

        /// <summary>
        /// Two modes chosen by focus. Away from awlx, it removes the current detail line in memory
        /// only; that removal is written when the record is later saved. With awlx focused, it
        /// deletes the transaction in the database inside one transaction, then drops the header
        /// row from the view and reloads.
        /// </summary>
        private void Delete()
        {
            if (!awlx.Focused)
            {
                if (awii.Count <= 0)
                    return;
                // If the record is not already being added or edited, AddNew first switches it
                // into edit mode, so the removal becomes an unsaved change.
                if (!(bIsAdding | bIsEditing))
                    AddNew();

                awqt.Focus();
                awqt.SelectRow(awqt.FocusedRowHandle);
                BindingContext[awii].RemoveAt(BindingContext[awii].Position);
                bUserEdited = true;
                awjj = true;
                // Totals are recalculated at once so they reflect the removed line.
                CalculateTotals();
                awqt.Focus();
                // When lines remain, the first one is selected and the editor closed; with none
                // left it stops here.
                if (BindingContext[awii].Count <= 0)
                    return;
                awqt.SelectRow(0);
                awqt.CloseEditor();
                return;
            }

            int nPosition = BindingContext[dvHeader].Position;
            // With no current header row there is nothing to delete.
            if (nPosition == -1)
                return;

            awjl = false;
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();
            // The transaction is stored in FrmMain.pTransaction and attached to both awgz and awhw
            // before either runs, so all their statements commit together.
            FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(System.Data.IsolationLevel.ReadCommitted);
            awgz.Transaction = FrmMain.pTransaction;
            awhw.Transaction = FrmMain.pTransaction;
            awji = true;

            // The header command is built from fixed parts, FrmMain.pszFalse and a key column of
            // the current header row. awhw uses the same column name below.
            awgz.CommandText = bv.axad(757377) + FrmMain.pszFalse + bv.axad(757414) + dvHeader[nPosition].Row[bv.axad(36886)];
            try
            {
                awgz.ExecuteNonQuery();
            }
            catch (Exception error)
            {
                ShowError(error.Message);
            }

            // For each detail row, that row's key value is bound to awhw and the command is run
            // while awji is still true. Errors are shown and the loop goes on.
            for (int i = 0; i < awii.Count; i++)
            {
                awhw.Parameters[bv.axad(36886)].Value = awii[i][bv.axad(36886)];
                try
                {
                    if (awji)
                        awhw.ExecuteNonQuery();
                }
                catch (Exception error)
                {
                    ShowError(error.Message);
                }
            }

            if (awji)
            {
                try
                {
                    FrmMain.pTransaction.Commit();
                }
                catch (Exception error)
                {
                    ShowError(error.Message);
                }
            }
            // The connection is closed whether or not the commit ran.
            FrmMain.ConnectionStd.Close();

            // If awji was cleared, the header row stays in the view and no reload happens.
            if (!awji)
                return;

            BindingContext[dvHeader].RemoveAt(nPosition);
            awqs.DataSource = null;
            if (dvHeader.Count == 0)
            {
                try
                {
                    awii.Table.Clear();
                }
                catch { }
                awnf.Text = "";
            }
            else
            {
                LoadDocument(awlx.Text);
            }
            awqs.DataSource = awii;

            bIsAdding = false;
            bIsEditing = false;
            bUserEdited = false;
            awjl = false;

            if (dvHeader.Count > 0)
                RefreshToolbar(true);
            else
                RefreshToolbar(false);
            awjj = true;
            RefreshToolbarColor(awkn);
        }

        /// <summary>
        /// Saves the current transaction. Grid and header edits are first pushed into the views,
        /// then the input is validated. Numbers are assigned when needed, and the header,
        /// accounting entries, bank detail and detail rows are written in one transaction that
        /// commits only while awji holds. Afterwards the view is refreshed and the flags are reset.
        /// </summary>
        private void Save()
        {
            awjj = false;
            awlx.Select();
            // The grid editor is closed and its row updated before the header edit ends, so values
            // still being typed are included in the save.
            awqt.CloseEditor();
            awqt.UpdateCurrentRow();
            BindingContext[dvHeader].EndCurrentEdit();

            // Only new records have their transaction code checked.
            if (bIsAdding && !IsTransactionCodeValid())
                return;

            string strErrMsg;
            // When accounts are to be updated and awmw offers no entries, the save stops with an
            // error shown on awmw.
            if (FrmMain.pbIsUpdateAC && awmw.Items.Count == 0)
            {
                strErrMsg = FrmMain.GetWord(bv.axad(511717));
                awgt.SetError(awmw, strErrMsg);
                MessageBox.Show(strErrMsg, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                       MessageBoxDefaultButton.Button1);

                return;
            }

            awji = true;
            bUserEdited = false;

            // Kept because bIsAdding is cleared before the later reselect step checks whether the
            // record was new.
            bool bIsNew = bIsAdding;
            // The fully-distributed result defaults to false and stays false if the query fails or
            // returns a value that cannot be cast to bool.
            bool bIsFullyDist = false;
            int nPosition = BindingContext[dvHeader].Position;

            // If awqz has items but none is selected, the header row takes FrmMain.pszLocation. In
            // either case awkk ends up holding the location that is written later.
            if (awqz.SelectedIndex == -1 && awqz.Items.Count > 0)
            {
                dvHeader[nPosition][bv.axad(20400)] = FrmMain.pszLocation;
                dvHeader[nPosition].EndEdit();
                awkk = FrmMain.pszLocation;
            }
            else
            {
                awkk = dvHeader[nPosition][bv.axad(20400)].ToString();
            }

            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();
            awid.Parameters[bv.axad(42904)].Value = awlx.Text;
            try
            {
                bIsFullyDist = (bool)awid.ExecuteScalar();
            }
            catch { }
            FrmMain.ConnectionStd.Close();

            // When awid reports true, awnh is checked and the whole database block below is
            // skipped. awji is still true, so the tail runs, and with awnh checked it removes the
            // header row from the view.
            if (bIsFullyDist)
            {
                awnh.Checked = true;
            }
            else
            {
                // An unselected awmp falls back to index awki.
                if (awmp.SelectedIndex == -1)
                    awmp.SelectedIndex = awki;

                // These checks return without a message: failed account validation, an empty
                // number column in the header row, or no detail lines.
                if (FrmMain.pbIsUpdateAC && !ValidateAccounts())
                    return;

                if (string.IsNullOrEmpty(dvHeader[BindingContext[dvHeader].Position][bv.axad(42904)].ToString().Trim()))
                    return;

                if (awii.Count == 0)
                    return;

                BindingContext[dvHeader].EndCurrentEdit();
                SetDefaultAccounts();

                // A charge that cannot be parsed counts as 0, so no numbers are assigned for it.
                double dAmount = 0d;
                try
                {
                    dAmount = double.Parse(lblCharge.Text);
                }
                catch { }

                if (dAmount > 0d & awjt)
                {
                    string strNumber = "";
                    awil = (DataRowView)BindingContext[dvHeader].Current;
                    // Numbers are assigned only while that header column is empty, so saving the
                    // same record again draws no new number.
                    if (string.IsNullOrEmpty(awil[bv.axad(349199)].ToString().Trim()))
                    {
                        // The boolean column of the current awmr row picks which pair of number
                        // series is used. In each branch a fixed value is written, a new number is
                        // drawn and saved back as the last number, and a related column is filled
                        // from the last stored number; only if it is still empty is another new
                        // number drawn.
                        if ((bool)awmr[BindingContext[awmr].Position][bv.axad(339020)])
                        {
                            awil[bv.axad(336603)] = bv.axad(4624);
                            strNumber = objGeneralPurpose.GetNewNumber(bv.axad(61105));
                            awil[bv.axad(349199)] = strNumber;
                            objGeneralPurpose.SaveLastNumber(bv.axad(61105), strNumber);
                            if (string.IsNullOrEmpty(awil[bv.axad(349242)].ToString().Trim()))
                                awil[bv.axad(349242)] = objGeneralPurpose.GetLastNumber(bv.axad(1092836));
                            if (string.IsNullOrEmpty(awil[bv.axad(349242)].ToString().Trim()))
                            {
                                strNumber = objGeneralPurpose.GetNewNumber(bv.axad(30117));
                                awil[bv.axad(349232)] = strNumber;
                                objGeneralPurpose.SaveLastNumber(bv.axad(30117), strNumber);
                            }
                        }
                        else
                        {
                            awil[bv.axad(336603)] = bv.axad(18218);
                            strNumber = objGeneralPurpose.GetNewNumber(bv.axad(1092763));
                            awil[bv.axad(349199)] = strNumber;
                            objGeneralPurpose.SaveLastNumber(bv.axad(1092763), strNumber);
                            if (string.IsNullOrEmpty(awil[bv.axad(349242)].ToString().Trim()))
                                awil[bv.axad(349242)] = objGeneralPurpose.GetLastNumber(bv.axad(1092766));
                            if (string.IsNullOrEmpty(awil[bv.axad(349242)].ToString().Trim()))
                            {
                                strNumber = objGeneralPurpose.GetNewNumber(bv.axad(1092765));
                                awil[bv.axad(349232)] = strNumber;
                                objGeneralPurpose.SaveLastNumber(bv.axad(1092765), strNumber);
                            }
                        }
                        awil.EndEdit();
                    }
                }

                BindingContext[awii].EndCurrentEdit();
                BindingContext[dvHeader].EndCurrentEdit();
                // awkl is cleared here and later passed to awhl in SaveBankDetail.
                awkl = "";
                awqs.DataSource = null;

                // One timestamp is taken for the whole save. It goes into the bank detail rows
                // and, after commit, into the header row, which is what CheckTime compares on the
                // next save.
                FrmMain.pdTimeStamp = objGeneralPurpose.GetTimeStamp();
                if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                    FrmMain.ConnectionStd.Open();
                // Only existing records are checked. On a mismatch CheckTime has already shown a
                // message and run Restore, so only the connection is closed here.
                if (!bIsAdding && !CheckTime(dvHeader[BindingContext[dvHeader].Position].Row))
                {
                    FrmMain.ConnectionStd.Close();
                    return;
                }

                //transaction
                FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(System.Data.IsolationLevel.ReadCommitted);
                // Totals are recalculated before any row is written.
                CalculateTotals();
                awjj = false;

                // When awjt is set and comboBox12 is on index 1, the last check number for the
                // selected awmw value is raised to awmf.Text. The comparison is by string, not by
                // number: with stored 000120 and entered 000125 the Compare result is below 0, so
                // 000125 is saved.
                if (awjt & comboBox12.SelectedIndex == 1)
                {
                    string strLastCheck = objGeneralPurpose.GetNewNumberCheck(awmw.SelectedValue.ToString());
                    if (string.Compare(strLastCheck, awmf.Text) < 0)
                        objGeneralPurpose.SaveLastNumberCheck(awmw.SelectedValue.ToString(), awmf.Text);
                }

                // New records go through SaveMasterRow with awhp and awhh; existing ones go
                // through UpdateMasterRow with awhj, all on the same transaction.
                if (bIsAdding)
                {
                    awhp.Transaction = FrmMain.pTransaction;
                    awhh.Transaction = FrmMain.pTransaction;
                    SaveMasterRow();
                }
                else
                {
                    awhj.Transaction = FrmMain.pTransaction;
                    UpdateMasterRow();
                }

                try
                {
                    // awnl is emptied before the entry fill below, because SaveBankDetail and
                    // EditDetailNotFull write one row per awnl entry.
                    awnl.Table.Clear();
                }
                catch { }

                if (FrmMain.pbIsUpdateAC)
                {
                    // awiq chooses between payment and receipt entries; any other value fills
                    // neither, leaving awnl empty.
                    if (awiq == bv.axad(759273))
                        FillPaymentEntries();
                    else if (awiq == bv.axad(64404))
                        FillReceiptEntries();
                }

                // A checked awnh writes the bank detail through SaveBankDetail and updates
                // reference amounts. Otherwise EditDetailNotFull runs with awhm. Both branches run
                // awhr first.
                if (awnh.Checked)
                {
                    if (awji && FrmMain.pbIsUpdateAC)
                    {
                        awhl.Transaction = FrmMain.pTransaction;
                        awhr.Transaction = FrmMain.pTransaction;
                        SaveBankDetail();
                    }
                    awhk.Transaction = FrmMain.pTransaction;
                    UpdateReferenceAmounts();
                }
                else if (awji && FrmMain.pbIsUpdateAC)
                {
                    awhm.Transaction = FrmMain.pTransaction;
                    awhr.Transaction = FrmMain.pTransaction;
                    EditDetailNotFull();
                }

                // Detail rows are written whichever branch ran above.
                SaveDetailRows();

                if (awnh.Checked && awji)
                    OtherModDefaultTrackAc();

                if (awji)
                {
                    try
                    {
                        // After the commit, the header row takes the save timestamp so the next
                        // CheckTime matches. If the commit fails, the row's pending changes are
                        // rejected.
                        FrmMain.pTransaction.Commit();
                        dvHeader[BindingContext[dvHeader].Position][bv.axad(36750)] = FrmMain.pdTimeStamp;
                        dvHeader[BindingContext[dvHeader].Position].EndEdit();
                    }
                    catch (Exception error)
                    {
                        ShowError(error.Message);
                        dvHeader[BindingContext[dvHeader].Position].Row.RejectChanges();
                    }
                }

                FrmMain.ConnectionStd.Close();
            }

            awqs.DataSource = awii;

            if (!awji)
                return;

            // A checked awnh removes the header row from the view and moves awlx to whatever
            // position the view then has; otherwise the transaction list is updated.
            if (awnh.Checked)
            {
                int nSave = BindingContext[dvHeader].Position;
                BindingContext[dvHeader].RemoveAt(nSave);
                nSave = BindingContext[dvHeader].Position;
                if (nSave >= 0)
                    awlx.SelectedIndex = nSave;
            }
            else
                UpdateTransactionList();

            if (dvHeader.Count == 0)
            {
                try
                {
                    awii.Table.Clear();
                }
                catch { }
                RefreshToolbar(false);
                awnf.Text = "";
                lblCharge.Text = "";
                awnh.Checked = false;
            }
            else
            {
                // Header changes are accepted before reloading, and a new record is then reset
                // through RestartSelected.
                dvHeader.Table.AcceptChanges();
                LoadDocument(awlx.Text);
                if (bIsNew)
                {
                    RestartSelected();
                }
            }

            bIsAdding = false;
            bIsEditing = false;
            bUserEdited = false;
            awjj = true;
            awjl = false;
            awlx.Select();

            RefreshToolbarColor(awkn);
        }

        /// <summary>
        /// Returns true when the row's timestamp matches the one stored in the database for its
        /// key. Both values are formatted with the same format string and compared as text, so
        /// differences finer than that format are ignored. On a mismatch it names the last
        /// modifier, restores the form and returns false.
        /// </summary>
        private bool CheckTime(DataRow drBankRow)
        {
            DateTime dtPrevTime = DateTime.Now;
            DateTime dtCurrentTime = DateTime.Now;
            string strModifiedBy = string.Empty;
            string strPrevTime = string.Empty,
                    strCurrentTime = string.Empty;

            awif.Parameters[bv.axad(36886)].Value = drBankRow[bv.axad(36886)];
            // The reader is kept in awig, so Restore can close it if it is left open.
            awig = awif.ExecuteReader();
            if (awig.HasRows && awig.Read())
            {
                try
                {
                    dtCurrentTime = (DateTime)drBankRow[bv.axad(36750)];
                    dtPrevTime = awig.GetDateTime(0);
                    strModifiedBy = awig[bv.axad(36834)].ToString();
                }
                catch
                {
                    // If any read or cast fails, the stored time is set equal to the row's time,
                    // so the check passes.
                    dtPrevTime = dtCurrentTime;
                }
            }
            awig.Close();

            strPrevTime = dtPrevTime.ToString(bv.axad(63509));
            strCurrentTime = dtCurrentTime.ToString(bv.axad(63509));

            if (strPrevTime == strCurrentTime)
                return true;

            MessageBox.Show(FrmMain.GetWord(bv.axad(63548)) + bv.axad(63537) + strModifiedBy, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            Restore();
            return false;
        }

        /// <summary>
        /// Runs awhr once for the number in awlx, then inserts one row through awhl for each awnl
        /// entry. Each row carries the employee, awio, the date from awlv, five columns copied from
        /// the entry, location awkk, awkl, awiq and the save timestamp. Every statement runs only
        /// while awji is true, and errors are shown without stopping the loop.
        /// </summary>
        private void SaveBankDetail()
        {
            OdbcParameter opBankTran = awhr.Parameters[bv.axad(42904)];
            string strBankTran = awlx.Text;

            opBankTran.Value = strBankTran;

            try
            {
                if (awji)
                    awhr.ExecuteNonQuery();
            }
            catch (Exception error)
            {
                ShowError(error.Message);
            }

            for (int i = 0; i < awnl.Count; i++)
            {
                awhl.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                awhl.Parameters[bv.axad(61266)].Value = awio;
                awhl.Parameters[bv.axad(49763)].Value = awlv.Value.Date;
                awhl.Parameters[bv.axad(61259)].Value = awnl[i].Row[bv.axad(61259)];
                awhl.Parameters[bv.axad(61249)].Value = awnl[i].Row[bv.axad(61249)];
                awhl.Parameters[bv.axad(61311)].Value = awnl[i].Row[bv.axad(61311)];
                awhl.Parameters[bv.axad(61281)].Value = awnl[i].Row[bv.axad(61281)];
                awhl.Parameters[bv.axad(61289)].Value = awnl[i].Row[bv.axad(61289)];
                awhl.Parameters[bv.axad(42904)].Value = awlx.Text;
                awhl.Parameters[bv.axad(20400)].Value = awkk;
                awhl.Parameters[bv.axad(18393)].Value = awkl;
                awhl.Parameters[bv.axad(49694)].Value = awiq;
                awhl.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;

                try
                {
                    if (awji)
                        awhl.ExecuteNonQuery();
                }
                catch (Exception error)
                {
                    ShowError(error.Message);
                }
            }
        }

        /// <summary>
        /// Same sequence as SaveBankDetail but through awhm, with fewer parameters: no employee,
        /// location, awkl or timestamp. It runs when awnh is not checked.
        /// </summary>
        private void EditDetailNotFull()
        {
            OdbcParameter opBankTran = awhr.Parameters[bv.axad(42904)];
            string strBankTran = awlx.Text;

            opBankTran.Value = strBankTran;

            try
            {
                if (awji)
                    awhr.ExecuteNonQuery();
            }
            catch (Exception error)
            {
                ShowError(error.Message);
            }

            // Each awnl entry supplies five columns to awhm; the other parameters are the same
            // form values for every row.
            for (int i = 0; i < awnl.Count; i++)
            {
                awhm.Parameters[bv.axad(61266)].Value = awio;
                awhm.Parameters[bv.axad(49763)].Value = awlv.Value.Date;
                awhm.Parameters[bv.axad(61259)].Value = awnl[i].Row[bv.axad(61259)];
                awhm.Parameters[bv.axad(61249)].Value = awnl[i].Row[bv.axad(61249)];
                awhm.Parameters[bv.axad(61311)].Value = awnl[i].Row[bv.axad(61311)];
                awhm.Parameters[bv.axad(61281)].Value = awnl[i].Row[bv.axad(61281)];
                awhm.Parameters[bv.axad(61289)].Value = awnl[i].Row[bv.axad(61289)];
                awhm.Parameters[bv.axad(42904)].Value = awlx.Text;
                awhm.Parameters[bv.axad(49694)].Value = awiq;

                try
                {
                    if (awji)
                        awhm.ExecuteNonQuery();
                }
                catch (Exception error)
                {
                    ShowError(error.Message);
                }
            }
        }
        #endregion main bar
    }
}
