/*
 * Purchase-order line rows in abkp are edited here: a line is filled from an item code, a unit is
 * picked in a popup grid, typed or scanned codes are resolved, and quantity, amount and on-hand
 * figures are recalculated when cells change. The item lookup handlers share two flags,
 * itemLookupTouched and itemValidationPending, which decide whether EditValueChanged, Validating
 * or ProcessNewValue applies the value. Resolved codes are passed to FillLineFromCode. The
 * quantity handlers acnl and acnm act only after MarkLineEdited raises lineEdited, and they lower
 * it when done. Changes made outside the isAdding and isEditing modes call RefreshBoundManager and
 * set isChanged.
 */
namespace LorveNia
{
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraTab;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Odbc;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;

    public partial class FrmPurchaseOrderRG1 : MDIForm
    {
        /// <summary>
        /// Fills the current line abkp[abmc] for itemId, so abmc must point at a valid row and abqh
        /// must have a current position. Description and TaxType come from abqh. The other fields
        /// come from the abhz reader, run with Item_ID as its parameter. Each row the reader
        /// returns overwrites the same fields, so if several rows come back, the last one's values
        /// remain. The shared connection is opened only when it is closed, and it is closed again
        /// after the reader.
        /// </summary>
        private void FillLineFromItem(string itemId)
        {
            this.abkp[this.abmc].Row["Item_ID"] = itemId;
            this.abkp[this.abmc].Row[bv.axad(53507)] = bv.axad(96524);
            this.abkp[this.abmc].Row[bv.axad(93552)] = bv.axad(4579);
            this.abkp[this.abmc].Row["Description"] = this.abqh[this.BindingContext[this.abqh].Position]["Description"];
            // When piFormNo is 2, the line is created as open.
            if (this.piFormNo == 2)
            {
                this.abkp[this.abmc].Row["IsOpen"] = true;
            }
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            this.abhz.Parameters["Item_ID"].Value = itemId;
            // The reader is kept in the field abkk and closed near the end of this method, after
            // the row is committed.
            this.abkk = this.abhz.ExecuteReader();
            while (this.abkk.Read())
            {
                // An exception on any field skips the rest of that reader row's fields. The loop
                // still goes on to the next reader row.
                try
                {
                    // Description choice: with pbIsNoPOSODesc set, both Item_Desc1 and ItemDesc
                    // are copied. With pbIsEngThai set, Item_Desc2 is used when psLanguage equals
                    // the fixed text below, and Item_Desc3 otherwise. With neither flag set,
                    // Item_Desc2 is used.
                    if (FrmMain.pbIsNoPOSODesc)
                    {
                        this.abkp[this.abmc].Row["Item_Desc1"] = this.abkk["Item_Desc1"];
                        this.abkp[this.abmc].Row["ItemDesc"] = this.abkk["ItemDesc"];
                    }
                    else if (FrmMain.pbIsEngThai)
                    {
                        if (FrmMain.psLanguage == "แสดงภาษาไทย")
                        {
                            this.abkp[this.abmc].Row["Item_Desc1"] = this.abkk["Item_Desc2"];
                        }
                        else
                        {
                            this.abkp[this.abmc].Row["Item_Desc1"] = this.abkk["Item_Desc3"];
                        }
                    }
                    else
                    {
                        this.abkp[this.abmc].Row["Item_Desc1"] = this.abkk["Item_Desc2"];
                    }
                    // Quantity and both balances default to 1 only when the abvu column is not at
                    // visible index 0. acnl applies the same test before it commits.
                    if (this.abvu.VisibleIndex != 0)
                    {
                        this.abkp[this.abmc].Row["Quantity"] = 1;
                        this.abkp[this.abmc].Row["QtyBalOfTxn"] = 1;
                        this.abkp[this.abmc].Row["QtyBalance"] = 1;
                    }
                    // Amount starts equal to the unit price, which matches the default quantity of
                    // 1.
                    this.abkp[this.abmc].Row["cPrice"] = this.abkk["sPrice"];
                    this.abkp[this.abmc].Row["Amount"] = this.abkk["sPrice"];
                    this.abkp[this.abmc].Row["Branch"] = FrmMain.pszLocation;
                    this.abkp[this.abmc].Row["U_M"] = this.abkk["U_M"];
                    this.abkp[this.abmc].Row["GroupCode"] = this.abkk["GroupCode"];
                    this.abkp[this.abmc].Row["TaxAmount"] = this.abkk["TaxAmount"];
                    this.abkp[this.abmc].Row["ItemType"] = this.abkk["ItemType"];
                    this.abkp[this.abmc].Row["Stock"] = this.abkk["Stock"];
                    // A blank TaxType on the abqh row makes the line take the TaxType of the
                    // reader's supplier, found in abqm through its sort key. If the supplier is
                    // not there, TaxType is left unchanged.
                    if (string.IsNullOrEmpty(this.abqh[this.BindingContext[this.abqh].Position]["TaxType"].ToString()))
                    {
                        int index = this.abqm.Find(this.abkk["Supplier"].ToString());
                        if (index != -1)
                        {
                            this.abkp[this.abmc].Row["TaxType"] = this.abqm[index]["TaxType"];
                        }
                    }
                    else
                    {
                        this.abkp[this.abmc].Row["TaxType"] = this.abqh[this.BindingContext[this.abqh].Position]["TaxType"];
                    }
                }
                catch
                {
                }
            }
            // The row is committed before both grids are refreshed, so the new values show on the
            // next redraw.
            this.abkp[this.abmc].EndEdit();
            this.abkk.Close();
            FrmMain.ConnectionStd.Close();
            // The code is kept so ItemLookup_CloseUp can restore the lookup text when the popup closes without a
            // pick.
            this.abne = itemId;
            this.gridDetail.RefreshDataSource();
            this.abwn.RefreshDataSource();
        }

