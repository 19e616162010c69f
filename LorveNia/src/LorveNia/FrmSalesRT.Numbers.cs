/*
 * Handles the number fields, serial-number detail panel and window behaviour of the sales form.
 * Address and check-number changes are written into the current header row, and the serial panel
 * is filtered to one detail line, validated, and summed back into that line. SaveSerialNumbers and
 * UpdateSerialStock run their commands inside FrmMain.pTransaction only while fwb is true;
 * RollbackWithMessage clears fwb, so after the first failure later commands are skipped. Lookups
 * open FrmMain.ConnectionStd only if it is closed and close it when done, and resizing uses a
 * short-lived thread that calls back into the UI through Invoke.
 */
using System;
using System.Collections;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using static LorveNia.LorveNiaEnum;


namespace LorveNia
{
    /// <summary>
    /// Summary description for frmSalesRT.
    /// </summary>
    /// 
    public partial class FrmSalesRT : MDIForm
    {
        /// <summary>
        /// Copies the address at addressIndex into the current header row and does nothing unless
        /// fwc is set. If the form is in neither state fvu nor fvt, it first enters edit mode
        /// through EditRecord. fwe is false only while the row is written and committed, and is set
        /// back to true before the amounts are reformatted.
        /// </summary>
        private void UpdateAddress(int addressIndex)
        {
            if (!fwc)
            {
                return;
            }
            if (!fvu && !fvt)
            {
                EditRecord();
            }
            fwe = false;
            fvn = (DataRowView)BindingContext[gaa].Current;
            fvr.GetAddress(addressIndex, fvn);
            // EndEdit commits the values that GetAddress wrote, so the bound controls show them.
            fvn.EndEdit();
            fwe = true;
            FormatAmountFields();
        }

        private void cbAddress_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs only when the header view has rows. The combo's SelectedIndex is passed as is,
            // so -1 reaches UpdateAddress when nothing is selected.
            if (gaa.Count > 0)
            {
                UpdateAddress(gcd.SelectedIndex);
            }
        }

        private void MasterPosition_Changed(object sender, EventArgs e)
        {
            int position = BindingContext[gab].Position;
            // A position of -1 means the view has no current row, so no detail is loaded. The
            // status bar is refreshed in either case.
            if (position != -1)
            {
                // The trimmed key value of the current master row selects which data
                // PopulateDataSet loads.
                PopulateDataSet(gab[BindingContext[gab].Position][bv.axad(18157)].ToString().Trim());
            }
            RunRefreshStatusBar();
        }

        private void btnNewCheckNumber_Click(object sender, EventArgs e)
        {
            GetNewCheckNumber();
        }

        /// <summary>
        /// Puts a new check number into the current header row. It returns at once when the header
        /// view is empty and enters edit mode first when needed. The number depends on the value
        /// selected in gch.
        /// </summary>
        private void GetNewCheckNumber()
        {
            if (gaa.Count <= 0)
            {
                return;
            }
            if (!fvu && !fvt)
            {
                EditRecord();
            }
            // fwe is cleared around the direct row write and set again after EndEdit, matching the
            // pattern in UpdateAddress.
            fwe = false;
            gaa[BindingContext[gaa].Position].Row[bv.axad(18092)] = fvr.GetNewNumberCheck(gch.SelectedValue.ToString());
            gaa[BindingContext[gaa].Position].EndEdit();
            fwe = true;
            gci.Refresh();
        }

