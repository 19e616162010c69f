/*
 * Handles cell edits on the purchase detail grid. Each handler reads the typed value from the
 * editor, falling back to the focused cell's display text when that is empty, parses it and writes
 * derived columns into the tlc row before ending the edit and calling CalculateTotals. The flag
 * tlk gates most handlers, and each one that checks it also clears it on exit, so work is done
 * only after tlk has been set again. Quantity, base quantity and unit price keep quantity,
 * qty2Baseunit and amount consistent, converting through the inventory's baseunit_rate for
 * NONTRACKING items. Discount and delivery edits arrive from two grid sources that funnel into
 * shared Apply methods.
 */
namespace LorveNia
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public partial class FrmPeriodBFPurchase : MDIForm
    {
        /// <summary>
        /// When the lookup holds a value, that value is searched and an Enter key is sent. With no
        /// value, tlz is cleared only if the search text resolves to a product description. A null
        /// sender or edit value is swallowed and treated as empty. tma is cleared and the event
        /// marked handled on every path.
        /// </summary>
        private void OnInventoryLookUpProcessNewValue(object sender, DevExpress.XtraEditors.Controls.ProcessNewValueEventArgs e)
        {
            CustomGridLookUpEdit edit = sender as CustomGridLookUpEdit;
            string value = "";
            try
            {
                value = edit.EditValue.ToString();
            }
            catch
            {
            }
            if (string.IsNullOrEmpty(value))
            {
                if (!string.IsNullOrEmpty(this.tuf.SearchText) && !string.IsNullOrEmpty(this.FindProductDescription(this.tuf.SearchText)))
                {
                    this.tlz = false;
                }
            }
            else
            {
                this.SearchItem(value);
                SendKeys.Send("{ENTER}");
            }
            this.tma = false;
            e.Handled = true;
        }

        /// <summary>
        /// Reloads inventory through GetInventoryPIx only when online inventory is enabled.
        /// </summary>
        private void OnClosingRefreshInventory(object sender, CancelEventArgs e)
        {
            if (FrmMain.pbIsOnlineInv)
            {
                this.objGeneralPurpose.GetInventoryPIx(this.ton.Inventory);
            }
        }

        private void OnLookUpClosePopup(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Applies a new quantity to the row at tmg and derives delivery, basic, amount and
        /// base-unit quantities from it.
        /// </summary>
        private void OnQuantityEdited(object sender, EventArgs e)
        {
            bool parsed = true;
            double quantity = 0.0;
            double baseQuantity = 0.0;
            double baseUnitRate = 0.0;
            double unitPrice = 0.0;
            double basicQty = 0.0;
            double deliveryQty = 0.0;
            // Only tlk gates this handler; unlike the other edit handlers it does not check
            // bIsAdding or bIsEditing.
            if (!this.tlk)
            {
                return;
            }
            string str = "";
            try
            {
                str = this.trt.EditingValue.ToString();
            }
            catch
            {
            }
            if (string.IsNullOrEmpty(str))
            {
                str = this.trt.GetFocusedRowCellDisplayText(this.trx).ToString();
            }
            int row = this.tmg;
            try
            {
                // TryParse does not throw, so parsed stays true; an unreadable entry leaves
                // quantity at 0 and takes the zeroing branch below.
                double.TryParse(str, out quantity);
            }
            catch
            {
                parsed = false;
            }
            // A missing row or a null cell is swallowed here, leaving the local at 0.
            try
            {
                unitPrice = (double) this.tlc[row].Row["unitprice"];
            }
            catch
            {
            }
            try
            {
                baseQuantity = (double) this.tlc[row].Row["qty2Baseunit"];
            }
            catch
            {
            }
            if (parsed && (quantity != 0.0))
            {
                if (row != -1)
                {
                    // A new document takes the entered quantity as both its delivered and its
                    // basic quantity.
                    if (this.bIsAdding)
                    {
                        this.tlc[row].Row["delivery_qty"] = quantity;
                        this.tlc[row].Row["basic_qty"] = quantity;
                    }
                    else
                    {
                        try
                        {
                            basicQty = (double) this.tlc[row].Row["basic_qty"];
                        }
                        catch
                        {
                        }
                        try
                        {
                            deliveryQty = (double) this.tlc[row].Row["delivery_qty"];
                        }
                        catch
                        {
                        }
                        // When editing, the quantity is capped at basic_qty unless
                        // FrmMain.pbIsOverPO allows more. For example, basic 10 and entry 12 give
                        // 10 plus an Invalid_Data message. A row with a delivery quantity but no
                        // basic quantity is forced to 0.
                        if ((deliveryQty > 0.0) && (basicQty > 0.0))
                        {
                            if (!FrmMain.pbIsOverPO && (quantity > basicQty))
                            {
                                quantity = basicQty;
                                this.objGeneralPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.Invalid_Data);
                            }
                        }
                        else if ((deliveryQty > 0.0) && (basicQty == 0.0))
                        {
                            quantity = 0.0;
                            this.objGeneralPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.Invalid_Data);
                        }
                    }
                    this.tlc[row].Row["quantity"] = quantity;
                    // deliveryQty is read only when editing, so on add this writes delivery_qty
                    // again with the final quantity.
                    if (deliveryQty == 0.0)
                    {
                        this.tlc[row].Row["delivery_qty"] = quantity;
                    }
                    // Rounded through decimal to FrmMain.piDecimal places with the pMRound mode;
                    // for example, quantity 4 at price 2.5 gives 10.
                    if (unitPrice != 0.0)
                    {
                        this.tlc[row].Row["amount"] = Convert.ToDouble(Math.Round(Convert.ToDecimal((double) (quantity * unitPrice)), FrmMain.piDecimal, FrmMain.pMRound));
                    }
                    // Base-unit quantity is filled only for NONTRACKING items that have none yet.
                    if ((this.tlc[row].Row["InvTracking"].ToString().Trim() == "NONTRACKING") && (baseQuantity == 0.0))
                    {
                        int inventoryIndex = this.toi.Find(this.tlc[row].Row["inventory_id"].ToString());
                        if (inventoryIndex != -1)
                        {
                            try
                            {
                                baseUnitRate = (double) this.toi[inventoryIndex]["baseunit_rate"];
                            }
                            catch
                            {
                            }
                            // The same unit as the inventory record multiplies by the rate and
                            // another unit divides. For example, quantity 2 at rate 12 gives 24,
                            // or 0.16667 after rounding to five places. A zero rate leaves
                            // qty2Baseunit unchanged.
                            if (baseUnitRate != 0.0)
                            {
                                if (this.tlc[row]["unit_code"].ToString().Trim() == this.toi[inventoryIndex]["unit_code"].ToString().Trim())
                                {
                                    this.tlc[row].Row["qty2Baseunit"] = Math.Round((double) (quantity * baseUnitRate), 5);
                                }
                                else
                                {
                                    this.tlc[row].Row["qty2Baseunit"] = Math.Round((double) (quantity / baseUnitRate), 5);
                                }
                            }
                        }
                    }
                }
            }
            else if (row != -1)
            {
                // A zero or unparsable entry clears quantity and amount; delivery and basic
                // quantities are cleared only while adding.
                this.tlc[row].Row["quantity"] = 0;
                this.tlc[row].Row["amount"] = 0;
                if (this.bIsAdding)
                {
                    this.tlc[row].Row["delivery_qty"] = 0;
                    this.tlc[row].Row["basic_qty"] = 0;
                }
            }
            // The edit is ended and totals recomputed only when the trx column is not first in
            // visible order.
            if (this.trx.VisibleIndex != 0 && row != -1)
            {
                this.tlc[row].EndEdit();
                this.CalculateTotals();
            }
            this.tlk = false;
        }

        /// <summary>
        /// Derives quantity from an entered base-unit quantity, the reverse of the conversion in
        /// OnQuantityEdited.
        /// </summary>
        private void OnBaseQuantityEdited(object sender, EventArgs e)
        {
            bool parsed = true;
            double quantity = 0.0;
            double baseQuantity = 0.0;
            double baseUnitRate = 0.0;
            double unitPrice = 0.0;
            if ((!this.bIsAdding && !this.bIsEditing) || !this.tlk)
            {
                return;
            }
            string str = "";
            try
            {
                str = this.trt.EditingValue.ToString();
            }
            catch
            {
            }
            if (string.IsNullOrEmpty(str))
            {
                str = this.trt.GetFocusedRowCellDisplayText(this.tsa).ToString();
            }
            int row = this.tmg;
            try
            {
                double.TryParse(str, out baseQuantity);
            }
            catch
            {
                parsed = false;
            }
            try
            {
                quantity = (double) this.tlc[row].Row["quantity"];
            }
            catch
            {
            }
            try
            {
                unitPrice = (double) this.tlc[row].Row["unitprice"];
            }
            catch
            {
            }
            // Leaves unless the base entry is nonzero, the row still has no quantity and the
            // position is valid, so an existing quantity is never overwritten from here.
            if (!parsed || (baseQuantity == 0.0) || (quantity != 0.0) || (row == -1))
            {
                this.tlk = false;
                return;
            }
            if (this.tlc[row].Row["InvTracking"].ToString().Trim() == "NONTRACKING")
            {
                int inventoryIndex = this.toi.Find(this.tlc[row].Row["inventory_id"].ToString());
                if (inventoryIndex != -1)
                {
                    try
                    {
                        baseUnitRate = (double) this.toi[inventoryIndex]["baseunit_rate"];
                    }
                    catch
                    {
                    }
                    // Inverse direction: the same unit divides, so base 24 at rate 12 gives
                    // quantity 2, while another unit multiplies. With a zero rate, quantity stays
                    // 0 and is still written.
                    if (baseUnitRate != 0.0)
                    {
                        if (this.tlc[row]["unit_code"].ToString().Trim() == this.toi[inventoryIndex]["unit_code"].ToString().Trim())
                        {
                            quantity = Math.Round((double) (baseQuantity / baseUnitRate), 5);
                        }
                        else
                        {
                            quantity = Math.Round((double) (baseQuantity * baseUnitRate), 5);
                        }
                    }
                    this.tlc[row].Row["quantity"] = quantity;
                    if (this.bIsAdding)
                    {
                        this.tlc[row].Row["delivery_qty"] = quantity;
                    }
                    if (unitPrice != 0.0)
                    {
                        this.tlc[row].Row["amount"] = Convert.ToDouble(Math.Round(Convert.ToDecimal((double) (quantity * unitPrice)), FrmMain.piDecimal, FrmMain.pMRound));
                    }
                }
            }
            // Stored for every row that passed the checks, including tracked items, whose quantity
            // is left untouched.
            this.tlc[row].Row["qty2Baseunit"] = baseQuantity;
            this.tlc[row].EndEdit();
            this.CalculateTotals();
            this.tlk = false;
        }

        /// <summary>
        /// Writes a new unit price and recomputes amount from the stored quantity.
        /// </summary>
        private void OnUnitPriceEdited(object sender, EventArgs e)
        {
            bool parsed = true;
            double quantity = 0.0;
            double unitPrice = 0.0;
            if ((!this.bIsAdding && !this.bIsEditing) || !this.tlk)
            {
                return;
            }
            string str = "";
            try
            {
                str = this.trt.EditingValue.ToString();
            }
            catch
            {
            }
            if (string.IsNullOrEmpty(str))
            {
                str = this.trt.GetFocusedRowCellDisplayText(this.tsc).ToString();
            }
            // Uses the binding position of tlc, whereas the quantity handlers use tmg.
            int row = this.BindingContext[this.tlc].Position;
            try
            {
                double.TryParse(str, out unitPrice);
            }
            catch
            {
                parsed = false;
            }
            try
            {
                quantity = (double) this.tlc[row].Row["quantity"];
            }
            catch
            {
            }
            if (parsed && (unitPrice != 0.0))
            {
                if (row != -1)
                {
                    this.tlc[row].Row["unitprice"] = unitPrice;
                    // With no quantity yet, amount keeps its prior value.
                    if (quantity != 0.0)
                    {
                        this.tlc[row].Row["amount"] = Convert.ToDouble(Math.Round(Convert.ToDecimal((double) (quantity * unitPrice)), FrmMain.piDecimal, FrmMain.pMRound));
                    }
                }
            }
            else if (row != -1)
            {
                // A zero or unparsable price clears amount but leaves the unitprice column as it
                // was.
                this.tlc[row].Row["amount"] = 0;
            }
            if (row != -1)
            {
                this.tlc[row].EndEdit();
                this.CalculateTotals();
            }
            this.tlk = false;
        }

        /// <summary>
        /// Entry point reading the tsf column from trt; the detail variant reads tsz from tsx, and
        /// both share ApplyDiscountRate.
        /// </summary>
        private void OnDiscountRateEdited(object sender, EventArgs e)
        {
            string value = "";
            try
            {
                value = this.trt.EditingValue.ToString();
            }
            catch
            {
            }
            if (string.IsNullOrEmpty(value))
            {
                value = this.trt.GetFocusedRowCellDisplayText(this.tsf).ToString();
            }
            this.ApplyDiscountRate(value);
        }

        private void OnDetailDiscountRateEdited(object sender, EventArgs e)
        {
            string value = "";
            try
            {
                value = this.tsx.EditingValue.ToString();
            }
            catch
            {
            }
            if (string.IsNullOrEmpty(value))
            {
                value = this.tsx.GetFocusedRowCellDisplayText(this.tsz).ToString();
            }
            this.ApplyDiscountRate(value);
        }

        /// <summary>
        /// Writes discount_rate only when the text parses; a failed parse changes nothing but still
        /// clears tlk.
        /// </summary>
        private void ApplyDiscountRate(string value)
        {
            bool parsed = true;
            double discountRate = 0.0;
            if ((!this.bIsAdding && !this.bIsEditing) || !this.tlk)
            {
                return;
            }
            int row = this.BindingContext[this.tlc].Position;
            try
            {
                parsed = double.TryParse(value, out discountRate);
            }
            catch
            {
                parsed = false;
            }
            if (parsed)
            {
                this.tlc[row].Row["discount_rate"] = discountRate;
                this.tlc[row].EndEdit();
                this.CalculateTotals();
            }
            this.tlk = false;
        }

        /// <summary>
        /// Reads the tsh column from trt; OnDetailDiscountAmountEdited reads ttb from tsx, and both
        /// end in ApplyDiscountAmount.
        /// </summary>
        private void OnDiscountAmountEdited(object sender, EventArgs e)
        {
            string value = "";
            try
            {
                value = this.trt.EditingValue.ToString();
            }
            catch
            {
            }
            if (string.IsNullOrEmpty(value))
            {
                value = this.trt.GetFocusedRowCellDisplayText(this.tsh).ToString();
            }
            this.ApplyDiscountAmount(value);
        }

        private void OnDetailDiscountAmountEdited(object sender, EventArgs e)
        {
            string value = "";
            try
            {
                value = this.tsx.EditingValue.ToString();
            }
            catch
            {
            }
            if (string.IsNullOrEmpty(value))
            {
                value = this.tsx.GetFocusedRowCellDisplayText(this.ttb).ToString();
            }
            this.ApplyDiscountAmount(value);
        }

        /// <summary>
        /// Stores a discount amount typed directly. It runs without checking the add/edit state or
        /// tlk, yet clears tlk at the end.
        /// </summary>
        private void ApplyDiscountAmount(string value)
        {
            bool parsed = true;
            double amount = 0.0;
            double discountAmount = 0.0;
            double discountRate = 0.0;
            int row = this.BindingContext[this.tlc].Position;
            try
            {
                parsed = double.TryParse(value, out discountAmount);
            }
            catch
            {
                parsed = false;
            }
            if (parsed)
            {
                try
                {
                    discountRate = (double) this.tlc[row].Row["discount_rate"];
                }
                catch
                {
                }
                try
                {
                    amount = (double) this.tlc[row].Row["amount"];
                }
                catch
                {
                }
                // Keeps discount_rate only while it still explains the amount. For example, rate
                // 10 on amount 250 gives 25: entering 25 keeps the rate at 10, while entering 30
                // resets it to 0.
                if (Math.Round((double) ((discountRate / 100.0) * amount), 2) != discountAmount)
                {
                    this.tlc[row].Row["discount_rate"] = 0;
                }
                this.tlc[row].Row["discount_amount"] = discountAmount;
                this.tlc[row].EndEdit();
                this.CalculateTotals();
            }
            this.tlk = false;
        }

        /// <summary>
        /// Reads the tsn column from trt; the detail variant reads tth from tsx, and both share
        /// ApplyDeliveryAmount.
        /// </summary>
        private void OnDeliveryAmountEdited(object sender, EventArgs e)
        {
            string value = "";
            try
            {
                value = this.trt.EditingValue.ToString();
            }
            catch
            {
            }
            if (string.IsNullOrEmpty(value))
            {
                value = this.trt.GetFocusedRowCellDisplayText(this.tsn).ToString();
            }
            this.ApplyDeliveryAmount(value);
        }

        private void OnDetailDeliveryAmountEdited(object sender, EventArgs e)
        {
            string value = "";
            try
            {
                value = this.tsx.EditingValue.ToString();
            }
            catch
            {
            }
            if (string.IsNullOrEmpty(value))
            {
                value = this.tsx.GetFocusedRowCellDisplayText(this.tth).ToString();
            }
            this.ApplyDeliveryAmount(value);
        }

        /// <summary>
        /// Stores delivery_amount at the current binding position when the text parses, then
        /// refreshes totals; tlk is cleared either way.
        /// </summary>
        private void ApplyDeliveryAmount(string value)
        {
            bool parsed = true;
            double deliveryAmount = 0.0;
            if ((!this.bIsAdding && !this.bIsEditing) || !this.tlk)
            {
                return;
            }
            int row = this.BindingContext[this.tlc].Position;
            try
            {
                parsed = double.TryParse(value, out deliveryAmount);
            }
            catch
            {
                parsed = false;
            }
            if (parsed)
            {
                this.tlc[row].Row["delivery_amount"] = deliveryAmount;
                this.tlc[row].EndEdit();
                this.CalculateTotals();
            }
            this.tlk = false;
        }
    }
}