        private void Unit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            this.ShowUnitPopup();
        }

        private void Unit_KeyDown(object sender, KeyEventArgs e)
        {
            // Any key other than Enter, Tab, Up or Down opens the unit popup. Navigation keys
            // still move between cells.
            if (((e.KeyCode != Keys.Return) && (e.KeyCode != Keys.Tab)) && ((e.KeyCode != Keys.Up) && (e.KeyCode != Keys.Down)))
            {
                this.ShowUnitPopup();
            }
        }

        /// <summary>
        /// Typed characters are swallowed, so the unit cell can only be changed through the popup.
        /// </summary>
        private void Unit_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Chooses the unit list for the current abkp row, binds it to abkr.orv and shows the popup
        /// abks over the focused cell. Nothing is shown when the binding position is -1, which
        /// happens when there is no current row.
        /// </summary>
        private void ShowUnitPopup()
        {
            int num2 = this.BindingContext[this.abkp].Position;
            if (num2 == -1)
            {
                return;
            }
            // Closed lines with no original transaction (blank or "CT") list the units from FillProductComment.
            // Closed lines copied from a transaction list only their current unit. Open lines list
            // every unit of the item.
            if (!((bool) this.abkp[num2]["IsOpen"]))
            {
                if ((this.abkp[num2]["Orig_TxnID"].ToString().Trim() == "") || (this.abkp[num2]["Orig_TxnID"].ToString().Trim() == "CT"))
                {
                    this.FillProductComment();
                    this.abkr.orv.DataSource = this.abow;
                }
                else
                {
                    // aboy is emptied first, so units added for an earlier row do not stay in the
                    // list.
                    this.aboy.Clear();
                    FrmMain.SetComboBoxDataUN(this.abkp[num2]["U_M"].ToString(), this.aboy);
                    this.abkr.orv.DataSource = this.aboy;
                }
            }
            else
            {
                string str = this.abkp[num2]["Item_ID"].ToString();
                FrmMain.SetDataGridComboUnitSetMany(str, this.abox);
                this.abkr.orv.DataSource = this.abox;
            }
            Rectangle cellRect = new Rectangle();
            // The popup opens over the focused cell of the grid on the selected tab: gvLines on tab
            // 0, abwo otherwise.
            if (this.tabGrid.SelectedTabPageIndex == 0)
            {
                cellRect = FrmMain.GetCellRect(this.gvLines, this.gvLines.FocusedRowHandle, this.gvLines.FocusedColumn);
            }
            else
            {
                cellRect = FrmMain.GetCellRect(this.abwo, this.abwo.FocusedRowHandle, this.abwo.FocusedColumn);
            }
            // The rectangle is measured on the visible grid view, and the popup is placed relative
            // to gridDetail.
            this.abks.Show(this.gridDetail, cellRect);
        }

