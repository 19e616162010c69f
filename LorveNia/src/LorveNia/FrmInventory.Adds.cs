// More members of FrmInventory, among them LoadPurchaseReport, the purchase report's load, which converts the
// quantities to base units (LoadPurchaseDetail of FrmInventory.Pages.cs is the purchase tab's one).
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using static LorveNia.LorveNiaEnum;
using DevExpress.XtraGrid.Views.Base;

namespace LorveNia
{
    public partial class FrmInventory : MDIForm
    {
        #region "Controls Events"

        /// <summary>
        /// Reloads dsReport.SalesDetail for one item over the date range chosen in the two sales
        /// pickers, using the shared standard connection. The range runs from midnight of the From
        /// date to midnight after the To date.
        /// </summary>
        private void LoadSalesDetail(string itemCode)
        {
            // Formatting to a short date and parsing it back with the same culture drops the time
            // of day. For example, a picker value of 3 Mar 10:45 becomes 3 Mar 00:00.
            DateTime start = DateTime.Parse(dtpSalesFrom.Value.ToShortDateString());
            DateTime end = DateTime.Parse(dtpSalesTo.Value.ToShortDateString());
            // Moving one day past the To date makes @end the midnight that follows it, so a To
            // date of 5 Mar gives 6 Mar 00:00.
            end = end.AddDays(1);
            cmdSalesDetail.Parameters["@start"].Value = start;
            cmdSalesDetail.Parameters["@end"].Value = end;
            cmdSalesDetail.Parameters["@customer"].Value = itemCode;

            // Any exception from clearing the table is swallowed, so the load below still runs.
            try
            {
                dsReport.SalesDetail.Clear();
            }
            catch
            { }

            // The shared connection is opened only when it is closed. An exception from Open is
            // not caught here.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }

            try
            {
                // Any failure in the query or the load is swallowed, which leaves the table empty
                // or partly filled. The connection is still closed below.
                dsReport.SalesDetail.Load(cmdSalesDetail.ExecuteReader());
            }
            catch
            { }

            // This closes the shared connection even when it was already open before the call.
            FrmMain.ConnectionStd.Close();
        }

