/*
 * Runs the toolbar commands of this purchase order window, together with the add and save work
 * those commands start. FrmGeneralForm_ToolBarButtonClick reads FrmMain.pToolBar and then moves
 * the adzz binding position, starts a new row, restores, saves, deletes, prints or previews, edits
 * or deletes a report, exports to Excel or opens the attachment sheet. Adding goes through
 * CmdAdd_Procedure, which clears the detail tables, appends a row to adzz and gives it a new
 * number. Saving goes through CmdSave_AddProcedure, which validates, writes totals into the
 * current adzz row and runs every database write in one ReadCommitted transaction on
 * FrmMain.ConnectionStd, with CmdSave_InsertMasterProcedure inserting new rows. The flags
 * isAdding, isChanged, isEditing, adwe and adwg are shared with the rest of the partial class.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraTab;

namespace LorveNia
{
    public partial class FrmPurchaseOrderRG1C : MDIForm
    {

        #region Event Handler

        /// <summary>
        /// A command runs only when advz is already true. If advz is false, the call only sets it
        /// to true and returns, so nothing happens until the next call. Once past that check, advz
        /// is reset to false. Before any command runs, adwi is cleared, BackColor is restored from
        /// advl and every error mark set through adsy is removed.
        /// </summary>
        private void FrmGeneralForm_ToolBarButtonClick(object sender, EventArgs e)
        {
            if (this.advz == false)
            {
                this.advz = true;
                return;
            }

            this.advz = false;
            this.adwi = false;
            this.BackColor = this.advl;
            this.adsy.Clear();
            // Moves and saves first bring adzu back to its first tab, then refill aene from adxt
            // and focus it, so the action always starts from the header page.
            if ((FrmMain.pToolBar == LorveNiaEnum.TableMovementText.MoveFirst) | (FrmMain.pToolBar == LorveNiaEnum.TableMovementText.MovePrevious) | (FrmMain.pToolBar == LorveNiaEnum.TableMovementText.MoveNext) | (FrmMain.pToolBar == LorveNiaEnum.TableMovementText.MoveLast) | (FrmMain.pToolBar == LorveNiaEnum.TableMovementText.RecordSave))
            {
                this.adzu.SelectedIndex = 0;
                this.aene.Text = this.adxt;
                this.aene.Select();
            }

            switch (FrmMain.pToolBar)
            {
                case LorveNiaEnum.TableMovementText.MoveFirst:
                    // AskSaveChanges runs before each move so pending edits are dealt with while
                    // the old row is still current.
                    AskSaveChanges();
                    this.BindingContext[this.adzz].Position = 0;
                    break;

                case LorveNiaEnum.TableMovementText.MovePrevious:
                    AskSaveChanges();
                    this.BindingContext[this.adzz].Position = this.BindingContext[this.adzz].Position - 1;
                    break;
                case LorveNiaEnum.TableMovementText.MoveNext:
                    AskSaveChanges();
                    this.BindingContext[this.adzz].Position = this.BindingContext[this.adzz].Position + 1;
                    break;
                case LorveNiaEnum.TableMovementText.MoveLast:
                    AskSaveChanges();
                    // On an empty list Count - 1 gives -1.
                    this.BindingContext[this.adzz].Position = this.BindingContext[this.adzz].Count - 1;
                    break;
                    
                case LorveNiaEnum.TableMovementText.RecordAdd:
                    AskSaveChanges();
                    try
                    {
                        // Pending edits on advn are committed first. If the commit throws, the
                        // message is shown and the add is abandoned before adwq or the row list
                        // change.
                        this.BindingContext[this.advn].EndCurrentEdit();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return; 
                    }
                    // adwq records where the binding stood just before CmdAdd_Procedure appends
                    // the new row.
                    this.adwq = this.BindingContext[this.adzz].Position;
                   
                    CmdAdd_Procedure();
                    StatusBarUpdate();
                    break;

                case LorveNiaEnum.TableMovementText.RecordRestore:
                    // Restore clears adwe, returns to the first tab and hands the rest to
                    // CancelEdit.
                    this.adwe = false;
                    if (this.adzu.SelectedIndex != 0) this.adzu.SelectedIndex = 0;
                    CancelEdit();
                    break;

                case LorveNiaEnum.TableMovementText.RecordSave:
                    // Save the record.
                    if (String.IsNullOrEmpty(this.aene.Text)) break;

                    // isChanged is cleared before the save runs, and the save itself does not set
                    // it back on a failed check.
                    this.isChanged = false;
                    if (this.adzu.SelectedIndex != 0) this.adzu.SelectedIndex = 0;

                    // The wait cursor covers the whole validation and transaction in
                    // CmdSave_AddProcedure.
                    Cursor.Current = Cursors.WaitCursor;
                    CmdSave_AddProcedure();
                    Cursor.Current = Cursors.Default;
                    break;

                case LorveNiaEnum.TableMovementText.RecordDelete:
                    // What is deleted depends on the tab. Tab 1 removes a row from aeam, but only
                    // if aeam has rows. Every other tab works on adzz and then picks a removal
                    // routine by adwu: 0 deletes the record, 2 a serial row, 3 an extra row, and
                    // any other value deletes nothing even after the user answers Yes.
                    if (this.adzu.SelectedIndex == 1)
                    {
                        // Delete the Detail Record
                        if (this.aeam.Count == 0) break;
                        this.adyk = this.advw.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_record);

                        if (this.adyk == DialogResult.Yes)
                        {
                            RemoveDetailRow();
                        }

                    }
                    else
                    {
                        // Delete the Master Record
                        if (this.adzz.Count == 0) break;
                        // The wording of the prompt changes when aene has focus: it asks about
                        // deleting the set of transactions instead of a single record.
                        if (this.aene.Focused)
                            this.adyk = this.advw.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_set_transactions);
                        else
                            this.adyk = this.advw.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_record);
                        if (this.adyk == DialogResult.Yes)
                        {
                            switch (this.adwu)
                            {
                                case 0:
                                    DeleteRecord();
                                    break;

                                case 2:
                                    RemoveSerialRow();
                                    break;

                                case 3:
                                    RemoveExtraRow();
                                    break;
                            }
                        }
                    }

                    // The status bar is refreshed whether or not anything was deleted.
                    StatusBarUpdate();

                    break;

                case LorveNiaEnum.TableMovementText.Print:
                    // adwn is true for Print and false for Preview, so ReportCombo_Update can tell
                    // the two apart. On tab 0 a report runs only when adzz has rows. On tab 2 the
                    // aejx grid prints directly. Other tabs only change adwn.
                    this.adwn = true;
                    if (this.adzu.SelectedIndex == 0)
                    {
                        if (this.adzz.Count > 0)
                            ReportCombo_Update();
                    }
                    else if (this.adzu.SelectedIndex == 2)
                    {
                        this.aejx.Print();
                    }
     
                    break;

                case LorveNiaEnum.TableMovementText.Preview:
                    this.adwn = false;
                    if (this.adzu.SelectedIndex == 0)
                    {
                        if (this.adzz.Count > 0)
                            ReportCombo_Update();
                    }
                    else if (this.adzu.SelectedIndex == 2)
                    {
                        this.aejx.ShowPrintPreview();
                    }
                   
                    break;

                case LorveNiaEnum.TableMovementText.ReportEdit:
                    // Report editing only works on the first tab and needs an entry selected in
                    // aefa.
                    if (this.adzu.SelectedIndex != 0)
                    {
                        break;
                    }

                    if (this.aefa.SelectedIndex == -1)
                    {
                        break;
                    }
                    RunReport();
                    break;

                case LorveNiaEnum.TableMovementText.ReportDelete:
                    if (this.adzu.SelectedIndex != 0)
                    {
                        break;
                    }

                    // A report can be deleted only while aefa holds more than one item, so the
                    // last entry can never be removed.
                    if (this.aefa.Items.Count <= 1)
                    {
                        break;
                    }

                    this.adyk = this.advw.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_report);
                    if (this.adyk != DialogResult.Yes)
                    {
                        break;
                    }

                    this.advw.DeleteReport(this.adyl, this.adym, this.aefa);
                    break;

                case LorveNiaEnum.TableMovementText.Excel:
                    // Exports the aejx grid, with the aejq text passed along as the first
                    // argument.
                    FrmMain.ShowExcel(this.aejq.Text, this.aejx, this);
                    break;
                case LorveNiaEnum.TableMovementText.Attach:
                    // The using block disposes the worksheet form once the modal ShowDialog
                    // returns.
                    using (FrmWorkSheet frmWorkSheet = new FrmWorkSheet())
                    {
                        frmWorkSheet.LoadData(this.aene.Text, bv.axad(96524), false);
                        frmWorkSheet.ShowDialog(this);
                    }
                    break;               
            } 
        }

        /// <summary>
        /// Nothing happens while aens is true. If adzz has rows, the detail area is enabled and the
        /// flags mark the record as being edited. If it is empty, the user is told so and asked
        /// whether to add a row: Yes goes to CmdAdd_Procedure, No goes to CancelEdit, and the
        /// toolbar is left unchanged in both cases.
        /// </summary>
        private void CmdNew_AddProcedure()
        {
            if (this.aens) return;

            if (this.adzz.Count != 0)
            {
                SetDetailEnabled(true);
                this.isChanged = false;
                this.adwe = true;
                this.isEditing = true;
            }
            else
            {
                this.advw.SendMessageBox(LorveNiaEnum.ErrorMessage.No_record_found);
                this.adyk = this.advw.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_add_new);
                if (this.adyk == DialogResult.Yes)
                {
                    CmdAdd_Procedure();
                }
                else
                {
                    CancelEdit();
                }
                return;
            }

            // The toolbar state depends on the tab: tab 0 keeps the recur button available, tab 1
            // does not, and any other tab leaves the toolbar as it is.
            if (this.adzu.SelectedIndex == 0)
            {
                RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDeleteRecur);
            }
            else if (this.adzu.SelectedIndex == 1)
            {
                RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
            }
        }

        /// <summary>
        /// adwg stays false while the new row is built and is set back to true only after the
        /// detail grid has a fresh row.
        /// </summary>
        private void CmdAdd_Procedure()
        {
            SetDetailEnabled(true);
            this.adwg = false;
            this.aefk.Checked = false;

            this.adwd = false;
            this.isChanged = true;
            this.isAdding = true;

            this.aene.Select();
            // adxl starts at 1.000. CmdSave_AddProcedure treats that value as not yet entered when
            // the row has a job_id.
            this.adxl = 1.000;
            this.aead.PurchaseDetail.Clear();
            this.aead.PurchaseEx.Clear();
            this.adxp = string.Empty;

            // The detail tables are cleared before AddNew, so the new adzz row never shows the
            // previous record's lines.
            this.BindingContext[this.adzz].AddNew();

            // The new number comes from advw and is shown in aene. ResetText runs first so no
            // earlier value remains.
            this.adyh = this.advw.GetNewNumberDep(bv.axad(96524), bv.axad(915464));
            this.aene.ResetText();
            this.aene.Text = this.adyh;
            this.aene.Select();
            
            this.aefc.Enabled = true;
            this.aefh.Items.Clear();

            //Set datetimepicker to current date
            this.aefm.Value = FrmMain.pdDate;
            // All four date pickers start at FrmMain.pdDate, not at the machine clock.
            this.aefl.Value = FrmMain.pdDate;
            this.aefg.Value = FrmMain.pdDate;
            this.aefe.Value = FrmMain.pdDate;
            this.aeco.SelectedTabPageIndex = 0;
 
            SetDetailEnabled(true);
            
            // Clear Grid
            this.aead.PurchaseDetail.Clear();
            this.aead.InventorySerial.Clear();
            this.aead.InventoryCS.Clear();
                
            // NewDetail runs after the purchase detail, serial and CS tables have been emptied, so
            // the grid starts with just the row NewDetail supplies.
            NewDetail();
            this.adwg = true;
            RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDeleteRecur);
        }

        private void CmdSave_AddProcedure()
        {
            //Commit pending changes in the grid, if any.
            DevExpress.XtraGrid.Views.Grid.GridView gridViewTemp = this.gvDetail;
            // Closing the grid editor and updating the current row push any half-typed cell into
            // its data source before the checks read it.
            gridViewTemp.CloseEditor();
            this.gvDetail.UpdateCurrentRow();
            this.adwe = false;

            this.BindingContext[this.adzz].EndCurrentEdit();
            // New rows must pass fosAfterEnterFind. This early return happens before adwg is
            // cleared, so adwg keeps its value. From the next step on, every exit sets adwg back
            // to true.
            if (this.isAdding && !fosAfterEnterFind())
            {
                return;
            }

            this.adwg = false;
            // isAdding is cleared at the end of the save, so its value is copied here to decide
            // later whether CancelHeaderEdit runs.
            bool Inserting = this.isAdding;

            // adyj keeps the aefn text as it was at the start of the save; it is later passed to
            // SaveStockLines and SavePriceHistoryRow.
            this.adyj = this.aefn.Text;
            // saveOk starts true, and each later database step is guarded by it.
            this.saveOk = true;

            //Set operator name
            if (String.IsNullOrEmpty(this.adzz[this.BindingContext[this.adzz].Position]["employee_id"].ToString()))
            {
                if (FrmMain.pbDepartmentNo)
                {
                    this.adzz[this.BindingContext[this.adzz].Position]["employee_id"] = FrmMain.pszDepartmentNo;
                }
                else
                {
                    this.adzz[this.BindingContext[this.adzz].Position]["employee_id"] = FrmMain.pszLocation;
                }
                this.adzz[this.BindingContext[this.adzz].Position].EndEdit();
            }

            String Message;
            // This position is captured once, and every later read or write of the current row
            // uses it.
            int BindingPosition = this.BindingContext[this.adzz].Position;

            // When job_id is set and adxl is still 1, adxl is read from aejo. A parse failure is
            // swallowed and leaves adxl at 1, so it is rejected. For example "1.25" passes, while
            // "0", "1" or "abc" show the error and focus aejo.
            if ((!string.IsNullOrEmpty(this.adzz[BindingPosition]["job_id"].ToString())) && (this.adxl == 1))
            {
                try
                {
                    this.adxl = double.Parse(this.aejo.Text);
                }
                catch
                {
                }
                if ((this.adxl == 0) | (this.adxl == 1))
                {
                    Message = FrmMain.GetWord(bv.axad(63613));
                    this.adsy.SetError(this.aejo, Message);
                    MessageBox.Show(Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.aejo.Focus();
                    this.adwg = true;
                    return;

                }
            }

            // Commit pending transaction
            this.BindingContext[this.adzz].EndCurrentEdit();
            this.BindingContext[this.advn].EndCurrentEdit();
            // adxr holds the row's tax_id for the duplicate check, the insert parameters and the
            // price history.
            this.adxr = this.adzz[BindingPosition]["tax_id"].ToString();

            // Only new rows need a choice in aefc. ItemIndex -1 means nothing is selected.
            if (this.aefc.ItemIndex == -1 & this.isAdding)
            {
                Message = FrmMain.GetWord(bv.axad(63607));
                this.adsy.SetError(this.aefc, Message);
                MessageBox.Show(Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.aefc.Focus();
                this.adwg = true;
                return;
            }

            // When adxb is above zero, the bank detail must verify and adww must not be negative.
            // The single | means VerifyBankDetail always runs.
            if ((this.adxb > 0) && (VerifyBankDetail() == false | this.adww < 0))
            {
                Message = FrmMain.GetWord(bv.axad(63593));
                this.adsy.SetError(this.aekq, Message);
                MessageBox.Show(Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.aekq.Focus();
                this.adwg = true;
                return;
            }

            if ((FrmMain.pbIsUpdateAC == true) && (this.iFormPDSType == 1))
            {
                // With accounting updates on and iFormPDSType 1, a date in aefe for which
                // GetAccountPeriod returns 0 stops the save.
                this.adwv = FrmMain.GetAccountPeriod(this.aefe.Value);
                if (this.adwv == 0)
                {
                    Message = FrmMain.GetWord(bv.axad(63506));
                    this.adsy.SetError(this.aefe, Message);
                    MessageBox.Show(Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.adwg = true;
                    return;
                }
            }
            
            // Vouchering
            if (this.aefk.Checked & string.IsNullOrEmpty(this.aefn.Text) && (this.iFormPDSType == 1))
            {
                Message = FrmMain.GetWord(bv.axad(63587));
                this.adsy.SetError(this.aefn, Message);
                MessageBox.Show(Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.adwg = true;
                return;
            }

            // Check for Duplicate Tax doc#
            if (this.aefk.Checked && (this.iFormPDSType == 1)
                && ((this.advw.CheckDupTax(this.aefn.Text, this.aene.Text))
                    | (this.advw.CheckDupTaxCus(this.aefn.Text, this.adxr))))
            {
                Message = FrmMain.GetWord(bv.axad(63512));
                this.adsy.SetError(this.aefn, Message);
                MessageBox.Show(Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.adwg = true;
                return;
            }

            // These four checks run in order, and the first failure ends the save with nothing
            // written.
            if (!ValidateItems())
            {
                this.adwg = true;
                return;
            }

            if (!CheckDetailCount())
            {
                this.adwg = true;
                return;
            }

            if (!VerifyDetailDataBeforeSave())
            {
                this.adwg = true;
                return;
            }

            if (!VerifyBeforeSave())
            {
                this.adwg = true;
                return;
            }

            // calTax2 recomputes the totals. Here adww must be strictly positive, while the bank
            // check above only rejected negative values.
            calTax2();

            if (this.adww <= 0)
            {
                Message = FrmMain.GetWord(bv.axad(63593));
                this.adsy.SetError(this.aees, Message);
                MessageBox.Show(Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.adwg = true;
                return;
            }
 
            // The detail grid is detached from its data while the rows are written, and it is
            // reattached to advn after the commit or cancel.
            this.gridDetail.DataSource = null;
                
            if (this.aefk.Checked)
            {
                SpreadChargesOverLines();
            }

            //  Update the necessary fields.
            String strInvoiceNumber = "";

            // With accounting updates on, an so_number for which GetAccountName returns nothing is
            // replaced by adxx. If reading the field throws, an empty string is looked up instead.
            if (FrmMain.pbIsUpdateAC)
            {
                try
                {
                    strInvoiceNumber = this.adzz[BindingPosition]["so_number"].ToString().Trim();
                }
                catch
                {
                    strInvoiceNumber = "";
                }

                if (String.IsNullOrEmpty(FrmMain.GetAccountName(strInvoiceNumber)))
                {
                    this.adzz[BindingPosition]["so_number"] = this.adxx;
                }
                
            }

            // The totals from calTax2 and the two dates are written into the row: amount from
            // adwy, total_discount from adww, tax_amount from adwz.
            this.adzz[BindingPosition]["amount"] = this.adwy;
            this.adzz[BindingPosition]["total_discount"] = this.adww;
            this.adzz[BindingPosition]["tax_amount"] = this.adwz;
            this.adzz[BindingPosition]["payment_date"] = this.aenf.Value.Date;
            this.adzz[BindingPosition]["due_date"] = this.aeng.Value.Date;

            // On a new row, a user in department mode who is not a supervisor always gets the
            // department number, overriding the employee_id filled in above.
            if (this.isAdding && FrmMain.pbDepartmentNo && !FrmMain.pbIsSupervisor)
            {
                this.adzz[BindingPosition]["employee_id"] = FrmMain.pszDepartmentNo;
            }

            this.adzz[BindingPosition].EndEdit();
            calTax2();

            FrmMain.StringDateOnly(this.aefm.Value);
            this.adyf = this.aene.Text;
            this.adwx = this.adww;

            // A zero adxl is treated as 1. Any other value than 1 makes calMoney run.
            if (this.adxl == 0)
            {
                this.adxl = 1.000;
            }

            if (this.adxl != 1.000)
            {
                calMoney();
            }

            // Time stamping,
            FrmMain.pdTimeStamp = this.advw.GetTimeStamp();

            // The shared connection is opened only if closed, and it is closed again after the
            // commit or cancel whatever the outcome.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }

            FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(IsolationLevel.ReadCommitted);
            // advo is the current adzz row that CmdSave_InsertMasterProcedure reads and writes.
            this.advo = (DataRowView)this.BindingContext[this.adzz].Current;
            
            // adtn is always enlisted. The insert commands adtl and adur are enlisted only when
            // adding, and adty and adub only on the type 1 path.
            this.adtn.Transaction = FrmMain.pTransaction;

            if (this.isAdding)
            {
                this.adtl.Transaction = FrmMain.pTransaction;
                this.adur.Transaction = FrmMain.pTransaction;
                CmdSave_InsertMasterProcedure();
            }
            else
            {
                SaveHeader();
            }

            // Each later write runs only while saveOk is still true, so the first failing step
            // skips the rest.
            if (this.saveOk)
            {
                SaveProductGroups();
                if (this.saveOk)
                {
                    SavePurchaseExtras();
                }
                if (this.saveOk)
                {
                    SaveSchedule();
                }

                if (this.aefk.Checked)
                {
                    // The aefn text is joined to aefj: it goes first when
                    // FrmMain.pbIsNoDescription is set and last otherwise.
                    if (FrmMain.pbIsNoDescription)
                    {
                        this.aefj.Text = this.aefn.Text + bv.axad(63511) + this.aefj.Text;
                    }
                    else
                    {
                        this.aefj.Text = this.aefj.Text + bv.axad(63511) + this.aefn.Text;
                    }

                    UpdateLocations();
                    SaveTrxCashJournal();
                    // When aefk is checked, SaveDetail gets true and the location, cash journal,
                    // source line and stock writes run around it. Otherwise SaveDetail gets false
                    // and only the detail is written.
                    SaveDetail(true);
                    if (this.saveOk)
                    {
                        UpdateSourceLines();
                    }
                    if (this.saveOk)
                    {
                        SaveStockLines(this.adyj);
                    }

                    if (this.iFormPDSType == 1)
                    {
                        this.adty.Transaction = FrmMain.pTransaction;
                        this.adub.Transaction = FrmMain.pTransaction;
                        SavePriceHistoryRow(this.adyj, this.adxr, this.adzz[BindingPosition][bv.axad(40268)].ToString());
                        if (this.saveOk & FrmMain.pbIsUpdateAC)
                        {
                            SaveGLEntries();
                        }

                        // The price row, wastage and wastage GL steps run only when aeam has rows.
                        if (this.aeam.Count > 0)
                        {
                            if (this.saveOk)
                            {
                                SavePriceRows();
                            }
                            if (this.saveOk)
                            {
                                UpdateWastageBooks();
                            }
                            if (this.saveOk && FrmMain.pbIsUpdateAC)
                            {
                                SaveWastageGLEntries();
                            }
                        }

                        if (this.adxb > 0 & this.saveOk)
                        {
                            SaveBankDetail();
                        }
                    }
                }
                else
                {
                    SaveDetail(false);
                }
            }

            // A commit that throws is rolled back through RollbackTransaction and the edit is
            // cancelled. When saveOk is already false, only CancelEdit runs here.
            if (this.saveOk)
            {
                try
                {
                    FrmMain.pTransaction.Commit();
                    this.adzz[BindingPosition]["time_stamp"] = FrmMain.pdTimeStamp;
                    this.adzz[BindingPosition].EndEdit();
                }
                catch (Exception ex)
                {
                    RollbackTransaction(ex.Message);
                    CancelEdit();
                }
            }
            else
            {
                CancelEdit();
            }

            FrmMain.ConnectionStd.Close();
            this.gridDetail.DataSource = this.advn;
            this.adwg = true;

            // The acceptance and reset steps below run only after a successful commit.
            if (!this.saveOk)
            {
                return;
            }

            // Remove Tax record
            if (this.aefk.Checked)
            {
                // When aefk was checked, the saved row is taken out of the adzz binding list at
                // its current position.
                int intPosition = this.BindingContext[this.adzz].Position;
                this.BindingContext[this.adzz].RemoveAt(intPosition);
            }

            // Accept all changes.
            this.adzz.Table.AcceptChanges();               
            this.advn.Table.AcceptChanges();
            this.aeag.Table.AcceptChanges();
            this.aeam.Table.AcceptChanges();

            // The inventory serial and CS tables are accepted as well, so their saved rows no
            // longer count as pending changes.
            this.aead.InventorySerialQ.AcceptChanges();
            this.aead.InventoryCS.AcceptChanges();

            // If adzz is now empty, possibly after the removal above, the detail table is cleared
            // with any exception ignored. A blank detail row is created and the detail area
            // disabled. Otherwise a fresh insert ends with CancelHeaderEdit.
            if (this.adzz.Count == 0)
            {
                try
                {
                    this.advn.Table.Clear();
                }

                catch { }

                NewDetail();
                this.adxt = "";

                SetDetailEnabled(false);
                this.aefk.Checked = false;
            }
            else if (Inserting)
            {
                CancelHeaderEdit();
            }

            // The form returns to browse state: add, edit and change flags off, adwe on, and adwi,
            // adwj and adwk cleared.
            this.isAdding = false;
            this.isEditing = false;
            this.isChanged = false;
            this.adwe = true;
            this.adwi = false;
            this.adwj = false;
            this.adwk = false;

            // Refresh the MDI Parent toolbar
            RefreshToolbar(this.ilToolBar);

            //Need to clear the Toolbar mouse hover tint manually.
            //This need to be done after the toolbar events has been
            //executed. Flush() will clear the buffer.
            System.Windows.Forms.SendKeys.Flush();

            this.aene.Select();
        }

        /// <summary>
        /// Copies dates and flags from the form into advo, then fills the adtl insert parameters
        /// and runs the insert. After that, adur returns an integer key that is stored back into
        /// advo. Any exception from the two commands goes to RollbackTransaction.
        /// </summary>
        private void CmdSave_InsertMasterProcedure()
        {
            this.advo[bv.axad(98009)] = this.aefl.Value.Date;
            this.advo[bv.axad(99872)] = this.advo[bv.axad(40268)];
            this.advo[bv.axad(98009)] = this.aefl.Value.Date;
            this.advo[bv.axad(84861)] = this.aefl.Value.Date;
            // This column gets the aefl value plus 30 days. Unlike the neighbouring fields it is
            // not cut to .Date, so it keeps the time of day.
            this.advo[bv.axad(17979)] = this.aefl.Value.AddDays(30);
            this.advo[bv.axad(57324)] = this.aefm.Value.Date;
            this.advo[bv.axad(57223)] = this.aefe.Value.Date;
            this.advo[bv.axad(32655)] = this.aefg.Value.Date;
            this.advo[bv.axad(57337)] = true;
            this.advo[bv.axad(93552)] = this.adxo;
            if (this.aefk.Checked)
            {
                this.advo[bv.axad(36219)] = true;
            }
            else
            {
                this.advo[bv.axad(36219)] = false;
            }
            this.advo[bv.axad(16723)] = this.adxl;
            // Before the copy, one column takes another column's value so both go to the insert
            // with the same content.
            this.advo[bv.axad(32867)] = this.advo[bv.axad(49854)];
            this.advo.EndEdit();

            // Fill the insert command from the current master row.
            this.adtl.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
            this.adtl.Parameters[bv.axad(57337)].Value = this.advo[bv.axad(57337)];
            this.adtl.Parameters["tax_id"].Value = this.adxr;

            // Each name must exist both as an adtl parameter and as an advo column, because both
            // are looked up by name in the loop below.
            string[] columnNames = new string[]
            {
                "employee_id", bv.axad(16512), bv.axad(16555), bv.axad(20099), bv.axad(94122),
                bv.axad(17979), bv.axad(20122), bv.axad(16780), bv.axad(57328), bv.axad(20221),
                bv.axad(64495), bv.axad(36219), "total_discount", bv.axad(32867), bv.axad(18393),
                "so_number", bv.axad(98009), "amount", bv.axad(98000), bv.axad(40268),
                "tax_amount", bv.axad(18874), bv.axad(93508), bv.axad(94115), bv.axad(93552),
                bv.axad(19586), bv.axad(20449), bv.axad(20466), bv.axad(20431), bv.axad(20351),
                bv.axad(20372), bv.axad(20225), bv.axad(35895), bv.axad(20443), bv.axad(97922),
                bv.axad(57232), bv.axad(19620), bv.axad(20277), "job_id", bv.axad(16723),
                bv.axad(17250), bv.axad(16814), bv.axad(49854), bv.axad(20148), bv.axad(99872),
                bv.axad(84861), bv.axad(57223), bv.axad(57324), bv.axad(32655), bv.axad(33737),
                bv.axad(33685), bv.axad(33542), "payment_date", "due_date", bv.axad(57249),
                bv.axad(111578)
            };

            foreach (string columnName in columnNames)
            {
                this.adtl.Parameters[columnName].Value = this.advo[columnName];
            }

            // These three parameters come from FrmMain state rather than from the row.
            this.adtl.Parameters[bv.axad(56926)].Value = FrmMain.psEmployee_id;
            this.adtl.Parameters[bv.axad(56918)].Value = FrmMain.pszDepartmentNo;
            this.adtl.Parameters["time_stamp"].Value = FrmMain.pdTimeStamp;

            try
            {
                // The insert runs only while saveOk is still true.
                if (this.saveOk)
                {
                    this.adtl.ExecuteNonQuery();
                    // The scalar query is keyed by the row's value and the save time stamp, and
                    // its result is parsed as int. A result that is not an integer throws and goes
                    // to RollbackTransaction.
                    this.adur.Parameters[bv.axad(40268)].Value = this.advo[bv.axad(40268)];
                    this.adur.Parameters["time_stamp"].Value = FrmMain.pdTimeStamp;
                    this.advo[bv.axad(36886)] = int.Parse(this.adur.ExecuteScalar().ToString());
                    this.advo.EndEdit();
                }
            }
            catch (Exception ex)
            {
                RollbackTransaction(ex.Message);
            }
        }

        #endregion

    }
}
