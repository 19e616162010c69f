/*
 * Inserts, updates, deletes and displays the customer row that the form's binding context
 * currently points at, plus its two address rows. Insert, update and delete run ODBC commands
 * enlisted in the transaction held in FrmMain.pTransaction, and the bTransactionOk flag lets a
 * failed step stop the later ones. InsertCustomer and UpdateCustomer fill their commands from
 * drvCustomer through FillCustomerParameters. UpdateCustomer writes only when the stored timestamp
 * still matches the row's. ShowCurrentCustomer sets drvCustomer and then fills the aoqc and aorb
 * address rows from the aopm and aoqd lookup views.
 */
namespace LorveNia
{
    using System;
    using System.Data;
    using System.Data.Odbc;
    using System.Windows.Forms;

    public partial class FrmCustomer : MDIForm
    {
        /// <summary>
        /// Ids shared by the insert and update commands. Each id is passed through bv.axad, and the
        /// one resulting string serves as both the parameter name and the drvCustomer column name.
        /// The ids 342144 and 342203 are also the two flags that LoadCustomerAddresses reads.
        /// </summary>
        private static readonly int[] CustomerColumnIds = new int[]
        {
            64318, 64308, 59308, 58970, 64290, 58960, 110249, 109463, 339293, 342203,
            342144, 64500, 339277, 59175, 59005, 18436, 4342, 64452, 59002, 64292,
            58954, 290973, 64464, 58957, 16761, 339031, 339020, 64258, 59306, 59072,
            57630, 57780, 59130, 59120, 57616, 57614, 57774, 57764, 59118, 57604,
            57426, 59104, 57662, 57428, 59035, 57649, 57423, 59024, 57646, 57412,
            59019, 57633, 57471, 339417, 339403, 64457, 339408, 339394, 339397, 109563,
            109558, 109549, 109464, 19620, 64511, 339366, 339066, 339059, 339048, 339041,
            338974, 338965
        };

        /// <summary>
        /// Columns copied from aopm into the first address row. The order of the ids does not
        /// matter.
        /// </summary>
        private static readonly int[] FirstAddressColumnIds = new int[]
        {
            19628, 18782, 16512, 20099, 20122, 20221, 43905, 64448, 336391, 20148
        };

        /// <summary>
        /// Columns copied from aoqd into the second address row. The list differs from the first
        /// one in using 64495 instead of 43905 and in adding 16780.
        /// </summary>
        private static readonly int[] SecondAddressColumnIds = new int[]
        {
            19628, 18782, 16512, 20099, 20122, 20221, 64495, 64448, 336391, 16780, 20148
        };

        /// <summary>
        /// The parameter and column names must match one for one. A name missing from either the
        /// command or the row makes its indexer throw partway through, leaving earlier parameters
        /// already set.
        /// </summary>
        private void FillCustomerParameters(OdbcCommand command)
        {
            command.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
            foreach (int id in CustomerColumnIds)
            {
                string column = bv.axad(id);
                command.Parameters[column].Value = drvCustomer[column];
            }
        }

        private void InsertCustomer()
        {
            // Both commands are enlisted in whatever transaction FrmMain.pTransaction holds.
            // Nothing here begins or commits it.
            aomc.Transaction = FrmMain.pTransaction;
            aomp.Transaction = FrmMain.pTransaction;
            Cursor.Current = Cursors.WaitCursor;
            this.FillCustomerParameters(aomc);
            // Column 18157 and the timestamp are set here because the shared list does not hold
            // them. UpdateCustomer instead sets the timestamp and key column 36886.
            aomc.Parameters[bv.axad(18157)].Value = drvCustomer[bv.axad(18157)];
            aomc.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
            try
            {
                // The insert runs only while bTransactionOk says the shared transaction is still good;
                // earlier failures in the same save skip it.
                if (bTransactionOk)
                {
                    aomc.ExecuteNonQuery();
                    aomp.Parameters[bv.axad(18157)].Value = drvCustomer[bv.axad(18157)];
                    aomp.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                    // aomp reads back a scalar, which is parsed as an int into column 36886.
                    // UpdateCustomer, DeleteCustomer and LoadPicture use that column as the row
                    // key, so a non-numeric result throws into the catch below.
                    drvCustomer[bv.axad(36886)] = int.Parse(aomp.ExecuteScalar().ToString());
                }
            }
            catch (Exception exception)
            {
                RollbackAndShowError(exception.Message);
            }
            // The cursor is reset after the catch, so it returns to normal whether or not the
            // insert failed.
            Cursor.Current = Cursors.Default;
        }

