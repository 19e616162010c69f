/*
 * Handles edits to sales order lines in the ypu rows, and keeps each line's figures consistent
 * with one another. Item keys that are typed, picked or scanned are resolved to an item ID and
 * passed to insertProduct. The quantity, base quantity, price, discount and tax handlers rewrite
 * the current row, call EndEdit and then SumTotal. Most handlers run only when yqh or yqf is set
 * and the yqk flag is armed, and each clears yqk, so one arming gives one recalculation. The item
 * editor's handlers share yqx and yqy to decide which event inserts the value. The delivery-date
 * grid is loaded and saved through ypk and ypm.
 */
namespace LorveNia {
    using System;
    using System.ComponentModel;
    using System.Data;    
    using System.Globalization;
    using System.Windows.Forms;
    using global::DevExpress.Utils.Win;
    using global::DevExpress.XtraEditors.Controls;
    using global::DevExpress.XtraGrid.Views.Grid.ViewInfo;

    public partial class FrmSalesOrder : MDIForm
    {
        // Methods
        private void GetITemIDFromKeyInItm(string itemKey)
        {
            // Resolves a keyed-in or scanned value to an item and inserts it into row yrf of ypu.
            // Nothing happens when yrf is -1. If the value is found neither by RunLookupCode nor
            // through FrmMain.GetItemID or GetItemIDManyUnits, a message names it and the row is
            // left as it is.
            bool moveNextLine = false;
            bool notFound = true;
            if (this.yrf == -1)
            {
                return;
            }
            string itemID = itemKey;
            if (itemID.Length > 25)
            {
                // Keys longer than 25 characters are split as a composite scan: characters 2 to 15
                // are the key, the last 6 are a ddMMyy delivery date, and the description runs
                // from index 18 to 8 characters before the end. For a 40-character scan the key is
                // [2..15], the description is [18..31] and the date is [34..39].
                itemKey = itemID.Substring(2, 14);
                string deliverDate = itemID.Substring(itemID.Length - 6, 6);
                string description = itemID.Substring(18, itemID.Length - 26);
                DateTime deliverDateValue;
                if (!DateTime.TryParseExact(deliverDate, "ddMMyy", new CultureInfo(bv.axad(5042), true), DateTimeStyles.None, out deliverDateValue))
                {
                    System.Windows.Forms.MessageBox.Show(FrmMain.GetWord(bv.axad(59137)) + "\r\n" + itemID + bv.axad(5791), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    return;
                }
                // DataView.Find searches the current sort column, so Sort is switched to
                // TransactionID for the lookup and the previous sort is put back afterwards. The
                // row filter is cleared so that every row can be searched.
                this.yxq.RowFilter = "";
                string sort = this.yxq.Sort;
                this.yxq.Sort = "TransactionID";
                int index = this.yxq.Find(itemKey);
                // When the 14-character key matches a TransactionID, that row's ItemID is used
                // instead. Otherwise the key itself is taken as the item ID.
                if (index != -1)
                {
                    itemKey = this.yxq[index]["ItemID"].ToString();
                }
                this.yxq.Sort = sort;
                this.ypu[this.yrf]["ItemID"] = itemKey;
                this.ypu[this.yrf]["Description"] = description;
                // The date was checked above: last 6 characters that do not match ddMMyy exactly
                // stop the entry before the line is changed.
                this.ypu[this.yrf]["DeliverDate"] = deliverDateValue;
                this.ypu[this.yrf].EndEdit();
                // From here on the resolved key is looked up, not the full scan string.
                itemID = itemKey;
                // Only composite scans can move to a new line, and only when
                // FrmMain.pbIsPOSNextLine is set.
                if (FrmMain.pbIsPOSNextLine)
                {
                    moveNextLine = true;
                }
            }
            ItemSetDetail detail = new ItemSetDetail();
            // An empty key returns silently, without a message and without the focus change at the
            // end.
            if (string.IsNullOrEmpty(itemID))
            {
                return;
            }
            // An empty result from RunLookupCode means the key is not a known item. FrmMain.GetItemID is
            // tried first, and GetItemIDManyUnits only when that returns empty.
            if (string.IsNullOrEmpty(this.RunLookupCode(itemID)))
            {
                // An ID returned by GetItemID must itself pass RunLookupCode. If it fails,
                // notFound stays true, so the message shows the translated ID, not the text the
                // user typed.
                itemKey = FrmMain.GetItemID(itemID);
                if (!string.IsNullOrEmpty(itemKey))
                {
                    itemID = itemKey;
                    if (!string.IsNullOrEmpty(this.RunLookupCode(itemID)))
                    {
                        notFound = false;
                    }
                }
                else
                {
                    // GetItemIDManyUnits is tried only when GetItemID returned empty. Its ItemID
                    // must also pass RunLookupCode before it counts as found.
                    detail = FrmMain.GetItemIDManyUnits(itemID);
                    if (!string.IsNullOrEmpty(detail.ItemID))
                    {
                        itemID = detail.ItemID;
                        if (!string.IsNullOrEmpty(this.RunLookupCode(itemID)))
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
                // By this point itemID may already hold the ID from one of the fallback lookups
                // instead of the original key.
                System.Windows.Forms.MessageBox.Show(FrmMain.GetWord(bv.axad(59137)) + "\r\n" + itemID + bv.axad(5791), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
            else
            {
                this.insertProduct(itemID);
                // detail.ItemID is set only when the many-units lookup matched. This runs after
                // insertProduct so the unit found by that lookup replaces whatever insertProduct put in UnitOfMeasure.
                if (!string.IsNullOrEmpty(detail.ItemID))
                {
                    this.ypu[this.yrf]["UnitOfMeasure"] = detail.UnitOfMeasure;
                    this.ypu[this.yrf].EndEdit();
                }
            }
            if (moveNextLine)
            {
                // The scanned line is committed before a new row is added. The focus then moves to
                // column yyc on the row below, so the next scan goes to the new line.
                this.yyb.UpdateCurrentRow();
                this.BindingContext[this.ypu].AddNew();
                this.BindingContext[this.ypu].EndCurrentEdit();
                this.yya.RefreshDataSource();
                this.yyb.FocusedColumn = this.yyc;
                this.yyb.FocusedRowHandle = this.yyb.FocusedRowHandle + 1;
                this.yya.Focus();
            }
            // Every path that gets past the early returns ends with focus on yyb, found or not.
            this.yyb.Focus();
        }

        private void txtItemID_EditValueChanged(object sender, EventArgs e)
        {
            // EditRecord is called only when yqx is set and neither yqh nor yqf is set yet.
            if (this.yqx && !this.yqh && !this.yqf)
            {
                this.EditRecord();
            }
            if (!this.yqx)
            {
                return;
            }
            // Clearing yqy makes the Validating handler that follows return early, so the same
            // value is not inserted twice.
            this.yqy = false;
            CustomGridLookUpEdit edit = sender as CustomGridLookUpEdit;
            string editorvalue = "";
            try
            {
                // A null EditValue throws on ToString and is swallowed, so insertProduct is then
                // called with an empty string.
                editorvalue = edit.EditValue.ToString();
            }
            catch
            {
            }
            // The editor value is committed to the row before insertProduct fills the other columns from it.
            this.yyb.PostEditor();
            // The editor value is posted and the row updated before insertProduct reads it.
            this.yyb.CloseEditor();
            this.yyb.UpdateCurrentRow();
            this.insertProduct(editorvalue);
            // Two queued Tab keystrokes move the focus two cells past the item column.
            SendKeys.Send("{Tab}");
            SendKeys.Send("{Tab}");
            // yqx is cleared so that later value changes are ignored until the popup opens or
            // closes again.
            this.yqx = false;
        }

        private void txtItemID_GotFocus(object sender, EventArgs e)
        {
            // yqy is armed on each focus, so Validating can insert at most once per visit unless
            // EditValueChanged or ProcessNewValue disarms it first.
            this.yqy = true;
        }

        private void txtItemID_Validating(object sender, CancelEventArgs e)
        {
            // Unlike EditValueChanged, this path sends one Tab, and it calls EditRecord after
            // insertProduct rather than before. An empty editor value only clears yqy.
            if (!this.yqy)
            {
                return;
            }
            CustomGridLookUpEdit edit = sender as CustomGridLookUpEdit;
            string editorvalue = "";
            try
            {
                editorvalue = edit.EditValue.ToString();
            }
            catch
            {
            }
            if (!string.IsNullOrEmpty(editorvalue))
            {
                this.yyb.PostEditor();
                this.yyb.CloseEditor();
                this.yyb.UpdateCurrentRow();
                this.insertProduct(editorvalue);
                SendKeys.Send("{Tab}");
                if (!this.yqh && !this.yqf)
                {
                    this.EditRecord();
                }
            }
            this.yqy = false;
        }

        private void txtItemID_CloseUp(object sender, CloseUpEventArgs e)
        {
            // The popup's size is stored in yqz and yra before the yqx check, so it is recorded on
            // every close.
            Control popupWindow = (sender as IPopupControl).PopupWindow;
            if (popupWindow != null)
            {
                this.yqz = popupWindow.Size.Height;
                this.yra = popupWindow.Size.Width;
            }
            // Popup sets yqx to true, so the rest of this handler runs only when yqx was cleared
            // while the list was open, for example by EditValueChanged or ProcessNewValue. It then
            // re-arms yqx and puts the text from yrs back into the editor.
            if (this.yqx)
            {
                return;
            }
            this.yqx = true;
            CustomGridLookUpEdit edit = sender as CustomGridLookUpEdit;
            edit.Text = this.yrs;
        }

        private void txtItemID_Popup(object sender, EventArgs e)
        {
            this.yqx = true;
        }

        private void txtItemID_ProcessNewValue(object sender, ProcessNewValueEventArgs e)
        {
            // A non-empty value goes through the full key resolution, including composite scans.
            // With no value, yqx is cleared only when the search text is a known lookup code. yqy
            // is cleared and the event is marked handled in every case.
            CustomGridLookUpEdit edit = sender as CustomGridLookUpEdit;
            string editorvalue = "";
            try
            {
                editorvalue = edit.EditValue.ToString();
            }
            catch
            {
            }
            if (!string.IsNullOrEmpty(editorvalue))
            {
                this.GetITemIDFromKeyInItm(editorvalue);
                SendKeys.Send("{Tab}");
            }
            else if (!string.IsNullOrEmpty(this.zdp.SearchText) && !string.IsNullOrEmpty(this.RunLookupCode(this.zdp.SearchText)))
            {
                this.yqx = false;
            }
            this.yqy = false;
            e.Handled = true;
        }        

        private void txtItemID_QueryPopUp(object sender, CancelEventArgs e)
        {
            // Calls yqe.GetInventorySIx with ytx.Inventory before each popup opens, and only when
            // FrmMain.pbIsOnlineInv is set.
            if (FrmMain.pbIsOnlineInv)
            {
                this.yqe.GetInventorySIx(this.ytx.Inventory);
            }
        }

        private void txtAmount_TextChanged(object sender, EventArgs e)
        {
        }

        private void txtQuantity_EditValueChanged(object sender, EventArgs e)
        {
            // Recalculates the line in row yrf after its quantity changes. A text that fails
            // TryParse leaves quantity at 0. With a zero quantity, the else branch sets
            // QuantityBase and Amount to 0.
            bool isValid = true;
            double quantity = 0d;
            double currentBaseQuantity = 0d;
            double quantityEqual = 0d;
            double unitPrice = 0d;
            double discount = 0d;
            // Runs only when yqh or yqf is set and yqk is armed. yqk is cleared at the end, so a
            // single arming gives a single recalculation.
            if (!this.yqh && !this.yqf || !this.yqk)
            {
                return;
            }
            string text1 = "";
            try
            {
                text1 = this.yyb.EditingValue.ToString();
            }
            catch
            {
            }
            // When EditingValue is null or empty, the focused cell's display text in column yyf is
            // used instead.
            if (string.IsNullOrEmpty(text1))
            {
                text1 = this.yyb.GetFocusedRowCellDisplayText(this.yyf).ToString();
            }
            int position = this.yrf;
            try
            {
                double.TryParse(text1, out quantity);
            }
            catch
            {
                isValid = false;
            }
            try
            {
                unitPrice = (double)this.ypu[position].Row["UnitPrice"];
            }
            catch
            {
            }
            try
            {
                currentBaseQuantity = (double)this.ypu[position].Row["CurrentbaseQuantity"];
            }
            catch
            {
            }
            if (isValid && quantity != 0d)
            {
                if (position != -1)
                {
                    this.ypu[position].Row["QuantityBase"] = quantity;
                    if (unitPrice != 0d)
                    {
                        // Amount is rounded as a decimal to FrmMain.piDecimal places with
                        // FrmMain.pMRound. For example, quantity 3 at price 1.255 gives 3.765,
                        // which becomes 3.77 with MidpointRounding.AwayFromZero or 3.76 with
                        // ToEven.
                        this.ypu[position].Row["Amount"] = Convert.ToDouble(Math.Round(Convert.ToDecimal(quantity * unitPrice), FrmMain.piDecimal, FrmMain.pMRound));
                        // When yrz equals ysb, CalculateBenefit takes the item, a value from the
                        // current ytt header row and the quantity. DiscPercent is then reset to 0,
                        // and the result goes into the same column that SetDiscAmount writes.
                        if (this.yrz == this.ysb)
                        {
                            discount = this.CalculateBenefit(this.ypu[position].Row["ItemID"].ToString(), this.ytt[this.BindingContext[this.ytt].Position][bv.axad(18157)].ToString(), quantity);
                            this.ypu[position].Row["DiscPercent"] = 0;
                            this.ypu[position].Row[bv.axad(16555)] = discount;
                        }
                    }
                    string transactionType = this.ypu[position].Row["TransactionType"].ToString().Trim();
                    // The base quantity is derived only for these two transaction types, and only
                    // while CurrentbaseQuantity is still 0, so a base quantity that is already set
                    // is never overwritten here.
                    if ((transactionType == "ItemF" || transactionType == bv.axad(33145)) && currentBaseQuantity == 0d)
                    {
                        int index = this.yts.Find(this.ypu[position].Row["ItemID"].ToString());
                        if (index != -1)
                        {
                            try
                            {
                                quantityEqual = (double)this.yts[index]["QuantityEqual"];
                            }
                            catch
                            {
                            }
                            if (quantityEqual != 0d)
                            {
                                // With the same unit as the yts row, the quantity is multiplied by
                                // QuantityEqual; otherwise it is divided, to 5 places. With
                                // QuantityEqual 12, a quantity of 2 gives 24 in the same unit, and
                                // a quantity of 24 gives 2 in another unit.
                                if (this.ypu[position]["UnitOfMeasure"].ToString().Trim() == this.yts[index]["UnitOfMeasure"].ToString().Trim())
                                {
                                    this.ypu[position].Row["CurrentbaseQuantity"] = Math.Round(quantity * quantityEqual, 5);
                                }
                                else
                                {
                                    this.ypu[position].Row["CurrentbaseQuantity"] = Math.Round(quantity / quantityEqual, 5);
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                this.ypu[position].Row["QuantityBase"] = 0;
                this.ypu[position].Row["Amount"] = 0;
            }
            // The row is committed and totals are summed only when column yyf is not at visible
            // index 0.
            if (this.yyf.VisibleIndex != 0)
            {
                this.ypu[position].EndEdit();
                this.SumTotal();
            }
            this.yqk = false;
        }

        private void txtCurrentBaseQuantity_EditValueChanged(object sender, EventArgs e)
        {
            // Works the other way from the quantity handler: it fills QuantityBase from a non-zero
            // base quantity, and only while QuantityBase is still 0. With QuantityEqual 12, a base
            // of 24 gives 2 in the same unit, or 288 in another unit.
            bool isValid = true;
            double quantity = 0d;
            double baseQuantity = 0d;
            double quantityEqual = 0d;
            double unitPrice = 0d;
            if (!this.yqh && !this.yqf || !this.yqk)
            {
                return;
            }
            string text1 = "";
            try
            {
                text1 = this.yyb.EditingValue.ToString();
            }
            catch
            {
            }
            if (string.IsNullOrEmpty(text1))
            {
                text1 = this.yyb.GetFocusedRowCellDisplayText(this.yyg).ToString();
            }
            int position = this.yrf;
            try
            {
                double.TryParse(text1, out baseQuantity);
            }
            catch
            {
                isValid = false;
            }
            try
            {
                quantity = (double)this.ypu[position].Row["QuantityBase"];
            }
            catch
            {
            }
            try
            {
                unitPrice = (double)this.ypu[position].Row["UnitPrice"];
            }
            catch
            {
            }
            // Nothing is written, and totals are not summed, when the parsed base quantity is 0,
            // the line already has a quantity, or no row is current.
            if (isValid && baseQuantity != 0d && quantity == 0d && position != -1)
            {
                string transactionType = this.ypu[position].Row["TransactionType"].ToString().Trim();
                if (transactionType == "ItemF" || transactionType == bv.axad(33145))
                {
                    int index = this.yts.Find(this.ypu[position].Row["ItemID"].ToString());
                    if (index != -1)
                    {
                        try
                        {
                            quantityEqual = (double)this.yts[index]["QuantityEqual"];
                        }
                        catch
                        {
                        }
                        if (quantityEqual != 0d)
                        {
                            if (this.ypu[position]["UnitOfMeasure"].ToString().Trim() == this.yts[index]["UnitOfMeasure"].ToString().Trim())
                            {
                                quantity = Math.Round(baseQuantity / quantityEqual, 5);
                            }
                            else
                            {
                                quantity = Math.Round(baseQuantity * quantityEqual, 5);
                            }
                        }
                        // If QuantityEqual is missing or 0, quantity stays 0, and 0 is written to
                        // QuantityBase.
                        this.ypu[position].Row["QuantityBase"] = quantity;
                        if (unitPrice != 0d)
                        {
                            this.ypu[position].Row["Amount"] = Convert.ToDouble(Math.Round(Convert.ToDecimal(quantity * unitPrice), FrmMain.piDecimal, FrmMain.pMRound));
                        }
                    }
                }
                // The typed base quantity is stored for every transaction type that reaches this
                // point, whether or not a conversion ran.
                this.ypu[position].Row["CurrentbaseQuantity"] = baseQuantity;
                this.ypu[position].EndEdit();
                this.SumTotal();
            }
            this.yqk = false;
        }

        private void txtUnitPrice_EditValueChanged(object sender, EventArgs e)
        {
            // Uses the BindingContext position of ypu, not yrf, to find the row.
            bool isValid = true;
            double quantity = 0d;
            double unitPrice = 0d;
            double unitCost = 0d;
            if (!this.yqh && !this.yqf || !this.yqk)
            {
                return;
            }
            string text1 = "";
            try
            {
                text1 = this.yyb.EditingValue.ToString();
            }
            catch
            {
            }
            if (string.IsNullOrEmpty(text1))
            {
                text1 = this.yyb.GetFocusedRowCellDisplayText(this.yyh).ToString();
            }
            int position = this.BindingContext[this.ypu].Position;
            try
            {
                double.TryParse(text1, out unitPrice);
            }
            catch
            {
                isValid = false;
            }
            try
            {
                quantity = (double)this.ypu[position].Row["QuantityBase"];
            }
            catch
            {
            }
            try
            {
                unitCost = (double)this.ypu[position].Row["UnitCost"];
            }
            catch
            {
            }
            // A price below a positive UnitCost is raised to the cost after the Invalid_UnitPrice
            // message. Because this runs before the zero check, a typed 0 with a cost of 5 becomes
            // a price of 5 and an Amount, not a zero Amount.
            if ((unitCost > 0) && (unitCost > unitPrice))
            {
                this.yqe.SendMessageBox(LorveNiaEnum.ErrorMessage.Invalid_UnitPrice);
                unitPrice = unitCost;
            }
            if (isValid && unitPrice != 0d)
            {
                if (position != -1)
                {
                    this.ypu[position].Row["UnitPrice"] = unitPrice;
                    if (quantity != 0d)
                    {
                        this.ypu[position].Row["Amount"] = Convert.ToDouble(Math.Round(Convert.ToDecimal(quantity * unitPrice), FrmMain.piDecimal, FrmMain.pMRound));
                    }
                }
            }
            else
            {
                // With no valid non-zero price, Amount is set to 0 and UnitPrice keeps its old
                // value.
                this.ypu[position].Row["Amount"] = 0;
            }
            this.ypu[position].EndEdit();
            this.SumTotal();
            this.yqk = false;
        }

        private void txtDiscPercent_EditValueChanged(object sender, EventArgs e)
        {
            // Both this handler and the detail one send their text to SetDiscPercent. This one
            // reads from yyb column yyj, the other from yyx column yyz.
            string text1 = "";
            try
            {
                text1 = this.yyb.EditingValue.ToString();
            }
            catch
            {
            }
            if (string.IsNullOrEmpty(text1))
            {
                text1 = this.yyb.GetFocusedRowCellDisplayText(this.yyj).ToString();
            }
            this.SetDiscPercent(text1);
        }

        private void txtDetailDiscPercent_EditValueChanged(object sender, EventArgs e)
        {
            string text1 = "";
            try
            {
                text1 = this.yyx.EditingValue.ToString();
            }
            catch
            {
            }
            if (string.IsNullOrEmpty(text1))
            {
                text1 = this.yyx.GetFocusedRowCellDisplayText(this.yyz).ToString();
            }
            this.SetDiscPercent(text1);
        }

        private void SetDiscPercent(string value)
        {
            // The edit from either grid is written to the row at the BindingContext position of
            // ypu. Text that is not a number leaves the row unchanged, but yqk is still cleared.
            bool isValid = true;
            double discPercent = 0d;
            if (!this.yqh && !this.yqf)
            {
                return;
            }
            if (!this.yqk)
            {
                return;
            }
            int position = this.BindingContext[this.ypu].Position;
            try
            {
                isValid = double.TryParse(value, out discPercent);
            }
            catch
            {
                isValid = false;
            }
            if (isValid)
            {
                this.ypu[position].Row["DiscPercent"] = discPercent;
                this.ypu[position].EndEdit();
                this.SumTotal();
            }
            this.yqk = false;
        }

        private void txtDiscAmt_EditValueChanged(object sender, EventArgs e)
        {
            string text1 = "";
            try
            {
                text1 = this.yyb.EditingValue.ToString();
            }
            catch
            {
            }
            if (string.IsNullOrEmpty(text1))
            {
                text1 = this.yyb.GetFocusedRowCellDisplayText(this.yyk).ToString();
            }
            this.SetDiscAmount(text1);
        }

        private void txtDetailDiscAmt_EditValueChanged(object sender, EventArgs e)
        {
            string text1 = "";
            try
            {
                text1 = this.yyx.EditingValue.ToString();
            }
            catch
            {
            }
            if (string.IsNullOrEmpty(text1))
            {
                text1 = this.yyx.GetFocusedRowCellDisplayText(this.yza).ToString();
            }
            this.SetDiscAmount(text1);
        }

        private void SetDiscAmount(string value)
        {
            // Unlike the percent and tax setters, this one does not check yqh, yqf or yqk, though
            // it clears yqk at the end. The row is taken from the BindingContext position of ypu.
            bool isValid = true;
            double amount = 0d;
            double discAmount = 0d;
            double discPercent = 0d;
            int position = this.BindingContext[this.ypu].Position;
            try
            {
                isValid = double.TryParse(value, out discAmount);
            }
            catch
            {
                isValid = false;
            }
            if (isValid)
            {
                try
                {
                    discPercent = (double)this.ypu[position].Row["DiscPercent"];
                }
                catch
                {
                }
                try
                {
                    amount = (double)this.ypu[position].Row["Amount"];
                }
                catch
                {
                }
                // An amount that differs from the current percent applied to Amount, rounded to 2
                // places, clears DiscPercent. With 10% of 250, typing 25 keeps 10%, while typing
                // 20 sets DiscPercent to 0 and keeps 20 as the discount.
                if (Math.Round(discPercent / 100d * amount, 2) != discAmount)
                {
                    this.ypu[position].Row["DiscPercent"] = 0;
                }
                this.ypu[position].Row[bv.axad(16555)] = discAmount;
                this.ypu[position].EndEdit();
                this.SumTotal();
            }
            this.yqk = false;
        }

        private void txtTax_EditValueChanged(object sender, EventArgs e)
        {
            string text1 = "";
            try
            {
                text1 = this.yyb.EditingValue.ToString();
            }
            catch
            {
            }
            if (string.IsNullOrEmpty(text1))
            {
                text1 = this.yyb.GetFocusedRowCellDisplayText(this.yyp).ToString();
            }
            this.SetTaxAmount(text1);
        }

        private void txtDetailTax_EditValueChanged(object sender, EventArgs e)
        {
            string text1 = "";
            try
            {
                text1 = this.yyx.EditingValue.ToString();
            }
            catch
            {
            }
            if (string.IsNullOrEmpty(text1))
            {
                text1 = this.yyx.GetFocusedRowCellDisplayText(this.yzf).ToString();
            }
            this.SetTaxAmount(text1);
        }

        private void SetTaxAmount(string value)
        {
            // TaxAmt is written directly as typed, not worked out from a rate, and then SumTotal
            // is called. It uses the same gates and yqk clearing as SetDiscPercent.
            bool isValid = true;
            double taxAmount = 0d;
            if (!this.yqh && !this.yqf)
            {
                return;
            }
            if (!this.yqk)
            {
                return;
            }
            int position = this.BindingContext[this.ypu].Position;
            try
            {
                isValid = double.TryParse(value, out taxAmount);
            }
            catch
            {
                isValid = false;
            }
            if (isValid)
            {
                this.ypu[position].Row["TaxAmt"] = taxAmount;
                this.ypu[position].EndEdit();
                this.SumTotal();
            }
            this.yqk = false;
        }

        private void btnViewItem_Click(object sender, EventArgs e)
        {
            // If the current row cannot be read, transactionType stays empty and the item tab path
            // is taken.
            string transactionType = "";
            try
            {
                transactionType = this.ypu[this.BindingContext[this.ypu].Position]["TransactionType"].ToString().Trim();
            }
            catch
            {
            }
            // One transaction type opens ShowInventoryCS instead of the item tab, whether or not inventory is
            // enabled.
            if (transactionType == bv.axad(33090))
            {
                this.ShowInventoryCS();
                return;
            }
            if (!FrmMain.pbIsInventory)
            {
                return;
            }
            // Switches yti to tab 2 and selects the current line's item in yvx. yvx is loaded
            // through zip the first time it is found empty, and Find returns -1 when the item is
            // not there.
            this.yti.SelectedIndex = 2;
            string itemID = "";
            if (this.BindingContext[this.ypu].Position != -1)
            {
                itemID = this.ypu[this.BindingContext[this.ypu].Position]["ItemID"].ToString().Trim();
            }
            if (this.yvx.Count == 0)
            {
                this.zip();
            }
            this.BindingContext[this.yvx].Position = this.yvx.Find(itemID);
        }

        private void btnRefreshDeliveryDate_Click(object sender, EventArgs e)
        {
            this.LoadDeliveryDates();
            // After reloading, the status bar shows the number of rows in zbo, formatted with
            // FrmMain.pszNumberF.
            FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + bv.axad(4589) + this.zbo.Count.ToString(FrmMain.pszNumberF);
        }

        private void LoadDeliveryDates()
        {
            // The grid is unbound while ypw is cleared and reloaded, and is bound to zbo again
            // afterwards, even if the query throws. yqg is reset so that later edits mark the form
            // as edited again.
            this.zba.DataSource = null;
            this.yqg = false;
            this.ypw.Clear();
            // ToShortDateString followed by Parse drops the time of day. The parameter keyed by
            // bv.axad(18471) receives dtpEnd's date, and the one keyed by bv.axad(841522) receives
            // dtpStart's date plus one day, at midnight.
            DateTime dateTo = DateTime.Parse(this.dtpStart.Value.ToShortDateString());
            dateTo = dateTo.AddDays(1d);
            this.ypk.Parameters[bv.axad(18471)].Value = DateTime.Parse(this.dtpEnd.Value.ToShortDateString());
            this.ypk.Parameters[bv.axad(841522)].Value = dateTo;
            // The shared connection is opened if it is closed, and is left open after the load.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            try
            {
                this.ypw.Load(this.ypk.ExecuteReader());
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
            this.zba.DataSource = this.zbo;
        }

        private void SaveDeliveryDates()
        {
            // The focus change and the commits come before filtering, so that a cell still being
            // edited reaches the DataView and counts as modified.
            this.btnSearchRange2.Focus();
            this.zbb.CloseEditor();
            this.zbb.UpdateCurrentRow();
            this.BindingContext[this.zbo].EndCurrentEdit();
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            // With ModifiedCurrent set, the loop sees only changed rows. Each row runs ypm with
            // its DeliverDate and its bv.axad(36886) column, and a failing row shows its error
            // without stopping the loop.
            this.zbo.RowStateFilter = DataViewRowState.ModifiedCurrent;
            for (int i = 0; i < this.zbo.Count; i++)
            {
                this.ypm.Parameters["DeliverDate"].Value = this.zbo[i]["DeliverDate"];
                this.ypm.Parameters[bv.axad(36886)].Value = this.zbo[i][bv.axad(36886)];
                try
                {
                    this.ypm.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
            }
            // The filter is restored and AcceptChanges marks every row unchanged, so the next save
            // starts from no modified rows. yqg is reset and the toolbar refreshed through ypr.
            this.zbo.RowStateFilter = DataViewRowState.CurrentRows;
            FrmMain.ConnectionStd.Close();
            this.zbo.Table.AcceptChanges();
            this.yqg = false;
            this.RefreshToolbar(this.ypr);
        }

        private void grdDeliveryDate_EditValueChanged(object sender, EventArgs e)
        {
            // MarkEdited runs only while yqg is false. Loading and saving both reset it to false.
            if (!this.yqg)
            {
                this.MarkEdited();
            }
        }

        private void grdDeliveryDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A keystroke in the grid marks the form edited in the same way as a value change.
            if (!this.yqg)
            {
                this.MarkEdited();
            }
        }

        private void EventOpenLinkToOrderH(object sender, EventArgs e)
        {
            // The hit test uses the mouse position relative to the sender. When no data row is
            // under it, nothing changes. Otherwise the order's position in ytt is found by
            // OrderID.
            GridHitInfo info1 = this.zca.CalcHitInfo((sender as Control).PointToClient(Control.MousePosition));
            DataRow row1 = this.zca.GetDataRow(info1.RowHandle);
            if (row1 == null)
            {
                return;
            }
            int num1 = FrmMain.GetRecordPosition(this.ytt, "OrderID", row1["OrderID"].ToString());
            if (num1 != -1)
            {
                this.BindingContext[this.ytt].Position = num1;
                this.zdb.Select();
            }
            // Tab 0 is shown even when the order is not in ytt, and in that case the current
            // position is left as it is.
            this.yti.SelectedIndex = 0;
        }

        private void EventOpenLinkToOrderO(object sender, EventArgs e)
        {
            // Works like EventOpenLinkToOrderH, but for rows of zaj.
            GridHitInfo info1 = this.zaj.CalcHitInfo((sender as Control).PointToClient(Control.MousePosition));
            DataRow row1 = this.zaj.GetDataRow(info1.RowHandle);
            if (row1 == null)
            {
                return;
            }
            int num1 = FrmMain.GetRecordPosition(this.ytt, "OrderID", row1["OrderID"].ToString());
            if (num1 != -1)
            {
                this.BindingContext[this.ytt].Position = num1;
                this.zdb.Select();
            }
            this.yti.SelectedIndex = 0;
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // dofetch runs before TakeOrderStatus.
            this.dofetch();
            this.TakeOrderStatus();
        }
    }
}
