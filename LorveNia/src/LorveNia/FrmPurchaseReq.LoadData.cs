/*
 * Drives a purchase requisition form: it keeps grid layouts, loads requisitions and their detail
 * lines, assigns request numbers, switches into edit mode and prints. Layouts are written to the
 * registry on closing. They are read back from the registry after the current layouts of tck and
 * dgvBill are copied into the streams tgc and tgd, which a group-panel menu item later restores
 * from. Detail lines and date-range results are loaded by running ODBC commands on
 * FrmMain.ConnectionStd, which each loader opens if closed and closes when done. Key, mouse and
 * leave handlers set the flags szm, szn and szo and call Edit() when the form is only browsing.
 * LoadDataRequiement clears those flags whenever the current requisition changes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports.UI;

namespace LorveNia
{
    public partial class FrmPurchaseReq : MDIForm
    {
        /// <summary>
        /// Stores the parent form's current back color, sets it to AliceBlue, then puts the stored
        /// color straight back. The closing handler calls this just before disposing.
        /// </summary>
        private void BackColorFlash()
        {
            Color _c = this.ParentForm.BackColor;
            this.ParentForm.BackColor = Color.AliceBlue;
            this.ParentForm.BackColor = _c;
        }

        /// <summary>
        /// Saves the window state, grid size and the four view layouts before base.Dispose(),
        /// because the controls must still exist while their layouts are written. Then sets the
        /// FrmMain menu and toolbar refresh flags.
        /// </summary>
        private void REPORTINVENTORY_Closing(object sender, CancelEventArgs e)
        {
            szq = true;
            szc.SaveFormState(this, originalWidth, originalHeight);
            szc.SaveGridSize(Text + bv.axad(71282), szu, szt);
            SaveLayoutNow(true);
            RecordMove();
            FrmMain.pbMenu = true;
            FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionPurchaseReq;
            FrmMain.pTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAll;
            BackColorFlash();
            base.Dispose();
        }
        /// <summary>
        /// With true, writes each of the four layouts to the registry. With false, first copies the
        /// current tck and dgvBill layouts into tgc and tgd, then applies the stored registry
        /// layouts. This order keeps a copy of the layout that was in place before the registry
        /// values were applied.
        /// </summary>
        private void SaveLayoutNow(bool _b)
        {
            if (_b)
            {
                // The key has no separator between Text and the view name. If psTitle is "App",
                // Text is "Req" and the view's Name is "viewA", the key is Software\App\ReqviewA.
                tck.SaveLayoutToRegistry("Software\\" + FrmMain.psTitle + "\\" + Text + tck.Name);
                dgvBill.SaveLayoutToRegistry("Software\\" + FrmMain.psTitle + "\\" + Text + dgvBill.Name);
                dgvDetail.SaveLayoutToRegistry("Software\\" + FrmMain.psTitle + "\\" + Text + dgvDetail.Name);
                gridViewMain.SaveLayoutToRegistry("Software\\" + FrmMain.psTitle + "\\" + Text + gridViewMain.Name);
            }
            else
            {
                // Rewinding before the save makes the copy start at offset 0. Rewinding after it
                // leaves the stream ready for OnRestoreLayout_Click to read from the start.
                tgc.Seek(0, SeekOrigin.Begin);
                tck.SaveLayoutToStream(tgc);
                tgc.Seek(0, SeekOrigin.Begin);
                tgd.Seek(0, SeekOrigin.Begin);
                dgvBill.SaveLayoutToStream(tgd);
                tgd.Seek(0, SeekOrigin.Begin);
                tck.RestoreLayoutFromRegistry("Software\\" + FrmMain.psTitle + "\\" + Text + tck.Name);
                dgvBill.RestoreLayoutFromRegistry("Software\\" + FrmMain.psTitle + "\\" + Text + dgvBill.Name);
                dgvDetail.RestoreLayoutFromRegistry("Software\\" + FrmMain.psTitle + "\\" + Text + dgvDetail.Name);
                gridViewMain.RestoreLayoutFromRegistry("Software\\" + FrmMain.psTitle + "\\" + Text + gridViewMain.Name);
            }
        }
        /// <summary>
        /// In the user menu, turns off the items at positions 3 and 4. This relies on the menu's
        /// item order and needs at least five items.
        /// </summary>
        private void dgvPurchaseReqRSearch_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            if (e.MenuType == GridMenuType.User)
            {
                ((DXSubMenuItem)e.Menu).Items[3].Enabled = false;
                ((DXSubMenuItem)e.Menu).Items[4].Enabled = false;
            }
        }

        /// <summary>
        /// Adds the RestoreDefaultLayout item only to the group panel menu. Every other menu type
        /// returns unchanged.
        /// </summary>
        private void dgvPurchaseReqRSearch_PopupMenuShowing_Restore(object sender, PopupMenuShowingEventArgs e)
        {
            if (e.MenuType != GridMenuType.Group)
                return;
            GridViewGroupPanelMenu menuGroup = e.Menu as GridViewGroupPanelMenu;
            DXMenuItem menuItem = new DXMenuItem("RestoreDefaultLayout",
                                                 new EventHandler(OnRestoreLayout_Click));
            menuItem.Tag = e.Menu;
            menuGroup.Items.Add(menuItem);
        }

        /// <summary>
        /// Reloads only tck and dgvBill from the copies made in SaveLayoutNow(false). dgvDetail and
        /// gridViewMain keep their current layouts. Each stream is rewound again afterwards so the
        /// item can be used more than once.
        /// </summary>
        private void OnRestoreLayout_Click(object sender, EventArgs e)
        {
            DXMenuItem item = sender as DXMenuItem;
            object gridMenu = item.Tag;
            tgc.Seek(0, SeekOrigin.Begin);
            tck.RestoreLayoutFromStream(tgc);
            tgc.Seek(0, SeekOrigin.Begin);
            tgd.Seek(0, SeekOrigin.Begin);
            dgvBill.RestoreLayoutFromStream(tgd);
            tgd.Seek(0, SeekOrigin.Begin);
        }

        /// <summary>
        /// On tab 0, while a new or modified record is open, only Save and Restore stay enabled;
        /// otherwise toolbarState is applied. On tab 1 the same narrowing happens when
        /// ptSerialDirty is set; otherwise only print and Excel/attach are enabled. Any other index
        /// leaves the toolbar unchanged but still updates the status line.
        /// </summary>
        private void tbController_SelectedIndexChanged(object sender, EventArgs e)
        {
            int iIndex = tba.SelectedIndex;
            bool boolEdit;
            switch (iIndex)
            {
                case 0:
                    boolEdit = StatusNew || StatusModify;
                    if (boolEdit)
                    {
                        RefreshColor(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
                    }
                    else
                    {
                        RefreshColor(toolbarState);
                    }
                    break;
                case 1:
                    if (ptSerialDirty)
                    {
                        RefreshColor(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
                    }
                    else
                    {
                        RefreshColor(LorveNiaEnum.RefreshToolbarText.PrintOnlyAndExcelAttach);
                    }
                    break;
            }
            ShowStatus();
        }
        /// <summary>
        /// The record count follows the visible data. Tab 0 shows dvLookUP. Tab 1 shows
        /// dvRequisitionR or dvReference, depending on the inner tab page.
        /// </summary>
        private void ShowStatus()
        {
            int iIndex = tba.SelectedIndex;
            switch (iIndex)
            {
                case 0:
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + " : " + dvLookUP.Count.ToString(FrmMain.pszNumberF);
                    break;
                case 1:
                    if (xtraTabControl1.SelectedTabPageIndex == 0)
                    {
                        FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + " : " + dvRequisitionR.Count.ToString(FrmMain.pszNumberF);
                    }
                    else
                    {
                        FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + " : " + dvReference.Count.ToString(FrmMain.pszNumberF);
                    }
                    break;
            }
        }
        /// <summary>
        /// Loads the detail lines of one requisition whose number is given by pszRef. It first
        /// clears the three edit-trigger flags, so moving to another record starts with no pending
        /// edit.
        /// </summary>
        private void LoadDataRequiement(string pszRef)
        {
            Cursor.Current = Cursors.WaitCursor;
            szm = false;
            szn = false;
            szo = false;
            int _iPosition = BindingContext[dvLookUP].Position;
            // With no current row (position -1), nothing is loaded. The attachment icon is still
            // updated below.
            if (_iPosition != -1)
            {
                // A failed date cast, such as a null value in the row, leaves both date pickers
                // showing their previous values.
                try
                {
                    dtpDate.Value = (DateTime)dvLookUP[_iPosition][bv.axad(36002)];
                    tbt.Value = (DateTime)dvLookUP[_iPosition]["requestedDate"];
                }
                catch
                {
                }
                try
                {
                    dsInventory.PurchaseReqDetail.Clear();
                }
                catch
                {
                }
                cmdSelectByNo.Parameters["QuotNo"].Value = pszRef;
                if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                {
                    FrmMain.ConnectionStd.Open();
                }
                try
                {
                    // The detail table was cleared above, so a failed query leaves it empty rather
                    // than showing the previous requisition's lines.
                    dsInventory.PurchaseReqDetail.Load(cmdSelectByNo.ExecuteReader());
                }
                catch
                {
                }
                FrmMain.ConnectionStd.Close();
                if (dvDetailEdit.Count > 0)
                {
                    // Accepting changes marks the loaded lines as unchanged, so they are not
                    // treated as new rows. They are then ordered by LineItem.
                    dvDetailEdit.Table.AcceptChanges();
                    dvDetailEdit.Sort = "LineItem";
                }
            }
            picAttach.Visible = szc.CheckAttached(pszRef, "Requisition");
            Cursor.Current = Cursors.Default;
        }
        private void LoadDataResults()
        {
            // Removes the time of day: a start value at 14:30 becomes midnight of the same day.
            // The end becomes midnight of the day after the chosen end date, so the range reaches
            // past the whole last day.
            DateTime _dtbStart = DateTime.Parse(dtpStartDate.Value.ToShortDateString());
            DateTime _dteEnd = DateTime.Parse(dtpEndDate.Value.ToShortDateString());
            _dteEnd = _dteEnd.AddDays(1);
            syp.Parameters["@Date1"].Value = _dtbStart;
            syp.Parameters["@Date2"].Value = _dteEnd;
            syo.Parameters["@Date1"].Value = _dtbStart;
            syo.Parameters["@Date2"].Value = _dteEnd;
            // The same two bounds are given to all three commands, so the requisitions, their
            // details and the purchase detail set cover the same period.
            sys.Parameters["@Date1"].Value = _dtbStart;
            sys.Parameters["@Date2"].Value = _dteEnd;
            try
            {
                dsInventory.RequisitionDetailR.Clear();
                dsInventory.RequisitionR.Clear();
                dsInventoryR.PurchaseReqDetail1.Clear();
            }
            catch
            {

            }
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            // Each load has its own try, so one failed query does not stop the other two tables
            // from loading.
            try
            {
                dsInventory.RequisitionR.Load(syp.ExecuteReader());
            }
            catch
            {

            }
            try
            {
                dsInventory.RequisitionDetailR.Load(syo.ExecuteReader());
            }
            catch
            {

            }
            try
            {
                dsInventoryR.PurchaseReqDetail1.Load(sys.ExecuteReader());
            }
            catch
            {

            }
            FrmMain.ConnectionStd.Close();
        }
        /// <summary>
        /// Reloads the details only after the form has finished loading and when there is at least
        /// one requisition. The number is trimmed before lookup.
        /// </summary>
        private void purchaseReqBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            if (loaded && dvLookUP.Count > 0)
            {
                LoadDataRequiement(dvLookUP[BindingContext[dvLookUP].Position]["QuotNo"].ToString().Trim());
            }
        }
        private void textVchNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter is handled first, so it still moves focus even when a number is locked.
            if (e.KeyChar == '\r')
            {
                ProcessTabKey(true);
                return;
            }
            // In new mode, once a number has been assigned to tab, further typing is refused and
            // the key is swallowed.
            if (StatusNew && !string.IsNullOrEmpty(tab))
            {
                szc.SendMessageBox(LorveNiaEnum.ErrorMessage.Can_not_change);
                e.Handled = true;
            }
        }

        private void textSite_LostFocus(object sender, EventArgs e)
        {
            if ((StatusModify || StatusNew) && szj)
            {
                RecordMove();
            }
        }

        /// <summary>
        /// Takes the typed request number. Empty input shows a message and keeps focus. A number
        /// that CheckExisting reports as unused is accepted once: it goes into tab and into the
        /// current row with the employee id, and is saved as the last number for the department or
        /// for "NoDepartment".
        /// </summary>
        private void SaveVoucherNumber()
        {
            string _pszVNNow = cboRequestNo.Text.Trim();
            if (string.IsNullOrEmpty(_pszVNNow))
            {
                szc.SendMessageBox(LorveNiaEnum.ErrorMessage.Empty_Code);
                cboRequestNo.Select();
                return;
            }
            if (szc.CheckExisting(55, _pszVNNow) == false)
            {
                if (string.IsNullOrEmpty(tab))
                {
                    tab = _pszVNNow;
                    syz = (DataRowView)BindingContext[dvLookUP].Current;
                    syz.BeginEdit();
                    syz["QuotNo"] = _pszVNNow;
                    syz["requestedBy"] = FrmMain.psEmployee_id;
                    syz.EndEdit();
                    if (FrmMain.pbDepartmentNo)
                    {
                        szc.SaveLastNumberDep(FrmMain.pszDepartmentNo, "Requisition", _pszVNNow);
                    }
                    else
                    {
                        szc.SaveLastNumberDep("NoDepartment", "Requisition", _pszVNNow);
                    }
                    // Setting szi stops textVchNo_Validating from running this method again for
                    // the same record.
                    szi = true;
                }
                return;
            }
            // For a number already in use, tad is advanced with AddNumber and written into row
            // taa, and that row is made current. tab is cleared so the next validation checks the
            // new number.
            szc.SendMessageBox(LorveNiaEnum.ErrorMessage.Existing_Code);
            cboRequestNo.Select();
            tad = szc.AddNumber(tad);
            dvLookUP[taa]["QuotNo"] = tad;
            BindingContext[dvLookUP].Position = taa;
            tab = string.Empty;
        }

        /// <summary>
        /// Same check as SaveVoucherNumber but without setting requestedBy or szi. Returns false
        /// only when the number is taken. It returns true when the number is accepted or tab was
        /// already set. The loop body runs once, since every path breaks or returns.
        /// </summary>
        private bool UpdateVoucherNumber()
        {
            string _pszVNNow = cboRequestNo.Text.Trim();
            while (true)
            {
                if (szc.CheckExisting(55, _pszVNNow) == false)
                {
                    if (string.IsNullOrEmpty(tab))
                    {
                        tab = _pszVNNow;
                        syz = (DataRowView)BindingContext[dvLookUP].Current;
                        syz.BeginEdit();
                        syz["QuotNo"] = _pszVNNow;
                        syz.EndEdit();
                        if (FrmMain.pbDepartmentNo)
                        {
                            szc.SaveLastNumberDep(FrmMain.pszDepartmentNo, "Requisition", _pszVNNow);
                        }
                        else
                        {
                            szc.SaveLastNumberDep("NoDepartment", "Requisition", _pszVNNow);
                        }
                        break;
                    }
                }
                else
                {
                    szc.SendMessageBox(LorveNiaEnum.ErrorMessage.Existing_Code);
                    cboRequestNo.Select();
                    tad = szc.AddNumber(tad);
                    dvLookUP[taa]["QuotNo"] = tad;
                    BindingContext[dvLookUP].Position = taa;
                    tab = string.Empty;
                    return false;
                }
                break;
            }
            return true;
        }
        private void textVchNo_Validating(object sender, CancelEventArgs e)
        {
            // Runs only for a new record whose number has not yet been accepted.
            if (StatusNew && !szi)
            {
                SaveVoucherNumber();
            }
        }
        private void textVchNo_KeyDown(object sender, KeyEventArgs e)
        {
            // In browse mode, Delete switches the form to edit mode and sets szo instead of moving
            // focus.
            if (!StatusNew && !StatusModify && e.KeyCode == Keys.Delete)
            {
                Edit();
                szo = true;
                return;
            }
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Return)
            {
                ProcessTabKey(true);
            }
            else if (e.KeyCode == Keys.Up)
            {
                ProcessTabKey(false);
            }
        }

        private void textVchNo_KeyPress_1(object sender, KeyPressEventArgs e)
        {
            // In browse mode, any key other than Enter or Escape starts an edit. Those two keys
            // are left for navigation and cancelling.
            if (StatusNew || StatusModify)
            {
                return;
            }
            if (e.KeyChar == '\r' || e.KeyChar == (char)Keys.Escape)
            {
                return;
            }
            Edit();
            szo = true;
        }
        private void textVchNo_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                System.Windows.Forms.SendKeys.Send("{TAB}");
            }
            // szm records that the user touched the field. textVchNo_Leave checks it to decide
            // whether leaving should start an edit.
            szm = true;
        }
        private void textVchNo_Leave(object sender, EventArgs e)
        {
            // Leaving after a click, mouse press or key release while browsing switches to edit
            // mode.
            if (!StatusNew && !StatusModify && szm)
            {
                Edit();
                szo = true;
            }
        }
        private void textVchNo_MouseDown(object sender, MouseEventArgs e)
        {
            szm = true;
        }
        private void textVchNo_KeyUp_1(object sender, KeyEventArgs e)
        {
            // Enter moves forward. Up and Down start an edit only in browse mode, and then still
            // set szm like any other key.
            if (e.KeyCode == Keys.Return)
            {
                this.ProcessTabKey(true);
            }
            else if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                if (!StatusNew && !StatusModify)
                {
                    Edit();
                    szo = true;
                }
            }
            szm = true;
        }

        private void textVchNo_Click(object sender, EventArgs e)
        {
            szm = true;
        }
        private void checkBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            CheckBox _chk = (CheckBox)sender;
            if (e.KeyChar == '\r')
            {
                this.ProcessTabKey(true);
            }
            // Any key, including Enter, marks the check box as touched through szn.
            szn = true;
        }
        private void checkBox1_MouseDown(object sender, MouseEventArgs e)
        {
            szn = true;
        }
        private void checkBox1_Leave(object sender, EventArgs e)
        {
            // Only a touched check box starts an edit on leaving, and only in browse mode. szo is
            // set whenever it was touched, even when already editing.
            if (!StatusNew && !StatusModify && szn)
            {
                Edit();
            }
            if (szn)
            {
                szo = true;
            }
        }
        private void checkBox_LostFocus(object sender, EventArgs e)
        {
            CheckBox _chk = (CheckBox)sender;
            // Unfocused check boxes show AntiqueWhite; focused ones get the color held in syy.
            _chk.BackColor = Color.AntiqueWhite;
        }
        private void checkBox_GotFocus(object sender, EventArgs e)
        {
            CheckBox _chk = (CheckBox)sender;
            _chk.BackColor = syy;
        }
        /// <summary>
        /// Rebuilds tas from the item of the current detail line. MiscField1 entries are added
        /// first and MiscField5 entries are appended to them.
        /// </summary>
        private void RefreshMiscCombo()
        {
            string _sActive = "";
            string _sDeclare = "";
            int _iPosition = BindingContext[dvDetailEdit].Position;
            // The filter is cleared so Find searches every inventory row. If the DocNo is not
            // found, both values stay empty before being passed on.
            dvInventory.RowFilter = "";
            int _index = dvInventory.Find(dvDetailEdit[_iPosition]["DocNo"].ToString().Trim());
            if (_index != -1)
            {
                _sActive = dvInventory[_index]["MiscField1"].ToString().Trim();
                _sDeclare = dvInventory[_index]["MiscField5"].ToString().Trim();
            }
            tas.Clear();
            FrmMain.SetComboBoxDataUN(_sActive, tas);
            FrmMain.SetComboBoxDataUN(_sDeclare, tas);
        }
        /// <summary>
        /// Puts an item code into the detail row at detailEditPosition and fills the rest of the
        /// row from the matching item record. If the reader returns several rows, each one
        /// overwrites the row, so the last one wins.
        /// </summary>
        private void AddDocument(string _pszDocNumber)
        {
            DataRow _r = dvDetailEdit[detailEditPosition].Row;
            string _pszDocField = "DocNo";
            _r[_pszDocField] = _pszDocNumber;
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            cmdSelectByCode.Parameters["DocNo"].Value = _pszDocNumber;
            syu = cmdSelectByCode.ExecuteReader();
            while (syu.Read())
            {
                try
                {
                    // The description follows the language settings. pbIsNoPOSODesc copies the
                    // description into both description columns. pbIsEngThai picks the Thai or
                    // English text by psLanguage. Any other case uses the English text.
                    if (FrmMain.pbIsNoPOSODesc)
                    {
                        dvDetailEdit[detailEditPosition].Row["Description"] = syu["Description"];
                        dvDetailEdit[detailEditPosition].Row["Description1"] = syu["description"];
                    }
                    else if (FrmMain.pbIsEngThai)
                    {
                        if (FrmMain.psLanguage == "TH")
                        {
                            dvDetailEdit[detailEditPosition].Row["Description"] = syu["description_th"];
                        }
                        else
                        {
                            dvDetailEdit[detailEditPosition].Row["Description"] = syu["description_eng"];
                        }
                    }
                    else
                    {
                        dvDetailEdit[detailEditPosition].Row["Description"] = syu["description_eng"];
                    }
                    dvDetailEdit[detailEditPosition].Row[bv.axad(16602)] = 1;
                    dvDetailEdit[detailEditPosition].Row["Location"] = FrmMain.pszLocation;

                    syu["AccDec"].ToString().Trim();
                    dvDetailEdit[detailEditPosition].Row["AccDec"] = syu["AccDec"];

                    // If the reader has no usable MiscField5, the Code of the first entry in tas
                    // is used. That list comes from RefreshMiscCombo.
                    try
                    {
                        dvDetailEdit[detailEditPosition].Row["MiscField1"] = syu["MiscField5"].ToString();
                    }
                    catch
                    {
                        MiscTable _misc = new MiscTable();
                        _misc = (MiscTable)tas[0];
                        dvDetailEdit[detailEditPosition].Row["MiscField1"] = _misc.Code;
                    }
                    try
                    {
                        // A value that is missing or not a bool becomes false.
                        dvDetailEdit[detailEditPosition].Row[bv.axad(53722)] = (bool)syu[bv.axad(53722)];
                    }
                    catch
                    {
                        dvDetailEdit[detailEditPosition].Row[bv.axad(53722)] = false;
                    }

                    dvDetailEdit[detailEditPosition].Row["requestedDate"] = tbt.Value.Date;

                }
                catch (Exception Err)
                {
                    // An error in one reader row is shown and the loop goes on with the next row.
                    MessageBox.Show(Err.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
            }
            // The reader is closed before the connection and the row edit is committed. The grid
            // is refreshed last, so it shows the finished row.
            syu.Close();
            dvDetailEdit[detailEditPosition].EndEdit();
            FrmMain.ConnectionStd.Close();
            dgDetail.RefreshDataSource();
        }

        private void LoadLastReport()
        {
            string _sLastReport = "";
            // Selects the last-used report layout with FindString, which matches the start of an
            // item's text. If no match is found it falls back to the first entry. With an empty
            // list nothing is selected.
            if (cboForm.Items.Count > 0)
            {
                _sLastReport = szc.GetLastReport(Text + "Report");
                cboForm.SelectedIndex = cboForm.FindString(_sLastReport);
                if (cboForm.SelectedIndex == -1)
                {
                    cboForm.SelectedIndex = 0;
                }
            }
        }

        private void PrintReport()
        {
            if (cboForm.SelectedIndex == -1)
            {
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            // The report object is rebuilt only when the chosen layout differs from the one cached
            // in tge. A new choice is also stored as the last report used.
            if (tge != cboForm.Text)
            {
                tge = cboForm.Text;
                szc.SaveLastReport(Text + "Report", cboForm.Text);
                rptRequisition = new RepAccount();
                szc.CreateReport(rptRequisition, int.Parse(cboForm.SelectedValue.ToString()));
            }
            // A report tagged "New" is bound to the PurchaseRequisition2 member of dsInventoryR.
            // Any other report is bound to dvReport. In both cases tab 0 fills from the database
            // and tab 1 fills from the loaded list.
            if (rptRequisition.Tag.ToString() == "New")
            {
                if (tba.SelectedIndex == 0)
                {
                    FillDesignDataFromDatabase();
                }
                else
                {
                    FillDesignDataFromList();
                }
                rptRequisition.DataSource = dsInventoryR;
                rptRequisition.DataMember = "PurchaseRequisition2";
            }
            else
            {
                if (tba.SelectedIndex == 0)
                {
                    LoadReportRowsFromDatabase();
                }
                else
                {
                    LoadReportRowsFromList();
                }
                rptRequisition.DataSource = dvReport;
            }
            FrmMain.SetRepAccount(rptRequisition);
            ReportPrintTool _print = new ReportPrintTool(rptRequisition);
            _print.Report.CreateDocument(false);
            // When szp is set, the print dialog opens directly; otherwise a preview is shown. The
            // print tool is disposed after whichever dialog closes.
            if (szp)
            {
                Cursor.Current = Cursors.Default;
                _print.PrintDialog();
            }
            else
            {
                _print.ShowPreviewDialog();
            }
            _print.Dispose();
        }
    }
}
