/*
 * Saves a sales document's item lines and serial rows through prepared commands tied to
 * FrmMain.pTransaction, cancels edits, deletes either one line or the whole document, and handles
 * grid layouts and form closing. SaveItemLines and SaveSerialLines only attach their commands to a
 * transaction that the caller has already begun, and each command runs only while rsn stays true.
 * Cancel, delete and prompt paths reset the shared flags rsh, rsg, rsq, rsr, rss, rst, rso and rsm
 * that the rest of the form reads. GridLayouts snapshots default layouts into the streams sgt to
 * sgy so that ResetLayout_Click can put them back later.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Grid;

namespace LorveNia
{
    public partial class FrmSalesDemoSELMEZA : MDIForm
    {
        #region Saving details

        /// <summary>
        /// Writes one row through rqt for each item line in rrz, working out a cost value per line.
        /// It must run inside an open FrmMain.pTransaction, and it does no commit itself.
        /// </summary>
        private void SaveItemLines()
        {
            double unitPrice = 0d;
            double costValue = 0d;
            double quantity = 0d;
            bool isBaseUnit = false;
            int index;

            // The row count comes from the binding manager of rrz, and the transaction is attached
            // only when there is at least one line to write.
            int count = this.BindingContext[rrz].Count;
            if (count > 0)
            {
                rqt.Transaction = FrmMain.pTransaction;
            }

            for (int row = 0; row < count; row++)
            {
                try
                {
                    // Casting DBNull or a value that is not a double to double throws, so a
                    // missing price becomes 0, and the same happens for quantity below.
                    unitPrice = (double)rrz[row][bv.axad(16602)];
                }
                catch
                {
                    unitPrice = 0d;
                }
                try
                {
                    quantity = (double)rrz[row][bv.axad(33032)];
                }
                catch
                {
                    quantity = 0d;
                }

                // Lines whose type column matches either of these two values take their cost from
                // the rwe lookup; all other lines are handled by the base-unit branch further
                // down.
                if (rrz[row][bv.axad(33108)].ToString() == bv.axad(64356) || rrz[row][bv.axad(33108)].ToString() == bv.axad(33145))
                {
                    // Find returns -1 when no rwe row has this code, and in that case the cost
                    // falls back to the unit price.
                    index = rwe.Find(rrz[row][bv.axad(4542)].ToString());
                    if (index != -1)
                    {
                        // If the trimmed bv.axad(18387) value matches the rwe row, the cost is the
                        // unit price; if not, the line's stored bv.axad(16636) value is used
                        // unchanged.
                        if (rrz[row][bv.axad(18387)].ToString().Trim() == rwe[index][bv.axad(18387)].ToString().Trim())
                            costValue = unitPrice;
                        else
                            costValue = (double)rrz[row][bv.axad(16636)];
                    }
                    else
                    {
                        costValue = unitPrice;
                    }
                }
                else
                {
                    try
                    {
                        // A missing or non-boolean flag counts as false, so such a line keeps its
                        // unit price as its cost.
                        isBaseUnit = (bool)rrz[row][bv.axad(53722)];
                    }
                    catch
                    {
                        isBaseUnit = false;
                    }
                    // With the flag set, the cost is the price times FrmMain.GetBaseUnit, for
                    // example 5 × 12 = 60; without it, the cost is just 5.
                    if (isBaseUnit)
                        costValue = unitPrice * FrmMain.GetBaseUnit(rrz[row][bv.axad(4542)].ToString(), rrz[row][bv.axad(18387)].ToString().Trim());
                    else
                        costValue = unitPrice;
                }

                rqt.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                // The amount is built from the defaulted values, so 2.5 × 4 gives 10, while a
                // missing price or quantity gives 0.
                rqt.Parameters[bv.axad(18336)].Value = unitPrice * quantity;
                rqt.Parameters[bv.axad(33032)].Value = rrz[row][bv.axad(33032)];
                rqt.Parameters[bv.axad(4525)].Value = rrz[row][bv.axad(4525)];
                rqt.Parameters[bv.axad(16512)].Value = rrz[row][bv.axad(16512)];
                rqt.Parameters[bv.axad(16555)].Value = rrz[row][bv.axad(16555)];
                rqt.Parameters[bv.axad(19815)].Value = rrz[row][bv.axad(19815)];
                rqt.Parameters[bv.axad(4542)].Value = rrz[row][bv.axad(4542)];
                rqt.Parameters[bv.axad(53514)].Value = rrz[row][bv.axad(53514)];
                rqt.Parameters[bv.axad(18279)].Value = rrz[row][bv.axad(18279)];
                // Only the date part of rxv is sent, so the time of day is dropped.
                rqt.Parameters[bv.axad(98009)].Value = rxv.Value.Date;
                // The header key from rsa also goes into the bv.axad(99872) parameter below, which
                // ties every line to one document.
                rqt.Parameters[bv.axad(40268)].Value = rsa[bv.axad(18031)];
                rqt.Parameters[bv.axad(36219)].Value = true;
                rqt.Parameters[bv.axad(16602)].Value = rrz[row][bv.axad(16602)];
                rqt.Parameters[bv.axad(16636)].Value = rrz[row][bv.axad(16636)];
                // The cost comes from whichever branch above matched this line's type.
                rqt.Parameters[bv.axad(57592)].Value = costValue;
                rqt.Parameters[bv.axad(93552)].Value = bv.axad(4579);
                rqt.Parameters[bv.axad(17250)].Value = rrz[row][bv.axad(17250)];
                rqt.Parameters[bv.axad(17172)].Value = rrz[row][bv.axad(17172)];
                rqt.Parameters[bv.axad(49854)].Value = rvz.Text;
                rqt.Parameters[bv.axad(18387)].Value = rrz[row][bv.axad(18387)];
                rqt.Parameters[bv.axad(53722)].Value = rrz[row][bv.axad(53722)];
                // This parameter takes the same quantity column as bv.axad(33032).
                rqt.Parameters[bv.axad(18361)].Value = rrz[row][bv.axad(33032)];
                rqt.Parameters[bv.axad(33108)].Value = rrz[row][bv.axad(33108)];
                rqt.Parameters[bv.axad(18393)].Value = rrz[row][bv.axad(18393)];
                rqt.Parameters[bv.axad(50447)].Value = 0;
                rqt.Parameters[bv.axad(53507)].Value = bv.axad(34870);
                rqt.Parameters[bv.axad(17936)].Value = rrz[row][bv.axad(17936)];
                rqt.Parameters[bv.axad(17979)].Value = rrz[row][bv.axad(17979)];
                rqt.Parameters[bv.axad(53712)].Value = rrz[row][bv.axad(53712)];
                rqt.Parameters[bv.axad(99872)].Value = rsa[bv.axad(18031)];
                // Item lines and serial rows share the same FrmMain.pdTimeStamp.
                rqt.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;

                try
                {
                    // Each statement runs only while rsn is true. A failure goes to ErrMsg and the
                    // loop continues with the next row.
                    if (rsn)
                        rqt.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    ErrMsg(ex.Message);
                }
            }
        }

        /// <summary>
        /// Syncs the rxz serial rows in two passes: first rqj runs for each row marked deleted,
        /// then rqi runs for each current row.
        /// </summary>
        private void SaveSerialLines()
        {
            // The row filter is cleared so that no earlier filter hides rows from either pass.
            rxz.RowFilter = "";
            // The Deleted state view shows only rows marked for deletion, so only those reach rqj,
            // keyed by bv.axad(36886).
            rxz.RowStateFilter = DataViewRowState.Deleted;

            if (rxz.Count > 0)
            {
                rqj.Transaction = FrmMain.pTransaction;
            }

            // remove deleted serial numbers first
            for (int count = 0; count < rxz.Count; count++)
            {
                rqj.Parameters[bv.axad(36886)].Value = rxz[count][bv.axad(36886)];
                try
                {
                    if (rsn)
                        rqj.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    ErrMsg(ex.Message);
                }
            }

            // CurrentRows covers added, changed and unchanged rows, so every remaining serial row
            // is written again through rqi.
            rxz.RowStateFilter = DataViewRowState.CurrentRows;
            if (rxz.Count > 0)
            {
                rqi.Transaction = FrmMain.pTransaction;
            }

            for (int count = 0; count < rxz.Count; count++)
            {
                rqi.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                // The serial rows use the same rsa header key as the item lines.
                rqi.Parameters[bv.axad(314254)].Value = rsa[bv.axad(18031)];
                rqi.Parameters[bv.axad(50454)].Value = rxz[count][bv.axad(50454)];
                // The two flag parameters are always opposite: ryk checked sends true and false,
                // and unchecked sends false and true.
                if (ryk.Checked)
                {
                    rqi.Parameters[bv.axad(36219)].Value = true;
                    rqi.Parameters[bv.axad(50447)].Value = false;
                }
                else
                {
                    rqi.Parameters[bv.axad(36219)].Value = false;
                    rqi.Parameters[bv.axad(50447)].Value = true;
                }
                rqi.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                rqi.Parameters[bv.axad(36886)].Value = rxz[count][bv.axad(36886)];

                try
                {
                    if (rsn)
                        rqi.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    ErrMsg(ex.Message);
                }
            }
        }

        #endregion

        #region Cancel and delete

        /// <summary>
        /// Drops pending header edits, reloads or clears the lines, and returns the flags to a
        /// browse state. The grid source sby is detached at the start and set back to rrz at the
        /// end.
        /// </summary>
        private void CancelChanges()
        {
            rsq = false;
            rsr = false;
            rvz.Select();
            sby.DataSource = null;

            if (rwf.Count > 0)
            {
                this.BindingContext[rwf].CancelCurrentEdit();
                int position = this.BindingContext[rwf].Position;
                if (position != -1)
                {
                    // Picks the code of the row before the current one, or row 0's own code when
                    // the position is 0. For example, position 3 gives row 2's code.
                    string previousCode = "";
                    if (position - 1 != -1)
                        previousCode = rwf[position - 1][bv.axad(18157)].ToString();
                    else if (position == 0)
                        previousCode = rwf[0][bv.axad(18157)].ToString();

                    try
                    {
                        rwf[this.BindingContext[rwf].Position].Row.RejectChanges();
                    }
                    catch
                    {
                    }

                    // Only when rsh was set is sef moved to the saved code, and rsh is cleared
                    // first.
                    if (rsh)
                    {
                        rsh = false;
                        sef.EditValue = previousCode;
                    }
                }
            }

            // Both rwj inventory tables are cleared only when they hold rows.
            if (rxz.Count > 0)
                rwj.InventorySerial.Clear();
            if (rwj.InventoryCS.Count > 0)
                rwj.InventoryCS.Clear();

            // With no header rows left, the lines are cleared, the grid is disabled and the totals
            // are reset; otherwise the lines are loaded again for the code in rvz.
            if (rwf.Count == 0)
            {
                try
                {
                    rrz.Table.Clear();
                }
                catch
                {
                }
                SetGridEnabled(false);
                ClearTotals();
            }
            else
            {
                FillTable(rvz.Text);
            }

            sby.DataSource = rrz;
            rsh = false;
            rsg = false;
            rsq = false;
            // After a cancel, rsm and rso are true and all the other flags are false.
            rsm = true;
            rsr = false;
            rss = false;
            rst = false;
            rso = true;
            FormatAmountTextBoxes();
            RefreshToolbar(rrw);
        }

        /// <summary>
        /// A lighter cancel that rejects only the current header row's changes; it leaves the
        /// lines, the serial tables and every flag other than rsq and rsr as they are.
        /// </summary>
        private void CancelEdit()
        {
            rsq = false;
            rsr = false;
            rvz.Select();
            sby.DataSource = null;

            if (rwf.Count > 0)
            {
                this.BindingContext[rwf].CancelCurrentEdit();
                int position = this.BindingContext[rwf].Position;
                if (position != -1)
                {
                    try
                    {
                        rwf[this.BindingContext[rwf].Position].Row.RejectChanges();
                    }
                    catch
                    {
                    }
                }
            }

            sby.DataSource = rrz;
        }

        /// <summary>
        /// When rvz does not have focus and lines exist, only the focused line is removed and
        /// nothing is written to the database. Otherwise the whole document is deleted inside its
        /// own transaction.
        /// </summary>
        private void DeleteRecord()
        {
            if (!rvz.Focused & rrz.Count > 0)
            {
                // delete the focused item line
                if (!rsh && !rsg)
                    EditRecord();

                sbz.Focus();
                sbz.SelectRow(sbz.FocusedRowHandle);
                int position = this.BindingContext[rrz].Position;
                string itemCode = "";
                // The type column of the focused line decides what gets removed with it.
                string itemType = rrz[position][bv.axad(33108)].ToString();

                // For this type, the line is removed first, and then every line whose
                // bv.axad(33428) or bv.axad(4542) value equals its code is removed too. The loop
                // runs backward so that each removal shifts only rows it has already checked.
                if (itemType == bv.axad(18216))
                {
                    itemCode = rrz[position][bv.axad(4542)].ToString().Trim();
                    this.BindingContext[rrz].RemoveAt(position);
                    for (int count = rrz.Count - 1; count >= 0; count--)
                    {
                        if (rrz[count][bv.axad(33428)].ToString().Trim() == itemCode | rrz[count][bv.axad(4542)].ToString().Trim() == itemCode)
                            this.BindingContext[rrz].RemoveAt(count);
                    }
                }
                else if (itemType != bv.axad(64267) && itemType != bv.axad(4577))
                {
                    // Lines of type bv.axad(64267) or bv.axad(4577) never reach this branch and
                    // stay in place. This type also marks every rxz row deleted, which the first
                    // pass of SaveSerialLines then picks up.
                    if (itemType == bv.axad(18222))
                    {
                        for (int count = rxz.Count - 1; count >= 0; count--)
                            rxz[count].Delete();
                    }
                    this.BindingContext[rrz].RemoveAt(position);
                }

                sbz.Focus();
                if (this.BindingContext[rrz].Count > 0)
                {
                    sbz.SelectRow(0);
                    sbz.CloseEditor();
                }

                // rsq is held false while the header's bv.axad(18031) value is set from rvz and
                // committed with EndEdit; after that rsq and rsm are set true and sju runs.
                rsq = false;
                rwf[this.BindingContext[rwf].Position][bv.axad(18031)] = rvz.Text;
                rwf[this.BindingContext[rwf].Position].EndEdit();
                rsq = true;
                rsm = true;
                sju();
                return;
            }

            // delete the whole document
            int headerPosition = this.BindingContext[rwf].Position;
            // Without a current header row there is nothing to delete.
            if (headerPosition == -1)
                return;

            // rso stays false from here on and is set back to true only on the path where rsn is
            // still true.
            rso = false;
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();

            // rrk, rrt and rrj share one ReadCommitted transaction. rrk and rrt are keyed by
            // header column bv.axad(4345), and rrj by bv.axad(36886).
            FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(IsolationLevel.ReadCommitted);
            rrk.Transaction = FrmMain.pTransaction;
            rrj.Transaction = FrmMain.pTransaction;
            rrt.Transaction = FrmMain.pTransaction;
            rrk.Parameters[bv.axad(42916)].Value = rwf[headerPosition].Row[bv.axad(4345)];
            rrt.Parameters[bv.axad(18031)].Value = rwf[headerPosition].Row[bv.axad(4345)];
            rrj.Parameters[bv.axad(36886)].Value = rwf[headerPosition].Row[bv.axad(36886)];
            // rsn starts as true. rrk always runs, but rrt, rrj, the row removal and the commit
            // each check rsn first.
            rsn = true;

            try
            {
                rrk.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                ErrMsg(ex.Message);
            }
            try
            {
                if (rsn)
                    rrt.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                ErrMsg(ex.Message);
            }
            try
            {
                if (rsn)
                {
                    rrj.ExecuteNonQuery();
                    // The header row leaves rwf only after rrj has run without throwing.
                    this.BindingContext[rwf].RemoveAt(headerPosition);
                }
            }
            catch (Exception ex)
            {
                ErrMsg(ex.Message);
            }

            if (rsn)
            {
                try
                {
                    FrmMain.pTransaction.Commit();
                }
                catch (Exception ex)
                {
                    ErrMsg(ex.Message);
                }
            }
            // The connection is closed whether or not the commit ran.
            FrmMain.ConnectionStd.Close();

            // If rsn is false, the method returns before any reload and leaves rso false.
            if (!rsn)
                return;

            sby.DataSource = null;
            rvz.Select();
            if (rwf.Count == 0)
            {
                try
                {
                    rrz.Table.Clear();
                }
                catch
                {
                }
                SetGridEnabled(false);
                ClearTotals();
            }
            else
            {
                // Lines and the customer address are loaded again for the header that is now
                // current.
                FillTable(rvz.Text);
                FillCustAddress();
            }

            sby.DataSource = rrz;
            rsh = false;
            rsg = false;
            rsq = false;
            rsr = false;
            rss = false;
            rst = false;
            rso = true;
            RefreshToolbar(rrw);
        }

        private void DeleteSerialRow()
        {
            // rsq stays off while the row is removed. EditRecord runs only when neither rsh nor rsg is
            // set.
            rsq = false;
            sge.Focus();
            sge.SelectRow(sge.FocusedRowHandle);
            // Removes the rxz row at the binding manager's current position.
            this.BindingContext[rxz].RemoveAt(this.BindingContext[rxz].Position);
            sge.Focus();
            // The first row is selected only if any serial rows remain.
            if (rxz.Count > 0)
                sge.SelectRow(0);

            if (!rsh && !rsg)
                EditRecord();

            rsq = true;
            rsm = true;
        }

        /// <summary>
        /// Same pattern as DeleteSerialRow, applied to ryx through the grid sfl.
        /// </summary>
        private void DeleteDetailRow()
        {
            rsq = false;
            sfl.Focus();
            sfl.SelectRow(sfl.FocusedRowHandle);
            this.BindingContext[ryx].RemoveAt(this.BindingContext[ryx].Position);
            sfl.Focus();
            if (ryx.Count > 0)
                sfl.SelectRow(0);

            if (!rsh && !rsg)
                EditRecord();

            rsq = true;
            rsm = true;
        }

        /// <summary>
        /// Acts only when rsq is true and rrz holds lines. On every exit, rsm ends false and rso
        /// ends true.
        /// </summary>
        private void PromptSaveChanges()
        {
            if (rsq)
            {
                if (this.BindingContext[rrz].Count != 0)
                {
                    // Only when rsh or rsg is set does the user get asked. Any answer other than
                    // No goes to SaveRecord.
                    if (rsh || rsg)
                    {
                        ruo = rse.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_save_changes);
                        if (ruo == DialogResult.No)
                        {
                            // rsm is cleared before CancelChanges runs; CancelChanges sets it to
                            // true again, and the line below clears it once more.
                            rsm = false;
                            CancelChanges();
                        }
                        else
                        {
                            SaveRecord();
                        }
                    }
                    else
                    {
                        // If neither rsh nor rsg is set, nothing is asked and the changes are
                        // cancelled.
                        CancelChanges();
                    }
                }
            }
            rsm = false;
            rso = true;
        }

        #endregion

        #region Form calls

        private void RefreshToolbar(LorveNiaEnum.RefreshToolbarText toolbarText)
        {
            // Passes this form, the requested toolbar state and a fixed string to
            // rse.RefreshColor.
            rse.RefreshColor(this, toolbarText, bv.axad(29791));
        }

        /// <summary>
        /// Sets the parent's BackColor to AliceBlue and then back to its saved color. The final
        /// color is unchanged, but the setter runs twice.
        /// </summary>
        private void RefreshParentColor()
        {
            Color originalColor = this.ParentForm.BackColor;
            this.ParentForm.BackColor = Color.AliceBlue;
            this.ParentForm.BackColor = originalColor;
        }

        /// <summary>
        /// Saves the form state and the grid layouts, then offers to save changes.
        /// PromptSaveChanges must run before rsh, rsg and rsq are cleared, because it reads them.
        /// </summary>
        private void FrmSalesDemoSELMEZA_Closing(object sender, CancelEventArgs e)
        {
            rse.SaveFormState(this, rsz, rsy);
            GridLayouts(true);
            PromptSaveChanges();

            rsh = false;
            rsg = false;
            rsq = false;
            FrmMain.pbMenu = true;
            // An rsx of 1 selects the SELMEZA menu refresh, and any other value selects CSRTA.
            if (rsx == 1)
                FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionSalesSELMEZA;
            else
                FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionSalesCSRTA;

            FrmMain.pTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAll;
            RefreshParentColor();
            // Dispose is called directly from this Closing handler, after all the FrmMain flags
            // have been set.
            base.Dispose();
        }

        /// <summary>
        /// With save true, eight views are written to the registry under a key made from
        /// bv.axad(36935), the form's Text and the view's Name, so changing the form title changes
        /// the key. With save false, six views are first copied into the streams and then all eight
        /// are restored from the registry.
        /// </summary>
        private void GridLayouts(bool save)
        {
            if (save)
            {
                rzv.SaveLayoutToRegistry(bv.axad(36935) + this.Text + rzv.Name);
                rzr.SaveLayoutToRegistry(bv.axad(36935) + this.Text + rzr.Name);
                sam.SaveLayoutToRegistry(bv.axad(36935) + this.Text + sam.Name);
                sal.SaveLayoutToRegistry(bv.axad(36935) + this.Text + sal.Name);
                sbe.SaveLayoutToRegistry(bv.axad(36935) + this.Text + sbe.Name);
                sbz.SaveLayoutToRegistry(bv.axad(36935) + this.Text + sbz.Name);
                sdb.SaveLayoutToRegistry(bv.axad(36935) + this.Text + sdb.Name);
                sge.SaveLayoutToRegistry(bv.axad(36935) + this.Text + sge.Name);
                return;
            }

            // keep the default layouts so they can be reset later
            sgt.Seek(0L, SeekOrigin.Begin);
            // Each stream is rewound before writing and again after, so the next reader starts at
            // position 0.
            rzv.SaveLayoutToStream(sgt);
            sgt.Seek(0L, SeekOrigin.Begin);
            sgu.Seek(0L, SeekOrigin.Begin);
            rzr.SaveLayoutToStream(sgu);
            sgu.Seek(0L, SeekOrigin.Begin);
            sgv.Seek(0L, SeekOrigin.Begin);
            sam.SaveLayoutToStream(sgv);
            sgv.Seek(0L, SeekOrigin.Begin);
            sgw.Seek(0L, SeekOrigin.Begin);
            sal.SaveLayoutToStream(sgw);
            sgw.Seek(0L, SeekOrigin.Begin);
            sgx.Seek(0L, SeekOrigin.Begin);
            sbe.SaveLayoutToStream(sgx);
            sgx.Seek(0L, SeekOrigin.Begin);
            sgy.Seek(0L, SeekOrigin.Begin);
            sbz.SaveLayoutToStream(sgy);
            sgy.Seek(0L, SeekOrigin.Begin);

            rzv.RestoreLayoutFromRegistry(bv.axad(36935) + this.Text + rzv.Name);
            rzr.RestoreLayoutFromRegistry(bv.axad(36935) + this.Text + rzr.Name);
            sam.RestoreLayoutFromRegistry(bv.axad(36935) + this.Text + sam.Name);
            sal.RestoreLayoutFromRegistry(bv.axad(36935) + this.Text + sal.Name);
            sbe.RestoreLayoutFromRegistry(bv.axad(36935) + this.Text + sbe.Name);
            sbz.RestoreLayoutFromRegistry(bv.axad(36935) + this.Text + sbz.Name);
            sdb.RestoreLayoutFromRegistry(bv.axad(36935) + this.Text + sdb.Name);
            sge.RestoreLayoutFromRegistry(bv.axad(36935) + this.Text + sge.Name);
        }

        /// <summary>
        /// Acts only on column header menus. It disables the items at positions 3 and 4 and appends
        /// a reset item tagged with the menu.
        /// </summary>
        private void GridView_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            if (e.MenuType != GridMenuType.Column)
                return;

            GridViewMenu menu = e.Menu;
            menu.Items[3].Enabled = false;
            menu.Items[4].Enabled = false;

            DXMenuItem resetItem = new DXMenuItem(bv.axad(36967), new EventHandler(ResetLayout_Click));
            resetItem.Tag = e.Menu;
            menu.Items.Add(resetItem);
        }

        private void GridView_GroupPanelMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            if (e.MenuType != GridMenuType.Group)
                return;

            // This is the same reset item as above, added to the group panel menu instead.
            GridViewGroupPanelMenu menu = e.Menu as GridViewGroupPanelMenu;
            DXMenuItem resetItem = new DXMenuItem(bv.axad(36967), new EventHandler(ResetLayout_Click));
            resetItem.Tag = e.Menu;
            menu.Items.Add(resetItem);
        }

        /// <summary>
        /// The layout to restore depends on rvv.SelectedIndex and not on the menu that was clicked.
        /// Index 0 restores sbz, 2 restores rzv and rzr, 3 restores sam and sal, and 4 restores
        /// sbe; any other index restores nothing.
        /// </summary>
        private void ResetLayout_Click(object sender, EventArgs e)
        {
            switch (rvv.SelectedIndex)
            {
                case 0:
                    // The stream is rewound before and after each restore so that it can be read
                    // again on a later reset.
                    sgy.Seek(0L, SeekOrigin.Begin);
                    sbz.RestoreLayoutFromStream(sgy);
                    sgy.Seek(0L, SeekOrigin.Begin);
                    break;
                case 2:
                    sgt.Seek(0L, SeekOrigin.Begin);
                    rzv.RestoreLayoutFromStream(sgt);
                    sgt.Seek(0L, SeekOrigin.Begin);
                    sgu.Seek(0L, SeekOrigin.Begin);
                    rzr.RestoreLayoutFromStream(sgu);
                    sgu.Seek(0L, SeekOrigin.Begin);
                    break;
                case 3:
                    sgv.Seek(0L, SeekOrigin.Begin);
                    sam.RestoreLayoutFromStream(sgv);
                    sgv.Seek(0L, SeekOrigin.Begin);
                    sgw.Seek(0L, SeekOrigin.Begin);
                    sal.RestoreLayoutFromStream(sgw);
                    sgw.Seek(0L, SeekOrigin.Begin);
                    break;
                case 4:
                    sgx.Seek(0L, SeekOrigin.Begin);
                    sbe.RestoreLayoutFromStream(sgx);
                    sgx.Seek(0L, SeekOrigin.Begin);
                    break;
            }

            // When FrmMain.pbIsCost is false, saa and sab are hidden after every reset, whichever
            // case ran.
            if (!FrmMain.pbIsCost)
            {
                saa.Visible = false;
                sab.Visible = false;
            }
        }

        #endregion
    }
}
