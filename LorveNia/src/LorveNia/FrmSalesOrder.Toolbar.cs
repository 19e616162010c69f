/*
 * Handles the sales-order form's toolbar by acting on the command in FrmMain.pToolBar: record
 * navigation, add, restore, save, delete, recurring orders, print and preview, report edits, Excel
 * export and attachments. A save goes through SaveRecord, which checks the order, recalculates
 * totals with the detail grid detached, and opens a ReadCommitted transaction in the shared
 * FrmMain.pTransaction. It then runs InsertRecord or UpdateRecord depending on yqh, followed by
 * SaveEdit and SaveDetailRows, and commits. yqm carries success through these steps: SaveRecord
 * sets it, UpdateRecord clears it on a timestamp mismatch, and every later write and the commit
 * check it. EditRecord, MarkEdited and AddNewRecord set the edit flags and narrow the toolbar for
 * editing.
 */
using System;
using System.Data;
using System.Windows.Forms;

using static LorveNia.LorveNiaEnum;

namespace LorveNia
{
    public partial class FrmSalesOrder : LorveNia.MDIForm
    {
        /// <summary>
        /// Picks the action from FrmMain.pToolBar, not from sender or e. Every case ends in a
        /// return, and a command that matches no case does nothing after the shared reset steps
        /// below.
        /// </summary>
        private void ToolBar_ButtonClick(object sender, System.EventArgs e)
        {
            // yqi makes only every second call act. A call that finds yqi false sets it to true
            // and returns at once. The next call finds it true, clears it along with yqp, and
            // carries on. Starting from false, the first call returns and the second one runs the
            // command.
            if (yqi)
            {
                this.yqi = false;
                this.yqp = false;
            }
            else
            {
                this.yqi = true;
                return;
            }
            // Before any command runs, the form's colour goes back to yps and every error set
            // through yoa.SetError is cleared.
            this.BackColor = this.yps;
            this.yoa.Clear();
            // For navigation and save, unless tab 4 is showing, the form switches to tab 0, puts
            // yrq back into zdb and focuses zdb. The condition is evaluated whole, because | does
            // not short-circuit.
            if ((FrmMain.pToolBar == LorveNiaEnum.TableMovementText.MoveFirst | FrmMain.pToolBar == LorveNiaEnum.TableMovementText.MovePrevious | FrmMain.pToolBar == LorveNiaEnum.TableMovementText.MoveNext | FrmMain.pToolBar == LorveNiaEnum.TableMovementText.MoveLast | FrmMain.pToolBar == LorveNiaEnum.TableMovementText.RecordSave)
                        && (this.yti.SelectedIndex != 4))
            {
                this.yti.SelectedIndex = 0;
                this.zdb.Text = this.yrq;
                this.zdb.Select();
            }

            switch (FrmMain.pToolBar)
            {
                case LorveNiaEnum.TableMovementText.MoveFirst:
                    {
                        this.RestoreForError();
                        // The binding manager moves the bound controls to the first order.
                        this.BindingContext[this.ytt].Position = 0;
                        return;
                    }
                case LorveNiaEnum.TableMovementText.MovePrevious:
                    {
                        this.RestoreForError();
                        // The Previous and Next steps change the position by one. WinForms'
                        // CurrencyManager clamps a position set out of range, so Previous on the
                        // first order stays on it.
                        this.BindingContext[this.ytt].Position = (this.BindingContext[this.ytt].Position - 1);
                        return;
                    }
                case LorveNiaEnum.TableMovementText.MoveNext:
                    {
                        this.RestoreForError();
                        this.BindingContext[this.ytt].Position = (this.BindingContext[this.ytt].Position + 1);
                        return;
                    }
                case LorveNiaEnum.TableMovementText.MoveLast:
                    {
                        this.RestoreForError();
                        this.BindingContext[this.ytt].Position = (this.BindingContext[this.ytt].Count - 1);
                        return;
                    }
                case LorveNiaEnum.TableMovementText.RecordAdd:
                    {
                        this.RestoreForError();
                        // yrd holds the position from before the detail edit is ended. If ending
                        // that edit fails, the add is abandoned with yrd already set.
                        this.yrd = this.BindingContext[this.ytt].Position;
                        try
                        {
                            // A pending edit in the detail list ypu is committed before the new
                            // header row is added. Any error it raises is shown, and no new row is
                            // created.
                            this.BindingContext[this.ypu].EndCurrentEdit();
                        }
                        catch (System.Exception ex)
                        {
                            System.Windows.Forms.MessageBox.Show(ex.Message, FrmMain.psTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                            return;
                        }
                        // yre is the header position just before AddNew. EditRecord also sets it,
                        // to the position being edited.
                        this.yre = this.BindingContext[this.ytt].Position;
                        this.AddNewRecord();
                        this.TakeOrderStatus();
                        return;
                    }
                case LorveNiaEnum.TableMovementText.RecordRestore:
                    {
                        // btnTax is switched off for restore, save and delete. AddNewRecord is the
                        // only method here that switches it back on.
                        this.btnTax.Enabled = false;
                        // Only on tab 0 is the table data reloaded. Other tabs just have saving
                        // disabled.
                        if (this.yti.SelectedIndex == 0)
                        {
                            this.ReloadTableData();
                            return;
                        }
                        this.DisableSave();
                        return;
                    }
                case LorveNiaEnum.TableMovementText.RecordSave:
                    {
                        this.btnTax.Enabled = false;
                        // Only the header tabs 0 and 1 save the order, and only when zdb holds a
                        // number. Tab 4 saves through SaveDeliveryDates, and other tabs do nothing.
                        if ((this.yti.SelectedIndex == 0) | (this.yti.SelectedIndex == 1))
                        {
                            if (!(string.IsNullOrEmpty(this.zdb.Text)))
                            {
                                // yqo is cleared before the save. AddNewRecord and EditRecord set
                                // it again.
                                this.yqo = false;
                                if (this.yti.SelectedIndex == 1)
                                {
                                    this.yti.SelectedIndex = 0;
                                }
                                // The wait cursor is shown only while SaveRecord runs. If
                                // SaveRecord throws, the cursor is not reset here.
                                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                                this.SaveRecord();
                                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                            }
                            return;
                        }
                        if (this.yti.SelectedIndex == 4)
                        {
                            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                            this.SaveDeliveryDates();
                            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                            return;
                        }

                        return;
                    }
                case LorveNiaEnum.TableMovementText.RecordDelete:
                    {
                        this.btnTax.Enabled = false;
                        if ((this.yti.SelectedIndex == 1))
                        {
                            return;
                        }
                        // The whole-record prompt is used for a new order (yqh), for an order
                        // being edited (yqf), or when zdb does not have focus. The
                        // set-transactions prompt appears only when zdb has focus and neither flag
                        // is set.
                        if (this.yqh | (this.yqf | !this.zdb.Focused))
                        {
                            this.ysd = this.yqe.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_record);
                        }
                        else
                        {
                            this.ysd = this.yqe.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_set_transactions);
                        }
                        if (this.ysd == System.Windows.Forms.DialogResult.Yes && this.ysd == System.Windows.Forms.DialogResult.Yes)
                        {
                            // Only yrg values 0 and 3 delete anything. TakeOrderStatus runs whatever the
                            // answer was.
                            switch (this.yrg)
                            {
                                case 0:
                                    {
                                        this.DelRow();
                                        break;
                                    }
                                case 3:
                                    {
                                        this.DelRowSerial();
                                        break;
                                    }
                            }
                        }
                        this.TakeOrderStatus();
                        return;
                    }
                case LorveNiaEnum.TableMovementText.RecurringSave:
                    {
                        // A recurring template is saved only when zdb holds an order number.
                        if (!(string.IsNullOrEmpty(this.zdb.Text)))
                        {
                            this.SaveRecurring();
                        }

                        return;
                    }
                case LorveNiaEnum.TableMovementText.RecurringUse:
                    {
                        // A recurring template is loaded only into a new order (yqh) that already
                        // has a number in zdb.
                        if ((!(string.IsNullOrEmpty(this.zdb.Text)) && this.yqh))
                        {
                            this.LoadRecurring();
                        }
                        return;
                    }
                case LorveNiaEnum.TableMovementText.Print:
                    {
                        // yqv is true for Print and false for Preview, and is set before
                        // CreateNewReport runs. On tab 0 a report is built only if ytt holds at
                        // least one order.
                        this.yqv = true;
                        if (this.yti.SelectedIndex == 0)
                        {
                            if (this.ytt.Count > 0)
                            {
                                this.CreateNewReport();
                            }
                            return;
                        }
                        else
                        {
                            // Outside tab 0, the page selected in zbx decides which grid is
                            // printed: page 0 prints zai, and any other page prints zbz.
                            if (this.zbx.SelectedTabPageIndex == 0)
                            {
                                this.zai.Print();
                            }
                            else
                            {
                                this.zbz.Print();
                            }
                            return;
                        }
                    }
                case LorveNiaEnum.TableMovementText.Preview:
                    {
                        // Preview follows the same path as Print, but with yqv false, and the
                        // grids call ShowPrintPreview instead of Print.
                        this.yqv = false;
                        if (this.yti.SelectedIndex == 0)
                        {
                            if (this.ytt.Count > 0)
                            {
                                this.CreateNewReport();
                            }
                            return;
                        }
                        else
                        {
                            if (this.zbx.SelectedTabPageIndex == 0)
                            {
                                this.zai.ShowPrintPreview();
                            }
                            else
                            {
                                this.zbz.ShowPrintPreview();
                            }
                            return;
                        }
                    }
                case LorveNiaEnum.TableMovementText.ReportEdit:
                    {
                        // printBill needs tab 0 and an entry chosen in cbPayMode. SelectedIndex is
                        // -1 when nothing is chosen.
                        if ((this.yti.SelectedIndex == 0 && this.cbPayMode.SelectedIndex != -1))
                        {
                            this.printBill();
                        }
                        return;
                    }
                case LorveNiaEnum.TableMovementText.ReportDelete:
                    {
                        // A report can be deleted only when cbPayMode lists more than one item, so
                        // a list with a single entry is never emptied this way. yse, ysf and the
                        // combo box are passed on to DeleteReport.
                        if ((this.yti.SelectedIndex == 0 && this.cbPayMode.Items.Count > 1))
                        {
                            this.ysd = this.yqe.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_report);
                            if (this.ysd == System.Windows.Forms.DialogResult.Yes)
                            {
                                this.yqe.DeleteReport(this.yse, this.ysf, this.cbPayMode);
                            }
                        }
                        return;
                    }
                case LorveNiaEnum.TableMovementText.Excel:
                    {
                        // The export picks its grid and title the same way Print does: page 0 of
                        // zbx exports zai under xtraTabPage3's caption, and any other page exports
                        // zbz under zby's caption.
                        if (this.zbx.SelectedTabPageIndex == 0)
                        {
                            FrmMain.ShowExcel(this.xtraTabPage3.Text, this.zai, this);
                        }
                        else
                        {
                            FrmMain.ShowExcel(this.zby.Text, this.zbz, this);
                        }
                        return;
                    }
                case LorveNiaEnum.TableMovementText.Attach:
                    {
                        // The worksheet dialog is modal and opens on the order number in zdb. The
                        // using block disposes it once ShowDialog returns. AddNewRecord passes the
                        // same literal key to GetNewNumberDep.
                        using (FrmWorkSheet FrmWorkSheet = new FrmWorkSheet())
                        {
                            FrmWorkSheet.LoadData(this.zdb.Text, "65301", false);
                            FrmWorkSheet.ShowDialog(this);
                        }
                        return;
                    }
            }
        }

        /// <summary>
        /// zeb blocks editing entirely. With orders present, the flags and position are recorded
        /// and the toolbar narrows to save, restore and, on tab 0, delete and recurring. With none,
        /// the user is offered a new order, and declining runs ReloadTableData.
        /// </summary>
        private void EditRecord()
        {
            if (this.zeb)
            {
                return;
            }
            if (this.ytt.Count != 0)
            {
                // yqf marks an existing order as being edited. The delete prompt in
                // ToolBar_ButtonClick reads yqf.
                this.yqo = false;
                this.yqf = true;
                // yre records which row is being edited.
                this.yre = this.BindingContext[this.ytt].Position;

                if (this.yti.SelectedIndex == 0)
                {
                    this.RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDeleteRecur);
                    return;
                }
                this.RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
                return;
            }
            // When there are no orders, a not-found message comes first, followed by a separate
            // yes/no question about adding one.
            this.yqe.SendMessageBox(LorveNiaEnum.ErrorMessage.No_Record_Found);
            System.Windows.Forms.DialogResult answer = this.yqe.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_add_new);
            if (answer != System.Windows.Forms.DialogResult.Yes)
            {
                this.ReloadTableData();
                return;
            }

            this.AddNewRecord();
        }

        /// <summary>
        /// Sets yqg and limits the toolbar to save and restore, the same state EditRecord uses on
        /// tabs other than 0.
        /// </summary>
        private void MarkEdited()
        {
            this.yqg = true;
            this.RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
        }

        /// <summary>
        /// Prepares a blank order. It sets the flags SaveRecord reads, appends a header row,
        /// assigns a new order number, fills in defaults from FrmMain, clears the detail lists and
        /// zeroes the totals.
        /// </summary>
        private void AddNewRecord()
        {
            this.btnTax.Enabled = true;
            this.RunEnableMiniStockGrid(true);
            // yrm is written into Currency_Rate by both InsertRecord and UpdateRecord.
            this.yrm = 1;
            // yql is true only during the first zdb.Select call and is cleared straight after it.
            this.yql = true;
            this.yqn = false;
            this.zdb.Select();
            this.yql = false;
            this.yqo = true;
            // yqh marks the order as new. SaveRecord reads it to decide on RunMenuItemSave, the
            // customer check, stamping the employee, InsertRecord versus UpdateRecord, and
            // CancelForPrint.
            this.yqh = true;
            this.yrr = string.Empty;
            // AddNew appends a row to the list behind ytt and moves the binding position onto it,
            // so the later edits and the save apply to that row.
            this.BindingContext[this.ytt].AddNew();
            // Where the number comes from: in department mode it is keyed by the department number
            // when pbIsSONumberBySales is set, and by the employee id otherwise. Outside
            // department mode GetNewNumberLo(2) supplies it.
            if (FrmMain.pbDepartmentNo)
            {
                if (FrmMain.pbIsSONumberBySales)
                {
                    this.yry = this.yqe.GetNewNumberDep(FrmMain.pszDepartmentNo, "65301");
                }
                else
                {
                    this.yry = this.yqe.GetNewNumberDep(FrmMain.psEmployee_id, "65301");
                }
            }
            else
            {
                this.yry = this.yqe.GetNewNumberLo(2);
            }
            // zdb is reset before the new number is written, so no earlier text is left in it.
            this.zdb.ResetText();
            this.zdb.Text = this.yry;
            this.zdb.Select();
            // The exclusive and tax-on-total check boxes, and all three date pickers, start from
            // the FrmMain defaults.
            this.checkBox1.Checked = FrmMain.pbExclusive;
            this.ytz.Checked = FrmMain.pbTaxOnTotal;
            this.dtpSODate.Value = FrmMain.pdDate;
            this.dtpSODeliveryDate.Value = FrmMain.pdDate;
            this.zbr.Value = FrmMain.pdDate;
            this.ywa.Items.Clear();
            this.yxz.SelectedTabPageIndex = 0;
            this.ytx.SalesDetail.Clear();
            // The format "0.00####" always shows at least two decimals and at most six. Zero
            // becomes "0.00", and 1.2345678 would become "1.234568".
            this.tbDiscAmt.Text = (0).ToString("0.00####");
            this.tbSubTotal.Text = (0).ToString("0.00####");
            this.tbTaxAmt.Text = (0).ToString("0.00####");
            this.tbNetAmt.Text = (0).ToString("0.00####");
            this.RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDeleteRecur);
        }

        private void SaveRecord()
        {
            // The open cell editor in yyb and its current row are committed to the data source.
            // Without this, a value still being typed would be missed by the validation and the
            // totals below.
            this.yyb.CloseEditor();
            this.yyb.UpdateCurrentRow();
            BindingManagerBase currencyManager = this.BindingContext[this.ytt];
            currencyManager.EndCurrentEdit();
            // RunMenuItemSave is consulted only for new orders. A false result ends the save before any flag
            // changes.
            if (this.yqh && !this.RunMenuItemSave())
            {
                return;
            }
            // yqm is set true here and stays true unless a later step clears it. yqk is cleared
            // now and again after the connection closes.
            this.yqm = true;
            this.yqk = false;
            // yqh is cleared during the save, so its value is kept here to run CancelForPrint only for an
            // order that was just inserted.
            bool wasNew = this.yqh;
            // A DBNull Department_Id converts to an empty string, so a null value also gets the
            // default: pszDepartmentNo in department mode, pszLocation otherwise.
            if (string.IsNullOrEmpty(this.ytt[this.BindingContext[this.ytt].Position]["Department_Id"].ToString()))
            {
                if (FrmMain.pbDepartmentNo)
                {
                    this.ytt[this.BindingContext[this.ytt].Position]["Department_Id"] = FrmMain.pszDepartmentNo;
                }
                else
                {
                    this.ytt[this.BindingContext[this.ytt].Position]["Department_Id"] = FrmMain.pszLocation;
                }
                this.ytt[this.BindingContext[this.ytt].Position].EndEdit();
            }
            // A new order cannot be saved with nothing chosen in yzv (ItemIndex -1). The message
            // text comes from GetWord and is also attached to yzv through yoa. An existing order
            // skips this check.
            if ((this.yzv.ItemIndex == -1 & this.yqh))
            {
                string message = FrmMain.GetWord("40757");
                this.yoa.SetError(this.yzv, message);
                System.Windows.Forms.MessageBox.Show(message, FrmMain.psTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                this.yzv.Focus();
                return;
            }
            // If either check fails, the save ends here. At that point no transaction exists and
            // the detail grid is still attached.
            if (!this.RunIsHasProductCodeEmpty())
            {
                return;
            }
            if (!this.RunValidateDetailQuantities())
            {
                return;
            }
            this.BindingContext[this.ytt].EndCurrentEdit();
            // The detail grid is detached while SumTotal and SetTotalAmount recalculate. Every later exit must
            // reattach ypu: the zero-total return does, and so does the common path after the
            // transaction.
            this.yya.DataSource = null;
            this.BindingContext[this.ypu].EndCurrentEdit();
            this.SumTotal();
            // These totals are read only after SumTotal has run. Acc_Payable is the sum of yrn and
            // yro, so 10 and 2.5 give 12.5.
            int position = this.BindingContext[this.ytt].Position;
            this.ytt[position]["Total_Cost"] = this.yri;
            this.ytt[position]["Net"] = this.yrh;
            this.ytt[position]["Paid_Amt"] = this.yrk;
            this.ytt[position]["Acc_Payable"] = (this.yrn + this.yro);
            // Only on a new order in department mode, and only for a user who is not a supervisor,
            // is the order stamped with the current employee.
            if ((this.yqh && FrmMain.pbDepartmentNo && !FrmMain.pbIsSupervisor))
            {
                this.ytt[position]["Employee_Id"] = FrmMain.psEmployee_id;
            }
            this.ytt[position].EndEdit();
            this.SetTotalAmount();
            // A net of zero or less stops the save after the grid is reattached. No transaction
            // has started yet, yqm is still true, and the row keeps the new totals.
            if (this.yrh <= 0)
            {
                this.yya.DataSource = this.ypu;
                string totalMessage = FrmMain.GetWord("28337");
                this.yoa.SetError(this.tbNetAmt, totalMessage);
                System.Windows.Forms.MessageBox.Show(totalMessage, FrmMain.psTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                return;
            }
            // One timestamp is used for the whole save. It becomes Last_Modified_Date for the
            // insert or update and is copied onto the row after the commit.
            FrmMain.pdTimeStamp = this.yqe.GetTimeStamp();
            // The shared connection is opened only if it is closed. Whatever the outcome, it is
            // closed again after the commit attempt.
            if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(IsolationLevel.ReadCommitted);
            // ypv is the current header row. InsertRecord and UpdateRecord read their parameters
            // from it and write dates and keys back into it.
            this.ypv = (DataRowView)this.BindingContext[this.ytt].Current;
            if (this.yqh)
            {
                // An insert needs both yom and yol in the transaction, because InsertRecord runs
                // yol after yom to read back the row's key.
                this.yom.Transaction = FrmMain.pTransaction;
                this.yol.Transaction = FrmMain.pTransaction;
                this.InsertRecord();
            }
            else
            {
                this.yon.Transaction = FrmMain.pTransaction;
                this.UpdateRecord();
            }
            // SaveEdit runs even after a failed header write, while SaveDetailRows and the commit
            // depend on yqm.
            this.SaveEdit();
            // SaveDetailRows runs inside the same transaction, and only if the header write did not clear
            // yqm.
            if (this.yqm)
            {
                this.SaveDetailRows();
            }
            if (this.yqm)
            {
                try
                {
                    FrmMain.pTransaction.Commit();
                    // Once the commit succeeds, the row takes the saved timestamp. The next
                    // UpdateRecord compares that value with the server's, so keeping it stale
                    // would block the next edit.
                    this.ypv["Last_Modified_Date"] = FrmMain.pdTimeStamp;
                    this.ypv.EndEdit();
                }
                catch (System.Exception ex)
                {
                    this.RollbackWithMessage(ex.Message);
                }
            }
            // The connection is closed and the detail grid reattached on every path that reaches
            // this point, whether it succeeded or not.
            FrmMain.ConnectionStd.Close();
            this.yqk = false;
            this.yya.DataSource = this.ypu;
            if (this.yqm)
            {
                this.yqh = false;
                this.yqf = false;
                this.yqr = false;
                this.yqp = false;
                this.yqq = false;
                // AcceptChanges marks every header row as unchanged, so the rows just saved are no
                // longer treated as pending edits.
                this.ytt.Table.AcceptChanges();
                // If the table is empty after the save, the details and yrq are cleared and
                // RunEnableMiniStockGrid(false) is called. Otherwise the order is reloaded by its number in zdb.
                if ((this.ytt.Count == 0))
                {
                    try
                    {
                        // An error while clearing the detail table is ignored, and the screen
                        // reset carries on.
                        this.ypu.Table.Clear();
                    }
                    catch
                    {
                    }
                    this.yrq = string.Empty;
                    this.ClearScrn();
                    this.RunEnableMiniStockGrid(false);
                }
                else
                {
                    // The order is reloaded from the database by the number in zdb. CancelForPrint
                    // runs only for an order that was just inserted.
                    this.PopulateRecord(this.zdb.Text);
                    if (wasNew)
                    {
                        this.CancelForPrint();
                    }
                    this.FormatDiscountTextBoxes();
                }
                // The edit flags are cleared again after the reload and CancelForPrint. yqn is
                // set, and the toolbar returns to the state kept in ypr.
                this.yqh = false;
                this.yqf = false;
                this.yqo = false;
                this.yqp = false;
                this.yqq = false;
                this.yqr = false;
                this.yqn = true;
                this.RefreshToolbar(this.ypr);
                // Keystrokes still queued are processed before focus goes back to zdb.
                System.Windows.Forms.SendKeys.Flush();
                this.zdb.Select();
            }
        }

        private void InsertRecord()
        {
            // Only the date part of each picker is stored. The E_Mail column takes zbr's date.
            // Currency_Id, Reference and Currency_Rate get fixed values before they are copied
            // into the parameters.
            this.ypv["Date"] = this.dtpSODate.Value.Date;
            this.ypv["Delivery_Date"] = this.dtpSODeliveryDate.Value.Date;
            this.ypv["E_Mail"] = this.zbr.Value.Date;
            this.ypv["Last_Modified_Date"] = FrmMain.pdTimeStamp;
            this.ypv["Currency_Id"] = "L";
            this.ypv["Reference"] = "";
            this.ypv["Currency_Rate"] = this.yrm;
            // EndEdit commits these writes to the row, so the parameter copies below pick up the
            // new values.
            this.ypv.EndEdit();
            // Each parameter is filled from the row column of the same name. Last_Modified_User,
            // Created_By, Department_No and Last_Modified_Date come from FrmMain instead.
            this.yom.Parameters["Last_Modified_User"].Value = FrmMain.psEmployee_id;
            this.yom.Parameters["LocationId"].Value = this.ypv["LocationId"];
            this.yom.Parameters["RecordId"].Value = this.ypv["RecordId"];
            this.yom.Parameters["PayTerms"].Value = this.ypv["PayTerms"];
            this.yom.Parameters["SalesMan_ID"].Value = this.ypv["SalesMan_ID"];
            this.yom.Parameters["Delivery_Name"].Value = this.ypv["Delivery_Name"];
            this.yom.Parameters["Search"].Value = this.ypv["Search"];
            this.yom.Parameters["Delivery_Date"].Value = this.ypv["Delivery_Date"];
            this.yom.Parameters["ShippingId"].Value = this.ypv["ShippingId"];
            this.yom.Parameters["ToBeShippedBy"].Value = this.ypv["ToBeShippedBy"];
            this.yom.Parameters["FOB"].Value = this.ypv["FOB"];
            this.yom.Parameters["TAXID"].Value = this.ypv["TAXID"];
            this.yom.Parameters["Note"].Value = this.ypv["Note"];
            this.yom.Parameters["Net"].Value = this.ypv["Net"];
            this.yom.Parameters["Reference"].Value = this.ypv["Reference"];
            this.yom.Parameters["Employee_Id"].Value = this.ypv["Employee_Id"];
            this.yom.Parameters["Exclusive"].Value = this.ypv["Exclusive"];
            this.yom.Parameters["Date"].Value = this.ypv["Date"];
            this.yom.Parameters["Total_Cost"].Value = this.ypv["Total_Cost"];
            this.yom.Parameters["Bill_Address_Char_1"].Value = this.ypv["Bill_Address_Char_1"];
            this.yom.Parameters["LocationID"].Value = this.ypv["LocationID"];
            this.yom.Parameters["Paid_Amt"].Value = this.ypv["Paid_Amt"];
            this.yom.Parameters["Bill_Address_Char_2"].Value = this.ypv["Bill_Address_Char_2"];
            this.yom.Parameters["Currency_Id"].Value = this.ypv["Currency_Id"];
            this.yom.Parameters["HeaderFixStatus"].Value = this.ypv["HeaderFixStatus"];
            this.yom.Parameters["Total_Tax"].Value = this.ypv["Total_Tax"];
            this.yom.Parameters["Type"].Value = this.ypv["Type"];
            this.yom.Parameters["Finished"].Value = this.ypv["Finished"];
            this.yom.Parameters["Acc_Receivable"].Value = this.ypv["Acc_Receivable"];
            this.yom.Parameters["Balance"].Value = this.ypv["Balance"];
            this.yom.Parameters["Wh_Code"].Value = this.ypv["Wh_Code"];
            this.yom.Parameters["Project_N"].Value = this.ypv["Project_N"];
            this.yom.Parameters["CFS_Code"].Value = this.ypv["CFS_Code"];
            this.yom.Parameters["Job_Cost_No"].Value = this.ypv["Job_Cost_No"];
            this.yom.Parameters["Acc_Payable"].Value = this.ypv["Acc_Payable"];
            this.yom.Parameters["cancelled"].Value = this.ypv["cancelled"];
            this.yom.Parameters["Gr_Status"].Value = this.ypv["Gr_Status"];
            this.yom.Parameters["JobCosting"].Value = this.ypv["JobCosting"];
            this.yom.Parameters["Credit_Card"].Value = this.ypv["Credit_Card"];
            this.yom.Parameters["Provide_For"].Value = this.ypv["Provide_For"];
            this.yom.Parameters["Currency_Rate"].Value = this.ypv["Currency_Rate"];
            this.yom.Parameters["Pri_Receipt_No"].Value = this.ypv["Pri_Receipt_No"];
            this.yom.Parameters["Vessell"].Value = this.ypv["Vessell"];
            this.yom.Parameters["Voyage"].Value = this.ypv["Voyage"];
            this.yom.Parameters["From"].Value = this.ypv["From"];
            this.yom.Parameters["E_Mail"].Value = this.ypv["E_Mail"];
            this.yom.Parameters["to"].Value = this.ypv["to"];
            this.yom.Parameters["Freight"].Value = this.ypv["Freight"];
            this.yom.Parameters["Post_To"].Value = this.ypv["Post_To"];
            this.yom.Parameters["Del_Date"].Value = this.ypv["Del_Date"];
            this.yom.Parameters["Due_Days"].Value = this.ypv["Due_Days"];
            this.yom.Parameters["Insurance"].Value = this.ypv["Insurance"];
            this.yom.Parameters["Department_Id"].Value = this.ypv["Department_Id"];
            this.yom.Parameters["Created_By"].Value = FrmMain.psEmployee_id;
            this.yom.Parameters["Department_No"].Value = FrmMain.pszDepartmentNo;
            this.yom.Parameters["Last_Modified_Date"].Value = FrmMain.pdTimeStamp;
            try
            {
                // The insert runs only while yqm is still true.
                if (this.yqm)
                {
                    this.yom.ExecuteNonQuery();
                    // yol runs after the insert in the same transaction. Its scalar result,
                    // converted to text and parsed as an int, becomes ActiveRecord: a result of
                    // 1042 gives "1042" and then 1042. UpdateRecord later uses ActiveRecord to
                    // find the row.
                    this.yol.Parameters["LocationID"].Value = this.ypv["LocationID"];
                    this.yol.Parameters["Last_Modified_Date"].Value = FrmMain.pdTimeStamp;
                    this.ypv["ActiveRecord"] = int.Parse(this.yol.ExecuteScalar().ToString());
                    this.ypv.EndEdit();
                }
            }
            catch (System.Exception ex)
            {
                // A failure in the insert, in yol, or in the int parse is handed to
                // RollbackWithMessage.
                this.RollbackWithMessage(ex.Message);
            }
        }

        private void UpdateRecord()
        {
            System.DateTime serverDate = System.DateTime.Now;
            System.DateTime rowDate = System.DateTime.Now;
            string modifiedUser = string.Empty;
            string oriDate = string.Empty;
            string selectDate = string.Empty;
            // ypc reads the stored copy of the order by its ActiveRecord key within the save
            // transaction. The first column is the server's last-modified time, and
            // Last_Modified_User names who saved it.
            this.ypc.Transaction = FrmMain.pTransaction;
            this.ypc.Parameters["ActiveRecord"].Value = this.ypv["ActiveRecord"];
            this.ypp = this.ypc.ExecuteReader();
            if (this.ypp.Read())
            {
                try
                {
                    rowDate = (System.DateTime)this.ypv["Last_Modified_Date"];
                    serverDate = this.ypp.GetDateTime(0);
                    modifiedUser = this.ypp["Last_Modified_User"].ToString().Trim();
                }
                catch
                {
                    serverDate = rowDate;
                }
            }
            // The reader is closed before yon runs on the same connection.
            this.ypp.Close();
            // Both times are cut to whole seconds, so 10:15:30.2 and 10:15:30.9 compare equal,
            // while 10:15:30 and 10:15:31 do not.
            oriDate = serverDate.ToString("yyyy-MM-dd HH:mm:ss");
            selectDate = rowDate.ToString("yyyy-MM-dd HH:mm:ss");
            // These are the same row writes as InsertRecord, except that Reference and
            // Last_Modified_Date on the row are left alone. SaveRecord sets the row's timestamp
            // after the commit.
            this.ypv["Date"] = this.dtpSODate.Value.Date;
            this.ypv["Delivery_Date"] = this.dtpSODeliveryDate.Value.Date;
            this.ypv["E_Mail"] = this.zbr.Value.Date;
            this.ypv["Currency_Id"] = "L";
            this.ypv["Currency_Rate"] = this.yrm;
            this.ypv.EndEdit();
            this.yon.Parameters["Last_Modified_User"].Value = FrmMain.psEmployee_id;
            this.yon.Parameters["LocationId"].Value = this.ypv["LocationId"];
            this.yon.Parameters["RecordId"].Value = this.ypv["RecordId"];
            this.yon.Parameters["PayTerms"].Value = this.ypv["PayTerms"];
            this.yon.Parameters["SalesMan_ID"].Value = this.ypv["SalesMan_ID"];
            this.yon.Parameters["Delivery_Name"].Value = this.ypv["Delivery_Name"];
            this.yon.Parameters["Search"].Value = this.ypv["Search"];
            this.yon.Parameters["Delivery_Date"].Value = this.ypv["Delivery_Date"];
            this.yon.Parameters["ShippingId"].Value = this.ypv["ShippingId"];
            this.yon.Parameters["ToBeShippedBy"].Value = this.ypv["ToBeShippedBy"];
            this.yon.Parameters["FOB"].Value = this.ypv["FOB"];
            this.yon.Parameters["TAXID"].Value = this.ypv["TAXID"];
            this.yon.Parameters["Note"].Value = this.ypv["Note"];
            this.yon.Parameters["Net"].Value = this.ypv["Net"];
            this.yon.Parameters["Reference"].Value = this.ypv["Reference"];
            this.yon.Parameters["LocationID"].Value = this.ypv["LocationID"];
            this.yon.Parameters["Employee_Id"].Value = this.ypv["Employee_Id"];
            this.yon.Parameters["Exclusive"].Value = this.ypv["Exclusive"];
            this.yon.Parameters["Date"].Value = this.ypv["Date"];
            this.yon.Parameters["Total_Cost"].Value = this.ypv["Total_Cost"];
            this.yon.Parameters["Bill_Address_Char_1"].Value = this.ypv["Bill_Address_Char_1"];
            this.yon.Parameters["Paid_Amt"].Value = this.ypv["Paid_Amt"];
            this.yon.Parameters["Bill_Address_Char_2"].Value = this.ypv["Bill_Address_Char_2"];
            this.yon.Parameters["Currency_Id"].Value = this.ypv["Currency_Id"];
            this.yon.Parameters["HeaderFixStatus"].Value = this.ypv["HeaderFixStatus"];
            this.yon.Parameters["Total_Tax"].Value = this.ypv["Total_Tax"];
            this.yon.Parameters["Type"].Value = this.ypv["Type"];
            this.yon.Parameters["Finished"].Value = this.ypv["Finished"];
            this.yon.Parameters["Acc_Receivable"].Value = this.ypv["Acc_Receivable"];
            this.yon.Parameters["Job_Cost_No"].Value = this.ypv["Job_Cost_No"];
            this.yon.Parameters["Balance"].Value = this.ypv["Balance"];
            this.yon.Parameters["Wh_Code"].Value = this.ypv["Wh_Code"];
            this.yon.Parameters["Project_N"].Value = this.ypv["Project_N"];
            this.yon.Parameters["CFS_Code"].Value = this.ypv["CFS_Code"];
            this.yon.Parameters["Acc_Payable"].Value = this.ypv["Acc_Payable"];
            this.yon.Parameters["cancelled"].Value = this.ypv["cancelled"];
            this.yon.Parameters["Gr_Status"].Value = this.ypv["Gr_Status"];
            this.yon.Parameters["JobCosting"].Value = this.ypv["JobCosting"];
            this.yon.Parameters["Credit_Card"].Value = this.ypv["Credit_Card"];
            this.yon.Parameters["Provide_For"].Value = this.ypv["Provide_For"];
            this.yon.Parameters["Currency_Rate"].Value = this.ypv["Currency_Rate"];
            this.yon.Parameters["Pri_Receipt_No"].Value = this.ypv["Pri_Receipt_No"];
            this.yon.Parameters["Vessell"].Value = this.ypv["Vessell"];
            this.yon.Parameters["Voyage"].Value = this.ypv["Voyage"];
            this.yon.Parameters["From"].Value = this.ypv["From"];
            this.yon.Parameters["E_Mail"].Value = this.ypv["E_Mail"];
            this.yon.Parameters["to"].Value = this.ypv["to"];
            this.yon.Parameters["Freight"].Value = this.ypv["Freight"];
            this.yon.Parameters["Post_To"].Value = this.ypv["Post_To"];
            this.yon.Parameters["Del_Date"].Value = this.ypv["Del_Date"];
            this.yon.Parameters["Due_Days"].Value = this.ypv["Due_Days"];
            this.yon.Parameters["Insurance"].Value = this.ypv["Insurance"];
            this.yon.Parameters["Department_Id"].Value = this.ypv["Department_Id"];
            // The timestamp parameter takes the new save time, and ActiveRecord selects the row to
            // update.
            this.yon.Parameters["Last_Modified_Date"].Value = FrmMain.pdTimeStamp;
            this.yon.Parameters["ActiveRecord"].Value = this.ypv["ActiveRecord"];
            // The conflict check compares the two timestamps as "yyyy-MM-dd HH:mm:ss" strings, so
            // only times in the same second count as equal and the update goes ahead. A
            // different time shows the user who last saved the order, clears yqm, rolls back and
            // reloads with ReloadTableData.
            if ((oriDate == selectDate))
            {
                try
                {
                    // The update runs only while yqm is still true, and any error goes to
                    // RollbackWithMessage.
                    if (this.yqm)
                    {
                        this.yon.ExecuteNonQuery();
                    }
                }
                catch (System.Exception ex)
                {
                    this.RollbackWithMessage(ex.Message);
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(FrmMain.GetWord("61028") + ", " + modifiedUser, FrmMain.psTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                // Clearing yqm tells SaveRecord to skip SaveDetailRows and the commit and to leave the edit
                // flags as they are. The rollback also undoes anything already done in this
                // transaction, and a failure of the rollback itself is ignored.
                this.yqm = false;
                try
                {
                    FrmMain.pTransaction.Rollback();
                }
                catch
                {
                }
                this.ReloadTableData();
            }
        }
    }
}
