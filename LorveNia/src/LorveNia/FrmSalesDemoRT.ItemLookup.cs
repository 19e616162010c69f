/*
 * Resolves a scanned or typed item code for the current sales line, loads that item's details onto
 * the line, and recomputes the line when its quantity, alternate quantity or price cell is
 * validated. Codes of 26 characters or more are first split into item, lot and expiry parts. Any
 * code is then tried as an item ID, then through FrmMain.GetItemID, then through
 * FrmMain.GetItemIDManyUnits. The lookup editor's handlers share the flags jxs and jxt: Popup and
 * KeyPress set jxs, ButtonClasses_Visible sets jxt, and the Lookup, Validating and ProcessNewValue
 * handlers clear them after acting. The three Memo validators write into the jwx line, call
 * Calculate_Amount and clear jxh.
 */
namespace LorveNia
{
    using DevExpress.Utils.Win;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;

    public partial class FrmSalesDemoRT : MDIForm
    {
        /// <summary>
        /// Calls DataEdit and sets jxo only while neither jxe nor jxd is set, so toggling again
        /// after either flag is set does nothing.
        /// </summary>
        private void buttonToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.jxe && !this.jxd)
            {
                this.DataEdit();
                this.jxo = true;
            }
        }

        /// <summary>
        /// Sets jxd and jxo without calling DataEdit, under the same guard, so later calls here or
        /// in buttonToolStripMenuItem_CheckedChanged do nothing while jxd stays set.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            if (!this.jxe && !this.jxd)
            {
                this.jxd = true;
                this.jxo = true;
            }
        }

        /// <summary>
        /// jya indexes the current line in jwx, and at -1 the method returns before touching
        /// anything; moveToNextLine can only be set by the long-code branch.
        /// </summary>
        private void SearchItemID(string itemText)
        {
            bool moveToNextLine = false;
            bool notFound = true;
            if (this.jya == -1)
            {
                return;
            }
            string itemID = itemText;
            // For a 30-character code, the item part is characters 2–15 and the lot starts at 18
            // with length 30 − 26 = 4. The expiry is the last six (24–29), so characters 16–17 and
            // 22–23 are skipped, and a 26-character code gives an empty lot.
            if (itemID.Length >= 26)
            {
                string lotNumber = "";
                string expiryText = "";
                itemText = itemID.Substring(2, 14);
                expiryText = itemID.Substring(itemID.Length - 6, 6);
                lotNumber = itemID.Substring(18, itemID.Length - 26);
                DateTime expiryDate;
                // A failed parse shows the same message the unresolved-item branch below builds,
                // with the whole scanned code, and returns.
                if (!DateTime.TryParseExact(expiryText, bv.axad(84256), new CultureInfo(bv.axad(5042), true), DateTimeStyles.None, out expiryDate))
                {
                    MessageBox.Show(FrmMain.GetWord(bv.axad(59137)) + bv.axad(59194) + itemID + bv.axad(5791), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    return;
                }
                // DataView.Find searches on the current sort key, so the sort is switched before
                // Find. A match replaces the 14-character part with that row's value in the same
                // field the line's item is written to next. Without a match the raw part is kept.
                this.kco.RowFilter = "";
                string oldSort = this.kco.Sort;
                this.kco.Sort = bv.axad(19219);
                int index = this.kco.Find(itemText);
                if (index != -1)
                {
                    itemText = this.kco[index][bv.axad(4542)].ToString();
                }
                // The previous sort is restored right after the single Find.
                this.kco.Sort = oldSort;
                this.jwx[this.jya][bv.axad(4542)] = itemText;
                this.jwx[this.jya][bv.axad(17936)] = lotNumber;
                // The expiry was checked above: last six characters that do not match the expected
                // format stop the entry before the line is changed.
                this.jwx[this.jya][bv.axad(17979)] = expiryDate;
                this.jwx[this.jya].EndEdit();
                // From here on the resolution steps work on the extracted item, not on the full
                // scanned text. Moving to a new line afterwards happens only when
                // FrmMain.pbIsPOSNextLine is set.
                itemID = itemText;
                if (FrmMain.pbIsPOSNextLine)
                {
                    moveToNextLine = true;
                }
            }
            // setDetail stays empty unless the GetItemIDManyUnits branch fills it, and the unit
            // write after GetItemDetail checks exactly that.
            ItemSetDetail setDetail = new ItemSetDetail();
            if (string.IsNullOrEmpty(itemID))
            {
                return;
            }
            // A non-empty GetUnitName accepts the code as it is. Otherwise GetItemID is tried
            // first, and GetItemIDManyUnits only when GetItemID returns nothing. In either branch
            // the mapped ID must itself pass GetUnitName to clear notFound.
            if (string.IsNullOrEmpty(this.GetUnitName(itemID)))
            {
                itemText = FrmMain.GetItemID(itemID);
                if (!string.IsNullOrEmpty(itemText))
                {
                    itemID = itemText;
                    if (!string.IsNullOrEmpty(this.GetUnitName(itemID)))
                    {
                        notFound = false;
                    }
                }
                else
                {
                    setDetail = FrmMain.GetItemIDManyUnits(itemID);
                    if (!string.IsNullOrEmpty(setDetail.ItemID))
                    {
                        itemID = setDetail.ItemID;
                        if (!string.IsNullOrEmpty(this.GetUnitName(itemID)))
                        {
                            notFound = false;
                        }
                    }
                }
            }
            else
            {
                notFound = false;
            }
            if (notFound)
            {
                // itemID here is the last value tried, which can be a mapped ID rather than the
                // text as entered.
                MessageBox.Show(FrmMain.GetWord(bv.axad(59137)) + bv.axad(59194) + itemID + bv.axad(5791), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
            else
            {
                this.GetItemDetail(itemID);
                // The unit is written after GetItemDetail so the unit of the scanned code is the one that
                // stays on the line.
                if (!string.IsNullOrEmpty(setDetail.ItemID))
                {
                    this.jwx[this.jya][bv.axad(18387)] = setDetail.UnitOfMeasure;
                    this.jwx[this.jya].EndEdit();
                }
            }
            // Commits the grid row, adds and commits a new jwx line through the currency manager,
            // refreshes the grid, and puts focus on column kcs one row below.
            if (moveToNextLine)
            {
                this.kcr.UpdateCurrentRow();
                this.BindingContext[this.jwx].AddNew();
                this.BindingContext[this.jwx].EndCurrentEdit();
                this.kcq.RefreshDataSource();
                this.kcr.FocusedColumn = this.kcs;
                this.kcr.FocusedRowHandle = this.kcr.FocusedRowHandle + 1;
                this.kcq.Focus();
            }
            this.kcr.Focus();
        }

        /// <summary>
        /// Runs only while jxs is set. A null EditValue or a sender of another type throws inside
        /// the try and leaves the text empty. The editor is posted, closed and its row updated
        /// before GetItemDetail reads the value. Clearing jxt makes the Validating handler that
        /// follows return early, and clearing jxs stops a repeat until Popup or KeyPress sets it
        /// again.
        /// </summary>
        private void DGLookUpItem_ButtonClasses_Lookup(object sender, EventArgs e)
        {
            if (this.jxs && !this.jxe && !this.jxd)
            {
                this.DataEdit();
            }
            if (this.jxs)
            {
                this.jxt = false;
                CustomGridLookUpEdit edit1 = sender as CustomGridLookUpEdit;
                string text1 = "";
                try
                {
                    text1 = edit1.EditValue.ToString();
                }
                catch
                {
                }
                this.kcr.PostEditor();
                this.kcr.CloseEditor();
                this.kcr.UpdateCurrentRow();
                this.GetItemDetail(text1);
                SendKeys.Send(bv.axad(64415));
                SendKeys.Send(bv.axad(64415));
                this.jxs = false;
            }
        }

        /// <summary>
        /// jxt is the only condition DGLookUpItem_Validating checks before acting.
        /// </summary>
        private void DGLookUpItem_ButtonClasses_Visible(object sender, EventArgs e)
        {
            this.jxt = true;
        }

        /// <summary>
        /// Unlike the Lookup handler, this loads details first, sends the keystroke once, and only
        /// then enters edit mode. An empty value loads nothing, but jxt is cleared in every case
        /// that gets past the first check.
        /// </summary>
        private void DGLookUpItem_Validating(object sender, CancelEventArgs e)
        {
            if (!this.jxt)
            {
                return;
            }
            CustomGridLookUpEdit edit1 = sender as CustomGridLookUpEdit;
            string text1 = "";
            try
            {
                text1 = edit1.EditValue.ToString();
            }
            catch
            {
            }
            if (!string.IsNullOrEmpty(text1))
            {
                this.kcr.PostEditor();
                this.kcr.CloseEditor();
                this.kcr.UpdateCurrentRow();
                this.GetItemDetail(text1);
                SendKeys.Send(bv.axad(64415));
                if (!this.jxe && !this.jxd)
                {
                    this.DataEdit();
                }
            }
            this.jxt = false;
        }

        /// <summary>
        /// The popup's size is kept in jxu and jxv each time it closes. When jxs has been cleared
        /// by the Lookup or ProcessNewValue handler, it is set again and the editor text is reset
        /// from jyi.
        /// </summary>
        private void DGLookUpItem_CloseUp(object sender, CloseUpEventArgs e)
        {
            Control popupWindow = (sender as IPopupControl).PopupWindow;
            if (popupWindow != null)
            {
                this.jxu = popupWindow.Size.Height;
                this.jxv = popupWindow.Size.Width;
            }
            if (!this.jxs)
            {
                this.jxs = true;
                CustomGridLookUpEdit edit1 = sender as CustomGridLookUpEdit;
                edit1.Text = this.jyi;
            }
        }

        private void DGLookUpItem_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.jxs = true;
        }

        private void DGLookUpItem_Popup(object sender, EventArgs e)
        {
            this.jxs = true;
        }

        /// <summary>
        /// A non-empty value goes through SearchItemID, so long scanned codes are split there. With
        /// no value, jxs is cleared only when kem's search text resolves through GetUnitName, which
        /// lets CloseUp restore jyi. Setting e.Handled marks the entered value as processed either
        /// way.
        /// </summary>
        private void DGLookUpItem_ProcessNewValue(object sender, ProcessNewValueEventArgs e)
        {
            CustomGridLookUpEdit edit1 = sender as CustomGridLookUpEdit;
            string text1 = "";
            try
            {
                text1 = edit1.EditValue.ToString();
            }
            catch
            {
            }
            if (string.IsNullOrEmpty(text1))
            {
                if (!string.IsNullOrEmpty(this.kem.SearchText) && !string.IsNullOrEmpty(this.GetUnitName(this.kem.SearchText)))
                {
                    this.jxs = false;
                }
            }
            else
            {
                this.SearchItemID(text1);
                SendKeys.Send(bv.axad(64415));
            }
            this.jxt = false;
            e.Handled = true;
        }

        /// <summary>
        /// Inventory is reloaded through jxb before each popup only when FrmMain.pbIsOnlineInv is
        /// set.
        /// </summary>
        private void DGLookUpItem_QueryPopUp(object sender, CancelEventArgs e)
        {
            if (FrmMain.pbIsOnlineInv)
            {
                this.jxb.GetInventorySIx(this.kaa.Inventory);
            }
        }

        private void dgtxtAmount_ButtonClasses_Lookup(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Acts only while jxh is set and one of jxe or jxd is set. Text that fails to parse gives
        /// quantity 0 and takes the zeroing branch. Missing or non-double price and
        /// alternate-quantity fields leave them at 0.
        /// </summary>
        private void Memo_Validating(object sender, EventArgs e)
        {
            double quantity = 0;
            double discountAmount = 0;
            double conversionFactor = 0;
            double unitPrice = 0;
            if ((!this.jxe && !this.jxd) || !this.jxh)
            {
                return;
            }
            string text1 = "";
            try
            {
                text1 = this.kcr.EditingValue.ToString();
            }
            catch
            {
            }
            if (string.IsNullOrEmpty(text1))
            {
                text1 = this.kcr.GetFocusedRowCellDisplayText(this.kcv).ToString();
            }
            int num5 = this.jya;
            double.TryParse(text1, out quantity);
            try
            {
                unitPrice = (double) this.jwx[num5].Row[bv.axad(84158)];
            }
            catch
            {
            }
            try
            {
                discountAmount = (double) this.jwx[num5].Row[bv.axad(16636)];
            }
            catch
            {
            }
            // Both quantity fields get the value. For example, quantity 3 at price 2.5 gives 7.5,
            // rounded to FrmMain.piDecimal places by FrmMain.pMRound, and a zero price leaves the
            // amount unchanged.
            if (quantity != 0.0)
            {
                if (num5 != -1)
                {
                    this.jwx[num5].Row[bv.axad(16602)] = quantity;
                    this.jwx[num5].Row[bv.axad(18322)] = quantity;
                    if (unitPrice != 0.0)
                    {
                        this.jwx[num5].Row[bv.axad(18336)] = Convert.ToDouble(Math.Round(Convert.ToDecimal(quantity * unitPrice), FrmMain.piDecimal, FrmMain.pMRound));
                    }
                    string statCode = this.jwx[num5].Row[bv.axad(33108)].ToString().Trim();
                    // discountAmount reads the field that Memo2_Validating stores the alternate
                    // quantity in. The alternate quantity is filled only for the two matching
                    // status codes and when that field is still 0. With factor 12, quantity 2
                    // gives 24 when the line unit equals the price-list unit, and 2 / 12 = 0.16667
                    // otherwise.
                    if ((statCode == bv.axad(64356) || statCode == bv.axad(33145)) && discountAmount == 0.0)
                    {
                        int priceIndex = this.jzw.Find(this.jwx[num5].Row[bv.axad(4542)].ToString());
                        if (priceIndex != -1)
                        {
                            try
                            {
                                conversionFactor = (double) this.jzw[priceIndex][bv.axad(61169)];
                            }
                            catch
                            {
                            }
                            if (conversionFactor != 0.0)
                            {
                                if (this.jwx[num5][bv.axad(18387)].ToString().Trim() == this.jzw[priceIndex][bv.axad(18387)].ToString().Trim())
                                {
                                    this.jwx[num5].Row[bv.axad(16636)] = Math.Round(quantity * conversionFactor, 5);
                                }
                                else
                                {
                                    this.jwx[num5].Row[bv.axad(16636)] = Math.Round(quantity / conversionFactor, 5);
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                this.jwx[num5].Row[bv.axad(16602)] = 0;
                this.jwx[num5].Row[bv.axad(18336)] = 0;
            }
            // Commit and recalculation are skipped while kcv is the first visible column.
            if (this.kcv.VisibleIndex != 0)
            {
                this.jwx[num5].EndEdit();
                this.Calculate_Amount();
            }
            this.jxh = false;
        }

        /// <summary>
        /// Same guards as Memo_Validating. The alternate quantity derives the main quantity only
        /// while the main quantity is 0. Otherwise, or for an alternate of 0, the alternate field
        /// is reset to 0.
        /// </summary>
        private void Memo2_Validating(object sender, EventArgs e)
        {
            double quantity = 0;
            double alternateQuantity = 0;
            double conversionFactor = 0;
            double unitPrice = 0;
            if ((!this.jxe && !this.jxd) || !this.jxh)
            {
                return;
            }
            string text1 = "";
            try
            {
                text1 = this.kcr.EditingValue.ToString();
            }
            catch
            {
            }
            if (string.IsNullOrEmpty(text1))
            {
                text1 = this.kcr.GetFocusedRowCellDisplayText(this.kcx).ToString();
            }
            int num5 = this.jya;
            double.TryParse(text1, out alternateQuantity);
            try
            {
                quantity = (double) this.jwx[num5].Row[bv.axad(16602)];
            }
            catch
            {
            }
            try
            {
                unitPrice = (double) this.jwx[num5].Row[bv.axad(84158)];
            }
            catch
            {
            }
            if (alternateQuantity != 0.0 && quantity == 0.0)
            {
                if (num5 != -1)
                {
                    string statCode = this.jwx[num5].Row[bv.axad(33108)].ToString().Trim();
                    if (statCode == bv.axad(64356) || statCode == bv.axad(33145))
                    {
                        int priceIndex = this.jzw.Find(this.jwx[num5].Row[bv.axad(4542)].ToString());
                        if (priceIndex != -1)
                        {
                            try
                            {
                                conversionFactor = (double) this.jzw[priceIndex][bv.axad(61169)];
                            }
                            catch
                            {
                            }
                            // With factor 12, alternate 24 gives quantity 2 when units match and
                            // 288 when they differ. A zero factor leaves quantity at 0, which is
                            // still written.
                            if (conversionFactor != 0.0)
                            {
                                if (this.jwx[num5][bv.axad(18387)].ToString().Trim() == this.jzw[priceIndex][bv.axad(18387)].ToString().Trim())
                                {
                                    quantity = Math.Round(alternateQuantity / conversionFactor, 5);
                                }
                                else
                                {
                                    quantity = Math.Round(alternateQuantity * conversionFactor, 5);
                                }
                            }
                            this.jwx[num5].Row[bv.axad(16602)] = quantity;
                            if (unitPrice != 0.0)
                            {
                                this.jwx[num5].Row[bv.axad(18336)] = Convert.ToDouble(Math.Round(Convert.ToDecimal(quantity * unitPrice), FrmMain.piDecimal, FrmMain.pMRound));
                            }
                        }
                    }
                    // Written for any status code once the entry condition holds, even when no
                    // price-list row was found.
                    this.jwx[num5].Row[bv.axad(16636)] = alternateQuantity;
                }
            }
            else
            {
                this.jwx[num5].Row[bv.axad(16636)] = 0;
            }
            this.jwx[num5].EndEdit();
            this.Calculate_Amount();
            this.jxh = false;
        }

        /// <summary>
        /// Unlike the other validators, this is guarded only by jxh and finds the line through the
        /// currency manager's Position, not jya. A price above 0 is stored, and quantity 4 at 1.25
        /// gives an amount of 5. A zero, negative or unparsable price sets the amount to 0 and
        /// leaves the stored price as it was.
        /// </summary>
        private void Memo3_Validating(object sender, EventArgs e)
        {
            double quantity = 0;
            double unitPrice = 0;
            if (!this.jxh)
            {
                return;
            }
            string text1 = "";
            try
            {
                text1 = this.kcr.EditingValue.ToString();
            }
            catch
            {
            }
            if (string.IsNullOrEmpty(text1))
            {
                text1 = this.kcr.GetFocusedRowCellDisplayText(this.kcz).ToString();
            }
            int position = this.BindingContext[this.jwx].Position;
            double.TryParse(text1, out unitPrice);
            try
            {
                quantity = (double) this.jwx[position].Row[bv.axad(16602)];
            }
            catch
            {
            }
            if (unitPrice > 0.0)
            {
                if (position != -1)
                {
                    this.jwx[position].Row[bv.axad(84158)] = unitPrice;
                    if (quantity != 0.0)
                    {
                        this.jwx[position].Row[bv.axad(18336)] = Convert.ToDouble(Math.Round(Convert.ToDecimal(quantity * unitPrice), FrmMain.piDecimal, FrmMain.pMRound));
                    }
                }
            }
            else
            {
                this.jwx[position].Row[bv.axad(18336)] = 0;
            }
            this.jwx[position].EndEdit();
            this.Calculate_Amount();
            this.jxh = false;
        }

        /// <summary>
        /// Reads the current line's status code; a failed read leaves the text empty. One value
        /// opens ShowSerialPanel and another opens ShowSerialCsPanel.
        /// </summary>
        private void menuButton_Click(object sender, EventArgs e)
        {
            string text1 = "";
            try
            {
                text1 = this.jwx[this.BindingContext[this.jwx].Position][bv.axad(33108)].ToString().Trim();
            }
            catch
            {
            }
            if (text1 == bv.axad(18222))
            {
                this.ShowSerialPanel();
                return;
            }
            if (text1 == bv.axad(33090))
            {
                this.ShowSerialCsPanel();
            }
        }
    }
}
