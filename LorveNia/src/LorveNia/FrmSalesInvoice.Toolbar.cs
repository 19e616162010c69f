/*
 * Runs the toolbar commands of the sales document form and saves the record it is editing.
 * SetCommandText sets up the realizedgain ODBC commands. The BackColorChanged handler reads the
 * pending command from FrmMain.pToolBar and passes it to navigation, NewRecord, SaveRecord,
 * delete, recurring, print or report handling. EditRecord and NewRecord put the form into edit or
 * add mode through shared flags such as bbu, bbt and bcd. SaveRecord reads those flags, checks the
 * input and then writes the header and its detail steps inside one ReadCommitted transaction on
 * FrmMain.ConnectionStd. The flag bca controls whether each write step runs and whether the commit
 * happens.
 */
namespace LorveNia
{
    using System;
    using System.Data;
    using System.Data.Odbc;
    using System.Windows.Forms;

    public partial class FrmSalesInvoice : MDIForm
    {
        /// <summary>
        /// Fills in the SQL text and parameter lists of the azq, azo, azp, azn, azs and azr
        /// commands. ODBC binds "?" markers by position, not by parameter name, so each Add call
        /// must stay in the same order as the markers in its SQL. The NVarChar sizes (15, 10, 40)
        /// set how long each bound value can be.
        /// </summary>
        private void SetCommandText()
        {
            // The table name comes from FrmMain.pszFalse at run time. Only rows whose deleted flag
            // is 1 and whose transactionNo matches the single parameter are read.
            this.azq.CommandText = "SELECT replaceTag, taxIncluded, taxEnglishName, tax, taxLocalName, taxCode, taxFormCode, bizPlace FROM " + FrmMain.pszFalse + " WHERE (transactionNo = ?) AND (deleted = 1)";
            this.azq.Parameters.Add("@transactionNo", OdbcType.NVarChar, 15);
            // Ten markers, bound in order to the ten parameters added below, from transactionNo
            // through timeStamp.
            this.azo.CommandText = "INSERT INTO realizedgain(transactionNo, date, customerId, name, telephone, handPhone, refNo, deleted, exchangeRate, timeStamp) VALUES(?,?,?,?,?,?,?,?,?,?)";
            this.azo.Parameters.Add("@transactionNo", OdbcType.NVarChar, 15);
            this.azo.Parameters.Add("@date", OdbcType.DateTime);
            this.azo.Parameters.Add("@customerId", OdbcType.NVarChar, 10);
            this.azo.Parameters.Add("@name", OdbcType.NVarChar, 40);
            this.azo.Parameters.Add("@telephone", OdbcType.NVarChar, 15);
            this.azo.Parameters.Add("@handPhone", OdbcType.NVarChar, 15);
            this.azo.Parameters.Add("@refNo", OdbcType.NVarChar, 15);
            this.azo.Parameters.Add("@deleted", OdbcType.Bit);
            this.azo.Parameters.Add("@exchangeRate", OdbcType.Double);
            this.azo.Parameters.Add("@timeStamp", OdbcType.DateTime);
            // Uses the same ten value parameters as azo. The eleventh parameter, realizedgain_id,
            // is added last because the WHERE marker comes after the SET list.
            this.azp.CommandText = "UPDATE realizedgain SET transactionNo=?, date=?, customerId=?, name=?, telephone=?, handPhone=?, refNo=?, deleted=?, exchangeRate=?, timeStamp=? WHERE (realizedgain_id = ?)";
            this.azp.Parameters.Add("@transactionNo", OdbcType.NVarChar, 15);
            this.azp.Parameters.Add("@date", OdbcType.DateTime);
            this.azp.Parameters.Add("@customerId", OdbcType.NVarChar, 10);
            this.azp.Parameters.Add("@name", OdbcType.NVarChar, 40);
            this.azp.Parameters.Add("@telephone", OdbcType.NVarChar, 15);
            this.azp.Parameters.Add("@handPhone", OdbcType.NVarChar, 15);
            this.azp.Parameters.Add("@refNo", OdbcType.NVarChar, 15);
            this.azp.Parameters.Add("@deleted", OdbcType.Bit);
            this.azp.Parameters.Add("@exchangeRate", OdbcType.Double);
            this.azp.Parameters.Add("@timeStamp", OdbcType.DateTime);
            this.azp.Parameters.Add("@realizedgain_id", OdbcType.Int);
            // The only parameter is the row id matched by the WHERE clause.
            this.azn.CommandText = "DELETE FROM realizedgain WHERE (realizedgain_id = ?)";
            this.azn.Parameters.Add("@realizedgain_id", OdbcType.Int);
            this.azs.CommandText = "INSERT INTO realized_gain_sub (name, transactionNo, date, refNo) VALUES(?,?,?,?)";
            this.azs.Parameters.Add("@name", OdbcType.NVarChar, 40);
            this.azs.Parameters.Add("@transactionNo", OdbcType.NVarChar, 15);
            this.azs.Parameters.Add("@date", OdbcType.DateTime);
            this.azs.Parameters.Add("@refNo", OdbcType.NVarChar, 15);
            // The table and its columns are named from FrmMain.pszCtrlPans. A value T gives table
            // [T] with columns [TPAC], [TPOS] and [T_id]. The first bound value is subtracted from
            // the PAC column and the second is added to the POS column, for the row whose id
            // matches the third value.
            this.azr.CommandText = "UPDATE [" + FrmMain.pszCtrlPans + "] SET [" + FrmMain.pszCtrlPans + "PAC] = [" + FrmMain.pszCtrlPans + "PAC] - ?, [" + FrmMain.pszCtrlPans + "POS] = [" + FrmMain.pszCtrlPans + "POS] + ? WHERE ([" + FrmMain.pszCtrlPans + "_id] = ?)";
            // These two parameters are bound by position. The first feeds the PAC subtraction and
            // the second feeds the POS addition.
            this.azr.Parameters.Add("@POS", OdbcType.Double);
            this.azr.Parameters.Add("@POS", OdbcType.Double);
            this.azr.Parameters.Add("@realizedgain_id", OdbcType.Int);
        }

