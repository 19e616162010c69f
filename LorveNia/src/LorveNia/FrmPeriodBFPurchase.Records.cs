/*
 * Handles record-level actions for a purchase document form: deleting a detail line or a whole
 * document inside a database transaction, cancelling edits, reloading a document's header values
 * and detail rows, and showing the supplier's address. The flags bIsAdding, bIsEditing, bChanged,
 * bHandlersActive and bTransactionOk are shared by these methods. The delete and reload paths
 * clear bHandlersActive while they change the lists and set it back afterward, and a delete
 * commits only while bTransactionOk is still true. LoadDocument is the common reload step:
 * deletes, restores and the position-change handler call it with toc.Text. Closing saves the
 * layouts, runs the save prompt, sets FrmMain's menu and toolbar flags and disposes the form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Menu;
using DevExpress.Utils.Menu;
using static LorveNia.LorveNiaEnum;

namespace LorveNia
{
    public partial class FrmPeriodBFPurchase : MDIForm
    {
        /// <summary>
        /// Removes the current detail line of tlc when toc does not have focus and tlc has rows.
        /// Otherwise it deletes the whole document at toj's current position by running tku and
        /// then tkt in one transaction, and then reloads the next document or clears the detail
        /// when none is left.
        /// </summary>
        private void DeleteLineOrDocument()
        {
            Boolean comboFocused;
            // The focus of toc is the only thing that decides between the line branch and the
            // document branch, so the same action deletes different things depending on where the
            // user is.
            comboFocused = toc.Focused;
            if ((comboFocused == false) & (tlc.Count > 0))
            {
                // Unless the form is already in add or edit mode, pAdd is called before the line is
                // removed.
                if ((bIsAdding == false) & (bIsEditing == false))
                {
                    pAdd();
                }
                trt.Focus();
                trt.SelectRow(trt.FocusedRowHandle);
                // The row removed is the one at the currency manager's Position for tlc, not
                // necessarily a row chosen by the grid's selection calls above.
                BindingContext[tlc].RemoveAt(BindingContext[tlc].Position);
                trt.Focus();
                // Row 0 is reselected and its editor closed only when rows remain; after the last
                // line is removed nothing is selected.
                if (BindingContext[tlc].Count > 0)
                {
                    trt.SelectRow(0);
                    trt.CloseEditor();
                }
                // Marking the document changed and setting tlm lets the save prompt see the
                // removal, and CalculateTotals brings the totals in line with the remaining lines.
                bChanged = true;
                tlm = true;
                CalculateTotals();
            }
            else
            {
                Int32 position;
                position = BindingContext[toj].Position;
                // A Position of -1 means toj has no current row, and then nothing is deleted and
                // no transaction is started.
                if (position != -1)
                {
                    bHandlersActive = false;
                    // trs is detached here and is set back to tlc at the end of this branch,
                    // whether or not the delete succeeded.
                    trs.DataSource = null;
                    if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                    {
                        FrmMain.ConnectionStd.Open();
                    }
                    // Both commands are bound to the shared FrmMain.pTransaction, so their deletes
                    // are committed together or not at all.
                    FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(IsolationLevel.ReadCommitted);
                    tku.Transaction = FrmMain.pTransaction;
                    tkt.Transaction = FrmMain.pTransaction;
                    // Both keys are read from the header row at position here, before that row is
                    // removed from toj further down.
                    tku.Parameters[bv.axad(42916)].Value = toj[position].Row[bv.axad(40268)];
                    tkt.Parameters[bv.axad(36886)].Value = toj[position].Row[bv.axad(36886)];
                    bTransactionOk = true;
                    try
                    {
                        tku.ExecuteNonQuery();
                    }
                    catch (Exception Exp1)
                    {
                        ShowError(Exp1.Message);
                    }
                    // tku's failure is only reported, not rolled back; tkt still runs only while
                    // bTransactionOk is true, so a handler that clears bTransactionOk blocks the second delete and the
                    // commit.
                    try
                    {
                        if (bTransactionOk == true)
                        {
                            tkt.ExecuteNonQuery();
                            // The row leaves toj only after tkt has run without an exception; if
                            // tkt throws, the row stays in the list.
                            BindingContext[toj].RemoveAt(position);
                        }
                    }
                    catch (Exception Exp2)
                    {
                        ShowError(Exp2.Message);
                    }
                    if (bTransactionOk == true)
                    {
                        try
                        {
                            // A failed commit is only shown to the user; the connection is still
                            // closed and the code below still runs.
                            FrmMain.pTransaction.Commit();
                        }
                        catch (Exception Exp)
                        {
                            ShowError(Exp.Message);
                        }
                    }
                    // The connection is closed whatever the outcome, because the open/close pair
                    // brackets every delete.
                    FrmMain.ConnectionStd.Close();
                    if (bTransactionOk == true)
                    {
                        // When the deleted document was the last one, the detail is cleared and
                        // disabled. Otherwise the document that is now current is reloaded through
                        // LoadDocument using toc.Text.
                        if (toj.Count == 0)
                        {
                            try
                            {
                                tlc.Table.Clear();
                            }
                            catch
                            {
                            }
                            SetDetailEnabled(false);
                            ClearSupplierAddress();
                        }
                        else
                        {
                            LoadDocument(toc.Text);
                        }
                        // These assignments return the form to browse mode: no add or edit, no
                        // unsaved change, the touch flags cleared and the toolbar set from tkz.
                        bIsAdding = false;
                        bIsEditing = false;
                        bChanged = false;
                        tlm = true;
                        tlq = false;
                        bComboTouched = false;
                        bCheckBoxTouched = false;
                        bHandlersActive = true;
                        toc.Select();
                        RefreshToolbarColor(tkz);
                    }
                    trs.DataSource = tlc;
                }
            }
            // bHandlersActive is set back to true on every path, including the line branch and the
            // case where no document was current.
            bHandlersActive = true;
        }

        /// <summary>
        /// Deletes the document at tqv's current position by running tku, tkt and tkw in one
        /// transaction. It returns early when tqv is empty or has no current row. Unlike
        /// DeleteLineOrDocument, it does not reset the mode flags, reload the detail or change the
        /// toolbar.
        /// </summary>
        private void DeleteDocument()
        {
            Int32 position;
            position = this.BindingContext[tqv].Position;
            if (tqv.Count == 0 | position == -1)
            {
                return;
            }
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(IsolationLevel.ReadCommitted);
            tku.Transaction = FrmMain.pTransaction;
            tkt.Transaction = FrmMain.pTransaction;
            tkw.Transaction = FrmMain.pTransaction;
            tku.Parameters[bv.axad(42916)].Value = tqv[position].Row[bv.axad(40268)];
            tkt.Parameters[bv.axad(36886)].Value = tqv[position].Row[bv.axad(36886)];
            // tkw takes two keys from the same row; its second key comes from the same column that
            // tku uses.
            tkw.Parameters[bv.axad(53548)].Value = tqv[position].Row[bv.axad(49854)];
            tkw.Parameters[bv.axad(63693)].Value = tqv[position].Row[bv.axad(40268)];
            bTransactionOk = true;
            try
            {
                tku.ExecuteNonQuery();
            }
            catch (Exception Exp1)
            {
                ShowError(Exp1.Message);
            }
            try
            {
                if (bTransactionOk == true)
                {
                    tkt.ExecuteNonQuery();
                    // The row leaves tqv only after tkt has run without an exception.
                    BindingContext[tqv].RemoveAt(position);
                }
            }
            catch (Exception Exp2)
            {
                ShowError(Exp2.Message);
            }
            // tkw runs even when bTransactionOk was cleared, but its work is committed only if bTransactionOk is still
            // true.
            try
            {
                tkw.ExecuteNonQuery();
            }
            catch (Exception Exp3)
            {
                ShowError(Exp3.Message);
            }
            if (bTransactionOk == true)
            {
                try
                {
                    FrmMain.pTransaction.Commit();
                }
                catch (Exception Exp)
                {
                    ShowError(Exp.Message);
                }
            }
            // The connection is closed on every path after the delete attempt, committed or not.
            FrmMain.ConnectionStd.Close();
        }

        /// <summary>
        /// Discards pending edits to toj's current header row, reloads the detail of the document
        /// that is then current (or clears it when toj is empty), and puts the form back into
        /// browse mode with handlers active.
        /// </summary>
        private void RestoreDocument()
        {
            bChanged = false;
            toc.Select();
            // trs stays detached while the rows are reverted and reloaded, and is reattached to
            // tlc near the end.
            trs.DataSource = null;
            if (toj.Count > 0)
            {
                // CancelCurrentEdit ends the binding's pending edit, and RejectChanges further
                // down returns the underlying DataRow to its last accepted values.
                BindingContext[toj].CancelCurrentEdit();
                Int32 position = BindingContext[toj].Position;
                if (position != -1)
                {
                    String code = "";
                    // The value is read from the row before the current one. Position 3 reads row
                    // 2; position 0 reads row 0, the current row itself, because no earlier row
                    // exists.
                    if (position - 1 != -1)
                    {
                        code = toj[position - 1][bv.axad(18157)].ToString();
                    }
                    else if (position == 0)
                    {
                        code = toj[0][bv.axad(18157)].ToString();
                    }
                    try
                    {
                        // For a row that is still being added, RejectChanges removes it from the
                        // table. This is why the neighbouring row's value is captured first and
                        // then put into trp below.
                        toj[BindingContext[toj].Position].Row.RejectChanges();
                    }
                    catch
                    { }
                    if (bIsAdding == true)
                    {
                        bIsAdding = false;
                        trp.EditValue = code;
                    }
                }
            }
            if (tqd.Count > 0)
            {
                ton.InventorySerial.Clear();
            }
            if (toj.Count == 0)
            {
                try
                {
                    tlc.Table.Clear();
                }
                catch
                {
                }
                SetDetailEnabled(false);
                ClearSupplierAddress();
            }
            else
            {
                LoadDocument(toc.Text);
            }
            toc.Select();
            trs.DataSource = tlc;
            // These flags are reset to browse mode even when the form was not adding or editing,
            // and bHandlersActive is forced back to true whatever the caller set.
            bIsAdding = false;
            bIsEditing = false;
            bChanged = false;
            tlm = true;
            tlq = false;
            bDocNoTouched = false;
            bComboTouched = false;
            bCheckBoxTouched = false;
            bHandlersActive = true;
            FormatAmountFields();

            RefreshToolbarColor(tkz);
        }

        /// <summary>
        /// Cancel prompt: asks to save only when there are unsaved changes in add or edit mode; No
        /// discards through RestoreDocument, any other answer saves through SaveRecord.
        /// </summary>
        private void PromptSaveChanges()
        {
            // Nothing is asked or restored unless bChanged is set and tlc has at least one line. A
            // change with an empty detail just falls through to the final resets.
            if ((bChanged == true) && (this.BindingContext[tlc].Count != 0))
            {
                if ((bIsAdding == true) | (bIsEditing == true))
                {
                    tmz = objGeneralPurpose.SendMessageBoxR(ErrorMessageR.Do_you_want_to_save_changes);
                    if (tmz == DialogResult.No)
                    {
                        // RestoreDocument sets tlm back to true at its end, so the assignment
                        // after the branches is what leaves tlm false.
                        tlm = false;
                        RestoreDocument();
                    }
                    else
                    {
                        SaveRecord();
                    }
                }
                else
                {
                    // Changes made outside add or edit mode are discarded without asking.
                    RestoreDocument();
                }
            }
            tlm = false;
            bHandlersActive = true;
        }
        
        private void RefreshToolbarColor(RefreshToolbarText toolbarText)
        {
            objGeneralPurpose.RefreshColor(this, toolbarText, "");
        }

        /// <summary>
        /// Sets the parent's BackColor to a different colour and straight back, so the parent
        /// form's own colour is unchanged. If the parent was already AliceBlue, neither assignment
        /// changes anything.
        /// </summary>
        private void RefreshParentBackColor()
        {
            Color previousColor;
            previousColor = ParentForm.BackColor;
            ParentForm.BackColor = Color.AliceBlue;
            ParentForm.BackColor = previousColor;
        }

        /// <summary>
        /// Closing handler. Layouts and form state are saved before PromptSaveChanges, because PromptSaveChanges can reload
        /// data and reset the grids.
        /// </summary>
        private void FrmPeriodBFPurchase_Closing(Object sender, CancelEventArgs e)
        {
            objGeneralPurpose.SaveFormState(this, tme, tmd);
            objGeneralPurpose.SaveGridSize(Text + bv.axad(71282), tmc, tmb);
            SaveOrRestoreGridLayouts(true);
            // The first tab is selected before PromptSaveChanges runs, so any reload it triggers
            // happens with that tab active.
            tnx.SelectedIndex = 0;
            PromptSaveChanges();
            bIsAdding = false;
            bIsEditing = false;
            bChanged = false;
            // These FrmMain static fields are left for the main form to act on after this form is
            // gone: a menu refresh flag, which menu to refresh, and a fully disabled toolbar.
            FrmMain.pbMenu = true;
            FrmMain.pMenuRefresh = MenuRefresh.PeriodCustomerVD;
            FrmMain.pTbrRefresh = RefreshToolbarText.DisableAll;
            RefreshParentBackColor();
            // The form disposes itself from inside its own Closing handler, after every state
            // write above.
            Dispose();
        }

        /// <summary>
        /// true writes every grid's layout to the registry. false first copies the current tqx and
        /// tqy layouts into the memory streams, as defaults that RestoreDefaultLayout_Click can bring back, and then
        /// applies the saved registry layouts.
        /// </summary>
        private void SaveOrRestoreGridLayouts(Boolean saveLayout)
        {
            if (saveLayout == true)
            {
                // Each registry key combines a fixed prefix, the form's Text and the grid's Name,
                // so the same grid under a different form caption gets a separate layout.
                tqx.SaveLayoutToRegistry(bv.axad(36935) + Text + tqx.Name);
                tqy.SaveLayoutToRegistry(bv.axad(36935) + Text + tqy.Name);
                trt.SaveLayoutToRegistry(bv.axad(36935) + Text + trt.Name);
                tsx.SaveLayoutToRegistry(bv.axad(36935) + Text + tsx.Name);
                tuf.SaveLayoutToRegistry(bv.axad(36935) + Text + tuf.Name);
                return;
            }
            // Each stream is rewound before the save so the layout is written from its start, and
            // rewound again so a later restore reads from its start.
            tul.Seek(0, SeekOrigin.Begin);
            tqx.SaveLayoutToStream(tul);
            tul.Seek(0, SeekOrigin.Begin);
            tum.Seek(0, SeekOrigin.Begin);
            tqy.SaveLayoutToStream(tum);
            tum.Seek(0, SeekOrigin.Begin);
            tqx.RestoreLayoutFromRegistry(bv.axad(36935) + Text + tqx.Name);
            tqy.RestoreLayoutFromRegistry(bv.axad(36935) + Text + tqy.Name);
            trt.RestoreLayoutFromRegistry(bv.axad(36935) + Text + trt.Name);
            tsx.RestoreLayoutFromRegistry(bv.axad(36935) + Text + tsx.Name);
            tuf.RestoreLayoutFromRegistry(bv.axad(36935) + Text + tuf.Name);
        }

        /// <summary>
        /// Disables the items at index 3 and 4 of every column header menu. This relies on
        /// DevExpress giving those positions to the same items and on the menu having at least five
        /// items.
        /// </summary>
        private void GridView_PopupMenuShowing(Object sender, PopupMenuShowingEventArgs e)
        {
            if (e.MenuType == GridMenuType.Column)
            {
                GridViewMenu columnMenu;
                columnMenu = e.Menu;
                columnMenu.Items[3].Enabled = false;
                columnMenu.Items[4].Enabled = false;
            }
        }

        private void GroupPanel_PopupMenuShowing(Object sender, PopupMenuShowingEventArgs e)
        {
            // A new restore item is added to the group panel menu each time it is shown. Its click
            // handler restores both tqx and tqy whatever view raised the menu, and it does not
            // read the Tag set here.
            if (e.MenuType == GridMenuType.Group)
            {
                GridViewGroupPanelMenu groupMenu;
                groupMenu = e.Menu as GridViewGroupPanelMenu;
                DXMenuItem restoreItem;
                restoreItem = new DXMenuItem(bv.axad(36967), RestoreDefaultLayout_Click);
                restoreItem.Tag = e.Menu;
                groupMenu.Items.Add(restoreItem);
            }
        }

        /// <summary>
        /// Puts tqx and tqy back to the layouts saved in the streams by SaveOrRestoreGridLayouts(false); the rewind
        /// afterwards allows the restore to be used again.
        /// </summary>
        private void RestoreDefaultLayout_Click(Object sender, EventArgs e)
        {
            tul.Seek(0, SeekOrigin.Begin);
            tqx.RestoreLayoutFromStream(tul);
            tul.Seek(0, SeekOrigin.Begin);
            tum.Seek(0, SeekOrigin.Begin);
            tqy.RestoreLayoutFromStream(tum);
            tum.Seek(0, SeekOrigin.Begin);
        }

        private void TabControl_Click(Object sender, EventArgs e)
        {
            // Every tab click clears tlq and the touch flags before the toolbar is chosen for the
            // selected tab.
            tlq = false;
            bDocNoTouched = false;
            bComboTouched = false;
            bCheckBoxTouched = false;
            switch (tnx.SelectedIndex)
            {
                case 0:
                    // On the first tab the toolbar depends on the mode: in add or edit mode, save,
                    // restore, delete and recur stay available and totals are recomputed;
                    // otherwise the saved tkz state is used.
                    if ((bIsAdding == true) | (bIsEditing == true))
                    {
                        RefreshToolbarColor(RefreshToolbarText.DisableAllExceptSaveRestoreDeleteRecur);
                        CalculateTotals();
                    }
                    else
                    {
                        RefreshToolbarColor(tkz);
                    }
                    break;
                case 1:
                    RefreshToolbarColor(RefreshToolbarText.DisableAll);
                    FormatAmountFields();
                    break;
                case 2:
                    RefreshToolbarColor(RefreshToolbarText.PrintOnlyAndDelete);
                    break;
            }
            ShowRecordCount();
        }

        private void ShowRecordCount()
        {
            // Tabs 0 and 1 both show toj's row count and tab 2 shows tqv's. Any other index leaves
            // the status label as it was.
            switch (tnx.SelectedIndex)
            {
                case 0:
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + bv.axad(4589) + toj.Count.ToString(FrmMain.pszNumberF);
                    break;
                case 1:
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + bv.axad(4589) + toj.Count.ToString(FrmMain.pszNumberF);
                    break;
                case 2:
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + bv.axad(4589) + tqv.Count.ToString(FrmMain.pszNumberF);
                    break;
            }
        }

        /// <summary>
        /// Copies header values from toj's current row into the form's controls and fields, then
        /// reloads the detail rows for documentNo through tkl. It computes each line's amount,
        /// recalculates totals and accepts the changes. When toj has no current row, only the
        /// cursor and chkAutoRef are touched.
        /// </summary>
        private void LoadDocument(String documentNo)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            tlq = false;
            bCheckBoxTouched = false;
            bChanged = false;
            Int32 position;
            position = BindingContext[toj].Position;
            // chkAutoRef is disabled while loading so its handlers don't react to the values being set
            // here.
            chkAutoRef.Checked = false;
            chkAutoRef.Enabled = false;
            if (position != -1)
            {
                // The supplier lookup is moved to the supplier chosen in trp so FillSupplierAddress shows that
                // supplier's address.
                BindingContext[tok].Position = tok.Find(trp.EditValue);
                FillSupplierAddress();
                try
                {
                    // Each read is wrapped on its own, so a null or wrongly typed value leaves
                    // that control's previous value in place instead of stopping the load.
                    tqb.Value = (DateTime)toj[position][bv.axad(57324)];
                }
                catch
                {
                }
                Int32 days;
                days = 0;
                try
                {
                    // An unreadable day count stays 0, so the second date equals the first. A
                    // value of 30 puts tqq 30 days after tqb.
                    days = Int32.Parse(toj[position][bv.axad(20122)].ToString());
                }
                catch
                {
                }
                tqq.Value = tqb.Value.AddDays(days);
                try
                {
                    txtDiscountPercent.Text = toj[position][bv.axad(20221)].ToString().Trim();
                }
                catch
                {
                }
                try
                {
                    tqh.Checked = (Boolean)toj[position][bv.axad(64495)];
                }
                catch
                {
                }
                try
                {
                    exchangeRate = (Double)toj[position][bv.axad(16723)];
                }
                catch
                {
                    exchangeRate = 0;
                }
                // A rate that is 0 or unreadable becomes 1, so the rate is never 0 after loading.
                // A stored 0 therefore behaves like a rate of 1.
                if (exchangeRate == 0)
                {
                    exchangeRate = 1;
                }
                try
                {
                    tmr = (Double)toj[position][bv.axad(17250)];
                }
                catch
                {
                    tmr = 0;
                }
                trs.DataSource = null;
                try
                {
                    // The old detail rows are cleared before the reader loads. If the query
                    // throws, the failure is ignored and the detail is left empty.
                    ton.PurchaseDetail.Clear();
                }
                catch
                {
                }
                tkl.Parameters[bv.axad(40268)].Value = documentNo;
                if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                {
                    FrmMain.ConnectionStd.Open();
                }
                try
                {
                    ton.PurchaseDetail.Load(tkl.ExecuteReader());
                }
                catch
                {
                }
                FrmMain.ConnectionStd.Close();
                Int32 rowCount;
                // The count is read from tlc after the load, so it reflects the rows that the
                // reader just filled.
                rowCount = this.BindingContext[tlc].Count;
                if (rowCount > 0)
                {
                    for (Int32 index = 0; index < rowCount; index++)
                    {
                        Double firstValue;
                        try
                        {
                            firstValue = (Double)tlc[index].Row[bv.axad(16602)];
                        }
                        catch
                        {
                            firstValue = 0;
                        }
                        Double secondValue;
                        try
                        {
                            secondValue = (Double)tlc[index].Row[bv.axad(18361)];
                        }
                        catch
                        {
                            secondValue = 0;
                        }
                        // The amount is set only when both factors are positive, and is rounded to
                        // FrmMain.piDecimal places using FrmMain.pMRound. For example, 3 × 2.555 =
                        // 7.665 gives 7.66 or 7.67 at two places depending on that mode; a zero or
                        // negative factor stores 0.
                        if ((secondValue > 0) & (firstValue > 0))
                        {
                            tlc[index].Row[bv.axad(18336)] = Convert.ToDouble(Math.Round(Convert.ToDecimal(firstValue * secondValue), FrmMain.piDecimal, FrmMain.pMRound));
                        }
                        else
                        {
                            tlc[index].Row[bv.axad(18336)] = 0;
                        }
                        tlc[index].EndEdit();
                    }
                    CalculateTotals();
                    // Accepting after the amounts are written means the computed values are not
                    // pending changes. A later RejectChanges then returns to these values, not to
                    // the raw loaded ones.
                    tlc.Table.AcceptChanges();
                    tlc.Sort = bv.axad(36886);
                    trs.DataSource = tlc;
                }
                else
                {
                    // With no detail rows, the address list that FillSupplierAddress just filled
                    // is cleared again.
                    ClearSupplierAddress();
                }
            }
            // chkAutoRef is enabled again on every path but stays unchecked.
            chkAutoRef.Enabled = true;
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        private void ClearSupplierAddress()
        {
            tql.Items.Clear();
        }

        /// <summary>
        /// Refills tql with the non-empty address lines of the supplier at tok's current position.
        /// When the form is adding, or editing with focus in trp, it also copies that supplier's
        /// defaults into toj's current row, sets the currency and rate fields, discount and check
        /// boxes, and recomputes totals.
        /// </summary>
        private void FillSupplierAddress()
        {
            if (toj.Count > 0)
            {
                Boolean previousState;
                previousState = bChanged;
                // bChanged is cleared during the copy so the field writes are not treated as user
                // edits, then set back to its old value.
                bChanged = false;
                Int32 position;
                position = BindingContext[tok].Position;
                tql.Items.Clear();
                if (position != -1)
                {
                    try
                    {
                        // Each address part has its own try block, so a missing or unreadable
                        // column skips only that line; blank values add no line.
                        if (!String.IsNullOrEmpty(tok[position][bv.axad(64258)].ToString().Trim()))
                        {
                            tql.Items.Add(tok[position][bv.axad(64258)].ToString().Trim().TrimEnd());
                            // The tqj caption is built from the first address part, so it is
                            // updated only when that part is non-empty.
                            tqj.Text = FrmMain.GetWord(bv.axad(100850)) + bv.axad(63511) + tok[position][bv.axad(64258)].ToString().Trim();
                        }
                    }
                    catch
                    {
                    }
                    try
                    {
                        if (!String.IsNullOrEmpty(tok[position][bv.axad(64318)].ToString().Trim()))
                        {
                            tql.Items.Add(tok[position][bv.axad(64318)].ToString().Trim().TrimEnd());
                        }
                    }
                    catch
                    { }
                    try
                    {
                        if (!String.IsNullOrEmpty(tok[position][bv.axad(64308)].ToString().Trim()))
                        {
                            tql.Items.Add(tok[position][bv.axad(64308)].ToString().Trim().TrimEnd());
                        }
                    }
                    catch
                    { }
                    try
                    {
                        if (!String.IsNullOrEmpty(tok[position][bv.axad(64290)].ToString().Trim()))
                        {
                            tql.Items.Add(tok[position][bv.axad(64290)].ToString().Trim().TrimEnd());
                        }
                    }
                    catch
                    { }
                    try
                    {
                        if (!String.IsNullOrEmpty(tok[position][bv.axad(64292)].ToString().Trim()))
                        {
                            // The last line joins two columns with a separator, and it is added
                            // only when the first of the two is non-empty.
                            tql.Items.Add(tok[position][bv.axad(64292)].ToString().Trim().TrimEnd() + bv.axad(64479) + tok[position][bv.axad(64464)].ToString().Trim().TrimEnd());
                        }
                    }
                    catch
                    { }
                    // In edit mode the defaults are copied only while trp has focus, so a reload
                    // while editing does not overwrite stored values with the supplier's defaults.
                    if ((bIsAdding == true) | ((bIsEditing == true) & (trp.EditorContainsFocus == true)))
                    {
                        tld = (DataRowView)BindingContext[toj].Current;
                        tld[bv.axad(18157)] = tok[position][bv.axad(18157)];
                        tld[bv.axad(20148)] = tok[position][bv.axad(20148)];
                        tld[bv.axad(20099)] = tok[position][bv.axad(20099)];
                        tld[bv.axad(16512)] = tok[position][bv.axad(16512)];
                        tld[bv.axad(20122)] = tok[position][bv.axad(20122)];
                        tld[bv.axad(20221)] = tok[position][bv.axad(20221)];
                        tld[bv.axad(64495)] = tok[position][bv.axad(64495)];
                        // This field is written to a column with a different key from the one it
                        // is read from in the supplier row.
                        tld[bv.axad(97968)] = tok[position][bv.axad(19628)];
                        tld[bv.axad(16761)] = tok[position][bv.axad(16761)];
                        String currencyCode;
                        currencyCode = "";
                        try
                        {
                            currencyCode = tok[position][bv.axad(16761)].ToString().Trim();
                        }
                        catch
                        {
                        }
                        // An empty currency code resets the exchange rate to 1 and selects the
                        // first currency; a non-empty code is passed to SetExchangeRate.
                        if (String.IsNullOrEmpty(currencyCode))
                        {
                            exchangeRate = 1;
                            tqf.SelectedIndex = 0;
                            tld[bv.axad(16723)] = 1;
                        }
                        else
                        {
                            SetExchangeRate(currencyCode);
                        }
                        Int32 rateIndex;
                        // If the key is not found in too, the row's rate column and tmr keep their
                        // previous values.
                        rateIndex = too.Find((String)tok[position][bv.axad(64448)]);
                        if (rateIndex != -1)
                        {
                            tld[bv.axad(17250)] = too[rateIndex][bv.axad(17250)];
                            tmr = Double.Parse(too[rateIndex][bv.axad(17250)].ToString());
                        }
                        txtDiscountPercent.Text = tok[position][bv.axad(20221)].ToString().Trim();
                        tqh.Checked = (Boolean)tok[position][bv.axad(64495)];
                        checkBox1.Checked = (Boolean)tok[position][bv.axad(16780)];
                        CalculateTotals();
                    }
                }
                bChanged = previousState;
            }
        }
        
        /// <summary>
        /// Replaces the current document's detail lines with stored ones. It empties tlc, copies
        /// header values from tks, run for the supplier at tok's position, into toj's current row,
        /// then adds one tlc line per row that tkl returns. It ends by marking the document changed
        /// so the result counts as unsaved.
        /// </summary>
        private void LoadStoredDocument()
        {
            bChanged = false;
            String documentNo = "";
            Double firstValue = 0;
            Double secondValue = 0;
            // Lines are removed from the last index down so that each removal leaves the lower
            // indexes valid.
            for (Int32 index = tlc.Count - 1; index >= 0; index--)
            {
                BindingContext[tlc].RemoveAt(index);
            }
            tld = (DataRowView)BindingContext[toj].Current;
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            tks.Parameters[bv.axad(18157)].Value = tok[BindingContext[tok].Position][bv.axad(18157)];
            tkx = tks.ExecuteReader();
            // Every row that tks returns overwrites the same header fields and documentNo, so the
            // last row read wins. An exception while copying a row skips the rest of that row
            // silently.
            while (tkx.Read())
            {
                try
                {
                    tld[bv.axad(20148)] = tkx[bv.axad(20148)];
                    tld[bv.axad(20099)] = tkx[bv.axad(20099)];
                    tld[bv.axad(16512)] = tkx[bv.axad(16512)];
                    tld[bv.axad(20122)] = tkx[bv.axad(20122)];
                    tld[bv.axad(20221)] = tkx[bv.axad(20221)];
                    tld[bv.axad(64495)] = tkx[bv.axad(64495)];
                    tld[bv.axad(97968)] = tkx[bv.axad(97968)];
                    tld[bv.axad(20400)] = tkx[bv.axad(20400)];
                    tld[bv.axad(16780)] = tkx[bv.axad(16780)];
                    tld[bv.axad(18393)] = tkx[bv.axad(18393)];
                    tld[bv.axad(98000)] = tkx[bv.axad(98000)];
                    tld[bv.axad(17250)] = tkx[bv.axad(17250)];
                    tld[bv.axad(16814)] = tkx[bv.axad(16814)];
                    tld[bv.axad(19586)] = tkx[bv.axad(19586)];
                    tld[bv.axad(20449)] = tkx[bv.axad(20449)];
                    tld[bv.axad(20466)] = tkx[bv.axad(20466)];
                    tld[bv.axad(20431)] = tkx[bv.axad(20431)];
                    tld[bv.axad(20351)] = tkx[bv.axad(20351)];
                    tld[bv.axad(20372)] = tkx[bv.axad(20372)];
                    tld[bv.axad(20225)] = tkx[bv.axad(20225)];
                    tld[bv.axad(20443)] = tkx[bv.axad(20443)];
                    tld[bv.axad(97922)] = tkx[bv.axad(97922)];
                    tld[bv.axad(57232)] = tkx[bv.axad(57232)];
                    tld[bv.axad(19620)] = tkx[bv.axad(19620)];
                    tld[bv.axad(20277)] = tkx[bv.axad(20277)];
                    tld[bv.axad(18157)] = tkx[bv.axad(18157)];
                    tld[bv.axad(16761)] = tkx[bv.axad(16761)];
                    tld[bv.axad(16723)] = tkx[bv.axad(16723)];
                    txtDiscountPercent.Text = tkx[bv.axad(20221)].ToString().Trim();
                    documentNo = tkx[bv.axad(40268)].ToString().Trim();
                    tld.EndEdit();
                }
                catch
                {
                }
            }
            tkx.Close();
            if (tlc.Count > 0)
            {
                try
                {
                    ton.PurchaseDetail.Clear();
                }
                catch
                {
                }
            }
            // The connection is still open from the first reader, so both readers run on the same
            // open connection; it is closed only after the second reader.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            tkl.Parameters[bv.axad(40268)].Value = documentNo;
            tkx = tkl.ExecuteReader();
            while (tkx.Read())
            {
                try
                {
                    this.BindingContext[tlc].AddNew();
                    tld = (DataRowView)this.BindingContext[tlc].Current;

                    try
                    {
                        // The first factor is read from a different column than the one
                        // LoadDocument uses, and it is then written into both columns of the new
                        // line.
                        firstValue = (Double)tkx[bv.axad(18322)];
                    }
                    catch
                    {
                        firstValue = 0;
                    }
                    try
                    {
                        secondValue = (Double)tkx[bv.axad(18361)];
                    }
                    catch
                    {
                        secondValue = 0;
                    }
                    // Unlike LoadDocument, this product isn't rounded and is computed when either factor is
                    // non-zero, negatives included; for example -2 × 5 gives -10.
                    if ((firstValue != 0) & (secondValue != 0))
                    {
                        tld[bv.axad(18336)] = firstValue * secondValue;
                    }
                    else
                    {
                        tld[bv.axad(18336)] = 0;
                    }

                    tld[bv.axad(4542)] = tkx[bv.axad(4542)];
                    // These two columns get the same fixed values in every added line, not values
                    // from the reader.
                    tld[bv.axad(53507)] = bv.axad(96524);
                    tld[bv.axad(93552)] = bv.axad(4579);
                    tld[bv.axad(4525)] = tkx[bv.axad(4525)];
                    tld[bv.axad(16602)] = firstValue;
                    tld[bv.axad(16636)] = tkx[bv.axad(16636)];
                    tld[bv.axad(18361)] = secondValue;
                    tld[bv.axad(18279)] = tkx[bv.axad(18279)];
                    tld[bv.axad(18387)] = tkx[bv.axad(18387)];
                    tld[bv.axad(53722)] = tkx[bv.axad(53722)];
                    tld[bv.axad(53514)] = tkx[bv.axad(53514)];
                    // The document number stored on each line comes from toc.Text, not from
                    // documentNo read above, and the line date is tqb's date without its time
                    // part.
                    tld[bv.axad(40268)] = toc.Text;
                    tld[bv.axad(18322)] = firstValue;
                    tld[bv.axad(16512)] = tkx[bv.axad(16512)];
                    tld[bv.axad(16555)] = tkx[bv.axad(16555)];
                    tld[bv.axad(17250)] = tkx[bv.axad(17250)];
                    tld[bv.axad(17172)] = tkx[bv.axad(17172)];
                    tld[bv.axad(33108)] = tkx[bv.axad(33108)];
                    tld[bv.axad(19815)] = tkx[bv.axad(19815)];
                    tld[bv.axad(18393)] = tkx[bv.axad(18393)];
                    tld[bv.axad(98009)] = tqb.Value.Date;
                    tld.EndEdit();
                }
                catch
                {
                }
            }
            tkx.Close();
            FrmMain.ConnectionStd.Close();
            CalculateTotals();
            // Setting bChanged last means the save prompt asks about these lines, but only when
            // the form is in add or edit mode.
            bChanged = true;            
        }

        private void txt_DocumentValuesDocumentvalueshasChangedPosition(Object sender, EventArgs e)
        {
            // bHandlersActive is cleared during deletes and reloads so this handler doesn't reload while the
            // lists are being changed.
            if (bHandlersActive == true)
            {
                // The document named in toc is reloaded on every position change while handlers
                // are active.
                LoadDocument(toc.Text);
            }
        }
    }    
}