        private void UpdateCustomer()
        {
            aomf.Transaction = FrmMain.pTransaction;
            aomq.Transaction = FrmMain.pTransaction;
            DateTime time = DateTime.Now;
            DateTime now = DateTime.Now;
            string strA = string.Empty;
            string strB = string.Empty;
            string strC = string.Empty;
            // aomq reads the stored row by key. Column 0 is taken as the stored timestamp, and
            // column 1 is the text appended to the conflict message.
            aomq.Parameters[bv.axad(36886)].Value = drvCustomer[bv.axad(36886)];
            aoms = aomq.ExecuteReader();
            if (aoms.Read())
            {
                try
                {
                    // If either read throws, time is set to now, which makes the comparison below
                    // succeed. For example, if the stored column 0 is null, GetDateTime throws,
                    // time equals the row's own timestamp, and the update runs.
                    now = (DateTime) drvCustomer[bv.axad(36750)];
                    time = aoms.GetDateTime(0);
                    strA = aoms.GetString(1);
                }
                catch
                {
                    time = now;
                }
            }
            // The reader is closed before aomf executes in the same transaction.
            aoms.Close();
            strB = time.ToString(bv.axad(63509));
            strC = now.ToString(bv.axad(63509));
            this.FillCustomerParameters(aomf);
            aomf.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
            aomf.Parameters[bv.axad(36886)].Value = drvCustomer[bv.axad(36886)];
            // The timestamps are compared as strings in the bv.axad(63509) format. Differences
            // finer than that format's precision therefore count as equal.
            if (strB == strC)
            {
                try
                {
                    aomf.ExecuteNonQuery();
                }
                catch (Exception exception)
                {
                    RollbackAndShowError(exception.Message);
                }
            }
            else
            {
                // A mismatch means the stored row no longer carries the timestamp this form
                // loaded. The user is told, the transaction is rolled back and the edit is
                // discarded.
                MessageBox.Show(FrmMain.GetWord(bv.axad(63548)) + bv.axad(63537) + strA, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                try
                {
                    // Clearing bTransactionOk marks the shared transaction as failed, so later steps that
                    // check it skip their statements and the commit.
                    bTransactionOk = false;
                    FrmMain.pTransaction.Rollback();
                }
                catch
                {
                }
                this.CancelEdit();
            }
        }

        private void ApplyCheckBoxCommands()
        {
            // Each command runs whenever its check box is unchecked, so both can run in one call.
            // A checked box skips its command.
            if (!checkBox1.Checked)
            {
                aomn.Transaction = FrmMain.pTransaction;
                aomn.Parameters[bv.axad(18157)].Value = drvCustomer[bv.axad(18157)];
                try
                {
                    aomn.ExecuteNonQuery();
                }
                catch (Exception exception)
                {
                    RollbackAndShowError(exception.Message);
                    // After a failure, the current aopl row's pending changes are discarded as
                    // well.
                    aopl[this.BindingContext[aopl].Position].Row.RejectChanges();
                }
            }
            if (!aoov.Checked)
            {
                aomo.Transaction = FrmMain.pTransaction;
                aomo.Parameters[bv.axad(18157)].Value = drvCustomer[bv.axad(18157)];
                try
                {
                    aomo.ExecuteNonQuery();
                }
                catch (Exception exception)
                {
                    RollbackAndShowError(exception.Message);
                    aopl[this.BindingContext[aopl].Position].Row.RejectChanges();
                }
            }
        }

        private void CancelEdit()
        {
            // The edit flags are cleared both before and after the revert, so handlers raised by
            // CancelCurrentEdit or RejectChanges see them as false.
            aong = false;
            aonf = false;
            aonc = false;
            // With aone set, the customer list itself is reverted and the saved position is
            // restored only when bIsAdding is set. Otherwise only the two address rows are reverted.
            if (aone)
            {
                this.BindingContext[dvCustomer].CancelCurrentEdit();
                // The Position guard is there because an empty list reports -1, and indexing
                // dvCustomer with -1 would throw.
                if (this.BindingContext[dvCustomer].Position != -1)
                {
                    dvCustomer[this.BindingContext[dvCustomer].Position].Row.RejectChanges();
                }
                // positionBeforeAdd is restored only while rows remain and the cancelled action
                // was an add.
                if ((dvCustomer.Count > 0) && bIsAdding)
                {
                    this.BindingContext[dvCustomer].Position = positionBeforeAdd;
                }
            }
            else
            {
                this.BindingContext[aoqc].CancelCurrentEdit();
                this.BindingContext[aorb].CancelCurrentEdit();
                // RejectChanges returns each address row to its last accepted values. Those are
                // the values LoadCustomerAddresses accepted after copying them in.
                if (aoqc.Count > 0)
                {
                    aoqc[this.BindingContext[aoqc].Position].Row.RejectChanges();
                }
                if (aorb.Count > 0)
                {
                    aorb[this.BindingContext[aorb].Position].Row.RejectChanges();
                }
            }
            bIsAdding = false;
            bIsEditing = false;
            aonc = false;
            aonf = false;
            aong = false;
            // The tab-change handler is called directly to refresh the current tab after the
            // revert.
            TabControl_SelectedIndexChanged(this, new EventArgs());
            if (!aone)
            {
                format_TextBox();
            }
        }

        private void DeleteCustomer()
        {
            int position = -1;
            // Deletion is refused outright when CheckDateAnalysis reports records for this customer in the
            // current year.
            if (!CheckDateAnalysis())
            {
                objGeneralPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.Can_not_delete_there_are_records_this_year);
                return;
            }
            // A pid of -1 stands for no current row. The cast assumes column 36886 holds an int.
            int pid = -1;
            if (this.BindingContext[dvCustomer].Count > 0)
            {
                position = this.BindingContext[dvCustomer].Position;
                pid = (int) dvCustomer[position][bv.axad(36886)];
            }
            // No delete happens when there is no current customer or bIsAdding is set.
            if ((pid != -1) && !bIsAdding)
            {
                // The connection is opened only if it is closed, but it is closed at the end in
                // every case where a delete was attempted, even if it was open on entry.
                if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                {
                    FrmMain.ConnectionStd.Open();
                }
                bTransactionOk = true;
                // All three delete statements share one read-committed transaction. Each later
                // statement runs only while bTransactionOk is still true, and the commit happens only if all
                // of them succeeded.
                FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(IsolationLevel.ReadCommitted);
                aomg.Transaction = FrmMain.pTransaction;
                // The first statement is keyed by the numeric pid. The next two are keyed by the
                // customer text from column 18157, with single quotes doubled before it is placed
                // between bv.axad(1200240) or bv.axad(1200139) and bv.axad(5791).
                aomg.CommandText = bv.axad(1200211) + pid;
                try
                {
                    // This first statement is not guarded, because bTransactionOk was just set to
                    // true.
                    aomg.ExecuteNonQuery();
                }
                catch (Exception exception)
                {
                    RollbackAndShowError(exception.Message);
                }
                string customerId = dvCustomer[position][bv.axad(18157)].ToString().Replace("'", "''");
                aomg.CommandText = bv.axad(1200240) + customerId + bv.axad(5791);
                try
                {
                    if (bTransactionOk)
                    {
                        aomg.ExecuteNonQuery();
                    }
                }
                catch (Exception exception)
                {
                    RollbackAndShowError(exception.Message);
                }
                aomg.CommandText = bv.axad(1200139) + customerId + bv.axad(5791);
                try
                {
                    if (bTransactionOk)
                    {
                        aomg.ExecuteNonQuery();
                    }
                }
                catch (Exception exception)
                {
                    RollbackAndShowError(exception.Message);
                }
                if (bTransactionOk)
                {
                    try
                    {
                        FrmMain.pTransaction.Commit();
                    }
                    catch (Exception exception)
                    {
                        RollbackAndShowError(exception.Message);
                    }
                }
                FrmMain.ConnectionStd.Close();
            }
            // The row is removed from the list only if a delete ran and bTransactionOk is still true. A failed
            // delete leaves it shown.
            if ((pid != -1) && !bIsAdding && bTransactionOk)
            {
                // The row is removed through the binding context. The grid's DataSource is then
                // cleared and set again, so it rebinds to the shortened view.
                this.BindingContext[dvCustomer].RemoveAt(position);
                bIsAdding = false;
                bIsEditing = false;
                aonc = false;
                aonf = false;
                aong = false;
                RefreshColor(browseToolbarState);
                aowe.DataSource = null;
                aowe.DataSource = dvCustomer;
            }
        }