        /// <summary>
        /// Clears fwb before rolling back. Every command loop in this file tests fwb, so later
        /// statements in the same save are skipped. An exception thrown by the rollback is
        /// swallowed, so the message is still shown.
        /// </summary>
        private void RollbackWithMessage(string message)
        {
            fwb = false;
            try
            {
                FrmMain.pTransaction.Rollback();
            }
            catch
            {
            }
            MessageBox.Show(message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Reloads the InventoryCS table for one number. The grid is detached from its source
        /// during the reload and bound to gdb again at the end. Errors from clearing or loading are
        /// swallowed, so a failed query leaves an empty table rather than throwing.
        /// </summary>
        private void LoadInventoryCS(string number)
        {
            gjd.DataSource = null;
            try
            {
                if (gae.InventoryCS.Rows.Count > 0)
                {
                    gae.InventoryCS.Clear();
                }
            }
            catch
            {
            }
            // Sets the query parameter before the connection is opened. The connection is opened
            // only if it is closed and is always closed afterwards.
            fuq.Parameters[bv.axad(19073)].Value = number;
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            try
            {
                gae.InventoryCS.Load(fuq.ExecuteReader());
            }
            catch
            {
            }
            FrmMain.ConnectionStd.Close();
            gjd.DataSource = gdb;
            // AcceptChanges marks every loaded row Unchanged, so the row-state passes in
            // SaveSerialNumbers treat them as existing rows and not as additions.
            gae.InventoryCS.AcceptChanges();
        }

        /// <summary>
        /// Switches to the serial panel for the current detail line. Defaults are set on gdb's
        /// columns so that rows added in the grid inherit the line's key, the value at column
        /// 18279, fzr's text and a zero quantity.
        /// </summary>
        private void ShowSerialDetail()
        {
            gda.BringToFront();
            RefreshToolbar(RefreshToolbarText.Detail);
            int position = BindingContext[fvm].Position;
            fxn = fvm[position][bv.axad(4542)].ToString().Trim();
            gdb.Table.Columns[bv.axad(36322)].DefaultValue = bv.axad(61354);
            gdb.Table.Columns[bv.axad(16602)].DefaultValue = 0;
            gdb.Table.Columns[bv.axad(4542)].DefaultValue = fxn;
            gdb.Table.Columns[bv.axad(18279)].DefaultValue = fvm[BindingContext[fvm].Position][bv.axad(18279)].ToString().Trim();
            gdb.Table.Columns[bv.axad(19073)].DefaultValue = fzr.Text;
            // Limits the view to rows for this line's key. The Replace call rewrites the key
            // before it is placed inside the filter expression.
            gdb.RowFilter = bv.axad(57456) + fxn.Replace(bv.axad(5791), bv.axad(57455)) + bv.axad(5791);
            // When the line has no serial rows yet, one is added and committed at once, so the
            // grid opens with a row that already holds the defaults.
            if (gdb.Count == 0)
            {
                BindingContext[gdb].AddNew();
                BindingContext[gdb].EndCurrentEdit();
            }
        }

        /// <summary>
        /// CloseEditor and UpdateCurrentRow push any cell still being edited into the view before
        /// validation. If duplicates are found, the panel stays open. Otherwise the quantities are
        /// summed back into the detail line.
        /// </summary>
        private void btnSerialOk_Click(object sender, EventArgs e)
        {
            gje.CloseEditor();
            gje.UpdateCurrentRow();
            if (!CheckSerialDuplicates())
            {
                return;
            }
            double total = 0;
            double quantity = 0;
            double price = 0;
            for (int i = 0; i < gdb.Count; i++)
            {
                try
                {
                    // Values that are not boxed doubles, including DBNull, fail the cast and count
                    // as 0.
                    quantity = (double)gdb[i][bv.axad(16602)];
                }
                catch
                {
                    quantity = 0;
                }
                total += quantity;
            }
            // A zero total leaves the detail line untouched, but the panel still closes. For
            // example, serial quantities 1 and 2 give a total of 3, and with a price of 12.5 the
            // amount becomes 37.5, rounded to FrmMain.piDecimal places.
            if (total != 0)
            {
                int position = BindingContext[fvm].Position;
                try
                {
                    // If the price cannot be cast, price stays 0 and the line amount is written as
                    // 0.
                    price = (double)fvm[position][bv.axad(18361)];
                }
                catch
                {
                }
                fvm[position][bv.axad(16602)] = total;
                fvm[position][bv.axad(18336)] = Math.Round(total * price, FrmMain.piDecimal, FrmMain.pMRound);
                fvm[position].EndEdit();
                gns();
            }
            ShowMainPanel();
        }

        /// <summary>
        /// Removes zero-quantity rows from the serial view, then reports each row whose trimmed
        /// serial/lot pair equals that of the row before it under the sort. It returns false if any
        /// pair repeats, and true when no rows remain.
        /// </summary>
        private bool CheckSerialDuplicates()
        {
            bool result = true;
            string lastSerial = "";
            string lastLot = "";
            double quantity = 0;
            for (int i = 0; i < gdb.Count; i++)
            {
                try
                {
                    quantity = (double)gdb[i][bv.axad(16602)];
                }
                catch
                {
                    quantity = 0;
                }
                if (quantity == 0)
                {
                    // Removing a row shifts the indexes after it, so i is set to -1 and the loop's
                    // increment restarts the scan at 0. This costs one full pass per removed row.
                    BindingContext[gdb].RemoveAt(i);
                    i = -1;
                }
            }
            if (gdb.Count == 0)
            {
                return result;
            }
            // Duplicate detection only compares neighbours, so it depends on equal pairs being
            // adjacent under this sort. For example, in (A,1),(A,1),(B,2) the second row is
            // reported. The sort is cleared before returning.
            gdb.Sort = bv.axad(61352);
            for (int i = 0; i < gdb.Count; i++)
            {
                if (lastSerial == gdb[i][bv.axad(36322)].ToString().Trim() && lastLot == gdb[i][bv.axad(36280)].ToString().Trim())
                {
                    // One message is shown for each repeated row, and checking continues, so every
                    // duplicate is reported before the method returns.
                    MessageBox.Show(FrmMain.GetWord(bv.axad(61020)) + bv.axad(61014) + lastSerial + bv.axad(4589) + lastLot, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    result = false;
                }
                else
                {
                    lastSerial = gdb[i][bv.axad(36322)].ToString().Trim();
                    lastLot = gdb[i][bv.axad(36280)].ToString().Trim();
                }
            }
            gdb.Sort = "";
            return result;
        }

        /// <summary>
        /// For each detail line whose type column matches the checked value and whose quantity is
        /// above zero, this compares the line quantity with the sum of its serial rows. The
        /// comparison uses exact double equality, so 2 against 1.5 + 0.5 passes but any difference
        /// fails. It then drops serial rows whose key is not found in the table at index 61004.
        /// </summary>
        private bool CheckSerialQuantities()
        {
            bool result = true;
            double serialTotal = 0;
            double lineQuantity;
            double serialQuantity;
            for (int i = 0; i < fvm.Count; i++)
            {
                if (fvm[i][bv.axad(33108)].ToString() != bv.axad(33090))
                {
                    continue;
                }
                try
                {
                    lineQuantity = (double)fvm[i][bv.axad(16602)];
                }
                catch
                {
                    lineQuantity = 0;
                }
                serialTotal = 0;
                if (lineQuantity > 0)
                {
                    string itemNumber = fvm[i][bv.axad(4542)].ToString();
                    // This filter replaces whatever filter ShowSerialDetail left. It is cleared
                    // after the loop so the cleanup pass below sees all rows.
                    gdb.RowFilter = bv.axad(57456) + itemNumber.Replace(bv.axad(5791), bv.axad(57455)) + bv.axad(5791);
                    for (int j = 0; j < gdb.Count; j++)
                    {
                        try
                        {
                            serialQuantity = (double)gdb[j][bv.axad(16602)];
                        }
                        catch
                        {
                            serialQuantity = 0;
                        }
                        serialTotal += serialQuantity;
                    }
                    if (lineQuantity != serialTotal)
                    {
                        result = false;
                        MessageBox.Show(FrmMain.GetWord(bv.axad(61002)) + bv.axad(57442) + itemNumber + bv.axad(64276), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                }
            }
            gdb.RowFilter = "";
            // Find needs the default view to be sorted on the key column. The sort is reset to
            // empty once the cleanup is done.
            gae.Tables[bv.axad(61004)].DefaultView.Sort = bv.axad(4542);
            for (int i = 0; i < gdb.Count; i++)
            {
                int found = gae.Tables[bv.axad(61004)].DefaultView.Find(gdb[i][bv.axad(4542)]);
                if (found == -1)
                {
                    // As in CheckSerialDuplicates, deleting a row resets i to -1 so the scan
                    // restarts from the first row.
                    gdb.Delete(i);
                    i = -1;
                }
            }
            gae.Tables[bv.axad(61004)].DefaultView.Sort = "";
            return result;
        }

        /// <summary>
        /// Writes the serial view to the database in passes by row state: deleted rows through fun,
        /// added rows through fuo, and both modified and unchanged rows through fup. Because
        /// unchanged rows also go through fup, every remaining row is sent. The gcg check state is
        /// read once and used for every row.
        /// </summary>
        private void SaveSerialNumbers()
        {
            bool isChecked = gcg.Checked;
            // The row filter is cleared so that rows for every detail line are saved, not only the
            // line last shown.
            gdb.RowFilter = "";
            // Under the Deleted filter, each DataRowView exposes the original values, which is how
            // the identifier of a removed row can still be read.
            gdb.RowStateFilter = DataViewRowState.Deleted;
            int count = BindingContext[gdb].Count;
            if (count > 0)
            {
                // A command is attached to the transaction only when its pass has rows. Commands
                // run only while fwb is true, so one failure stops the rest of the save.
                fun.Transaction = FrmMain.pTransaction;
            }
            for (int i = 0; i < count; i++)
            {
                fun.Parameters[bv.axad(36886)].Value = gdb[i][bv.axad(36886)];
                try
                {
                    if (fwb)
                    {
                        fun.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    RollbackWithMessage(ex.Message);
                }
            }
            // Added rows are inserted with the current employee id and FrmMain.pdTimeStamp along
            // with the row's own values.
            gdb.RowStateFilter = DataViewRowState.Added;
            count = BindingContext[gdb].Count;
            if (count > 0)
            {
                fuo.Transaction = FrmMain.pTransaction;
            }
            for (int i = 0; i < count; i++)
            {
                fuo.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                fuo.Parameters[bv.axad(4542)].Value = gdb[i][bv.axad(4542)];
                fuo.Parameters[bv.axad(36322)].Value = gdb[i][bv.axad(36322)];
                fuo.Parameters[bv.axad(36280)].Value = gdb[i][bv.axad(36280)];
                fuo.Parameters[bv.axad(18279)].Value = gdb[i][bv.axad(18279)];
                fuo.Parameters[bv.axad(19073)].Value = gdb[i][bv.axad(19073)];
                fuo.Parameters[bv.axad(36219)].Value = isChecked;
                fuo.Parameters[bv.axad(16602)].Value = gdb[i][bv.axad(16602)];
                fuo.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                try
                {
                    if (fwb)
                    {
                        fuo.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    RollbackWithMessage(ex.Message);
                }
            }
            // Modified rows go through fup, which also receives the row's identifier.
            gdb.RowStateFilter = DataViewRowState.ModifiedCurrent;
            count = BindingContext[gdb].Count;
            if (count > 0)
            {
                fup.Transaction = FrmMain.pTransaction;
            }
            for (int i = 0; i < count; i++)
            {
                fup.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                fup.Parameters[bv.axad(4542)].Value = gdb[i][bv.axad(4542)];
                fup.Parameters[bv.axad(36322)].Value = gdb[i][bv.axad(36322)];
                fup.Parameters[bv.axad(36280)].Value = gdb[i][bv.axad(36280)];
                fup.Parameters[bv.axad(18279)].Value = gdb[i][bv.axad(18279)];
                fup.Parameters[bv.axad(19073)].Value = gdb[i][bv.axad(19073)];
                fup.Parameters[bv.axad(36219)].Value = isChecked;
                fup.Parameters[bv.axad(16602)].Value = gdb[i][bv.axad(16602)];
                fup.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                fup.Parameters[bv.axad(36886)].Value = gdb[i][bv.axad(36886)];
                try
                {
                    if (fwb)
                    {
                        fup.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    RollbackWithMessage(ex.Message);
                }
            }
            // Unchanged rows are sent through the same fup command as modified ones.
            gdb.RowStateFilter = DataViewRowState.Unchanged;
            count = BindingContext[gdb].Count;
            if (count > 0)
            {
                fup.Transaction = FrmMain.pTransaction;
            }
            for (int i = 0; i < count; i++)
            {
                fup.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                fup.Parameters[bv.axad(4542)].Value = gdb[i][bv.axad(4542)];
                fup.Parameters[bv.axad(36322)].Value = gdb[i][bv.axad(36322)];
                fup.Parameters[bv.axad(36280)].Value = gdb[i][bv.axad(36280)];
                fup.Parameters[bv.axad(18279)].Value = gdb[i][bv.axad(18279)];
                fup.Parameters[bv.axad(19073)].Value = gdb[i][bv.axad(19073)];
                fup.Parameters[bv.axad(36219)].Value = isChecked;
                fup.Parameters[bv.axad(16602)].Value = gdb[i][bv.axad(16602)];
                fup.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                fup.Parameters[bv.axad(36886)].Value = gdb[i][bv.axad(36886)];
                try
                {
                    if (fwb)
                    {
                        fup.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    RollbackWithMessage(ex.Message);
                }
            }
            // The view's row-state filter is reset to current rows so the grid shows the normal
            // set again.
            gdb.RowStateFilter = DataViewRowState.CurrentRows;
        }

        /// <summary>
        /// For each serial row, reads the stock record that matches the key, serial, lot and the
        /// value at column 18279, then sends the read balance, the requested quantity and the
        /// record id through fur. A row whose quantity is not a double is skipped.
        /// </summary>
        private void UpdateSerialStock()
        {
            gdb.RowFilter = "";
            if (gdb.Count > 0)
            {
                fus.Transaction = FrmMain.pTransaction;
                fur.Transaction = FrmMain.pTransaction;
            }
            for (int i = 0; i < gdb.Count; i++)
            {
                double balance = 0;
                double quantity;
                int recordId = 0;
                bool notFound = true;
                try
                {
                    quantity = (double)gdb[i][bv.axad(16602)];
                }
                catch
                {
                    continue;
                }
                fus.Parameters[bv.axad(4542)].Value = gdb[i][bv.axad(4542)];
                fus.Parameters[bv.axad(36322)].Value = gdb[i][bv.axad(36322)];
                fus.Parameters[bv.axad(36280)].Value = gdb[i][bv.axad(36280)];
                fus.Parameters[bv.axad(18279)].Value = gdb[i][bv.axad(18279)];
                // After a rollback has cleared fwb, the remaining rows are skipped before any
                // reader is opened.
                if (!fwb)
                {
                    continue;
                }
                fvh = fus.ExecuteReader();
                if (fvh.Read())
                {
                    try
                    {
                        // A balance that cannot be parsed counts as 0, which triggers the rollback
                        // below. An id that cannot be parsed shows its error and stays 0.
                        balance = double.Parse(fvh[bv.axad(4160)].ToString());
                    }
                    catch
                    {
                        balance = 0;
                    }
                    try
                    {
                        recordId = int.Parse(fvh[bv.axad(36886)].ToString());
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                    notFound = false;
                }
                fvh.Close();
                // The rollback happens when no record was found, the balance is 0, or the quantity
                // exceeds the balance. For example, a balance of 2 and a quantity of 3 gives -1
                // and rolls back, while a balance of 5 and a quantity of 3 passes.
                if (balance == 0 || balance - quantity < 0 || notFound)
                {
                    RollbackWithMessage(bv.axad(61048) + gdb[i][bv.axad(4542)].ToString() + bv.axad(61036) + gdb[i][bv.axad(36322)].ToString() + bv.axad(60954) + gdb[i][bv.axad(36280)].ToString() + bv.axad(60947) + gdb[i][bv.axad(18279)].ToString());
                    continue;
                }
                fur.Parameters[bv.axad(33151)].Value = balance;
                fur.Parameters[bv.axad(51038)].Value = quantity;
                fur.Parameters[bv.axad(36886)].Value = recordId;
                try
                {
                    if (fwb)
                    {
                        fur.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    RollbackWithMessage(ex.Message);
                }
            }
        }

        /// <summary>
        /// Checks the detail lines whose type is one of the two listed values and requires the
        /// column at index 17936 to be non-empty. DBNull converts to an empty string, so a null
        /// value fails too. Each offending line gets its own message.
        /// </summary>
        private bool CheckRequiredDetails()
        {
            bool result = true;
            for (int i = 0; i < fvm.Count; i++)
            {
                string type = fvm[i][bv.axad(33108)].ToString();
                if (type != bv.axad(33088) && type != bv.axad(33145))
                {
                    continue;
                }
                if (string.IsNullOrEmpty(fvm[i][bv.axad(17936)].ToString()))
                {
                    result = false;
                    MessageBox.Show(FrmMain.GetWord(bv.axad(60940)) + bv.axad(57442) + fvm[i][bv.axad(4542)].ToString() + bv.axad(64276), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
            }
            return result;
        }

        private void miNewNumber_Click(object sender, EventArgs e)
        {
            GetNewDocumentNumber();
        }

        /// <summary>
        /// Fills fzx with a new number from fvr, entering edit mode first when needed. Unlike the
        /// other number methods, fwe is only set to true here and is never cleared.
        /// </summary>
        private void GetNewDocumentNumber()
        {
            if (gaa.Count <= 0)
            {
                return;
            }
            if (!fvu && !fvt)
            {
                EditRecord();
            }
            fwe = true;
            fzx.Text = fvr.GetNewNumber(bv.axad(63589));
            fzx.Focus();
        }

        private void miGetNumberUsed_Click(object sender, EventArgs e)
        {
            ShowUsedNumbers();
        }

        /// <summary>
        /// Lists previously used numbers: fut is queried when fzr has focus, fuu otherwise.
        /// First-column values are trimmed, and rows whose value cannot be read are skipped. A
        /// chosen number is passed through fvr.AddNumber before it is placed.
        /// </summary>
        private void ShowUsedNumbers()
        {
            ArrayList numbers = new ArrayList();
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            if (fzr.Focused)
            {
                fvh = fut.ExecuteReader();
            }
            else
            {
                fvh = fuu.ExecuteReader();
            }
            while (fvh.Read())
            {
                try
                {
                    numbers.Add(fvh[0].ToString().Trim());
                }
                catch
                {
                }
            }
            fvh.Close();
            FrmMain.ConnectionStd.Close();
            using (FrmLastNumber frmLastNumber = new FrmLastNumber())
            {
                frmLastNumber.Text = gjq.Text;
                frmLastNumber.ListBoxLastNumber.DataSource = numbers;
                frmLastNumber.ShowDialog(this);
                // fzr.Focused is read again after the dialog closes, so the target depends on
                // focus at that moment. fzr is only written while fvu is set. ResetText followed
                // by SelectedText replaces its whole contents.
                if (!string.IsNullOrEmpty(frmLastNumber.szNumber))
                {
                    if (fzr.Focused)
                    {
                        if (fvu)
                        {
                            fzr.ResetText();
                            fzr.SelectedText = fvr.AddNumber(frmLastNumber.szNumber);
                        }
                    }
                    else
                    {
                        fzx.Text = fvr.AddNumber(frmLastNumber.szNumber);
                        fzx.Refresh();
                        fzx.Focus();
                        if (!fvt)
                        {
                            EditRecord();
                        }
                    }
                }
            }
        }

        private void miFindNumber_Click(object sender, EventArgs e)
        {
            ShowMissingNumbers();
        }

        /// <summary>
        /// Works like ShowUsedNumbers but lists missing numbers, and puts the chosen number in
        /// unchanged, without AddNumber. The wait cursor covers only the gathering step.
        /// </summary>
        private void ShowMissingNumbers()
        {
            Cursor.Current = Cursors.WaitCursor;
            ArrayList numbers = new ArrayList();
            if (fzr.Focused)
            {
                fvr.GetMissingNumberSO(numbers, bv.axad(318905));
            }
            else
            {
                fvr.GetMissingNumberTax(numbers);
            }
            Cursor.Current = Cursors.Default;
            using (FrmLastNumber frmLastNumber = new FrmLastNumber())
            {
                frmLastNumber.Text = gkh.Text;
                frmLastNumber.ListBoxLastNumber.DataSource = numbers;
                frmLastNumber.ShowDialog(this);
                if (string.IsNullOrEmpty(frmLastNumber.szNumber))
                {
                    return;
                }
                if (fzr.Focused)
                {
                    if (fvu)
                    {
                        fzr.ResetText();
                        fzr.SelectedText = frmLastNumber.szNumber;
                    }
                    return;
                }
                fzx.Text = frmLastNumber.szNumber;
                fzx.Refresh();
                fzx.Focus();
                if (!fvt)
                {
                    EditRecord();
                }
            }
        }

        /// <summary>
        /// Skipped while gkz is set and fvw is not. Otherwise fzn is hidden, controls are resized
        /// when FrmMain.pbFontChange is set, and the selection highlight is cleared in each listed
        /// text and combo control by selecting zero characters at position 0.
        /// </summary>
        private void FrmSalesRT_Layout(object sender, EventArgs e)
        {
            if (gkz && !fvw)
            {
                return;
            }
            fzn.Visible = false;
            bool flag = FrmMain.pbFontChange;
            if (flag)
            {
                fvr.ControlsSizeGet(this, fwq, fwp);
            }
            fzr.Select(0, 0);
            gaq.Select(0, 0);
            gjo.Select(0, 0);
            gca.Select(0, 0);
            gba.Select(0, 0);
            gbb.Select(0, 0);
            gbu.Select(0, 0);
            gcd.Select(0, 0);
            gbx.Select(0, 0);
            comboBox12.Select(0, 0);
            gdw.Select(0, 0);
            gdx.Select(0, 0);
        }

        private void Form1_Load(object sender, System.EventArgs e)
        {
            fzn.Visible = true;
        }

        /// <summary>
        /// Runs the layout pass once more, then shows fzn and puts focus on fzr.
        /// </summary>
        private void FrmSalesRT_Shown(object sender, System.EventArgs e)
        {
            FrmSalesRT_Layout(sender, e);
            fzn.Visible = true;
            fzr.Select();
        }

        /// <summary>
        /// For message 274, the WParam is masked with 0xFFF0, which clears its low four bits so
        /// that variants of the same command match. Either listed value sets FrmMain.pbIsMaximized,
        /// to true only for 61488 and to false for 61728. All messages are still passed to the base
        /// handler.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            bool flag = m.Msg == 274;
            if (flag)
            {
                bool flag2 = ((int)m.WParam & 0xFFF0) == 61728 || ((int)m.WParam & 0xFFF0) == 61488;
                if (flag2)
                {
                    FrmMain.pbIsMaximized = false;
                    bool flag3 = ((int)m.WParam & 0xFFF0) == 61488;
                    if (flag3)
                    {
                        FrmMain.pbIsMaximized = true;
                    }
                }
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Ignored when the maximized flag and gkz are both set. Otherwise gkz is cleared at once,
        /// so FrmSalesRT_Layout is not skipped, and a background thread restores it after a delay.
        /// </summary>
        private void FrmSalesRT_Resize(object sender, EventArgs e)
        {
            if (FrmMain.pbIsMaximized && gkz)
            {
                return;
            }
            gkz = false;
            bool maximized = false;
            if (WindowState == FormWindowState.Maximized)
            {
                maximized = true;
            }
            // The delegate captures this call's maximized value, so a later resize cannot change
            // what the thread writes into gkz.
            ThreadStart method = delegate
            {
                this.SetntAllowModify(maximized);
            };
            new Thread(method).Start();
        }

        /// <summary>
        /// Runs on the background thread. After 200 ms it sets gkz and shows fzn by invoking onto
        /// the UI thread, since a control cannot be changed directly from another thread. If Invoke
        /// throws, for example because the form has closed, the exception is swallowed.
        /// </summary>
        private void SetntAllowModify(bool i)
        {
            int a = 200;
            Thread.Sleep(a);
            gkz = i;
            try
            {
                fzn.Invoke(new MethodInvoker(this.MakeTabPanelShow));
            }
            catch
            {
            }
        }

        private void MakeTabPanelShow()
        {
            fzn.Visible = true;
        }

        /// <summary>
        /// Records the rate as it is on entry, or 0 if the text does not parse, so the Leave
        /// handler can tell whether it changed. fwi marks that the field was entered.
        /// </summary>
        private void tbRate_Enter(object sender, EventArgs e)
        {
            fwi = true;
            double enterRate;
            double.TryParse(gan.Text, out enterRate);
            fxb = enterRate;
        }

        private void tbRate_Leave(object sender, EventArgs e)
        {
            if (fwi)
            {
                double rate = 0;
                if (!double.TryParse(gan.Text, out rate))
                {
                    fwi = false;
                    return;
                }
                // The rates are compared after rounding to FrmMain.piDecimalC places. With 2
                // places, 1.234 and 1.2349 both become 1.23, so no line is updated. Text that does
                // not parse leaves the lines untouched.
                if (Math.Round(fxb, FrmMain.piDecimalC) != Math.Round(rate, FrmMain.piDecimalC))
                {
                    for (int i = 0; i < fvm.Count; i++)
                    {
                        // Every detail line receives the new rate, and each row edit is committed
                        // before gns runs.
                        fvm[i][bv.axad(16512)] = rate;
                        fvm[i].EndEdit();
                    }
                    gns();
                }
            }
            fwi = false;
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            LoadSalesDetail();
            RunRefreshStatusBar();
        }

        /// <summary>
        /// Loads SalesDetail1 for the dates chosen in gdi and gdl. The time of day is dropped by
        /// formatting each value as a short date and parsing it back. Load errors are swallowed,
        /// leaving the table empty.
        /// </summary>
        private void LoadSalesDetail()
        {
            Cursor.Current = Cursors.WaitCursor;
            DateTime startDate = DateTime.Parse(gdi.Value.ToShortDateString());
            DateTime endDate = DateTime.Parse(gdl.Value.ToShortDateString());
            // The query receives midnight of the day after the chosen end date. For example, an
            // end of the 5th is passed as the 6th at 00:00, so a comparison against it can include
            // every time on the 5th.
            endDate = endDate.AddDays(1);
            fuy.Parameters[bv.axad(17551)].Value = startDate;
            fuy.Parameters[bv.axad(17541)].Value = endDate;
            try
            {
                if (gae.SalesDetail1.Rows.Count > 0)
                {
                    gae.SalesDetail1.Clear();
                }
            }
            catch
            {
            }
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            fvh = fuy.ExecuteReader();
            try
            {
                gae.SalesDetail1.Load(fvh);
            }
            catch
            {
            }
            fvh.Close();
            FrmMain.ConnectionStd.Close();
            Cursor.Current = Cursors.Default;
        }
    }
}
