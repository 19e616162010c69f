/*
 * Resolves scanned or typed barcodes and item codes to product rows, then adds or updates lines of
 * an inventory transaction in the detail grid. It also recalculates quantity, price and amount as
 * cells are edited. Codes are checked first against the product view adrpProduct through
 * GetBarcode, which leaves the matched item number in lsInvenNoTrn. Codes not found there fall
 * back to FrmMain's item-ID lookups. The handlers share state through fields: aioq indexes the
 * current row of dvInvenMaster, and pAdd and pModify hold the edit mode. aioi records that the
 * lookup was typed in or opened, and KeyPress, BeforePopup and CloseUp must set it before
 * Validated will add a line; bLineNotFilled and bLookupEntered are one-shot flags that stop the
 * same entry being processed twice.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace LorveNia
{
    public partial class FrmInventoryTR : LorveNia.MDIForm
    {
        /// <summary>
        /// Copies the value member of the row focused in the aino popup's view into the aisw cell
        /// of the focused row of the detail grid, then closes the popup and puts focus back on that
        /// cell.
        /// </summary>
        private void HideFrom()
        {
            DevExpress.XtraGrid.Views.Grid.GridView DeGrid = aisl;
            DevExpress.XtraGrid.Columns.GridColumn DeCol = aisw;
            Object DeString = ((DevExpress.XtraGrid.Views.Base.ColumnView)aino.View).GetFocusedRowCellValue(aino.ValueMember);
            ((DevExpress.XtraGrid.Views.Base.ColumnView)DeGrid).SetFocusedRowCellValue(DeCol, DeString);

            // The value has already been written into the grid, so closing the popup here cannot
            // lose the selection.
            ainp.Close();
            ((DevExpress.XtraGrid.Views.Base.ColumnView)aisl).Focus();
            ((DevExpress.XtraGrid.Views.Base.ColumnView)aisl).FocusedColumn = aisw;

            // When the form is in neither add nor modify mode, AddList runs and lbChangedData
            // marks the form as holding unsaved changes; this same guard recurs in most handlers
            // below.
            if (!pAdd && !pModify)
            {
                AddList();
                lbChangedData = true;
            }
        }

        private void EnableGrid(bool bEnable)
        {
            subGridControl.Enabled = bEnable;
        }

        private void advancedView_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView View = sender as DevExpress.XtraGrid.Views.Grid.GridView;

            string Status = "";
            try
            {
                // The status comes from row aioq of dvInvenMaster, not from e.RowHandle. If
                // reading it fails (for example aioq is -1), Status stays empty and no colour is
                // applied.
                Status = dvInvenMaster[aioq]["TRANS_STATUS"].ToString();
            }
            catch { }

            if (e.RowHandle == View.FocusedRowHandle && e.Column.Name == aisp.Name)
            {
                if (Status == "X")
                {
                    e.Appearance.BackColor = Color.LightBlue;
                }
                else if (Status == "I")
                {
                    e.Appearance.BackColor = Color.LightGray;
                }
                else if (Status == "O" || Status == "E")
                {
                    e.Appearance.BackColor = Color.LightGreen;
                }
            }
        }

        /// <summary>
        /// Besides the add-mode guard, entering this lookup arms bLookupEntered, which the two
        /// ShowEditor handlers below consume once.
        /// </summary>
        private void cGridLookUpEdit1_Enter(object sender, EventArgs e)
        {
            if (!pAdd && !pModify)
            {
                AddList();
                lbChangedData = true;
            }
            bLookupEntered = true;
        }

        private void cCustomGridLookUpEdit1_Enter(object sender, EventArgs e)
        {
            if (!pAdd && !pModify)
            {
                AddList();
                lbChangedData = true;
            }
        }

        /// <summary>
        /// The first change while the form is idle switches it straight into modify mode, so later
        /// changes skip this block.
        /// </summary>
        private void cGridLookUpEdit1_EditValueChanged(object sender, EventArgs e)
        {
            if (!pAdd && !pModify)
            {
                pModify = true;
                lbChangedData = true;
            }
        }

        /// <summary>
        /// Returns the trimmed ITEM_DESC of the adrpProduct row whose sort key equals pcBarcode, or
        /// an empty string on a miss. Callers treat an empty result as not found.
        /// </summary>
        private string GetBarcode(string pcBarcode)
        {
            // dvFind is the same DataView object as adrpProduct, so clearing its RowFilter widens
            // adrpProduct itself for every later Find in this file.
            System.Data.DataView dvFind = adrpProduct;
            dvFind.RowFilter = "";
            // Find searches on the view's current sort key, so this only matches while adrpProduct is
            // sorted by the field being searched.
            int iRowPos = adrpProduct.Find(pcBarcode);
            string sItemDesc = "";
            // Cleared first so a miss never leaves the item number of an earlier hit behind;
            // callers read lsInvenNoTrn after every call.
            lsInvenNoTrn = "";
            if (iRowPos != -1)
            {
                lsInvenNoTrn = adrpProduct[iRowPos]["ITEM_NO"].ToString().Trim();
                sItemDesc = adrpProduct[iRowPos]["ITEM_DESC"].ToString().Trim();
            }
            return sItemDesc;
        }

        /// <summary>
        /// Turns one code into a line on row aioq. A code of 26 or more characters is first split
        /// into an item code, a lot number and an expiry date. The item is then resolved through
        /// GetBarcode, FrmMain.GetItemID or FrmMain.GetItemIDManyUnits, in that order.
        /// </summary>
        void AddNewRow(string pcBarcode)
        {
            bool bNextLine = false;
            bool bNotFound = true;

            // With no current row there is nowhere to write, so nothing happens.
            if (aioq == -1) return;

            string sItemNo = pcBarcode;
            if (sItemNo.Length >= 26)
            {
                string sLotNo = "";
                string sExpiry = "";
                // Fixed positions: characters 2–15 are the item code and the last 6 are the
                // expiry. The lot runs from position 18 and omits the last 8 characters. For a
                // 30-character code, the lot is characters 18–21 and the expiry is characters
                // 24–29.
                pcBarcode = sItemNo.Substring(2, 14);
                sExpiry = sItemNo.Substring(sItemNo.Length - 6, 6);
                sLotNo = sItemNo.Substring(18, sItemNo.Length - 26);
                DateTime dExpiry;
                if (!DateTime.TryParseExact(sExpiry, "yyMMdd", new CultureInfo("en-US", true), DateTimeStyles.None, out dExpiry))
                {
                    MessageBox.Show(FrmMain.GetWord("MsgItemNotFound") + " [" + sItemNo + "]", FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    return;
                }

                // The filter is cleared and the sort switched to BARCODE because DataView.Find
                // only searches the sort key. The old sort is restored afterwards so other Find
                // calls on aisy keep working.
                aisy.RowFilter = "";
                string sOldSort = aisy.Sort;
                aisy.Sort = "BARCODE";
                int iFound = aisy.Find(pcBarcode);
                if (iFound != -1)
                {
                    // On a hit, the 14-character code is replaced by its ITEM_NO. On a miss, the
                    // raw 14-character code is written as the item number.
                    pcBarcode = aisy[iFound]["ITEM_NO"].ToString();
                }
                aisy.Sort = sOldSort;

                dvInvenMaster[aioq]["ITEM_NO"] = pcBarcode;
                dvInvenMaster[aioq]["LOT_NO"] = sLotNo;
                // The expiry was checked above; a long code whose last 6 characters are not a
                // valid yyMMdd date stops before the row is changed.
                dvInvenMaster[aioq]["EXPIRY_DATE"] = dExpiry;
                dvInvenMaster[aioq].EndEdit();
                sItemNo = pcBarcode;

                // Only the long-code path can request a fresh line afterwards, and only when
                // FrmMain.pbIsPOSNextLine is on.
                if (FrmMain.pbIsPOSNextLine)
                {
                    bNextLine = true;
                }
            }

            ItemSetDetail pItemSetDetail = new ItemSetDetail();
            if (string.IsNullOrEmpty(sItemNo)) return;

            // A code unknown to adrpProduct is retried as an item ID from FrmMain.GetItemID. If
            // that returns nothing, GetItemIDManyUnits is tried. Each candidate must still pass
            // GetBarcode to count as found.
            if (string.IsNullOrEmpty(GetBarcode(sItemNo)))
            {
                pcBarcode = FrmMain.GetItemID(sItemNo);
                if (!string.IsNullOrEmpty(pcBarcode))
                {
                    sItemNo = pcBarcode;
                    if (!string.IsNullOrEmpty(GetBarcode(sItemNo)))
                    {
                        bNotFound = false;
                    }
                }
                else
                {
                    pItemSetDetail = FrmMain.GetItemIDManyUnits(sItemNo);
                    if (!string.IsNullOrEmpty(pItemSetDetail.ItemID))
                    {
                        sItemNo = pItemSetDetail.ItemID;
                        if (!string.IsNullOrEmpty(GetBarcode(sItemNo)))
                        {
                            bNotFound = false;
                        }
                    }
                }
            }
            else
            {
                bNotFound = false;
            }

            if (bNotFound)
            {
                // The message shows sItemNo, which may already be the substituted ID rather than
                // the text that was typed.
                MessageBox.Show(FrmMain.GetWord("MsgItemNotFound") + " [" + sItemNo + "]", FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
            else
            {
                AddNewListItem(sItemNo);
                // Only the many-units lookup supplies a unit, so WH_UNIT is overwritten only when
                // that path found the item.
                if (!string.IsNullOrEmpty(pItemSetDetail.ItemID))
                {
                    dvInvenMaster[aioq]["WH_UNIT"] = pItemSetDetail.UnitOfMeasure;
                    dvInvenMaster[aioq].EndEdit();
                }
            }

            // Commits the current row, appends a blank row through the binding manager, and moves
            // focus to the aism column of the next row, so scanning can continue without touching
            // the mouse.
            if (bNextLine)
            {
                ((DevExpress.XtraGrid.Views.Base.BaseView)aisl).UpdateCurrentRow();
                this.BindingContext[dvInvenMaster].AddNew();
                this.BindingContext[dvInvenMaster].EndCurrentEdit();

                subGridControl.RefreshDataSource();
                ((DevExpress.XtraGrid.Views.Base.ColumnView)aisl).FocusedColumn = aism;
                ((DevExpress.XtraGrid.Views.Base.ColumnView)aisl).FocusedRowHandle = ((DevExpress.XtraGrid.Views.Base.ColumnView)aisl).FocusedRowHandle + 1;
                ((System.Windows.Forms.Control)subGridControl).Focus();
            }

            ((DevExpress.XtraGrid.Views.Base.BaseView)aisl).Focus();
        }

        /// <summary>
        /// Adds the line for the value chosen in the lookup, but only when aioi shows the user
        /// typed or opened it. aioi is cleared at the end, so the next validation without fresh
        /// input adds nothing.
        /// </summary>
        private void cCustomGridLookUpEdit1_Validated(object sender, EventArgs e)
        {
            // aioi marks that the user actually typed in or opened the lookup; without it a change
            // of the value adds nothing.
            if (aioi && !pAdd && !pModify)
            {
                AddList();
            }

            if (!aioi) return;

            bLineNotFilled = false;
            CustomGridLookUpEdit gridlookupeditK = sender as CustomGridLookUpEdit;
            String sMyWallDes = "";
            try
            {
                // A null EditValue makes ToString throw; the catch leaves sMyWallDes empty, and
                // that empty string is passed on to AddNewListItem.
                sMyWallDes = ((object)((DevExpress.XtraEditors.BaseEdit)gridlookupeditK).EditValue).ToString();
            }
            catch
            {
            }
            ((DevExpress.XtraGrid.Views.Base.BaseView)aisl).PostEditor();
            ((DevExpress.XtraGrid.Views.Base.BaseView)aisl).CloseEditor();
            ((DevExpress.XtraGrid.Views.Base.BaseView)aisl).UpdateCurrentRow();

            AddNewListItem(sMyWallDes);
            // The two simulated Enter key presses move focus on through the grid after the line is
            // filled.
            SendKeys.Send("{ENTER}");
            SendKeys.Send("{ENTER}");

            aioi = false;
        }

        private void cCustomGridLookUpEdit1_EditValueChanged(object sender, EventArgs e)
        {
            bLineNotFilled = true;
        }

        private void cCustomGridLookUpEdit1_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // bLineNotFilled is set when the lookup is entered (cCustomGridLookUpEdit1_EditValueChanged) and cleared once the change has filled
            // the line (cCustomGridLookUpEdit1_Validated), so leaving it fills the line only when no change has done so.
            if (!bLineNotFilled) return;

            // Same flow as the Validated handler, with one Enter key press. It only acts on a
            // non-empty value, and AddList runs after the line is added rather than before.
            CustomGridLookUpEdit gridlookupeditK = sender as CustomGridLookUpEdit;
            String sMyWallDes = "";
            try
            {
                sMyWallDes = ((object)((DevExpress.XtraEditors.BaseEdit)gridlookupeditK).EditValue).ToString();
            }
            catch
            {
            }
            if (!string.IsNullOrEmpty(sMyWallDes) == true)
            {
                ((DevExpress.XtraGrid.Views.Base.BaseView)aisl).PostEditor();
                ((DevExpress.XtraGrid.Views.Base.BaseView)aisl).CloseEditor();
                ((DevExpress.XtraGrid.Views.Base.BaseView)aisl).UpdateCurrentRow();

                AddNewListItem(sMyWallDes);
                SendKeys.Send("{ENTER}");

                if (!pAdd && !pModify)
                {
                    AddList();
                }
            }

            // Cleared in every case, so the next validation does nothing until the value changes
            // again.
            bLineNotFilled = false;
        }

        /// <summary>
        /// Stores the popup's size in popupHeight and popupWidth. When aioi was not yet set, it
        /// sets aioi and puts lsInvenNoTrn, the item number of the last GetBarcode hit or empty
        /// after a miss, into the editor text.
        /// </summary>
        private void cCustomGridLookUpEdit1_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
        {
            System.Windows.Forms.Control ctrl = (sender as DevExpress.Utils.Win.IPopupControl).PopupWindow;
            if (ctrl != null)
            {
                int H = ctrl.Size.Height;
                // The popup size is kept in popupHeight and popupWidth each time it closes.
                this.popupHeight = H;
                this.popupWidth = ctrl.Size.Width;
            }
            if (!aioi)
            {
                aioi = true;
                CustomGridLookUpEdit gridlookupeditK = sender as CustomGridLookUpEdit;
                ((System.Windows.Forms.Control)gridlookupeditK).Text = lsInvenNoTrn;
            }
        }

        /// <summary>
        /// Any key press marks the lookup as used, so the Validated handler will add a line.
        /// </summary>
        private void cCustomGridLookUpEdit1_KeyPress(object sender, KeyPressEventArgs e)
        {
            aioi = true;
        }

        private void cGridLookUpEdit1_BeforePopup(object sender, EventArgs e)
        {
            aioi = true;
        }

        /// <summary>
        /// Handles text the lookup list does not contain. A non-empty value goes through AddNewRow,
        /// so long codes and item IDs are accepted. With an empty value, a search text that matches
        /// a product clears aioi, and Validated then adds nothing.
        /// </summary>
        private void cCustomGridLookUpEdit1_ProcessNewValue(object sender, DevExpress.XtraEditors.Controls.ProcessNewValueEventArgs e)
        {
            CustomGridLookUpEdit gridlookupeditK = sender as CustomGridLookUpEdit;
            String sMyWallDes = "";
            try
            {
                sMyWallDes = ((object)((DevExpress.XtraEditors.BaseEdit)gridlookupeditK).EditValue).ToString();
            }
            catch
            {
            }
            if (!string.IsNullOrEmpty(sMyWallDes) == true)
            {
                AddNewRow(sMyWallDes);
                SendKeys.Send("{ENTER}");
            }
            else
            {
                if (!string.IsNullOrEmpty(aiun.SearchText))
                {
                    if (!string.IsNullOrEmpty(GetBarcode(aiun.SearchText)))
                    {
                        aioi = false;
                    }
                }
            }
            // Cleared so the Validating handler does not fill the line a second time after this
            // handler has dealt with it.
            bLineNotFilled = false;
            // Marks the new value as handled, so the editor's default processing of unknown text
            // does not run.
            e.Handled = true;
        }

        /// <summary>
        /// Calls generalPurpose.GetInventoryPIx for aiqf.Inventory on validation, and only when
        /// FrmMain.pbIsOnlineInv is set.
        /// </summary>
        private void InventoryTR_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (FrmMain.pbIsOnlineInv)
            {
                generalPurpose.GetInventoryPIx(aiqf.Inventory);
            }
        }

        private void gcDetails_Validated(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Quantity entry: reads the aisp cell as a quantity, writes it to row aioq, and derives
        /// F_AMOUNT, plus F_PRICE for status O or E lines that have no price yet.
        /// advancedView_ShowEditor is its counterpart for the aisr cell.
        /// </summary>
        private void advancedView_ShowingEditor(object sender, System.EventArgs e)
        {
            bool bIsTab = true;
            double dCost = 0;
            double dQuantity = 0;
            double dPrice = 0;
            double dRate = 0;
            // This runs only once per edit: bLookupEntered is set when the lookup is entered and cleared at
            // the end of this block.
            if ((pAdd || pModify) && bLookupEntered)
            {
                string sText = "";
                try
                {
                    sText = ((object)((DevExpress.XtraGrid.Views.Base.ColumnView)aisl).EditingValue).ToString();
                }
                catch
                {
                }

                // When EditingValue is null or empty, the cell's display text is used instead.
                if (string.IsNullOrEmpty(sText))
                {
                    sText = ((DevExpress.XtraGrid.Views.Base.ColumnView)aisl).GetFocusedRowCellDisplayText(aisp).ToString();
                }

                int iPos = aioq;

                try
                {
                    // An unparsable text leaves dQuantity at 0, which sends control to the else
                    // branch, where quantity and amount are zeroed.
                    double.TryParse(sText, out dQuantity);
                }
                catch
                {
                    bIsTab = false;
                }

                try
                {
                    dRate = (double)dvInvenMaster[iPos].Row["F_RATE"];
                }
                catch
                {
                }

                try
                {
                    dPrice = (double)dvInvenMaster[iPos].Row["F_PRICE"];
                }
                catch
                {
                }

                if (bIsTab && dQuantity != 0)
                {
                    if (iPos != -1)
                    {
                        dvInvenMaster[iPos].Row["F_QUANTITY"] = dQuantity;
                        if (dRate != 0)
                        {
                            // The amount is quantity times rate, rounded in decimal to
                            // FrmMain.piDecimal places with the FrmMain.pMRound midpoint rule. For
                            // example, quantity 4 at rate 2.5 with piDecimal 2 gives 10.00.
                            dvInvenMaster[iPos].Row["F_AMOUNT"] = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(dQuantity * dRate), FrmMain.piDecimal, FrmMain.pMRound));
                        }

                        // For status O or E with a zero price, the price is derived from the
                        // product's F_COST. A zero cost leaves the price unset.
                        if ((dvInvenMaster[iPos].Row["TRANS_STATUS"].ToString().Trim() == "O" || dvInvenMaster[iPos].Row["TRANS_STATUS"].ToString().Trim() == "E") && dPrice == 0)
                        {
                            int iRowPos = adrpProduct.Find(dvInvenMaster[iPos].Row["ITEM_NO"].ToString());
                            if (iRowPos != -1)
                            {

                                try
                                {
                                    dCost = (double)adrpProduct[iRowPos]["F_COST"];
                                }
                                catch { }

                                if (dCost != 0)
                                {
                                    // When the units match, the price is quantity times cost;
                                    // otherwise it is quantity divided by cost. With quantity 4
                                    // and cost 2.5, that is 10 or 1.6, rounded to 5 places.
                                    if (dvInvenMaster[iPos]["WH_UNIT"].ToString().Trim() == adrpProduct[iRowPos]["WH_UNIT"].ToString().Trim())
                                    {
                                        dvInvenMaster[iPos].Row["F_PRICE"] = Math.Round(dQuantity * dCost, 5);
                                    }
                                    else
                                    {
                                        dvInvenMaster[iPos].Row["F_PRICE"] = Math.Round(dQuantity / dCost, 5);
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    dvInvenMaster[iPos].Row["F_QUANTITY"] = 0;
                    dvInvenMaster[iPos].Row["F_AMOUNT"] = 0;
                }

                // The row is committed and totals recalculated only when aisp is not the first
                // visible column.
                if (aisp.VisibleIndex != 0)
                {
                    dvInvenMaster[iPos].EndEdit();
                    CalculateTotals();
                }

                bLookupEntered = false;
            }
        }

        /// <summary>
        /// Price entry: reads the aisr cell as a price and always stores it in F_PRICE. Only when
        /// the line has no quantity yet and its status is O or E does it derive the quantity from
        /// the product cost and then the amount.
        /// </summary>
        private void advancedView_ShowEditor(object sender, System.EventArgs e)
        {
            bool bIsTab = true;
            double dCost = 0;
            double dQuantity = 0;
            double dPrice = 0;
            double dRate = 0;
            // This handler also clears bLookupEntered, so whichever of it and
            // advancedView_ShowingEditor runs first after the lookup is entered is the only one
            // that recalculates.
            if ((pAdd || pModify) && bLookupEntered)
            {
                string sText = "";
                try
                {
                    sText = ((object)((DevExpress.XtraGrid.Views.Base.ColumnView)aisl).EditingValue).ToString();
                }
                catch
                {
                }

                if (string.IsNullOrEmpty(sText))
                {
                    sText = ((DevExpress.XtraGrid.Views.Base.ColumnView)aisl).GetFocusedRowCellDisplayText(aisr).ToString();
                }

                int iPos = aioq;

                try
                {
                    double.TryParse(sText, out dPrice);
                }
                catch
                {
                    bIsTab = false;
                }

                try
                {
                    dQuantity = (double)dvInvenMaster[iPos].Row["F_QUANTITY"];
                }
                catch
                {
                }

                try
                {
                    dRate = (double)dvInvenMaster[iPos].Row["F_RATE"];
                }
                catch
                {
                }

                if (bIsTab && dPrice != 0 && dQuantity == 0)
                {
                    if (iPos != -1)
                    {
                        if (dvInvenMaster[iPos].Row["TRANS_STATUS"].ToString().Trim() == "O" || dvInvenMaster[iPos].Row["TRANS_STATUS"].ToString().Trim() == "E")
                        {
                            int iRowPos = adrpProduct.Find(dvInvenMaster[iPos].Row["ITEM_NO"].ToString());
                            if (iRowPos != -1)
                            {

                                try
                                {
                                    dCost = (double)adrpProduct[iRowPos]["F_COST"];
                                }
                                catch { }

                                if (dCost != 0)
                                {
                                    // This is the inverse of the formula in
                                    // advancedView_ShowingEditor. With matching units the quantity
                                    // is price divided by cost; otherwise it is price times cost.
                                    // Price 10 and cost 2.5 give 4 or 25.
                                    if (dvInvenMaster[iPos]["WH_UNIT"].ToString().Trim() == adrpProduct[iRowPos]["WH_UNIT"].ToString().Trim())
                                    {
                                        dQuantity = Math.Round(dPrice / dCost, 5);
                                    }
                                    else
                                    {
                                        dQuantity = Math.Round(dPrice * dCost, 5);
                                    }
                                }
                                // When F_COST is zero, dQuantity is still 0 here, so the quantity
                                // is written as 0 and the amount stays unset.
                                dvInvenMaster[iPos].Row["F_QUANTITY"] = dQuantity;
                                if (dRate != 0)
                                {
                                    dvInvenMaster[iPos].Row["F_AMOUNT"] = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(dQuantity * dRate), FrmMain.piDecimal, FrmMain.pMRound));
                                }
                            }
                        }
                        dvInvenMaster[iPos].Row["F_PRICE"] = dPrice;
                    }
                }
                else
                {
                    dvInvenMaster[iPos].Row["F_PRICE"] = dPrice;
                }

                // Unlike the quantity handler, this one always commits the row and recalculates
                // totals.
                dvInvenMaster[iPos].EndEdit();

                CalculateTotals();

                bLookupEntered = false;
            }
        }

        private void advancedView_ValidateRow(object sender, System.EventArgs e)
        {
            string sItemType;
            try
            {
                sItemType = dvInvenMaster[BindingContext[dvInvenMaster].Position]["TRANS_STATUS"].ToString().Trim();
            }
            catch { return; }

            if (sItemType == "X")
            {
                gridDetailsViewX();
                return;
            }
            if (sItemType == "I")
            {
                gridDetailsViewI();
                return;
            }
        }

        /// <summary>
        /// Each repaint resets the keyboard input language to the system default if the user has
        /// switched it.
        /// </summary>
        private void InventoryTR_Paint(object sender, EventArgs e)
        {
            if (!(InputLanguage.CurrentInputLanguage == InputLanguage.DefaultInputLanguage))
            {
                System.Windows.Forms.InputLanguage.CurrentInputLanguage = InputLanguage.DefaultInputLanguage;
            }

        }

        /// <summary>
        /// Every non-empty text in the search box is treated as a scanned barcode.
        /// </summary>
        private void searchControl1_TextChanged(object sender, EventArgs e)
        {
            // FindGoBarcode clears the box, which fires this handler again with empty text. This
            // check makes that second call do nothing.
            if (!string.IsNullOrEmpty(aitn.Text))
            {
                string sTemp = aitn.Text;
                FindGoBarcode(sTemp);

                if (pAdd || pModify) { return; }
                AddList();
                lbChangedData = true;
            }

        }

        /// <summary>
        /// Resolves the code through GetBarcode, falling back to FrmMain.GetItemID. Unlike
        /// AddNewRow, an ID from GetItemID counts as found without a second check against
        /// adrpProduct.
        /// </summary>
        private void FindGoBarcode(string pcBarcode)
        {
            bool bNotFound = true;
            string sItemNo = pcBarcode;
            if (string.IsNullOrEmpty(sItemNo)) return;

            if (string.IsNullOrEmpty(GetBarcode(sItemNo)))
            {
                sItemNo = FrmMain.GetItemID(sItemNo);
                if (!string.IsNullOrEmpty(sItemNo))
                {
                    bNotFound = false;
                }
            }
            else
            {
                bNotFound = false;
            }

            if (bNotFound)
            {
                // On a miss, beeps at 550 Hz for one second and shows the message, then clears the
                // box and refocuses it for the next scan.
                Console.Beep(550, 1000);
                MessageBox.Show(FrmMain.GetWord("MsgItemNotFound") + " [" + pcBarcode + "]", FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                aitn.Text = "";
                aitn.Focus();
                return;
            }

            // AddBarcode either increments an existing line or creates an empty row; only in the
            // second case is the item added as a new line.
            if (!AddBarcode(sItemNo))
            {
                AddNewListItem(sItemNo);
            }

            aitn.Text = "";
            aitn.Focus();
        }

        /// <summary>
        /// Returns true after adding 1 to the quantity of a dvInvenDetail row whose sort key
        /// matches strFind. Otherwise it appends a row to dvInvenMaster, points aioq at it, and
        /// returns false.
        /// </summary>
        private bool AddBarcode(string strFind)
        {
            double dRate = 0;

            //find row
            int iHandle = dvInvenDetail.Find(strFind);
            if (iHandle != -1)
            {
                // The amount is computed from the incremented quantity. For example, quantity 2 at
                // rate 1.5 becomes 3, with amount 4.5.
                double dQuantity = (double)dvInvenDetail[iHandle]["F_QUANTITY"] + 1;

                //cal amount
                try
                {
                    dRate = (double)dvInvenDetail[iHandle]["F_RATE"];
                }
                catch
                {
                }

                if (dRate != 0)
                {
                    dvInvenDetail[iHandle]["F_AMOUNT"] = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(dQuantity * dRate), FrmMain.piDecimal, FrmMain.pMRound));
                }

                dvInvenDetail[iHandle]["F_QUANTITY"] = dQuantity;

                //update table
                dvInvenDetail[iHandle].EndEdit();

                CalculateTotals();
                return true;
            }
            else
            {
                // Setting aioq to the new position makes later writes through dvInvenMaster[aioq]
                // land on this new row.
                this.BindingContext[dvInvenMaster].AddNew();
                aioq = this.BindingContext[dvInvenMaster].Position;

                return false;
            }
        }

        /// <summary>
        /// Adds the typed text to the combo's list when it is not already there. FindStringExact
        /// ignores case, so typing "main" adds nothing when "Main" is listed.
        /// </summary>
        private void cCqItemFind1_SelectedIndexChanged(object sender, EventArgs e)
        {
            int i = cmbInvenName.FindStringExact(cmbInvenName.Text);

            if (i == -1)
            {
                cmbInvenName.Items.Add(cmbInvenName.Text);
            }
        }
    }
}