        /// <summary>
        /// Runs only when the detail item box has text. The report is loaded for szDetailItemCode
        /// rather than for the box's text, and the summary is then refreshed.
        /// </summary>
        private void ReloadPurchaseDetail_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtDetailItem.Text))
            {
                LoadPurchaseReport(szDetailItemCode);
                RefreshSummary();
            }
        }

        /// <summary>
        /// Detaches the purchase grid, reloads dsReport.PurchaseDetail for the item and date range,
        /// and converts quantities to base units in some rows. It then rebinds the grid to
        /// dvPurchaseDetail with its filter cleared.
        /// </summary>
        private void LoadPurchaseReport(string itemCode)
        {
            gridPurchaseDetail.DataSource = null;
            try
            {
                dsReport.PurchaseDetail.Clear();
            }
            catch
            { }

            DateTime start = DateTime.Parse(dtpPurchaseFrom.Value.ToShortDateString());
            DateTime end = DateTime.Parse(dtpPurchaseTo.Value.ToShortDateString());
            end = end.AddDays(1);
            // Each value is given twice, under a plain name and an @mtr_ name, so both sets of
            // parameters in the command get the same end date, start date and item code.
            cmdPurchaseDetail.Parameters["@end"].Value = end;
            cmdPurchaseDetail.Parameters["@mtr_end"].Value = end;
            cmdPurchaseDetail.Parameters["@start"].Value = start;
            cmdPurchaseDetail.Parameters["@mtr_start"].Value = start;
            cmdPurchaseDetail.Parameters["@customer"].Value = itemCode;
            cmdPurchaseDetail.Parameters["@mtr_customer"].Value = itemCode;

            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }

            try
            {
                dsReport.PurchaseDetail.Load(cmdPurchaseDetail.ExecuteReader());
            }
            catch
            { }

            FrmMain.ConnectionStd.Close();

            //change uom according to base uom
            dvPurchaseDetail.RowFilter = "qtyi_amt2 = 0 and qtyr_amt2 = 0 and parent_code = ''";
            // The filter above limits the conversion to rows whose qtyi_amt2 and qtyr_amt2 are
            // both zero and whose parent_code is empty. Editing qtyi_kgs or qtyr_kgs does not
            // touch these filter columns, so an edited row stays in the view and the index i stays
            // aligned with Count.
            double issued = 0d;
            double received = 0d;
            int i = 0;
            while (i < dvPurchaseDetail.Count)
            {
                // The factor comes from the row's unit of measure. Only factors above 1 lead to a
                // conversion, so rows already in the base unit are left alone.
                double baseUnit = FrmMain.GetBaseUnit(itemCode, dvPurchaseDetail[i]["uom"].ToString());
                if (baseUnit > 1.0)
                {
                    // Both quantities are reset for each row, so a value that fails to parse
                    // counts as 0 and leaves that column unconverted.
                    issued = 0d;
                    received = 0d;
                    try
                    {
                        issued = double.Parse(dvPurchaseDetail[i]["qtyi_kgs"].ToString());
                    }
                    catch
                    {
                    }
                    try
                    {
                        received = double.Parse(dvPurchaseDetail[i]["qtyr_kgs"].ToString());
                    }
                    catch
                    {
                    }
                    // Only one column is converted in each row, and the issued quantity wins when
                    // both are positive. For example, with a factor of 12 and 3 issued, qtyi_kgs
                    // becomes 36, rounded to piDecimalC places in pMRound mode.
                    if (issued > 0.0)
                    {
                        dvPurchaseDetail[i]["qtyi_kgs"] = Math.Round(issued * baseUnit, FrmMain.piDecimalC, FrmMain.pMRound);
                        // EndEdit commits the change to the underlying DataRow.
                        dvPurchaseDetail[i].EndEdit();
                    }
                    else
                    {
                        if (received > 0.0)
                        {
                            dvPurchaseDetail[i]["qtyr_kgs"] = Math.Round(received * baseUnit, FrmMain.piDecimalC, FrmMain.pMRound);
                            dvPurchaseDetail[i].EndEdit();
                        }
                    }
                }
                i++;
            }
            // Clearing the filter brings back the rows that were skipped before the grid is
            // rebound.
            dvPurchaseDetail.RowFilter = "";

            gridPurchaseDetail.DataSource = dvPurchaseDetail;
        }

        private void ResetImage_Click(object sender, EventArgs e)
        {
            picImage.Image = null;
            // While adding or editing, the picture stays cleared until the record is saved;
            // otherwise clearing it starts an edit.
            if (bNew || bEdit)
            {
                return;
            }
            ReloadImage();
        }

        /// <summary>
        /// If a text filter change is pending, the stock option box and the filter text are cleared
        /// first. When the box is checked, the filter '%%' places no limit on the text of str2.
        /// When it is unchecked, the filter is removed.
        /// </summary>
        private void StockFilter_CheckedChanged(object sender, EventArgs e)
        {
            if (bFilterChanged)
            {
                bFilterChanged = false;
                chkStockOption.Checked = false;
                txtStockFilter.Text = "";
            }
            if (chkStockFilter.Checked)
            {
                dvStockList.RowFilter = "str2 like '%%'";
                return;
            }
            dvStockList.RowFilter = "";
        }

        /// <summary>
        /// Rebuilds the stock list only when bFilterChanged is set, and shows the wait cursor
        /// meanwhile. The flag is not cleared here.
        /// </summary>
        private void ApplyPendingFilter(object sender, EventArgs e)
        {
            if (bFilterChanged)
            {
                Cursor.Current = Cursors.WaitCursor;
                RefreshStockList();
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// The item position is restored only when the record changed and tab 0 is the one now
        /// selected. The flag is cleared on every tab selection, so a later return to tab 0 without
        /// a new change does not reposition.
        /// </summary>
        private void tabMain_Selected(object sender, TabControlEventArgs e)
        {
            if (bRecordChanged)
            {
                if (tabMain.SelectedIndex == 0)
                {
                    RestoreItemPosition();
                }
            }
            bRecordChanged = false;
        }

        /// <summary>
        /// Moves the inventory binding back to szCurrentItemCode when no add or edit is in
        /// progress, so an open edit is never moved off its record. If the view is empty, or the
        /// code is not found (-1), the current position stays as it is.
        /// </summary>
        private void RestoreItemPosition()
        {
            if (!(bNew || bEdit))
            {
                int recordCount = dvInventory.Count;
                if (recordCount > 0)
                {
                    int recordPosition = FrmMain.GetRecordPosition(dvInventory, "itemcode", szCurrentItemCode);
                    if (recordPosition != -1)
                    {
                        BindingContext[dvInventory].Position = recordPosition;
                    }
                }
            }
        }

        /// <summary>
        /// Each lookup handler refreshes the auto-size of one named column and sets its own changed
        /// flag together with bLookupChanged. ReloadLookups later rebuilds only those lists whose
        /// flag is set.
        /// </summary>
        private void LookupItemType_Changed(object sender, EventArgs e)
        {
            generalPurpose.RefreshAutoSize(this, "itemtype");
            bItemTypeChanged = true;
            bLookupChanged = true;
        }

        private void LookupCategory_Changed(object sender, EventArgs e)
        {
            generalPurpose.RefreshAutoSize(this, "category");
            bCategoryChanged = true;
            bLookupChanged = true;
        }

        /// <summary>
        /// Only bLookupChanged is set here; no list-specific flag.
        /// </summary>
        private void LookupGroup_Changed(object sender, EventArgs e)
        {
            generalPurpose.RefreshAutoSize(this, "class");
            bLookupChanged = true;
        }

        private void LookupClass_Changed(object sender, EventArgs e)
        {
            generalPurpose.RefreshAutoSize(this, "brand");
            bClassChanged = true;
            bLookupChanged = true;
        }

        private void LookupBrand_Changed(object sender, EventArgs e)
        {
            generalPurpose.RefreshAutoSize(this, "varieties");
            bBrandChanged = true;
            bLookupChanged = true;
        }

        private void LookupVarieties_Changed(object sender, EventArgs e)
        {
            generalPurpose.RefreshAutoSize(this, "grade");
            bVarietiesChanged = true;
            bLookupChanged = true;
        }

        private void LookupGrade_Changed(object sender, EventArgs e)
        {
            generalPurpose.RefreshAutoSize(this, "alloy");
            bGradeChanged = true;
            bLookupChanged = true;
        }

        private void LookupAlloy_Changed(object sender, EventArgs e)
        {
            generalPurpose.RefreshAutoSize(this, "drawing");
            bAlloyChanged = true;
            bLookupChanged = true;
        }

        private void LookupDrawing_Changed(object sender, EventArgs e)
        {
            generalPurpose.RefreshAutoSize(this, "pkey");
            bDrawingChanged = true;
            bLookupChanged = true;
        }

        /// <summary>
        /// Reloads MiscTable through cmdMisc, then rebuilds each lookup list whose changed flag is
        /// set. For each one it saves the current selection, unbinds the combo, refills the list
        /// with FillLookupList and rebinds it. It then restores the selection by value, or index 0
        /// when nothing was selected, and clears that list's flag.
        /// </summary>
        private void ReloadLookups()
        {
            // The flag is cleared before any reload work begins.
            bReloadLookups = false;
            string selectedValue = "";
            string selectedSubValue = "";
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            // Errors from clearing or loading MiscTable are swallowed, and the connection is
            // closed afterwards in every case.
            try
            {
                if (dsMisc.MiscTable.Rows.Count > 0)
                {
                    dsMisc.MiscTable.Clear();
                }
                dsMisc.MiscTable.Load(cmdMisc.ExecuteReader());
            }
            catch
            { }
            FrmMain.ConnectionStd.Close();
            ArrayList arrayList = new ArrayList();
            // The flag means the last entry was selected. Once any block sets it, it stays set for
            // the blocks that follow in the same call.
            bool flag = false;
            if (bItemTypeChanged)
            {
                // Because Count - 1 is compared with SelectedIndex, an empty combo (-1 against -1)
                // also sets the flag.
                if (cboItemType.SelectedIndex == cboItemType.Items.Count - 1)
                {
                    flag = true;
                }
                if (cboItemType.SelectedIndex != -1)
                {
                    selectedValue = cboItemType.SelectedValue.ToString();
                }
                // The clone keeps the old item count so it can be compared with the refilled list.
                arrayList = (ArrayList)listItemType.Clone();
                // The combo is unbound before the list is cleared and refilled, so setting
                // DataSource again makes it read the new contents.
                cboItemType.DataSource = null;
                cboItemType.DisplayMember = "itemtype";
                cboItemType.ValueMember = "pkey";
                listItemType.Clear();
                FillLookupList("itemtype", listItemType);
                cboItemType.DataSource = listItemType;
                bItemTypeChanged = false;
                if (!string.IsNullOrEmpty(selectedValue))
                {
                    cboItemType.SelectedValue = selectedValue;
                }
                else
                {
                    cboItemType.SelectedIndex = 0;
                }
                // If the last entry was selected and the list got shorter (for example from 5
                // items to 4), the combo is bound to a fresh copy and then back to the list, which
                // makes it rebuild its items against the shorter list.
                if (flag && arrayList.Count > listItemType.Count)
                {
                    arrayList = (ArrayList)listItemType.Clone();
                    cboItemType.DataSource = arrayList;
                    cboItemType.DataSource = listItemType;
                }
            }
            if (bCategoryChanged)
            {
                if (cboCategory.SelectedIndex == cboCategory.Items.Count - 1)
                {
                    flag = true;
                }
                if (cboCategory.SelectedIndex != -1)
                {
                    selectedValue = cboCategory.SelectedValue.ToString();
                }
                arrayList = (ArrayList)listCategory.Clone();
                cboCategory.DataSource = null;
                cboCategory.DisplayMember = "itemtype";
                cboCategory.ValueMember = "pkey";
                listCategory.Clear();
                FillLookupList("category", listCategory);
                cboCategory.DataSource = listCategory;
                bCategoryChanged = false;
                if (!string.IsNullOrEmpty(selectedValue))
                {
                    cboCategory.SelectedValue = selectedValue;
                }
                else
                {
                    cboCategory.SelectedIndex = 0;
                }
                if (flag && arrayList.Count > listCategory.Count)
                {
                    arrayList = (ArrayList)listCategory.Clone();
                    cboCategory.DataSource = arrayList;
                    cboCategory.DataSource = listCategory;
                }
            }
            // One reload of the class list feeds five lists: the sub-class, the class filter and
            // three more copies are cloned from it. Each bound combo gets its own ArrayList,
            // because combos bound to the same list in one BindingContext share a single current
            // position.
            if (bClassChanged)
            {
                if (cboClass.SelectedIndex == cboClass.Items.Count - 1)
                {
                    flag = true;
                }
                if (cboClass.SelectedIndex != -1)
                {
                    selectedValue = cboClass.SelectedValue.ToString();
                }
                // The sub-class selection is saved on its own so it can be restored separately
                // from the class selection.
                if (cboSubClass.SelectedIndex != -1)
                {
                    selectedSubValue = cboSubClass.SelectedValue.ToString();
                }
                arrayList = (ArrayList)listClass.Clone();
                cboClass.DataSource = null;
                cboClass.DisplayMember = "itemtype";
                cboClass.ValueMember = "pkey";
                cboSubClass.DataSource = null;
                cboSubClass.DisplayMember = "itemtype";
                cboSubClass.ValueMember = "pkey";
                cboClassFilter.DataSource = null;
                cboClassFilter.DisplayMember = "itemtype";
                cboClassFilter.ValueMember = "pkey";
                listClass.Clear();
                FillLookupList("class", listClass);
                bClassChanged = false;
                listSubClass = (ArrayList)listClass.Clone();
                listClassCopy1 = (ArrayList)listClass.Clone();
                listClassCopy2 = (ArrayList)listClass.Clone();
                listClassCopy3 = (ArrayList)listClass.Clone();
                listClassFilter = (ArrayList)listClass.Clone();
                cboClass.DataSource = listClass;
                cboSubClass.DataSource = listSubClass;
                cboClassFilter.DataSource = listClassFilter;
                if (!string.IsNullOrEmpty(selectedValue))
                {
                    cboClass.SelectedValue = selectedValue;
                }
                else
                {
                    cboClass.SelectedIndex = 0;
                }
                if (!string.IsNullOrEmpty(selectedSubValue))
                {
                    cboSubClass.SelectedValue = selectedSubValue;
                }
                else
                {
                    cboSubClass.SelectedIndex = 0;
                }
                // After a shrink, the class and sub-class combos are rebound as described above.
                // The class filter combo is not rebound.
                if (flag && arrayList.Count > listClass.Count)
                {
                    arrayList = (ArrayList)listClass.Clone();
                    cboClass.DataSource = arrayList;
                    cboClass.DataSource = listClass;
                    cboSubClass.DataSource = arrayList;
                    cboSubClass.DataSource = listClass;
                }
            }
            if (bBrandChanged)
            {
                if (cboBrand.SelectedIndex == cboBrand.Items.Count - 1)
                {
                    flag = true;
                }
                if (cboBrand.SelectedIndex != -1)
                {
                    selectedValue = cboBrand.SelectedValue.ToString();
                }
                arrayList = (ArrayList)listBrand.Clone();
                cboBrand.DataSource = null;
                cboBrand.DisplayMember = "itemtype";
                cboBrand.ValueMember = "pkey";
                listBrand.Clear();
                FillLookupList("brand", listBrand);
                cboBrand.DataSource = listBrand;
                bBrandChanged = false;
                if (!string.IsNullOrEmpty(selectedValue))
                {
                    cboBrand.SelectedValue = selectedValue;
                }
                else
                {
                    cboBrand.SelectedIndex = 0;
                }
                if (flag && arrayList.Count > listBrand.Count)
                {
                    arrayList = (ArrayList)listBrand.Clone();
                    cboBrand.DataSource = arrayList;
                    cboBrand.DataSource = listBrand;
                }
            }
            if (bVarietiesChanged)
            {
                if (cboVarieties.SelectedIndex == cboVarieties.Items.Count - 1)
                {
                    flag = true;
                }
                if (cboVarieties.SelectedIndex != -1)
                {
                    selectedValue = cboVarieties.SelectedValue.ToString();
                }
                arrayList = (ArrayList)listVarieties.Clone();
                cboVarieties.DataSource = null;
                cboVarieties.DisplayMember = "itemtype";
                cboVarieties.ValueMember = "pkey";
                listVarieties.Clear();
                FillLookupList("varieties", listVarieties);
                cboVarieties.DataSource = listVarieties;
                bVarietiesChanged = false;
                if (!string.IsNullOrEmpty(selectedValue))
                {
                    cboVarieties.SelectedValue = selectedValue;
                }
                else
                {
                    cboVarieties.SelectedIndex = 0;
                }
                if (flag && arrayList.Count > listVarieties.Count)
                {
                    arrayList = (ArrayList)listVarieties.Clone();
                    cboVarieties.DataSource = arrayList;
                    cboVarieties.DataSource = listVarieties;
                }
            }
            if (bGradeChanged)
            {
                if (cboGrade.SelectedIndex == cboGrade.Items.Count - 1)
                {
                    flag = true;
                }
                if (cboGrade.SelectedIndex != -1)
                {
                    selectedValue = cboGrade.SelectedValue.ToString();
                }
                arrayList = (ArrayList)listGrade.Clone();
                cboGrade.DataSource = null;
                cboGrade.DisplayMember = "itemtype";
                cboGrade.ValueMember = "pkey";
                listGrade.Clear();
                FillLookupList("grade", listGrade);
                cboGrade.DataSource = listGrade;
                bGradeChanged = false;
                if (!string.IsNullOrEmpty(selectedValue))
                {
                    cboGrade.SelectedValue = selectedValue;
                }
                else
                {
                    cboGrade.SelectedIndex = 0;
                }
                if (flag && arrayList.Count > listGrade.Count)
                {
                    arrayList = (ArrayList)listGrade.Clone();
                    cboGrade.DataSource = arrayList;
                    cboGrade.DataSource = listGrade;
                }
            }
            if (bAlloyChanged)
            {
                if (cboAlloy.SelectedIndex == cboAlloy.Items.Count - 1)
                {
                    flag = true;
                }
                if (cboAlloy.SelectedIndex != -1)
                {
                    selectedValue = cboAlloy.SelectedValue.ToString();
                }
                arrayList = (ArrayList)listAlloy.Clone();
                cboAlloy.DataSource = null;
                cboAlloy.DisplayMember = "itemtype";
                cboAlloy.ValueMember = "pkey";
                listAlloy.Clear();
                FillLookupList("alloy", listAlloy);
                cboAlloy.DataSource = listAlloy;
                bAlloyChanged = false;
                if (!string.IsNullOrEmpty(selectedValue))
                {
                    cboAlloy.SelectedValue = selectedValue;
                }
                else
                {
                    cboAlloy.SelectedIndex = 0;
                }
                if (flag && arrayList.Count > listAlloy.Count)
                {
                    arrayList = (ArrayList)listAlloy.Clone();
                    cboAlloy.DataSource = arrayList;
                    cboAlloy.DataSource = listAlloy;
                }
            }
            if (bDrawingChanged)
            {
                if (cboDrawing.SelectedIndex == cboDrawing.Items.Count - 1)
                {
                    flag = true;
                }
                if (cboDrawing.SelectedIndex != -1)
                {
                    selectedValue = cboDrawing.SelectedValue.ToString();
                }
                arrayList = (ArrayList)listDrawing.Clone();
                cboDrawing.DataSource = null;
                cboDrawing.DisplayMember = "itemtype";
                cboDrawing.ValueMember = "pkey";
                listDrawing.Clear();
                FillLookupList("drawing", listDrawing);
                cboDrawing.DataSource = listDrawing;
                bDrawingChanged = false;
                if (!string.IsNullOrEmpty(selectedValue))
                {
                    cboDrawing.SelectedValue = selectedValue;
                }
                else
                {
                    cboDrawing.SelectedIndex = 0;
                }
                if (flag && arrayList.Count > listDrawing.Count)
                {
                    arrayList = (ArrayList)listDrawing.Clone();
                    cboDrawing.DataSource = arrayList;
                    cboDrawing.DataSource = listDrawing;
                }
            }
        }

        private void RequisitionRefresh_Click(object sender, EventArgs e)
        {
            LoadRequisitionDetail();
            RefreshSummary();
        }

        private void LoadRequisitionDetail()
        {
            Cursor.Current = Cursors.WaitCursor;
            gridRequisition.DataSource = null;
            try
            {
                if (dsReport.RequisitionDetail.Rows.Count > 0)
                {
                    dsReport.RequisitionDetail.Clear();
                }
            }
            catch
            { }
            cmdRequisitionDetail.Parameters["@start"].Value = DateTime.Parse(dtpRequisitionFrom.Value.ToShortDateString());
            DateTime dateTime = DateTime.Parse(dtpRequisitionTo.Value.ToShortDateString());
            cmdRequisitionDetail.Parameters["@end"].Value = dateTime.AddDays(1.0);
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }

            try
            {
                dsReport.RequisitionDetail.Load(cmdRequisitionDetail.ExecuteReader());
            }
            catch
            { }

            FrmMain.ConnectionStd.Close();
            gridRequisition.DataSource = requisitionSource;
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Returns true when the sales order box is empty or when at most one sales order contains
        /// its text. For example, "SO1" matches both SO1 and SO10, so the method returns false. The
        /// view's filter is cleared before returning.
        /// </summary>
        private bool CheckSalesOrder()
        {
            bool result = true;
            if (!string.IsNullOrEmpty(txtSalesOrder.Text))
            {
                dvSalesOrder.RowFilter = "salesorder like '%" + EscapeLikeValue(txtSalesOrder.Text) + "%'";
                if (dvSalesOrder.Count > 1)
                {
                    result = false;
                }
                dvSalesOrder.RowFilter = "";
            }
            return result;
        }

        /// <summary>
        /// Makes the text usable inside a quoted DataView LIKE pattern. The characters *, %, [ and
        /// ] are wrapped in brackets so they match literally, and a single quote is doubled so it
        /// stays inside the literal. For example, 50%'A becomes 50[%]''A.
        /// </summary>
        private static string EscapeLikeValue(string value)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder(value.Length);
            foreach (char c in value)
            {
                if (c == '*' || c == '%' || c == '[' || c == ']')
                {
                    sb.Append('[').Append(c).Append(']');
                }
                else if (c == '\'')
                {
                    sb.Append("''");
                }
                else
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Pastes an image and reloads the stored image only when no add or edit is in progress.
        /// </summary>
        private void PasteImage_Click(object sender, EventArgs e)
        {
            PasteImageFromClipboard();
            if (!(bNew || bEdit))
            {
                ReloadImage();
            }
        }

        private void PasteImageFromClipboard()
        {
            // The image is marked as changed before the clipboard is read, even if the clipboard
            // holds no bitmap.
            bImageChanged = true;
            IDataObject dataObject = Clipboard.GetDataObject();
            // Only the Bitmap format is taken. Other clipboard contents leave the picture
            // unchanged.
            if (dataObject.GetDataPresent(DataFormats.Bitmap))
            {
                generalPurpose.SaveJpegX((Bitmap)dataObject.GetData(DataFormats.Bitmap), picImage);
            }
        }

        private void BrowseImage_Click(object sender, EventArgs e)
        {
            BrowseImage();
        }

        private void RemoveImage_Click(object sender, EventArgs e)
        {
            // The flag is set and the picture cleared. Outside add or edit, the stored image is
            // then reloaded.
            bImageChanged = true;
            picImage.Image = null;
            if (!(bNew || bEdit))
            {
                ReloadImage();
            }
        }

        /// <summary>
        /// Checks on each tick until bTreeReady is set, then shows the tree, stops the timer and
        /// selects the first child of the first root node. If the tree has no nodes, the exception
        /// from Nodes[0] is swallowed.
        /// </summary>
        private void TreeTimer_Tick(object sender, EventArgs e)
        {
            if (bTreeReady)
            {
                tvCategory.Visible = true;
                timerTree.Stop();
                try
                {
                    TreeNode treeNode = tvCategory.Nodes[0];
                    treeNode.TreeView.SelectedNode = treeNode.FirstNode;
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// The panel controls are resized only while bActSelect is false.
        /// </summary>
        private void SplitPanel_SizeChanged(object sender, EventArgs e)
        {
            if (!bActSelect)
            {
                generalPurpose.ControlsPanelSizeSet(this, splitMain.Panel1, iPanelWidth, iPanelHeight);
            }
        }

        /// <summary>
        /// Tab 0 is selected before the full item list is loaded with cmdItemList.
        /// </summary>
        private void ShowAllItems_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            tabMain.SelectedIndex = 0;
            LoadItemList(cmdItemList);
            Cursor.Current = Cursors.Default;
        }

        private void LastNumber_Click(object sender, EventArgs e)
        {
            ShowLastNumbers();
        }

        /// <summary>
        /// Collects the trimmed first column of each row from cmdLastNumber, skipping rows that
        /// fail, then closes the reader before the connection. It shows the list in a modal dialog
        /// titled with the item code label. When adding, a chosen number is passed through
        /// AddNumber and the result becomes the new item code.
        /// </summary>
        private void ShowLastNumbers()
        {
            ArrayList arrayList = new ArrayList();
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            drLastNumber = cmdLastNumber.ExecuteReader();
            while (drLastNumber.Read())
            {
                try
                {
                    arrayList.Add(drLastNumber[0].ToString().Trim());
                }
                catch
                { }
            }
            drLastNumber.Close();
            FrmMain.ConnectionStd.Close();
            using (FrmLastNumber frmLastNumber = new FrmLastNumber())
            {
                frmLastNumber.Text = lblItemCode.Text;
                frmLastNumber.ListBoxLastNumber.DataSource = arrayList;
                frmLastNumber.ShowDialog(this);
                if (bNew && !string.IsNullOrEmpty(frmLastNumber.szNumber))
                {
                    txtItemCode.ResetText();
                    txtItemCode.Text = generalPurpose.AddNumber(frmLastNumber.szNumber);
                }
            }
        }

        private void ItemSearch_Click(object sender, EventArgs e)
        {
            ShowItemPopup();
        }

        /// <summary>
        /// Does nothing while adding. Otherwise it puts the saved item code and fields back, then
        /// opens the search popup with the text that had been typed as the starting search.
        /// </summary>
        private void ShowItemPopup()
        {
            if (bNew)
            {
                return;
            }
            string text = txtItemCode.Text;
            txtItemCode.Text = szSavedItemCode;
            RestoreItemFields();
            popupItemSearch.txtSearch.Text = "";
            FrmMain.PopupDataGridShow(popupItemSearch.viewItems, frmItemPopup, txtItemCode, text, "itemcode", "itemname");
        }

        /// <summary>
        /// Enter and F3 pick the focused item. F4 and F6 close the popup without a choice and
        /// return focus to the item code box.
        /// </summary>
        private void ItemPopup_KeyDown(object sender, KeyEventArgs e)
        {
            int keyValue = e.KeyValue;
            if (keyValue == (int)Keys.Enter)
            {
                SelectPopupItem();
                return;
            }
            switch (keyValue)
            {
                case (int)Keys.F3:
                    SelectPopupItem();
                    return;
                case (int)Keys.F4:
                case (int)Keys.F6:
                    frmItemPopup.Close();
                    txtItemCode.Focus();
                    return;
            }
        }

        private void ItemPopup_DoubleClick(object sender, EventArgs e)
        {
            SelectPopupItem();
        }

        /// <summary>
        /// Group rows are ignored. For a data row, the inventory binding moves to the matching item
        /// code when that code is found, and the popup is closed in every case.
        /// </summary>
        private void SelectPopupItem()
        {
            Cursor.Current = Cursors.WaitCursor;
            if (!popupItemSearch.viewItems.IsGroupRow(popupItemSearch.viewItems.FocusedRowHandle))
            {
                int recordPosition = FrmMain.GetRecordPosition(dvInventory, "itemcode", popupItemSearch.viewItems.GetFocusedRowCellValue(popupItemSearch.colItemCode).ToString());
                if (recordPosition != -1)
                {
                    BindingContext[dvInventory].Position = recordPosition;
                }
            }
            frmItemPopup.Close();
            txtItemCode.Focus();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Outside add or edit, the unit settings are applied at once and the record is marked as
        /// changed. bCheckUnitFactor is always set, so the next validation checks the factor.
        /// </summary>
        private void UnitOption_CheckedChanged(object sender, EventArgs e)
        {
            if (!(bNew || bEdit))
            {
                UpdateUnitSettings();
                HasChanged = true;
            }
            bCheckUnitFactor = true;
        }

        private void UnitSetting_CheckedChanged(object sender, EventArgs e)
        {
            if (!(bNew || bEdit))
            {
                UpdateUnitSettings();
                HasChanged = true;
            }
        }

        /// <summary>
        /// Runs its check only during add or edit and only after a unit option has changed. It
        /// reads the editor's value, falling back to the cell's display text. A factor below 2 is
        /// set to 2: "1.5" becomes 2, and text that cannot be parsed gives 0, which also becomes 2.
        /// The flag is cleared so each change is checked once.
        /// </summary>
        private void UnitFactor_Validating(object sender, CancelEventArgs e)
        {
            if (!(bNew || bEdit) || !bCheckUnitFactor)
            {
                return;
            }
            bool result = true;
            double factor = 0.0;
            string text = "";
            try
            {
                text = viewUnits.EditingValue.ToString();
            }
            catch
            { }
            if (string.IsNullOrEmpty(text))
            {
                text = viewUnits.GetFocusedRowCellDisplayText(colUnitFactor).ToString();
            }
            try
            {
                double.TryParse(text, out factor);
            }
            catch
            {
                result = false;
            }
            if (result && factor < 2.0)
            {
                viewUnits.SetFocusedRowCellValue(colUnitFactor, 2);
            }
            bCheckUnitFactor = false;
        }

        /// <summary>
        /// For the select column, the commit is queued with BeginInvoke so that it runs on the UI
        /// thread after this event handler returns.
        /// </summary>
        private void UnitView_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (e.Column == colUnitSelect)
            {
                gridUnits.BeginInvoke(new MethodInvoker(CommitUnitRow));
            }
        }

        private void CommitUnitRow()
        {
            viewUnits.PostEditor();
            viewUnits.UpdateCurrentRow();
        }

        /// <summary>
        /// Enter moves focus to the next control. F4 or Down opens the item popup, but only when
        /// the inventory view has records.
        /// </summary>
        private void ItemCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ProcessTabKey(true);
                return;
            }
            if ((e.KeyValue == (int)Keys.F4 || e.KeyValue == (int)Keys.Down) && dvInventory.Count > 0)
            {
                ShowItemPopup();
            }
        }

        /// <summary>
        /// Applies only while adding, and lets Enter through. When szOriginalItemCode is set, a
        /// message is shown and the keystroke is discarded, so the code cannot be typed over.
        /// </summary>
        private void ItemCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!bNew || e.KeyChar == '\r')
            {
                return;
            }
            if (!string.IsNullOrEmpty(szOriginalItemCode))
            {
                generalPurpose.SendMessageBox(ErrorMessage.Can_not_change);
                e.Handled = true;
            }
        }

        #endregion
    }
}
