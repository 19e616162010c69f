/*
 * Handles the sales form's toolbar and the save of its header record. ToolBar_ButtonClick reads
 * FrmMain.pToolBar and dispatches to navigation, add, restore, save, delete, print, preview and
 * report actions. glj sets the command text and declares the parameters of the ODBC commands fuq,
 * fuo, fup, fun, fus and fur, so it must run before any of them executes. SaveRecord validates the
 * current row of gaa, then opens one ReadCommitted transaction on FrmMain.ConnectionStd for the
 * header insert or update and the serial, stock, payment and line writes. The flag fwb, set true
 * before those writes, gates each later step and decides between committing and rejecting the
 * row's changes. Form-level flags such as fvu, fvt, fwa, fwe and fwc are shared by these methods
 * and are reset at the end of a successful save.
 */
#pragma warning disable IDE1006

using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.Odbc;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;

namespace LorveNia
{
    public partial class FrmSalesRT : MDIForm
    {
        /// <summary>
        /// Only prepares the commands and runs no SQL. ODBC binds parameters by position, so the
        /// order of each group of Add calls must match the order of the placeholders in that
        /// command's text.
        /// </summary>
        void glj()
        {
            // The text is built at run time with FrmMain.pszFalse placed between two fragments, so
            // that value becomes part of the SQL itself instead of being a parameter.
            fuq.CommandText = bv.axad(65331) + FrmMain.pszFalse + bv.axad(65452);
            fuq.Parameters.Add(bv.axad(19073), OdbcType.NVarChar, 15);

            fuo.CommandText = bv.axad(65117);
            fup.CommandText = bv.axad(65272);
            // fuo and fup get the same nine leading parameters in the same order. Because binding
            // is positional, any change to this list applies to both command texts.
            foreach (OdbcCommand cmdLine in new OdbcCommand[] { fuo, fup })
            {
                cmdLine.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
                cmdLine.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
                cmdLine.Parameters.Add(bv.axad(36322), OdbcType.NVarChar, 15);
                cmdLine.Parameters.Add(bv.axad(36280), OdbcType.NVarChar, 15);
                cmdLine.Parameters.Add(bv.axad(18279), OdbcType.NVarChar, 15);
                cmdLine.Parameters.Add(bv.axad(19073), OdbcType.NVarChar, 15);
                cmdLine.Parameters.Add(bv.axad(36219), OdbcType.Bit);
                cmdLine.Parameters.Add(bv.axad(16602), OdbcType.Double);
                cmdLine.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
            }
            // The Int key uses the same field name that InsertHeader fills with the identity returned after
            // an insert.
            fup.Parameters.Add(bv.axad(36886), OdbcType.Int);

            // fun takes only the Int key that fup also ends with.
            fun.CommandText = bv.axad(63755);
            fun.Parameters.Add(bv.axad(36886), OdbcType.Int);

            // fus takes four of the string parameters used by fuo and fup, declared in the same
            // relative order.
            fus.CommandText = bv.axad(63782);
            fus.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
            fus.Parameters.Add(bv.axad(36322), OdbcType.NVarChar, 15);
            fus.Parameters.Add(bv.axad(36280), OdbcType.NVarChar, 15);
            fus.Parameters.Add(bv.axad(18279), OdbcType.NVarChar, 15);

            // fur binds two Double values and then the Int key, in that order.
            fur.CommandText = bv.axad(321562);
            fur.Parameters.Add(bv.axad(33151), OdbcType.Double);
            fur.Parameters.Add(bv.axad(51038), OdbcType.Double);
            fur.Parameters.Add(bv.axad(36886), OdbcType.Int);
        }