        /// <summary>
        /// Enter commits the focused unit through SelectUnit. Key value 115 closes the popup
        /// without a choice and returns focus to gvLines. Every other key is ignored.
        /// </summary>
        private void UnitPopup_KeyDown(object sender, KeyEventArgs e)
        {
            int keyValue = e.KeyValue;
            if (keyValue != 13)
            {
                if (keyValue != 115)
                {
                    return;
                }
            }
            else
            {
                this.SelectUnit();
                return;
            }
            this.abks.Close();
            this.gvLines.Focus();
        }

        private void UnitPopup_DoubleClick(object sender, EventArgs e)
        {
            this.SelectUnit();
        }

        /// <summary>
        /// Copies the orw value of the popup's focused row into the unit column of the grid on the
        /// active tab (abwa on tab 0, abws otherwise). It then closes the popup and puts focus back
        /// on that same column, so the user carries on from the unit cell.
        /// </summary>
        private void SelectUnit()
        {
            if (this.tabGrid.SelectedTabPageIndex == 0)
            {
                this.gvLines.SetFocusedRowCellValue(this.abwa, this.abkr.ory.GetFocusedRowCellValue(this.abkr.orw));
                this.abks.Close();
                this.gvLines.Focus();
                this.gvLines.FocusedColumn = this.abwa;
            }
            else
            {
                this.abwo.SetFocusedRowCellValue(this.abws, this.abkr.ory.GetFocusedRowCellValue(this.abkr.orw));
                this.abks.Close();
                this.abwo.Focus();
                this.abwo.FocusedColumn = this.abws;
            }
            // Totals are recalculated through RefreshBoundManager only outside the isAdding and isEditing modes. isChanged is
            // raised at the same time.
            if (this.isAdding || this.isEditing)
            {
                return;
            }
            this.RefreshBoundManager();
            this.isChanged = true;
        }

        private void SetDetailGridEnabled(bool enabled)
        {
            this.gridDetail.Enabled = enabled;
        }

