/*
 * Code-behind events for the sales demo form: they load a header record and its detail rows, load
 * report data for a date range, and move the form between browse and edit modes as the user types,
 * clicks or picks values. Detail and report rows are read through FrmMain.ConnectionStd into
 * dsRequisition, opening the connection if it is closed and closing it after each load. Flags such
 * as isDirty, isNewRecord, isEditMode, isComboTouched and isCheckTouched are shared by the
 * handlers and decide whether an input event starts an edit. Grid layouts are kept in the
 * registry, and the header and detail defaults are kept in memory streams, so the user can return
 * to them.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using static LorveNia.LorveNiaEnum;

namespace LorveNia
{
    public partial class FrmSalesDemo : MDIForm
    {
        /// <summary>
        /// Settles pending changes before the form loses focus or closes. Nothing happens unless
        /// isDirty is set and the detail binding has at least one row. In new or edit mode the user
        /// is asked: No restores the record, and every other answer saves it. Outside those modes a
        /// dirty record is restored without asking. At the end promptOnLeave is always cleared and
        /// isLoaded is set, which lets HeaderView_PositionChanged start loading records.
        /// </summary>
        private void PromptSaveChanges()
        {
            if (isDirty)
            {
                if (this.BindingContext[detailView].Count != 0)
                {
                    if (isNewRecord || isEditMode)
                    {
                        saveAnswer = generalPurpose.SendMessageBoxR(ErrorMessageR.Do_you_want_to_save_changes);
                        if (saveAnswer == DialogResult.No)
                        {
                            promptOnLeave = false;
                            RestoreRecord();
                        }
                        else
                        {
                            SaveRecord();
                        }
                    }
                    else
                    {
                        RestoreRecord();
                    }
                }
            }
            promptOnLeave = false;
            isLoaded = true;
        }

        /// <summary>
        /// Only the first tab passes a non-empty third argument to RefreshColor. Every other tab
        /// passes an empty string.
        /// </summary>
        private void RefreshToolbar(RefreshToolbarText toolbarText)
        {
            if (tabControlMain.SelectedIndex == 0)
            {
                generalPurpose.RefreshColor(this, toolbarText, bv.axad(17597));
                return;
            }
            generalPurpose.RefreshColor(this, toolbarText, "");
        }

        /// <summary>
        /// Changes the MDI parent's back color and then sets it back, so the parent is redrawn and
        /// its original color is kept.
        /// </summary>
        private void RefreshParentColor()
        {
            Color backColor = this.ParentForm.BackColor;
            this.ParentForm.BackColor = Color.AliceBlue;
            this.ParentForm.BackColor = backColor;
        }

        /// <summary>
        /// Closing order matters: form state, grid size and grid layouts are written while the
        /// controls still exist. Pending edits are then settled. After that FrmMain is told which
        /// menu to refresh, based on documentType, and the toolbar is disabled before the form is
        /// disposed.
        /// </summary>
        private void FrmSalesDemo_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            generalPurpose.SaveFormState(this, formStateX, formStateY);
            generalPurpose.SaveGridSize(this.Text + bv.axad(71282), gridSizeWidth, gridSizeHeight);
            SaveGridLayouts(true);
            PromptSaveChanges();
            FrmMain.pbMenu = true;
            if (documentType == 1)
            {
                FrmMain.pMenuRefresh = MenuRefresh.FunctionSalesDMDG;
            }
            else
            {
                FrmMain.pMenuRefresh = MenuRefresh.FunctionSalesDMRT;
            }
            FrmMain.pTbrRefresh = RefreshToolbarText.DisableAll;
            RefreshParentColor();
            base.Dispose();
        }

        /// <summary>
        /// With save true, all five grid layouts are written to the registry under a key made of a
        /// fixed prefix, the form's Text and the view's Name. With save false, the current header
        /// and detail layouts are first kept in memory as defaults, and then all five layouts are
        /// read back from the registry.
        /// </summary>
        private void SaveGridLayouts(bool save)
        {
            if (save)
            {
                gridViewHeader.SaveLayoutToRegistry(bv.axad(36935) + this.Text + gridViewHeader.Name);
                gridViewDetail.SaveLayoutToRegistry(bv.axad(36935) + this.Text + gridViewDetail.Name);
                gridViewList.SaveLayoutToRegistry(bv.axad(36935) + this.Text + gridViewList.Name);
                gridViewReportHeader.SaveLayoutToRegistry(bv.axad(36935) + this.Text + gridViewReportHeader.Name);
                gridViewReportDetail.SaveLayoutToRegistry(bv.axad(36935) + this.Text + gridViewReportDetail.Name);
                return;
            }
            // Each stream is rewound both before and after writing. Without the second rewind,
            // RestoreDefaultLayout_Click would start reading at the end of the stream.
            headerLayoutStream.Seek(0L, System.IO.SeekOrigin.Begin);
            gridViewHeader.SaveLayoutToStream(headerLayoutStream);
            headerLayoutStream.Seek(0L, System.IO.SeekOrigin.Begin);
            detailLayoutStream.Seek(0L, System.IO.SeekOrigin.Begin);
            gridViewDetail.SaveLayoutToStream(detailLayoutStream);
            detailLayoutStream.Seek(0L, System.IO.SeekOrigin.Begin);
            gridViewHeader.RestoreLayoutFromRegistry(bv.axad(36935) + this.Text + gridViewHeader.Name);
            gridViewDetail.RestoreLayoutFromRegistry(bv.axad(36935) + this.Text + gridViewDetail.Name);
            gridViewList.RestoreLayoutFromRegistry(bv.axad(36935) + this.Text + gridViewList.Name);
            gridViewReportHeader.RestoreLayoutFromRegistry(bv.axad(36935) + this.Text + gridViewReportHeader.Name);
            gridViewReportDetail.RestoreLayoutFromRegistry(bv.axad(36935) + this.Text + gridViewReportDetail.Name);
        }

        /// <summary>
        /// In the column header menu, the items at positions 3 and 4 are disabled. This depends on
        /// the grid keeping its built-in item order.
        /// </summary>
        private void GridView_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            if (e.MenuType == DevExpress.XtraGrid.Views.Grid.GridMenuType.Column)
            {
                DevExpress.XtraGrid.Menu.GridViewMenu menu = e.Menu;
                menu.Items[3].Enabled = false;
                menu.Items[4].Enabled = false;
            }
        }

        /// <summary>
        /// Adds one extra item to the group panel menu, wired to RestoreDefaultLayout_Click. The
        /// item's Tag holds the menu it belongs to.
        /// </summary>
        private void GridView_GroupPanelMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            if (e.MenuType != DevExpress.XtraGrid.Views.Grid.GridMenuType.Group)
            {
                return;
            }
            DevExpress.XtraGrid.Menu.GridViewGroupPanelMenu menu = e.Menu as DevExpress.XtraGrid.Menu.GridViewGroupPanelMenu;
            DevExpress.Utils.Menu.DXMenuItem item = new DevExpress.Utils.Menu.DXMenuItem(bv.axad(36967), new EventHandler(RestoreDefaultLayout_Click));
            item.Tag = e.Menu;
            menu.Items.Add(item);
        }

        /// <summary>
        /// Reloads the header and detail layouts that SaveGridLayouts(false) captured. The other
        /// three grids are not reset. The streams are rewound again afterwards so the item can be
        /// used more than once.
        /// </summary>
        private void RestoreDefaultLayout_Click(object sender, EventArgs e)
        {
            headerLayoutStream.Seek(0L, System.IO.SeekOrigin.Begin);
            gridViewHeader.RestoreLayoutFromStream(headerLayoutStream);
            headerLayoutStream.Seek(0L, System.IO.SeekOrigin.Begin);
            detailLayoutStream.Seek(0L, System.IO.SeekOrigin.Begin);
            gridViewDetail.RestoreLayoutFromStream(detailLayoutStream);
            detailLayoutStream.Seek(0L, System.IO.SeekOrigin.Begin);
        }

        /// <summary>
        /// The first tab keeps only the save, restore, delete and recur commands while a record is
        /// new or being edited; otherwise it restores the saved toolbarState. The second tab allows
        /// only print and the Excel/attachment commands. Any other tab leaves the toolbar as it is.
        /// </summary>
        private void TabControlMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (tabControlMain.SelectedIndex)
            {
                case 0:
                    if (isNewRecord | isEditMode)
                    {
                        RefreshToolbar(RefreshToolbarText.DisableAllExceptSaveRestoreDeleteRecur);
                        return;
                    }
                    RefreshToolbar(toolbarState);
                    return;
                case 1:
                    RefreshToolbar(RefreshToolbarText.PrintOnlyAndExcelAttach);
                    return;
                default:
                    return;
            }
        }

        /// <summary>
        /// Reloads the detail rows for the header record given by code. The touched and dirty flags
        /// are reset first, so change events raised by data binding during the load do not start an
        /// edit. When there is no current header row (position -1), everything is skipped except
        /// the attachment check at the end.
        /// </summary>
        private void LoadRecord(string code)
        {
            Cursor.Current = Cursors.WaitCursor;
            isComboTouched = false;
            isCheckTouched = false;
            isDirty = false;
            int position = this.BindingContext[headerView].Position;
            if (position != -1)
            {
                // Moves the party binding to the row that matches the lookup's current value, so
                // controls bound to party data follow the header.
                this.BindingContext[partyView].Position = partyView.Find(lookUpParty.EditValue);
                // The grid is detached while its rows are cleared and reloaded, and it is attached
                // again at the end.
                gridDetail.DataSource = null;
                try
                {
                    // If a date cell is null or of another type, the cast throws and is ignored,
                    // and the pickers keep their previous values.
                    dtpDate.Value = (DateTime)headerView[position][bv.axad(36002)];
                    dtpDueDate.Value = (DateTime)headerView[position][bv.axad(113897)];
                }
                catch
                {
                }
                try
                {
                    dsRequisition.RequisitionDetail.Clear();
                }
                catch
                {
                }
                cmdDetail.Parameters[bv.axad(19073)].Value = code;
                if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                {
                    FrmMain.ConnectionStd.Open();
                }
                try
                {
                    // A failed query shows a message, and the method goes on with whatever rows
                    // were loaded. The connection is closed whether or not the query succeeded.
                    dsRequisition.RequisitionDetail.Load(cmdDetail.ExecuteReader());
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
                FrmMain.ConnectionStd.Close();
                // Loaded rows are totalled and their changes accepted, so they count as unchanged.
                // If there are no rows, a blank row is added so the grid has a row to type into.
                if (detailView.Count > 0)
                {
                    CalculateTotal();
                    detailView.Table.AcceptChanges();
                    detailView.Sort = bv.axad(36886);
                    ApplyDetailSettings(code);
                    UpdateDetailStatus(code);
                }
                else
                {
                    this.BindingContext[detailView].AddNew();
                }
                gridDetail.DataSource = detailView;
            }
            picAttachment.Visible = generalPurpose.CheckAttached(code, bv.axad(510265));
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Converting each picked value to a short date string and parsing it back drops the time
        /// of day. The end is then moved to the midnight that starts the next day, so the range
        /// covers all of the last chosen day. Both report commands get the same two parameters.
        /// </summary>
        private void LoadReportData()
        {
            DateTime dateFrom = DateTime.Parse(dtpReportFrom.Value.ToShortDateString());
            DateTime dateTo = DateTime.Parse(dtpReportTo.Value.ToShortDateString());
            dateTo = dateTo.AddDays(1.0);
            cmdReportHeader.Parameters[bv.axad(17551)].Value = dateFrom;
            cmdReportHeader.Parameters[bv.axad(17541)].Value = dateTo;
            cmdReportDetail.Parameters[bv.axad(17551)].Value = dateFrom;
            cmdReportDetail.Parameters[bv.axad(17541)].Value = dateTo;
            try
            {
                // Detail rows are cleared before header rows, and any error while clearing is
                // ignored.
                if (dsRequisition.RequisitionDetailR.Rows.Count > 0)
                {
                    dsRequisition.RequisitionDetailR.Clear();
                }
                if (dsRequisition.RequisitionR.Rows.Count > 0)
                {
                    dsRequisition.RequisitionR.Clear();
                }
            }
            catch
            {
            }
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            try
            {
                // Each load has its own catch, so a failed header query still lets the detail
                // query run.
                dsRequisition.RequisitionR.Load(cmdReportHeader.ExecuteReader());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
            try
            {
                dsRequisition.RequisitionDetailR.Load(cmdReportDetail.ExecuteReader());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
            FrmMain.ConnectionStd.Close();
        }

        /// <summary>
        /// Ignored until PromptSaveChanges has set isLoaded. After that, every move of the header
        /// binding reloads the details for the trimmed code of the current row.
        /// </summary>
        private void HeaderView_PositionChanged(object sender, EventArgs e)
        {
            if (isLoaded & headerView.Count > 0)
            {
                LoadRecord(headerView[this.BindingContext[headerView].Position][bv.axad(19073)].ToString().Trim());
            }
        }

        /// <summary>
        /// Enter moves focus to the next control. In a new record whose code has already been
        /// accepted, every other key is blocked with a message, so the accepted code cannot be
        /// changed.
        /// </summary>
        private void TxtCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.ProcessTabKey(true);
                return;
            }
            if (isNewRecord && !string.IsNullOrEmpty(acceptedCode))
            {
                generalPurpose.SendMessageBox(ErrorMessage.Can_not_change);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Leaving the form while editing asks about saving only if promptOnLeave is still set.
        /// PromptSaveChanges clears it, so the user is asked once.
        /// </summary>
        private void FrmSalesDemo_Deactivate(object sender, EventArgs e)
        {
            if ((isEditMode | isNewRecord) && promptOnLeave)
            {
                PromptSaveChanges();
            }
        }

        /// <summary>
        /// Checks the code typed for a new record. An empty code is refused and focus goes back to
        /// the box. An unused code is accepted only if no code has been accepted yet. It is then
        /// written into the current header row together with documentPrefix and the employee id,
        /// and it is stored as the last number for the series that documentType selects.
        /// </summary>
        private void CheckNewCode()
        {
            string code = txtCode.Text.Trim();
            if (string.IsNullOrEmpty(code))
            {
                generalPurpose.SendMessageBox(ErrorMessage.Empty_Code);
                txtCode.Select();
                return;
            }
            if (!generalPurpose.CheckExisting(4, code))
            {
                // A code was already accepted, so the method returns without setting
                // isCodeAccepted again.
                if (!string.IsNullOrEmpty(acceptedCode))
                {
                    return;
                }
                acceptedCode = code;
                currentRow = (DataRowView)this.BindingContext[headerView].Current;
                currentRow.BeginEdit();
                currentRow[bv.axad(19073)] = code;
                currentRow[bv.axad(113916)] = documentPrefix;
                currentRow[bv.axad(113806)] = FrmMain.psEmployee_id;
                currentRow.EndEdit();
                if (documentType == 1)
                {
                    generalPurpose.SaveLastNumberDep(bv.axad(501813), bv.axad(1230920), code);
                }
                else
                {
                    generalPurpose.SaveLastNumberDep(bv.axad(501813), bv.axad(501809), code);
                }
                isCodeAccepted = true;
                return;
            }
            // If the code is taken, the next number is worked out with AddNumber, written into the
            // header row at lastPosition, and that row is made current again. The accepted code is
            // also cleared so the next check can accept a code.
            generalPurpose.SendMessageBox(ErrorMessage.Existing_Code);
            txtCode.Select();
            nextCode = generalPurpose.AddNumber(nextCode);
            headerView[lastPosition][bv.axad(19073)] = nextCode;
            this.BindingContext[headerView].Position = lastPosition;
            acceptedCode = string.Empty;
        }

        /// <summary>
        /// Returns false and clears acceptedCode if the code already exists. Otherwise it returns
        /// true. Only the first acceptance writes the code into the row and stores the last number.
        /// Unlike CheckNewCode, it does not set the prefix or employee columns, does not move
        /// nextCode, and does not check for an empty code.
        /// </summary>
        private bool AcceptNewCode()
        {
            string code = txtCode.Text.Trim();
            if (generalPurpose.CheckExisting(4, code))
            {
                generalPurpose.SendMessageBox(ErrorMessage.Existing_Code);
                txtCode.Select();
                acceptedCode = string.Empty;
                return false;
            }
            if (string.IsNullOrEmpty(acceptedCode))
            {
                acceptedCode = code;
                currentRow = (DataRowView)this.BindingContext[headerView].Current;
                currentRow.BeginEdit();
                currentRow[bv.axad(19073)] = code;
                currentRow.EndEdit();
                if (documentType == 1)
                {
                    generalPurpose.SaveLastNumberDep(bv.axad(501813), bv.axad(1230920), code);
                }
                else
                {
                    generalPurpose.SaveLastNumberDep(bv.axad(501813), bv.axad(501809), code);
                }
            }
            return true;
        }

        /// <summary>
        /// Runs the code check only while a new record's code has not yet been accepted.
        /// </summary>
        private void TxtCode_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (isNewRecord && !isCodeAccepted)
            {
                CheckNewCode();
            }
        }

        /// <summary>
        /// In browse mode, any key other than Enter or Escape switches the record to edit mode and
        /// marks it dirty. In new or edit mode the handler does nothing.
        /// </summary>
        private void Field_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (isNewRecord || isEditMode)
            {
                return;
            }
            if (e.KeyChar == '\r' || e.KeyChar == '\x1B')
            {
                return;
            }
            BeginEditRecord();
            isDirty = true;
        }

        /// <summary>
        /// Delete starts an edit only in browse mode. Down and Enter move focus forward, and Up
        /// moves it back. In edit mode Delete falls through to those checks and has no effect.
        /// </summary>
        private void Field_KeyDown(object sender, KeyEventArgs e)
        {
            bool canStartEdit = !isNewRecord && !isEditMode;
            if (canStartEdit & e.KeyCode == Keys.Delete)
            {
                BeginEditRecord();
                isDirty = true;
                return;
            }
            if (e.KeyCode == Keys.Down | e.KeyCode == Keys.Return)
            {
                this.ProcessTabKey(true);
                return;
            }
            if (e.KeyCode == Keys.Up)
            {
                this.ProcessTabKey(false);
            }
        }

        private void TextField_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (isNewRecord || isEditMode)
            {
                return;
            }
            if (e.KeyChar == '\r' || e.KeyChar == '\x1B')
            {
                return;
            }
            BeginEditRecord();
            isDirty = true;
        }

        /// <summary>
        /// On Enter, SendKeys sends the keystroke returned by bv.axad(64415). Any key also marks
        /// the combo as touched.
        /// </summary>
        private void Combo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send(bv.axad(64415));
            }
            isComboTouched = true;
        }

        /// <summary>
        /// isComboTouched separates changes made by the user from changes made by data binding.
        /// LoadRecord clears the flag, so combo values set while loading a record do not put the
        /// form into edit mode.
        /// </summary>
        private void Combo_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool canStartEdit = !isNewRecord && !isEditMode;
            if (canStartEdit & isComboTouched)
            {
                BeginEditRecord();
                isDirty = true;
            }
        }

        /// <summary>
        /// Only changes made while the lookup has focus count as the user's. In browse mode such a
        /// change starts an edit. In any mode it moves the party binding to the matching row.
        /// </summary>
        private void LookUpParty_EditValueChanged(object sender, EventArgs e)
        {
            if (lookUpParty.EditorContainsFocus && !isNewRecord && !isEditMode)
            {
                BeginEditRecord();
            }
            if (lookUpParty.EditorContainsFocus)
            {
                this.BindingContext[partyView].Position = partyView.Find(lookUpParty.EditValue);
            }
        }

        private void LookUp_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            this.ProcessTabKey(true);
        }

        private void Combo_MouseDown(object sender, MouseEventArgs e)
        {
            isComboTouched = true;
        }

        /// <summary>
        /// Up and Down keys change the selected value, so in browse mode they start an edit and
        /// mark the record dirty. Enter only moves focus.
        /// </summary>
        private void ComboEdit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.ProcessTabKey(true);
            }
            else if (e.KeyCode == Keys.Down | e.KeyCode == Keys.Up)
            {
                if (!isNewRecord && !isEditMode)
                {
                    BeginEditRecord();
                    isDirty = true;
                }
            }
            isComboTouched = true;
        }

        private void Combo_Click(object sender, EventArgs e)
        {
            isComboTouched = true;
        }

        private void CheckBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.ProcessTabKey(true);
            }
            isCheckTouched = true;
        }

        private void CheckBox_MouseDown(object sender, MouseEventArgs e)
        {
            isCheckTouched = true;
        }

        /// <summary>
        /// A change made by the user marks the record dirty and recalculates the total in every
        /// mode, but starts an edit only in browse mode. The flag stays set until the next
        /// LoadRecord.
        /// </summary>
        private void CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            bool canStartEdit = !isNewRecord && !isEditMode;
            if (canStartEdit & isCheckTouched)
            {
                BeginEditRecord();
            }
            if (isCheckTouched)
            {
                isDirty = true;
                CalculateTotal();
            }
        }

        /// <summary>
        /// The focused checkbox is highlighted, and Leave sets it back to normalBackColor.
        /// </summary>
        private void CheckBox_Enter(object sender, EventArgs e)
        {
            CheckBox checkBox = (CheckBox)sender;
            checkBox.BackColor = Color.AntiqueWhite;
        }

        private void CheckBox_Leave(object sender, EventArgs e)
        {
            CheckBox checkBox = (CheckBox)sender;
            checkBox.BackColor = normalBackColor;
        }

        /// <summary>
        /// Fills unitList with the base unit and the other unit of the item on the current detail
        /// row. The filter is cleared first so Find searches every item. If the item is not found,
        /// both values stay empty strings and are still passed to SetComboBoxDataUN.
        /// </summary>
        private void LoadUnitOptions()
        {
            string baseUnit = "";
            string otherUnit = "";
            int position = this.BindingContext[detailView].Position;
            itemView.RowFilter = "";
            int index = itemView.Find(detailView[position][bv.axad(4542)].ToString().Trim());
            if (index != -1)
            {
                baseUnit = itemView[index][bv.axad(18387)].ToString().Trim();
                otherUnit = itemView[index][bv.axad(58779)].ToString().Trim();
            }
            unitList.Clear();
            FrmMain.SetComboBoxDataUN(baseUnit, unitList);
            FrmMain.SetComboBoxDataUN(otherUnit, unitList);
        }

        /// <summary>
        /// Returns the trimmed description for itemCode, or an empty string when the item is not
        /// found. As a side effect it sets currentItemCode to the item's stored code, or clears it.
        /// </summary>
        private string GetItemDescription(string itemCode)
        {
            itemView.RowFilter = "";
            int index = itemView.Find(itemCode);
            string description = "";
            currentItemCode = "";
            if (index != -1)
            {
                currentItemCode = itemView[index][bv.axad(4542)].ToString().Trim();
                description = itemView[index][bv.axad(4525)].ToString().Trim();
            }
            return description;
        }

        /// <summary>
        /// Sums the amount column of every detail row into totalAmount. A cell that cannot be cast
        /// to double, such as a null, counts as zero. For example, rows of 10.5, null and 4 give
        /// 14.5. The grid is then refreshed so it shows the new total.
        /// </summary>
        private void CalculateTotal()
        {
            this.totalAmount = 0d;
            for (int i = 0; i < detailView.Count; i++)
            {
                double amount = 0d;
                try
                {
                    amount = (double)detailView[i][bv.axad(18336)];
                }
                catch
                {
                }
                if (amount != 0d)
                {
                    totalAmount += amount;
                }
            }
            gridDetail.RefreshDataSource();
        }

        /// <summary>
        /// Fills the detail row at detailIndex from the item query for itemCode. The caller must
        /// set detailIndex first. If the query returns several rows, each one overwrites the row's
        /// values, and the last price read is kept. If it returns none, only the code is written
        /// and the price stays 0.
        /// </summary>
        private void FillItemDetails(string itemCode)
        {
            double price = 0d;
            detailView[detailIndex].Row[bv.axad(4542)] = itemCode;
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            cmdItem.Parameters[bv.axad(4542)].Value = itemCode;
            itemReader = cmdItem.ExecuteReader();
            while (itemReader.Read())
            {
                try
                {
                    // The description source depends on the settings: one column (plus an extra
                    // field) when pbIsNoPOSODesc is set; a choice between two columns by
                    // psLanguage when pbIsEngThai is set; otherwise the default column.
                    if (FrmMain.pbIsNoPOSODesc)
                    {
                        detailView[detailIndex].Row[bv.axad(4525)] = itemReader[bv.axad(4525)];
                        detailView[detailIndex].Row[bv.axad(17936)] = itemReader[bv.axad(59201)];
                    }
                    else if (FrmMain.pbIsEngThai)
                    {
                        if (FrmMain.psLanguage == bv.axad(4583))
                        {
                            detailView[detailIndex].Row[bv.axad(4525)] = itemReader[bv.axad(58531)];
                        }
                        else
                        {
                            detailView[detailIndex].Row[bv.axad(4525)] = itemReader[bv.axad(59208)];
                        }
                    }
                    else
                    {
                        detailView[detailIndex].Row[bv.axad(4525)] = itemReader[bv.axad(59208)];
                    }
                    detailView[detailIndex].Row[bv.axad(19815)] = itemReader[bv.axad(19815)];
                    detailView[detailIndex].Row[bv.axad(16602)] = 1;
                    detailView[detailIndex].Row[bv.axad(18322)] = 1;
                    // If no location is selected in the combo, the form-wide default location is
                    // used.
                    if (cboLocation.SelectedIndex == -1)
                    {
                        detailView[detailIndex].Row[bv.axad(18279)] = FrmMain.pszLocation;
                    }
                    else
                    {
                        detailView[detailIndex].Row[bv.axad(18279)] = cboLocation.SelectedValue.ToString();
                    }
                    detailView[detailIndex].Row[bv.axad(33108)] = itemReader[bv.axad(33108)];
                    // If the unit value cannot be read, the first entry of unitList is used, so
                    // LoadUnitOptions must have filled it.
                    try
                    {
                        detailView[detailIndex].Row[bv.axad(18387)] = itemReader[bv.axad(58779)].ToString();
                    }
                    catch
                    {
                        MiscTable unit = (MiscTable)unitList[0];
                        detailView[detailIndex].Row[bv.axad(18387)] = unit.Code;
                    }
                    // A price that cannot be parsed becomes 0. Missing flags become false. Any
                    // other error in a row shows a message, and the loop goes on to the next row.
                    try
                    {
                        price = double.Parse(itemReader[bv.axad(85014)].ToString());
                    }
                    catch
                    {
                        price = 0d;
                    }
                    try
                    {
                        detailView[detailIndex].Row[bv.axad(53722)] = (bool)itemReader[bv.axad(53722)];
                    }
                    catch
                    {
                        detailView[detailIndex].Row[bv.axad(53722)] = false;
                    }
                    try
                    {
                        detailView[detailIndex].Row[bv.axad(53514)] = (bool)itemReader[bv.axad(53514)];
                    }
                    catch
                    {
                        detailView[detailIndex].Row[bv.axad(53514)] = false;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
            }
            itemReader.Close();
            // The price goes into two columns. The column set next gets a value that depends on
            // documentType. EndEdit then commits the row before the grid is refreshed.
            detailView[detailIndex].Row[bv.axad(84158)] = price;
            detailView[detailIndex].Row[bv.axad(18336)] = price;
            if (documentType == 1)
            {
                detailView[detailIndex].Row[bv.axad(113808)] = bv.axad(71447);
            }
            else
            {
                detailView[detailIndex].Row[bv.axad(113808)] = bv.axad(85031);
            }
            detailView[detailIndex].EndEdit();
            FrmMain.ConnectionStd.Close();
            gridDetail.RefreshDataSource();
            currentItemCode = itemCode;
        }

        /// <summary>
        /// Selects the report this form last used for the current documentType. FindString matches
        /// by prefix. If nothing matches, or no report is stored, the first report is selected. If
        /// the list is empty, the method does nothing.
        /// </summary>
        private void SelectLastReport()
        {
            if (cboReport.Items.Count <= 0)
            {
                return;
            }
            string reportName;
            if (documentType == 1)
            {
                reportName = generalPurpose.GetLastReport(this.Text + bv.axad(64401));
            }
            else
            {
                reportName = generalPurpose.GetLastReport(this.Text + bv.axad(64404));
            }
            cboReport.SelectedIndex = cboReport.FindString(reportName);
            if (cboReport.SelectedIndex == -1)
            {
                cboReport.SelectedIndex = 0;
            }
        }
    }
}
