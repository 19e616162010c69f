/*
 * Handles entry on the invoice's line grid: choosing items through a lookup, a typed code or a
 * scanned label, and recomputing quantity, price, discount and total fields on the current row of
 * bbg. Handlers write fields on that row, commit it with EndEdit and then call bye(). The row is
 * addressed either by bct or by the binding position of bbg, depending on the handler. Shared
 * flags coordinate the handlers: EditRecord runs only when bbu and bbt are both false; BeginEdit
 * sets bby, which most Validated handlers require and then clear; bcl and bcm carry lookup state
 * between the popup, close and validation events.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils.Win;

namespace LorveNia
{
    public partial class FrmSalesInvoice : MDIForm
    {
        /// <summary>
        /// Takes the value focused in bbi.ory at column bbi.orw and writes it into the focused row
        /// of bmg when bme shows its first tab, or of bnd for any other tab. It then closes bbj,
        /// puts focus back on that grid's column, reprices the line for that value as its unit, and
        /// enters edit mode if needed.
        /// </summary>
        private void SelectPopupValue()
        {
            // The same focused value is both placed in the grid cell and passed on as text to
            // ApplyUnitPrice as the unit name.
            string unit = ((ColumnView)bbi.ory).GetFocusedRowCellValue(bbi.orw).ToString();
            switch (bme.SelectedTabPageIndex)
            {
                case 0:
                    bmg.SetFocusedRowCellValue(bmq, ((ColumnView)bbi.ory).GetFocusedRowCellValue(bbi.orw));

                    bbj.Close();

                    bmg.Focus();
                    bmg.FocusedColumn = bmq;
                    break;
                default:
                    bnd.SetFocusedRowCellValue(bnh, ((ColumnView)bbi.ory).GetFocusedRowCellValue(bbi.orw));

                    bbj.Close();

                    bnd.Focus();
                    bnd.FocusedColumn = bnh;
                    break;
            }

            ApplyUnitPrice(unit);
            // Same gate as in DetailView_BeginEdit: EditRecord and bcd are set only when neither
            // bbu nor bbt is already set.
            if (!bbu)
            {
                if (!bbt)
                {
                    EditRecord();
                    bcd = true;
                }
            }
        }

        /// <summary>
        /// Reprices the current line (bct) for a unit. The price comes from
        /// FrmMain.GetPriceManyUnits, or from bgq when that price is 0. It then stores unitPrice
        /// and a rounded totalPrice and commits the row. If neither source has a price, the line
        /// ends with unitPrice 0 and totalPrice 0.
        /// </summary>
        private void ApplyUnitPrice(string unit)
        {
            // Lines whose isSubItem flag is false keep their current price and total untouched.
            if (!(bool)bbg[bct]["isSubItem"])
            {
                return;
            }

            string itemId = bbg[bct]["itemId"].ToString();
            double price = FrmMain.GetPriceManyUnits(itemId, unit);

            // A price of 0 means no price is set for this unit. The item's own price is then read
            // from bgq, the view its index was found in.
            if (price == 0)
            {
                int index = bgq.Find(itemId);
                if (index != -1)
                {
                    price = (double)bgq[index]["unitPrice"];
                }
            }

            // If orderQty cannot be read as a double, qty stays 0 and the total below is written
            // as 0.
            double qty = 0;
            try
            {
                qty = (double)bbg[bct].Row["orderQty"];
            }
            catch
            {
            }

            bbg[bct].Row["unitPrice"] = price;

            if (qty != 0)
            {
                // The product is rounded as a decimal to FrmMain.piDecimal places using
                // FrmMain.pMRound. For example, 3 × 2.555 converts to 7.665, which at two places
                // becomes 7.67 under AwayFromZero or 7.66 under ToEven.
                bbg[bct].Row["totalPrice"] = Convert.ToDouble(Math.Round(Convert.ToDecimal(qty * price), FrmMain.piDecimal, FrmMain.pMRound));
            }
            else
            {
                bbg[bct].Row["totalPrice"] = 0;
            }

            // The row is committed before bye() runs, so bye sees the new unitPrice and
            // totalPrice.
            bbg[bct].EndEdit();

            bye();
        }

        private void SetDetailGridEnabled(bool enabled)
        {
            bmf.Enabled = enabled;
        }

        /// <summary>
        /// Colours only the focused row's cell in column bmk. The item type is read from row bct,
        /// not from e.RowHandle, so the colour follows the current line. Types other than B, BF, F
        /// and P, or a type that cannot be read (left as ""), keep the default appearance.
        /// </summary>
        private void DetailView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            GridView view = sender as GridView;
            string itemType = "";
            try
            {
                itemType = bbg[bct]["itemType"].ToString();
            }
            catch
            {
            }

            int rowHandle = e.RowHandle;
            int focusedRowHandle = view.FocusedRowHandle;
            if (rowHandle == focusedRowHandle && e.Column.Name == bmk.Name)
            {
                switch (itemType)
                {
                    case "B":
                        e.Appearance.BackColor = System.Drawing.Color.LightBlue;
                        break;
                    case "BF":
                        e.Appearance.BackColor = System.Drawing.Color.LightGray;
                        break;
                    case "F":
                        e.Appearance.BackColor = System.Drawing.Color.LightGreen;
                        break;
                    case "P":
                        e.Appearance.BackColor = System.Drawing.Color.LightCyan;
                        break;
                }
            }
        }

        /// <summary>
        /// Besides entering edit mode, this sets bby. The quantity, price and percent Validated
        /// handlers need bby and clear it after one pass, so a cell must be edited again before it
        /// is recalculated.
        /// </summary>
        private void DetailView_BeginEdit(object sender, EventArgs e)
        {
            if (!bbu)
            {
                if (!bbt)
                {
                    EditRecord();
                    bcd = true;
                }
            }
            bby = true;
        }

        /// <summary>
        /// Entering the grid enters edit mode like BeginEdit, but leaves bby unchanged.
        /// </summary>
        private void DetailView_Enter(object sender, EventArgs e)
        {
            if (!bbu)
            {
                if (!bbt)
                {
                    EditRecord();
                    bcd = true;
                }
            }
        }

        /// <summary>
        /// Runs only when neither flag is set. Afterwards bbt is true, so later BeginEdit and Enter
        /// calls skip EditRecord.
        /// </summary>
        private void DetailView_StartAdd(object sender, EventArgs e)
        {
            if (!bbu)
            {
                if (!bbt)
                {
                    // A new row sets bbt directly instead of calling EditRecord.
                    bbt = true;
                    bcd = true;
                }
            }
        }

        /// <summary>
        /// Jumps to the item of the current line in biv. It needs FrmMain.pbIsInventory, at least
        /// one line, a non-blank trimmed itemId and a focused data row in bmg. biv is filled
        /// through cbz() only when empty. bgb is switched to index 2 and the toolbar is disabled
        /// before biv's position is set from Find on the itemId.
        /// </summary>
        private void DetailView_ShowItemDetails(object sender, EventArgs e)
        {
            if (FrmMain.pbIsInventory)
            {
                if (bbg.Count > 0)
                {
                    string itemId = bbg[BindingContext[bbg].Position]["itemId"].ToString().Trim();
                    if (!string.IsNullOrEmpty(itemId) && bmg.GetFocusedDataRow() != null)
                    {
                        if (biv.Count == 0)
                        {
                            cbz();
                        }
                        bgb.SelectedIndex = 2;
                        RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAll);
                        BindingContext[biv].Position = biv.Find(itemId);
                    }
                }
            }
        }

        /// <summary>
        /// Swallows every typed character on lines whose trimmed itemType is TC or CP. Other types
        /// pass keys through.
        /// </summary>
        private void DetailView_KeyPress(object sender, KeyPressEventArgs e)
        {
            int position = BindingContext[bbg].Position;
            switch (bbg[position].Row["itemType"].ToString().Trim())
            {
                case "TC":
                case "CP":
                    e.Handled = true;
                    break;
            }
        }

        /// <summary>
        /// Applies only when leaving the last row, e.g. position 4 of 5 rows. If that row has a
        /// non-blank orderQty but a blank itemId, the grid is refreshed and the row committed.
        /// </summary>
        private void DetailView_RowLeave(object sender, EventArgs e)
        {
            int position = BindingContext[bbg].Position;

            if (position != -1)
            {
                int lastRow = bbg.Count - 1;
                if (position == lastRow)
                {
                    if (!string.IsNullOrEmpty(bbg[position]["orderQty"].ToString().Trim()))
                    {
                        if (string.IsNullOrEmpty(bbg[position]["itemId"].ToString().Trim()))
                        {
                            bmf.Refresh();
                            bbg[position].EndEdit();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Resolves a code into an item for line bct and hands the resolved ID to byb. Nothing
        /// happens when there is no current line (bct is -1) or the code is empty. A scanned label
        /// also fills location and invoiceDate and may open a new line afterwards.
        /// </summary>
        private void SelectItem(string code)
        {
            bool addNextLine = false;
            bool notFound = true;

            if (bct == -1)
            {
                return;
            }

            string itemCode = code;
            if (itemCode.Length > 25)
            {
                // A code longer than 25 characters is read as a scanned label: characters 2 to 15
                // are the item code, the last six are the date and the location runs from index 18
                // up to 8 characters before the end. For a 30-character label that gives a
                // 4-character location at 18 to 21 and the date at 24 to 29. The location length
                // is Length - 26, so a label must be at least 26 characters long.
                code = itemCode.Substring(2, 14);
                string dateText = itemCode.Substring(itemCode.Length - 6, 6);
                string location = itemCode.Substring(18, itemCode.Length - 26);
                DateTime invoiceDate;
                // The last six characters must parse exactly as ddMMyy under the en-US culture.
                // Otherwise the not-found message is shown with the whole label and the method
                // returns.
                if (!DateTime.TryParseExact(dateText, "ddMMyy", new CultureInfo("en-US", true), DateTimeStyles.None, out invoiceDate))
                {
                    MessageBox.Show(FrmMain.GetWord(bv.axad(59137)) + bv.axad(59194) + itemCode + bv.axad(5791), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    return;
                }

                // blz's row filter is dropped and its sort switched to itemId so Find searches all
                // rows by item ID; the previous sort is put back afterwards. When no match is
                // found, the 14-character code cut from the label is used as it stands.
                blz.RowFilter = "";
                string sort = blz.Sort;
                blz.Sort = "itemId";
                int index = blz.Find(code);
                if (index != -1)
                {
                    code = blz[index]["itemId"].ToString();
                }
                blz.Sort = sort;

                bbg[bct]["itemId"] = code;
                bbg[bct]["location"] = location;
                // The date was checked above; a label whose last six characters are not a date
                // stops before the line is changed.
                bbg[bct]["invoiceDate"] = invoiceDate;
                bbg[bct].EndEdit();

                // From here on the lookup chain works on the code taken from the label, not on the
                // whole label.
                itemCode = code;

                // Only scanned labels can open a new line, and only when FrmMain.pbIsPOSNextLine
                // is set.
                if (FrmMain.pbIsPOSNextLine)
                {
                    addNextLine = true;
                }
            }

            // unitDetail is replaced only when the many-units lookup runs. Its ItemID decides
            // below whether the line's unit is overwritten.
            ItemSetDetail unitDetail = new ItemSetDetail();

            if (string.IsNullOrEmpty(itemCode))
            {
                return;
            }

            // Resolution order: bya on the code as given; if that is empty, FrmMain.GetItemID;
            // only if that returns nothing, FrmMain.GetItemIDManyUnits. Whatever ID is found must
            // still give a non-empty bya result to count as found.
            if (string.IsNullOrEmpty(bya(itemCode)))
            {
                code = FrmMain.GetItemID(itemCode);
                if (!string.IsNullOrEmpty(code))
                {
                    itemCode = code;
                    if (!string.IsNullOrEmpty(bya(itemCode)))
                    {
                        notFound = false;
                    }
                }
                else
                {
                    unitDetail = FrmMain.GetItemIDManyUnits(itemCode);
                    if (!string.IsNullOrEmpty(unitDetail.ItemID))
                    {
                        itemCode = unitDetail.ItemID;
                        if (!string.IsNullOrEmpty(bya(itemCode)))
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

            // The message shows itemCode, which by now may be an ID resolved by one of the lookups
            // rather than what was typed.
            if (notFound)
            {
                MessageBox.Show(FrmMain.GetWord(bv.axad(59137)) + bv.axad(59194) + itemCode + bv.axad(5791), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
            else
            {
                byb(itemCode);
                // For a code matched through the many-units lookup, the line's unit is set to that
                // lookup's unit after byb has filled the line.
                if (!string.IsNullOrEmpty(unitDetail.ItemID))
                {
                    bbg[bct]["unit"] = unitDetail.UnitOfMeasure;
                    bbg[bct].EndEdit();
                }
            }

            // The finished row is posted, a new row is appended and committed through the binding
            // manager, and focus moves to column bmh on the next row handle.
            if (addNextLine)
            {
                bmg.UpdateCurrentRow();
                BindingContext[bbg].AddNew();
                BindingContext[bbg].EndCurrentEdit();

                bmf.RefreshDataSource();
                bmg.FocusedColumn = bmh;
                bmg.FocusedRowHandle = bmg.FocusedRowHandle + 1;

                bmf.Focus();
            }
            bmg.Focus();
        }

        /// <summary>
        /// Acts only when bcl was set by a key press, Popup or CloseUp. bcm is cleared first, so
        /// the later Validating event does not apply the same value again. The chosen value is
        /// posted into the row and passed to byb, the same key sequence is sent twice, and bcl is
        /// reset.
        /// </summary>
        private void ItemLookUp_Closed(object sender, EventArgs e)
        {
            if (bcl && !bbu && !bbt)
            {
                EditRecord();
            }

            if (bcl)
            {
                bcm = false;
                CustomGridLookUpEdit editor = sender as CustomGridLookUpEdit;
                string itemId = "";
                try
                {
                    // A null EditValue leaves itemId as "", which is still passed to byb.
                    itemId = editor.EditValue.ToString();
                }
                catch
                {
                }
                bmg.PostEditor();
                bmg.CloseEditor();
                bmg.UpdateCurrentRow();

                byb(itemId);
                SendKeys.Send(bv.axad(64415));
                SendKeys.Send(bv.axad(64415));

                bcl = false;
            }
        }

        /// <summary>
        /// Marks a pending value for ItemLookUp_Validating to apply when the editor loses focus
        /// without the popup's close path.
        /// </summary>
        private void ItemLookUp_EditValueChanged(object sender, EventArgs e)
        {
            bcm = true;
        }

        /// <summary>
        /// Applies a changed value only when bcm is set and the value is non-empty. The editor is
        /// posted, the line filled through byb, one key sequence sent, and edit mode entered if
        /// needed. bcm is cleared in either case.
        /// </summary>
        private void ItemLookUp_Validating(object sender, CancelEventArgs e)
        {
            if (bcm)
            {
                CustomGridLookUpEdit editor = sender as CustomGridLookUpEdit;
                string itemId = "";
                try
                {
                    itemId = editor.EditValue.ToString();
                }
                catch
                {
                }
                if (!string.IsNullOrEmpty(itemId))
                {
                    bmg.PostEditor();
                    bmg.CloseEditor();
                    bmg.UpdateCurrentRow();

                    byb(itemId);
                    SendKeys.Send(bv.axad(64415));

                    if (!bbu)
                    {
                        if (!bbt)
                        {
                            EditRecord();
                        }
                    }
                }

                bcm = false;
            }
        }

        /// <summary>
        /// Keeps the popup's last height in bcn and width in bco. When bcl is not yet set, it is
        /// set here and the editor's text is replaced with bdt.
        /// </summary>
        private void ItemLookUp_CloseUp(object sender, CloseUpEventArgs e)
        {
            Control popupWindow = (sender as IPopupControl).PopupWindow;
            if (popupWindow != null)
            {
                bcn = popupWindow.Size.Height;
                bco = popupWindow.Size.Width;
            }

            if (!bcl)
            {
                bcl = true;

                CustomGridLookUpEdit editor = sender as CustomGridLookUpEdit;
                editor.Text = bdt;
            }
        }

        /// <summary>
        /// Any key typed in the lookup arms bcl, so the Closed handler processes the result.
        /// </summary>
        private void ItemLookUp_KeyPress(object sender, KeyPressEventArgs e)
        {
            bcl = true;
        }

        private void ItemLookUp_Popup(object sender, EventArgs e)
        {
            bcl = true;
        }

        /// <summary>
        /// Handles a value typed into the lookup that is not in its list. A non-empty edit value
        /// goes through SelectItem. Otherwise, search text in btg that bya resolves clears bcl, so
        /// the Closed handler skips it. Marking the event handled keeps the editor from treating
        /// the text as a new value itself, and bcm is cleared so Validating does not repeat the
        /// work.
        /// </summary>
        private void ItemLookUp_ProcessNewValue(object sender, ProcessNewValueEventArgs e)
        {
            CustomGridLookUpEdit editor = sender as CustomGridLookUpEdit;
            string itemCode = "";
            try
            {
                itemCode = editor.EditValue.ToString();
            }
            catch
            {
            }

            if (!string.IsNullOrEmpty(itemCode))
            {
                SelectItem(itemCode);
                SendKeys.Send(bv.axad(64415));
            }
            else
            {
                if (!string.IsNullOrEmpty(btg.SearchText))
                {
                    if (!string.IsNullOrEmpty(bya(btg.SearchText)))
                    {
                        bcl = false;
                    }
                }
            }

            bcm = false;

            e.Handled = true;
        }

        /// <summary>
        /// With online inventory enabled, bbq reloads inventory data each time before the list
        /// opens.
        /// </summary>
        private void ItemLookUp_QueryPopUp(object sender, CancelEventArgs e)
        {
            if (FrmMain.pbIsOnlineInv)
            {
                bbq.GetInventorySIx(bgv.Inventory);
            }
        }

        private void ItemLookUp_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Applies a typed order quantity to line bct. The quantity may set deliverQty, displayQty
        /// and isDeliverInum depending on bcw, and recomputes totalPrice when a price exists. Under
        /// set pricing it replaces the discount with the promotion amount. For SF and F lines
        /// without a balance, it derives balanceQty through bgq's conversion value. A zero or
        /// unparsable quantity instead zeroes orderQty and totalPrice.
        /// </summary>
        private void OrderQty_Validated(object sender, EventArgs e)
        {
            bool valid = true;
            double qty = 0;
            double balanceQty = 0;
            double convValue = 0;
            double price = 0;
            double setAmount = 0;

            if ((bbu || bbt) && bby)
            {
                string text = "";
                try
                {
                    text = bmg.EditingValue.ToString();
                }
                catch
                {
                }
                // When the editor holds no value, the cell's display text in column bmk is parsed
                // instead.
                if (string.IsNullOrEmpty(text))
                {
                    text = bmg.GetFocusedRowCellDisplayText(bmk).ToString();
                }

                int id = bct;
                try
                {
                    double.TryParse(text, out qty);
                }
                catch
                {
                    valid = false;
                }

                try
                {
                    price = (double)bbg[id].Row["unitPrice"];
                }
                catch
                {
                }

                try
                {
                    balanceQty = (double)bbg[id].Row["balanceQty"];
                }
                catch
                {
                }

                if (valid && qty != 0)
                {
                    if (id != -1)
                    {
                        bbg[id].Row["orderQty"] = qty;
                        if (bcw == 1)
                        {
                            bbg[id].Row["deliverQty"] = qty;
                        }
                        else if (bcw == 2)
                        {
                            bool isDeliverInum = false;
                            try
                            {
                                isDeliverInum = (bool)bbg[id].Row["isDeliverInum"];
                            }
                            catch
                            {
                            }

                            // With bcw 2, a newly added row always takes the quantity and is
                            // flagged isDeliverInum. An existing row follows the quantity only if
                            // it already carries that flag.
                            if (bbg[id].Row.RowState == System.Data.DataRowState.Added)
                            {
                                bbg[id].Row["deliverQty"] = qty;
                                bbg[id].Row["displayQty"] = qty;
                                bbg[id].Row["isDeliverInum"] = true;
                            }
                            else if (isDeliverInum)
                            {
                                bbg[id].Row["deliverQty"] = qty;
                                bbg[id].Row["displayQty"] = qty;
                            }
                        }

                        if (price != 0)
                        {
                            bbg[id].Row["totalPrice"] = Convert.ToDouble(Math.Round(Convert.ToDecimal(qty * price), FrmMain.piDecimal, FrmMain.pMRound));
                            // Under set pricing the line's discount is replaced by the set amount
                            // from GetPromotion, and the percent is cleared so only the amount applies.
                            if (bea == bec)
                            {
                                setAmount = GetPromotion(bbg[id].Row["itemId"].ToString(), bgr[BindingContext[bgr].Position]["setItem"].ToString(), qty);

                                bbg[id].Row["discPercent"] = 0;
                                bbg[id].Row["disAmt"] = setAmount;
                            }
                        }

                        // Worked case with convUnitValue 12: for qty 2 in the item's own unit,
                        // balanceQty becomes 24. In another unit it becomes 2 / 12 = 0.16667,
                        // rounded to five places. A conversion value of 0 leaves balanceQty
                        // unchanged.
                        if ((bbg[id].Row["itemType"].ToString().Trim() == "SF" || bbg[id].Row["itemType"].ToString().Trim() == "F") && balanceQty == 0)
                        {
                            int index = bgq.Find(bbg[id].Row["itemId"].ToString());
                            if (index != -1)
                            {
                                try
                                {
                                    convValue = (double)bgq[index]["convUnitValue"];
                                }
                                catch
                                {
                                }

                                if (convValue != 0)
                                {
                                    if (bbg[id]["unit"].ToString().Trim() == bgq[index]["unit"].ToString().Trim())
                                    {
                                        bbg[id].Row["balanceQty"] = Math.Round(qty * convValue, 5);
                                    }
                                    else
                                    {
                                        bbg[id].Row["balanceQty"] = Math.Round(qty / convValue, 5);
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    bbg[id].Row["orderQty"] = 0;
                    bbg[id].Row["totalPrice"] = 0;
                }

                // The row is committed and bye() called only when column bmk is not at visible
                // index 0.
                if (bmk.VisibleIndex != 0)
                {
                    bbg[id].EndEdit();

                    bye();
                }

                bby = false;
            }
        }

        /// <summary>
        /// The reverse of OrderQty_Validated. A balance typed while orderQty is still 0 sets
        /// orderQty, and possibly deliverQty and totalPrice, for SF and F lines. For other item
        /// types only balanceQty is stored. A non-zero orderQty or a zero balance leaves the row
        /// untouched.
        /// </summary>
        private void BalanceQty_Validated(object sender, EventArgs e)
        {
            bool valid = true;
            double qty = 0;
            double balanceQty = 0;
            double convValue = 0;
            double price = 0;

            if ((bbu || bbt) && bby)
            {
                string text = "";
                try
                {
                    text = bmg.EditingValue.ToString();
                }
                catch
                {
                }
                if (string.IsNullOrEmpty(text))
                {
                    text = bmg.GetFocusedRowCellDisplayText(bml).ToString();
                }

                int id = bct;
                try
                {
                    double.TryParse(text, out balanceQty);
                }
                catch
                {
                    valid = false;
                }

                try
                {
                    qty = (double)bbg[id].Row["orderQty"];
                }
                catch
                {
                }

                try
                {
                    price = (double)bbg[id].Row["unitPrice"];
                }
                catch
                {
                }

                if (valid && balanceQty != 0 && qty == 0 && id != -1)
                {
                    if (bbg[id].Row["itemType"].ToString().Trim() == "SF" || bbg[id].Row["itemType"].ToString().Trim() == "F")
                    {
                        int index = bgq.Find(bbg[id].Row["itemId"].ToString());
                        if (index != -1)
                        {
                            try
                            {
                                convValue = (double)bgq[index]["convUnitValue"];
                            }
                            catch
                            {
                            }

                            if (convValue != 0)
                            {
                                // With convUnitValue 12, a balance of 24 gives qty 2 in the item's
                                // own unit, or 288 in another unit. With a conversion value of 0,
                                // qty stays 0 and is still written to orderQty.
                                if (bbg[id]["unit"].ToString().Trim() == bgq[index]["unit"].ToString().Trim())
                                {
                                    qty = Math.Round(balanceQty / convValue, 5);
                                }
                                else
                                {
                                    qty = Math.Round(balanceQty * convValue, 5);
                                }
                            }

                            bbg[id].Row["orderQty"] = qty;
                            // deliverQty follows when bcw is 1, or when bcw is 2 and bbu is set.
                            if (bcw == 1 | (bcw == 2 & bbu))
                            {
                                bbg[id].Row["deliverQty"] = qty;
                            }

                            if (price != 0)
                            {
                                bbg[id].Row["totalPrice"] = Convert.ToDouble(Math.Round(Convert.ToDecimal(qty * price), FrmMain.piDecimal, FrmMain.pMRound));
                            }
                        }
                    }

                    bbg[id].Row["balanceQty"] = balanceQty;
                    bbg[id].EndEdit();

                    bye();
                }

                bby = false;
            }
        }

        /// <summary>
        /// Applies a typed unit price to the row at the binding position. A positive basePrice acts
        /// as a floor: typing 8 against a base of 10 shows the message and stores 10. A resulting
        /// price of 0 sets totalPrice to 0. The row is then committed, bum is set and bye() runs.
        /// </summary>
        private void UnitPrice_Validated(object sender, EventArgs e)
        {
            bool valid = true;
            double qty = 0;
            double price = 0;
            double basePrice = 0;

            if ((bbu || bbt) && bby)
            {
                string text = "";
                try
                {
                    text = bmg.EditingValue.ToString();
                }
                catch
                {
                }
                if (string.IsNullOrEmpty(text))
                {
                    text = bmg.GetFocusedRowCellDisplayText(bmm).ToString();
                }

                int id = this.BindingContext[bbg].Position;
                try
                {
                    double.TryParse(text, out price);
                }
                catch
                {
                    valid = false;
                }

                try
                {
                    qty = (double)bbg[id].Row["orderQty"];
                }
                catch
                {
                }

                try
                {
                    basePrice = (double)bbg[id].Row["basePrice"];
                }
                catch
                {
                }

                if (basePrice > 0 && basePrice > price)
                {
                    bbq.SendMessageBox(LorveNiaEnum.ErrorMessage.Invalid_UnitPrice);
                    price = basePrice;
                }

                if (valid && price != 0)
                {
                    if (id != -1)
                    {
                        bbg[id].Row["unitPrice"] = price;
                        if (qty != 0)
                        {
                            bbg[id].Row["totalPrice"] = Convert.ToDouble(Math.Round(Convert.ToDecimal(qty * price), FrmMain.piDecimal, FrmMain.pMRound));
                        }
                    }
                }
                else
                {
                    bbg[id].Row["totalPrice"] = 0;
                }
                bbg[id].EndEdit();

                bum = true;

                bye();

                bby = false;
            }
        }

        /// <summary>
        /// Reads the percent typed in column bmo of bmg, or its display text when empty, and hands
        /// it to the shared percent logic.
        /// </summary>
        private void DiscPercent_Validated(object sender, EventArgs e)
        {
            string text = "";
            try
            {
                text = bmg.EditingValue.ToString();
            }
            catch
            {
            }
            if (string.IsNullOrEmpty(text))
            {
                text = bmg.GetFocusedRowCellDisplayText(bmo).ToString();
            }
            ApplyDiscountPercent(text);
        }

        /// <summary>
        /// Same as DiscPercent_Validated but for column bnf of bnd; both update the row at bbg's
        /// binding position.
        /// </summary>
        private void SetDiscPercent_Validated(object sender, EventArgs e)
        {
            string text = "";
            try
            {
                text = bnd.EditingValue.ToString();
            }
            catch
            {
            }
            if (string.IsNullOrEmpty(text))
            {
                text = bnd.GetFocusedRowCellDisplayText(bnf).ToString();
            }
            ApplyDiscountPercent(text);
        }

        /// <summary>
        /// Stores the parsed percent on the row at the binding position, commits it and calls
        /// bye(); disAmt is not changed here. It runs only in edit mode (bbu or bbt) after
        /// BeginEdit has set bby. Unparsable text stores 0.
        /// </summary>
        private void ApplyDiscountPercent(string text)
        {
            bool valid = true;
            double percent = 0;

            if (bbu || bbt)
            {
                if (bby)
                {
                    int position = BindingContext[bbg].Position;
                    try
                    {
                        double.TryParse(text, out percent);
                    }
                    catch
                    {
                        valid = false;
                    }

                    if (valid)
                    {
                        bbg[position].Row["discPercent"] = percent;

                        bbg[position].EndEdit();

                        bye();
                    }

                    bby = false;
                }
            }
        }

        private void DiscAmt_Validated(object sender, EventArgs e)
        {
            string text = "";
            try
            {
                text = bmg.EditingValue.ToString();
            }
            catch
            {
            }
            if (string.IsNullOrEmpty(text))
            {
                text = bmg.GetFocusedRowCellDisplayText(bmp).ToString();
            }
            ApplyDiscountAmount(text);
        }

        private void SetDiscAmt_Validated(object sender, EventArgs e)
        {
            string text = "";
            try
            {
                text = bnd.EditingValue.ToString();
            }
            catch
            {
            }
            if (string.IsNullOrEmpty(text))
            {
                text = bnd.GetFocusedRowCellDisplayText(bng).ToString();
            }
            ApplyDiscountAmount(text);
        }

        /// <summary>
        /// Stores a typed discount amount on the row at the binding position. Unlike the percent
        /// path, it does not check bbu, bbt or bby. The percent is kept only if it still produces
        /// the same amount. For example, 10 percent of a 200 total gives 20, so typing 20 keeps 10
        /// percent, while typing 25 resets the percent to 0.
        /// </summary>
        private void ApplyDiscountAmount(string text)
        {
            bool valid = true;
            double amount = 0;
            double percent = 0;
            double total = 0;

            int position = BindingContext[bbg].Position;
            try
            {
                double.TryParse(text, out amount);
            }
            catch
            {
                valid = false;
            }

            if (valid)
            {
                try
                {
                    percent = (double)bbg[position].Row["discPercent"];
                }
                catch
                {
                }
                try
                {
                    total = (double)bbg[position].Row["totalPrice"];
                }
                catch
                {
                }

                if (Math.Round(percent / 100 * total, 2) != amount)
                {
                    bbg[position].Row["discPercent"] = 0;
                }

                bbg[position].Row["disAmt"] = amount;

                bbg[position].EndEdit();

                bye();
            }

            // bby is cleared here whether or not the amount was applied.
            bby = false;
        }
    }
}