        /// <summary>
        /// Colors only the abvu cell of the focused row. The color comes from the IsOpen value of
        /// abkp[abmc] read as text: "True" is light blue, "False" is light gray, "IV" or "CT" is
        /// light green, and "AS" is light cyan. If the read fails, str stays empty and the default
        /// appearance is kept.
        /// </summary>
        private void DetailView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            GridView view = sender as GridView;
            string str = "";
            try
            {
                str = this.abkp[this.abmc]["IsOpen"].ToString();
            }
            catch
            {
            }
            int rowHandle = e.RowHandle;
            int focusedRowHandle = view.FocusedRowHandle;
            if ((rowHandle == focusedRowHandle) && (e.Column.Name == this.abvu.Name))
            {
                if (str == "True")
                {
                    e.Appearance.BackColor = Color.LightBlue;
                }
                else if (str == "False")
                {
                    e.Appearance.BackColor = Color.LightGray;
                }
                else if ((str == "IV") || (str == "CT"))
                {
                    e.Appearance.BackColor = Color.LightGreen;
                }
                else if (str == "AS")
                {
                    e.Appearance.BackColor = Color.LightCyan;
                }
            }
        }

        /// <summary>
        /// Outside the isAdding and isEditing modes, a change refreshes the bound manager and marks
        /// the form changed. Inside those modes nothing happens here.
        /// </summary>
        private void MarkEdited(object sender, EventArgs e)
        {
            if (!this.isAdding && !this.isEditing)
            {
                this.RefreshBoundManager();
                this.isChanged = true;
            }
        }

        /// <summary>
        /// Switches the form into editing mode on the first change. It does not call
        /// RefreshBoundManager, unlike the other Mark handlers.
        /// </summary>
        private void MarkEditing(object sender, EventArgs e)
        {
            if (!this.isAdding && !this.isEditing)
            {
                this.isEditing = true;
                this.isChanged = true;
            }
        }

        /// <summary>
        /// Like MarkEdited, but it also raises lineEdited, which acnl and acnm wait for before they
        /// recalculate a line.
        /// </summary>
        private void MarkLineEdited(object sender, EventArgs e)
        {
            if (!this.isAdding && !this.isEditing)
            {
                this.RefreshBoundManager();
                this.isChanged = true;
            }
            this.lineEdited = true;
        }

        /// <summary>
        /// Moves to the inventory view for the current line's item. It needs pbIsInventory, at
        /// least one line, a non-blank Item_ID and a focused data row. abta is loaded only the
        /// first time, when it is empty. Tab index 2 of abpv is selected and all toolbar buttons
        /// are disabled.
        /// </summary>
        private void ShowItemInventory(object sender, EventArgs e)
        {
            if (FrmMain.pbIsInventory && (this.abkp.Count > 0))
            {
                string str = this.abkp[this.BindingContext[this.abkp].Position]["Item_ID"].ToString().Trim();
                if (!(string.IsNullOrEmpty(str) || (this.gvLines.GetFocusedDataRow() == null)))
                {
                    if (this.abta.Count == 0)
                    {
                        this.LoadItems();
                    }
                    this.abpv.SelectedIndex = 2;
                    this.RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAll);
                    this.BindingContext[this.abta].Position = this.abta.Find(str);
                }
            }
        }

        /// <summary>
        /// Only the last line is handled. When it has a description but no Item_ID, it is committed
        /// as a text-only line. Any other row, or no current row, is left as it is.
        /// </summary>
        private void CommitTextLine(object sender, EventArgs e)
        {
            int position = this.BindingContext[this.abkp].Position;
            if ((position == -1) || (position != (this.abkp.Count - 1)))
            {
                return;
            }
            if (!string.IsNullOrEmpty(this.abkp[position]["Description"].ToString().Trim()) && string.IsNullOrEmpty(this.abkp[position]["Item_ID"].ToString().Trim()))
            {
                this.gridDetail.Refresh();
                this.abkp[position].EndEdit();
            }
        }

        private void MarkTaxEdited(object sender, EventArgs e)
        {
            if (!this.isAdding && !this.isEditing)
            {
                this.RefreshBoundManager();
                this.isChanged = true;
            }
            this.taxEdited = true;
        }

        /// <summary>
        /// Resolves a typed or scanned code into the current line. Codes longer than 20 characters
        /// are split as a barcode first. The resulting text is then matched to an item, the line is
        /// filled through FillLineFromCode, and if pbIsPOSNextLine is set and the code was a
        /// barcode, a new line is added. Nothing happens when abmc is -1.
        /// </summary>
        private void ApplyScannedItem(string itemCode)
        {
            bool flag = false;
            bool flag2 = true;
            if (this.abmc == -1)
            {
                return;
            }
            string str = itemCode;
            // Example with a 30-character barcode: characters 2 to 15 are the code, Substring(18,
            // 4) takes characters 18 to 21 as the description, and characters 24 to 29 are the
            // date. From 21 to 26 characters, Math.Max gives a length of 0, so the description is
            // empty.
            if (str.Length > 20)
            {
                string str2 = "";
                string str3 = "";
                itemCode = str.Substring(2, 14);
                str3 = str.Substring(str.Length - 6, 6);
                str2 = str.Substring(18, Math.Max(0, str.Length - 26));
                DateTime produceDate;
                if (!DateTime.TryParseExact(str3, "ddMMyy", new CultureInfo("en-US", true), DateTimeStyles.None, out produceDate))
                {
                    MessageBox.Show(FrmMain.GetWord("Item Code") + " " + str + " Doesn't Find", FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    return;
                }
                // The filter is cleared and Serial_No becomes the sort key so that Find searches
                // by serial number. If a serial matches, its Item_ID replaces the code. If none
                // matches, the 14-character code is used unchanged. The previous sort is restored
                // afterwards.
                this.abvf.RowFilter = "";
                string sort = this.abvf.Sort;
                this.abvf.Sort = "Serial_No";
                int index = this.abvf.Find(itemCode);
                if (index != -1)
                {
                    itemCode = this.abvf[index]["Item_ID"].ToString();
                }
                this.abvf.Sort = sort;
                this.abkp[this.abmc]["Item_ID"] = itemCode;
                this.abkp[this.abmc]["Description"] = str2;
                // The last 6 characters are read as day, month, year (ddMMyy) with en-US culture.
                // Non-digits or an impossible date stop the entry above, before the row is changed.
                this.abkp[this.abmc]["ProduceDate"] = produceDate;
                this.abkp[this.abmc].EndEdit();
                // The barcode's item code then goes through the normal lookup below, like a typed
                // code.
                str = itemCode;
                if (FrmMain.pbIsPOSNextLine)
                {
                    flag = true;
                }
            }
            // Only the multi-unit lookup below replaces this instance. Its ItemID later decides
            // whether the unit is overridden.
            ItemSetDetail itemSetDetail = new ItemSetDetail();
            if (string.IsNullOrEmpty(str))
            {
                return;
            }
            // Lookup order: the text is tried directly through GetProductName, then as a code resolved by
            // FrmMain.GetItemID, then through FrmMain.GetItemIDManyUnits. Only the last path also
            // supplies a unit.
            if (string.IsNullOrEmpty(this.GetProductName(str)))
            {
                itemCode = FrmMain.GetItemID(str);
                if (!string.IsNullOrEmpty(itemCode))
                {
                    str = itemCode;
                    if (!string.IsNullOrEmpty(this.GetProductName(str)))
                    {
                        flag2 = false;
                    }
                }
                else
                {
                    itemSetDetail = FrmMain.GetItemIDManyUnits(str);
                    if (!string.IsNullOrEmpty(itemSetDetail.ItemID))
                    {
                        str = itemSetDetail.ItemID;
                        if (!string.IsNullOrEmpty(this.GetProductName(str)))
                        {
                            flag2 = false;
                        }
                    }
                }
            }
            else
            {
                flag2 = false;
            }
            // flag2 stays true only when none of the three lookups produced a product name. In
            // that case the message is shown and the line is not filled.
            if (flag2)
            {
                MessageBox.Show(FrmMain.GetWord("Item Code") + " " + str + " Doesn't Find", FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
            else
            {
                this.FillLineFromCode(str);
                // When the code came from the multi-unit lookup, its unit overrides the unit FillLineFromCode
                // set.
                if (!string.IsNullOrEmpty(itemSetDetail.ItemID))
                {
                    this.abkp[this.abmc]["U_M"] = itemSetDetail.UnitOfMeasure;
                    this.abkp[this.abmc].EndEdit();
                }
            }
            // For a barcode with pbIsPOSNextLine set: the current row is posted, a new row is
            // appended and committed, and focus moves one row down to the abvr column, ready for
            // the next scan.
            if (flag)
            {
                this.gvLines.UpdateCurrentRow();
                this.BindingContext[this.abkp].AddNew();
                this.BindingContext[this.abkp].EndCurrentEdit();
                this.gridDetail.RefreshDataSource();
                this.gvLines.FocusedColumn = this.abvr;
                this.gvLines.FocusedRowHandle = this.gvLines.FocusedRowHandle + 1;
                this.gridDetail.Focus();
            }
            this.gvLines.Focus();
        }

        /// <summary>
        /// Applies an item chosen in the lookup. The editor value is posted and the editor is
        /// closed, the row is committed, the line is filled through FillLineFromCode, and two Tab
        /// keys move focus on. itemValidationPending is cleared so that ItemLookup_Validating does
        /// not apply the same value again.
        /// </summary>
        private void ItemLookup_EditValueChanged(object sender, EventArgs e)
        {
            // The handler acts only after a key or selection raised itemLookupTouched. RefreshBoundManager may run first, so
            // itemLookupTouched is checked again before the item is applied.
            if (this.itemLookupTouched)
            {
                if (!this.isAdding && !this.isEditing)
                {
                    this.RefreshBoundManager();
                }
                if (this.itemLookupTouched)
                {
                    this.itemValidationPending = false;
                    string str = "";
                    CustomGridLookUpEdit edit = sender as CustomGridLookUpEdit;
                    try
                    {
                        str = edit.EditValue.ToString();
                    }
                    catch
                    {
                    }
                    // The editor is posted and closed before the line is filled, so the edit in
                    // progress does not overwrite the values FillLineFromCode writes.
                    this.gvLines.PostEditor();
                    this.gvLines.CloseEditor();
                    this.gvLines.UpdateCurrentRow();
                    this.FillLineFromCode(str);
                    SendKeys.Send("{TAB}");
                    SendKeys.Send("{TAB}");
                    this.itemLookupTouched = false;
                }
            }
        }

        /// <summary>
        /// Raised before validation, so that ItemLookup_Validating applies the lookup value once.
        /// </summary>
        private void MarkItemForValidation(object sender, EventArgs e)
        {
            this.itemValidationPending = true;
        }

        /// <summary>
        /// Only a non-empty value is applied. After filling, one Tab moves focus on. Outside the
        /// isAdding and isEditing modes, the bound manager is refreshed after the fill.
        /// </summary>
        private void ItemLookup_Validating(object sender, CancelEventArgs e)
        {
            // itemValidationPending is raised by MarkItemForValidation and cleared here and in the other lookup handlers, so the
            // value is applied once per edit.
            if (this.itemValidationPending)
            {
                string str = "";
                CustomGridLookUpEdit edit = sender as CustomGridLookUpEdit;
                try
                {
                    str = edit.EditValue.ToString();
                }
                catch
                {
                }
                if (!string.IsNullOrEmpty(str))
                {
                    this.gvLines.PostEditor();
                    this.gvLines.CloseEditor();
                    this.gvLines.UpdateCurrentRow();
                    this.FillLineFromCode(str);
                    SendKeys.Send("{TAB}");
                    if (!this.isAdding && !this.isEditing)
                    {
                        this.RefreshBoundManager();
                    }
                }
                this.itemValidationPending = false;
            }
        }

        /// <summary>
        /// The popup's height and width are stored in ablw and ablx. If no key or selection touched
        /// the lookup, the text is restored from abne and the lookup is marked touched, so that a
        /// following EditValueChanged can act.
        /// </summary>
        private void ItemLookup_CloseUp(object sender, CloseUpEventArgs e)
        {
            Control control = (sender as DevExpress.Utils.Win.IPopupControl).PopupWindow;
            if (control != null)
            {
                this.ablw = control.Size.Height;
                this.ablx = control.Size.Width;
            }
            if (!this.itemLookupTouched)
            {
                this.itemLookupTouched = true;
                CustomGridLookUpEdit edit = sender as CustomGridLookUpEdit;
                edit.Text = this.abne;
            }
        }

        /// <summary>
        /// Any key press, key down or other wired event marks the lookup as touched, which lets
        /// ItemLookup_EditValueChanged apply the next value.
        /// </summary>
        private void ItemLookup_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.itemLookupTouched = true;
        }

        private void ItemLookup_KeyDown(object sender, KeyEventArgs e)
        {
            this.itemLookupTouched = true;
        }

        private void MarkItemLookupTouched(object sender, EventArgs e)
        {
            this.itemLookupTouched = true;
        }

        /// <summary>
        /// Handles text that matches no list entry. It resolves the text through ApplyScannedItem,
        /// so barcodes and alternate codes work here too. The new value is always marked handled,
        /// and the pending validation is cleared, so ItemLookup_Validating does not apply it a
        /// second time.
        /// </summary>
        private void ItemLookup_ProcessNewValue(object sender, ProcessNewValueEventArgs e)
        {
            CustomGridLookUpEdit edit = sender as CustomGridLookUpEdit;
            string str = "";
            try
            {
                str = edit.EditValue.ToString();
            }
            catch
            {
            }
            // A typed value goes through the full code and barcode lookup. If nothing was typed, a
            // search text that resolves through GetProductName clears itemLookupTouched so ItemLookup_EditValueChanged does not reapply it.
            if (!string.IsNullOrEmpty(str))
            {
                this.ApplyScannedItem(str);
                SendKeys.Send("{TAB}");
            }
            else if (!string.IsNullOrEmpty(this.acef.SearchText) && !string.IsNullOrEmpty(this.GetProductName(this.acef.SearchText)))
            {
                this.itemLookupTouched = false;
            }
            this.itemValidationPending = false;
            e.Handled = true;
        }

        /// <summary>
        /// With pbIsOnlineInv set, inventory figures are refreshed through abkx just before the
        /// item list opens.
        /// </summary>
        private void ItemLookup_QueryPopUp(object sender, CancelEventArgs e)
        {
            if (FrmMain.pbIsOnlineInv)
            {
                this.abkx.GetInventoryPIx(this.abql.Inventory);
            }
        }

        private void acnk(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Recalculates the line after its quantity (the abvu column) changes. It reads the editor
        /// value, or the display text if that is empty. For new or open lines, the balances follow
        /// the quantity. For closed lines, the quantity is held within the remaining balance.
        /// Amount and, where allowed, QtyOnHand are then derived from the quantity.
        /// </summary>
        private void acnl(object sender, EventArgs e)
        {
            double num2 = 0.0;
            double num3 = 0.0;
            double num4 = 0.0;
            // This handler acts only once per quantity change: MarkLineEdited raises lineEdited and this method
            // lowers it.
            if (this.lineEdited)
            {
                string str = "";
                try
                {
                    str = this.gvLines.EditingValue.ToString();
                }
                catch
                {
                }
                if (string.IsNullOrEmpty(str))
                {
                    str = this.gvLines.GetFocusedRowCellDisplayText(this.abvu).ToString();
                }
                int rowIndex = this.abmc;
                double result = 0.0;
                bool flag = true;
                try
                {
                    // double.TryParse leaves result at 0 when the text does not parse, so such
                    // text ends up in the zeroing branch, like a typed 0.
                    double.TryParse(str, out result);
                }
                catch
                {
                    flag = false;
                }
                double num8 = 0.0;
                double num9 = 0.0;
                try
                {
                    num8 = (double) this.abkp[rowIndex].Row["cPrice"];
                }
                catch
                {
                }
                try
                {
                    num9 = (double) this.abkp[rowIndex].Row["QtyOnHand"];
                }
                catch
                {
                }
                // A quantity of 0 or text that does not parse ends up in the else branch, which
                // zeroes Quantity and Amount. Balances are zeroed only when isAdding is set.
                if (flag && (result != 0.0))
                {
                    if (rowIndex != -1)
                    {
                        bool flag2 = false;
                        try
                        {
                            flag2 = (bool) this.abkp[rowIndex].Row["IsOpen"];
                        }
                        catch
                        {
                        }
                        // A row added in this session takes the quantity as both balances and is
                        // marked open, whatever IsOpen held before.
                        if (this.abkp[rowIndex].Row.RowState == DataRowState.Added)
                        {
                            this.abkp[rowIndex].Row["QtyBalOfTxn"] = result;
                            this.abkp[rowIndex].Row["QtyBalance"] = result;
                            this.abkp[rowIndex].Row["IsOpen"] = true;
                        }
                        else if (flag2)
                        {
                            this.abkp[rowIndex].Row["QtyBalOfTxn"] = result;
                            this.abkp[rowIndex].Row["QtyBalance"] = result;
                        }
                        else
                        {
                            try
                            {
                                num4 = (double) this.abkp[rowIndex].Row["QtyBalance"];
                            }
                            catch
                            {
                            }
                            try
                            {
                                num3 = (double) this.abkp[rowIndex].Row["QtyBalOfTxn"];
                            }
                            catch
                            {
                            }
                            // Closed line example: QtyBalOfTxn 10, QtyBalance 4, typed 6,
                            // pbIsOverPO off. The quantity is cut to 4 and Invalid_Data is shown.
                            // With QtyBalOfTxn 10 and QtyBalance 0, the quantity becomes 0. When
                            // QtyBalOfTxn is 0, no limit applies.
                            if ((num3 > 0.0) && (num4 > 0.0))
                            {
                                if (!FrmMain.pbIsOverPO && (result > num4))
                                {
                                    result = num4;
                                    this.abkx.SendMessageBox(LorveNiaEnum.ErrorMessage.Invalid_Data);
                                }
                            }
                            else if ((num3 > 0.0) && (num4 == 0.0))
                            {
                                result = 0.0;
                                this.abkx.SendMessageBox(LorveNiaEnum.ErrorMessage.Invalid_Data);
                            }
                        }
                        this.abkp[rowIndex].Row["Quantity"] = result;
                        // num3 is read only in the closed-line branch, so for added or open lines
                        // it is still 0 here, and QtyBalOfTxn is set to the quantity again.
                        if (num3 == 0.0)
                        {
                            this.abkp[rowIndex].Row["QtyBalOfTxn"] = result;
                        }
                        // Amount is price times quantity, rounded to piDecimal places with
                        // pMRound: 5 × 12.5 gives 62.5. A zero price leaves the old Amount as it
                        // was.
                        if (num8 != 0.0)
                        {
                            this.abkp[rowIndex].Row["Amount"] = Convert.ToDouble(Math.Round(Convert.ToDecimal((double) (result * num8)), FrmMain.piDecimal, FrmMain.pMRound));
                        }
                        // QtyOnHand is derived only for lines without an original transaction
                        // (blank or CT) whose QtyOnHand is still 0. With BaseUM_Size 12: if the
                        // line's unit equals the abqg unit, 3 becomes 36; if it differs, 24
                        // becomes 2. Results are rounded to 5 decimals.
                        if (((this.abkp[rowIndex].Row["Orig_TxnID"].ToString().Trim() == "") || (this.abkp[rowIndex].Row["Orig_TxnID"].ToString().Trim() == "CT")) && (num9 == 0.0))
                        {
                            int num11 = this.abqg.Find(this.abkp[rowIndex].Row["Item_ID"].ToString());
                            if (num11 != -1)
                            {
                                try
                                {
                                    num2 = (double) this.abqg[num11]["BaseUM_Size"];
                                }
                                catch
                                {
                                }
                                if (num2 != 0.0)
                                {
                                    if (this.abkp[rowIndex]["U_M"].ToString().Trim() == this.abqg[num11]["U_M"].ToString().Trim())
                                    {
                                        this.abkp[rowIndex].Row["QtyOnHand"] = Math.Round((double) (result * num2), 5);
                                    }
                                    else
                                    {
                                        this.abkp[rowIndex].Row["QtyOnHand"] = Math.Round((double) (result / num2), 5);
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    this.abkp[rowIndex].Row["Quantity"] = 0;
                    this.abkp[rowIndex].Row["Amount"] = 0;
                    if (this.isAdding)
                    {
                        this.abkp[rowIndex].Row["QtyBalOfTxn"] = 0;
                        this.abkp[rowIndex].Row["QtyBalance"] = 0;
                    }
                }
                // The row is committed and CalculateTotals is called only when the abvu column is not at
                // visible index 0, which is the same test FillLineFromItem uses before defaulting quantities
                // to 1.
                if (this.abvu.VisibleIndex != 0)
                {
                    this.abkp[rowIndex].EndEdit();
                    this.CalculateTotals();
                }
                this.lineEdited = false;
            }
        }

        /// <summary>
        /// Reverse of acnl for the abvv column: the typed value becomes QtyOnHand. It works only
        /// while adding or editing, and only when the line's Quantity is still 0. For lines without
        /// an original transaction, Quantity is derived from the typed value, and Amount too when
        /// there is a price. The row is then committed and totals are recalculated.
        /// </summary>
        private void acnm(object sender, EventArgs e)
        {
            double num3 = 0.0;
            // This handler acts only in the isAdding or isEditing modes, and only after lineEdited was raised by
            // a quantity change.
            if ((this.isAdding || this.isEditing) && this.lineEdited)
            {
                string str = "";
                try
                {
                    str = this.gvLines.EditingValue.ToString();
                }
                catch
                {
                }
                if (string.IsNullOrEmpty(str))
                {
                    str = this.gvLines.GetFocusedRowCellDisplayText(this.abvv).ToString();
                }
                int rowIndex = this.abmc;
                double result = 0.0;
                bool flag = true;
                try
                {
                    double.TryParse(str, out result);
                }
                catch
                {
                    flag = false;
                }
                double num9 = 0.0;
                double num10 = 0.0;
                try
                {
                    num9 = (double) this.abkp[rowIndex].Row["Quantity"];
                }
                catch
                {
                }
                try
                {
                    num10 = (double) this.abkp[rowIndex].Row["cPrice"];
                }
                catch
                {
                }
                if (flag && ((result != 0.0) && (num9 == 0.0)) && (rowIndex != -1))
                {
                    if ((this.abkp[rowIndex].Row["Orig_TxnID"].ToString().Trim() == "") || (this.abkp[rowIndex].Row["Orig_TxnID"].ToString().Trim() == "CT"))
                    {
                        int index = this.abqg.Find(this.abkp[rowIndex].Row["Item_ID"].ToString());
                        if (index != -1)
                        {
                            try
                            {
                                num3 = (double) this.abqg[index]["BaseUM_Size"];
                            }
                            catch
                            {
                            }
                            // With BaseUM_Size 12: if the line's unit equals the abqg unit, typing
                            // 36 gives Quantity 3; if it differs, typing 2 gives 24. A size of 0
                            // keeps Quantity at 0.
                            if (num3 != 0.0)
                            {
                                if (this.abkp[rowIndex]["U_M"].ToString().Trim() == this.abqg[index]["U_M"].ToString().Trim())
                                {
                                    num9 = Math.Round((double) (result / num3), 5);
                                }
                                else
                                {
                                    num9 = Math.Round((double) (result * num3), 5);
                                }
                            }
                            // Quantity is written only when the item is found in abqg. QtyBalOfTxn
                            // follows it only in isAdding mode.
                            this.abkp[rowIndex].Row["Quantity"] = num9;
                            if (this.isAdding)
                            {
                                this.abkp[rowIndex].Row["QtyBalOfTxn"] = num9;
                            }
                            if (num10 != 0.0)
                            {
                                this.abkp[rowIndex].Row["Amount"] = Convert.ToDouble(Math.Round(Convert.ToDecimal((double) (num9 * num10)), FrmMain.piDecimal, FrmMain.pMRound));
                            }
                        }
                    }
                    // The typed value is stored as QtyOnHand even when the item is not in abqg or
                    // the line has an original transaction.
                    this.abkp[rowIndex].Row["QtyOnHand"] = result;
                    this.abkp[rowIndex].EndEdit();
                    this.CalculateTotals();
                }
                this.lineEdited = false;
            }
        }
    }
}
