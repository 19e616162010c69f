/*
 * Drives the order-set part of the sales form: the item-set detail grid bound to
 * tSaleOrderDetailSet, plus report design, the set-member filter, the inventory tab and the unit
 * popup. Scanning or picking an item finds its ID, then SetOrderSetItem fills the current row.
 * Change handlers share the pbSaving, pbEdited and pbCanSave flags, so DetailEdited runs only
 * while neither pbSaving nor pbEdited is set. Row positions come from the form's BindingContext
 * for tSaleOrderDetailSet, or from piCurrentRow in the scan and draw code, and the active tab of
 * xtraTabSaleOrderDetailSet picks which grid view is read or written.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Globalization;
using DevExpress.XtraReports.UI;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraReports.UserDesigner;
using static LorveNia.LorveNiaEnum;

namespace LorveNia
{
    public partial class FrmSalesRT
    {
        #region Report Designer

        /// <summary>
        /// Opens the report designer on the report chosen in cboReport, whose selected value must
        /// parse as an int. Set-type reports get a two-table dataset, and other reports get a
        /// single table.
        /// </summary>
        private void DesignReport()
        {
            psReportDesignName = "";
            Cursor.Current = Cursors.WaitCursor;
            SODataSet dsReport = new SODataSet();
            rptSale = new XtraReport();
            // gpReport builds the report layout and sets its Tag; the Tag chooses which data shape
            // the designer is given below.
            gpReport.CreateReport(rptSale, int.Parse(cboReport.SelectedValue.ToString()));
            if (rptSale.Tag.ToString() == psReportTagSet | rptSale.Tag.ToString() == psReportTagSetDetail)
            {
                // Clone copies only the schema, so the designer sees columns and no rows. The
                // relation joins header dcHeaderDocNo to detail dcDocNo, letting the report nest
                // detail rows under each header.
                DataTable dtHeader = dsSaleOrderSet.Tables[psTableSaleOrder].Clone();
                dsReport.Tables.Add(dtHeader);
                DataTable dtDetail = dsSaleOrderSet.Tables[psTableSaleOrderDetail].Clone();
                dsReport.Tables.Add(dtDetail);
                DataColumn colParent = dsReport.Tables[psTableSaleOrder].Columns[dcHeaderDocNo];
                DataColumn colChild = dsReport.Tables[psTableSaleOrderDetail].Columns[dcDocNo];
                DataRelation rel = new DataRelation(psTableSaleOrderDetail, colParent, colChild);
                dsReport.Relations.Add(rel);
                rptSale.DataSource = dsReport;
                rptSale.DataMember = psTableSaleOrder;
            }
            else
            {
                // Non-set reports get an empty copy of dvReport's table as their field list.
                DataTable dtReport = dvReport.Table.Clone();
                rptSale.DataSource = dtReport;
            }
            ReportDesigner frmDesigner = new ReportDesigner();
            frmDesigner.iID = int.Parse(cboReport.SelectedValue.ToString());
            frmDesigner.szRepType = psReportType;
            frmDesigner.xrDesignPanel.OpenReport(rptSale);
            // The finally block still refreshes the list and disposes the designer if ShowDialog
            // throws.
            try
            {
                frmDesigner.ShowDialog();
            }
            finally
            {
                // szNewName is non-empty only when the designer reports a new name, and then the
                // combo is reloaded and moved to that report.
                if (!string.IsNullOrEmpty(frmDesigner.szNewName))
                {
                    RefreshReportList(frmDesigner.szNewName);
                }
                frmDesigner.Dispose();
            }
        }

        /// <summary>
        /// Reloads the report names of psReportType into cboReport and selects reportName. It does
        /// nothing unless the first tab is showing and the combo already has a selection.
        /// </summary>
        private void RefreshReportList(string reportName)
        {
            if (tabView.SelectedIndex != 0)
            {
                return;
            }
            if (cboReport.SelectedIndex == -1)
            {
                return;
            }
            // Binding to alReportsEmpty first detaches the combo from alReports while that list is
            // cleared and refilled. Binding alReports again makes the combo read the new items.
            cboReport.DataSource = alReportsEmpty;
            alReports.Clear();
            gpReport.SetComboBoxRep(psReportType, alReports);
            cboReport.DataSource = alReports;
            // FindString matches the first item that starts with reportName; with no match the
            // index is -1 and nothing is selected.
            cboReport.SelectedIndex = cboReport.FindString(reportName);
        }

        /// <summary>
        /// Sets the two report properties named by psReportPropertyFirst and psReportPropertySecond
        /// to false through their property descriptors, so both must exist on the report as bool
        /// properties.
        /// </summary>
        private void ReportDesigner_DesignerLoaded(object sender, DesignerLoadedEventArgs e)
        {
            XRDesignPanel panel = e.DesignerHost.GetService(typeof(XRDesignPanel)) as XRDesignPanel;
            PropertyDescriptor pd = TypeDescriptor.GetProperties(panel.Report)[psReportPropertyFirst];
            pd.SetValue(panel.Report, false);
            pd = TypeDescriptor.GetProperties(panel.Report)[psReportPropertySecond];
            pd.SetValue(panel.Report, false);
        }

        #endregion

        #region Filter Item Set

        private void chkOrderSetFilter_CheckedChanged(object sender, EventArgs e)
        {
            FilterOrderSetMem();
        }

        /// <summary>
        /// A checked box limits the set-member rows to psOrderSetFilter, and an empty filter shows
        /// every row again.
        /// </summary>
        private void FilterOrderSetMem()
        {
            if (chkOrderSetFilter.Checked)
            {
                drawOrderSetMem.RowFilter = psOrderSetFilter;
                return;
            }
            drawOrderSetMem.RowFilter = "";
        }

        #endregion

        #region Inventory

        /// <summary>
        /// Reloads InventoryR and InventoryLocationR from the database for the expiry date
        /// FrmMain.pdDate. It returns early when the Inventory table already holds 40000 or more
        /// rows, or when inventory is turned off.
        /// </summary>
        private void LoadInventory()
        {
            if (dsInventory.Inventory.Rows.Count >= 40000)
            {
                return;
            }
            if (!FrmMain.pbIsInventory)
            {
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            if (dsInventory.InventoryLocationR.Count > 0)
            {
                dsInventory.InventoryLocationR.Clear();
            }
            if (dsInventory.InventoryR.Count > 0)
            {
                dsInventory.InventoryR.Clear();
            }
            // The grid is unbound while the tables are cleared and filled, and is bound to
            // dvInventory again at the end.
            gclInventory.DataSource = null;
            cmdInventory.Parameters[dcExpireDate].Value = FrmMain.pdDate;
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            // Both readers run in turn on the same connection, so the first is closed before the
            // second command executes. Load errors are swallowed, and a table keeps whatever rows
            // were loaded.
            drInventory = cmdInventory.ExecuteReader();
            try
            {
                dsInventory.InventoryR.Load(drInventory);
            }
            catch
            {
            }
            drInventory.Close();
            drInventory = cmdInventoryLocation.ExecuteReader();
            try
            {
                dsInventory.InventoryLocationR.Load(drInventory);
            }
            catch
            {
            }
            drInventory.Close();
            // The connection is closed here even if it was already open on entry.
            FrmMain.ConnectionStd.Close();
            gclInventory.DataSource = dvInventory;
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// The location text is saved before the reload and matched exactly afterwards. If that
        /// location no longer exists the index becomes -1, and FilterInventory then runs on the new
        /// data.
        /// </summary>
        private void btnRefreshInventory_Click(object sender, EventArgs e)
        {
            string lsLocation = cboLocation.Text;
            LoadInventory();
            cboLocation.SelectedIndex = cboLocation.FindStringExact(lsLocation);
            FilterInventory();
        }

        /// <summary>
        /// Jumps to the inventory tab on the item of the current set row. It needs inventory turned
        /// on, at least one row, a non-empty item ID and a focused grid row.
        /// </summary>
        private void btnShowInventory_Click(object sender, EventArgs e)
        {
            if (!FrmMain.pbIsInventory)
            {
                return;
            }
            if (tSaleOrderDetailSet.Count <= 0)
            {
                return;
            }
            string lsItemID = tSaleOrderDetailSet[this.BindingContext[tSaleOrderDetailSet].Position][dcItemID].ToString().Trim();
            if (string.IsNullOrEmpty(lsItemID) || gvSaleOrderDetailSet.GetFocusedDataRow() == null)
            {
                return;
            }
            // Inventory is loaded only when the view is empty, so an earlier load is reused.
            if (dvInventory.Count == 0)
            {
                LoadInventory();
            }
            tabView.SelectedIndex = 2;
            RefreshToolbar(RefreshToolbarText.DisableAll);
            // dvInventory.Find searches the view's Sort key with lsItemID, so that view must be
            // sorted by item ID for the match to land on the right row.
            this.BindingContext[dvInventory].Position = dvInventory.Find(lsItemID);
        }

        #endregion

        #region Unit Popup

        private void txtUnit_ButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            ShowUnitPopup();
        }

        /// <summary>
        /// Enter, Tab and the arrow keys keep their normal navigation, and any other key opens the
        /// unit popup.
        /// </summary>
        private void txtUnit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab
                || e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                return;
            }
            ShowUnitPopup();
        }

        private void txtUnit_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marking every key press handled blocks typing, so a unit can only be chosen from the
            // popup.
            e.Handled = true;
        }

        /// <summary>
        /// Fills the unit popup for the current set row and shows it over the focused cell. The
        /// dcManyUnits column must hold a bool for the cast. Items with many units list their own
        /// units, lot and serial items list all units, and other items list units based on their
        /// current unit ID.
        /// </summary>
        private void ShowUnitPopup()
        {
            int i = this.BindingContext[tSaleOrderDetailSet].Position;
            if (i == -1)
            {
                return;
            }
            if ((bool)tSaleOrderDetailSet[i][dcManyUnits])
            {
                FrmMain.SetDataGridComboUnitSetMany(tSaleOrderDetailSet[i][dcItemID].ToString(), alUnitsMany);
                ucUnit.grdUnit.DataSource = alUnitsMany;
            }
            else if (tSaleOrderDetailSet[i][dcItemType].ToString().Trim() == psItemTypeLot
                || tSaleOrderDetailSet[i][dcItemType].ToString().Trim() == psItemTypeSerial)
            {
                LoadAllUnits();
                ucUnit.grdUnit.DataSource = alUnitsAll;
            }
            else
            {
                alUnits.Clear();
                FrmMain.SetComboBoxDataUN(tSaleOrderDetailSet[i][dcUnitOfMeasureID].ToString(), alUnits);
                ucUnit.grdUnit.DataSource = alUnits;
            }

            // Tab 0 shows gvSaleOrderDetailSet and the other tab shows gvSaleOrderDetailSetEdit,
            // so the popup is placed at the focused cell of the visible view.
            Rectangle rect;
            if (xtraTabSaleOrderDetailSet.SelectedTabPageIndex == 0)
            {
                rect = FrmMain.GetCellRect(gvSaleOrderDetailSet, gvSaleOrderDetailSet.FocusedRowHandle, gvSaleOrderDetailSet.FocusedColumn);
            }
            else
            {
                rect = FrmMain.GetCellRect(gvSaleOrderDetailSetEdit, gvSaleOrderDetailSetEdit.FocusedRowHandle, gvSaleOrderDetailSetEdit.FocusedColumn);
            }
            popUnit.Show(gclSaleOrderDetailSet, rect);
        }

        private void ucUnit_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyValue)
            {
                case (int)Keys.Enter:
                    SelectUnit();
                    return;
                // F4 closes the popup without changing the unit and always returns focus to
                // gvSaleOrderDetailSet, even when the edit tab is active.
                case (int)Keys.F4:
                    popUnit.Close();
                    gvSaleOrderDetailSet.Focus();
                    break;
            }
        }

        private void ucUnit_DoubleClick(object sender, EventArgs e)
        {
            SelectUnit();
        }

        /// <summary>
        /// Writes the colUnit value of the popup's focused row into the unit column of the active
        /// view, then closes the popup and puts focus back on that column.
        /// </summary>
        private void SelectUnit()
        {
            if (xtraTabSaleOrderDetailSet.SelectedTabPageIndex == 0)
            {
                gvSaleOrderDetailSet.SetFocusedRowCellValue(colUnitOfMeasure, ucUnit.gvUnit.GetFocusedRowCellValue(ucUnit.colUnit));
                popUnit.Close();
                gvSaleOrderDetailSet.Focus();
                gvSaleOrderDetailSet.FocusedColumn = colUnitOfMeasure;
            }
            else
            {
                gvSaleOrderDetailSetEdit.SetFocusedRowCellValue(colUnitOfMeasureEdit, ucUnit.gvUnit.GetFocusedRowCellValue(ucUnit.colUnit));
                popUnit.Close();
                gvSaleOrderDetailSetEdit.Focus();
                gvSaleOrderDetailSetEdit.FocusedColumn = colUnitOfMeasureEdit;
            }
            // As in the other change handlers, the first edit calls DetailEdited; once pbSaving or
            // pbEdited is set, later edits change nothing.
            if (pbSaving || pbEdited)
            {
                return;
            }
            DetailEdited();
            pbCanSave = true;
        }

        #endregion

        #region Item Set Grid

        private void SetOrderSetEnabled(bool enabled)
        {
            gclSaleOrderDetailSet.Enabled = enabled;
        }

        /// <summary>
        /// Only the focused row's item-status cell is colored. The type is read from the row at
        /// piCurrentRow, and if that read fails the type stays empty and the cell keeps its default
        /// color.
        /// </summary>
        private void gvSaleOrderDetailSet_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            GridView view = sender as GridView;
            string lsItemType = "";
            try
            {
                lsItemType = tSaleOrderDetailSet[piCurrentRow][dcItemType].ToString();
            }
            catch
            {
            }
            if (e.RowHandle != view.FocusedRowHandle)
            {
                return;
            }
            if (e.Column.Name != colItemStatus.Name)
            {
                return;
            }
            if (lsItemType == psItemTypeSet)
            {
                e.Appearance.BackColor = Color.LightBlue;
                return;
            }
            if (lsItemType == psItemTypeService)
            {
                e.Appearance.BackColor = Color.LightGray;
                return;
            }
            if (lsItemType == psItemTypeModifier || lsItemType == psItemTypeSerial)
            {
                e.Appearance.BackColor = Color.LightGreen;
            }
        }

        /// <summary>
        /// pbAmountChanged is set on every amount change, even while saving or already edited.
        /// </summary>
        private void OrderSetAmount_Changed(object sender, EventArgs e)
        {
            if (!pbSaving && !pbEdited)
            {
                DetailEdited();
                pbCanSave = true;
            }
            pbAmountChanged = true;
        }

        private void OrderSetDetail_Changed(object sender, EventArgs e)
        {
            if (pbSaving || pbEdited)
            {
                return;
            }
            DetailEdited();
            pbCanSave = true;
        }

        /// <summary>
        /// A header change sets pbEdited directly without calling DetailEdited, which the detail
        /// handlers do.
        /// </summary>
        private void OrderSetHeader_Changed(object sender, EventArgs e)
        {
            if (pbSaving || pbEdited)
            {
                return;
            }
            pbEdited = true;
            pbCanSave = true;
        }

        /// <summary>
        /// Key presses in the price cell are discarded when the current row's item type is fixed or
        /// text, so those prices cannot be typed over.
        /// </summary>
        private void OrderSetPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            int i = this.BindingContext[tSaleOrderDetailSet].Position;
            if (tSaleOrderDetailSet[i].Row[dcItemType].ToString().Trim() == psItemTypeFixed
                | tSaleOrderDetailSet[i].Row[dcItemType].ToString().Trim() == psItemTypeText)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// When leaving the barcode of the last row, if a barcode was typed but no item ID is set
        /// yet, the grid is refreshed and the row's edit is committed.
        /// </summary>
        private void OrderSetBarcode_Leave(object sender, EventArgs e)
        {
            int i = this.BindingContext[tSaleOrderDetailSet].Position;
            if (i == -1)
            {
                return;
            }
            if (i != tSaleOrderDetailSet.Count - 1)
            {
                return;
            }
            if (string.IsNullOrEmpty(tSaleOrderDetailSet[i][dcBarcode].ToString().Trim()))
            {
                return;
            }
            if (!string.IsNullOrEmpty(tSaleOrderDetailSet[i][dcItemID].ToString().Trim()))
            {
                return;
            }
            gclSaleOrderDetailSet.Refresh();
            tSaleOrderDetailSet[i].EndEdit();
        }

        #endregion

        #region Scan Item

        /// <summary>
        /// Looks up a scanned or typed code and puts the item into the set row at piCurrentRow; it
        /// does nothing when that row is -1.
        /// </summary>
        private void ScanItem(string code)
        {
            bool lbNextLine = false;
            bool lbNotFound = true;
            if (piCurrentRow == -1)
            {
                return;
            }
            string lsItemID = code;
            // Codes longer than 25 characters are split by position. Characters 2 to 15 are the
            // item key, the last 6 are the expiry date, and the lot starts at 18 and runs to 8
            // characters before the end. For a 40-character code the lot is characters 18 to 31
            // and the expiry is 34 to 39. The lot length is Length - 26, so this path needs at
            // least 26 characters; a shorter code is looked up as it is.
            if (lsItemID.Length > 25)
            {
                string lsLotNo = "";
                string lsExpire = "";
                code = lsItemID.Substring(2, 14);
                lsExpire = lsItemID.Substring(lsItemID.Length - 6, 6);
                lsLotNo = lsItemID.Substring(18, lsItemID.Length - 26);
                DateTime ldExpire;
                if (!DateTime.TryParseExact(lsExpire, psExpireDateFormat, new CultureInfo(psExpireDateCulture, true), DateTimeStyles.None, out ldExpire))
                {
                    MessageBox.Show(FrmMain.GetWord(msgItemNotFound) + psItemNotFoundOpen + lsItemID + psQuote,
                        FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    return;
                }
                // The GTIN lookup clears dvItem's row filter and sorts by dcGTIN so Find can
                // search that column. Only the sort is restored afterwards. If no GTIN matches,
                // the 14 raw characters are kept as the item ID.
                dvItem.RowFilter = "";
                string lsSort = dvItem.Sort;
                dvItem.Sort = dcGTIN;
                int liFind = dvItem.Find(code);
                if (liFind != -1)
                {
                    code = dvItem[liFind][dcItemID].ToString();
                }
                dvItem.Sort = lsSort;
                tSaleOrderDetailSet[piCurrentRow][dcItemID] = code;
                tSaleOrderDetailSet[piCurrentRow][dcLotNo] = lsLotNo;
                // The expiry was checked above: an expiry part that does not match
                // psExpireDateFormat stops the scan before the item ID and lot are written.
                tSaleOrderDetailSet[piCurrentRow][dcExpireDate] = ldExpire;
                tSaleOrderDetailSet[piCurrentRow].EndEdit();
                lsItemID = code;
                // Moving to a new line after a scan happens only on this long-code path, and only
                // when FrmMain.pbIsPOSNextLine is set.
                if (FrmMain.pbIsPOSNextLine)
                {
                    lbNextLine = true;
                }
            }

            // isd is replaced only by the many-units lookup, so a non-empty isd.ItemID later shows
            // that this lookup found the item and also gave its unit.
            ItemSetDetail isd = new ItemSetDetail();
            if (string.IsNullOrEmpty(lsItemID))
            {
                return;
            }
            // The code is tried as an item ID first, then through FrmMain.GetItemID, then as a
            // many-units code. Each result counts as found only if GetItemName returns a name for
            // it.
            if (string.IsNullOrEmpty(GetItemName(lsItemID)))
            {
                code = FrmMain.GetItemID(lsItemID);
                if (!string.IsNullOrEmpty(code))
                {
                    lsItemID = code;
                    if (!string.IsNullOrEmpty(GetItemName(lsItemID)))
                    {
                        lbNotFound = false;
                    }
                }
                else
                {
                    isd = FrmMain.GetItemIDManyUnits(lsItemID);
                    if (!string.IsNullOrEmpty(isd.ItemID))
                    {
                        lsItemID = isd.ItemID;
                        if (!string.IsNullOrEmpty(GetItemName(lsItemID)))
                        {
                            lbNotFound = false;
                        }
                    }
                }
            }
            else
            {
                lbNotFound = false;
            }

            // On the long-code path, the item ID, lot and expiry are already written to the row
            // even when the item is reported here as not found.
            if (lbNotFound)
            {
                MessageBox.Show(FrmMain.GetWord(msgItemNotFound) + psItemNotFoundOpen + lsItemID + psQuote,
                    FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
            else
            {
                SetOrderSetItem(lsItemID);
                if (!string.IsNullOrEmpty(isd.ItemID))
                {
                    tSaleOrderDetailSet[piCurrentRow][dcUnitOfMeasureID] = isd.UnitOfMeasure;
                    tSaleOrderDetailSet[piCurrentRow].EndEdit();
                }
            }

            // The current row is committed, then a new row is added and ended so it exists in the
            // table. Focus then moves to the item column of the next row handle.
            if (lbNextLine)
            {
                gvSaleOrderDetailSet.UpdateCurrentRow();
                this.BindingContext[tSaleOrderDetailSet].AddNew();
                this.BindingContext[tSaleOrderDetailSet].EndCurrentEdit();
                gclSaleOrderDetailSet.RefreshDataSource();
                gvSaleOrderDetailSet.FocusedColumn = colItemID;
                gvSaleOrderDetailSet.FocusedRowHandle = gvSaleOrderDetailSet.FocusedRowHandle + 1;
                gclSaleOrderDetailSet.Focus();
            }
            gvSaleOrderDetailSet.Focus();
        }

        #endregion

        #region Item Lookup

        /// <summary>
        /// The item is applied only when pbItemSelected is true. Clearing pbItemModified first
        /// stops Validating from applying the same item again.
        /// </summary>
        private void lueItem_EditValueChanged(object sender, EventArgs e)
        {
            if (pbItemSelected && !pbSaving && !pbEdited)
            {
                DetailEdited();
            }
            if (!pbItemSelected)
            {
                return;
            }
            pbItemModified = false;
            CustomGridLookUpEdit lue = sender as CustomGridLookUpEdit;
            string lsItemID = "";
            try
            {
                lsItemID = lue.EditValue.ToString();
            }
            catch
            {
            }
            // PostEditor, CloseEditor and UpdateCurrentRow push the edited value into the row
            // before SetOrderSetItem fills the rest of it. The two Tab key sends then move focus
            // two cells on.
            gvSaleOrderDetailSet.PostEditor();
            gvSaleOrderDetailSet.CloseEditor();
            gvSaleOrderDetailSet.UpdateCurrentRow();
            SetOrderSetItem(lsItemID);
            SendKeys.Send(psSendKeyTab);
            SendKeys.Send(psSendKeyTab);
            pbItemSelected = false;
        }

        private void lueItem_Modified(object sender, EventArgs e)
        {
            pbItemModified = true;
        }

        /// <summary>
        /// Applies a typed item ID only when the editor was changed by typing. pbItemModified is
        /// reset whether or not an ID was entered.
        /// </summary>
        private void lueItem_Validating(object sender, CancelEventArgs e)
        {
            if (!pbItemModified)
            {
                return;
            }
            CustomGridLookUpEdit lue = sender as CustomGridLookUpEdit;
            string lsItemID = "";
            try
            {
                lsItemID = lue.EditValue.ToString();
            }
            catch
            {
            }
            if (!string.IsNullOrEmpty(lsItemID))
            {
                gvSaleOrderDetailSet.PostEditor();
                gvSaleOrderDetailSet.CloseEditor();
                gvSaleOrderDetailSet.UpdateCurrentRow();
                SetOrderSetItem(lsItemID);
                SendKeys.Send(psSendKeyTab);
                if (!pbSaving && !pbEdited)
                {
                    DetailEdited();
                }
            }
            pbItemModified = false;
        }

        #endregion
    }
}