        private void EditControl_ValueChanged(object sender, EventArgs e)
        {
            // A value change starts an edit only after a key press or mouse click on a check box
            // has set aonf, and only when no add or edit is already in progress. aonc is set in
            // every case, so a change made by code with aonf false marks the form changed without
            // calling StartEdit.
            if (!bIsAdding && !bIsEditing && aonf)
            {
                StartEdit();
            }
            aonc = true;
        }

        private void CheckBoxControl_KeyPress(object sender, KeyPressEventArgs e)
        {
            CheckBox box = (CheckBox) sender;
            // Pressing Enter on a check box moves focus forward as Tab would. Any key press also
            // sets aonf, which allows the next value change to start an edit.
            if (e.KeyChar == '\r')
            {
                this.ProcessTabKey(true);
            }
            aonf = true;
        }

        private void CheckBoxControl_Enter(object sender, EventArgs e)
        {
            CheckBox box = (CheckBox) sender;
            // The focused check box is highlighted, and CheckBoxControl_Leave restores
            // checkBoxBackColor.
            box.BackColor = System.Drawing.Color.AntiqueWhite;
        }

        private void CheckBoxControl_Leave(object sender, EventArgs e)
        {
            CheckBox box = (CheckBox) sender;
            box.BackColor = checkBoxBackColor;
        }

