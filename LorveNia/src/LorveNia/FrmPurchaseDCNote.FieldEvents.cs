/*
 * Handles field-level events for a purchase document form: the header row is in dsDocument and the
 * line items are in dsData. Key presses, combo selections and check box clicks made while browsing
 * call StartEditing and set IsDataChange. Touched flags make sure that changes made by code do not
 * count as edits. Leaving the document number either reserves a new number or suggests the next
 * one, and a lookup change copies supplier fields into the header. SumCalculate recomputes line
 * discounts, taxes and the total labels, while ResetForm, QuerySaveData and the closing handler
 * reset the shared flags and save grid layouts.
 */
#region Using
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Grid;
#endregion

namespace LorveNia
{
    public partial class FrmPurchaseDCNote : MDIForm
    {
        #region ResetForm
        /// <summary>
        /// Returns the form to browse mode by emptying both datasets, clearing the text fields and
        /// resetting every edit flag. IsFormReady is set only at the end, so ChangeData does
        /// nothing while the reset is in progress.
        /// </summary>
        private void ResetForm()
        {
            IsDataChange = false;
            IsComboTouched = false;
            cboDocNo.Select();
            // The detail grid is detached while its rows are removed and is bound to dsData again
            // after the clear.
            gridControlDetail.DataSource = null;
            // A failure to clear a table is swallowed, so the rest of the reset still runs.
            try { dsDocument.Table.Clear(); }
            catch { }
            try { dsData.Table.Clear(); }
            catch { }
            EnableControls(false);
            // IsComboTouched was already cleared above, so the combo index reset done in
            // TextBoxClear is not treated as a user edit.
            this.TextBoxClear();
            cboDocNo.Select();
            gridControlDetail.DataSource = dsData;
            IsAddNew = false;
            IsEdit = false;
            IsDataChange = false;
            IsQuerySave = true;
            IsComboTouched = false;
            IsDocNoChanged = false;
            IsOtherComboTouched = false;
            IsCheckBoxClicked = false;

            IsFormReady = true;

            this.RefreshFormState();
            FormStateChange(defaultToolbarText);
        }
        #endregion

        #region Private Method

        #region QuerySaveData
        /// <summary>
        /// Prompts only when IsDataChange is set and dsData has at least one line. With no lines,
        /// header-only changes are dropped without a prompt. If changes exist but the form is
        /// neither adding nor editing, the form is simply reset.
        /// </summary>
        private void QuerySaveData()
        {
            if (IsDataChange && this.BindingContext[dsData].Count != 0)
            {
                if (IsAddNew || IsEdit)
                {
                    // Any answer other than No goes on to CheckThenSaveChange.
                    rDialogResult = cGenPur.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_save_changes);
                    if (rDialogResult == DialogResult.No)
                    {
                        // ResetForm sets IsQuerySave back to true. The unconditional assignment
                        // after this branch then leaves it false again.
                        IsQuerySave = false;
                        ResetForm();
                    }
                    else
                        CheckThenSaveChange();
                }
                else
                    ResetForm();
            }

            // This runs on every path, including after ResetForm. The Leave handler of the
            // document number therefore will not prompt again until something sets IsQuerySave to
            // true.
            IsQuerySave = false;
            IsFormReady = true;
        }
        #endregion
        
        #region FormStateChange
        /// <summary>
        /// Passes the toolbar state to cGenPur.RefreshColor with an empty third argument.
        /// </summary>
        private void FormStateChange(LorveNiaEnum.RefreshToolbarText rToolBarText)
        {
            cGenPur.RefreshColor(this, rToolBarText, "");
        }
        #endregion

        #region FormLostFocus Method
        /// <summary>
        /// Assigns a different colour and then the original one, so the parent ends with the colour
        /// it started with. Only the two property changes happen in between.
        /// </summary>
        private void FormLostFocus()
        {
            Color col = this.ParentForm.BackColor;
            this.ParentForm.BackColor = Color.AliceBlue;
            this.ParentForm.BackColor = col;
        }
        #endregion

