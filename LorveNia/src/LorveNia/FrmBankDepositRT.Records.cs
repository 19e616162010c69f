/*
 * Handles the records of a bank deposit or transfer form. It loads the detail lines of the
 * selected bank setup and the print data for a date range. It also acts on toolbar commands that
 * arrive through a back-colour change, and it adds, restores, deletes and saves header records
 * together with their detail lines. Deleting and saving share FrmMain.ConnectionStd and
 * FrmMain.pTransaction. Each database step there runs only while bTransactionOk is true, errors go
 * to ShowError, and the commit depends on that flag. The flags bIsAdding, bIsEditing, bChanged,
 * upz and bInputTouched carry the edit state between methods, and restore, delete and a successful
 * save reset them at the end.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace LorveNia
{
    public partial class FrmBankDepositRT : MDIForm
    {
        /// <summary>
        /// Reloads the detail lines for the bank setup row the binding context points at. It runs
        /// uoc with that row's COA id, sets the exchange rate and the status text, and copies each
        /// line's key value into its currency amount. With no current bank row (position -1) it
        /// returns right after clearing the detail filter.
        /// </summary>
        private void AddDataMain()
        {
            int position = this.BindingContext[this.dvBankSetup].Position;
            string str = "";
            // The filter is cleared first so that the Count checks below see every detail row.
            this.dvDetail.RowFilter = "";
            if (position == -1)
            {
                return;
            }
            // In add mode the whole BankDetail table is emptied and uqk is set false. In edit mode
            // uqk is set true and the rows are removed one by one through the binding context
            // instead.
            if (this.dvDetail.Count > 0)
            {
                if (this.bIsAdding)
                {
                    this.dsCommon.BankDetail.Clear();
                    this.uqk = false;
                }
                else if (this.bIsEditing)
                {
                    this.uqk = true;
                    // The loop runs from the last index down to 0, so each removal leaves the
                    // indices of the rows still to be removed unchanged.
                    for (int i = this.dvDetail.Count - 1; i >= 0; i--)
                    {
                        this.BindingContext[this.dvDetail].RemoveAt(i);
                    }
                }
            }
            // If a column is missing or a read fails, the exception is swallowed and str or ups
            // keeps its previous value, which for str is "".
            try
            {
                str = this.dvBankSetup[position][clsDepositTransfer.psCOA_ID].ToString().Trim();
                this.ups = this.dvBankSetup[position][clsDepositTransfer.psTableName].ToString().Trim();
            }
            catch
            {
            }
            string pszAccessFAMDatabase = "";
            try
            {
                // The currency source value from the bank row decides below whether a rate is
                // looked up or the default of 1 is used.
                pszAccessFAMDatabase = this.dvBankSetup[position][clsDepositTransfer.psAccessFAMDatabase].ToString().Trim();
            }
            catch
            {
            }
            // With an empty value the numeric field is fixed at 1 and shown as "1.000". Only a
            // non-empty value is passed on to SetCurrencyRate.
            if (string.IsNullOrEmpty(pszAccessFAMDatabase))
            {
                this.exchangeRate = 1;
                this.TextBox1.Text = "1.000";
                this.TextBox1.Refresh();
                this.usr.SelectedIndex = 0;
            }
            else
            {
                this.SetCurrencyRate(pszAccessFAMDatabase);
            }
            // Both branches produce the same status text: the form caption, a dash and the table
            // name held in ups. Only the word key passed to GetWord differs with upd.
            if (this.upd == 1)
            {
                FrmMain.GetWord("9663");
                this.usv.Text = this.Text + "-" + this.ups;
            }
            else
            {
                FrmMain.GetWord("9664");
                this.usv.Text = this.Text + "-" + this.ups;
            }
            // The bank row's COA id is the only parameter set before uoc is run.
            this.uoc.Parameters[clsDepositTransfer.psCOA_ID].Value = str;
            // The shared connection is opened only when it is closed, and it is closed again after
            // the load whatever its state was on entry.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            try
            {
                // Load adds the reader's rows into BankDetail. A failing query is ignored and
                // leaves the table as it was after the clearing above.
                this.dsCommon.BankDetail.Load(this.uoc.ExecuteReader());
            }
            catch
            {
            }
            FrmMain.ConnectionStd.Close();
            if (this.bIsAdding)
            {
                this.dvDetail.Table.GetChanges(DataRowState.Added);
            }
            if (this.dvDetail.Count > 0)
            {
                // The lookup editor takes the bank code of the first detail line when there is at
                // least one.
                this.glAccID_TranNoEdit.EditValue = this.dvDetail[0][clsDepositTransfer.psBankCode].ToString();
            }
            if (this.dvDetail.Count > 0)
            {
                this.glAccID_TranNoEdit.EditValue = this.dvDetail[0][clsDepositTransfer.psBankCode].ToString();
            }
            // Each row's edit is ended right after its CURRENCY_AMT is set from the primary key
            // column, so every row is committed in turn.
            int i2 = 0;
            while (i2 < this.dvDetail.Count)
            {
                this.dvDetail[i2][pelmedexEventExp.CURRENCY_AMT] = this.dvDetail[i2][clsDepositTransfer.psPrimaryKeyName];
                this.dvDetail[i2].EndEdit();
                i2++;
            }
        }

        /// <summary>
        /// Fills the two print tables for the date range picked in uro and urp. The range runs from
        /// midnight of the first day to midnight of the day after the last. For example, a from
        /// value of day 3 at 14:20 and a to value of day 5 at 09:00 give 00:00 of day 3 and 00:00
        /// of day 6, so the whole last day is covered.
        /// </summary>
        private void AddDataSearch()
        {
            DateTime dateTime = this.uro.Value;
            // Formatting to a short date string and parsing it back drops the time part. Both
            // steps use the current culture.
            DateTime dateTime1 = DateTime.Parse(dateTime.ToShortDateString());
            DateTime dateTime2 = this.urp.Value;
            DateTime dateTime3 = DateTime.Parse(dateTime2.ToShortDateString());
            dateTime3 = dateTime3.AddDays(1);
            // uoq and uop get the same range. uoq fills BankR1 and uop fills BankDetailR1.
            this.uoq.Parameters[pelmedexEventExp.dDATE].Value = dateTime1;
            this.uoq.Parameters[clepeng.TODATE].Value = dateTime3;
            this.uop.Parameters[pelmedexEventExp.dDATE].Value = dateTime1;
            this.uop.Parameters[clepeng.TODATE].Value = dateTime3;
            try
            {
                // The earlier results are cleared first because Load would otherwise add the new
                // rows to them.
                if (this.dsPrint.BankDetailR1.Rows.Count > 0)
                {
                    this.dsPrint.BankDetailR1.Clear();
                }
                if (this.dsPrint.BankR1.Rows.Count > 0)
                {
                    this.dsPrint.BankR1.Clear();
                }
            }
            catch
            {
            }
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            // Each load has its own try block, so the detail load still runs if the header load
            // fails.
            try
            {
                this.dsPrint.BankR1.Load(this.uoq.ExecuteReader());
            }
            catch
            {
            }
            try
            {
                this.dsPrint.BankDetailR1.Load(this.uop.ExecuteReader());
            }
            catch
            {
            }
            FrmMain.ConnectionStd.Close();
        }

        /// <summary>
        /// When uqa is set, leaving urt reloads the record for the text now in it.
        /// SetDefaultsAsAddNew keeps uqa false while it writes the new number into urt.
        /// </summary>
        private void comboBoxChequeNo_Leave(object sender, EventArgs e)
        {
            if (this.uqa)
            {
                this.FrmBankDepositRT_Click(this.urt.Text);
            }
            this.RefreshEditorsAndToolbar();
        }

        /// <summary>
        /// On the first tab the toolbar colours follow the edit state: only save, restore and
        /// delete stay available while adding or editing, and the stored state uqo applies
        /// otherwise. Every other tab disables the whole toolbar. The record count in the status
        /// bar is refreshed in both cases.
        /// </summary>
        private void dataGridViewTabIndexChanged(object sender, EventArgs e)
        {
            if (this.TabControl1.SelectedIndex == 0)
            {
                if (this.bIsAdding || this.bIsEditing)
                {
                    this.RefreshColor(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
                }
                else
                {
                    this.RefreshColor(this.uqo);
                }
                this.RefreshEditorsAndToolbar();
            }
            else
            {
                this.RefreshColor(LorveNiaEnum.RefreshToolbarText.DisableAll);
            }
            this.RefreshToolbarButton();
        }

        /// <summary>
        /// Shows the row count of the view behind the current tab, dvHeader on tab 0 and utc on tab
        /// 1, formatted with FrmMain.pszNumberF. On any other tab the label keeps its text.
        /// </summary>
        private void RefreshToolbarButton()
        {
            switch (this.TabControl1.SelectedIndex)
            {
                case 0:
                    {
                        FrmMain.toolStripStatusLabel2.Text = string.Concat(FrmMain.pszRecord, "  :  ", this.dvHeader.Count.ToString(FrmMain.pszNumberF));
                        return;
                    }
                case 1:
                    {
                        FrmMain.toolStripStatusLabel2.Text = string.Concat(FrmMain.pszRecord, "  :  ", this.utc.Count.ToString(FrmMain.pszNumberF));
                        return;
                    }
                default:
                    {
                        return;
                    }
            }
        }

        private void PaintTab(object sender, PaintEventArgs e)
        {
            this.objGeneralPurpose.PaintTab(sender, e);
        }

        /// <summary>
        /// Only every second colour change is handled: the first one sets the flag and returns, the
        /// next clears it and runs the toolbar command.
        /// </summary>
        private void FrmBankDepositRT_BackColorChanged(object sender, EventArgs e)
        {
            if (!this.upv)
            {
                this.upv = true;
                return;
            }
            this.upv = false;
            this.bInputTouched = false;
            this.BackColor = this.uqp;
            // FrmMain.pToolBar holds the command to run. The four move commands call SaveData
            // before they change the header position.
            switch (FrmMain.pToolBar)
            {
                case LorveNiaEnum.TableMovementText.MoveFirst:
                    {
                        this.SaveData();
                        this.BindingContext[this.dvHeader].Position = 0;
                        return;
                    }
                case LorveNiaEnum.TableMovementText.MovePrevious:
                    {
                        this.SaveData();
                        this.BindingContext[this.dvHeader].Position = this.BindingContext[this.dvHeader].Position - 1;
                        return;
                    }
                case LorveNiaEnum.TableMovementText.MoveNext:
                    {
                        this.SaveData();
                        this.BindingContext[this.dvHeader].Position = this.BindingContext[this.dvHeader].Position + 1;
                        return;
                    }
                case LorveNiaEnum.TableMovementText.MoveLast:
                    {
                        this.SaveData();
                        this.BindingContext[this.dvHeader].Position = this.BindingContext[this.dvHeader].Count - 1;
                        return;
                    }
                case LorveNiaEnum.TableMovementText.RecordAdd:
                    {
                        this.SaveData();
                        // upe and upf both record the header position from before the add.
                        // SetDefaultsAsAddNew then stores the new row's position in upg.
                        this.upe = this.BindingContext[this.dvHeader].Position;
                        try
                        {
                            // Pending detail edits are committed before the add. If that throws,
                            // the message is shown and no new record is started.
                            this.BindingContext[this.dvDetail].EndCurrentEdit();
                        }
                        catch (Exception exception)
                        {
                            MessageBox.Show(exception.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                            return;
                        }
                        this.upf = this.BindingContext[this.dvHeader].Position;
                        this.SetDefaultsAsAddNew();
                        this.RefreshToolbarButton();
                        return;
                    }
                case LorveNiaEnum.TableMovementText.RecordRestore:
                    {
                        this.upz = false;
                        this.RestoreRecordData();
                        return;
                    }
                case LorveNiaEnum.TableMovementText.RecordSave:
                    {
                        // Saving needs a number in urt. With an empty text the command does
                        // nothing.
                        if (string.IsNullOrEmpty(this.urt.Text))
                        {
                            return;
                        }
                        Cursor.Current = Cursors.WaitCursor;
                        this.SaveRecordData();
                        Cursor.Current = Cursors.Default;
                        // The grid is enabled again after the save whether or not the save went
                        // through.
                        this.SetGridEnabled(true);
                        return;
                    }
                case LorveNiaEnum.TableMovementText.RecordDelete:
                    {
                        if (this.dvHeader.Count == 0)
                        {
                            return;
                        }
                        // While adding or editing, or when urt does not have the focus, the prompt
                        // is about deleting a single line. Only with urt focused and no edit in
                        // progress does it ask about the whole transaction set. DeleteRecordData
                        // makes the same split.
                        if (this.bIsAdding | this.bIsEditing | !this.urt.Focused)
                        {
                            this.uqs = this.objGeneralPurpose.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_record);
                        }
                        else
                        {
                            this.uqs = this.objGeneralPurpose.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_set_transactions);
                        }
                        if (this.uqs == DialogResult.Yes)
                        {
                            this.DeleteRecordData();
                        }
                        this.RefreshToolbarButton();
                        return;
                    }
                // Both recurring commands only change the toolbar state here. RecurringUse also
                // requires add or edit mode.
                case LorveNiaEnum.TableMovementText.RecurringSave:
                    {
                        if (string.IsNullOrEmpty(this.urt.Text))
                        {
                            return;
                        }
                        this.RefreshColor(LorveNiaEnum.RefreshToolbarText.DisableAllExceptDelete);
                        return;
                    }
                case LorveNiaEnum.TableMovementText.RecurringUse:
                    {
                        if (string.IsNullOrEmpty(this.urt.Text) || !this.bIsAdding && !this.bIsEditing)
                        {
                            return;
                        }
                        this.RefreshColor(LorveNiaEnum.RefreshToolbarText.DisableAllExceptDelete);
                        return;
                    }
                case LorveNiaEnum.TableMovementText.Print:
                    {
                        // uqj is true for a printout and false for a preview. In both cases
                        // AppxPrintReport runs only when there are header rows.
                        this.uqj = true;
                        if (this.dvHeader.Count <= 0)
                        {
                            return;
                        }
                        this.AppxPrintReport();
                        return;
                    }
                case LorveNiaEnum.TableMovementText.Preview:
                    {
                        this.uqj = false;
                        if (this.dvHeader.Count <= 0)
                        {
                            return;
                        }
                        this.AppxPrintReport();
                        return;
                    }
                case LorveNiaEnum.TableMovementText.ReportEdit:
                    {
                        // A report layout can be edited only from the first tab and only with a
                        // report selected in usk.
                        if (this.TabControl1.SelectedIndex != 0 || this.usk.SelectedIndex == -1)
                        {
                            return;
                        }
                        this.uqr = FrmMain.GetReportType(this.uqv, this.usk, "");
                        this.DesignReport();
                        return;
                    }
                case LorveNiaEnum.TableMovementText.ReportDelete:
                    {
                        // ReportDelete is the only case that breaks out of the switch. It needs at
                        // least two reports in usk and goes on to the deletion below only when the
                        // user answers Yes.
                        if (this.TabControl1.SelectedIndex != 0 || this.usk.Items.Count <= 1)
                        {
                            return;
                        }
                        this.uqs = this.objGeneralPurpose.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_report);
                        break;
                    }
                case LorveNiaEnum.TableMovementText.RecordEdit:
                case LorveNiaEnum.TableMovementText.Clear:
                    {
                        return;
                    }
                default:
                    {
                        return;
                    }
            }
            if (this.uqs != DialogResult.Yes)
            {
                return;
            }
            this.uqr = FrmMain.GetReportType(this.uqv, this.usk, "");
            this.objGeneralPurpose.DeleteReport(this.uqt, this.uqu, this.usk);
        }

        /// <summary>
        /// Puts the current record into edit mode and does nothing when uum is set. If the record
        /// has no detail lines, the user is told nothing was found and asked whether to add a new
        /// record: Yes starts a new record, any other answer restores the current one. Otherwise
        /// the edit flags are set, the header position is kept in upf and the toolbar is limited to
        /// save, restore and delete.
        /// </summary>
        private void InitAddNewRecordMain()
        {
            if (this.uum)
            {
                return;
            }
            int num = this.dvDetail.Count;
            if (num == 0)
            {
                GeneralPurpose generalPurpose = this.objGeneralPurpose;
                generalPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.No_record_found);
                DialogResult dialogResult = this.objGeneralPurpose.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_add_new);
                if (dialogResult == DialogResult.Yes)
                {
                    this.SetDefaultsAsAddNew();
                }
                else
                {
                    this.RestoreRecordData();
                }
                return;
            }
            this.SetGridEnabled(true);
            this.bChanged = false;
            this.upz = true;
            this.bIsEditing = true;
            this.upf = this.BindingContext[this.dvHeader].Position;
            this.RefreshColor(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
        }

        /// <summary>
        /// Starts a new record. It clears the detail table, adds one empty detail line and a new
        /// header row, takes a new number and puts it in urt, and sets both date pickers to
        /// FrmMain.pdDate. The number key is psEventType when upd is 1 and "DEP_RT" for any other
        /// value.
        /// </summary>
        private void SetDefaultsAsAddNew()
        {
            this.SetGridEnabled(true);
            // uqa stays false until the new number is in urt, so the leave handler does not reload
            // a record in the meantime.
            this.uqa = false;
            this.upx = false;
            this.bChanged = true;
            this.bIsAdding = true;
            this.upp = "";
            this.dvDetail.Table.Clear();
            this.BindingContext[this.dvDetail].AddNew();
            this.upi = string.Empty;
            this.BindingContext[this.dvDetail].EndCurrentEdit();
            this.BindingContext[this.dvHeader].AddNew();
            this.upg = this.BindingContext[this.dvHeader].Position;
            if (this.upd == 1)
            {
                this.upq = this.objGeneralPurpose.GetNewNumber(clsDepositTransfer.psEventType);
            }
            else
            {
                this.upq = this.objGeneralPurpose.GetNewNumber("DEP_RT");
            }
            // ResetText empties the box first, so the new number becomes its only text.
            this.urt.ResetText();
            this.urt.SelectedText = this.upq;
            this.urt.Select();
            this.urr.Value = FrmMain.pdDate;
            this.usb.Value = FrmMain.pdDate;
            // Position -1 leaves no bank setup row selected for the new record, and the status
            // text is cleared to match.
            this.BindingContext[this.dvBankSetup].Position = -1;
            this.usv.Text = "";
            this.SetGridEnabled(true);
            this.uqa = true;
            this.RefreshColor(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
        }

        /// <summary>
        /// Throws away unsaved changes. In add mode the new header row is removed. Otherwise the
        /// current header row's changes are rejected, which brings back its last accepted values.
        /// The detail lines are then reloaded through FrmBankDepositRT_Click, or cleared when no
        /// headers are left. Finally the flags are reset, and the grid is enabled only if headers
        /// remain.
        /// </summary>
        private void RestoreRecordData()
        {
            this.bInputTouched = false;
            this.upz = false;
            this.urt.Select();
            if (this.bIsAdding)
            {
                try
                {
                    this.BindingContext[this.dvHeader].RemoveAt(this.BindingContext[this.dvHeader].Position);
                }
                catch
                {
                }
            }
            else if (this.dvHeader.Count > 0)
            {
                this.dvHeader[this.BindingContext[this.dvHeader].Position].Row.RejectChanges();
            }
            // The grid is unbound while the detail table is cleared or reloaded and is bound again
            // further down.
            this.uty.DataSource = null;
            if (this.dvHeader.Count == 0)
            {
                try
                {
                    this.dvDetail.Table.Clear();
                }
                catch
                {
                }
                this.ClearStatus();
            }
            else
            {
                this.FrmBankDepositRT_Click(this.urt.Text);
            }
            this.uty.DataSource = this.dvDetail;
            this.bIsAdding = false;
            this.bIsEditing = false;
            this.bChanged = false;
            this.bInputTouched = false;
            if (this.dvHeader.Count > 0)
            {
                this.SetGridEnabled(true);
            }
            else
            {
                this.SetGridEnabled(false);
            }
            this.upz = true;
            this.RefreshColor(this.uqo);
        }

        private void ClearStatus()
        {
            this.usv.Text = "";
        }

        /// <summary>
        /// Deletes in one of two modes, chosen by the same test the toolbar uses. In line mode only
        /// the focused detail line is removed from the table, and the record is put into edit mode
        /// first if needed. The database changes when the record is saved later. In set mode the
        /// current header is written off in the database within one transaction, together with all
        /// its detail lines.
        /// </summary>
        private void DeleteRecordData()
        {
            bool pbAddNewRecordMain;
            pbAddNewRecordMain = (this.bIsAdding | this.bIsEditing | !this.urt.Focused);
            if (pbAddNewRecordMain)
            {
                // If there are no detail lines, line mode does nothing.
                if (this.BindingContext[this.dvDetail].Count <= 0)
                {
                    return;
                }
                bool flag = (this.bIsAdding | this.bIsEditing);
                if (!flag)
                {
                    this.InitAddNewRecordMain();
                }
                this.utz.Focus();
                this.utz.SelectRow(this.utz.FocusedRowHandle);
                // The line removed is the one at the binding context position, after the grid's
                // focused row has been selected.
                this.BindingContext[this.dvDetail].RemoveAt(this.BindingContext[this.dvDetail].Position);
                this.bChanged = true;
                this.upz = true;
                // The total is recalculated right after the removal so it matches the lines that
                // remain.
                this.CalculateTotalAmount();
                this.utz.Focus();
                if (this.BindingContext[this.dvDetail].Count <= 0)
                {
                    return;
                }
                // If any lines are left, the first one is selected and the open editor closed.
                this.utz.SelectRow(0);
                this.utz.CloseEditor();
                return;
            }
            int position = this.BindingContext[this.dvHeader].Position;
            if (position == -1)
            {
                return;
            }
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            // The status update and all detail deletes run in one transaction. bTransactionOk starts true,
            // and ShowError is called for each failing step.
            FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(IsolationLevel.ReadCommitted);
            this.uoa.Transaction = FrmMain.pTransaction;
            this.uoo.Transaction = FrmMain.pTransaction;
            this.bTransactionOk = true;
            OdbcCommand odbcCommand = this.uoa;
            // The header row is not deleted here. Its status column is updated to FrmMain.pszFalse
            // for the row whose primary key matches, and only the detail lines are deleted through
            // uoo, one key at a time.
            odbcCommand.CommandText = string.Concat(new object[]
                {
                    clsDepositTransfer.psSQLUpdateStatus, FrmMain.pszFalse,
                    clsDepositTransfer.psSQLWherePrimaryKey, this.dvHeader[position].Row[clsDepositTransfer.psPrimaryKeyName]
                });
            try
            {
                this.uoa.ExecuteNonQuery();
            }
            catch (Exception exception)
            {
                this.ShowError(exception.Message);
            }
            // Each detail delete runs only while bTransactionOk is still true, so later lines are not sent
            // after a failure that cleared it.
            for (int i = 0; i < this.dvDetail.Count; i++)
            {
                // The key parameter is set on every pass, even when the statement itself is
                // skipped.
                this.uoo.Parameters[clsDepositTransfer.psPrimaryKeyName].Value = this.dvDetail[i][clsDepositTransfer.psPrimaryKeyName];
                try
                {
                    if (this.bTransactionOk)
                    {
                        this.uoo.ExecuteNonQuery();
                    }
                }
                catch (Exception exception1)
                {
                    this.ShowError(exception1.Message);
                }
            }
            // Commit happens only if bTransactionOk stayed true through every step.
            if (this.bTransactionOk)
            {
                try
                {
                    FrmMain.pTransaction.Commit();
                }
                catch (Exception exception2)
                {
                    this.ShowError(exception2.Message);
                }
            }
            // The connection is closed whether or not the commit ran.
            FrmMain.ConnectionStd.Close();
            // When the transaction did not go through, the local rows are left as they were.
            if (!this.bTransactionOk)
            {
                return;
            }
            // After the commit the header row also leaves the local view, and the screen is
            // rebuilt the same way RestoreRecordData does it.
            this.BindingContext[this.dvHeader].RemoveAt(position);
            this.uty.DataSource = null;
            if (this.dvHeader.Count == 0)
            {
                try
                {
                    this.dvDetail.Table.Clear();
                }
                catch
                {
                }
                this.ClearStatus();
            }
            else
            {
                this.FrmBankDepositRT_Click(this.urt.Text);
            }
            this.uty.DataSource = this.dvDetail;
            this.bIsAdding = false;
            this.bIsEditing = false;
            this.bChanged = false;
            this.bInputTouched = false;
            if (this.dvHeader.Count > 0)
            {
                this.SetGridEnabled(true);
            }
            else
            {
                this.SetGridEnabled(false);
            }
            this.upz = true;
            this.RefreshColor(this.uqo);
        }

        /// <summary>
        /// Saves the current record. Pending grid and header edits are pushed into the views first,
        /// and a new record's number is checked. Then defaults are filled in and three conditions
        /// are tested: the account exists, the key column is not empty and there are detail lines.
        /// If any of them fails, num1 is set and the record is restored at the end. Otherwise the
        /// header and the lines are written in one transaction, ledger lines are built into usx and
        /// optionally posted to the accounts, and after a commit the local views are updated.
        /// </summary>
        private void SaveRecordData()
        {
            this.upz = false;
            this.urt.Select();
            // Closing the editor and updating the current row move any value still being typed
            // into dvDetail before it is read.
            this.utz.CloseEditor();
            this.utz.UpdateCurrentRow();
            this.BindingContext[this.dvHeader].EndCurrentEdit();
            // If the number check fails, the method returns with the record still in edit mode and
            // nothing restored.
            if (this.bIsAdding && !this.CheckNumber())
            {
                return;
            }
            bool num1 = false;
            this.bTransactionOk = true;
            this.bChanged = false;
            // uso must have a selected value, since calling ToString on a null value throws.
            this.upr = this.uso.SelectedValue.ToString();
            if (this.usr.SelectedIndex == -1)
            {
                this.usr.SelectedIndex = 0;
            }
            // A rate of 0 is replaced by 1.
            if (this.exchangeRate == 0)
            {
                this.exchangeRate = 1;
            }
            this.BindingContext[this.dvHeader].EndCurrentEdit();
            int position = this.BindingContext[this.dvHeader].Position;

            // When uug has items but none is selected, the header gets FrmMain.pszLocation. uqm
            // holds the location code that is later passed to uoh.
            if (this.uug.SelectedIndex == -1 && this.uug.Items.Count > 0)
            {
                this.dvHeader[position][clsDepositTransfer.psLocationCode] = FrmMain.pszLocation;
                this.dvHeader[position].EndEdit();
                this.uqm = FrmMain.pszLocation;
            }
            else
            {
                this.uqm = this.dvHeader[position][clsDepositTransfer.psLocationCode].ToString();
            }
            if (!this.CheckAccountExists())
            {
                num1 = true;
            }
            else
            {
                this.StoreHeaderValues();
                this.BindingContext[this.dvDetail].EndCurrentEdit();
                this.BindingContext[this.dvHeader].EndCurrentEdit();
                if (string.IsNullOrEmpty(this.dvHeader[this.BindingContext[this.dvHeader].Position][clsDepositTransfer.psPrimaryKeyNameChildOne].ToString().Trim()))
                {
                    num1 = true;
                }
                else
                {
                    this.uqn = "";
                    // The grid is unbound for the rest of the save. On the path with no detail
                    // lines it stays unbound until RestoreRecordData binds it again.
                    this.uty.DataSource = null;
                    if (this.dvDetail.Count == 0)
                    {
                        num1 = true;
                    }
                    else
                    {
                        this.CalculateTotalAmount();
                        // The stored last number is raised when the entered number sorts after
                        // it as a string or is longer, as SaveLastNumber counts a longer number
                        // after a shorter one. Example: "100" after "99".
                        if (this.bIsPurchase & this.comboBox12.SelectedIndex == 1)
                        {
                            string lastNumber = this.objGeneralPurpose.GetLastNumber(clsDepositTransfer.psLastNumberKey);
                            if (string.Compare(lastNumber, this.usa.Text) < 0 || this.usa.Text.Length > lastNumber.Length)
                            {
                                this.objGeneralPurpose.SaveLastNumber(clsDepositTransfer.psLastNumberKey, this.usa.Text);
                            }
                        }
                        // One timestamp is used for every uoh row and is written to the header
                        // after the commit.
                        FrmMain.pdTimeStamp = this.objGeneralPurpose.GetTimeStamp();
                        if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                        {
                            FrmMain.ConnectionStd.Open();
                        }

                        FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(IsolationLevel.ReadCommitted);
                        // A new record is inserted through uoj and uoe. An existing one is updated
                        // through uog, and its lines are saved by SaveDetailRows.
                        if (this.bIsAdding)
                        {
                            this.uoj.Transaction = FrmMain.pTransaction;
                            this.uoe.Transaction = FrmMain.pTransaction;
                            this.InsertCurrentRow();
                            this.InsertDetailRows();
                        }
                        else
                        {
                            this.uog.Transaction = FrmMain.pTransaction;
                            this.UpdateCurrentRow();
                            this.SaveDetailRows();
                        }
                        try
                        {
                            // The ledger line table is emptied so that AddDepositLedgerLines or AddWithdrawalLedgerLines refills it for
                            // this save only.
                            this.usx.Table.Clear();
                        }
                        catch
                        {
                        }
                        // bIsPurchase decides whether deposit or withdrawal ledger lines are built
                        // into usx.
                        if (this.bIsPurchase)
                        {
                            this.AddDepositLedgerLines();
                        }
                        else
                        {
                            this.AddWithdrawalLedgerLines();
                        }
                        // With usy checked, the lines go through uoh with the full set of columns,
                        // and UpdateBalances runs even when posting is skipped. With usy
                        // unchecked, uoi inserts a shorter row. Both kinds of posting need
                        // bTransactionOk and FrmMain.pbIsUpdateAC.
                        if (this.usy.Checked)
                        {
                            if (this.bTransactionOk && FrmMain.pbIsUpdateAC)
                            {
                                this.uoh.Transaction = FrmMain.pTransaction;
                                this.uok.Transaction = FrmMain.pTransaction;
                                this.InsertAccountTransactionsFull();
                            }
                            this.UpdateBalances();
                        }
                        else if (this.bTransactionOk && FrmMain.pbIsUpdateAC)
                        {
                            this.uoi.Transaction = FrmMain.pTransaction;
                            this.uok.Transaction = FrmMain.pTransaction;
                            this.InsertAccountTransactions();
                        }
                        if (this.bTransactionOk)
                        {
                            try
                            {
                                // The timestamp goes into the header row only after the commit has
                                // succeeded. If the commit throws, the error is shown and the
                                // header row's changes are rejected.
                                FrmMain.pTransaction.Commit();
                                this.dvHeader[this.BindingContext[this.dvHeader].Position][clsDepositTransfer.psTimeStamp] = FrmMain.pdTimeStamp;
                                this.dvHeader[this.BindingContext[this.dvHeader].Position].EndEdit();
                            }
                            catch (Exception exception)
                            {
                                this.ShowError(exception.Message);
                                this.dvHeader[this.BindingContext[this.dvHeader].Position].Row.RejectChanges();
                            }
                        }
                        FrmMain.ConnectionStd.Close();
                        this.uty.DataSource = this.dvDetail;
                        // With usy checked, the saved header is taken out of the view and urt
                        // moves to whatever header is now current. With usy unchecked, empty rows
                        // are removed instead.
                        if (this.bTransactionOk)
                        {
                            if (this.usy.Checked)
                            {
                                int num = this.BindingContext[this.dvHeader].Position;
                                this.BindingContext[this.dvHeader].RemoveAt(num);
                                num = this.BindingContext[this.dvHeader].Position;
                                if (num >= 0)
                                {
                                    this.urt.SelectedIndex = num;
                                }
                            }
                            else
                            {
                                this.RemoveEmptyRows();
                            }
                            if (this.dvHeader.Count == 0)
                            {
                                try
                                {
                                    this.dvDetail.Table.Clear();
                                }
                                catch
                                {
                                }
                                this.SetGridEnabled(false);
                                this.ClearStatus();
                                this.usy.Checked = false;
                            }
                            else
                            {
                                // Accepting the changes makes the saved values the original ones,
                                // so a later RejectChanges in RestoreRecordData goes back to this
                                // saved state.
                                this.dvHeader.Table.AcceptChanges();
                                this.FrmBankDepositRT_Click(this.urt.Text);
                                this.RefreshEditorsAndToolbar();
                            }
                            this.bIsAdding = false;
                            this.bIsEditing = false;
                            this.bChanged = false;
                            this.upz = true;
                            this.bInputTouched = false;
                            this.urt.Select();
                            this.RefreshColor(this.uqo);
                        }
                    }
                }
            }
            if (num1)
            {
                this.RestoreRecordData();
            }
        }

        /// <summary>
        /// Posts the ledger lines collected in usx. uok runs once for the transaction number in
        /// urt, and then uoh inserts one row per ledger line. Each row carries the employee, the
        /// reference uph, the cheque date, the line's account, debit, credit, currency amount and
        /// currency code, the location uqm, the description uqn, the source upj and the shared
        /// timestamp.
        /// </summary>
        private void InsertAccountTransactionsFull()
        {
            this.uok.Parameters[clsDepositTransfer.psPrimaryKeyNameChildOne].Value = this.urt.Text;
            try
            {
                // Each statement is skipped once bTransactionOk is false. Errors go to ShowError rather than
                // stopping the loop.
                if (this.bTransactionOk)
                {
                    this.uok.ExecuteNonQuery();
                }
            }
            catch (Exception exception)
            {
                this.ShowError(exception.Message);
            }
            for (int i = 0; i < this.usx.Count; i++)
            {
                this.uoh.Parameters[clsDepositTransfer.psEmployeeId].Value = FrmMain.psEmployee_id;
                this.uoh.Parameters[clsDepositTransfer.psReferenceNo].Value = this.uph;
                // Only the date part of the cheque date is stored.
                this.uoh.Parameters[clsDepositTransfer.psChequeDate].Value = this.urr.Value.Date;
                this.uoh.Parameters[clsDepositTransfer.psAccountId].Value = this.usx[i].Row[clsDepositTransfer.psAccountId];
                this.uoh.Parameters[clsDepositTransfer.psDebitAmount].Value = this.usx[i].Row[clsDepositTransfer.psDebitAmount];
                this.uoh.Parameters[clsDepositTransfer.psCreditAmount].Value = this.usx[i].Row[clsDepositTransfer.psCreditAmount];
                this.uoh.Parameters[clsDepositTransfer.psCurrencyAmount].Value = this.usx[i].Row[clsDepositTransfer.psCurrencyAmount];
                this.uoh.Parameters[clsDepositTransfer.psCurrencyCode].Value = this.usx[i].Row[clsDepositTransfer.psCurrencyCode];
                this.uoh.Parameters[clsDepositTransfer.psPrimaryKeyNameChildOne].Value = this.urt.Text;
                this.uoh.Parameters[clsDepositTransfer.psLocationCode].Value = this.uqm;
                this.uoh.Parameters[clsDepositTransfer.psJournalDescription].Value = this.uqn;
                this.uoh.Parameters[clsDepositTransfer.psSourceCode].Value = this.upj;
                this.uoh.Parameters[clsDepositTransfer.psTimeStamp].Value = FrmMain.pdTimeStamp;
                try
                {
                    if (this.bTransactionOk)
                    {
                        this.uoh.ExecuteNonQuery();
                    }
                }
                catch (Exception exception1)
                {
                    this.ShowError(exception1.Message);
                }
            }
        }

        /// <summary>
        /// Works like InsertAccountTransactionsFull but uses uoi. The employee id, location,
        /// description and timestamp are not set for each row.
        /// </summary>
        private void InsertAccountTransactions()
        {
            this.uok.Parameters[clsDepositTransfer.psPrimaryKeyNameChildOne].Value = this.urt.Text;
            try
            {
                if (this.bTransactionOk)
                {
                    this.uok.ExecuteNonQuery();
                }
            }
            catch (Exception exception)
            {
                this.ShowError(exception.Message);
            }
            // With an empty usx only the uok statement runs.
            for (int i = 0; i < this.usx.Count; i++)
            {
                this.uoi.Parameters[clsDepositTransfer.psReferenceNo].Value = this.uph;
                this.uoi.Parameters[clsDepositTransfer.psChequeDate].Value = this.urr.Value.Date;
                this.uoi.Parameters[clsDepositTransfer.psAccountId].Value = this.usx[i].Row[clsDepositTransfer.psAccountId];
                this.uoi.Parameters[clsDepositTransfer.psDebitAmount].Value = this.usx[i].Row[clsDepositTransfer.psDebitAmount];
                this.uoi.Parameters[clsDepositTransfer.psCreditAmount].Value = this.usx[i].Row[clsDepositTransfer.psCreditAmount];
                this.uoi.Parameters[clsDepositTransfer.psCurrencyAmount].Value = this.usx[i].Row[clsDepositTransfer.psCurrencyAmount];
                this.uoi.Parameters[clsDepositTransfer.psCurrencyCode].Value = this.usx[i].Row[clsDepositTransfer.psCurrencyCode];
                this.uoi.Parameters[clsDepositTransfer.psPrimaryKeyNameChildOne].Value = this.urt.Text;
                this.uoi.Parameters[clsDepositTransfer.psSourceCode].Value = this.upj;
                try
                {
                    if (this.bTransactionOk)
                    {
                        this.uoi.ExecuteNonQuery();
                    }
                }
                catch (Exception exception1)
                {
                    this.ShowError(exception1.Message);
                }
            }
        }
    }
}