        /// <summary>
        /// Acts only on every second call. When fvv is false, the call sets it true and returns.
        /// The next call clears it and runs the action. For example, with fvv false: call one is
        /// ignored, call two runs, call three is ignored.
        /// </summary>
        void ToolBar_ButtonClick(object sender, EventArgs e)
        {
            // fwc is set before the gate, so ignored calls set it as well.
            fwc = true;
            if (!fvv)
            {
                fvv = true;
                return;
            }
            fvv = false;
            fwf = false;
            // Each handled action starts by restoring the form's colour to fvk and clearing the
            // errors previously set through fta.
            this.BackColor = fvk;
            fta.Clear();

            switch (FrmMain.pToolBar)
            {
                case LorveNiaEnum.TableMovementText.MoveFirst:
                    // Each move first gives CheckSaveChanges a chance to deal with pending edits.
                    // Positions outside the list are clamped by the CurrencyManager, so
                    // MovePrevious at row 0 stays at 0.
                    CheckSaveChanges();
                    BindingContext[gaa].Position = 0;
                    break;
                case LorveNiaEnum.TableMovementText.MovePrevious:
                    CheckSaveChanges();
                    BindingContext[gaa].Position = BindingContext[gaa].Position - 1;
                    break;
                case LorveNiaEnum.TableMovementText.MoveNext:
                    CheckSaveChanges();
                    BindingContext[gaa].Position = BindingContext[gaa].Position + 1;
                    break;
                case LorveNiaEnum.TableMovementText.MoveLast:
                    CheckSaveChanges();
                    BindingContext[gaa].Position = BindingContext[gaa].Count - 1;
                    break;
                case LorveNiaEnum.TableMovementText.RecordAdd:
                    CheckSaveChanges();
                    // fwr keeps the position from before the detail edit is committed, and fws
                    // keeps the position after it. If committing fvm throws, the message is shown
                    // and no record is added.
                    fwr = BindingContext[gaa].Position;
                    try
                    {
                        BindingContext[fvm].EndCurrentEdit();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        return;
                    }
                    fws = BindingContext[gaa].Position;
                    AddRecord();
                    break;
                case LorveNiaEnum.TableMovementText.RecordRestore:
                    // fwa is cleared before RestoreRecord runs.
                    fwa = false;
                    RestoreRecord();
                    break;
                case LorveNiaEnum.TableMovementText.RecordSave:
                    // Saving needs text in fzr. The wait cursor covers SaveRecord, including its
                    // early returns.
                    if (!string.IsNullOrEmpty(fzr.Text))
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        SaveRecord();
                        Cursor.Current = Cursors.Default;
                    }
                    break;
                case LorveNiaEnum.TableMovementText.RecordDelete:
                    // The non-short-circuit | evaluates all three terms. The plain record prompt
                    // is used when fvu or fvt is set or fzr lacks focus. Otherwise the
                    // set-transactions prompt is shown.
                    if (fvu | fvt | !fzr.Focused)
                        fye = fvr.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_record);
                    else
                        fye = fvr.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_set_transactions);
                    if (fye == DialogResult.Yes)
                    {
                        // fww selects what is deleted: 0 the record, 2 a serial row, 3 another
                        // detail row. Any other value deletes nothing.
                        switch (fww)
                        {
                            case 0:
                                DeleteRecord();
                                break;
                            case 2:
                                DeleteSerialRow();
                                break;
                            case 3:
                                DeleteOtherDetailRow();
                                break;
                        }
                    }
                    break;
                case LorveNiaEnum.TableMovementText.Print:
                    fwj = true;
                    // Print and Preview differ only in fwj. Both need tab 0 with rows in gaa, or
                    // tab 3 with rows in gcv.
                    if ((fzn.SelectedIndex == 0 && gaa.Count > 0) | (fzn.SelectedIndex == 3 && gcv.Count > 0))
                        PrintReport();
                    break;
                case LorveNiaEnum.TableMovementText.Preview:
                    fwj = false;
                    if ((fzn.SelectedIndex == 0 && gaa.Count > 0) | (fzn.SelectedIndex == 3 && gcv.Count > 0))
                        PrintReport();
                    break;
                case LorveNiaEnum.TableMovementText.ReportEdit:
                    if (fzn.SelectedIndex == 0 && gbu.SelectedIndex != -1)
                        DesignReport();
                    break;
                case LorveNiaEnum.TableMovementText.ReportDelete:
                    // Requires more than one item in gbu, so the last listed report cannot be
                    // deleted from here.
                    if (fzn.SelectedIndex == 0 && gbu.Items.Count > 1)
                    {
                        fye = fvr.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_report);
                        if (fye == DialogResult.Yes)
                            fvr.DeleteReport(fyf, fyg, gbu);
                    }
                    break;
            }
        }

        /// <summary>
        /// Returns at once when gkq is set. With no rows, the user chooses between adding a record
        /// and restoring.
        /// </summary>
        void EditRecord()
        {
            if (gkq)
                return;

            if (gaa.Count == 0)
            {
                fvr.SendMessageBox(LorveNiaEnum.ErrorMessage.No_record_found);
                if (fvr.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_add_new) == DialogResult.Yes)
                    AddRecord();
                else
                    RestoreRecord();
                return;
            }

            // Marks the form as editing an existing record and remembers its position in fws. The
            // toolbar is restricted only on tab 0.
            fwe = false;
            fwa = true;
            fvt = true;
            fws = BindingContext[gaa].Position;
            if (fzn.SelectedIndex == 0)
                RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
        }

        /// <summary>
        /// fvz is true only while fzr is selected, and fwc stays false until setup ends. The three
        /// detail tables are cleared before AddNew, so the new header starts with no lines, serials
        /// or related rows.
        /// </summary>
        void AddRecord()
        {
            SetOrderSetEnabled(true);
            // The factor fxi starts at 1. SaveRecord multiplies the totals by it.
            fxi = 1d;
            fvz = true;
            fwc = false;
            fzr.Select();
            fvz = false;
            fwe = true;
            fvu = true;
            fxl = string.Empty;
            gae.SalesDetail.Clear();
            gae.InventorySerial.Clear();
            gae.InventoryCS.Clear();
            // fwx records where AddNew placed the new row.
            BindingContext[gaa].AddNew();
            fwx = BindingContext[gaa].Position;
            if (FrmMain.pbDepartmentNo)
                fyb = fvr.GetNewNumberDep(FrmMain.pszDepartmentNo, bv.axad(34870));
            else
                fyb = fvr.GetNewNumberLo(3);
            fzr.ResetText();
            // ResetText empties fzr before the number is written into it through SelectedText.
            fzr.SelectedText = fyb;
            fzr.Select();
            gbq.Value = FrmMain.pdDate;
            gbr.Value = FrmMain.pdDate;
            gcf.Items.Clear();
            checkBox1.Checked = FrmMain.pbExclusive;
            gag.Checked = FrmMain.pbTaxOnTotal;
            gbq.Value = FrmMain.pdDate;
            gbr.Value = FrmMain.pdDate;
            ggm.SelectedTabPageIndex = 0;
            ClearTotals();
            fwc = true;
            RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
        }

        void SaveRecord()
        {
            fwa = false;
            // The open grid cell and row are pushed into the data before EndCurrentEdit, so values
            // still being typed are included in the save.
            ggo.CloseEditor();
            ggo.UpdateCurrentRow();
            fzr.Select();
            BindingContext[gaa].EndCurrentEdit();
            // A new record must also pass gms, or the save stops here.
            if (fvu && !gms())
                return;

            // Clearing RowFilter makes every row of fzz visible again.
            fzz.RowFilter = "";
            fwb = true;
            // The voucher text is captured once and later passed to UpdateLineDocuments and
            // InsertPaymentRecord.
            string szVoucherNo = fzx.Text;
            fwe = false;
            string szMessage;
            // fvu is reset at the end, so CancelEdit needs this copy to know whether the record was new.
            bool bWasNew = fvu;

            // When gap has items but none is selected, the first one is chosen and committed to
            // the row.
            if (gap.SelectedIndex == -1 & gap.Items.Count > 0)
            {
                gap.SelectedIndex = 0;
                BindingContext[gaa].EndCurrentEdit();
            }

            // An empty value here is filled with the department number in department mode, and
            // with the location otherwise.
            if (string.IsNullOrEmpty(gaa[BindingContext[gaa].Position][bv.axad(20400)].ToString()))
            {
                if (FrmMain.pbDepartmentNo)
                    gaa[BindingContext[gaa].Position][bv.axad(20400)] = FrmMain.pszDepartmentNo;
                else
                    gaa[BindingContext[gaa].Position][bv.axad(20400)] = FrmMain.pszLocation;
                gaa[BindingContext[gaa].Position].EndEdit();
            }

            int iPosition = BindingContext[gaa].Position;

            // The close prompt appears only when warnings are on and the record is not already
            // closed. Answering yes sets gcg and field 57337 together.
            if (!gcg.Checked && FrmMain.pbIsWarningOn && fvr.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_close_now) == DialogResult.Yes)
            {
                gcg.Checked = true;
                gaa[iPosition][bv.axad(57337)] = true;
                gaa[iPosition].EndEdit();
            }

            // A non-empty field 16761 blocks the save only while fxi is exactly 1. The form then
            // switches to tab 1 and disables the toolbar.
            if (!string.IsNullOrEmpty(gaa[iPosition][bv.axad(16761)].ToString()) && fxi == 1d)
            {
                szMessage = FrmMain.GetWord(bv.axad(63613));
                fta.SetError(gbz, szMessage);
                MessageBox.Show(szMessage, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                fzn.SelectedIndex = 1;
                RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAll);
                gbz.Focus();
                return;
            }

            fxm = gaa[iPosition][bv.axad(18157)].ToString();
            // On a new record, giu must have a selected item.
            if (giu.ItemIndex == -1 & fvu)
            {
                szMessage = FrmMain.GetWord(bv.axad(63607));
                fta.SetError(giu, szMessage);
                MessageBox.Show(szMessage, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                giu.Focus();
                return;
            }

            fwv = FrmMain.GetAccountPeriod(gbq.Value);
            // A period of 0 from GetAccountPeriod for gbq's date stops the save.
            if (fwv == 0)
            {
                szMessage = FrmMain.GetWord(bv.axad(63506));
                fta.SetError(gbq, szMessage);
                MessageBox.Show(szMessage, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }

            // Closing requires a non-empty fzx that CheckExisting(5, ...) does not already find.
            // The last number is then stored here, before the transaction opened further down.
            if (gcg.Checked)
            {
                if (string.IsNullOrEmpty(fzx.Text))
                {
                    szMessage = FrmMain.GetWord(bv.axad(63587));
                    fta.SetError(fzx, szMessage);
                    MessageBox.Show(szMessage, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    return;
                }
                if (fvr.CheckExisting(5, fzx.Text))
                {
                    szMessage = FrmMain.GetWord(bv.axad(63512));
                    fta.SetError(fzx, szMessage);
                    MessageBox.Show(szMessage, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    return;
                }
                if (FrmMain.pbDepartmentNo)
                    fvr.SaveLastNumberDep(FrmMain.pszDepartmentNo, bv.axad(63589), fzx.Text);
                else
                    fvr.SaveLastNumber(bv.axad(63589), fzx.Text);
            }

            BindingContext[gaa].EndCurrentEdit();
            BindingContext[fvm].EndCurrentEdit();
            if (!ValidateBeforeSave())
                return;
            if (!CheckRequiredDetails())
                return;
            if (!CheckStockQuantity())
                return;

            // The grid is detached while RunIsValidSerial and RunCheckSerialQuantities run and reattached on every exit after this
            // point.
            ggn.DataSource = null;
            if (!RunIsValidSerial())
            {
                ggn.DataSource = fvm;
                return;
            }
            if (!RunCheckSerialQuantities())
            {
                ggn.DataSource = fvm;
                return;
            }

            // gns runs before the totals fxa, fwy and fxc are copied into the row. Field 57232
            // receives fxe plus fxf.
            gns();
            gaa[iPosition][bv.axad(57317)] = fxa;
            gaa[iPosition][bv.axad(18120)] = fwy;
            gaa[iPosition][bv.axad(33326)] = fxc;
            gaa[iPosition][bv.axad(57232)] = fxe + fxf;
            // A new record saved in department mode by a non-supervisor records the employee id.
            if (fvu && FrmMain.pbDepartmentNo && !FrmMain.pbIsSupervisor)
                gaa[iPosition][bv.axad(20014)] = FrmMain.psEmployee_id;
            gaa[iPosition].EndEdit();

            fya = gaa[iPosition][bv.axad(4345)].ToString().Trim();
            // fwz keeps the unscaled total, and the totals are then scaled by fxi and rounded. For
            // example, fwy 100 with fxi 1.5 and two decimals gives fwz 100 and fwy 150.00.
            fwz = fwy;
            fxe = Math.Round(fxe * fxi, FrmMain.piDecimal, FrmMain.pMRound);
            fxf = Math.Round(fxf * fxi, FrmMain.piDecimal, FrmMain.pMRound);
            fxc = Math.Round(fxc * fxi, FrmMain.piDecimal, FrmMain.pMRound);
            fwy = Math.Round(fwy * fxi, FrmMain.piDecimal, FrmMain.pMRound);
            // This test uses the scaled amount, so an fxi of 0 also stops the save here.
            if (fwy <= 0d)
            {
                ggn.DataSource = fvm;
                fvr.SendMessageBox(LorveNiaEnum.ErrorMessage.Invalid_Amount);
                return;
            }

            // string.Compare is a text comparison, not a numeric one. "0099" against "0100" is
            // less, so the new check number is stored. "99" against "100" is greater, so it is
            // not.
            if (comboBox12.SelectedIndex == 2 & gcg.Checked)
            {
                string szLastCheckNo = fvr.GetNewNumberCheck(gch.SelectedValue.ToString());
                if (string.Compare(szLastCheckNo, gci.Text) < 0)
                    fvr.SaveLastNumberCheck(gch.SelectedValue.ToString(), gci.Text);
            }

            // This one timestamp is used by InsertHeader, by the key lookup and by the row after
            // commit.
            FrmMain.pdTimeStamp = fvr.GetTimeStamp();
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();
            // Every command run below must have its Transaction set to this transaction before it
            // executes.
            FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(IsolationLevel.ReadCommitted);
            // fvn is the current row view that InsertHeader reads and writes.
            fvn = (DataRowView)BindingContext[gaa].Current;

            // A new record is inserted (InsertHeader), and an existing one is updated (UpdateSalesHeader).
            if (fvu)
            {
                fto.Transaction = FrmMain.pTransaction;
                fuh.Transaction = FrmMain.pTransaction;
                InsertHeader();
            }
            else
            {
                ftp.Transaction = FrmMain.pTransaction;
                UpdateSalesHeader();
            }

            // Each step runs only while fwb is still true.
            if (fwb)
                SaveInventorySerials();
            if (fwb)
                SaveSerialNumbers();
            if (fwb)
            {
                // The text of fzx is put before gcp's text when pbIsNoDescription is set, and
                // after it otherwise.
                if (gcg.Checked)
                {
                    if (FrmMain.pbIsNoDescription)
                        gcp.Text = fzx.Text + bv.axad(63511) + gcp.Text;
                    else
                        gcp.Text = gcp.Text + bv.axad(63511) + fzx.Text;
                    ProcessStockLines();
                    InsertDeliveryLines();
                    UpdateLineDocuments(szVoucherNo);
                    if (fwb)
                        UpdateSerialStock();
                    fuj.Transaction = FrmMain.pTransaction;
                    InsertPaymentRecord(szVoucherNo, fxm, gaa[iPosition][bv.axad(4345)].ToString());
                    fuc.Transaction = FrmMain.pTransaction;
                    // cmdTransHead needs comboBox12 past index 0, cmdTransLine needs pbIsUpdateAC,
                    // and cmdBalance receives the scaled total.
                    if (comboBox12.SelectedIndex > 0 & fwb)
                        cmdTransHead();
                    if (fwb & FrmMain.pbIsUpdateAC)
                        cmdTransLine();
                    if (fwb)
                        cmdBalance(fwy, fxm);
                }
                // Sales lines are saved whether or not the record is closed.
                SaveSalesLines();
            }

            if (fwb)
            {
                try
                {
                    // The timestamp is written to the row only after a successful commit. A failed
                    // commit goes to RollbackWithMessage and rejects the row's changes.
                    FrmMain.pTransaction.Commit();
                    gaa[BindingContext[gaa].Position][bv.axad(36750)] = FrmMain.pdTimeStamp;
                    gaa[BindingContext[gaa].Position].EndEdit();
                }
                catch (Exception ex)
                {
                    RollbackWithMessage(ex.Message);
                    gaa[BindingContext[gaa].Position].Row.RejectChanges();
                }
            }
            else
            {
                gaa[BindingContext[gaa].Position].Row.RejectChanges();
            }

            // The connection is closed and the grid reattached before the fwb check, so this
            // happens after both success and failure.
            FrmMain.ConnectionStd.Close();
            ggn.DataSource = fvm;
            // After a failed save the edit flags remain set, so the form stays in edit mode.
            if (!fwb)
                return;

            // A closed record is removed from the bound list, and fzr's selection follows the
            // position the list moves to.
            if (gcg.Checked)
            {
                int iCurrent = BindingContext[gaa].Position;
                BindingContext[gaa].RemoveAt(iCurrent);
                iCurrent = BindingContext[gaa].Position;
                if (iCurrent >= 0)
                    fzr.SelectedIndex = iCurrent;
            }
            gaa.Table.AcceptChanges();

            // When no rows remain, the detail table and totals are cleared and the record is
            // unclosed.
            if (gaa.Count == 0)
            {
                try
                {
                    fvm.Table.Clear();
                }
                catch
                {
                }
                ClearTotals();
                SetOrderSetEnabled(false);
                gcg.Checked = false;
            }
            else
            {
                // The record is reloaded from the database, and CancelEdit runs only for a record
                // that was new when the save began.
                FillRecord(fzr.Text);
                if (bWasNew)
                    CancelEdit();
                FormatAmountFields();
            }

            fvu = false;
            fvt = false;
            fwe = false;
            fwa = true;
            fwf = false;
            fwg = false;
            fwh = false;
            fwc = true;
            SendKeys.Flush();
            fzr.Select();
            RefreshToolbar(fvj);
        }

        /// <summary>
        /// The three date fields receive only the date part of their pickers, so the time of day is
        /// dropped before the values reach fto.
        /// </summary>
        void InsertHeader()
        {
            fvn[bv.axad(4334)] = gbq.Value.Date;
            fvn[bv.axad(32655)] = gbr.Value.Date;
            fvn[bv.axad(36810)] = gcy.Value.Date;
            fvn[bv.axad(57337)] = gcg.Checked;
            fvn[bv.axad(53559)] = fxk;
            fvn[bv.axad(16723)] = fxi;
            fvn.EndEdit();

            fto.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
            fto.Parameters[bv.axad(57337)].Value = gcg.Checked;
            fto.Parameters[bv.axad(18157)].Value = fxm;

            // Each listed field is copied from fvn into the fto parameter of the same name, so fto
            // must declare every one of these names.
            int[] aRowFields =
            {
                18393, 16512, 16555, 20099, 32655, 20122, 32867, 36810, 16780, 57328,
                20221, 36219, 18120, 4345, 20014, 20189, 4334, 57317, 19669, 18031,
                33326, 18322, 18874, 53559, 19586, 20449, 20466, 20431, 20351, 20372,
                20225, 35895, 20443, 20298, 57232, 19620, 20277, 16761, 16723, 17250,
                16814, 18092, 20148, 18210, 33737, 33685, 33542, 57267, 57256, 57249
            };
            foreach (int iField in aRowFields)
            {
                string szField = bv.axad(iField);
                fto.Parameters[szField].Value = fvn[szField];
            }

            // These three values come from FrmMain rather than from the row.
            fto.Parameters[bv.axad(56926)].Value = FrmMain.psEmployee_id;
            fto.Parameters[bv.axad(56918)].Value = FrmMain.pszDepartmentNo;
            fto.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;

            try
            {
                // The insert runs only while fwb is true. Any exception from it or from the key
                // lookup goes to RollbackWithMessage.
                if (fwb)
                {
                    fto.ExecuteNonQuery();
                    // The lookup is run only after the insert succeeds.
                    fuh.Parameters[bv.axad(18031)].Value = fvn[bv.axad(18031)];
                    fuh.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                    // The new record's key is read back, matched on field 18031 and the timestamp,
                    // and stored in field 36886. A null result throws and is passed to RollbackWithMessage.
                    fvn[bv.axad(36886)] = int.Parse(fuh.ExecuteScalar().ToString());
                    fvn.EndEdit();
                }
            }
            catch (Exception ex)
            {
                RollbackWithMessage(ex.Message);
            }
        }
    }
}
