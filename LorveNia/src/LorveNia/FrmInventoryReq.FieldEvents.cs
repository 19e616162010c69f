/*
 * Handles field events and helpers for an inventory requisition form. Flags such as acww, acwu,
 * acwv and acxg track edit state; they decide when to ask about saving, which toolbar state to
 * show, and whether control changes count as user edits. Header and detail rows are loaded through
 * ADO commands on the shared FrmMain.ConnectionStd, which is opened when closed and closed again
 * afterwards. Layouts of five grid views are saved to and restored from the registry, and the
 * layouts of adbc and adbb are also kept in the streams ms and msR so a group-panel menu item can
 * put them back. Document numbers are checked for duplicates, written into the current header row,
 * and saved as the last used number, keyed by _intSelectedTab and optionally by department.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Grid;

namespace LorveNia
{
    public partial class FrmInventoryReq : MDIForm
    {
        #region "Functions"
        /// <summary>
        /// Only acts when acxg is set and acwn has rows. If acww or acwu is set, it asks about
        /// saving: any answer other than No goes to SaveRecordUpdate, while No clears acxb and
        /// calls SaveRecordNew. With neither flag set it calls SaveRecordNew directly.
        /// </summary>
        private void NewRecord()
        {
            if (acxg)
            {
                if (this.BindingContext[acwn].Count != 0)
                {
                    if (acww | acwu)
                    {
                        // The answer is kept in acyk, and any result other than No, not only Yes,
                        // leads to the update path.
                        this.acyk = acwr.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_save_changes);
                        if (this.acyk != DialogResult.No)
                        {
                            SaveRecordUpdate();
                        }
                        else
                        {
                            acxb = false;
                            SaveRecordNew();
                        }
                    }
                    else
                    {
                        SaveRecordNew();
                    }
                }
            }
            // These run even when nothing was saved. Setting acxd lets
            // poDocumentBs1_CurrentChanged reload header data on the next position change.
            acxb = false;
            acxd = true;
        }

        /// <summary>
        /// Passes pModuleRefresh to acwr.RefreshColor. A non-empty third argument is used only when
        /// entry 0 of aczi is selected; every other index passes an empty string.
        /// </summary>
        private void RefreshToolbar(LorveNiaEnum.RefreshToolbarText pModuleRefresh)
        {
            if (aczi.SelectedIndex == 0)
            {
                acwr.RefreshColor(this, pModuleRefresh, bv.axad(17597));
            }
            else
            {
                acwr.RefreshColor(this, pModuleRefresh, "");
            }
        }

        private void ChangeBackColor()
        {
            // The parent's colour is read first so it can be put back. Assigning a different
            // colour and then the old one raises two BackColor changes on the parent but leaves
            // its colour as it was. This needs a parent form: if ParentForm is null, the read
            // throws.
            System.Drawing.Color RestoreBackColor;
            RestoreBackColor = this.ParentForm.BackColor;
            this.ParentForm.BackColor = System.Drawing.Color.AliceBlue;
            this.ParentForm.BackColor = RestoreBackColor;
        }

        /// <summary>
        /// Steps in order: save the form and grid sizes, save the view layouts to the registry, and
        /// let NewRecord offer to save pending edits while the bindings still exist. It then tells
        /// FrmMain which menu refresh to apply (a _intSelectedTab of 1 picks FunctionProductsReq1,
        /// any other value picks FunctionProductsReq2), disables the toolbar and disposes the form.
        /// </summary>
        private void FrmInventoryReq_Closed(object sender, System.ComponentModel.CancelEventArgs e)
        {
            acxk = true;
            acwr.SaveFormState(this, _intWidth, _intHeight);
            acwr.SaveGridSize(this.Text + bv.axad(71282), acxo, acxn);
            SaveVuItem(true);
            NewRecord();
            FrmMain.pbMenu = true;
            if (_intSelectedTab == 1)
            {
                FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionProductsReq1;
            }
            else
            {
                FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionProductsReq2;
            }
            FrmMain.pTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAll;
            ChangeBackColor();
            base.Dispose();
        }

        /// <summary>
        /// With true, writes the five view layouts to registry keys built from one shared prefix,
        /// the form's Text and the view's Name. With false, it first copies the current layouts of
        /// adbc and adbb into ms and msR, then restores all five views from those registry keys.
        /// The streams therefore hold the layouts from before the registry restore.
        /// </summary>
        private void SaveVuItem(bool pbSave)
        {
            if (pbSave)
            {
                adbc.SaveLayoutToRegistry(bv.axad(36935) + this.Text + adbc.Name);
                adbb.SaveLayoutToRegistry(bv.axad(36935) + this.Text + adbb.Name);
                adcb.SaveLayoutToRegistry(bv.axad(36935) + this.Text + adcb.Name);
                adeg.SaveLayoutToRegistry(bv.axad(36935) + this.Text + adeg.Name);
                adfc.SaveLayoutToRegistry(bv.axad(36935) + this.Text + adfc.Name);
            }
            else
            {
                // Rewinding before saving makes the layout write start at offset 0. Rewinding
                // afterwards lets a later RestoreLayoutFromStream read from the start.
                ms.Seek(0, SeekOrigin.Begin);
                adbc.SaveLayoutToStream(ms);
                ms.Seek(0, SeekOrigin.Begin);
                msR.Seek(0, SeekOrigin.Begin);
                adbb.SaveLayoutToStream(msR);
                msR.Seek(0, SeekOrigin.Begin);
                adbc.RestoreLayoutFromRegistry(bv.axad(36935) + this.Text + adbc.Name);
                adbb.RestoreLayoutFromRegistry(bv.axad(36935) + this.Text + adbb.Name);
                adcb.RestoreLayoutFromRegistry(bv.axad(36935) + this.Text + adcb.Name);
                adeg.RestoreLayoutFromRegistry(bv.axad(36935) + this.Text + adeg.Name);
                adfc.RestoreLayoutFromRegistry(bv.axad(36935) + this.Text + adfc.Name);
            }
        }

        /// <summary>
        /// For row menus only, disables the items at positions 3 and 4. The menu must have at least
        /// five items, or the indexer throws.
        /// </summary>
        void grdvwReqI_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            if (e.MenuType == GridMenuType.Row)
            {
                GridViewMenu menu = e.Menu;
                menu.Items[3].Enabled = false;
                menu.Items[4].Enabled = false;
            }
        }

        /// <summary>
        /// Only group-panel menus are changed. A new item is added on each showing, with the menu
        /// itself in Tag and a click handler of OnShuffleColumnClick.
        /// </summary>
        void grdvwReqI_PopupMenuShowing1(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            if (e.MenuType != GridMenuType.Group)
                return;

            GridViewGroupPanelMenu GroupPanelMenu = e.Menu as GridViewGroupPanelMenu;
            DXMenuItem menu_Ungroup = new DXMenuItem("ยกเลิกจัดกลุ่มข้อมูล", new EventHandler(OnShuffleColumnClick));
            menu_Ungroup.Tag = e.Menu;
            GroupPanelMenu.Items.Add(menu_Ungroup);
        }

        /// <summary>
        /// Puts adbc and adbb back to the layouts that SaveVuItem(false) captured in ms and msR,
        /// which undoes grouping changes made since then. Each stream is rewound before the read
        /// and again after it, so a later click can restore the same layout once more.
        /// </summary>
        void OnShuffleColumnClick(object sender, EventArgs e)
        {
            DXMenuItem item = sender as DXMenuItem;
            GridViewGroupPanelMenu menu = item.Tag as GridViewGroupPanelMenu;

            ms.Seek(0, SeekOrigin.Begin);
            adbc.RestoreLayoutFromStream(ms);
            ms.Seek(0, SeekOrigin.Begin);

            msR.Seek(0, SeekOrigin.Begin);
            adbb.RestoreLayoutFromStream(msR);
            msR.Seek(0, SeekOrigin.Begin);
        }

        /// <summary>
        /// Index 0 shows the restricted toolbar while acww or acwu is set, and
        /// _enmRefreshToolbarText otherwise. Index 1 shows the restricted toolbar while acwv is
        /// set, and print/Excel otherwise. Other indexes leave the toolbar unchanged.
        /// </summary>
        private void cmbItem_Changed(object eventSender, System.EventArgs eventArgs)
        {
            switch (aczi.SelectedIndex)
            {
                case 0:
                    if (acww | acwu)
                    {
                        RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
                    }
                    else
                    {
                        RefreshToolbar(_enmRefreshToolbarText);
                    }
                    break;
                case 1:
                    if (acwv)
                    {
                        RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
                    }
                    else
                    {
                        RefreshToolbar(LorveNiaEnum.RefreshToolbarText.PrintOnlyAndExcelAttach);
                    }
                    break;
            }
            ShowRecordCount();
        }

        /// <summary>
        /// Counts aczr rows for index 0 and adaq rows for index 1, formatted with
        /// FrmMain.pszNumberF. For example, if that format were "#,##0", 1234 rows would show as
        /// 1,234. Other indexes leave the label unchanged.
        /// </summary>
        private void ShowRecordCount()
        {
            switch (aczi.SelectedIndex)
            {
                case 0:
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + ": " + aczr.Count.ToString(FrmMain.pszNumberF);
                    break;
                case 1:
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + ": " + adaq.Count.ToString(FrmMain.pszNumberF);
                    break;
            }
        }

        private void GetDataRowH(string pszOldCode)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            // These flags are cleared before the fields are refilled. Control events raised by
            // loading then fail the acxe/acxf checks in the handlers below and are not taken as
            // user edits.
            acxe = false;
            acxf = false;
            acxg = false;
            // Position is -1 when aczr has no current row. In that case only the attachment check
            // at the end runs.
            int pIntRow = BindingContext[aczr].Position;
            if (pIntRow != -1)
            {
                try
                {
                    // If docdate or duedate is DBNull, the cast throws and the empty catch skips
                    // the rest of this block. The radio buttons then keep their previous state.
                    aczv.Value = (DateTime)aczr[pIntRow]["docdate"];
                    adae.Value = (DateTime)aczr[pIntRow]["duedate"];
                    // The value is trimmed before comparing, and DBNull gives an empty string.
                    // Anything that does not match checks adal.
                    if (aczr[pIntRow][bv.axad(70021)].ToString().Trim() == bv.axad(4624))
                    {
                        adak.Checked = true;
                    }
                    else
                    {
                        adal.Checked = true;
                    }
                }
                catch
                {
                }
                try
                {
                    aczu.RequisitionDetail.Clear();
                }
                catch
                {
                }
                // The detail query is keyed by pszOldCode. Clearing RequisitionDetail first means
                // the rows are replaced, not added to the earlier ones.
                actz.Parameters[bv.axad(19073)].Value = pszOldCode;
                if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                {
                    FrmMain.ConnectionStd.Open();
                }
                try
                {
                    // A failed load is swallowed and leaves the detail table empty. The connection
                    // is still closed just below.
                    aczu.RequisitionDetail.Load(actz.ExecuteReader());
                }
                catch
                {
                }
                FrmMain.ConnectionStd.Close();
                if (acwn.Count > 0)
                {
                    CalculateTotal();
                    // Commits row state on acwn's table, so the freshly loaded detail starts with
                    // no pending changes before it is sorted and shown.
                    acwn.Table.AcceptChanges();
                    acwn.Sort = bv.axad(36886);
                    ShowDocumentDetail(pszOldCode);
                    ShowDocumentStatus(pszOldCode);
                    ShowDocumentLock(pszOldCode);
                }
            }
            adfn.Visible = acwr.CheckAttached(pszOldCode, bv.axad(742640));
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        private void GetDataDetail()
        {
            DateTime tmpStart;
            DateTime tmpEnd;
            // Both bounds are moved to midnight by formatting and parsing the date in the current
            // culture. The end bound is the start of the day after adat's date. For example, a
            // start of day 3 at 10:15 and an end of day 5 at 16:00 become day 3 at 00:00 and day 6
            // at 00:00, so all of day 5 lies before the end bound.
            tmpStart = System.DateTime.Parse(adas.Value.ToShortDateString());

            tmpEnd = adat.Value;
            tmpEnd = System.DateTime.Parse(tmpEnd.ToShortDateString());
            tmpEnd = tmpEnd.AddDays(1);
            {
                var _with6 = acvn;
                _with6.Parameters["@requisitiondate"].Value = tmpStart;
                _with6.Parameters["@requisitiondate1"].Value = tmpEnd;
            }
            {
                var _with7 = acvm;
                _with7.Parameters["@requisitiondate"].Value = tmpStart;
                _with7.Parameters["@requisitiondate1"].Value = tmpEnd;
            }
            try
            {
                // Both report tables are cleared before reloading so the new results do not add to
                // earlier ones.
                if (aczu.RequisitionDetailR.Rows.Count > 0)
                {
                    aczu.RequisitionDetailR.Clear();
                }
                if (aczu.RequisitionR.Rows.Count > 0)
                {
                    aczu.RequisitionR.Clear();
                }
            }
            catch
            {
            }
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            // Each load has its own try block, so a failure in the header query does not stop the
            // detail query. The failure itself is dropped.
            try
            {
                aczu.RequisitionR.Load(acvn.ExecuteReader());
            }
            catch
            {
            }
            try
            {
                aczu.RequisitionDetailR.Load(acvm.ExecuteReader());
            }
            catch
            {
            }
            FrmMain.ConnectionStd.Close();
        }

        private void poDocumentBs1_CurrentChanged(object sender, EventArgs e)
        {
            // Reloads only after NewRecord has set acxd and while aczr has rows. The key column of
            // the current row is trimmed before it is passed on.
            if (acxd & aczr.Count > 0)
            {
                GetDataRowH(aczr[BindingContext[aczr].Position][bv.axad(19073)].ToString().Trim());
            }
        }

        private void grcReg_KeyPress(object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
        {
            char KeyAscii = eventArgs.KeyChar;
            int value13 = 13;

            // Enter (13) moves focus to the next control and is not checked further.
            if (KeyAscii == value13)
            {
                this.ProcessTabKey(true);
                return;
            }
            // In acww mode, once acyc holds an accepted number, typing is blocked with a
            // Can_not_change message and the key is swallowed.
            if (acww && !string.IsNullOrEmpty(acyc))
            {
                acwr.SendMessageBox(LorveNiaEnum.ErrorMessage.Can_not_change);
                eventArgs.Handled = true;
            }
        }

        private void RecordPosition_Changed(object sender, EventArgs e)
        {
            // NewRecord clears acxb, so moving the position again does not prompt a second time
            // until acxb is set again.
            if ((acwu | acww) && acxb)
            {
                NewRecord();
            }
        }

        /// <summary>
        /// Rejects an empty number and refocuses the field. For a number that already exists, acyi
        /// is advanced with AddNumber and written into row acxz, the position returns to acxz, and
        /// acyc is cleared so the next attempt is validated again. Otherwise the number is accepted
        /// once: it is stored in acyc, written into the row with the adak-dependent value and the
        /// employee id, saved as the last number, and acxa is set.
        /// </summary>
        private void ValidateDocNo()
        {
            string tmpDocNo = aczl.Text.Trim();
            if (string.IsNullOrEmpty(tmpDocNo))
            {
                acwr.SendMessageBox(LorveNiaEnum.ErrorMessage.Please_enter_document_no);
                aczl.Select();
                return;
            }
            if (acwr.CheckExisting(15, tmpDocNo))
            {
                acwr.SendMessageBox(LorveNiaEnum.ErrorMessage.Existing_Code);
                aczl.Select();
                acyi = acwr.AddNumber(acyi);
                aczr[acxz][bv.axad(19073)] = acyi;
                BindingContext[aczr].Position = acxz;
                acyc = string.Empty;
                return;
            }
            // A non-empty acyc means a number was already accepted for this record, so nothing is
            // rewritten or saved again.
            if (!string.IsNullOrEmpty(acyc))
            {
                return;
            }
            acyc = tmpDocNo;
            acwo = (DataRowView)BindingContext[aczr].Current;
            // BeginEdit and EndEdit group the column writes into one edit on the row view.
            acwo.BeginEdit();
            acwo[bv.axad(19073)] = tmpDocNo;
            if (adak.Checked)
            {
                acwo[bv.axad(113916)] = acyg;
            }
            else
            {
                acwo[bv.axad(113916)] = acyh;
            }
            acwo[bv.axad(113806)] = FrmMain.psEmployee_id;
            acwo.EndEdit();
            // The last used number is stored per department when department numbering is on, and
            // globally otherwise. The key depends on the form kind held in _intSelectedTab.
            if (FrmMain.pbDepartmentNo)
            {
                if (_intSelectedTab == 1)
                {
                    acwr.SaveLastNumberDep(FrmMain.pszDepartmentNo, bv.axad(64401), tmpDocNo);
                }
                else
                {
                    acwr.SaveLastNumberDep(FrmMain.pszDepartmentNo, bv.axad(64404), tmpDocNo);
                }
            }
            else if (_intSelectedTab == 1)
            {
                acwr.SaveLastNumber(bv.axad(64401), tmpDocNo);
            }
            else
            {
                acwr.SaveLastNumber(bv.axad(64404), tmpDocNo);
            }
            // Setting acxa stops cmbNo_ValidateData from calling ValidateDocNo again.
            acxa = true;
        }

        /// <summary>
        /// Runs the same duplicate check as ValidateDocNo but returns false instead of only showing
        /// a message. There is no empty-text check, so an empty number gets whatever result
        /// CheckExisting gives for it. On acceptance it writes only the number column and does not
        /// set acxa. It also returns true when acyc was already set.
        /// </summary>
        private bool cmbNo_ValidateData2()
        {
            string tmpDocNo = aczl.Text.Trim();
            if (acwr.CheckExisting(15, tmpDocNo))
            {
                acwr.SendMessageBox(LorveNiaEnum.ErrorMessage.Existing_Code);
                aczl.Select();
                acyi = acwr.AddNumber(acyi);
                aczr[acxz][bv.axad(19073)] = acyi;
                BindingContext[aczr].Position = acxz;
                acyc = string.Empty;
                return false;
            }
            if (string.IsNullOrEmpty(acyc))
            {
                acyc = tmpDocNo;
                acwo = (DataRowView)BindingContext[aczr].Current;
                acwo.BeginEdit();
                acwo[bv.axad(19073)] = tmpDocNo;
                acwo.EndEdit();
                if (FrmMain.pbDepartmentNo)
                {
                    if (_intSelectedTab == 1)
                    {
                        acwr.SaveLastNumberDep(FrmMain.pszDepartmentNo, bv.axad(64401), tmpDocNo);
                    }
                    else
                    {
                        acwr.SaveLastNumberDep(FrmMain.pszDepartmentNo, bv.axad(64404), tmpDocNo);
                    }
                }
                else if (_intSelectedTab == 1)
                {
                    acwr.SaveLastNumber(bv.axad(64401), tmpDocNo);
                }
                else
                {
                    acwr.SaveLastNumber(bv.axad(64404), tmpDocNo);
                }
            }
            return true;
        }

        private void cmbNo_ValidateData(object eventSender, System.ComponentModel.CancelEventArgs eventArgs)
        {
            // Runs only in acww mode and only until a number has been accepted. Cancel is never
            // set, so focus can still leave after a failed check.
            if (acww && !acxa)
            {
                ValidateDocNo();
            }
        }

        private void txtItem_KeyDown(object sender, KeyEventArgs e)
        {
            // Editing may start only when neither acww nor acwu is set. The non-short-circuit &
            // and | give the same result here as && and ||.
            bool tmpCanEdit = acww ? false : !acwu;
            if (tmpCanEdit & e.KeyCode == Keys.Delete)
            {
                SetItemEditing();
                acxg = true;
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

        private void txtItem_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (acww || acwu)
            {
                return;
            }
            // Enter and Escape (27) do not start editing. Every other character typed outside an
            // edit mode calls SetItemEditing and sets acxg.
            if (e.KeyChar == '\r' || e.KeyChar == (char)27)
            {
                return;
            }
            SetItemEditing();
            acxg = true;
        }

        private void cboItem_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Return is turned into a SendKeys sequence. acxe is set on every key so that a
                // later SelectedIndexChanged counts as a user change.
                SendKeys.Send(bv.axad(64415));
            }
            acxe = true;
        }

        private void cboItem_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool tmpCanEdit = acww ? false : !acwu;
            // Only selection changes that follow a key or mouse press (acxe) start editing. acxe
            // is cleared again in GetDataRowH, so selections made while loading are ignored.
            if (tmpCanEdit & acxe)
            {
                SetItemEditing();
                acxg = true;
            }
        }

        private void cboItem_MouseDown(object sender, MouseEventArgs e)
        {
            acxe = true;
        }

        private void dtpItem_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.ProcessTabKey(true);
            }
            else if (e.KeyCode == Keys.Down | e.KeyCode == Keys.Up)
            {
                if (!acww && !acwu)
                {
                    SetItemEditing();
                    acxg = true;
                }
            }
            acxe = true;
        }

        private void dtpItem_DropDown(object sender, EventArgs e)
        {
            acxe = true;
        }

        private void chkItem_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves focus on. Every key press sets acxf, so the next CheckedChanged is
            // treated as a user change.
            CheckBox tmpCheckBox = (CheckBox)sender;
            if (e.KeyChar == '\r')
            {
                this.ProcessTabKey(true);
            }
            acxf = true;
        }

        private void chkItem_MouseDown(object sender, MouseEventArgs e)
        {
            acxf = true;
        }

        private void chkItem_CheckedChanged(object sender, EventArgs e)
        {
            bool tmpCanEdit = acww ? false : !acwu;
            // SetItemEditing runs only outside the edit modes. When acxf is set, acxg and the
            // total are still updated even in an edit mode.
            if (tmpCanEdit & acxf)
            {
                SetItemEditing();
            }
            if (acxf)
            {
                acxg = true;
                CalculateTotal();
            }
        }

        private void chkItem_Enter(object sender, EventArgs e)
        {
            CheckBox tmpCheckBox = (CheckBox)sender;
            // The box is highlighted while it has focus, and Leave restores _changeStatusColor.
            tmpCheckBox.BackColor = System.Drawing.Color.AntiqueWhite;
        }

        private void chkItem_Leave(object sender, EventArgs e)
        {
            CheckBox tmpCheckBox = (CheckBox)sender;
            tmpCheckBox.BackColor = _changeStatusColor;
        }

        private void GetUnitList()
        {
            string tmpStockUnit = "";
            string tmpPriceUnit = "";
            int pIntRow = BindingContext[acwn].Position;
            // The filter is cleared so Find searches every row. Find uses aczq's sort key, so aczq
            // must have a Sort set, or Find throws.
            aczq.RowFilter = "";
            int tmpIndex = aczq.Find(acwn[pIntRow][bv.axad(4542)].ToString().Trim());
            // If the item code is not found, both unit strings stay empty. acyy is still cleared
            // and refilled with them.
            if (tmpIndex != -1)
            {
                tmpStockUnit = aczq[tmpIndex][bv.axad(18387)].ToString().Trim();
                tmpPriceUnit = aczq[tmpIndex][bv.axad(58779)].ToString().Trim();
            }
            acyy.Clear();
            FrmMain.SetComboBoxDataUN(tmpStockUnit, acyy);
            FrmMain.SetComboBoxDataUN(tmpPriceUnit, acyy);
        }

        private void CalculateTotal()
        {
            // Sums one column of acwn into acya. Any value that cannot be unboxed as double, such
            // as DBNull or a boxed decimal, counts as 0. For example, 10.5, DBNull and 4 give
            // 14.5.
            acya = 0;
            for (int i = 0; i < acwn.Count; i++)
            {
                double tmpAmount = 0;
                try
                {
                    tmpAmount = (double)acwn[i][bv.axad(18336)];
                }
                catch
                {
                }
                if (tmpAmount != 0)
                {
                    acya += tmpAmount;
                }
            }
            // The grid adca is refreshed so it shows the new total.
            adca.RefreshDataSource();
        }

        private void Getinventory(string pszDocNo)
        {
            double tmpPrice = 0;
            DataRow tmpDataRow;
            // Fills detail row _intCurrentRow from the item lookup. If the reader returns several rows, the
            // last row's values win. If it returns none, only the code is set and the price
            // becomes 0.
            tmpDataRow = acwn[_intCurrentRow].Row;
            // The code is written into the row before the lookup runs, so it stays set even when
            // the reader returns no rows.
            tmpDataRow[bv.axad(4542)] = pszDocNo;
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            acuc.Parameters[bv.axad(4542)].Value = pszDocNo;
            acwi = acuc.ExecuteReader();
            while (acwi.Read())
            {
                try
                {
                    if (FrmMain.pbIsNoPOSODesc)
                    {
                        // The description column comes from one of three sources: with
                        // pbIsNoPOSODesc, two source columns are copied; with pbIsEngThai,
                        // psLanguage picks one of two columns; otherwise a single fixed column is
                        // used.
                        acwn[_intCurrentRow].Row[bv.axad(4525)] = acwi[bv.axad(4525)];
                        acwn[_intCurrentRow].Row[bv.axad(17936)] = acwi[bv.axad(59201)];
                    }
                    else if (FrmMain.pbIsEngThai)
                    {
                        if (FrmMain.psLanguage == bv.axad(4583))
                        {
                            acwn[_intCurrentRow].Row[bv.axad(4525)] = acwi[bv.axad(58531)];
                        }
                        else
                        {
                            acwn[_intCurrentRow].Row[bv.axad(4525)] = acwi[bv.axad(59208)];
                        }
                    }
                    else
                    {
                        acwn[_intCurrentRow].Row[bv.axad(4525)] = acwi[bv.axad(59208)];
                    }
                    acwn[_intCurrentRow].Row[bv.axad(19815)] = acwi[bv.axad(19815)];
                    acwn[_intCurrentRow].Row[bv.axad(16602)] = 1;
                    acwn[_intCurrentRow].Row[bv.axad(18322)] = 1;
                    acwn[_intCurrentRow].Row[bv.axad(18279)] = FrmMain.pszLocation;
                    acwn[_intCurrentRow].Row[bv.axad(33108)] = acwi[bv.axad(33108)];
                    try
                    {
                        // If the unit cannot be read, the first entry of acyy is used instead, so
                        // GetUnitList must have filled acyy first. If acyy is empty, this fallback
                        // throws and reaches the outer catch.
                        acwn[_intCurrentRow].Row[bv.axad(18387)] = acwi[bv.axad(58779)].ToString();
                    }
                    catch
                    {
                        MiscTable tmpUnit = new MiscTable();
                        tmpUnit = (MiscTable)acyy[0];
                        acwn[_intCurrentRow].Row[bv.axad(18387)] = tmpUnit.Code;
                    }
                    try
                    {
                        // A price that does not parse, including DBNull (which reads as an empty
                        // string), becomes 0.
                        tmpPrice = double.Parse(acwi[bv.axad(33032)].ToString());
                    }
                    catch
                    {
                        tmpPrice = 0;
                    }
                    try
                    {
                        // A flag that cannot be cast to bool, such as DBNull, is stored as false.
                        acwn[_intCurrentRow].Row[bv.axad(53722)] = (bool)acwi[bv.axad(53722)];
                    }
                    catch
                    {
                        acwn[_intCurrentRow].Row[bv.axad(53722)] = false;
                    }
                    try
                    {
                        acwn[_intCurrentRow].Row[bv.axad(53514)] = (bool)acwi[bv.axad(53514)];
                    }
                    catch
                    {
                        acwn[_intCurrentRow].Row[bv.axad(53514)] = false;
                    }
                }
                catch (Exception ex)
                {
                    // The error is shown and the loop continues with the next reader row, so
                    // fields written before the error stay set.
                    MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
            }
            acwi.Close();
            // Written after the reader is closed, from the last parsed price, or 0 when no row
            // came back. The same value goes into both columns.
            acwn[_intCurrentRow].Row[bv.axad(84158)] = tmpPrice;
            acwn[_intCurrentRow].Row[bv.axad(18336)] = tmpPrice;
            if (_intSelectedTab == 1)
            {
                acwn[_intCurrentRow].Row[bv.axad(113808)] = bv.axad(4579);
            }
            else
            {
                acwn[_intCurrentRow].Row[bv.axad(113808)] = bv.axad(318905);
            }
            // EndEdit commits the row view's edit before the connection is closed and the grid is
            // refreshed.
            acwn[_intCurrentRow].EndEdit();
            FrmMain.ConnectionStd.Close();
            adca.RefreshDataSource();
        }

        /// <summary>
        /// Picks the report last used for this form: the key is the form's Text plus a suffix
        /// chosen by _intSelectedTab. FindString matches the start of an item's text without regard
        /// to case. When nothing matches, the first item is selected. Nothing is done when adao has
        /// no items.
        /// </summary>
        private void SetLastReport()
        {
            string tmpReport = "";
            if (adao.Items.Count > 0)
            {
                if (_intSelectedTab == 1)
                {
                    tmpReport = acwr.GetLastReport(this.Text + bv.axad(64401));
                }
                else
                {
                    tmpReport = acwr.GetLastReport(this.Text + bv.axad(64404));
                }
                adao.SelectedIndex = adao.FindString(tmpReport);
                if (adao.SelectedIndex == -1)
                {
                    adao.SelectedIndex = 0;
                }
            }
        }
        #endregion
    }
}
