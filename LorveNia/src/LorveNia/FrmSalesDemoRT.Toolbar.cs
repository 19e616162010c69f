/*
 * Handles the toolbar commands of a requisition form and runs the save of a header row with its
 * detail data. ToolBar_ButtonClick reads the pending command from FrmMain.pToolBar and dispatches
 * it to navigation on the header binding, DataAdd, DataSave, delete, recurring, print or report
 * actions. DataSave first commits pending grid and binding edits, checks required selections,
 * items and serial quantities, and computes the total. It then opens one ReadCommitted transaction
 * on the shared connection and runs InsertHeader or UpdateHeader, followed by the dependent steps.
 * The field jxk carries success through those steps: each later step and the commit run only while
 * it is still true.
 */
namespace LorveNia
{
    using System;
    using System.Data;
    using System.Data.Odbc;
    using System.Windows.Forms;

    public partial class FrmSalesDemoRT : MDIForm
    {
        /// <summary>
        /// Binds jwl and jwm to the shared connection and declares their parameters. With the ODBC
        /// provider, parameters are matched to the placeholders in the command text by position,
        /// not by name. The order of these Add calls must therefore follow the order of
        /// placeholders in each command's text.
        /// </summary>
        private void InitializeAdditionalCommands()
        {
            this.jwl.Connection = FrmMain.ConnectionStd;
            this.jwm.Connection = FrmMain.ConnectionStd;
            this.jwl.CommandText = bv.axad(511822);
            // The sizes given for NVarChar parameters belong to this command only. The same name
            // gets its own parameter object on jwm, with its own size: for example 200 here and 50
            // on jwm for the same name.
            this.jwl.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
            this.jwl.Parameters.Add(bv.axad(18336), OdbcType.Double);
            this.jwl.Parameters.Add(bv.axad(33032), OdbcType.Double);
            this.jwl.Parameters.Add(bv.axad(4525), OdbcType.NVarChar, 200);
            this.jwl.Parameters.Add(bv.axad(16512), OdbcType.Double);
            this.jwl.Parameters.Add(bv.axad(16555), OdbcType.Double);
            this.jwl.Parameters.Add(bv.axad(19815), OdbcType.NVarChar, 15);
            this.jwl.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
            this.jwl.Parameters.Add(bv.axad(53514), OdbcType.Bit);
            this.jwl.Parameters.Add(bv.axad(18279), OdbcType.NVarChar, 15);
            this.jwl.Parameters.Add(bv.axad(98009), OdbcType.DateTime, 0);
            this.jwl.Parameters.Add(bv.axad(40268), OdbcType.NVarChar, 15);
            this.jwl.Parameters.Add(bv.axad(36219), OdbcType.Bit);
            this.jwl.Parameters.Add(bv.axad(16602), OdbcType.Double);
            this.jwl.Parameters.Add(bv.axad(16636), OdbcType.Double);
            this.jwl.Parameters.Add(bv.axad(57592), OdbcType.Double);
            this.jwl.Parameters.Add(bv.axad(93552), OdbcType.NVarChar, 1);
            this.jwl.Parameters.Add(bv.axad(17250), OdbcType.Double);
            this.jwl.Parameters.Add(bv.axad(17172), OdbcType.Double);
            this.jwl.Parameters.Add(bv.axad(49854), OdbcType.NVarChar, 20);
            this.jwl.Parameters.Add(bv.axad(18387), OdbcType.NVarChar, 15);
            this.jwl.Parameters.Add(bv.axad(53722), OdbcType.Bit);
            this.jwl.Parameters.Add(bv.axad(18361), OdbcType.Double);
            this.jwl.Parameters.Add(bv.axad(18393), OdbcType.NVarChar, 15);
            this.jwl.Parameters.Add(bv.axad(33108), OdbcType.NVarChar, 2);
            this.jwl.Parameters.Add(bv.axad(50447), OdbcType.Double);
            this.jwl.Parameters.Add(bv.axad(99872), OdbcType.NVarChar, 15);
            this.jwl.Parameters.Add(bv.axad(53507), OdbcType.NVarChar, 2);
            this.jwl.Parameters.Add(bv.axad(17936), OdbcType.NVarChar, 15);
            this.jwl.Parameters.Add(bv.axad(17979), OdbcType.DateTime, 0);
            this.jwl.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
            // jwm gets its own text and a shorter list. Its parameters repeat several of jwl's
            // names but in a different order, so each list has to be kept in step with its own
            // command text.
            this.jwm.CommandText = bv.axad(100062);
            this.jwm.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
            this.jwm.Parameters.Add(bv.axad(18031), OdbcType.NVarChar, 15);
            this.jwm.Parameters.Add(bv.axad(18471), OdbcType.DateTime, 0);
            this.jwm.Parameters.Add(bv.axad(4542), OdbcType.NVarChar, 40);
            this.jwm.Parameters.Add(bv.axad(4525), OdbcType.NVarChar, 50);
            this.jwm.Parameters.Add(bv.axad(16602), OdbcType.Double);
            this.jwm.Parameters.Add(bv.axad(16636), OdbcType.Double);
            this.jwm.Parameters.Add(bv.axad(18336), OdbcType.Double);
            this.jwm.Parameters.Add(bv.axad(33032), OdbcType.Double);
            this.jwm.Parameters.Add(bv.axad(98596), OdbcType.Bit);
            this.jwm.Parameters.Add(bv.axad(53507), OdbcType.NVarChar, 2);
            this.jwm.Parameters.Add(bv.axad(33108), OdbcType.NVarChar, 2);
            this.jwm.Parameters.Add(bv.axad(36219), OdbcType.Bit);
            this.jwm.Parameters.Add(bv.axad(18279), OdbcType.NVarChar, 15);
            this.jwm.Parameters.Add(bv.axad(53559), OdbcType.NVarChar, 1);
            this.jwm.Parameters.Add(bv.axad(18387), OdbcType.NVarChar, 15);
            this.jwm.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
        }