        /// <summary>
        /// Runs whenever BackColor changes and uses that event as the signal to carry out the
        /// command held in FrmMain.pToolBar. It sets bcb first, before any early return.
        /// </summary>
        private void FrmSalesInvoice_BackColorChanged(object SaveRecord, EventArgs WriteNewHeader)
        {
            this.bcb = true;
            // Only a call that finds bbv true does any work. The call that finds it false just
            // sets it true and returns. Setting BackColor back to bbe further down can raise this
            // event again. At that point bbv is already false, so the nested call only sets the
            // flag again and does not repeat the command.
            if (!this.bbv)
            {
                this.bbv = true;
                return;
            }
            this.bbv = false;
            this.bce = false;
            this.BackColor = this.bbe;
            // Clears the error marks left on controls by an earlier failed save.
            this.axq.Clear();
            // For navigation and save commands, the form goes back to the first tab, brm is
            // reloaded from bdo and brm gets focus before the command runs.
            if ((FrmMain.pToolBar == LorveNiaEnum.TableMovementText.MoveFirst) || (FrmMain.pToolBar == LorveNiaEnum.TableMovementText.MovePrevious) || (FrmMain.pToolBar == LorveNiaEnum.TableMovementText.MoveNext) || (FrmMain.pToolBar == LorveNiaEnum.TableMovementText.MoveLast) || (FrmMain.pToolBar == LorveNiaEnum.TableMovementText.RecordSave))
            {
                this.bgb.SelectedIndex = 0;
                this.brm.Text = this.bdo;
                this.brm.Select();
            }
            switch (FrmMain.pToolBar)
            {
                case LorveNiaEnum.TableMovementText.MoveFirst:
                    // Each navigation command calls ConfirmSave first, so any pending edit is
                    // handled before the position moves. The new position is then set on the bgr
                    // binding.
                    this.ConfirmSave();
                    this.BindingContext[this.bgr].Position = 0;
                    return;

                case LorveNiaEnum.TableMovementText.MovePrevious:
                    this.ConfirmSave();
                    this.BindingContext[this.bgr].Position = this.BindingContext[this.bgr].Position - 1;
                    return;

                case LorveNiaEnum.TableMovementText.MoveNext:
                    this.ConfirmSave();
                    this.BindingContext[this.bgr].Position = this.BindingContext[this.bgr].Position + 1;
                    return;

                case LorveNiaEnum.TableMovementText.MoveLast:
                    this.ConfirmSave();
                    // With an empty bgr, Count - 1 is -1.
                    this.BindingContext[this.bgr].Position = this.BindingContext[this.bgr].Count - 1;
                    return;

                case LorveNiaEnum.TableMovementText.RecordAdd:
                    this.ConfirmSave();
                    // bcr keeps the position from before the bbg edit is ended. bcs, set after
                    // that edit ends, records the position NewRecord starts from.
                    this.bcr = this.BindingContext[this.bgr].Position;
                    try
                    {
                        this.BindingContext[this.bbg].EndCurrentEdit();
                    }
                    catch (Exception exception1)
                    {
                        Exception exception = exception1;
                        // If ending the bbg edit throws, the message is shown and no new record is
                        // started.
                        MessageBox.Show(exception.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        return;
                    }
                    this.bcs = this.BindingContext[this.bgr].Position;
                    this.NewRecord();
                    return;

                case LorveNiaEnum.TableMovementText.RecordRestore:
                    this.bwd();
                    return;

                case LorveNiaEnum.TableMovementText.RecordSave:
                    // A save with an empty brm number does nothing.
                    if (string.IsNullOrEmpty(this.brm.Text))
                    {
                        return;
                    }
                    this.bcd = false;
                    // Saving from the second tab moves back to the first tab before SaveRecord
                    // runs.
                    if (this.bgb.SelectedIndex == 1)
                    {
                        this.bgb.SelectedIndex = 0;
                    }
                    Cursor.Current = Cursors.WaitCursor;
                    this.SaveRecord();
                    Cursor.Current = Cursors.Default;
                    return;

                case LorveNiaEnum.TableMovementText.RecordDelete:
                    // Deleting is ignored while the second tab is shown.
                    if (this.bgb.SelectedIndex == 1)
                    {
                        return;
                    }
                    // Deleting is allowed only when bcw is 1 or 2, or when bcy is non-zero. In
                    // every other case the "cannot delete" message below is shown.
                    if ((this.bcw == 1) || (this.bcw == 2) || (this.bcy != 0))
                    {
                        // Which confirmation is asked depends on whether brm has focus.
                        if (this.brm.Focused)
                        {
                            this.bel = this.bbq.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_set_transactions);
                        }
                        else
                        {
                            this.bel = this.bbq.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_record);
                        }
                        if (this.bel != DialogResult.Yes)
                        {
                            return;
                        }
                        // bcy chooses what is deleted: 0 the whole record, 2 a sales line, 3 an
                        // extra line, 4 a stock line. Any other value, such as 1, gets a
                        // confirmation but deletes nothing.
                        switch (this.bcy)
                        {
                            case 0:
                                this.DeleteCurrentRecord();
                                break;

                            case 2:
                                this.RemoveSalesLine();
                                break;

                            case 3:
                                this.RemoveExtraLine();
                                break;

                            case 4:
                                this.RemoveStockLine();
                                break;
                        }
                        return;
                    }
                    this.bbq.SendMessageBox(LorveNiaEnum.ErrorMessage.Can_not_delete_in_this_module);
                    return;

                case LorveNiaEnum.TableMovementText.RecurringSave:
                    if (string.IsNullOrEmpty(this.brm.Text))
                    {
                        return;
                    }
                    this.SaveRecurringEntry();
                    return;

                case LorveNiaEnum.TableMovementText.RecurringUse:
                    // A recurring entry can be loaded only while bbu is true, which NewRecord
                    // sets. An existing record cannot take one.
                    if (string.IsNullOrEmpty(this.brm.Text) || !this.bbu)
                    {
                        return;
                    }
                    this.LoadRecurringEntry();
                    return;

                case LorveNiaEnum.TableMovementText.Print:
                    // bcj is true for Print and false for Preview, so later report code can tell
                    // the two apart.
                    this.bcj = true;
                    // On the tab named "bjs", the grid brx is printed directly. Otherwise a report
                    // is chosen from bin, and byh runs only if bgr holds at least one row.
                    if (this.bgb.SelectedTab.Name == "bjs")
                    {
                        this.brx.Print();
                        return;
                    }
                    FrmMain.ShowMessageBoxRep(this, this.bin);
                    if (this.bgr.Count > 0)
                    {
                        this.byh();
                    }
                    return;

                case LorveNiaEnum.TableMovementText.Preview:
                    this.bcj = false;
                    if (this.bgb.SelectedTab.Name == "bjs")
                    {
                        this.brx.ShowPrintPreview();
                        return;
                    }
                    FrmMain.ShowMessageBoxRep(this, this.bin);
                    if (this.bgr.Count > 0)
                    {
                        this.byh();
                    }
                    return;

                case LorveNiaEnum.TableMovementText.ReportEdit:
                    // Report editing works only on the first tab and only with a report selected
                    // in bin.
                    if ((this.bgb.SelectedIndex != 0) || (this.bin.SelectedIndex == -1))
                    {
                        return;
                    }
                    // When bcw is 2, the report type bej is looked up with the "Invoice" key
                    // before the designer opens.
                    if (this.bcw == 2)
                    {
                        this.bej = FrmMain.GetReportType(this.beo, this.bin, "Invoice");
                    }
                    this.OpenReportDesigner();
                    return;

                case LorveNiaEnum.TableMovementText.ReportDelete:
                    // Deleting a report needs at least two entries in bin. With one entry or none,
                    // nothing is deleted.
                    if ((this.bgb.SelectedIndex != 0) || (this.bin.Items.Count <= 1))
                    {
                        return;
                    }
                    this.bel = this.bbq.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_report);
                    if (this.bel != DialogResult.Yes)
                    {
                        return;
                    }
                    if (this.bcw == 2)
                    {
                        this.bej = FrmMain.GetReportType(this.beo, this.bin, "Invoice");
                    }
                    this.bbq.DeleteReport(this.bem, this.ben, this.bin);
                    return;

