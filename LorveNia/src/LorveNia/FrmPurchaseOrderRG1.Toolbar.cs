/*
 * Carries out the purchase order form's toolbar commands and manages the record lifecycle.
 * FrmPurchaseOrderRG1_RefreshEvent reads FrmMain.pToolBar and sends each command to navigation on
 * the abqh binding, AddNewRecord, RestoreRecord, SaveData, the delete paths, recurring entries,
 * printing, report upkeep, Excel export or attachments. AddNewRecord appends a header row, gives
 * it a number and empties the child tables. SaveData validates the header, writes the header and
 * its details inside one ReadCommitted transaction on FrmMain.ConnectionStd, and commits only if
 * saveOk is still true at the end. The flags isAdding, isChanged, isEditing, ablf and ablh are
 * shared by these methods, and a successful save resets them.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace LorveNia
{
    public partial class FrmPurchaseOrderRG1 : MDIForm
    {
        /// <summary>
        /// Handles a refresh event according to the value of FrmMain.pToolBar. Each call flips
        /// abla. A call that finds abla false only sets it and returns, and the next call clears it
        /// and does the work, so a command is carried out on every second event.
        /// </summary>
        private void FrmPurchaseOrderRG1_RefreshEvent(object e, System.EventArgs g)
        {
            bool flag = this.abla;

            if (!flag)
            {
                this.abla = true;
                return;
            }

            this.abla = false;
            // Resets the touched flag before any command runs, so no grid edit is still counted as
            // pending when the command starts.
            this.gridTouched = false;

            // Resets the form colour and clears every error mark on abhn, so marks left by a
            // failed SaveData validation disappear on the next handled command.
            this.BackColor = this.sBackColor;
            this.abhn.Clear();

            // The | operator evaluates all five comparisons. On any match the form returns to its
            // first tab and txtOrderNo gets the abnf text back before the switch below moves or
            // saves.
            if (FrmMain.pToolBar == LorveNiaEnum.TableMovementText.MoveFirst
                | FrmMain.pToolBar == LorveNiaEnum.TableMovementText.MovePrevious
                | FrmMain.pToolBar == LorveNiaEnum.TableMovementText.MoveNext
                | FrmMain.pToolBar == LorveNiaEnum.TableMovementText.MoveLast
                | FrmMain.pToolBar == LorveNiaEnum.TableMovementText.RecordSave)
            {
                this.abpv.SelectedIndex = 0;
                this.txtOrderNo.Text = this.abnf;
                this.txtOrderNo.Select();
            }

            switch (FrmMain.pToolBar)
            {
                case LorveNiaEnum.TableMovementText.MoveFirst:

                    ConfirmPendingChanges();

                    // Each move first calls ConfirmPendingChanges and then sets the
                    // CurrencyManager position of the abqh list.
                    this.BindingContext[this.abqh].Position = 0;
                    break;
                case LorveNiaEnum.TableMovementText.MovePrevious:

                    ConfirmPendingChanges();

                    // CurrencyManager clamps Position to the list range, so Previous on the first
                    // row stays on the first row.
                    this.BindingContext[this.abqh].Position = this.BindingContext[this.abqh].Position - 1;
                    break;
                case LorveNiaEnum.TableMovementText.MoveNext:

                    ConfirmPendingChanges();

                    // The clamping works the same way at the other end: Next on the last row stays
                    // on the last row.
                    this.BindingContext[this.abqh].Position = this.BindingContext[this.abqh].Position + 1;
                    break;
                case LorveNiaEnum.TableMovementText.MoveLast:

                    ConfirmPendingChanges();

                    // Count - 1 is the index of the last row, so with 5 orders the position
                    // becomes 4.
                    this.BindingContext[this.abqh].Position = this.BindingContext[this.abqh].Count - 1;
                    break;
                case LorveNiaEnum.TableMovementText.RecordAdd:

                    ConfirmPendingChanges();

                    try
                    {
                        // Pending detail edits in abkp are committed before the new header row is
                        // added. If the commit fails, its message is shown and no record is added.
                        this.BindingContext[this.abkp].EndCurrentEdit();
                    }
                    catch (System.Exception ex)
                    {
                        MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        return;
                    }
                    // abma keeps the position of the row that was current before AddNew moves the
                    // binding to the new row.
                    this.abma = this.BindingContext[this.abqh].Position;
                    AddNewRecord();
                    UpdateRecordCountStatus();
                    break;
                case LorveNiaEnum.TableMovementText.RecordRestore:
                    // ablf is cleared and the first tab is shown before RestoreRecord reloads the
                    // record.
                    this.ablf = false;
                    if (this.abpv.SelectedIndex != 0)
                    {
                        this.abpv.SelectedIndex = 0;
                    }
                    RestoreRecord();
                    break;
                case LorveNiaEnum.TableMovementText.RecordSave:
                    // An empty order number makes Save do nothing. isChanged is cleared before
                    // SaveData runs, and the wait cursor is shown while it works.
                    if (!string.IsNullOrEmpty(this.txtOrderNo.Text))
                    {
                        this.isChanged = false;
                        if (this.abpv.SelectedIndex != 0)
                        {
                            this.abpv.SelectedIndex = 0;
                        }
                        Cursor.Current = Cursors.WaitCursor;
                        SaveData();
                        Cursor.Current = Cursors.Default;
                    }
                    break;
                case LorveNiaEnum.TableMovementText.RecordDelete:
                    // On the abtn tab the delete applies to abto rows through RemoveTransactionRow. On every other
                    // tab it applies to the order list.
                    if (this.abpv.SelectedTab == this.abtn)
                    {
                        if (this.abto.Count == 0)
                        {
                            return;
                        }

                        // aboa holds the answer from the abkx prompt, and only Yes goes on to
                        // RemoveTransactionRow.
                        this.aboa = this.abkx.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_record);

                        if (this.aboa == System.Windows.Forms.DialogResult.Yes)
                        {
                            RemoveTransactionRow();
                        }
                    }
                    else
                    {
                        if (this.abqh.Count == 0)
                        {
                            return;
                        }

                        // When txtOrderNo has focus, the prompt asks about deleting the set of
                        // transactions rather than a single record. The delete that follows still
                        // depends only on abme.
                        if (this.txtOrderNo.Focused)
                        {
                            this.aboa = this.abkx.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_set_transactions);
                        }
                        else
                        {
                            this.aboa = this.abkx.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_record);
                        }
                        if (this.aboa == DialogResult.Yes)
                        {
                            // abme selects the delete action: 0 deletes the record, 2 a serial
                            // row, 3 a sub-detail row and 4 removes a serial row. Any other value,
                            // 1 included, deletes nothing.
                            switch (this.abme)
                            {
                                case 0:
                                    DeleteRecord();
                                    break;
                                case 2:
                                    DeleteSerialRow();
                                    break;
                                case 3:
                                    DeleteSubDetailRow();
                                    break;
                                case 4:
                                    RemoveSerialRow();
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                    // UpdateRecordCountStatus runs whatever the answer to the prompt, but not when an empty list
                    // returned above.
                    UpdateRecordCountStatus();
                    break;

                case LorveNiaEnum.TableMovementText.RecurringSave:
                    if (!string.IsNullOrEmpty(this.txtOrderNo.Text))
                    {
                        // A recurring entry is saved only for an order that has a number.
                        SaveRecurring();
                    }
                    break;
                case LorveNiaEnum.TableMovementText.RecurringUse:
                    // Recurring entries are applied only while isAdding is set. AddNewRecord sets it
                    // and SaveData clears it.
                    if (!string.IsNullOrEmpty(this.txtOrderNo.Text) && this.isAdding)
                    {
                        OpenHeldOrder();
                    }
                    break;
                case LorveNiaEnum.TableMovementText.Print:
                    // ablq is true for Print and false for Preview, and it is set before the same
                    // PrintReport call on both paths.
                    this.ablq = true;
                    // On the tab with this name, grid accy is printed as shown. On other tabs the
                    // report list appears, and PrintReport runs only when there are orders.
                    if (this.abpv.SelectedTab.Name == bv.axad(602270))
                    {
                        this.accy.Print();
                    }
                    else
                    {
                        FrmMain.ShowMessageBoxRep(this, this.absd);
                        if (this.abqh.Count > 0)
                        {
                            PrintReport();
                        }
                    }
                    break;
                case LorveNiaEnum.TableMovementText.Preview:
                    // Preview follows the same tab test as Print, but it shows the grid's print
                    // preview instead of printing.
                    this.ablq = false;
                    if (this.abpv.SelectedTab.Name == bv.axad(602270))
                    {
                        this.accy.ShowPrintPreview();
                    }
                    else
                    {
                        FrmMain.ShowMessageBoxRep(this, this.absd);
                        if (this.abqh.Count > 0)
                        {
                            PrintReport();
                        }
                    }
                    break;
                case LorveNiaEnum.TableMovementText.ReportEdit:
                    // A report is edited only from the first tab and only when one is selected in
                    // absd.
                    if (this.abpv.SelectedIndex == 0 && this.absd.SelectedIndex != -1)
                    {
                        EditReport();
                    }
                    break;
                case LorveNiaEnum.TableMovementText.ReportDelete:
                    // The item count must be above one, so this command can never delete the last
                    // entry in absd.
                    if (this.abpv.SelectedIndex == 0 && this.absd.Items.Count > 1)
                    {
                        this.aboa = this.abkx.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_report);
                        if (this.aboa == DialogResult.Yes)
                        {
                            this.abkx.DeleteReport(this.abok, this.abol, this.absd);
                        }
                    }
                    break;
                case LorveNiaEnum.TableMovementText.Excel:
                    // The export is given the accr text and the accy grid.
                    FrmMain.ShowExcel(this.accr.Text, this.accy, this);
                    break;
                case LorveNiaEnum.TableMovementText.Attach:
                    // The worksheet dialog runs modally for the current order number, and the
                    // using block disposes it when the dialog closes.
                    using (FrmWorkSheet frm = new FrmWorkSheet())
                    {
                        frm.LoadData(this.txtOrderNo.Text, bv.axad(96524), false);
                        frm.ShowDialog(this);
                    }
                    break;
                // RecordEdit and Clear are accepted, and nothing is done for them here.
                case LorveNiaEnum.TableMovementText.RecordEdit:
                    break;
                case LorveNiaEnum.TableMovementText.Clear:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Prepares the form after the bound list changes position or content. When acfb is set, it
        /// does nothing. An empty list leads to a prompt. Otherwise the record is marked as being
        /// edited, and the toolbar is set to match the selected tab.
        /// </summary>
        private void RefreshBoundManager()
        {
            if (this.acfb)
            {
                return;
            }

            int num = this.abqh.Count;

            // With no rows, piFormNo 2 returns without a message. Otherwise the user chooses between a
            // new record and RestoreRecord.
            if (num == 0)
            {
                if (this.piFormNo == 2)
                {
                    return;
                }
                this.abkx.SendMessageBox(LorveNiaEnum.ErrorMessage.No_record_found);
                // A No answer reloads through RestoreRecord, so an empty list always ends with
                // either a new record or a restore.
                DialogResult dialogResult = this.abkx.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_add_new);
                if (dialogResult == DialogResult.Yes)
                {
                    AddNewRecord();
                }
                else
                {
                    RestoreRecord();
                }
                return;
            }

            // The detail grid is enabled, the record counts as edited but unchanged, and abma
            // keeps the current position for the piFormNo 2 field moves below.
            SetDetailGridEnabled(true);
            this.isChanged = false;
            this.ablf = true;
            this.isEditing = true;
            this.abma = this.BindingContext[this.abqh].Position;

            if (this.piFormNo == 2)
            {
                // This is a move, not a copy. For example, 20351 = 50 becomes 111574 = 50 and
                // 20351 = 0. It runs on every call with piFormNo 2 and a non-empty list.
                this.abqh[this.abma][bv.axad(111574)] = this.abqh[this.abma][bv.axad(20351)];

                this.abqh[this.abma][bv.axad(111564)] = this.abqh[this.abma][bv.axad(97922)];

                this.abqh[this.abma][bv.axad(20351)] = 0;

                this.abqh[this.abma][bv.axad(97922)] = 0;
            }

            // Tab 0 allows save, restore, delete and recurring. Tab 1 allows save and restore. The
            // abtn tab allows save, restore and delete. Any other tab leaves the toolbar as it
            // was.
            if (this.abpv.SelectedIndex == 0)
            {
                RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDeleteRecur);
            }
            else if (this.abpv.SelectedIndex == 1)
            {
                RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
            }
            else if (this.abpv.SelectedTab == this.abtn)
            {
                RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
            }
        }

        /// <summary>
        /// Starts a new purchase order. The method sets the editing flags, appends a header row to
        /// abqh and fills txtOrderNo with a new number. It also sets every date picker to
        /// FrmMain.pdDate and empties the detail, serial, conversion and expense tables, then
        /// recalculates totals and enables the toolbar for the new record.
        /// </summary>
        private void AddNewRecord()
        {
            SetDetailGridEnabled(true);

            // ablh stays false while the fields are reset and is set true only after ClearTotals(), so
            // the whole setup runs with it off.
            this.ablh = false;

            // abse starts unchecked for every new order. SaveData reads abse to decide whether the
            // serial checks and the stock and voucher steps run.
            this.abse.Checked = false;

            this.able = false;

            this.isChanged = true;

            // isAdding makes SaveData call TryAssignNumber, insert the header through CopyHeader
            // and require a vendor.
            this.isAdding = true;

            this.txtOrderNo.Select();

            // abmy 1.0 is the default. SaveData calls RecalculateReceiptTotals only when abmy differs from 1.0, and it
            // refuses a filled 16761 field while abmy is 1.0.
            this.abmy = 1.0;

            this.abnb = string.Empty;

            // The new header row is added before the number is set, so the number goes into the
            // text box once the new row is current.
            this.BindingContext[this.abqh].AddNew();

            // piFormNo 3 uses one fixed key for both arguments. Department mode numbers by the current
            // department, and otherwise GetNewNumberLo(4) is used.
            if (this.piFormNo == 3)
            {
                this.abnu = this.abkx.GetNewNumberDep(bv.axad(877147), bv.axad(877147));
            }
            else if (FrmMain.pbDepartmentNo)
            {
                this.abnu = this.abkx.GetNewNumberDep(FrmMain.pszDepartmentNo, bv.axad(96524));
            }
            else
            {
                this.abnu = this.abkx.GetNewNumberLo(4);
            }

            // ResetText clears the box before the new number is written, and the box is then
            // selected so the user can change the number.
            this.txtOrderNo.ResetText();

            this.txtOrderNo.Text = this.abnu;

            this.txtOrderNo.Select();

            ((Control)this.ledVendor).Enabled = true;

            this.absy.Items.Clear();

            // The tax-on-total setting comes from the main form's global default each time.
            this.abqn.Checked = FrmMain.pbTaxOnTotal;

            // The six date pickers all start at FrmMain.pdDate. SaveData later writes the dates of
            // accq and accp into the header row.
            this.abrz.Value = FrmMain.pdDate;

            this.absa.Value = FrmMain.pdDate;

            this.abtd.Value = FrmMain.pdDate;

            this.abtl.Value = FrmMain.pdDate;

            this.accq.Value = FrmMain.pdDate;

            this.accp.Value = FrmMain.pdDate;

            this.tabGrid.SelectedTabPageIndex = 0;

            // Index 0 of abxn is the choice for which SaveData skips SaveAccountEntry.
            this.abxn.SelectedIndex = 0;

            // Child tables are emptied before ClearTotals(), so the new order starts with no lines,
            // serials, expenses or payables.
            this.abql.PurchaseDetail.Clear();

            this.abql.InventorySerial.Clear();

            this.abql.InventorySerialQ.Clear();

            this.abql.InventoryCS.Clear();

            this.abql.PurchaseEx.Clear();

            ClearTotals();

            this.ablh = true;

            // With this toolbar state, save, restore, delete and recurring stay available while
            // the new order is open.
            RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDeleteRecur);
        }

        /// <summary>
        /// Saves the current order. The method first commits pending grid and binding edits. It
        /// then runs a chain of validations, and each failure marks the field, shows a message,
        /// sets ablh back to true and returns before any connection is opened. After that it writes
        /// the header and details in one transaction and commits, or calls RestoreRecord when
        /// saveOk has turned false. On success it accepts the changes in the local tables and
        /// resets the editing flags.
        /// </summary>
        private void SaveData()
        {
            // CloseEditor and UpdateCurrentRow push a cell still being edited in gvLines into its
            // data row, so the totals and checks below see it.
            GridView gridView = this.gvLines;

            gridView.CloseEditor();

            ((BaseView)this.gvLines).UpdateCurrentRow();

            this.ablf = false;

            // Commits the header row's edit so the field reads below use the current values.
            this.BindingContext[this.abqh].EndCurrentEdit();

            // TryAssignNumber runs only for new records, and a false result stops the save before any state
            // changes.
            if (this.isAdding && !TryAssignNumber())
            {
                return;
            }

            // ablh stays false from here until the connection is closed or the save stops early.
            this.ablh = false;
            // isAdding is cleared before the follow-up for new records, so its value is kept here for
            // CancelEditing and for disabling ledVendor.
            bool flag = this.isAdding;
            // abnw keeps the abqe text at this moment, and that copy is what the serial and
            // voucher steps receive later.
            this.abnw = this.abqe.Text;
            this.saveOk = true;

            // When abxq is enabled and nothing is selected in it, its first item becomes the
            // default.
            if (this.abxq.Enabled && this.abxq.SelectedIndex == -1 && this.abxq.Items.Count > 0)
            {
                this.abxq.SelectedIndex = 0;
            }

            // An empty 20400 field is filled with the department number in department mode and
            // with the location otherwise. For example, an empty field in department mode gets
            // FrmMain.pszDepartmentNo.
            if (string.IsNullOrEmpty(this.abqh[this.BindingContext[this.abqh].Position][bv.axad(20400)].ToString()))
            {
                if (FrmMain.pbDepartmentNo)
                {
                    this.abqh[this.BindingContext[this.abqh].Position][bv.axad(20400)] = FrmMain.pszDepartmentNo;
                }
                else
                {
                    this.abqh[this.BindingContext[this.abqh].Position][bv.axad(20400)] = FrmMain.pszLocation;
                }
                this.abqh[this.BindingContext[this.abqh].Position].EndEdit();
            }

            // Totals are recalculated before the checks below read abmm, abmg and the header
            // fields.
            CalculateTotals();

            if (this.abxn.SelectedIndex == -1)
            {
                this.abxn.SelectedIndex = 0;
            }

            string message;
            int num = this.BindingContext[this.abqh].Position;

            // Every failure branch from here on follows the same pattern. It takes a message from
            // FrmMain.GetWord, marks the field through abhn, shows the message and restores ablh
            // before returning. abhn is cleared again on the next handled toolbar command.
            if (!string.IsNullOrEmpty(this.abqh[num][bv.axad(16761)].ToString()) && this.abmy == 1.0)
            {
                message = FrmMain.GetWord(bv.axad(63613));

                this.abhn.SetError(this.acac, message);

                MessageBox.Show(message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);

                this.acac.Focus();
                this.ablh = true;
                return;
            }

            if (this.isAdding)
            {
                // The abse text is shown in a message only when the record being saved is new.
                FrmMain.ShowMessageBox(this, this.abse.Text);
            }
            this.BindingContext[this.abqh].EndCurrentEdit();
            this.BindingContext[this.abkp].EndCurrentEdit();
            // abnd holds the 18157 field and is later passed to CheckDupTaxCus, SaveHeaderVoucher
            // and UpdateProductBook.
            this.abnd = this.abqh[num][bv.axad(18157)].ToString();

            // The | binds tighter than &&, so this reads abmm > 0.0 && (!CheckBankDetailAmount() | abmg < 0.0).
            // Nothing is checked here when abmm is 0 or less.
            if (this.abmm > 0.0 && !CheckBankDetailAmount() | this.abmg < 0.0)
            {
                message = FrmMain.GetWord(bv.axad(63593));

                this.abhn.SetError(this.abtx, message);

                MessageBox.Show(message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);

                this.abtx.Focus();
                this.ablh = true;
                return;
            }

            // & evaluates both sides. ledVendor needs a selection only for a new record.
            if (this.ledVendor.ItemIndex == -1 & this.isAdding)
            {
                message = FrmMain.GetWord(bv.axad(63607));

                this.abhn.SetError((Control)this.ledVendor, message);

                MessageBox.Show(message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);

                ((Control)this.ledVendor).Focus();
                this.ablh = true;
                return;
            }

            // This parses as pbIsUpdateAC && (piFormNo == 1 | piFormNo == 3). The period lookup runs only
            // when accounts are updated and piFormNo is 1 or 3, and a period of 0 stops the save.
            if (FrmMain.pbIsUpdateAC && this.piFormNo == 1 | this.piFormNo == 3)
            {
                // The accounting period comes from the abtl date.
                this.bookPeriod = FrmMain.GetAccountPeriod(this.abtl.Value);
                if (this.bookPeriod == 0)
                {
                    message = FrmMain.GetWord(bv.axad(63506));

                    this.abhn.SetError(this.abtl, message);

                    MessageBox.Show(message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);

                    this.ablh = true;
                    return;
                }
            }

            // With abse checked, both abqe and abty must be filled. The message for an empty abqe
            // differs when piFormNo is 1.
            if (this.abse.Checked & string.IsNullOrEmpty(this.abqe.Text))
            {
                if (this.piFormNo == 1)
                {
                    message = FrmMain.GetWord(bv.axad(63587));

                    this.abhn.SetError(this.abqe, message);

                    MessageBox.Show(message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    this.ablh = true;
                    return;
                }

                // For every piFormNo other than 1, an empty abqe gets this second message.
                message = FrmMain.GetWord(bv.axad(85294));

                this.abhn.SetError(this.abqe, message);

                MessageBox.Show(message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                this.ablh = true;
                return;
            }

            if (this.abse.Checked & string.IsNullOrEmpty(this.abty.Text))
            {
                message = FrmMain.GetWord(bv.axad(787698));

                this.abhn.SetError(this.abty, message);

                MessageBox.Show(message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                this.ablh = true;
                return;
            }

            if (this.abse.Checked)
            {
                if (this.piFormNo == 1)
                {
                    // For piFormNo 1, an abqe that duplicates against either the order number or abnd
                    // stops the save.
                    if (this.abkx.CheckDupTax(this.abqe.Text, this.txtOrderNo.Text) | this.abkx.CheckDupTaxCus(this.abqe.Text, this.abnd))
                    {
                        message = FrmMain.GetWord(bv.axad(63512));

                        this.abhn.SetError(this.abqe, message);

                        MessageBox.Show(message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        this.ablh = true;
                        return;
                    }

                    // CheckExisting(7, ...) decides whether abty may be used. A value that is not
                    // found yet is stored as the last number, under the user's department in
                    // department mode. A value that already exists stops the save.
                    if (!this.abkx.CheckExisting(7, this.abty.Text))
                    {
                        if (FrmMain.pbDepartmentNo)
                        {
                            this.abkx.SaveLastNumberDep(FrmMain.pszDepartmentNo, bv.axad(877151), this.abty.Text);
                        }
                        else
                        {
                            this.abkx.SaveLastNumber(bv.axad(877151), this.abty.Text);
                        }
                    }
                    else
                    {
                        message = FrmMain.GetWord(bv.axad(787700));

                        this.abhn.SetError(this.abty, message);

                        MessageBox.Show(message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        this.ablh = true;
                        return;
                    }
                }
                else if (this.piFormNo == 2)
                {
                    // piFormNo 2 has no tax duplicate check and goes straight to the same abty
                    // test as piFormNo 1.
                    if (!this.abkx.CheckExisting(7, this.abty.Text))
                    {
                        if (FrmMain.pbDepartmentNo)
                        {
                            this.abkx.SaveLastNumberDep(FrmMain.pszDepartmentNo, bv.axad(877151), this.abty.Text);
                        }
                        else
                        {
                            this.abkx.SaveLastNumber(bv.axad(877151), this.abty.Text);
                        }
                    }
                    else
                    {
                        message = FrmMain.GetWord(bv.axad(787700));

                        this.abhn.SetError(this.abty, message);

                        MessageBox.Show(message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        this.ablh = true;
                        return;
                    }
                }
                else if (this.piFormNo == 3)
                {
                    // For piFormNo 3 the last number is kept under a fixed department key rather than
                    // the user's department.
                    if (!this.abkx.CheckExisting(7, this.abty.Text))
                    {
                        this.abkx.SaveLastNumberDep(bv.axad(877147), bv.axad(877138), this.abty.Text);
                    }
                    else
                    {
                        message = FrmMain.GetWord(bv.axad(787700));

                        this.abhn.SetError(this.abty, message);

                        MessageBox.Show(message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);

                        this.ablh = true;
                        return;
                    }
                }
            }

            // The last checks run in order: account, items, then serial counts, serial quantities
            // and the quantity conversion (the last three only while abse is checked), then the
            // vendor reference. The first one that fails stops the save.
            if (!ValidateAccount())
            {
                this.ablh = true;
                return;
            }

            if (!ValidateItems())
            {
                this.ablh = true;
                return;
            }

            if (this.abse.Checked && !CheckSerialCounts())
            {
                this.ablh = true;
                return;
            }

            if (this.abse.Checked && !ValidateSerialQuantities())
            {
                this.ablh = true;
                return;
            }

            if (this.abse.Checked && !ValidateConvertQuantity())
            {
                this.ablh = true;
                return;
            }

            if (!ValidateVendorReference())
            {
                this.ablh = true;
                return;
            }

            int count;
            // When neither amount is positive, the detail rows are counted under a fixed filter,
            // and the filter is cleared before the result is tested. For example, abmg 0, abmm 0
            // and 3 matching rows pass, while abmg -5 fails whatever the count is.
            if (this.abmg <= 0.0 && this.abmm == 0.0)
            {
                this.abkp.RowFilter = bv.axad(85466);

                count = this.abkp.Count;

                this.abkp.RowFilter = "";

                if (this.abmg < 0.0 | count == 0)
                {
                    message = FrmMain.GetWord(bv.axad(63593));

                    this.abhn.SetError(this.abvg, message);

                    MessageBox.Show(message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);

                    this.ablh = true;
                    return;
                }
            }

            // The detail grid is detached while the save runs and is attached to abkp again after
            // the connection closes.
            this.gridDetail.DataSource = null;

            if (this.abse.Checked)
            {
                RecalculateLineAmounts();
            }

            string text = "";

            if (FrmMain.pbIsUpdateAC)
            {
                try
                {
                    // A failure while reading the 97968 field counts as an empty account. An
                    // account with no name from GetAccountName is replaced by abnj.
                    text = this.abqh[num][bv.axad(97968)].ToString().Trim();
                }
                catch
                {
                    text = "";
                }

                if (string.IsNullOrEmpty(FrmMain.GetAccountName(text)))
                {
                    this.abqh[num][bv.axad(97968)] = this.abnj;
                }
            }

            // The computed totals and the dates of accq and accp are written into the header row.
            // .Date drops the time part.
            this.abqh[num][bv.axad(97826)] = this.abmi;
            this.abqh[num][bv.axad(97854)] = this.abmg;
            this.abqh[num][bv.axad(97846)] = this.abmk;
            this.abqh[num][bv.axad(57267)] = this.accq.Value.Date;
            this.abqh[num][bv.axad(57256)] = this.accp.Value.Date;

            // A new order from a user who is not a supervisor is always stamped with their
            // department in department mode, which overrides the value set near the start.
            if (this.isAdding && FrmMain.pbDepartmentNo && !FrmMain.pbIsSupervisor)
            {
                this.abqh[num][bv.axad(20400)] = FrmMain.pszDepartmentNo;
            }

            this.abqh[num].EndEdit();
            // EndEdit commits the written fields, and totals are recalculated after them.
            CalculateTotals();

            FrmMain.StringDateOnly(this.abrz.Value);

            // abns and abmh keep the abty text and the abmg total as they are just before the
            // transaction.
            this.abns = this.abty.Text;
            this.abmh = this.abmg;

            // A zero abmy is treated as 1.0, so RecalculateReceiptTotals does not run for it.
            if (this.abmy == 0.0)
            {
                this.abmy = 1.0;
            }

            if (this.abmy != 1.0)
            {
                RecalculateReceiptTotals();
            }

            // The timestamp is taken before the transaction and is written to the 36750 field only
            // after a successful commit.
            FrmMain.pdTimeStamp = this.abkx.GetTimeStamp();

            // The connection is opened only when it is closed, and it is closed after the commit
            // or restore.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }

            // The transaction is kept in FrmMain.pTransaction, so the commands joined to it below
            // and the Save methods that use it share one unit of work.
            FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(IsolationLevel.ReadCommitted);

            // abkq holds the current header row view for the header insert or update.
            this.abkq = (DataRowView)this.BindingContext[this.abqh].Current;

            this.abie.Transaction = FrmMain.pTransaction;

            // New records are inserted through CopyHeader, with abic and abji joined to the transaction.
            // Existing records are updated through UpdateHeader.
            if (this.isAdding)
            {
                this.abic.Transaction = FrmMain.pTransaction;
                this.abji.Transaction = FrmMain.pTransaction;
                CopyHeader();
            }
            else
            {
                UpdateHeader();
            }

            // saveOk is set true before validation, and every later step runs only while it is still
            // true. If it is false when the steps end, the transaction is not committed and RestoreRecord
            // runs instead.
            if (this.saveOk)
            {
                // Each Save step runs only while saveOk is still true, so the first step that
                // clears it skips the steps after it.
                SaveSerialRows(this.abnw);

                if (this.saveOk)
                {
                    SaveSerialQuantityRows(this.abnw);
                }

                if (this.saveOk)
                {
                    SaveSetLines();
                }

                if (this.saveOk)
                {
                    SaveTransactionRows();
                }

                // With abse checked, the stock, conversion and voucher steps run here. Otherwise
                // InsertDetail runs instead.
                if (this.abse.Checked)
                {
                    PostStockMovements();
                    SaveConvertDetail();
                    SaveStockRows();
                    SaveStockVouchers(this.abnw);

                    // The posting commands abip and abis are joined to the transaction only when
                    // piFormNo is 1 or 3.
                    if (this.piFormNo == 1 | this.piFormNo == 3)
                    {
                        this.abip.Transaction = FrmMain.pTransaction;
                        this.abis.Transaction = FrmMain.pTransaction;

                        if (FrmMain.pbIsNoDescription)
                        {
                            // The abqe text is added to the front of absw when pbIsNoDescription
                            // is set and to the end otherwise. For example, abqe "A" and absw "B"
                            // give "A", the separator and "B" in the first case, and the reverse
                            // order in the second.
                            this.absw.Text = this.abqe.Text + bv.axad(63511) + this.absw.Text;
                        }
                        else
                        {
                            this.absw.Text = this.absw.Text + bv.axad(63511) + this.abqe.Text;
                        }

                        // The header voucher gets abnw, abnd and the 40268 field of the header
                        // row.
                        SaveHeaderVoucher(this.abnw, this.abnd, this.abqh[num][bv.axad(40268)].ToString());

                        // SaveAccountEntry runs only for piFormNo 1 when an abxn choice other than the first is
                        // selected.
                        if (this.piFormNo == 1 && this.abxn.SelectedIndex > 0 && this.saveOk)
                        {
                            SaveAccountEntry(this.abnw);
                        }

                        if (this.saveOk && FrmMain.pbIsUpdateAC)
                        {
                            SaveGLEntries();
                        }

                        if (this.saveOk)
                        {
                            UpdateProductBook(this.abmg, this.abnd);
                        }

                        // The voucher, wastage book and wastage GL steps run only when abto has
                        // rows. The GL step also needs FrmMain.pbIsUpdateAC.
                        if (this.abto.Count > 0)
                        {
                            if (this.saveOk)
                            {
                                SaveTransactionVouchers();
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

                        // acgm runs only for a positive abmm, and the & operator evaluates saveOk
                        // as well.
                        if (this.abmm > 0.0 & this.saveOk)
                        {
                            acgm();
                        }
                    }
                }
                else
                {
                    InsertDetail();
                }
            }

            if (this.saveOk)
            {
                try
                {
                    // The timestamp is written into the row only after Commit succeeds, so a
                    // failed commit leaves the row without it.
                    FrmMain.pTransaction.Commit();

                    this.abqh[num][bv.axad(36750)] = FrmMain.pdTimeStamp;

                    this.abqh[num].EndEdit();
                }
                catch (System.Exception ex2)
                {
                    // A failed commit is reported through RollbackTransaction and the record is reloaded with
                    // RestoreRecord.
                    RollbackTransaction(ex2.Message);

                    RestoreRecord();
                }
            }
            else
            {
                // A save that cleared saveOk is not committed, and RestoreRecord reloads the
                // record.
                RestoreRecord();
            }

            // The connection is closed on both the commit path and the restore path.
            FrmMain.ConnectionStd.Close();

            this.gridDetail.DataSource = this.abkp;

            this.ablh = true;

            // isAdding is cleared before the saveOk test, so it is false after both outcomes and
            // flag keeps the earlier value.
            this.isAdding = false;

            if (!this.saveOk)
            {
                return;
            }

            int position;
            // With abse checked, the saved order is removed from the bound list.
            if (this.abse.Checked)
            {
                position = this.BindingContext[this.abqh].Position;

                this.BindingContext[this.abqh].RemoveAt(position);
            }

            // AcceptChanges makes all pending changes final in the local tables, including that
            // removal, so none of these rows stay marked as changed.
            this.abqh.Table.AcceptChanges();

            this.abkp.Table.AcceptChanges();

            this.absq.Table.AcceptChanges();

            this.abto.Table.AcceptChanges();

            this.abql.InventorySerialQ.AcceptChanges();

            this.abql.InventoryCS.AcceptChanges();

            // When no orders remain, the details are cleared, totals are reset, abnf is emptied
            // and the detail grid is disabled.
            if (this.abqh.Count == 0)
            {
                try
                {
                    // Any exception from clearing the detail table is ignored, and the reset goes
                    // on.
                    this.abkp.Table.Clear();
                }
                catch
                {
                }
                ClearTotals();

                this.abnf = "";

                SetDetailGridEnabled(false);

                this.abse.Checked = false;
            }
            else
            {
                // CancelEditing runs only for a record that was new when the save started.
                if (flag)
                {
                    CancelEditing();
                }
                // FormatAmounts runs whenever orders remain, after CancelEditing for an order that
                // was new when the save started.
                FormatAmounts();
            }

            // ledVendor is enabled for new records and disabled after their first save, so it can be
            // set only while creating an order.
            if (flag)
            {
                ((Control)this.ledVendor).Enabled = false;
            }

            // A successful save clears every editing and touched flag and sets ablf, so the next
            // navigation starts clean.
            this.isAdding = false;
            this.isEditing = false;
            this.isChanged = false;
            this.ablf = true;
            this.gridTouched = false;
            this.secondGridTouched = false;
            this.fieldTouched = false;

            // The toolbar gets the state held in eRefreshToolbarText. SendKeys.Flush then
            // processes any queued keystrokes before focus returns to the order number.
            RefreshToolbar(this.eRefreshToolbarText);
            SendKeys.Flush();

            this.txtOrderNo.Select();
        }
    }
}