        /// <summary>
        /// The first branch makes the handler act on every second call. When jxf is false, it is
        /// set to true and nothing else happens. When jxf is true, it is reset and the command
        /// runs. Starting from false, call 1 is skipped, call 2 runs and call 3 is skipped. The
        /// command itself comes from FrmMain.pToolBar, not from sender or e.
        /// </summary>
        private void ToolBar_ButtonClick(object sender, System.EventArgs e)
        {
            if (!this.jxf)
            {
                this.jxf = true;
                return;
            }
            // Each handled command starts from a clean state: the background is restored from jwv
            // and any error marks set by an earlier save attempt are cleared from jul.
            this.jxf = false;
            this.jxm = false;
            this.BackColor = this.jwv;
            this.jul.Clear();
            switch (FrmMain.pToolBar)
            {
                case LorveNiaEnum.TableMovementText.MoveFirst:
                    // kfu runs before every navigation step and before an add.
                    this.kfu();
                    this.BindingContext[this.jzx].Position = 0;
                    return;

                case LorveNiaEnum.TableMovementText.MovePrevious:
                    this.kfu();
                    // The binding manager clamps Position to the valid range. MovePrevious on the
                    // first row (0 - 1 = -1) therefore stays on row 0, and MoveNext on the last
                    // row stays there.
                    this.BindingContext[this.jzx].Position = this.BindingContext[this.jzx].Position - 1;
                    return;

                case LorveNiaEnum.TableMovementText.MoveNext:
                    this.kfu();
                    this.BindingContext[this.jzx].Position = this.BindingContext[this.jzx].Position + 1;
                    return;

                case LorveNiaEnum.TableMovementText.MoveLast:
                    this.kfu();
                    // With 5 rows, Count - 1 gives position 4.
                    this.BindingContext[this.jzx].Position = this.BindingContext[this.jzx].Count - 1;
                    return;

                case LorveNiaEnum.TableMovementText.RecordAdd:
                    this.kfu();
                    // jxy keeps the header position from before the detail edit is committed, and
                    // jxz keeps it from after. If committing the detail row throws, the message is
                    // shown and no new header row is added.
                    this.jxy = this.BindingContext[this.jzx].Position;
                    try
                    {
                        this.BindingContext[this.jwx].EndCurrentEdit();
                    }
                    catch (System.Exception exception)
                    {
                        MessageBox.Show(exception.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        return;
                    }
                    this.jxz = this.BindingContext[this.jzx].Position;
                    this.DataAdd();
                    return;

                case LorveNiaEnum.TableMovementText.RecordRestore:
                    // Restore clears jxj before kfp runs.
                    this.jxj = false;
                    this.kfp();
                    return;

                case LorveNiaEnum.TableMovementText.RecordSave:
                    // A save needs a document number in jzr. DataAdd fills that number in, so an
                    // empty jzr means no document is open. The wait cursor is shown only for the
                    // duration of DataSave.
                    if (string.IsNullOrEmpty(this.jzr.Text))
                    {
                        return;
                    }
                    Cursor.Current = Cursors.WaitCursor;
                    this.DataSave();
                    Cursor.Current = Cursors.Default;
                    return;

                case LorveNiaEnum.TableMovementText.RecordDelete:
                    // The confirmation text depends on whether jzr has focus. The delete routine
                    // that runs afterwards depends only on jyb.
                    if (this.jzr.Focused)
                    {
                        this.jyp = this.jxb.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_set_transactions);
                    }
                    else
                    {
                        this.jyp = this.jxb.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_record);
                    }
                    if (this.jyp != DialogResult.Yes)
                    {
                        return;
                    }
                    // Only jyb values 0, 2 and 3 lead to a delete routine. Any other value,
                    // including 1, ends the command after the user has confirmed.
                    switch (this.jyb)
                    {
                        case 0:
                            this.kfr();
                            return;

                        case 2:
                            this.kfs();
                            return;

                        case 3:
                            this.kft();
                            return;

                        default:
                            return;
                    }

                case LorveNiaEnum.TableMovementText.RecurringSave:
                    if (string.IsNullOrEmpty(this.jzr.Text))
                    {
                        return;
                    }
                    this.kiv();
                    return;

                case LorveNiaEnum.TableMovementText.RecurringUse:
                    // RecurringUse also needs jxe. DataAdd sets jxe, and a successful DataSave
                    // clears it, so this command works only while a new document is being entered.
                    if (string.IsNullOrEmpty(this.jzr.Text) || !this.jxe)
                    {
                        return;
                    }
                    this.kiw();
                    return;

                case LorveNiaEnum.TableMovementText.Print:
                    // Print and Preview differ only in jxq: true for print, false for preview. jxq
                    // is set even when the command then stops because jzo is not on index 0 or the
                    // header list is empty.
                    this.jxq = true;
                    if ((this.jzo.SelectedIndex != 0) || (this.jzx.Count <= 0))
                    {
                        return;
                    }
                    this.GetRequisitionPrint();
                    return;

                case LorveNiaEnum.TableMovementText.Preview:
                    this.jxq = false;
                    if ((this.jzo.SelectedIndex != 0) || (this.jzx.Count <= 0))
                    {
                        return;
                    }
                    this.GetRequisitionPrint();
                    return;

                case LorveNiaEnum.TableMovementText.ReportEdit:
                    // Editing a report needs jzo on index 0 and an entry selected in kas.
                    if ((this.jzo.SelectedIndex != 0) || (this.kas.SelectedIndex == -1))
                    {
                        return;
                    }
                    this.kiz();
                    return;

                case LorveNiaEnum.TableMovementText.ReportDelete:
                    if (this.jzo.SelectedIndex != 0)
                    {
                        return;
                    }
                    // A report is deleted only while kas holds more than one entry, so the last
                    // remaining entry is never deleted from here.
                    if (this.kas.Items.Count > 1)
                    {
                        this.jyp = this.jxb.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_report);
                        if (this.jyp == DialogResult.Yes)
                        {
                            this.jxb.DeleteReport(this.jyq, this.jyr, this.kas);
                        }
                    }
                    return;