                case LorveNiaEnum.TableMovementText.Excel:
                    FrmMain.ShowExcel(this.brq.Text, this.brx, this);
                    return;

                case LorveNiaEnum.TableMovementText.Attach:
                    // The worksheet dialog gets the brm number with the "Job" key, and the using
                    // block disposes of it after it closes.
                    using (FrmWorkSheet sheet1 = new FrmWorkSheet())
                    {
                        sheet1.LoadData(this.brm.Text, "Job", false);
                        sheet1.ShowDialog(this);
                    }
                    return;

                // RecordEdit, Clear and any other command do nothing here.
                case LorveNiaEnum.TableMovementText.RecordEdit:
                    return;

                case LorveNiaEnum.TableMovementText.Clear:
                    return;

                default:
                    return;
            }
        }

        /// <summary>
        /// Puts the current record into edit mode, or deals with the case where there are no
        /// records. Nothing happens while buj is true.
        /// </summary>
        private void EditRecord()
        {
            if (this.buj)
            {
                return;
            }
            int num1 = this.bgr.Count;
            // With records present, bbt marks edit mode and bcs stores the position. The toolbar
            // keeps Delete and Recurring only on the first tab. Other tabs keep just Save and
            // Restore.
            if (num1 != 0)
            {
                this.bcd = false;
                this.bbt = true;
                this.bcs = this.BindingContext[this.bgr].Position;
                if (this.bgb.SelectedIndex == 0)
                {
                    this.RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDeleteRecur);
                }
                else
                {
                    this.RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
                }
                return;
            }
            // When bcw is 3 and there are no records, this returns without showing any message.
            if (this.bcw == 3)
            {
                return;
            }
            this.bbq.SendMessageBox(LorveNiaEnum.ErrorMessage.No_record_found);
            // After the "no record" message the user is asked whether to add a record. Yes starts
            // NewRecord. Any other answer calls bwd.
            DialogResult result1 = this.bbq.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_add_new);
            if (result1 == DialogResult.Yes)
            {
                this.NewRecord();
                return;
            }
            this.bwd();
        }

        /// <summary>
        /// Adds a blank row to bgr and resets the form for a new document. bbu set to true is how
        /// SaveRecord and the toolbar handler know the record is new.
        /// </summary>
        private void NewRecord()
        {
            this.cct(true);
            this.bbu = true;
            // bdl starts at 1.0. SaveRecord calls byf only when bdl is not 1.0, and it blocks a
            // save with a shiftedFrom value while bdl is 1.0.
            this.bdl = 1.0;
            // bbz is true only while these controls are being reset, and it is cleared again
            // before the new row is added.
            this.bbz = true;
            this.bcb = false;
            this.bja.Checked = false;
            this.brm.Select();
            // When bcw is 2 or 5, boc is enabled and bjk is shown so those values can be entered
            // for the new document.
            if ((this.bcw == 2) || (this.bcw == 5))
            {
                this.boc.Enabled = true;
                this.bjk.Visible = true;
            }
            this.bbz = false;
            this.bcd = true;
            this.bdq = string.Empty;
            // AddNew runs before the number is fetched and written to brm, so the number goes into
            // the new current row.
            this.BindingContext[this.bgr].AddNew();
            // Numbering source: bcw 5 uses the "Job" series. Department numbering uses
            // FrmMain.pszDepartmentNo with "Invoice". Otherwise GetNewNumberLo(0) is used.
            if (this.bcw == 5)
            {
                this.bei = this.bbq.GetNewNumberDep("Job", "Job");
            }
            else if (FrmMain.pbDepartmentNo)
            {
                this.bei = this.bbq.GetNewNumberDep(FrmMain.pszDepartmentNo, "Invoice");
            }
            else
            {
                this.bei = this.bbq.GetNewNumberLo(0);
            }
            this.brm.ResetText();
            this.brm.Text = this.bei;
            this.brm.Select();
            this.biy.Items.Clear();
            this.checkBox1.Checked = FrmMain.pbExclusive;
            this.bgx.Checked = FrmMain.pbTaxOnTotal;
            this.bij.Value = FrmMain.pdDate;
            this.bik.Value = FrmMain.pdDate;
            this.bkp.Value = FrmMain.pdDate;
            this.bko.Value = FrmMain.pdDate;
            this.bme.SelectedTabPageIndex = 0;
            // The detail tables in bgv are cleared so no lines from the last record carry over.
            this.bgv.SalesDetail.Clear();
            this.bgv.InventorySerial.Clear();
            this.bgv.InventorySerialQDetail.Clear();
            this.bgv.InventoryCS.Clear();
            // The four total boxes show 0 in "f2" format, which is "0.00".
            int num1 = 0;
            this.bmd.Text = num1.ToString("f2");
            this.bma.Text = num1.ToString("f2");
            this.bmc.Text = num1.ToString("f2");
            this.bmb.Text = num1.ToString("f2");
            this.RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDeleteRecur);
        }

        /// <summary>
        /// Validates and stores the current record. Each check that fails shows a message, marks
        /// the control through axq and returns before anything is written. Only after all checks
        /// pass does it open the transaction and write.
        /// </summary>
        private void SaveRecord()
        {
            // The grid editor is closed and the row committed, and bgq's filter is cleared so all
            // rows are seen before the binding edit ends.
            this.bmg.CloseEditor();
            this.bmg.UpdateCurrentRow();
            this.bgq.RowFilter = "";
            this.BindingContext[this.bgr].EndCurrentEdit();
            // For a new record, cfa must pass before anything else is checked.
            if ((this.bbu && !this.cfa()))
            {
                return;
            }
            this.bcb = false;
            // bca is set here and guards every write step below. Once it is false, later steps are
            // skipped and no commit happens.
            this.bca = true;
            // text2 keeps the bgk text as it was at the start of the save. It is used in the
            // description, stock and detail writes below.
            string text2 = this.bgk.Text;
            this.bcd = false;
            string text3;
            int num1;
            // Every comboBox12 choice except index 0 and index 6 requires a selection in bjb.
            if ((this.comboBox12.SelectedIndex != 0) && (this.comboBox12.SelectedIndex != 6) && (this.bjb.SelectedIndex == -1))
            {
                text3 = FrmMain.GetWord(0xf835);
                this.axq.SetError(this.bjb, text3);
                MessageBox.Show(text3, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }
            // When bhg has entries but none is selected, department_id is filled from bdw.
            if ((this.bhg.SelectedIndex == -1) && (this.bhg.Items.Count > 0))
            {
                this.bgr[this.BindingContext[this.bgr].Position]["department_id"] = this.bdw;
                this.bgr[this.BindingContext[this.bgr].Position].EndEdit();
            }
            if (this.bjb.Enabled && (this.bjb.SelectedIndex == -1) && (this.bjb.Items.Count > 0))
            {
                this.bjb.SelectedIndex = 0;
            }
            // An empty Location_id is filled from the department number when department numbering
            // is on, and from FrmMain.pszLocation otherwise.
            if (string.IsNullOrEmpty(this.bgr[this.BindingContext[this.bgr].Position]["Location_id"].ToString()))
            {
                if (FrmMain.pbDepartmentNo)
                {
                    this.bgr[this.BindingContext[this.bgr].Position]["Location_id"] = FrmMain.pszDepartmentNo;
                }
                else
                {
                    this.bgr[this.BindingContext[this.bgr].Position]["Location_id"] = FrmMain.pszLocation;
                }
                this.bgr[this.BindingContext[this.bgr].Position].EndEdit();
            }
            this.bye();
            // num1 is the current bgr position. All row reads and writes below use it.
            num1 = this.BindingContext[this.bgr].Position;
            // A record with a shiftedFrom value cannot be saved while bdl is still 1.0.
            if (!string.IsNullOrEmpty(this.bgr[num1]["shiftedFrom"].ToString()) && (this.bdl == 1.0))
            {
                text3 = FrmMain.GetWord(0xf83e);
                this.axq.SetError(this.bpr, text3);
                MessageBox.Show(text3, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                this.bpr.Focus();
                return;
            }
            if (this.bbu)
            {
                FrmMain.ShowMessageBox(this, this.bja.Text);
            }
            this.bdr = this.bgr[num1]["customerId"].ToString();
            // A new record must have an entry chosen in boc.
            if ((this.boc.ItemIndex == -1) && this.bbu)
            {
                text3 = FrmMain.GetWord(0xf82f);
                this.axq.SetError(this.boc, text3);
                MessageBox.Show(text3, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                this.boc.Focus();
                return;
            }
            // The "|" operator does not short-circuit, so whenever bda is above zero cbs is called
            // even when bcz is negative. The save stops if cbs fails or bcz is below zero.
            if ((this.bda > 0.0) && (!this.cbs() | (this.bcz < 0.0)))
            {
                text3 = FrmMain.GetWord(0xf825);
                this.axq.SetError(this.bkx, text3);
                MessageBox.Show(text3, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                this.bkx.Focus();
                return;
            }
            // With bja checked, bgk text is required when bcw is 2, 3 or 5, with a different
            // message for 3. Other bcw values are not checked here.
            if (this.bja.Checked && string.IsNullOrEmpty(this.bgk.Text))
            {
                if ((this.bcw == 2) || (this.bcw == 5))
                {
                    text3 = FrmMain.GetWord(0xf7e6);
                    this.axq.SetError(this.bgk, text3);
                    MessageBox.Show(text3, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    return;
                }
                if (this.bcw == 3)
                {
                    text3 = FrmMain.GetWord(0xf7e2);
                    this.axq.SetError(this.bgk, text3);
                    MessageBox.Show(text3, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    return;
                }
            }
            // A typed bgk number is checked against existing ones: kind 5 for bcw 2 or 5, kind 6
            // for bcw 3. If it is unused, it is stored as the last "Invoice" or "Quotation"
            // number. This happens before the later checks and before the transaction begins.
            if (this.bgk.Text.Length > 0)
            {
                if ((this.bcw == 2) || (this.bcw == 5))
                {
                    if (!this.bbq.CheckExisting(5, this.bgk.Text))
                    {
                        if (FrmMain.pbDepartmentNo)
                        {
                            this.bbq.SaveLastNumberDep(FrmMain.pszDepartmentNo, "Invoice", this.bgk.Text);
                        }
                        else
                        {
                            this.bbq.SaveLastNumber("Invoice", this.bgk.Text);
                        }
                    }
                    else
                    {
                        text3 = FrmMain.GetWord(0xe0f8);
                        this.axq.SetError(this.bgk, text3);
                        MessageBox.Show(text3, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        return;
                    }
                }
                else if (this.bcw == 3)
                {
                    if (!this.bbq.CheckExisting(6, this.bgk.Text))
                    {
                        if (FrmMain.pbDepartmentNo)
                        {
                            this.bbq.SaveLastNumberDep(FrmMain.pszDepartmentNo, "Quotation", this.bgk.Text);
                        }
                        else
                        {
                            this.bbq.SaveLastNumber("Quotation", this.bgk.Text);
                        }
                    }
                    else
                    {
                        text3 = FrmMain.GetWord(0xf7f0);
                        this.axq.SetError(this.bgk, text3);
                        MessageBox.Show(text3, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        return;
                    }
                }
            }
            bool paidOnly = false;
            // Shortcut when bcz is 0. bbg is filtered only to count Batch_No rows, and the filter
            // is then cleared.
            if (this.bcz == 0.0)
            {
                this.bbg.RowFilter = "Description='Description' AND Names='Batch_No'";
                int num2 = this.bbg.Count;
                this.bbg.RowFilter = "";
                // The shortcut needs no Batch_No rows, bda equal to 0, and FrmMain.pdDate later
                // than bik's date. For example, pdDate on the 10th and bik on the 5th gives
                // Compare > 0. The itemsales rows are then marked paid with bik's date, and the
                // full save below is skipped.
                if (((num2 == 0) && (this.bda == 0.0)) && (DateTime.Compare(FrmMain.pdDate, this.bik.Value) > 0))
                {
                    if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                    {
                        FrmMain.ConnectionStd.Open();
                    }
                    OdbcCommand command1 = new OdbcCommand();
                    command1.CommandText = "UPDATE itemsales SET date = ?, paid = 1 WHERE (deleted = 0) AND (transactionNo = ?)";
                    command1.Connection = FrmMain.ConnectionStd;
                    command1.Parameters.Add("@date", OdbcType.DateTime, 0);
                    command1.Parameters["@date"].Value = this.bik.Value.Date;
                    command1.Parameters.Add("@transactionNo", OdbcType.NVarChar, 15).Value = this.brm.Text;
                    try
                    {
                        // An error in this update is shown but does not stop the save. bja is
                        // still checked and paidOnly is still set after it.
                        command1.ExecuteNonQuery();
                    }
                    catch (Exception exception1)
                    {
                        Exception exception = exception1;
                        MessageBox.Show(exception.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                    this.bja.Checked = true;
                    paidOnly = true;
                }
            }
            if (!paidOnly)
            {
                // With ledger updating on, bko's date must fall in an account period. A result of
                // 0 blocks the save only when bcw is 2.
                if (FrmMain.pbIsUpdateAC)
                {
                    this.bcx = FrmMain.GetAccountPeriod(this.bko.Value);
                    if ((this.bcx == 0) && (this.bcw == 2))
                    {
                        text3 = FrmMain.GetWord(0xf82e);
                        this.axq.SetError(this.bko, text3);
                        MessageBox.Show(text3, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        return;
                    }
                }
                if (!this.CheckPaymentType())
                {
                    return;
                }
                if (!this.CheckItemNumbers())
                {
                    return;
                }
                // When bcw is 1, cbd and the four checks tied to bja are skipped.
                if (this.bcw != 1)
                {
                    if (!this.cbd())
                    {
                        return;
                    }
                    if ((this.bja.Checked && !this.cbe()))
                    {
                        return;
                    }
                    if ((this.bja.Checked && !this.bzp()))
                    {
                        return;
                    }
                    if ((this.bja.Checked && !this.cec()))
                    {
                        return;
                    }
                    if ((this.bja.Checked && !this.cba()))
                    {
                        return;
                    }
                }
                // A failed CheckCreditLimit check stops the save only for a posted record and only when
                // over-credit is not allowed.
                if ((!this.CheckCreditLimit() && this.bja.Checked) && !FrmMain.pbIsOverCredit)
                {
                    return;
                }
                this.BindingContext[this.bgr].EndCurrentEdit();
                // The grid is detached from the detail view while rows are written, and reattached
                // after the save or when CheckPaymentTypeTotal fails.
                this.bmf.DataSource = null;
                this.BindingContext[this.bbg].EndCurrentEdit();
                if (this.bja.Checked)
                {
                    this.FillOrderQuantities();
                }
                // The totals computed on the form are copied into the header row before it is
                // written.
                this.bgr[num1]["statusAmount"] = this.bdd;
                this.bgr[num1]["balanceAmount"] = this.bcz;
                this.bgr[num1]["salesAmount"] = this.bde;
                // homeCurrencyAmount is the sum of bdg and bdh. For example, 100 and 7 give 107.
                this.bgr[num1]["homeCurrencyAmount"] = this.bdg + this.bdh;
                this.bgr[num1]["deliveryDate"] = this.brn.Value.Date;
                this.bgr[num1]["dueDate"] = this.bro.Value.Date;
                // In department mode, a user who is not a supervisor gets their own employee id on
                // a record that has none.
                if ((FrmMain.pbDepartmentNo && !FrmMain.pbIsSupervisor) && string.IsNullOrEmpty(this.bgr[num1]["employee_id"].ToString()))
                {
                    this.bgr[num1]["employee_id"] = FrmMain.psEmployee_id;
                }
                this.bgr[num1].EndEdit();
                this.bdc = this.bcz;
                // byf runs only when bdl has been changed from the 1.0 set by NewRecord.
                if (this.bdl != 1.0)
                {
                    this.byf();
                }
                if (!this.CheckPaymentTypeTotal())
                {
                    this.bmf.DataSource = this.bbg;
                    text3 = FrmMain.GetWord(0xf825);
                    this.axq.SetError(this.bjp, text3);
                    MessageBox.Show(text3, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    return;
                }
                if ((this.bja.Checked && FrmMain.pbIsUpdateAC) && !this.cfv())
                {
                    return;
                }
                // The time stamp is fetched once, before any write, and is stored in the row only
                // after a successful commit.
                FrmMain.pdTimeStamp = this.bbq.GetTimeStamp();
                if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                {
                    FrmMain.ConnectionStd.Open();
                }
                this.bbh = (DataRowView) this.BindingContext[this.bgr].Current;
                // The bax update runs before the transaction starts, so it is not part of it. Any
                // exception it throws is ignored.
                if (!string.IsNullOrEmpty(this.bbh["employee_id"].ToString()))
                {
                    this.bax.Parameters["@Sales_Id"].Value = this.bbh["Sales_Id"];
                    this.bax.Parameters["@employee_id"].Value = this.bbh["employee_id"];
                    try
                    {
                        this.bax.ExecuteNonQuery();
                    }
                    catch
                    {
                    }
                }
                // All writes from here on share FrmMain.pTransaction. Each command is given the
                // transaction before it runs.
                FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(IsolationLevel.ReadCommitted);
                // A new row is inserted through WriteNewHeader and an existing one updated through WriteHeaderUpdate, each
                // with its commands enlisted first.
                if (this.bbu)
                {
                    this.ayk.Transaction = FrmMain.pTransaction;
                    this.azg.Transaction = FrmMain.pTransaction;
                    this.WriteNewHeader();
                }
                else
                {
                    this.ayl.Transaction = FrmMain.pTransaction;
                    this.WriteHeaderUpdate();
                }
                // These three steps run for every bcw value. Each one checks bca again because the
                // step before it may have cleared it.
                if (this.bca)
                {
                    this.UpdateInventorySerials();
                }
                if (this.bca)
                {
                    this.WriteStockLines(text2, this.brm.Text, this.bik.Value.Date, "sales");
                }
                if (this.bca)
                {
                    this.SaveAllocationRows();
                }
                // bcw chooses the detail steps: 1 calls bvr. 2 and 5 run the full chain when bja
                // is checked. 3 writes sales details or invoice details. Any other value gets only
                // the shared steps above.
                switch (this.bcw)
                {
                    case 1:
                        if (this.bca)
                        {
                            this.bvr();
                        }
                        break;

                    case 2:
                        if (this.bca)
                        {
                            if (this.bja.Checked)
                            {
                                // text2 goes before or after the bjo description depending on
                                // pbIsNoDescription. For example, "Sale" with "INV1" becomes "INV1
                                // Sale" or "Sale INV1".
                                if (FrmMain.pbIsNoDescription)
                                {
                                    this.bjo.Text = text2 + " " + this.bjo.Text;
                                }
                                else
                                {
                                    this.bjo.Text = this.bjo.Text + " " + text2;
                                }
                                FrmMain.StringDateOnly(this.bij.Value);
                                this.beh = text2;
                                this.bvy();
                                if (this.bca)
                                {
                                    this.cbc();
                                }
                                if (this.bca)
                                {
                                    this.WriteBackOrderDetails();
                                }
                                if (this.bca)
                                {
                                    this.WriteSalesDetails(text2);
                                }
                                if (this.bca)
                                {
                                    this.azi.Transaction = FrmMain.pTransaction;
                                    this.WriteCustomerTransaction(text2, this.bdr, this.bgr[num1]["Sales_Id"].ToString(), num1);
                                }
                                this.ayw.Transaction = FrmMain.pTransaction;
                                // cal runs only when comboBox12 is past its first entry.
                                if ((this.comboBox12.SelectedIndex > 0) && this.bca)
                                {
                                    this.cal();
                                }
                                if (this.bca && FrmMain.pbIsUpdateAC)
                                {
                                    this.PostToLedger();
                                }
                                if (this.bca)
                                {
                                    this.can(this.bcz, this.bdr);
                                }
                                // WriteBankDetails runs only when bda is above zero.
                                if ((this.bda > 0.0) && this.bca)
                                {
                                    this.WriteBankDetails();
                                }
                                if (this.bca)
                                {
                                    this.bwa();
                                }
                            }
                            else if (this.bbu)
                            {
                                this.bvr();
                            }
                            else if (this.bbu == false)
                            {
                                this.WriteInvoiceDetails();
                            }
                            // cfz is called with the bja state and the brm number only when bsz
                            // has rows.
                            if (this.bca && (this.bsz.Count > 0))
                            {
                                this.cfz(this.bja.Checked, this.brm.Text);
                            }
                        }
                        break;

                    case 3:
                        // For bcw 3, bvy and WriteInvoiceDetails are not checked against bca
                        // before they run.
                        if (this.bja.Checked)
                        {
                            this.bvy();
                            if (this.bca)
                            {
                                this.cbc();
                            }
                            if (this.bca)
                            {
                                this.WriteBackOrderDetails();
                            }
                            if (this.bca)
                            {
                                this.WriteSalesDetails(text2);
                            }
                            if (this.bca)
                            {
                                this.bwa();
                            }
                        }
                        else
                        {
                            this.WriteInvoiceDetails();
                        }
                        break;

                    case 5:
                        if (this.bca)
                        {
                            if (this.bja.Checked)
                            {
                                if (FrmMain.pbIsNoDescription)
                                {
                                    // This branch takes the bgk text as it is now rather than
                                    // text2. It also runs bwa before cbc, the reverse of the bcw 2
                                    // order.
                                    this.bjo.Text = this.bgk.Text + " " + this.bjo.Text;
                                }
                                else
                                {
                                    this.bjo.Text = this.bjo.Text + " " + this.bgk.Text;
                                }
                                FrmMain.StringDateOnly(this.bij.Value);
                                this.beh = text2;
                                this.bvy();
                                if (this.bca)
                                {
                                    this.bwa();
                                }
                                if (this.bca)
                                {
                                    this.cbc();
                                }
                                if (this.bca)
                                {
                                    this.WriteBackOrderDetails();
                                }
                                if (this.bca)
                                {
                                    this.WriteSalesDetails(text2);
                                }
                                if (this.bca)
                                {
                                    this.azi.Transaction = FrmMain.pTransaction;
                                    this.WriteCustomerTransaction(text2, this.bdr, this.bgr[num1]["Sales_Id"].ToString(), num1);
                                }
                                this.ayw.Transaction = FrmMain.pTransaction;
                                if (this.bca && FrmMain.pbIsUpdateAC)
                                {
                                    this.PostToLedger();
                                }
                            }
                            else
                            {
                                this.bvr();
                            }
                        }
                        break;
                }
                // The commit happens only while bca is still true. The saved time stamp is written
                // to the row only after Commit returns.
                if (this.bca)
                {
                    try
                    {
                        FrmMain.pTransaction.Commit();
                        this.bgr[num1]["timeStamp"] = FrmMain.pdTimeStamp;
                        this.bgr[num1].EndEdit();
                    }
                    catch (Exception exception2)
                    {
                        Exception exception = exception2;
                        // When the commit fails, cau reports the message, and an existing record
                        // is restored through bwd.
                        this.cau(exception.Message);
                        if (!this.bbu)
                        {
                            this.bwd();
                        }
                    }
                }
                else if (!this.bbu)
                {
                    this.bwd();
                }
                this.bmf.DataSource = this.bbg;
            }
            // The connection is closed on both the full path and the paid-only path.
            FrmMain.ConnectionStd.Close();
            if (this.bca)
            {
                // flag1 remembers whether the record was new before bbu is reset, so bwe can run
                // for new records after reloading.
                bool flag1 = this.bbu;
                this.bbu = false;
                this.bbt = false;
                this.bcg = false;
                this.bce = false;
                this.bcf = false;
                // With bja checked, the saved row is removed from the bgr binding. Any error from
                // removing it is ignored.
                if (this.bja.Checked)
                {
                    int num3 = 0;
                    num3 = this.BindingContext[this.bgr].Position;
                    try
                    {
                        this.BindingContext[this.bgr].RemoveAt(num3);
                    }
                    catch
                    {
                    }
                }
                // AcceptChanges stops the row edits and removals above from counting as pending
                // changes.
                this.bgr.Table.AcceptChanges();
                // If no rows are left, the detail table, totals and brm text are cleared and the
                // form is disabled. Otherwise the record is reloaded by its brm number.
                if (this.bgr.Count == 0)
                {
                    try
                    {
                        this.bbg.Table.Clear();
                    }
                    catch
                    {
                    }
                    this.ClearTotals();
                    this.bdo = "";
                    this.cct(false);
                    this.bja.Checked = false;
                }
                else
                {
                    this.LoadRecord(this.brm.Text);
                    if (flag1)
                    {
                        this.bwe();
                    }
                }
                // The mode flags are reset once more after reloading, and bcb is set.
                this.bbu = false;
                this.bbt = false;
                this.bcd = false;
                this.bce = false;
                this.bcf = false;
                this.bcg = false;
                this.bcb = true;
                // Only bcw 2 locks boc again, even though NewRecord enables it for both bcw 2 and 5.
                if (this.bcw == 2)
                {
                    this.boc.Enabled = false;
                    this.bjk.Visible = false;
                }
                // The toolbar goes back to the bbd state. SendKeys.Flush handles any queued
                // keystrokes before focus returns to brm.
                this.RefreshToolbar(this.bbd);
                SendKeys.Flush();
                this.brm.Select();
            }
        }
    }
}
