/*
 * Writes the purchase order lines in aewx to the database through the aevt, aevs and aevu
 * commands, and handles cancelling, deleting and closing for the form. POSave uses a transaction
 * that its caller has already put in FrmMain.pTransaction; DeleteRecord opens its own, and both
 * route database errors through SaveFailed and check saveOk. Cancel and delete share the isAdding,
 * isEditing and isChanged flags and the aexk, aexm, aexo, aexp and aexq flags, which are reset
 * together once an order is settled. The closing handler saves window, grid and layout state, then
 * asks about unsaved changes before it disposes the form. Tab and menu handlers set the toolbar,
 * the status-bar record count and the grid layouts.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;

using System.Data.Odbc;
using DevExpress.XtraGrid.Views.Base;
using DataGridNetPlus;

using System.IO;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using DevExpress.XtraGrid.Menu;
using DevExpress.Utils.Menu;

namespace LorveNia
{
    public partial class FrmPurchaseOrder : MDIForm
    {

        #region "Functions"

        /// <summary>
        /// Sends pending line changes in three passes over the same DataView: deleted rows, then
        /// added rows, then modified rows. Each pass changes RowStateFilter so that the index i or
        /// j walks only that kind of row. It does not open, commit or roll back anything. The
        /// caller must set FrmMain.pTransaction and saveOk first.
        /// </summary>
        private void POSave()
        {
            int i, j;

            // A DataView filtered to Deleted exposes each row's original values, so the key column
            // can still be read from rows that are already deleted.
            aewx.RowStateFilter = DataViewRowState.Deleted;
            if (aewx.Count > 0)
            {
                // The command is bound to the shared transaction only if there is at least one row
                // to send.
                aevt.Transaction = FrmMain.pTransaction;
            }
            for (j = 0; j < aewx.Count; j++)
            {
                aevt.Parameters[bv.axad(36886)].Value = aewx[j][bv.axad(36886)];
                try
                {
                    // Each statement runs only while saveOk is true. An exception is passed to SaveFailed
                    // and the loop moves on to the next row.
                    if (saveOk)
                    { aevt.ExecuteNonQuery(); }
                }
                catch (Exception ex)
                { SaveFailed(ex.Message); }
            }
            string TaxType = "";
            // Setting a value on an Added row leaves it Added, so filling the blank column below
            // does not move the row out of this filtered view or shift the index.
            aewx.RowStateFilter = DataViewRowState.Added;
            if (aewx.Count > 0)
            {
                aevs.Transaction = FrmMain.pTransaction;
            }
            for (i = 0; i < aewx.Count; i++)
            {
                // If reading the column throws, the value is treated as blank and falls back to
                // the header row aewy.
                try
                { TaxType = aewx[i][bv.axad(18393)].ToString().Trim(); }
                catch
                { TaxType = ""; }
                if (string.IsNullOrEmpty(TaxType))
                {
                    aewx[i][bv.axad(18393)] = aewy[bv.axad(18393)];
                    aewx[i].EndEdit();
                }

                aevs.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                aevs.Parameters[bv.axad(18336)].Value = aewx[i][bv.axad(18336)];
                aevs.Parameters[bv.axad(33032)].Value = aewx[i][bv.axad(33032)];
                aevs.Parameters[bv.axad(4525)].Value = aewx[i][bv.axad(4525)];
                aevs.Parameters[bv.axad(16512)].Value = aewx[i][bv.axad(16512)];
                aevs.Parameters[bv.axad(16555)].Value = aewx[i][bv.axad(16555)];
                aevs.Parameters[bv.axad(19815)].Value = aewx[i][bv.axad(19815)];
                aevs.Parameters[bv.axad(4542)].Value = aewx[i][bv.axad(4542)];
                aevs.Parameters[bv.axad(53514)].Value = aewx[i][bv.axad(53514)];
                aevs.Parameters[bv.axad(53507)].Value = aewx[i][bv.axad(53507)];
                aevs.Parameters[bv.axad(18279)].Value = aewx[i][bv.axad(18279)];
                aevs.Parameters[bv.axad(98009)].Value = afce.Value.Date;
                aevs.Parameters[bv.axad(40268)].Value = aewy[bv.axad(40268)];
                aevs.Parameters[bv.axad(36219)].Value = false;
                aevs.Parameters[bv.axad(16602)].Value = aewx[i][bv.axad(16602)];
                aevs.Parameters[bv.axad(16636)].Value = aewx[i][bv.axad(16636)];
                // Column 16602's value feeds three parameters here, and the update pass does the
                // same.
                aevs.Parameters[bv.axad(18874)].Value = aewx[i][bv.axad(16602)];
                // Unlike the update pass, the insert fixes parameter 50447 at 0. It also falls
                // back to aewy when column 16655 is DBNull, where the update sends the row value
                // as it stands.
                aevs.Parameters[bv.axad(93508)].Value = 0;
                aevs.Parameters[bv.axad(18322)].Value = aewx[i][bv.axad(16602)];
                aevs.Parameters[bv.axad(93552)].Value = bv.axad(4579);
                aevs.Parameters[bv.axad(50447)].Value = 0;
                aevs.Parameters[bv.axad(17250)].Value = aewx[i][bv.axad(17250)];
                aevs.Parameters[bv.axad(17172)].Value = aewx[i][bv.axad(17172)];
                aevs.Parameters[bv.axad(18387)].Value = aewx[i][bv.axad(18387)];
                aevs.Parameters[bv.axad(53722)].Value = aewx[i][bv.axad(53722)];
                aevs.Parameters[bv.axad(18361)].Value = aewx[i][bv.axad(18361)];
                aevs.Parameters[bv.axad(33108)].Value = aewx[i][bv.axad(33108)];
                aevs.Parameters[bv.axad(18393)].Value = aewx[i][bv.axad(18393)];
                aevs.Parameters[bv.axad(17979)].Value = aewx[i][bv.axad(17979)];
                aevs.Parameters[bv.axad(33650)].Value = aewx[i][bv.axad(33650)];
                if (aewx[i][bv.axad(16655)] is System.DBNull)
                {
                    aevs.Parameters[bv.axad(16655)].Value = aewy[bv.axad(16655)];
                }
                else
                {
                    aevs.Parameters[bv.axad(16655)].Value = aewx[i][bv.axad(16655)];
                }
                aevs.Parameters[bv.axad(111509)].Value = aewx[i][bv.axad(111509)];
                aevs.Parameters[bv.axad(33656)].Value = aewx[i][bv.axad(33656)];
                aevs.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                try
                {
                    if (saveOk)
                    { aevs.ExecuteNonQuery(); }
                }
                catch (Exception ex)
                { SaveFailed(ex.Message); }
            }

            // ModifiedCurrent gives the edited values of changed rows. The update also binds the
            // row key 36886, which the insert does not set.
            aewx.RowStateFilter = DataViewRowState.ModifiedCurrent;
            if (aewx.Count > 0)
            {
                aevu.Transaction = FrmMain.pTransaction;
            }

            for (i = 0; i < aewx.Count; i++)
            {
                aevu.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                aevu.Parameters[bv.axad(18336)].Value = aewx[i][bv.axad(18336)];
                aevu.Parameters[bv.axad(33032)].Value = aewx[i][bv.axad(33032)];
                aevu.Parameters[bv.axad(4525)].Value = aewx[i][bv.axad(4525)];
                aevu.Parameters[bv.axad(16512)].Value = aewx[i][bv.axad(16512)];
                aevu.Parameters[bv.axad(16555)].Value = aewx[i][bv.axad(16555)];
                aevu.Parameters[bv.axad(19815)].Value = aewx[i][bv.axad(19815)];
                aevu.Parameters[bv.axad(4542)].Value = aewx[i][bv.axad(4542)];
                aevu.Parameters[bv.axad(53514)].Value = aewx[i][bv.axad(53514)];
                aevu.Parameters[bv.axad(53507)].Value = aewx[i][bv.axad(53507)];
                aevu.Parameters[bv.axad(18279)].Value = aewx[i][bv.axad(18279)];
                aevu.Parameters[bv.axad(98009)].Value = afce.Value.Date;
                aevu.Parameters[bv.axad(40268)].Value = aewy[bv.axad(40268)];
                aevu.Parameters[bv.axad(36219)].Value = false;
                aevu.Parameters[bv.axad(16602)].Value = aewx[i][bv.axad(16602)];
                aevu.Parameters[bv.axad(16636)].Value = aewx[i][bv.axad(16636)];
                aevu.Parameters[bv.axad(18874)].Value = aewx[i][bv.axad(16602)];
                aevu.Parameters[bv.axad(18322)].Value = aewx[i][bv.axad(16602)];
                aevu.Parameters[bv.axad(93508)].Value = 0;
                aevu.Parameters[bv.axad(93552)].Value = bv.axad(4579);
                aevu.Parameters[bv.axad(50447)].Value = aewx[i][bv.axad(50447)];
                aevu.Parameters[bv.axad(17250)].Value = aewx[i][bv.axad(17250)];
                aevu.Parameters[bv.axad(17172)].Value = aewx[i][bv.axad(17172)];
                aevu.Parameters[bv.axad(18387)].Value = aewx[i][bv.axad(18387)];
                aevu.Parameters[bv.axad(53722)].Value = aewx[i][bv.axad(53722)];
                aevu.Parameters[bv.axad(18361)].Value = aewx[i][bv.axad(18361)];
                aevu.Parameters[bv.axad(33108)].Value = aewx[i][bv.axad(33108)];
                aevu.Parameters[bv.axad(18393)].Value = aewx[i][bv.axad(18393)];
                aevu.Parameters[bv.axad(17979)].Value = aewx[i][bv.axad(17979)];
                aevu.Parameters[bv.axad(33650)].Value = aewx[i][bv.axad(33650)];
                aevu.Parameters[bv.axad(16655)].Value = aewx[i][bv.axad(16655)];
                aevu.Parameters[bv.axad(111509)].Value = aewx[i][bv.axad(111509)];
                aevu.Parameters[bv.axad(33656)].Value = aewx[i][bv.axad(33656)];
                aevu.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                aevu.Parameters[bv.axad(36886)].Value = aewx[i][bv.axad(36886)];
                try
                {
                    if (saveOk)
                    { aevu.ExecuteNonQuery(); }
                }
                catch (Exception ex)
                { SaveFailed(ex.Message); }
            }
            // The filter must go back to CurrentRows, because gridDetail shows this same view and
            // would otherwise list only modified rows.
            aewx.RowStateFilter = DataViewRowState.CurrentRows;
        }

        /// <summary>
        /// Throws away edits to the current master row and returns the form to browse mode. It
        /// reloads the order or, if no orders remain, clears the lines and totals.
        /// </summary>
        private void CancelMaster()
        {
            isChanged = false;
            txtOrderNo.Select();
            // The detail grid is detached while rows are rejected and reloaded, and it is
            // reattached near the end.
            gridDetail.DataSource = null;

            if (afal.Count > 0)
            {
                this.BindingContext[afal].CancelCurrentEdit();
                int position = this.BindingContext[afal].Position;
                if (position != -1)
                {
                    string previousId = "";
                    // For position 3, previousId is row 2's id. Because position is not -1 here,
                    // the else branch runs only for position 0 and takes row 0's own id.
                    if (position - 1 != -1)
                    {
                        previousId = afal[position - 1][bv.axad(18157)].ToString();
                    }
                    else if (position == 0)
                    {
                        previousId = afal[0][bv.axad(18157)].ToString();
                    }
                    try
                    {
                        // Any failure while rejecting the row's changes is ignored, so the rest of
                        // the cancel still runs.
                        afal[this.BindingContext[afal].Position].Row.RejectChanges();
                    }
                    catch { }
                    // afgr gets previousId only when isAdding was set, and isAdding is cleared first.
                    if (isAdding)
                    {
                        isAdding = false;
                        afgr.EditValue = previousId;
                    }
                }
            }

            // With no master rows left, the lines table is emptied and the related state is reset.
            // Otherwise LoadDocument reloads using txtOrderNo's text.
            if (afal.Count == 0)
            {
                try
                {
                    aewx.Table.Clear();
                }
                catch { }
                SetDetailGridEnabled(false);
                ClearTotals();
                aeyq = "";
            }
            else
            {
                LoadDocument(txtOrderNo.Text);
            }
            txtOrderNo.Select();
            gridDetail.DataSource = aewx;
            isAdding = false;
            isEditing = false;
            isChanged = false;
            aexk = true;
            aexo = false;
            aexp = false;
            aexq = false;
            aexm = true;
            // Processes Windows messages already queued, such as pending keystrokes, before focus
            // returns to the order number box.
            SendKeys.Flush();
            txtOrderNo.Select();
            FormatAmountBoxes();
            RefreshToolbar(poToolbarText);
        }

        /// <summary>
        /// A lighter cancel. It drops the current master edit and rejects its row changes but
        /// leaves the mode flags and the loaded lines as they are.
        /// </summary>
        private void CancelMasterEdit()
        {
            isChanged = false;
            aexo = false;
            txtOrderNo.Select();
            gridDetail.DataSource = null;
            if (afal.Count > 0)
            {
                this.BindingContext[afal].CancelCurrentEdit();
                try
                {
                    if (this.BindingContext[afal].Position != -1)
                    {
                        afal[this.BindingContext[afal].Position].Row.RejectChanges();
                    }
                }
                catch { }
            }
            txtOrderNo.Select();
            gridDetail.DataSource = aewx;
        }

        /// <summary>
        /// Two paths. If txtOrderNo lacks focus and there are lines, one line is removed in memory only.
        /// Otherwise the whole current order is deleted in the database.
        /// </summary>
        private void DeleteRecord()
        {
            // This is the line branch. ProductOrderAdd is called first when neither isAdding nor
            // isEditing is set.
            if (!txtOrderNo.Focused && aewx.Count > 0)
            {
                if (!isAdding && !isEditing)
                {
                    ProductOrderAdd();
                }
                gvDetail.Focus();
                gvDetail.SelectRow(gvDetail.FocusedRowHandle);
                // Removing through the binding deletes the DataRow. A row that was never saved
                // disappears at once, and a saved row becomes Deleted so the next POSave deletes
                // it.
                this.BindingContext[aewx].RemoveAt(this.BindingContext[aewx].Position);
                gvDetail.Focus();
                if (this.BindingContext[aewx].Count > 0)
                {
                    gvDetail.SelectRow(0);
                    gvDetail.CloseEditor();
                }
                // isChanged marks unsaved changes, which AskSaveChanges checks on close.
                isChanged = true;
                aexk = true;
                // Totals are recomputed because a line is gone.
                CalculateTotals();
            }
            else
            {
                int position = this.BindingContext[afal].Position;
                if (position != -1)
                {
                    // aexm stays false until the end of the method, which sets it back to true on
                    // every path.
                    aexm = false;
                    gridDetail.DataSource = null;
                    if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                    {
                        FrmMain.ConnectionStd.Open();
                    }
                    // The transaction is stored globally so that aewi and aewh share it.
                    FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(IsolationLevel.ReadCommitted);
                    aewi.Transaction = FrmMain.pTransaction;
                    aewh.Transaction = FrmMain.pTransaction;
                    // aewi runs before aewh and uses a different key. aewh, the removal from afal
                    // and the commit run only while saveOk is still true.
                    aewi.Parameters[bv.axad(42916)].Value = afal[position].Row[bv.axad(40268)];
                    aewh.Parameters[bv.axad(36886)].Value = afal[position].Row[bv.axad(36886)];
                    // saveOk is set true here because any earlier failure would otherwise block
                    // this delete.
                    saveOk = true;
                    try
                    {
                        aewi.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    { SaveFailed(ex.Message); }
                    try
                    {
                        if (saveOk)
                        {
                            aewh.ExecuteNonQuery();
                            this.BindingContext[afal].RemoveAt(position);
                        }
                    }
                    catch (Exception ex)
                    { SaveFailed(ex.Message); }
                    if (saveOk)
                    {
                        try
                        {
                            FrmMain.pTransaction.Commit();
                        }
                        catch (Exception ex)
                        { SaveFailed(ex.Message); }
                    }
                    // The connection is closed on every path. Closing it rolls back a transaction
                    // that was not committed.
                    FrmMain.ConnectionStd.Close();
                    // Screen state is reset only when saveOk is still true. The grid is reattached
                    // either way.
                    if (saveOk)
                    {
                        if (afal.Count == 0)
                        {
                            try
                            {
                                aewx.Table.Clear();
                            }
                            catch { }
                            SetDetailGridEnabled(false);
                            ClearTotals();
                            aeyq = "";
                        }
                        else
                        {
                            LoadDocument(txtOrderNo.Text);
                        }
                        isAdding = false;
                        isEditing = false;
                        isChanged = false;
                        aexk = true;
                        aexo = false;
                        aexp = false;
                        aexq = false;
                        aexm = true;
                        txtOrderNo.Select();
                        RefreshToolbar(poToolbarText);
                    }
                    // Reattached even on failure, so the grid is never left without its data
                    // source.
                    gridDetail.DataSource = aewx;
                }
            }
            aexm = true;
        }

        /// <summary>
        /// Removes the current row of dgtPOEntry through its binding. Nothing is written here. The row is
        /// only marked, and isChanged and aexk are set.
        /// </summary>
        private void DeleteGridRow()
        {
            // Same entry step as the line branch of DeleteRecord, but this acts on dgtPOEntry and
            // dvPOEntry rather than gvDetail and aewx.
            if (!isAdding && !isEditing)
            {
                ProductOrderAdd();
            }
            dgtPOEntry.Focus();
            dgtPOEntry.Select(dgtPOEntry.CurrentRowIndex);
            int position = this.BindingContext[dvPOEntry].Position;
            this.BindingContext[dvPOEntry].RemoveAt(position);
            dgtPOEntry.Focus();
            // Selects the first row after the removal.
            dgtPOEntry.Select(0);
            isChanged = true;
            aexk = true;
        }

        /// <summary>
        /// The question is asked only when there are unsaved changes (isChanged) and lines exist. If
        /// neither isAdding nor isEditing is set, the changes are dropped without asking.
        /// </summary>
        private void AskSaveChanges()
        {
            if (isChanged && this.BindingContext[aewx].Count != 0)
            {
                if (isAdding || isEditing)
                {
                    aeyx = aexd.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_save_changes);
                    // Any answer other than No saves through ProductOrderSave.
                    if (aeyx == DialogResult.No)
                    {
                        // aexk is cleared before CancelMaster, which sets it back to true. The end
                        // of this method clears it again on every path.
                        aexk = false;
                        CancelMaster();
                    }
                    else
                    {
                        ProductOrderSave();
                    }
                }
                else
                {
                    CancelMaster();
                }
            }
            aexk = false;
            aexm = true;
        }

        /// <summary>
        /// Passes this form, the toolbar mode and a fixed key to aexd.RefreshColor.
        /// </summary>
        private void RefreshToolbar(LorveNiaEnum.RefreshToolbarText toolbarText)
        {
            aexd.RefreshColor(this, toolbarText, bv.axad(96524));
        }

        /// <summary>
        /// Changes the parent's BackColor away and back. This raises a change and a repaint while
        /// the colour ends up unchanged.
        /// </summary>
        private void RepaintParentForm()
        {
            Color backColor = this.ParentForm.BackColor;
            this.ParentForm.BackColor = Color.AliceBlue;
            this.ParentForm.BackColor = backColor;
        }

        /// <summary>
        /// Saves state first, then resolves unsaved changes. AskSaveChanges must run before the
        /// flags below are cleared, because it reads isChanged, isAdding and isEditing.
        /// </summary>
        private void FrmPurchaseOrder_Closing(object sender, CancelEventArgs e)
        {
            aexh = true;
            aexd.SaveFormState(this, intFormWidth, intFormHeight);
            // Grid sizes are stored under keys built from the form's Text, so a different title
            // gives different keys.
            aexd.SaveGridSize(this.Text + bv.axad(48660), popup1.Width, popup1.Height);
            aexd.SaveGridSize(this.Text + bv.axad(71282), aeyb, aeya);
            SaveRestoreLayout(true);
            AskSaveChanges();
            isAdding = false;
            isEditing = false;
            isChanged = false;
            // These FrmMain fields tell the main window how to refresh its menu and toolbar once
            // this form is gone.
            FrmMain.pbMenu = true;
            FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionPurchasePO;
            FrmMain.pTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAll;
            RepaintParentForm();
            base.Dispose();
        }

        /// <summary>
        /// With save true, writes seven grid layouts to the registry under prefix + form Text +
        /// view name. With save false, restores them.
        /// </summary>
        private void SaveRestoreLayout(bool save)
        {
            if (save)
            {
                afdq.SaveLayoutToRegistry(bv.axad(36935) + this.Text + afdq.Name);
                afdp.SaveLayoutToRegistry(bv.axad(36935) + this.Text + afdp.Name);
                gvDetail.SaveLayoutToRegistry(bv.axad(36935) + this.Text + gvDetail.Name);
                gvDetail2.SaveLayoutToRegistry(bv.axad(36935) + this.Text + gvDetail2.Name);
                afja.SaveLayoutToRegistry(bv.axad(36935) + this.Text + afja.Name);
                // This view's key uses a fixed string instead of a Name property, unlike the other
                // views.
                aexb.eg.SaveLayoutToRegistry(bv.axad(36935) + this.Text + bv.axad(64265));
                afin.SaveLayoutToRegistry(bv.axad(36935) + this.Text + afin.Name);
                return;
            }

            // Before restoring from the registry, the current layouts of afdq and afdp are kept in
            // the streams afkz and afla. RestoreLayoutItem_Click returns to these later. Each
            // stream is rewound before and after writing so the next read starts at the beginning.
            afkz.Seek(0L, SeekOrigin.Begin);
            afdq.SaveLayoutToStream(afkz);
            afkz.Seek(0L, SeekOrigin.Begin);
            afla.Seek(0L, SeekOrigin.Begin);
            afdp.SaveLayoutToStream(afla);
            afla.Seek(0L, SeekOrigin.Begin);
            afdq.RestoreLayoutFromRegistry(bv.axad(36935) + this.Text + afdq.Name);
            afdp.RestoreLayoutFromRegistry(bv.axad(36935) + this.Text + afdp.Name);
            gvDetail.RestoreLayoutFromRegistry(bv.axad(36935) + this.Text + gvDetail.Name);
            gvDetail2.RestoreLayoutFromRegistry(bv.axad(36935) + this.Text + gvDetail2.Name);
            afja.RestoreLayoutFromRegistry(bv.axad(36935) + this.Text + afja.Name);
            aexb.eg.RestoreLayoutFromRegistry(bv.axad(36935) + this.Text + bv.axad(64265));
            afin.RestoreLayoutFromRegistry(bv.axad(36935) + this.Text + afin.Name);
        }

        /// <summary>
        /// Disables the items at indexes 3 and 4 of the column header menu. This depends on the
        /// order DevExpress gives those items.
        /// </summary>
        private void ColumnMenu_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            if (e.MenuType == GridMenuType.Column)
            {
                GridViewMenu menu = e.Menu;
                menu.Items[3].Enabled = false;
                menu.Items[4].Enabled = false;
            }
        }

        private void GroupPanelMenu_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            if (e.MenuType != GridMenuType.Group)
            {
                return;
            }
            GridViewGroupPanelMenu menu = e.Menu as GridViewGroupPanelMenu;
            // Adds a menu item that calls RestoreLayoutItem_Click, with the menu kept in Tag.
            DXMenuItem item = new DXMenuItem(bv.axad(36967), new EventHandler(RestoreLayoutItem_Click));
            item.Tag = e.Menu;
            menu.Items.Add(item);
        }

        /// <summary>
        /// Puts back the afdq and afdp layouts kept in memory by SaveRestoreLayout(false).
        /// Rewinding after each read lets the item be used again. Other views are left as they are.
        /// </summary>
        private void RestoreLayoutItem_Click(object sender, EventArgs e)
        {
            afkz.Seek(0L, SeekOrigin.Begin);
            afdq.RestoreLayoutFromStream(afkz);
            afkz.Seek(0L, SeekOrigin.Begin);
            afla.Seek(0L, SeekOrigin.Begin);
            afdp.RestoreLayoutFromStream(afla);
            afla.Seek(0L, SeekOrigin.Begin);
        }

        /// <summary>
        /// Commits any pending master edit, then sets the toolbar for the newly selected tab and
        /// updates the record count.
        /// </summary>
        private void TabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            aexo = false;
            aexp = false;
            aexq = false;
            // aexk is false while EndCurrentEdit runs and is then set back, so code that checks it
            // during the commit sees it as false.
            if (aexk)
            {
                aexk = false;
                this.BindingContext[afal].EndCurrentEdit();
                aexk = true;
            }
            else
            {
                this.BindingContext[afal].EndCurrentEdit();
            }
            Cursor.Current = Cursors.WaitCursor;

            // Tabs are matched by name here but by index in ShowRecordCount, so reordering tabs
            // affects only the count.
            string tabName = afab.SelectedTab.Name;
            if (tabName == bv.axad(16692))
            {
                // While an order is being added or edited, this tab keeps save, restore and delete
                // enabled and recalculates totals.
                if (isAdding | isEditing)
                {
                    RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
                    CalculateTotals();
                }
                else
                {
                    RefreshToolbar(poToolbarText);
                }
            }
            else if (tabName == bv.axad(19491))
            {
                if (isEditing)
                {
                    RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
                }
                else
                {
                    RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAll);
                }
                FormatAmountBoxes();
            }
            else if (tabName == bv.axad(18755))
            {
                // poReadInventory(false) runs only when afcs is empty.
                if (afcs.Count == 0)
                {
                    poReadInventory(false);
                }
                RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAll);
            }
            else if (tabName == bv.axad(18713))
            {
                RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAll);
            }
            else if (tabName == bv.axad(36593))
            {
                RefreshToolbar(LorveNiaEnum.RefreshToolbarText.PrintOnlyAndExcel);
            }
            else if (tabName == bv.axad(602270))
            {
                RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAll);
            }

            Cursor.Current = Cursors.Default;
            ShowRecordCount();
        }

        /// <summary>
        /// Writes the number of rows behind the selected tab to the status bar, formatted with
        /// FrmMain.pszNumberF. Indexes 0 and 1 both count afal, index 5 clears the text, and any
        /// other index leaves the text unchanged.
        /// </summary>
        private void ShowRecordCount()
        {
            switch (afab.SelectedIndex)
            {
                case 0:
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + bv.axad(4589) + afal.Count.ToString(FrmMain.pszNumberF);
                    break;
                case 1:
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + bv.axad(4589) + afal.Count.ToString(FrmMain.pszNumberF);
                    break;
                case 2:
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + bv.axad(4589) + afcs.Count.ToString(FrmMain.pszNumberF);
                    break;
                case 3:
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + bv.axad(4589) + dvPOLastPrice.Count.ToString(FrmMain.pszNumberF);
                    break;
                case 4:
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + bv.axad(4589) + afjt.Count.ToString(FrmMain.pszNumberF);
                    break;
                case 5:
                    FrmMain.toolStripStatusLabel2.Text = "";
                    break;
                default:
                    break;
            }
        }

        #endregion
    }

}
