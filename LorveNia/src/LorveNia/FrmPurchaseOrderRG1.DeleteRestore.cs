/*
 * Deletes, restores and cancels header records in abqh and their detail lines in abkp, keeps grid
 * layouts, and reacts to tab changes on this form. DeleteRecord either removes one detail line in
 * memory or deletes a whole header through four commands run in one transaction on
 * FrmMain.ConnectionStd. RestoreRecord and CancelEditing roll back unsaved header edits; both
 * unbind gridDetail while they work and rebind it to abkp at the end. The closing handler saves
 * sizes and layouts, then lets ConfirmPendingChanges choose between SaveData and RestoreRecord.
 * The flags isAdding, isEditing, isChanged, ablf, ablh and the three touch flags are shared form
 * state that these methods set and reset. The tab handler picks the toolbar state and the record
 * count shown for the selected tab.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Grid;

namespace LorveNia
{
    public partial class FrmPurchaseOrderRG1 : MDIForm
    {
        /// <summary>
        /// isChanged and ablf are cleared first; the early returns for a gathered line or for
        /// records this year leave both false. Nothing is deleted unless abqh has a current
        /// position.
        /// </summary>
        private void DeleteRecord()
        {
            isChanged = false;
            ablf = false;
            int applyPosition = BindingContext[abqh].Position;
            if (applyPosition != -1)
            {
                // With txtOrderNo focused, the whole receipt row of abqh is deleted in the database;
                // otherwise only the focused detail line is removed from abkp in memory.
                if (!txtOrderNo.Focused)
                {
                    if (abkp.Count > 0)
                    {
                        // GatherQty stays 0 when the cell can't be read or unboxed as a double,
                        // for example DBNull, so such a line counts as deletable.
                        double gatherQty = 0;
                        try
                        {
                            gatherQty = (double)abkp[BindingContext[abkp].Position]["GatherQty"];
                        }
                        catch
                        {
                        }
                        // Any positive quantity blocks the delete; a line with GatherQty 2.5 shows
                        // Can_not_delete_change_only and is kept.
                        if (gatherQty > 0.00)
                        {
                            abkx.SendMessageBox(LorveNiaEnum.ErrorMessage.Can_not_delete_change_only);
                            return;
                        }

                        ((DevExpress.XtraGrid.Views.Base.BaseView)gvLines).Focus();
                        ((DevExpress.XtraGrid.Views.Base.ColumnView)gvLines).SelectRow(((DevExpress.XtraGrid.Views.Base.ColumnView)gvLines).FocusedRowHandle);
                        // The index is taken from abkp's currency manager after the grid has been
                        // focused and its focused row selected.
                        int i = BindingContext[abkp].Position;
                        // A line marked "S" in InvSerialCS takes its serial rows with it. Each row
                        // of absq is deleted, walking back from the last index so a removal can't
                        // shift rows still to be visited.
                        if (abkp[i]["InvSerialCS"].ToString() == "S")
                        {
                            for (int j = (absq.Count - 1); j >= 0; j--)
                            {
                                absq[j].Delete();
                            }
                        }
                        // Removes the line from abkp through its currency manager.
                        this.BindingContext[abkp].RemoveAt(i);
                        isChanged = true;
                        ablf = true;
                        ((DevExpress.XtraGrid.Views.Base.BaseView)gvLines).Focus();
                        // Row 0 is selected only when lines remain.
                        if (BindingContext[abkp].Count > 0)
                        {
                            ((DevExpress.XtraGrid.Views.Base.ColumnView)gvLines).SelectRow(0);
                            ((DevExpress.XtraGrid.Views.Base.BaseView)gvLines).CloseEditor();
                        }
                        // RefreshBoundManager is skipped while isAdding or isEditing is set.
                        if (!(isAdding || isEditing))
                        {
                            RefreshBoundManager();
                        }
                    }
                }
                else
                {
                    ablh = false;
                    // abjn runs outside any transaction, so the shared connection is opened here
                    // only if it is closed.
                    if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
                    {
                        FrmMain.ConnectionStd.Open();
                    }
                    // abjn is keyed by the SerialNo of the current header row.
                    abjn.Parameters["@xSerialNo"].Value = abqh[applyPosition].Row["SerialNo"];
                    int xCount = -1;
                    try
                    {
                        xCount = int.Parse(abjn.ExecuteScalar().ToString());
                    }
                    catch
                    {
                    }
                    // The delete goes on only while xCount is still -1. That happens when
                    // ExecuteScalar, ToString or int.Parse throws, for example on a null result,
                    // and the catch leaves the start value. Any parsed count, including 0, stops
                    // here with the connection closed.
                    if (xCount != -1)
                    {
                        FrmMain.ConnectionStd.Close();
                        abkx.SendMessageBox(LorveNiaEnum.ErrorMessage.Can_not_delete_there_are_records_this_year);
                        return;
                    }

                    // gridDetail stays unbound from abkp through the database delete and reload, and is
                    // rebound at the end of this branch.
                    gridDetail.DataSource = null;
                    // BeginTransaction needs an open connection, so it is opened again if
                    // something closed it.
                    if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
                    {
                        FrmMain.ConnectionStd.Open();
                    }
                    // One ReadCommitted transaction, kept in FrmMain.pTransaction, covers all four
                    // delete commands, so a rollback undoes every one of them.
                    FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(System.Data.IsolationLevel.ReadCommitted);
                    abjm.Transaction = FrmMain.pTransaction; //assign transaction object for a pending local transaction
                    abjl.Transaction = FrmMain.pTransaction; //assign transaction object for a pending local transaction
                    abkf.Transaction = FrmMain.pTransaction; //assign transaction object for a pending local transaction
                    abkh.Transaction = FrmMain.pTransaction; //assign transaction object for a pending local transaction
                    // abjm, abkf and abkh are keyed by the header's SerialNo and abjl by its POSI.
                    // abjm's parameter is named "@xSerialNo" and the other two use a bare
                    // "SerialNo".
                    abjm.Parameters["@xSerialNo"].Value = abqh[applyPosition].Row["SerialNo"];
                    abkf.Parameters["SerialNo"].Value = abqh[applyPosition].Row["SerialNo"];
                    abkh.Parameters["SerialNo"].Value = abqh[applyPosition].Row["SerialNo"];
                    abjl.Parameters["POSI"].Value = abqh[applyPosition].Row["POSI"];
                    // saveOk is set true before the chain; only RollbackTransaction is called on
                    // failure here.
                    saveOk = true;
                    try
                    {
                        // Commands run in the order abjm, abkf, abkh, abjl, each in its own try.
                        abjm.ExecuteNonQuery();
                    }
                    catch (System.Exception ex)
                    {
                        RollbackTransaction(ex.Message);
                    }
                    // Each later step runs only while saveOk is still true, so once saveOk is cleared
                    // the remaining deletes, the commit and the header cleanup below are skipped.
                    try
                    {
                        if (saveOk)
                        {
                            abkf.ExecuteNonQuery();
                        }
                    }
                    catch (System.Exception ex)
                    {
                        RollbackTransaction(ex.Message);
                    }
                    try
                    {
                        if (saveOk)
                        {
                            abkh.ExecuteNonQuery();
                        }
                    }
                    catch (System.Exception ex)
                    {
                        RollbackTransaction(ex.Message);
                    }
                    try
                    {
                        if (saveOk)
                        {
                            abjl.ExecuteNonQuery();
                            // The header leaves abqh's binding only after abjl succeeds, inside
                            // the same try. If abjl fails, the row stays in the list.
                            BindingContext[abqh].RemoveAt(applyPosition);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        RollbackTransaction(ex.Message);
                    }
                    if (saveOk)
                    {
                        try
                        {
                            FrmMain.pTransaction.Commit();
                        }
                        catch (System.Exception ex)
                        {
                            RollbackTransaction(ex.Message);
                        }
                    }
                    // The connection is closed on every path that reaches this point, whether the
                    // transaction was committed or not.
                    FrmMain.ConnectionStd.Close();
                    if (saveOk)
                    {
                        // Deleting the last receipt clears the detail table; otherwise the details
                        // are reloaded for txtOrderNo.Text.
                        if (abqh.Count == 0)
                        {
                            try
                            {
                                abkp.Table.Clear(); //clear out Invoice from query
                            }
                            catch
                            {
                            }
                            ClearTotals();
                            abnf = "";
                        }
                        else
                        {
                            LoadCurrentOrder(txtOrderNo.Text);
                            FillSupplierAddresses();
                        }
                        // After a successful delete the form returns to browse state: no add or
                        // edit, and all change and touch flags cleared.
                        isAdding = false;
                        isEditing = false;
                        isChanged = false;
                        ablf = true;
                        gridTouched = false;
                        secondGridTouched = false;
                        fieldTouched = false;
                        ablh = true;
                        txtOrderNo.Select();
                        RefreshToolbar(eRefreshToolbarText);
                    }
                    // gridDetail is rebound whether or not the delete succeeded.
                    gridDetail.DataSource = abkp;
                }
                ablh = true;
            }
            // While piFormNo is 2, ledVendor stays disabled after every delete.
            if (piFormNo == 2)
            {
                // Applies after either kind of delete and also when abqh had no position.
                ledVendor.Enabled = false;
            }
        }

        /// <summary>
        /// Removes the focused serial row from absq and selects the first remaining row. RefreshBoundManager runs
        /// only when neither isAdding nor isEditing is set. Both flags are false during the removal and true
        /// afterwards.
        /// </summary>
        private void DeleteSerialRow()
        {
            isChanged = false;
            ablf = false;
            acbo.Focus();
            ((DevExpress.XtraGrid.Views.Base.ColumnView)acbo).SelectRow(((DevExpress.XtraGrid.Views.Base.ColumnView)acbo).FocusedRowHandle);
            // The removed row is the one at absq's currency manager position.
            BindingContext[absq].RemoveAt(BindingContext[absq].Position);
            acbo.Focus();
            if (absq.Count > 0)
            {
                // With absq empty, no row is selected.
                acbo.SelectRow(0);
            }
            if (!(isAdding || isEditing))
            {
                RefreshBoundManager();
            }
            isChanged = true;
            ablf = true;
        }

        /// <summary>
        /// Follows the same steps as DeleteSerialRow, applied to abtv through its view abzg. The
        /// row at abtv's current position is removed, and row 0 is selected if any remain.
        /// RefreshBoundManager runs only outside isAdding and isEditing. isChanged and ablf are
        /// false during the removal and true afterwards.
        /// </summary>
        private void DeleteSubDetailRow()
        {
            isChanged = false;
            ablf = false;
            abzg.Focus();
            ((DevExpress.XtraGrid.Views.Base.ColumnView)abzg).SelectRow(((DevExpress.XtraGrid.Views.Base.ColumnView)abzg).FocusedRowHandle);
            BindingContext[abtv].RemoveAt(BindingContext[abtv].Position);
            abzg.Focus();
            if (abtv.Count > 0)
            {
                abzg.SelectRow(0);
            }
            if (!(isAdding || isEditing))
            {
                RefreshBoundManager();
            }
            isChanged = true;
            ablf = true;
        }

        /// <summary>
        /// Throws away unsaved header edits and clears abql's InventorySerial and InventoryCS
        /// tables. It then reloads or clears the details and returns every edit flag to browse
        /// state. Unlike CancelEditing, it also clears isAdding and isEditing and refreshes the
        /// toolbar.
        /// </summary>
        private void RestoreRecord()
        {
            isChanged = false;
            txtOrderNo.Select();
            // gridDetail stays unbound while abkp is cleared or reloaded, and is rebound near the
            // end.
            gridDetail.DataSource = null;
            if (abqh.Count > 0)
            {
                // Pending edits in bound controls are discarded before the position is read.
                BindingContext[abqh].CancelCurrentEdit();
                int apply = this.BindingContext[abqh].Position;
                if (apply != -1)
                {
                    string prevItem = "";
                    // prevItem is the SerialNo of the row before the current one, or of row 0
                    // itself when row 0 is current. With position 3 it reads abqh[2]; with
                    // position 0 it reads abqh[0].
                    if (apply - 1 != -1)
                    {
                        prevItem = abqh[apply - 1]["SerialNo"].ToString();
                    }
                    else if (apply == 0)
                    {
                        prevItem = abqh[0]["SerialNo"].ToString();
                    }
                    try
                    {
                        // RejectChanges puts the row's original values back; any exception is
                        // ignored.
                        abqh[BindingContext[abqh].Position].Row.RejectChanges();
                    }
                    catch
                    {
                    }
                    // ledVendor is moved to prevItem only while isAdding is set, and isAdding is cleared at the
                    // same time.
                    if (isAdding == true)
                    {
                        isAdding = false;
                        ledVendor.EditValue = prevItem;
                    }
                }
            }
            // Each table is cleared only if it has rows.
            if (abql.InventorySerial.Rows.Count > 0)
            {
                abql.InventorySerial.Clear();
            }
            if (abql.InventoryCS.Count > 0)
            {
                abql.InventoryCS.Clear();
            }
            if (abqh.Count == 0)
            {
                try
                {
                    abkp.Table.Clear(); //clear out Invoice from query
                }
                catch
                {
                }
                // The detail grid is disabled only when no header rows are left.
                SetDetailGridEnabled(false);
                ClearTotals();
                abnf = "";
            }
            else
            {
                // With headers left, the details are reloaded for txtOrderNo.Text.
                LoadCurrentOrder(txtOrderNo.Text);
            }
            txtOrderNo.Select();
            gridDetail.DataSource = abkp;
            isAdding = false;
            isEditing = false;
            isChanged = false;
            ablf = true;
            gridTouched = false;
            secondGridTouched = false;
            fieldTouched = false;
            ablh = true;
            // Amounts are formatted after the flags are reset and before the toolbar refresh.
            FormatAmounts();
            RefreshToolbar(eRefreshToolbarText);
            if (piFormNo == 2)
            {
                ledVendor.Enabled = false;
            }
        }

        /// <summary>
        /// Lighter than RestoreRecord: it cancels the header's pending edit and rejects its row
        /// changes. It clears only isChanged and gridTouched. isAdding, isEditing, ablf, abkp and
        /// the toolbar are left as they are.
        /// </summary>
        private void CancelEditing()
        {
            isChanged = false;
            gridTouched = false;
            txtOrderNo.Select();
            gridDetail.DataSource = null;
            if (abqh.Count > 0)
            {
                BindingContext[abqh].CancelCurrentEdit();
                try
                {
                    // The position check sits inside the try, so a failing RejectChanges is
                    // ignored like any other exception.
                    if (BindingContext[abqh].Position != -1)
                    {
                        abqh[BindingContext[abqh].Position].Row.RejectChanges();
                    }
                }
                catch
                {
                }
            }
            txtOrderNo.Select();
            gridDetail.DataSource = abkp;
        }

        /// <summary>
        /// Runs only when isChanged is set and abkp has lines. With isAdding or isEditing set the user chooses:
        /// No restores the record, any other answer calls SaveData. Without them the record is restored
        /// at once. ablf and ablh are always reset at the end.
        /// </summary>
        private void ConfirmPendingChanges()
        {
            if (isChanged)
            {
                if (BindingContext[abkp].Count != 0)
                {
                    if (isAdding || isEditing)
                    {
                        // The answer is kept in the field aboa; any answer other than No,
                        // including Cancel, leads to SaveData.
                        aboa = abkx.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_save_changes);
                        if (aboa == DialogResult.No)
                        {
                            // ablf is cleared before RestoreRecord runs.
                            ablf = false;
                            RestoreRecord();
                        }
                        else
                        {
                            SaveData();
                        }
                    }
                    else
                    {
                        RestoreRecord();
                    }
                }
            }
            // Runs on every path, so ablf ends false even though RestoreRecord sets it true.
            ablf = false;
            ablh = true;
        }

        /// <summary>
        /// Every toolbar change in this file goes through here, passing the form's Text along with
        /// the requested state.
        /// </summary>
        private void RefreshToolbar(LorveNiaEnum.RefreshToolbarText toolbarText)
        {
            abkx.RefreshColor(this, toolbarText, this.Text);
        }

        /// <summary>
        /// Sets the parent's BackColor to AliceBlue and back at once, so the color ends where it
        /// started. ParentForm must not be null.
        /// </summary>
        private void FlashParentForm()
        {
            Color backColor = ParentForm.BackColor;
            ParentForm.BackColor = Color.AliceBlue;
            ParentForm.BackColor = backColor;
        }

        /// <summary>
        /// e.Cancel is never set, so this handler never stops the close. Sizes, layouts and the
        /// checkbox state are saved before ConfirmPendingChanges, so they are stored whatever the
        /// user answers. The form is disposed at the end.
        /// </summary>
        private void FrmPurchaseOrderRG1_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // ablb is set before anything else runs during closing.
            ablb = true;
            abkx.SaveFormState(this, ablz, splitContainer6);
            // Grid sizes are stored under the form's Text plus a fixed suffix. The "abkv.Size"
            // entry stores ablx and ablw rather than a control's current size.
            abkx.SaveGridSize(this.Text + "abkw", abkw.Width, abkw.Height);
            abkx.SaveGridSize(this.Text + "abku", abku.Width, abku.Height);
            abkx.SaveCheckBox(this.Text + "abzz", abzz);
            abkx.SaveGridSize(this.Text + "abkv.Size", ablx, ablw);
            // true writes every layout to the registry.
            SaveOrRestoreLayouts(true);
            // The tab control is put back to its first tab before pending changes are handled.
            abpv.SelectedIndex = 0;
            ConfirmPendingChanges();
            isAdding = false;
            isEditing = false;
            isChanged = false;
            // These FrmMain fields are set after the form's own flags are cleared; the menu
            // refresh value depends on piFormNo.
            FrmMain.pbMenu = true;
            // piFormNo values outside 1 to 3 leave pMenuRefresh unchanged.
            switch (piFormNo)
            {
                case 1:
                    FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionPurchaseRGW;
                    break;
                case 2:
                    FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionPurchaseRGNo;
                    break;
                case 3:
                    FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionPurchaseCSRG;
                    break;
            }
            // The main toolbar is told to disable everything before the parent flash and the
            // dispose.
            FrmMain.pTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAll;
            FlashParentForm();
            base.Dispose();
        }

        /// <summary>
        /// Registry keys are "ZennoRo\\" plus the form Text plus the view name. On restore, the
        /// current layouts of abun, abuj and abyp are first copied to streams so the "restore for
        /// all users" menu items can return to them later. Each stream is rewound after writing so
        /// the next read starts at the beginning.
        /// </summary>
        private void SaveOrRestoreLayouts(bool saveToRegistry)
        {
            // The save branch writes nine views to the registry. abkv.eg is keyed by the literal
            // "abkv" rather than a Name.
            if (saveToRegistry == true)
            {
                abun.SaveLayoutToRegistry("ZennoRo\\" + this.Text + abun.Name);
                abuj.SaveLayoutToRegistry("ZennoRo\\" + this.Text + abuj.Name);
                gvLines.SaveLayoutToRegistry("ZennoRo\\" + this.Text + gvLines.Name);
                abwo.SaveLayoutToRegistry("ZennoRo\\" + this.Text + abwo.Name);
                abyp.SaveLayoutToRegistry("ZennoRo\\" + this.Text + abyp.Name);
                acbo.SaveLayoutToRegistry("ZennoRo\\" + this.Text + acbo.Name);
                accz.SaveLayoutToRegistry("ZennoRo\\" + this.Text + accz.Name);
                abkv.eg.SaveLayoutToRegistry("ZennoRo\\" + this.Text + "abkv");
                acef.SaveLayoutToRegistry("ZennoRo\\" + this.Text + acef.Name);
            }
            else
            {
                // Only abun, abuj and abyp get a stream copy before their registry layout is
                // loaded. The other views have no fallback.
                acfc.Seek((long)0, System.IO.SeekOrigin.Begin);
                abun.SaveLayoutToStream(acfc);
                acfc.Seek((long)0, System.IO.SeekOrigin.Begin);
                acfd.Seek((long)0, System.IO.SeekOrigin.Begin);
                abuj.SaveLayoutToStream(acfd);
                acfd.Seek((long)0, System.IO.SeekOrigin.Begin);
                abyp.SaveLayoutToStream(acfe);
                acfe.Seek((long)0, System.IO.SeekOrigin.Begin);
                abun.RestoreLayoutFromRegistry("ZennoRo\\" + this.Text + abun.Name);
                abuj.RestoreLayoutFromRegistry("ZennoRo\\" + this.Text + abuj.Name);
                gvLines.RestoreLayoutFromRegistry("ZennoRo\\" + this.Text + gvLines.Name);
                abwo.RestoreLayoutFromRegistry("ZennoRo\\" + this.Text + abwo.Name);
                abyp.RestoreLayoutFromRegistry("ZennoRo\\" + this.Text + abyp.Name);
                acbo.RestoreLayoutFromRegistry("ZennoRo\\" + this.Text + acbo.Name);
                accz.RestoreLayoutFromRegistry("ZennoRo\\" + this.Text + accz.Name);
                abkv.eg.RestoreLayoutFromRegistry("ZennoRo\\" + this.Text + "abkv");
                acef.RestoreLayoutFromRegistry("ZennoRo\\" + this.Text + acef.Name);
            }
        }

        /// <summary>
        /// Items 3 and 4 of a column header menu are disabled; the menu must have at least five
        /// items or the indexer throws.
        /// </summary>
        private void GridView_DisableColumnMenuItems(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            if (e.MenuType == DevExpress.XtraGrid.Views.Grid.GridMenuType.Column)
            {
                GridViewMenu menu1 = e.Menu;
                ((DevExpress.Utils.Menu.DXSubMenuItem)menu1).Items[3].Enabled = false;
                ((DevExpress.Utils.Menu.DXSubMenuItem)menu1).Items[4].Enabled = false;
            }
        }

        /// <summary>
        /// Only group panel menus get the extra item; every other menu type returns untouched.
        /// </summary>
        private void GridView_GroupPanelMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            if (e.MenuType != DevExpress.XtraGrid.Views.Grid.GridMenuType.Group)
            {
                return;
            }
            GridViewGroupPanelMenu groupMenu = e.Menu as GridViewGroupPanelMenu;
            // The item restores abun and abuj from their streams through
            // RestoreHeaderLayouts_Click. The menu is kept in Tag.
            DevExpress.Utils.Menu.DXMenuItem item = new DevExpress.Utils.Menu.DXMenuItem(LorveNiaEnum.MenuGrid.Restore_Layout_for_all_users, new EventHandler(RestoreHeaderLayouts_Click));
            item.Tag = e.Menu;
            groupMenu.Items.Add(item);
        }

        /// <summary>
        /// Column header menus get an item that restores abyp from its stream; the item is added
        /// each time the menu opens.
        /// </summary>
        private void GridView_ColumnMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            if (e.MenuType != DevExpress.XtraGrid.Views.Grid.GridMenuType.Column)
            {
                return;
            }
            GridViewMenu viewMenu = e.Menu;
            DevExpress.Utils.Menu.DXMenuItem resetColumnLayoutMenuItem = new DevExpress.Utils.Menu.DXMenuItem(LorveNiaEnum.MenuGrid.Restore_Layout_for_all_users, new EventHandler(RestoreDetailLayout_Click));
            resetColumnLayoutMenuItem.Tag = e.Menu;
            viewMenu.Items.Add(resetColumnLayoutMenuItem);
        }

        /// <summary>
        /// Each stream is rewound before reading so it is read from its start. It is rewound again
        /// afterwards so the next click reads the same copy.
        /// </summary>
        private void RestoreHeaderLayouts_Click(object sender, System.EventArgs e)
        {
            acfc.Seek(0, SeekOrigin.Begin);
            abun.RestoreLayoutFromStream(acfc);
            acfc.Seek(0, SeekOrigin.Begin);
            acfd.Seek(0, SeekOrigin.Begin);
            abuj.RestoreLayoutFromStream(acfd);
            acfd.Seek(0, SeekOrigin.Begin);
        }

        private void RestoreDetailLayout_Click(object sender, System.EventArgs e)
        {
            // acfe is not rewound before reading. It relies on the stream already being at its
            // start, which the rewind after writing and after each read provide.
            abyp.RestoreLayoutFromStream(acfe);
            acfe.Seek(0, SeekOrigin.Begin);
        }

        /// <summary>
        /// Switching tabs commits the pending edit of the current header through EndCurrentEdit and
        /// clears the touch flags.
        /// </summary>
        private void TabControl_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            gridTouched = false;
            secondGridTouched = false;
            fieldTouched = false;
            // ablf reads false while EndCurrentEdit runs and is set back to true afterwards; if it
            // was false it stays false.
            if (ablf == true)
            {
                ablf = false;
                BindingContext[abqh].EndCurrentEdit();
                ablf = true;
            }
            else
            {
                BindingContext[abqh].EndCurrentEdit();
            }

            // A tab name not listed here leaves the toolbar unchanged.
            switch (abpv.SelectedTab.Name)
            {
                case "abkr":
                    // While adding or editing, the header tab keeps save, restore, delete and
                    // recur enabled and recalculates totals.
                    if (isAdding == true || isEditing == true)
                    {
                        RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDeleteRecur);
                        CalculateTotals();
                    }
                    else
                    {
                        RefreshToolbar(eRefreshToolbarText);
                    }
                    break;
                case "acbn":
                    // acbn allows save and restore only while editing; FormatAmounts runs either
                    // way.
                    if (isEditing == true)
                    {
                        RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
                    }
                    else
                    {
                        RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAll);
                    }
                    FormatAmounts();
                    break;
                case "ackk":
                    // LoadItems runs only while abta is empty.
                    if (abta.Count == 0)
                    {
                        LoadItems();
                    }
                    RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAll);
                    break;
                case "acjg":
                    RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAll);
                    break;
                case "acsb":
                    // acsb keeps delete enabled, plus save and restore while editing.
                    if (isEditing == true)
                    {
                        RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
                    }
                    else
                    {
                        RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptDelete);
                    }
                    // acci is pointed at a shallow copy of abpt while SetComboBoxItemDetail works
                    // with abkp and abpt, then back at abpt. The switch makes the last assignment
                    // a real change of DataSource, so acci binds to abpt again.
                    var source = new System.Collections.ArrayList();
                    source = (System.Collections.ArrayList)abpt.Clone();
                    acci.DataSource = source;
                    abkx.SetComboBoxItemDetail(abkp, abpt);
                    acci.DataSource = abpt;
                    break;
                case "acxo":
                    RefreshToolbar(LorveNiaEnum.RefreshToolbarText.PrintOnlyAndExcel);
                    break;
            }
            // The cursor is reset and the record count updated after every tab change.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            this.UpdateRecordCountStatus();
        }

        /// <summary>
        /// Writes pszRecord, a colon and the row count of the list behind the selected tab to the
        /// main status label. The count is formatted with pszNumberF. An unknown tab name leaves
        /// the label unchanged.
        /// </summary>
        private void UpdateRecordCountStatus()
        {
            string src = this.abpv.SelectedTab.Name;
            if (src == null)
            {
                return;
            }
            if (src == "abkr")
            {
                // abkr and acbn both count abqh. With 42 header rows, the label reads pszRecord,
                // ":", then 42 formatted by pszNumberF.
                FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + ":" + this.abqh.Count.ToString(FrmMain.pszNumberF);
            }
            else if (src == "acbn")
            {
                FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + ":" + this.abqh.Count.ToString(FrmMain.pszNumberF);
            }
            else if (src == "ackk")
            {
                // ackk counts abta, the list LoadItems fills when that tab is first shown empty.
                FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + ":" + this.abta.Count.ToString(FrmMain.pszNumberF);
            }
            else if (src == "acjg")
            {
                FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + ":" + this.abth.Count.ToString(FrmMain.pszNumberF);
            }
            else if (src == "acsb")
            {
                FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + ":" + this.abto.Count.ToString(FrmMain.pszNumberF);
            }
            else if (src == "acxo")
            {
                FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + ":" + this.acds.Count.ToString(FrmMain.pszNumberF);
            }
        }
    }
}