        #region FormClosing Method
        /// <summary>
        /// The order matters. Sizes and grid layouts are saved before anything else. The first tab
        /// is then selected, and QuerySaveData asks about saving before the flags are cleared.
        /// Finally FrmMain is told which menu and toolbar to refresh, and the form is disposed.
        /// </summary>
        private void FrmPurchaseDCNote_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            cGenPur.SaveFormState(this, iFormWidth, iFormHeight);
            LayoutRestore(true);
            // When another tab was showing, this raises tabControl1_SelectedIndexChanged, which
            // recalculates the totals in add or edit mode before the save prompt.
            tabControl1.SelectedIndex = 0;
            QuerySaveData();
            IsAddNew = false;
            IsEdit = false;
            IsDataChange = false;
            // These static fields on FrmMain are read elsewhere to rebuild the main menu and
            // toolbar after this form goes away.
            FrmMain.pbMenu = true;
            FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionPurchaseDC;
            FrmMain.pTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAll;
            FormLostFocus();
            base.Dispose();
        }
        #endregion
      
        #region Layout Method
        /// <summary>
        /// With true, writes all four grid layouts to the registry and returns. With false, first
        /// copies the current document and data grid layouts into memory streams, then loads all
        /// four layouts from the registry. Each registry key is a prefix string plus this.Text plus
        /// the grid name, so a different form caption reads and writes different keys.
        /// </summary>
        private void LayoutRestore(bool saveToRegistry)
        {
            if (saveToRegistry)
            {
                gridViewDocument.SaveLayoutToRegistry(StringTable.Get(36935) + this.Text + gridViewDocument.Name);
                gridViewData.SaveLayoutToRegistry(StringTable.Get(36935) + this.Text + gridViewData.Name);
                gridViewDetail.SaveLayoutToRegistry(StringTable.Get(36935) + this.Text + gridViewDetail.Name);
                gridViewSummary.SaveLayoutToRegistry(StringTable.Get(36935) + this.Text + gridViewSummary.Name);
                return;
            }

            // The stream is rewound before writing so the snapshot starts at offset zero. It is
            // rewound again afterwards so that LayoutSubMenu_Click reads it from the beginning.
            msDocumentLayout.Seek(0, System.IO.SeekOrigin.Begin);
            gridViewDocument.SaveLayoutToStream(msDocumentLayout);
            msDocumentLayout.Seek(0, System.IO.SeekOrigin.Begin);

            msDataLayout.Seek(0, System.IO.SeekOrigin.Begin);
            gridViewData.SaveLayoutToStream(msDataLayout);
            msDataLayout.Seek(0, System.IO.SeekOrigin.Begin);

            gridViewDocument.RestoreLayoutFromRegistry(StringTable.Get(36935) + this.Text + gridViewDocument.Name);
            gridViewData.RestoreLayoutFromRegistry(StringTable.Get(36935) + this.Text + gridViewData.Name);
            gridViewDetail.RestoreLayoutFromRegistry(StringTable.Get(36935) + this.Text + gridViewDetail.Name);
            gridViewSummary.RestoreLayoutFromRegistry(StringTable.Get(36935) + this.Text + gridViewSummary.Name);
        }

        /// <summary>
        /// Goes back to the layouts captured in the memory streams before the registry load. This
        /// covers only the document and data grids; the detail and summary grids keep what was
        /// loaded.
        /// </summary>
        private void LayoutSubMenu_Click(object sender, EventArgs e)
        {
            msDocumentLayout.Seek(0, System.IO.SeekOrigin.Begin);
            gridViewDocument.RestoreLayoutFromStream(msDocumentLayout);
            msDocumentLayout.Seek(0, System.IO.SeekOrigin.Begin);

            msDataLayout.Seek(0, System.IO.SeekOrigin.Begin);
            gridViewData.RestoreLayoutFromStream(msDataLayout);
            msDataLayout.Seek(0, System.IO.SeekOrigin.Begin);
        }

        /// <summary>
        /// On the group row menu, disables the items at positions 3 and 4. This depends on the
        /// order of the grid's built-in menu items.
        /// </summary>
        private void gridView_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            if (e.MenuType == GridMenuType.Group)
            {
                GridViewMenu menu = e.Menu;
                menu.Items[3].Enabled = false;
                menu.Items[4].Enabled = false;
            }
        }
        #endregion

        #region gridView_GroupPanelMenuShowing
        /// <summary>
        /// Acts only on the group panel menu (GridMenuType.User). It appends an item that runs
        /// LayoutSubMenu_Click, with the menu itself kept in Tag.
        /// </summary>
        private void gridView_GroupPanelMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            if (e.MenuType != GridMenuType.User) return;
            GridViewGroupPanelMenu gridViewGroupPanelMenu = e.Menu as GridViewGroupPanelMenu;

            DXMenuItem subItem = new DXMenuItem(StringTable.Get(36967), new EventHandler(LayoutSubMenu_Click));
            subItem.Tag = e.Menu;
            gridViewGroupPanelMenu.Items.Add(subItem);
        }
        #endregion
        #endregion

        #region Event Handler

        #region tabControl1_SelectedIndexChanged
        /// <summary>
        /// Clears every touched flag first, so a combo or check box change that a tab switch causes
        /// is not taken as a user edit. An index outside 0 to 2 leaves the toolbar unchanged but
        /// still updates the status bar.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            IsComboTouched = false;
            IsDocNoChanged = false;
            IsOtherComboTouched = false;
            IsCheckBoxClicked = false;
            switch (tabControl1.SelectedIndex)
            {
                case 0:
                    // The first tab recalculates totals only while adding or editing, so lines
                    // changed on other tabs show up in the labels.
                    if (IsAddNew | IsEdit)
                    {
                        FormStateChange(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
                        SumCalculate();
                    }
                    else
                        FormStateChange(defaultToolbarText);
                    break;
                case 1:
                    FormStateChange(LorveNiaEnum.RefreshToolbarText.DisableAll);
                    RefreshFormState();
                    break;
                case 2:
                    FormStateChange(LorveNiaEnum.RefreshToolbarText.PrintOnlyAndExcel);
                    break;
            }
            UpdateStatusBar();
        }
        #endregion

        #region UpdateStatusBar
        /// <summary>
        /// Only the third tab shows a record count, taken from dvPrint and formatted with
        /// FrmMain.pszNumberF. Tabs 0 and 1 blank the label, and any other index leaves it as it
        /// was.
        /// </summary>
        private void UpdateStatusBar()
        {
            switch (tabControl1.SelectedIndex)
            {
                case 0:
                    FrmMain.toolStripStatusLabel2.Text = "";
                    break;
                case 1:
                    FrmMain.toolStripStatusLabel2.Text = "";
                    break;
                case 2:
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + StringTable.Get(4589) + dvPrint.Count.ToString(FrmMain.pszNumberF);
                    break;
            }
        }
        #endregion

        #region TextBoxClear
        /// <summary>
        /// Zero is formatted with the same format string that SumCalculate uses, so cleared labels
        /// look like computed ones. An index of -1 leaves cboType with no selection.
        /// </summary>
        private void TextBoxClear()
        {
            int zero = 0;
            lblTaxAmount.Text = zero.ToString(StringTable.Get(18363));
            lblDiscountAmount.Text = zero.ToString(StringTable.Get(18363));
            lblSubTotal.Text = zero.ToString(StringTable.Get(18363));
            lblNetAmount.Text = zero.ToString(StringTable.Get(18363));
            tbxRemark.Text = "";
            tbxRefNo.Text = "";
            cboType.SelectedIndex = -1;
        }
        #endregion

        #region GridViewDocFocusRowChanged
        /// <summary>
        /// Returns at once when there are no document rows. IsDataChange is saved and restored
        /// around the work, so flags set while lookup values and check boxes are filled in are
        /// replaced by the value held before the call.
        /// </summary>
        private void GridViewDocFocusRowChanged()
        {
            if (dsDocument.Count == 0)
                return;

            bool dataChanged = IsDataChange;
            IsDataChange = false;
            // Position -1 means no lookup row is current. In that case, or when not adding or
            // editing, nothing is copied, but the totals are still recalculated.
            int iRow = this.BindingContext[dsLookup].Position;

            if (iRow != -1 && (IsAddNew | IsEdit))
            {
                drvCurrent = (DataRowView)this.BindingContext[dsDocument].Current;
                drvCurrent[StringTable.Get(18157)] = dsLookup[iRow][StringTable.Get(18157)];
                drvCurrent[StringTable.Get(20148)] = dsLookup[iRow][StringTable.Get(20148)];
                drvCurrent[StringTable.Get(20099)] = dsLookup[iRow][StringTable.Get(20099)];
                drvCurrent[StringTable.Get(16512)] = dsLookup[iRow][StringTable.Get(16512)];
                drvCurrent[StringTable.Get(20122)] = dsLookup[iRow][StringTable.Get(20122)];
                drvCurrent[StringTable.Get(20221)] = dsLookup[iRow][StringTable.Get(20221)];
                drvCurrent[StringTable.Get(64495)] = dsLookup[iRow][StringTable.Get(64495)];
                drvCurrent[StringTable.Get(97968)] = dsLookup[iRow][StringTable.Get(19628)];

                // The tax rate is copied only if the supplier's tax code is found in dsTax;
                // otherwise the document keeps its current rate, as it does for an empty code.
                int iTax = dsTax.Find(dsLookup[iRow][StringTable.Get(64448)].ToString());
                if (iTax != -1)
                    drvCurrent[StringTable.Get(17250)] = dsTax[iTax][StringTable.Get(17250)];

                // The check boxes are set from the lookup row so that SumCalculate below uses the
                // supplier's settings.
                tbxContactName.Text = dsLookup[iRow][StringTable.Get(20221)].ToString().Trim();
                chkTaxFirst.Checked = (bool)dsLookup[iRow][StringTable.Get(64495)];
                checkBox1.Checked = (bool)dsLookup[iRow][StringTable.Get(16780)];
            }

            // Runs on every path past the empty check, so the labels follow the current lines even
            // when no lookup value was copied.
            SumCalculate();
            IsDataChange = dataChanged;
        }
        #endregion

        private void NoAction(object sender, System.EventArgs e)
        {
        }

        #region ChangeData
        /// <summary>
        /// IsFormReady keeps lookup position changes made during loading or ResetForm from
        /// overwriting header fields.
        /// </summary>
        private void ChangeData(object sender, System.EventArgs e)
        {
            if (IsFormReady)
                GridViewDocFocusRowChanged();
        }
        #endregion

        #region EnterKeyPress Event
        /// <summary>
        /// Enter moves focus to the next control. Once a temporary number has been reserved for a
        /// new document, every other key is rejected with a message and marked handled, so the
        /// reserved number cannot be typed over.
        /// </summary>
        private void KeyboardforTbxDocumentNo(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                this.ProcessTabKey(true);
                return;
            }

            if (IsAddNew && !string.IsNullOrEmpty(sTemporaryNo))
            {
                cGenPur.SendMessageBox(LorveNiaEnum.ErrorMessage.Can_not_change);
                e.Handled = true;
            }
        }
        #endregion

        #region DocumentNo_Leave
        /// <summary>
        /// Prompts to save only in add or edit mode, while IsQuerySave is still true, and after the
        /// number was changed. WinForms raises Leave before Validating, so this still sees
        /// IsDocNoChanged before tbxDocumentNoValidating clears it.
        /// </summary>
        private void KeyboardforTbxDocumentNo_Leave(object sender, System.EventArgs e)
        {
            if ((IsEdit | IsAddNew) & IsQuerySave & IsDocNoChanged)
                QuerySaveData();
        }
        #endregion

        #region SearchValidateDocNo Method
        /// <summary>
        /// An empty number is refused and focus returns to the combo. A number unknown to
        /// CheckExisting(2, …) is reserved once: it is stored in sTemporaryNo and written into the
        /// current header row, and the last number is saved per department or per location. A
        /// number that already exists produces a message, the next suggestion from
        /// cGenPur.AddNumber, and a cleared sTemporaryNo, so the next validation can reserve again.
        /// </summary>
        private void SearchValidateDocNo()
        {
            string targetDoc = cboDocNo.Text.Trim();
            if (string.IsNullOrEmpty(targetDoc))
            {
                cGenPur.SendMessageBox(LorveNiaEnum.ErrorMessage.Document_No);
                cboDocNo.Select();
                return;
            }

            if (!cGenPur.CheckExisting(2, targetDoc))
            {
                // A number is already reserved for this document, so nothing is written or saved a
                // second time.
                if (!string.IsNullOrEmpty(sTemporaryNo))
                    return;

                sTemporaryNo = targetDoc;
                int iRow = this.BindingContext[dsDocument].Position;
                dsDocument[iRow][StringTable.Get(40268)] = targetDoc;
                dsDocument[iRow][StringTable.Get(16814)] = FrmMain.pbTaxOnTotal;
                dsDocument[iRow][StringTable.Get(18157)] = "";
                // EndEdit commits the three values to the row before the last number is saved.
                dsDocument[iRow].EndEdit();

                if (FrmMain.pbDepartmentNo)
                    cGenPur.SaveLastNumberDep(FrmMain.pszDepartmentNo, StringTable.Get(30124), targetDoc);
                else cGenPur.SaveLastNumberLo(5, targetDoc);
                // Setting this makes tbxDocumentNoValidating stop calling this method for the rest
                // of the addition.
                isSaveLastNumberCalled = true;
                return;
            }

            cGenPur.SendMessageBox(LorveNiaEnum.ErrorMessage.Existing_Code);
            cboDocNo.Select();
            sNextDocNo = cGenPur.AddNumber(sNextDocNo);//Suggest Number for document NO
            // The suggestion goes into the new row at iNewRowIndex, and the position moves there
            // so the combo shows it.
            dsDocument[iNewRowIndex][StringTable.Get(40268)] = sNextDocNo;// show suggested code number 
            this.BindingContext[dsDocument].Position = iNewRowIndex;
            sTemporaryNo = string.Empty;
        }
        #endregion

        #region SearchValidateDocNoRe Method
        /// <summary>
        /// Returns false and drops any reservation when the number already exists. Otherwise it
        /// reserves the number if none is held yet and returns true. Unlike SearchValidateDocNo, it
        /// does not check for an empty number, does not set the other header columns or
        /// isSaveLastNumberCalled, and does not suggest a next number.
        /// </summary>
        private bool SearchValidateDocNoRe()
        {
            string targetDoc = cboDocNo.Text.Trim();
            if (cGenPur.CheckExisting(2, targetDoc))
            {
                cGenPur.SendMessageBox(LorveNiaEnum.ErrorMessage.Existing_Code);
                cboDocNo.Select();
                sTemporaryNo = string.Empty;
                return false;
            }

            if (string.IsNullOrEmpty(sTemporaryNo))
            {
                sTemporaryNo = targetDoc;
                int iRow = this.BindingContext[dsDocument].Position;
                dsDocument[iRow][StringTable.Get(40268)] = targetDoc;
                dsDocument[iRow].EndEdit();
                if (FrmMain.pbDepartmentNo)
                    cGenPur.SaveLastNumberDep(FrmMain.pszDepartmentNo, StringTable.Get(30124), targetDoc);
                else cGenPur.SaveLastNumberLo(5, targetDoc);
            }
            return true;
        }
        #endregion

        #region tbxDocumentNoValidating
        /// <summary>
        /// Validates only when adding and before a last number has been saved. IsDocNoChanged is
        /// cleared in every case.
        /// </summary>
        private void tbxDocumentNoValidating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (IsAddNew && !isSaveLastNumberCalled)
                SearchValidateDocNo();
            IsDocNoChanged = false;
        }
        #endregion

        #region TextboxValidating
        /// <summary>
        /// Acts only in add or edit mode. Text that does not parse as a decimal under the current
        /// culture is left as typed; text that parses is rewritten with the shared number format.
        /// </summary>
        private void TextboxNumberValidating(object sender, System.EventArgs e)
        {
            if (!IsAddNew && !IsEdit)
                return;
            TextBox oTextbox = (TextBox)sender;
            decimal decNum;
            if (!decimal.TryParse(oTextbox.Text, out decNum))
                return;
            oTextbox.Text = decNum.ToString(StringTable.Get(18363));
        }
        #endregion

        #region AmountValidated
        /// <summary>
        /// Reads the amount only when KeyboardAmount has flagged a key since the last validation,
        /// and clears that flag. Text that does not parse keeps the previous amountValue.
        /// </summary>
        private void AmountValidated(object sender, System.EventArgs e)
        {
            if ((IsAddNew || IsEdit) & IsAmountTyped)
            {
                IsAmountTyped = false;
                TextBox oTextbox = (TextBox)sender;
                double parsedAmount;
                if (double.TryParse(oTextbox.Text, out parsedAmount))
                    amountValue = parsedAmount;
            }
        }
        #endregion

        #region KeyboardAmount
        /// <summary>
        /// While browsing, any key other than Enter (13) or Escape (27) switches the form into
        /// editing. The typed flag is then set for every key except Enter, including Escape and
        /// keys pressed while browsing.
        /// </summary>
        private void KeyboardAmount(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (!IsAddNew && !IsEdit)
            {
                if (e.KeyChar != 13 && e.KeyChar != 27)
                {
                    StartEditing();
                    IsDataChange = true;
                }
            }

            if (e.KeyChar != '\r')
                IsAmountTyped = true;
        }
        #endregion

        #region KeyboardDescription
        /// <summary>
        /// Already adding or editing means no state change is needed. While browsing, Enter and
        /// Escape are ignored, and any other character starts editing and marks the data changed.
        /// </summary>
        private void KeyboardDescription(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (IsAddNew || IsEdit) return;

            if (e.KeyChar == '\r' || e.KeyChar == 27) return;
            StartEditing();
            IsDataChange = true;
        }
        #endregion

        #region KeyboardGeneral
        /// <summary>
        /// Keys typed while already adding or editing do not touch IsDataChange here.
        /// </summary>
        private void KeyboardGeneral(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (IsAddNew || IsEdit) return;

            if (e.KeyChar == '\r' || e.KeyChar == 27) return;
            StartEditing();
            IsDataChange = true;
        }
        #endregion

        #region KeyboardDescriptionKeyDown
        /// <summary>
        /// Delete raises no KeyPress, so it is handled here as an edit trigger while browsing. Down
        /// and Return move focus forward, and Up moves it back.
        /// </summary>
        private void KeyboardDescriptionKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            bool canStartEditing = !IsAddNew && !IsEdit;
            if (canStartEditing & e.KeyCode == Keys.Delete)
            {
                StartEditing();
                IsDataChange = true;
                return;
            }

            if (e.KeyCode == Keys.Down | e.KeyCode == Keys.Return) { this.ProcessTabKey(true); return; }
            if (e.KeyCode == Keys.Up) this.ProcessTabKey(false);
        }
        #endregion

        #region KeyboardRefNo
        /// <summary>
        /// Follows the same rule as KeyboardGeneral for the reference number field.
        /// </summary>
        private void KeyboardRefNo(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (IsAddNew || IsEdit) return;

            if (e.KeyChar == '\r' || e.KeyChar == 27) return;
            StartEditing();
            IsDataChange = true;
        }
        #endregion

        #region Combo Events
        /// <summary>
        /// On Enter, sends the key sequence from StringTable.Get(64415) through SendKeys. Any key
        /// marks the combo as touched, so the next SelectedIndexChanged counts as a user change.
        /// </summary>
        private void Combo_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                SendKeys.Send(StringTable.Get(64415));
            IsComboTouched = true;
        }

        /// <summary>
        /// The touched check keeps selection changes made by code, such as the -1 set in
        /// TextBoxClear, from starting an edit.
        /// </summary>
        private void Combo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!IsAddNew && !IsEdit && IsComboTouched)
            {
                StartEditing();
                IsDataChange = true;
            }
        }

        /// <summary>
        /// A separate flag for a second group of combos, so touching one group does not make a
        /// change in the other count as an edit.
        /// </summary>
        private void OtherCombo_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                SendKeys.Send(StringTable.Get(64415));
            IsOtherComboTouched = true;
        }

        private void OtherCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!IsAddNew && !IsEdit && IsOtherComboTouched)
            {
                StartEditing();
                IsDataChange = true;
            }
        }

        private void OtherCombo_MouseDown(object sender, MouseEventArgs e)
        {
            IsOtherComboTouched = true;
        }

        private void Combo_MouseDown(object sender, MouseEventArgs e)
        {
            IsComboTouched = true;
        }
        #endregion

        #region KeyDown Method
        /// <summary>
        /// Enter moves focus forward. Up and Down can change a combo's selection, so while browsing
        /// they start editing. The combo is marked touched whatever the key.
        /// </summary>
        private void Control_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                this.ProcessTabKey(true);
            else if (e.KeyCode == Keys.Down | e.KeyCode == Keys.Up)
            {
                if (!IsAddNew && !IsEdit)
                {
                    StartEditing();
                    IsDataChange = true;
                }
            }
            IsComboTouched = true;
        }
        #endregion

        #region checkBox Events
        /// <summary>
        /// Enter moves focus forward. Any key marks the check box as user-touched for
        /// checkBoxClicked.
        /// </summary>
        private void checkBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                this.ProcessTabKey(true);
            IsCheckBoxClicked = true;
        }

        private void checkBox_MouseDown(object sender, MouseEventArgs e)
        {
            IsCheckBoxClicked = true;
        }

        /// <summary>
        /// Starts editing only for a user-touched change made while browsing. IsDataChange is set
        /// on every call, and the totals are recalculated only when touched. IsCheckBoxClicked is
        /// not cleared here; it stays true until a tab change or ResetForm.
        /// </summary>
        private void checkBoxClicked(object sender, EventArgs e)
        {
            bool canStartEditing = !IsAddNew && !IsEdit;
            if (canStartEditing & IsCheckBoxClicked)
                StartEditing();
            IsDataChange = true;
            if (IsCheckBoxClicked)
                SumCalculate();
        }
        #endregion

        #region CheckBoxEnter
        /// <summary>
        /// Highlights the check box that has focus; CheckBoxLeave restores cDefaultBackColor.
        /// </summary>
        private void CheckBoxEnter(object sender, EventArgs e)
        {
            CheckBox checkBox = (CheckBox)sender;
            checkBox.BackColor = Color.AntiqueWhite;
        }
        #endregion

        #region CheckBoxLeave
        private void CheckBoxLeave(object sender, System.EventArgs e)
        {
            CheckBox checkBoxLeave = (CheckBox)sender;
            checkBoxLeave.BackColor = cDefaultBackColor;
        }
        #endregion
        #endregion

        #region SumCalculate
        /// <summary>
        /// Rebuilds the discount, tax and net totals from every line in dsData. In add or edit mode
        /// it also writes each line's computed discount and tax back to the row. Values are rounded
        /// to FrmMain.piDecimal places with FrmMain.pMRound through decimal, and the results are
        /// shown in the labels.
        /// </summary>
        private void SumCalculate()
        {
            dTotalAmount = 0;
            dTotalDiscount = 0;
            dTotalTax = 0;

            for (int iRow = 0; iRow < dsData.Count; iRow++)
            {
                double amount = 0;
                double discount = 0;
                double discountAmt = 0;
                double taxAmt = 0;
                double taxRate = 0;
                double baseAmount;
                // A value that is DBNull or not stored as a double fails the cast and counts as 0.
                try { amount = (double)dsData[iRow][StringTable.Get(18336)]; }
                catch { }
                try { discount = (double)dsData[iRow][StringTable.Get(16512)]; }
                catch { }
                try { taxRate = (double)dsData[iRow][StringTable.Get(17250)]; }
                catch { }

                // Lines with a zero amount are skipped entirely, so their stored discount and tax
                // are not rewritten.
                if (amount == 0)
                    continue;

                dTotalAmount += amount;
                // Tax is computed before the discount. With checkBox1 checked, tax is added on top
                // and the discount percent applies to amount plus tax. Example: 100 at 10% tax
                // with 5% discount gives tax 10, base 110 and discount 5.5.
                if (chkTaxFirst.Checked)
                {
                    if (taxRate != 0)
                    {
                        if (checkBox1.Checked)
                            taxAmt = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(amount * taxRate / 100), FrmMain.piDecimal, FrmMain.pMRound));
                        else
                            taxAmt = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(amount - amount / (1 + taxRate / 100)), FrmMain.piDecimal, FrmMain.pMRound));
                    }
                    dTotalTax += taxAmt;

                    if (checkBox1.Checked)
                        baseAmount = amount + taxAmt;
                    else
                        baseAmount = amount;

                    // A nonzero percent is turned into an amount. Otherwise the line's stored
                    // discount amount is used as entered.
                    if (discount != 0)
                        discountAmt = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(baseAmount * discount / 100), FrmMain.piDecimal, FrmMain.pMRound));
                    else
                        try { discountAmt = (double)dsData[iRow][StringTable.Get(16555)]; }
                        catch { }
                    dTotalDiscount += discountAmt;

                    if (IsAddNew || IsEdit)
                    {
                        if (discount != 0)
                            dsData[iRow][StringTable.Get(16555)] = discountAmt;
                        dsData[iRow][StringTable.Get(17172)] = taxAmt;
                        dsData[iRow].EndEdit();
                    }
                }
                else
                {
                    // The discount comes first, and tax is then computed on the amount after
                    // discount. Example with checkBox1 checked: 200 with 10% discount and 5% tax
                    // gives discount 20 and tax (200-20)×5/100 = 9.
                    if (discount != 0)
                        discountAmt = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(amount * discount / 100), FrmMain.piDecimal, FrmMain.pMRound));
                    else
                        try { discountAmt = (double)dsData[iRow][StringTable.Get(16555)]; }
                        catch { }
                    dTotalDiscount += discountAmt;

                    if (taxRate != 0)
                    {
                        if (checkBox1.Checked)
                            taxAmt = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal((amount - discountAmt) * taxRate / 100), FrmMain.piDecimal, FrmMain.pMRound));
                        else
                        {
                            baseAmount = amount - discountAmt;
                            taxAmt = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(baseAmount - baseAmount / (1 + taxRate / 100)), FrmMain.piDecimal, FrmMain.pMRound));
                        }
                    }
                    dTotalTax += taxAmt;

                    if (IsAddNew || IsEdit)
                    {
                        if (discount != 0)
                            dsData[iRow][StringTable.Get(16555)] = discountAmt;
                        dsData[iRow][StringTable.Get(17172)] = taxAmt;
                        dsData[iRow].EndEdit();
                    }
                }
            }

            // Replaces the summed line taxes with a single tax on the discounted total, using the
            // header row's rate. The per-line tax values already written back stay unchanged.
            if (chkTaxOnTotal.Checked)
            {
                double totalTaxRate = 0;
                try { totalTaxRate = (double)dsDocument[this.BindingContext[dsDocument].Position][StringTable.Get(17250)]; }
                catch { }
                if (checkBox1.Checked)
                    dTotalTax = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal((dTotalAmount - dTotalDiscount) * totalTaxRate / 100), FrmMain.piDecimal, FrmMain.pMRound));
                else
                {
                    double netAmount = dTotalAmount - dTotalDiscount;
                    dTotalTax = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(netAmount - netAmount / (1 + totalTaxRate / 100)), FrmMain.piDecimal, FrmMain.pMRound));
                }
            }

            lblTaxAmount.Text = dTotalTax.ToString(StringTable.Get(18363));

            // dTotalAmount is overwritten with the net. With tax added on top, the earlier example
            // gives 100 - 5.5 + 10 = 104.5; with tax included, it gives only amount minus
            // discount.
            if (checkBox1.Checked)
                dTotalAmount = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(dTotalAmount - dTotalDiscount + dTotalTax), FrmMain.piDecimal, FrmMain.pMRound));
            else
                dTotalAmount = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(dTotalAmount - dTotalDiscount), FrmMain.piDecimal, FrmMain.pMRound));

            lblDiscountAmount.Text = dTotalDiscount.ToString(StringTable.Get(18363));
            lblNetAmount.Text = dTotalAmount.ToString(StringTable.Get(18363));
            // Refreshes both grids so the discount and tax values written back appear.
            gridControlDetail.RefreshDataSource();
            gridControlSummary.RefreshDataSource();
        }
        #endregion
    }
}