                // RecordEdit and Clear do nothing in this handler. DataEdit is not reached from
                // it.
                case LorveNiaEnum.TableMovementText.RecordEdit:
                    return;

                case LorveNiaEnum.TableMovementText.Clear:
                    return;

                default:
                    return;
            }
        }

        /// <summary>
        /// Puts the form into edit mode for the current header row, unless ker is set. When the
        /// list is empty, the user is told and asked whether to add a new record: Yes goes to
        /// DataAdd, any other answer goes to kfp.
        /// </summary>
        private void DataEdit()
        {
            if (this.ker)
            {
                return;
            }
            if (this.jzx.Count == 0)
            {
                this.jxb.SendMessageBox(LorveNiaEnum.ErrorMessage.No_record_found);
                DialogResult result = this.jxb.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_add_new);
                if (result != DialogResult.Yes)
                {
                    this.kfp();
                    return;
                }
                this.DataAdd();
                return;
            }
            // jxo is cleared and jxj and jxd are set, which marks an edit of an existing row
            // rather than an add. jxz keeps the row being edited.
            this.jxo = false;
            this.jxj = true;
            this.jxd = true;
            this.jxz = this.BindingContext[this.jzx].Position;
            this.RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDeleteRecur);
        }

        private void DataAdd()
        {
            // jxi is true only for the duration of the first jzr.Select call, and is reset right
            // after it.
            this.kjl(true);
            this.jxi = true;
            this.jzr.Select();
            this.jxl = false;
            this.jxi = false;
            this.jxo = true;
            this.jxe = true;
            this.jyh = string.Empty;
            // The three detail tables of kaa are emptied before the new header row is added, so
            // the new document starts with no lines, serials or CS entries left from the previous
            // one.
            this.kaa.RequisitionDetail.Clear();
            this.kaa.InventorySerial.Clear();
            this.kaa.InventoryCS.Clear();
            // AddNew moves the binding to the new row. jye records that row's position.
            this.BindingContext[this.jzx].AddNew();
            this.jye = this.BindingContext[this.jzx].Position;
            this.jym = this.jxb.GetNewNumberDep(bv.axad(501813), bv.axad(501809));
            // ResetText followed by SelectedText replaces the text with the number just obtained
            // from GetNewNumberDep, instead of appending to the old one.
            this.jzr.ResetText();
            this.jzr.SelectedText = this.jym;
            this.jzr.Select();
            this.kab.Value = FrmMain.pdDate;
            this.RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDeleteRecur);
        }

        /// <summary>
        /// Saves the current header and its details as one transaction. All validation runs before
        /// the transaction begins. After a successful save, the form is put back into browse state.
        /// </summary>
        private void DataSave()
        {
            this.jxj = false;
            // Closing the grid editor and updating its current row pushes a cell that is still
            // being typed into its data row. Without this, the validations below and
            // Calculate_Amount would not see that value.
            this.kcr.CloseEditor();
            this.kcr.UpdateCurrentRow();
            this.jzr.Select();
            this.BindingContext[this.jzx].EndCurrentEdit();
            // New documents must pass Check_Reference before any field checks run.
            if (this.jxe && !this.Check_Reference())
            {
                return;
            }
            // flag keeps the value jxe had on entry, because jxe is cleared at the end. It later
            // decides whether kfq runs.
            bool flag = this.jxe;
            string message = "";
            // An empty value in this column is filled in before validation: with the department
            // number when FrmMain.pbDepartmentNo is set, otherwise with the location.
            if (string.IsNullOrEmpty(this.jzx[this.BindingContext[this.jzx].Position][bv.axad(20400)].ToString()))
            {
                if (FrmMain.pbDepartmentNo)
                {
                    this.jzx[this.BindingContext[this.jzx].Position][bv.axad(20400)] = FrmMain.pszDepartmentNo;
                }
                else
                {
                    this.jzx[this.BindingContext[this.jzx].Position][bv.axad(20400)] = FrmMain.pszLocation;
                }
                this.jzx[this.BindingContext[this.jzx].Position].EndEdit();
            }
            if (FrmMain.pbIsUpdateAC && (this.kan.SelectedIndex == -1))
            {
                message = FrmMain.GetWord(bv.axad(511717));
                this.jul.SetError(this.kan, message);
                MessageBox.Show(message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }
            // The kcp selection is required only for a new document, when jxe is true.
            if ((this.kcp.ItemIndex == -1) & this.jxe)
            {
                message = FrmMain.GetWord(bv.axad(63607));
                this.jul.SetError(this.kcp, message);
                MessageBox.Show(message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                this.kcp.Focus();
                return;
            }
            if (FrmMain.pbIsUpdateAC)
            {
                this.SaveLocationSelected();
            }
            // When nothing is selected in kal, its first entry is used.
            if (this.kal.SelectedIndex == -1)
            {
                this.kal.SelectedIndex = 0;
            }
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            // jxk is the success flag for the rest of the save. Every database step below runs
            // only while jxk is still true.
            this.jxk = true;
            this.BindingContext[this.jzx].EndCurrentEdit();
            if (!this.ValidateItems())
            {
                return;
            }
            if (!this.ValidateSerialQuantity())
            {
                return;
            }
            if (!this.ValidateSerialCsQuantity())
            {
                return;
            }
            // The grid is detached while Calculate_Amount runs. It is reattached on every path that continues,
            // including the zero-total exit below.
            this.kcq.DataSource = null;
            this.Calculate_Amount();
            // jyf is the total computed by Calculate_Amount. A total of zero or less stops the
            // save after the grid has been reattached.
            if (this.jyf <= 0.0)
            {
                this.kcq.DataSource = this.jwx;
                message = FrmMain.GetWord(bv.axad(63593));
                MessageBox.Show(message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }
            int position = this.BindingContext[this.jzx].Position;
            // The computed total is written into the header row so that InsertHeader or
            // UpdateHeader can pass it to the database.
            this.jzx[position][bv.axad(113893)] = this.jyf;
            // For a new document saved by a non-supervisor under department numbering, the column
            // is forced to the user's own department. This overrides any value that was already
            // there.
            if (this.jxe && FrmMain.pbDepartmentNo && !FrmMain.pbIsSupervisor)
            {
                this.jzx[position][bv.axad(20400)] = FrmMain.pszDepartmentNo;
            }
            this.jzx[position].EndEdit();
            this.BindingContext[this.jzx].EndCurrentEdit();
            // The single timestamp obtained here is used in the insert or update. After the
            // commit, it is written back into the row, and UpdateHeader compares that stored value
            // on the next save.
            FrmMain.pdTimeStamp = this.jxb.GetTimeStamp();
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            // The insert or update commands, and later jvp, get this transaction assigned before
            // they run. With the ODBC provider, a command run on a connection that has a pending
            // local transaction must carry that transaction.
            FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(IsolationLevel.ReadCommitted);
            // jwy is the row view that InsertHeader and UpdateHeader read from and write to.
            this.jwy = (DataRowView) this.BindingContext[this.jzx].Current;
            if (this.jxe)
            {
                this.jvc.Transaction = FrmMain.pTransaction;
                this.juv.Transaction = FrmMain.pTransaction;
                this.InsertHeader();
            }
            else
            {
                this.jvd.Transaction = FrmMain.pTransaction;
                this.juo.Transaction = FrmMain.pTransaction;
                this.UpdateHeader();
            }
            if (this.jxk)
            {
                this.SaveSerials();
            }
            if (this.jxk)
            {
                this.kin();
            }
            // When kah is checked, three more steps and, under FrmMain.pbIsUpdateAC, the posting
            // of receipt entries run inside the same transaction.
            if (this.kah.Checked)
            {
                if (this.jxk)
                {
                    this.kfn();
                }
                if (this.jxk)
                {
                    this.kfo();
                }
                if (this.jxk)
                {
                    this.kio();
                }
                if (this.jxk && FrmMain.pbIsUpdateAC)
                {
                    this.jvp.Transaction = FrmMain.pTransaction;
                    this.PostReceiptEntries();
                }
            }
            if (this.jxk)
            {
                this.kfm();
            }
            if (this.jxk)
            {
                try
                {
                    // The new timestamp is written to the row only after the commit succeeds. A
                    // failed commit goes to RollbackWithMessage, and for an existing document kfp
                    // also runs.
                    FrmMain.pTransaction.Commit();
                    this.jzx[position][bv.axad(36750)] = FrmMain.pdTimeStamp;
                    this.jzx[position].EndEdit();
                }
                catch (System.Exception exception)
                {
                    this.RollbackWithMessage(exception.Message);
                    if (!this.jxe)
                    {
                        this.kfp();
                    }
                }
            }
            else if (!this.jxe)
            {
                this.kfp();
            }
            // The connection is closed and the grid reattached whether the save succeeded or not.
            // Only a successful save goes on past this point.
            FrmMain.ConnectionStd.Close();
            this.kcq.DataSource = this.jwx;
            if (!this.jxk)
            {
                return;
            }
            // When kah is checked, the saved row leaves the list. For example, with 3 rows and row
            // 2 removed, the position moves to 1 and jzr follows it. Position -1 means the list is
            // now empty, so no selection is made.
            if (this.kah.Checked)
            {
                int current = this.BindingContext[this.jzx].Position;
                this.BindingContext[this.jzx].RemoveAt(current);
                current = this.BindingContext[this.jzx].Position;
                if (current >= 0)
                {
                    this.jzr.SelectedIndex = current;
                }
            }
            // AcceptChanges marks the saved values as unchanged in the table.
            this.jzx.Table.AcceptChanges();
            if (this.jzx.Count == 0)
            {
                // When no header rows remain, the detail table is cleared and any exception from
                // that clear is ignored.
                try
                {
                    this.jwx.Table.Clear();
                }
                catch
                {
                }
                this.kjl(false);
                this.kah.Checked = false;
            }
            else
            {
                // Otherwise the records for the document number in jzr are reloaded. kfq runs only
                // when the save created a new document.
                this.eGetRequitonRecords(this.jzr.Text);
                if (flag)
                {
                    this.kfq();
                }
            }
            // These flags return the form to browse state: nothing is new or being edited, jxj and
            // jxl are set, and the toolbar goes back to the state held in jwu.
            this.jxe = false;
            this.jxd = false;
            this.jxo = false;
            this.jxj = true;
            this.jxm = false;
            this.jxn = false;
            this.jxl = true;
            SendKeys.Flush();
            this.jzr.Select();
            this.RefreshToolbar(this.jwu);
        }

        /// <summary>
        /// Fills the header row from the form and inserts it. It then reads back the key the
        /// database gave the row and stores it in column 36886, which UpdateHeader uses in its
        /// lookup on a later save.
        /// </summary>
        private void InsertHeader()
        {
            // Only the date part of the two pickers is kept. Column 36219 gets a copy of the value
            // in 57337, and the row is committed before its values are copied into the parameters.
            this.jwy[bv.axad(36002)] = this.kab.Value.Date;
            this.jwy[bv.axad(113897)] = this.kak.Value.Date;
            this.jwy[bv.axad(70021)] = bv.axad(4624);
            this.jwy[bv.axad(113808)] = bv.axad(85031);
            this.jwy[bv.axad(36750)] = FrmMain.pdTimeStamp;
            this.jwy[bv.axad(36219)] = this.jwy[bv.axad(57337)];
            this.jwy.EndEdit();
            // Parameters are looked up by name, so every name used here must already be declared
            // on jvc. The employee and department values come from FrmMain, not from the row.
            this.jvc.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
            this.jvc.Parameters[bv.axad(113916)].Value = this.jwy[bv.axad(113916)];
            this.jvc.Parameters[bv.axad(57337)].Value = this.jwy[bv.axad(57337)];
            this.jvc.Parameters[bv.axad(18157)].Value = this.jwy[bv.axad(18157)];
            this.jvc.Parameters[bv.axad(113897)].Value = this.jwy[bv.axad(113897)];
            this.jvc.Parameters[bv.axad(20400)].Value = this.jwy[bv.axad(20400)];
            this.jvc.Parameters[bv.axad(18393)].Value = this.jwy[bv.axad(18393)];
            this.jvc.Parameters[bv.axad(18279)].Value = this.jwy[bv.axad(18279)];
            this.jvc.Parameters[bv.axad(33656)].Value = this.jwy[bv.axad(33656)];
            this.jvc.Parameters[bv.axad(36002)].Value = this.jwy[bv.axad(36002)];
            this.jvc.Parameters[bv.axad(19073)].Value = this.jwy[bv.axad(19073)];
            this.jvc.Parameters[bv.axad(113893)].Value = this.jwy[bv.axad(113893)];
            this.jvc.Parameters[bv.axad(70021)].Value = this.jwy[bv.axad(70021)];
            this.jvc.Parameters[bv.axad(111349)].Value = this.jwy[bv.axad(111349)];
            this.jvc.Parameters[bv.axad(36219)].Value = this.jwy[bv.axad(36219)];
            this.jvc.Parameters[bv.axad(113808)].Value = this.jwy[bv.axad(113808)];
            this.jvc.Parameters[bv.axad(113806)].Value = this.jwy[bv.axad(113806)];
            this.jvc.Parameters[bv.axad(113796)].Value = this.jwy[bv.axad(113796)];
            this.jvc.Parameters[bv.axad(56926)].Value = FrmMain.psEmployee_id;
            this.jvc.Parameters[bv.axad(56918)].Value = FrmMain.pszDepartmentNo;
            this.jvc.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
            // An exception is reported through RollbackWithMessage, and DataSave goes on according to jxk.
            try
            {
                // The insert and the key lookup run only while jxk is true. int.Parse throws if
                // the scalar result is not an integer. That exception is then handled like a
                // database error, so no key is stored.
                if (this.jxk)
                {
                    this.jvc.ExecuteNonQuery();
                    this.juv.Parameters[bv.axad(19073)].Value = this.jwy[bv.axad(19073)];
                    this.juv.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                    this.jwy[bv.axad(36886)] = int.Parse(this.juv.ExecuteScalar().ToString());
                    this.jwy.EndEdit();
                }
            }
            catch (System.Exception exception)
            {
                this.RollbackWithMessage(exception.Message);
            }
        }

        /// <summary>
        /// Updates an existing header only if its stored timestamp still matches the one this row
        /// was loaded with. If it does not match, the user is shown who saved last, jxk is cleared,
        /// the transaction is rolled back and kfp runs.
        /// </summary>
        private void UpdateHeader()
        {
            // Both stamps start as DateTime.Now. If the lookup returns no row, they keep those
            // values, and they compare equal only if the format string renders both the same way.
            DateTime savedStamp = DateTime.Now;
            DateTime currentStamp = DateTime.Now;
            string lastUser = string.Empty;
            string savedText = string.Empty;
            string currentText = string.Empty;
            // The lookup text is built by appending the row's key from column 36886, which
            // InsertHeader stored.
            this.juo.CommandText = bv.axad(511647) + this.jwy[bv.axad(36886)];
            this.jws = this.juo.ExecuteReader();
            if (this.jws.Read())
            {
                try
                {
                    // currentStamp is read before the row's timestamp is replaced with the new
                    // one. If the cast or a column read fails, savedStamp is set equal to
                    // currentStamp, so the update goes ahead.
                    currentStamp = (DateTime) this.jwy[bv.axad(36750)];
                    savedStamp = this.jws.GetDateTime(0);
                    lastUser = this.jws[bv.axad(36834)].ToString();
                }
                catch
                {
                    savedStamp = currentStamp;
                }
            }
            // The reader is closed before any other command runs on the connection.
            this.jws.Close();
            // Both stamps are compared as strings in the same format, so differences finer than
            // that format shows are ignored.
            savedText = savedStamp.ToString(bv.axad(63509));
            currentText = currentStamp.ToString(bv.axad(63509));
            this.jwy[bv.axad(36002)] = this.kab.Value.Date;
            this.jwy[bv.axad(113897)] = this.kak.Value.Date;
            this.jwy[bv.axad(70021)] = bv.axad(4624);
            this.jwy[bv.axad(36750)] = FrmMain.pdTimeStamp;
            this.jwy[bv.axad(36219)] = this.jwy[bv.axad(57337)];
            this.jwy.EndEdit();
            this.jvd.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
            this.jvd.Parameters[bv.axad(113916)].Value = this.jwy[bv.axad(113916)];
            this.jvd.Parameters[bv.axad(57337)].Value = this.jwy[bv.axad(57337)];
            this.jvd.Parameters[bv.axad(18157)].Value = this.jwy[bv.axad(18157)];
            this.jvd.Parameters[bv.axad(113897)].Value = this.jwy[bv.axad(113897)];
            this.jvd.Parameters[bv.axad(20400)].Value = this.jwy[bv.axad(20400)];
            this.jvd.Parameters[bv.axad(18393)].Value = this.jwy[bv.axad(18393)];
            this.jvd.Parameters[bv.axad(18279)].Value = this.jwy[bv.axad(18279)];
            this.jvd.Parameters[bv.axad(33656)].Value = this.jwy[bv.axad(33656)];
            this.jvd.Parameters[bv.axad(36002)].Value = this.jwy[bv.axad(36002)];
            this.jvd.Parameters[bv.axad(19073)].Value = this.jwy[bv.axad(19073)];
            this.jvd.Parameters[bv.axad(113893)].Value = this.jwy[bv.axad(113893)];
            this.jvd.Parameters[bv.axad(70021)].Value = this.jwy[bv.axad(70021)];
            this.jvd.Parameters[bv.axad(111349)].Value = this.jwy[bv.axad(111349)];
            this.jvd.Parameters[bv.axad(36219)].Value = this.jwy[bv.axad(36219)];
            this.jvd.Parameters[bv.axad(113808)].Value = this.jwy[bv.axad(113808)];
            this.jvd.Parameters[bv.axad(113806)].Value = this.jwy[bv.axad(113806)];
            this.jvd.Parameters[bv.axad(113796)].Value = this.jwy[bv.axad(113796)];
            this.jvd.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
            this.jvd.Parameters[bv.axad(36886)].Value = this.jwy[bv.axad(36886)];
            // When the stamps match, the update runs only if jxk is still true. A failure goes
            // through RollbackWithMessage.
            if (savedText == currentText)
            {
                try
                {
                    if (this.jxk)
                    {
                        this.jvd.ExecuteNonQuery();
                    }
                }
                catch (System.Exception exception)
                {
                    this.RollbackWithMessage(exception.Message);
                }
                return;
            }
            // A mismatch shows the user name read from the stored row. Clearing jxk makes DataSave
            // skip its remaining steps and the commit. Any exception from the rollback is ignored.
            MessageBox.Show(FrmMain.GetWord(bv.axad(63548)) + bv.axad(63537) + lastUser, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            try
            {
                this.jxk = false;
                FrmMain.pTransaction.Rollback();
            }
            catch
            {
            }
            this.kfp();
        }
    }
}