        private void CheckBoxControl_MouseClick(object sender, MouseEventArgs e)
        {
            aonf = true;
        }

        private void ShowCurrentCustomer()
        {
            // Nothing is loaded when the list is empty or while aonp is set, so drvCustomer keeps
            // its previous row.
            if ((dvCustomer.Count == 0) || aonp)
            {
                return;
            }
            drvCustomer = (DataRowView) this.BindingContext[dvCustomer].Current;
            aonw = drvCustomer[bv.axad(18157)].ToString();
            LoadPicture((int) drvCustomer[bv.axad(36886)]);
            this.LoadCustomerAddresses();
            // aoys is shown only when CheckAttached reports true for this customer's column 18157
            // value.
            aoys.Visible = objGeneralPurpose.CheckAttached(aonw, bv.axad(96521));
        }

        private void LoadCustomerAddresses()
        {
            int position = this.BindingContext[dvCustomer].Position;
            if (position == -1)
            {
                return;
            }
            // The flag in column 342144 controls the first address (aoqc from aopm), and the flag
            // in column 342203 controls the second (aorb from aoqd). Both casts assume the columns
            // hold bool.
            bool useFirstAddress = (bool) dvCustomer[position][bv.axad(342144)];
            bool useSecondAddress = (bool) dvCustomer[position][bv.axad(342203)];
            int index;
            if (useFirstAddress)
            {
                // Find searches on the lookup view's sort key and returns -1 when no row has this
                // customer's column 18157 value.
                index = aopm.Find(dvCustomer[position][bv.axad(18157)]);
                if (index != -1)
                {
                    foreach (int id in FirstAddressColumnIds)
                    {
                        // aoqc[0] is written in place, so aoqc must already hold at least one row.
                        aoqc[0][bv.axad(id)] = aopm[index][bv.axad(id)];
                    }
                    aoqc[0].EndEdit();
                }
                else
                {
                    // When the flag is set but no stored address row exists for this customer,
                    // Store_tCustomer_tVendor runs instead of copying.
                    Store_tCustomer_tVendor();
                }
                // Accepting the copied values makes them the baseline, so CancelEdit's
                // RejectChanges reverts to them rather than to the previous customer.
                aoqc.Table.AcceptChanges();
            }
            else
            {
                // When the flag is clear, the fields are blanked to "" or 0 without AcceptChanges,
                // so the blanks stay as pending changes on the row.
                aoqc[0][bv.axad(19628)] = "";
                aoqc[0][bv.axad(18782)] = 0;
                aoqc[0][bv.axad(16512)] = 0;
                aoqc[0][bv.axad(20099)] = 0;
                aoqc[0][bv.axad(20122)] = 0;
                aoqc[0][bv.axad(20221)] = 0;
                aoqc[0][bv.axad(43905)] = "";
                aoqc[0][bv.axad(64448)] = "";
                aoqc[0][bv.axad(336391)] = "";
                aoqc[0][bv.axad(20148)] = "";
            }
            if (useSecondAddress)
            {
                index = aoqd.Find(dvCustomer[position][bv.axad(18157)]);
                if (index != -1)
                {
                    foreach (int id in SecondAddressColumnIds)
                    {
                        aorb[0][bv.axad(id)] = aoqd[index][bv.axad(id)];
                    }
                    aorb[0].EndEdit();
                }
                else
                {
                    Store_tCustomer_tVendor();
                }
                aorb.Table.AcceptChanges();
                // The return skips the blanking block below, which applies only when the second
                // flag is clear.
                return;
            }
            aorb[0][bv.axad(19628)] = "";
            aorb[0][bv.axad(18782)] = 0;
            aorb[0][bv.axad(16512)] = 0;
            aorb[0][bv.axad(20099)] = 0;
            aorb[0][bv.axad(20122)] = 0;
            aorb[0][bv.axad(20221)] = 0;
            aorb[0][bv.axad(64448)] = "";
            aorb[0][bv.axad(336391)] = "";
            // Column 16780 exists only in the second address and is set to true when that address
            // is blanked.
            aorb[0][bv.axad(16780)] = true;
            aorb[0][bv.axad(20148)] = "";
        }
    }
}
