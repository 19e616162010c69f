/*
 * Event handlers for the purchase order form's line grids keep each line's quantity, converted
 * quantity, cost, discount and amount fields in step as the user types, and do the same for the
 * miscellaneous charge grid. Most _Changed handlers act only while detailEdited or chargeEdited is
 * set, and they clear that flag when they finish. MarkQuantityEdited and MarkChargeEdited set
 * those flags. Detail handlers read the typed text from the grid editor, or from the focused
 * cell's display text when the editor gives nothing. They write results into the current row of
 * advn, call EndEdit and then calTax2. Charge handlers write into row chargeRow of aeam and call
 * calMisc. The remaining handlers tint the focused quantity cell, open serial or bill entry on
 * double-click, and reload a purchase history grid for a date range.
 */
namespace LorveNia
{
    using System;
    using System.Data;
    using System.Data.Odbc;
    using System.Windows.Forms;
    using System.Drawing;

    using DevExpress.XtraGrid;
    using DevExpress.XtraEditors;
    using DevExpress.XtraTab;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraPrinting;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.BandedGrid.ViewInfo;
    using DevExpress.XtraGrid.Registrator;
    using DevExpress.XtraReports;
    using DevExpress.XtraCharts;
    using DevExpress.Utils;

    public partial class FrmPurchaseOrderRG1C : MDIForm
    {
        #region Warp Code
        /// <summary>
        /// Tints only the aecu cell of the focused row. The colour comes from the TransType of the
        /// row at adws, not from the row being drawn: PO gives light blue, BILL light gray, and
        /// REPAIR or INJECT light green. Any other value leaves the default appearance.
        /// </summary>
        private void DetailView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            GridView view = sender as GridView;
            string transType = "";
            // Any failure reading TransType leaves transType empty, which matches no case below,
            // so the cell keeps its normal colour.
            try
            {
                transType = this.advn[this.adws]["TransType"].ToString();
            }
            catch
            {
            }
            int rowHandle = e.RowHandle;
            int focusedRowHandle = view.FocusedRowHandle;
            if (rowHandle == focusedRowHandle && e.Column.Name == this.aecu.Name)
            {
                if (transType == "PO")
                {
                    e.Appearance.BackColor = Color.LightBlue;
                    return;
                }
                else if (transType == "BILL")
                {
                    e.Appearance.BackColor = Color.LightGray;
                    return;
                }
                else if (transType == "REPAIR" || transType == "INJECT")
                {
                    e.Appearance.BackColor = Color.LightGreen;
                }
            }
        }

        /// <summary>
        /// When the form is in neither add nor edit mode, calls CmdNew_AddProcedure and sets
        /// isChanged. Once either mode flag is set, it does nothing.
        /// </summary>
        private void MarkEdited(object sender, EventArgs e)
        {
            if ((!this.isAdding) && (!this.isEditing))
            {
                this.CmdNew_AddProcedure();
                this.isChanged = true;
            }
        }

        /// <summary>
        /// Same as MarkEdited, and it also sets detailEdited. The quantity, converted quantity,
        /// cost, percent and line amount handlers need that flag before they act.
        /// </summary>
        private void MarkQuantityEdited(object sender, EventArgs e)
        {
            if ((!this.isAdding) && (!this.isEditing))
            {
                this.CmdNew_AddProcedure();
                this.isChanged = true;
            }
            this.detailEdited = true;
        }

        /// <summary>
        /// Same as MarkEdited, and it also sets chargeEdited, which each charge-grid handler needs
        /// and clears after one run.
        /// </summary>
        private void MarkChargeEdited(object sender, EventArgs e)
        {
            if ((!this.isAdding) && (!this.isEditing))
            {
                this.CmdNew_AddProcedure();
                this.isChanged = true;
            }
            this.chargeEdited = true;
        }

        /// <summary>
        /// Applies a typed line quantity to row adws of advn. It checks the value against the
        /// ordered and received quantities, recomputes Centavos as quantity times UCost, and for
        /// ISSUE or INJECT lines fills FrQty from the item ratio while FrQty is still zero. Unlike
        /// the other detail handlers it checks only detailEdited, not isAdding or isEditing.
        /// </summary>
        private void DetailQuantity_Changed(object sender, EventArgs e)
        {
            bool parsed = true;
            double qty = 0;
            double secondQty = 0;
            double ratio = 0;
            double unitCost = 0;
            double ordQty = 0;
            double recvQty = 0;
            if (!this.detailEdited)
            {
                return;
            }
            string text = "";
            // EditingValue can be null when no editor value is present. The catch then leaves text
            // empty, so the display text of the aecu cell is used instead.
            try
            {
                text = this.gvDetail.EditingValue.ToString();
            }
            catch
            {
            }
            if (string.IsNullOrEmpty(text))
            {
                text = this.gvDetail.GetFocusedRowCellDisplayText(this.aecu).ToString();
            }
            int row = this.adws;
            try
            {
                // TryParse yields 0 for unparsable text, so bad input ends in the zeroing branch
                // further down.
                double.TryParse(text, out qty);
            }
            catch
            {
                parsed = false;
            }
            try
            {
                // Unboxing with (double) fails when the column holds DBNull or a non-double value.
                // unitCost then stays 0, which skips the Centavos update.
                unitCost = (double)this.advn[row].Row["UCost"];
            }
            catch
            {
            }
            try
            {
                // A nonzero FrQty already on the row stops the automatic conversion below.
                secondQty = (double)this.advn[row].Row["FrQty"];
            }
            catch
            {
            }
            if (parsed && qty != 0)
            {
                if (row != -1)
                {
                    try
                    {
                        ordQty = (double)this.advn[row].Row["OrdQty"];
                    }
                    catch
                    {
                    }
                    try
                    {
                        recvQty = (double)this.advn[row].Row["RecvQty"];
                    }
                    catch
                    {
                    }
                    // Lines with receipts are capped. With ordered 10, received 4 and typed 12,
                    // qty becomes 10 and Invalid_Data is shown, unless FrmMain.pbIsOverPO allows
                    // more. A line with receipts but no ordered quantity is forced to 0.
                    if (recvQty > 0 && ordQty > 0)
                    {
                        if (!FrmMain.pbIsOverPO && qty > ordQty)
                        {
                            qty = ordQty;
                            this.advw.SendMessageBox(LorveNiaEnum.ErrorMessage.Invalid_Data);
                        }
                    }
                    else if (recvQty > 0 && ordQty == 0)
                    {
                        qty = 0;
                        this.advw.SendMessageBox(LorveNiaEnum.ErrorMessage.Invalid_Data);
                    }
                    this.advn[row].Row["Qty"] = qty;
                    if (unitCost != 0)
                    {
                        // The product is rounded as a decimal to FrmMain.piDecimal digits using
                        // the FrmMain.pMRound midpoint mode. For example, qty 3 at cost 2.5 gives
                        // 7.5.
                        this.advn[row].Row["Centavos"] = Convert.ToDouble(Math.Round(Convert.ToDecimal(qty * unitCost), FrmMain.piDecimal, FrmMain.pMRound));
                    }
                    string rowTransType = this.advn[row].Row["TransType"].ToString().Trim();
                    if ((rowTransType == "ISSUE" || rowTransType == "INJECT") && secondQty == 0)
                    {
                        // adzy.Find matches the line's Code against adzy's sort key. A result of
                        // -1 means no matching item, and FrQty is left as is.
                        int itemIndex = this.adzy.Find(this.advn[row].Row["Code"].ToString());
                        if (itemIndex != -1)
                        {
                            try
                            {
                                ratio = (double)this.adzy[itemIndex]["Ratio"];
                            }
                            catch
                            {
                            }
                            if (ratio != 0)
                            {
                                // A matching unit multiplies and a different unit divides. With
                                // ratio 12 and qty 3, FrQty is 36 when Unit equals the item's Unit
                                // and 0.25 otherwise, rounded to 5 places. A ratio of 0 leaves
                                // FrQty untouched.
                                if (this.advn[row]["Unit"].ToString().Trim() == this.adzy[itemIndex]["Unit"].ToString().Trim())
                                {
                                    this.advn[row].Row["FrQty"] = Math.Round(qty * ratio, 5);
                                }
                                else
                                {
                                    this.advn[row].Row["FrQty"] = Math.Round(qty / ratio, 5);
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // A zero or unparsable quantity clears both Qty and Centavos on the row.
                this.advn[row].Row["Qty"] = 0;
                this.advn[row].Row["Centavos"] = 0;
            }
            // EndEdit and calTax2 run only when the aecu column is not the first visible column.
            if (this.aecu.VisibleIndex != 0)
            {
                this.advn[row].EndEdit();
                this.calTax2();
            }
            // Clearing the flag makes any further change event do nothing until MarkQuantityEdited
            // sets it again.
            this.detailEdited = false;
        }

        /// <summary>
        /// Reverse of DetailQuantity_Changed for the aecw column. A typed FrQty fills Qty, and
        /// Centavos when UCost is nonzero, only while Qty is still 0, and only for ISSUE or INJECT
        /// lines whose Code is found in adzy.
        /// </summary>
        private void DetailConvertedQuantity_Changed(object sender, EventArgs e)
        {
            bool parsed = true;
            double qty = 0;
            double secondQty = 0;
            double ratio = 0;
            double unitCost = 0;
            if (((!this.isAdding) && (!this.isEditing)) || !this.detailEdited)
            {
                return;
            }
            string text = "";
            try
            {
                text = this.gvDetail.EditingValue.ToString();
            }
            catch
            {
            }
            if (string.IsNullOrEmpty(text))
            {
                text = this.gvDetail.GetFocusedRowCellDisplayText(this.aecw).ToString();
            }
            int row = this.adws;
            try
            {
                double.TryParse(text, out secondQty);
            }
            catch
            {
                parsed = false;
            }
            try
            {
                qty = (double)this.advn[row].Row["Qty"];
            }
            catch
            {
            }
            try
            {
                unitCost = (double)this.advn[row].Row["UCost"];
            }
            catch
            {
            }
            // Nothing is written, not even FrQty, when the typed value is 0 or Qty is already
            // nonzero.
            if (parsed && secondQty != 0 && qty == 0 && row != -1)
            {
                string rowTransType = this.advn[row].Row["TransType"].ToString().Trim();
                if (rowTransType == "ISSUE" || rowTransType == "INJECT")
                {
                    int itemIndex = this.adzy.Find(this.advn[row].Row["Code"].ToString());
                    if (itemIndex != -1)
                    {
                        try
                        {
                            ratio = (double)this.adzy[itemIndex]["Ratio"];
                        }
                        catch
                        {
                        }
                        if (ratio != 0)
                        {
                            // Inverse of the forward conversion. With ratio 12 and FrQty 36, Qty
                            // is 3 when the units match and 432 when they differ.
                            if (this.advn[row]["Unit"].ToString().Trim() == this.adzy[itemIndex]["Unit"].ToString().Trim())
                            {
                                qty = Math.Round(secondQty / ratio, 5);
                            }
                            else
                            {
                                qty = Math.Round(secondQty * ratio, 5);
                            }
                        }
                        // With ratio 0, qty stays 0 and is written as 0. A nonzero cost then also
                        // writes Centavos 0.
                        this.advn[row].Row["Qty"] = qty;
                        if (unitCost != 0)
                        {
                            this.advn[row].Row["Centavos"] = Convert.ToDouble(Math.Round(Convert.ToDecimal(qty * unitCost), FrmMain.piDecimal, FrmMain.pMRound));
                        }
                    }
                }
                // FrQty is stored for every line that passed the check above, including other
                // transaction types where no Qty was derived.
                this.advn[row].Row["FrQty"] = secondQty;
                this.advn[row].EndEdit();
                this.calTax2();
            }
            this.detailEdited = false;
        }

        /// <summary>
        /// Applies a typed unit cost from the aecy column. The row comes from the binding position
        /// of advn, not from adws, and aenv is set before calTax2.
        /// </summary>
        private void DetailCost_Changed(object sender, EventArgs e)
        {
            bool parsed = true;
            double qty = 0;
            double unitCost = 0;
            if (((!this.isAdding) && (!this.isEditing)) || !this.detailEdited)
            {
                return;
            }
            string text = "";
            try
            {
                text = this.gvDetail.EditingValue.ToString();
            }
            catch
            {
            }
            if (string.IsNullOrEmpty(text))
            {
                text = this.gvDetail.GetFocusedRowCellDisplayText(this.aecy).ToString();
            }
            int row = this.BindingContext[this.advn].Position;
            try
            {
                double.TryParse(text, out unitCost);
            }
            catch
            {
                parsed = false;
            }
            try
            {
                qty = (double)this.advn[row].Row["Qty"];
            }
            catch
            {
            }
            // A zero or unparsable cost leaves UCost unchanged but clears Centavos. A nonzero cost
            // with Qty 0 updates UCost only.
            if (parsed && unitCost != 0)
            {
                if (row != -1)
                {
                    this.advn[row].Row["UCost"] = unitCost;
                    if (qty != 0)
                    {
                        this.advn[row].Row["Centavos"] = Convert.ToDouble(Math.Round(Convert.ToDecimal(qty * unitCost), FrmMain.piDecimal, FrmMain.pMRound));
                    }
                }
            }
            else
            {
                this.advn[row].Row["Centavos"] = 0;
            }
            this.advn[row].EndEdit();
            this.aenv = true;
            this.calTax2();
            this.detailEdited = false;
        }

        /// <summary>
        /// Reads the percent from gvDetail's aedb column. SecondDetailDiscountPercent_Changed does
        /// the same for aedt's aedv column, and both pass the text to ApplyDiscountPercent.
        /// </summary>
        private void DetailDiscountPercent_Changed(object sender, EventArgs e)
        {
            string text = "";
            try
            {
                text = this.gvDetail.EditingValue.ToString();
            }
            catch
            {
            }
            if (string.IsNullOrEmpty(text))
            {
                text = this.gvDetail.GetFocusedRowCellDisplayText(this.aedb).ToString();
            }
            this.ApplyDiscountPercent(text);
        }

        private void SecondDetailDiscountPercent_Changed(object sender, EventArgs e)
        {
            string text = "";
            try
            {
                text = this.aedt.EditingValue.ToString();
            }
            catch
            {
            }
            if (string.IsNullOrEmpty(text))
            {
                text = this.aedt.GetFocusedRowCellDisplayText(this.aedv).ToString();
            }
            this.ApplyDiscountPercent(text);
        }

        /// <summary>
        /// Stores the percent in SDisc1 of the current row, and unparsable text stores 0. DiscAmt
        /// is not touched here. calTax2 follows.
        /// </summary>
        private void ApplyDiscountPercent(string value)
        {
            bool parsed = true;
            double percent = 0;
            if (((!this.isAdding) && (!this.isEditing)) || !this.detailEdited)
            {
                return;
            }
            int row = this.BindingContext[this.advn].Position;
            try
            {
                double.TryParse(value, out percent);
            }
            catch
            {
                parsed = false;
            }
            if (parsed)
            {
                this.advn[row].Row["SDisc1"] = percent;
                this.advn[row].EndEdit();
                this.calTax2();
            }
            this.detailEdited = false;
        }

        /// <summary>
        /// Reads the discount amount from gvDetail's aedd column.
        /// SecondDetailDiscountAmount_Changed does the same for aedt's aedx column, and both call
        /// ApplyDiscountAmount.
        /// </summary>
        private void DetailDiscountAmount_Changed(object sender, EventArgs e)
        {
            string text = "";
            try
            {
                text = this.gvDetail.EditingValue.ToString();
            }
            catch
            {
            }
            if (string.IsNullOrEmpty(text))
            {
                text = this.gvDetail.GetFocusedRowCellDisplayText(this.aedd).ToString();
            }
            this.ApplyDiscountAmount(text);
        }

        private void SecondDetailDiscountAmount_Changed(object sender, EventArgs e)
        {
            string text = "";
            try
            {
                text = this.aedt.EditingValue.ToString();
            }
            catch
            {
            }
            if (string.IsNullOrEmpty(text))
            {
                text = this.aedt.GetFocusedRowCellDisplayText(this.aedx).ToString();
            }
            this.ApplyDiscountAmount(text);
        }

        /// <summary>
        /// Stores a typed discount amount in DiscAmt and clears SDisc1 when the percent no longer
        /// matches it. It runs without the isAdding, isEditing or detailEdited checks that the
        /// percent path uses, but it still clears detailEdited.
        /// </summary>
        private void ApplyDiscountAmount(string value)
        {
            bool parsed = true;
            double amount = 0;
            double discountAmount = 0;
            double percent = 0;
            int row = this.BindingContext[this.advn].Position;
            try
            {
                double.TryParse(value, out discountAmount);
            }
            catch
            {
                parsed = false;
            }
            if (parsed)
            {
                try
                {
                    percent = (double)this.advn[row].Row["SDisc1"];
                }
                catch
                {
                }
                try
                {
                    amount = (double)this.advn[row].Row["Centavos"];
                }
                catch
                {
                }
                // The percent is kept only if it reproduces the amount to 2 places. SDisc1 10 on
                // Centavos 250 gives 25, so typing 25 keeps 10 and typing 30 resets SDisc1 to 0.
                if (Math.Round(percent / 100d * amount, 2) != discountAmount)
                {
                    this.advn[row].Row["SDisc1"] = 0;
                }
                this.advn[row].Row["DiscAmt"] = discountAmount;
                this.advn[row].EndEdit();
                this.aenv = true;
                this.calTax2();
            }
            this.detailEdited = false;
        }

        /// <summary>
        /// Reads the amount from gvDetail's aedj column. SecondDetailAmount_Changed reads aedt's
        /// aeed column, and both call ApplyLineAmount.
        /// </summary>
        private void DetailAmount_Changed(object sender, EventArgs e)
        {
            string text = "";
            try
            {
                text = this.gvDetail.EditingValue.ToString();
            }
            catch
            {
            }
            if (string.IsNullOrEmpty(text))
            {
                text = this.gvDetail.GetFocusedRowCellDisplayText(this.aedj).ToString();
            }
            this.ApplyLineAmount(text);
        }

        private void SecondDetailAmount_Changed(object sender, EventArgs e)
        {
            string text = "";
            try
            {
                text = this.aedt.EditingValue.ToString();
            }
            catch
            {
            }
            if (string.IsNullOrEmpty(text))
            {
                text = this.aedt.GetFocusedRowCellDisplayText(this.aeed).ToString();
            }
            this.ApplyLineAmount(text);
        }

        /// <summary>
        /// Writes a typed Amount directly, without recomputing Qty, UCost or Centavos, then sets
        /// aenv and runs calTax2. Unparsable text stores 0.
        /// </summary>
        private void ApplyLineAmount(string value)
        {
            bool parsed = true;
            double amount = 0;
            if (((!this.isAdding) && (!this.isEditing)) || !this.detailEdited)
            {
                return;
            }
            int row = this.BindingContext[this.advn].Position;
            try
            {
                double.TryParse(value, out amount);
            }
            catch
            {
                parsed = false;
            }
            if (parsed)
            {
                this.advn[row].Row["Amount"] = amount;
                this.advn[row].EndEdit();
                this.aenv = true;
                this.calTax2();
            }
            this.detailEdited = false;
        }

        /// <summary>
        /// Double-click calls ShowSerialEntry for PO lines and ShowBillEntry for BILL lines. Other
        /// types, or a failed read of TransType, do nothing.
        /// </summary>
        private void DetailView_DoubleClick(object sender, EventArgs e)
        {
            string transType = "";
            try
            {
                transType = this.advn[this.BindingContext[this.advn].Position]["TransType"].ToString().Trim();
            }
            catch
            {
            }
            if (transType == "PO")
            {
                this.ShowSerialEntry();
            }
            else if (transType == "BILL")
            {
                this.ShowBillEntry();
            }
        }

        /// <summary>
        /// Looks up the typed charge code in aean and copies its Amount into Rate of row chargeRow
        /// of aeam. If the code is not found, Rate becomes 0, and calMisc runs after either case.
        /// </summary>
        private void ChargeCode_Changed(object sender, EventArgs e)
        {
            if (this.chargeEdited)
            {
                string code = "";
                try
                {
                    // The (string) cast throws when the editor holds a non-string value. The catch
                    // then falls back to the aebu cell's display text.
                    code = (string)this.aebn.EditingValue;
                }
                catch
                {
                }
                if (string.IsNullOrEmpty(code))
                {
                    code = this.aebn.GetFocusedRowCellDisplayText(this.aebu).ToString();
                }
                // When chargeRow is at or beyond aeam.Count, both the update and calMisc are
                // skipped.
                if (this.chargeRow < this.aeam.Count)
                {
                    int index = this.aean.Find(code);
                    if (index != -1)
                    {
                        this.aeam[this.chargeRow]["Rate"] = this.aean[index]["Amount"];
                    }
                    else
                    {
                        this.aeam[this.chargeRow]["Rate"] = 0;
                    }
                    this.calMisc();
                }
            }
            this.chargeEdited = false;
        }

        /// <summary>
        /// Same pattern for the aebv column, but the code is looked up in dvTaxStatus and its
        /// Amount is written to the charge's Amount field, or 0 when not found.
        /// </summary>
        private void ChargeTaxCode_Changed(object sender, EventArgs e)
        {
            if (this.chargeEdited)
            {
                string code = "";
                try
                {
                    code = (string)this.aebn.EditingValue;
                }
                catch
                {
                }
                if (string.IsNullOrEmpty(code))
                {
                    code = this.aebn.GetFocusedRowCellDisplayText(this.aebv).ToString();
                }
                if (this.chargeRow < this.aeam.Count)
                {
                    int index = this.dvTaxStatus.Find(code);
                    if (index != -1)
                    {
                        this.aeam[this.chargeRow]["Amount"] = this.dvTaxStatus[index]["Amount"];
                    }
                    else
                    {
                        this.aeam[this.chargeRow]["Amount"] = 0;
                    }
                    this.calMisc();
                }
            }
            this.chargeEdited = false;
        }

        /// <summary>
        /// Sets Quantity from the aebr cell and recomputes Centavos as Cost times Quantity, with
        /// unparsable text giving 0. Unlike the code handlers, calMisc runs even when chargeRow is
        /// out of range.
        /// </summary>
        private void ChargeQuantity_Changed(object sender, EventArgs e)
        {
            if (this.chargeEdited)
            {
                double qty = 0;
                double cost = 0;
                string text = "";
                try
                {
                    text = (string)this.aebn.EditingValue;
                }
                catch
                {
                }
                if (string.IsNullOrEmpty(text))
                {
                    text = this.aebn.GetFocusedRowCellDisplayText(this.aebr).ToString();
                }
                try
                {
                    qty = double.Parse(text);
                }
                catch
                {
                }
                if (this.chargeRow < this.aeam.Count)
                {
                    this.aeam[this.chargeRow]["Quantity"] = qty;
                    try
                    {
                        cost = (double)this.aeam[this.chargeRow]["Cost"];
                    }
                    catch
                    {
                    }
                    // Rounded as a double to FrmMain.piDecimal digits using FrmMain.pMRound. For
                    // example, cost 4.5 and quantity 3 give 13.5.
                    this.aeam[this.chargeRow]["Centavos"] = Math.Round(cost * qty, FrmMain.piDecimal, FrmMain.pMRound);
                    this.aeam[this.chargeRow].EndEdit();
                }
                this.calMisc();
            }
            this.chargeEdited = false;
        }

        /// <summary>
        /// Mirror of ChargeQuantity_Changed for the aebs column. It stores Cost, then recomputes
        /// Centavos from the Quantity already on the row.
        /// </summary>
        private void ChargeCost_Changed(object sender, EventArgs e)
        {
            if (this.chargeEdited)
            {
                double cost = 0;
                double qty = 0;
                string text = "";
                try
                {
                    text = (string)this.aebn.EditingValue;
                }
                catch
                {
                }
                if (string.IsNullOrEmpty(text))
                {
                    text = this.aebn.GetFocusedRowCellDisplayText(this.aebs).ToString();
                }
                try
                {
                    cost = double.Parse(text);
                }
                catch
                {
                }
                if (this.chargeRow < this.aeam.Count)
                {
                    this.aeam[this.chargeRow]["Cost"] = cost;
                    try
                    {
                        qty = (double)this.aeam[this.chargeRow]["Quantity"];
                    }
                    catch
                    {
                    }
                    this.aeam[this.chargeRow]["Centavos"] = Math.Round(qty * cost, FrmMain.piDecimal, FrmMain.pMRound);
                    this.aeam[this.chargeRow].EndEdit();
                }
                this.calMisc();
            }
            this.chargeEdited = false;
        }

        /// <summary>
        /// CloseEditor comes first so the value still in the open editor reaches the row before
        /// UpdateCurrentRow commits it.
        /// </summary>
        private void CommitDetailEdit(object sender, EventArgs e)
        {
            if ((!this.isAdding) && (!this.isEditing))
            {
                this.CmdNew_AddProcedure();
                this.isChanged = true;
            }
            this.gvDetail.CloseEditor();
            this.gvDetail.UpdateCurrentRow();
        }

        private void LoadPurchaseHistory_Click(object sender, EventArgs e)
        {
            this.LoadPurchaseHistory();
        }

        /// <summary>
        /// Reloads aelc from the advd command for the range aeju to aejs and binds it to aejx.
        /// </summary>
        private void LoadPurchaseHistory()
        {
            // Going through ToShortDateString drops the time of day. Adding one day sets ToDate to
            // midnight after the chosen end date, so times during that end day fall before it.
            DateTime fromDate = DateTime.Parse(this.aeju.Value.ToShortDateString());
            DateTime toDate = DateTime.Parse(this.aejs.Value.ToShortDateString());
            toDate = toDate.AddDays(1);
            this.advd.Parameters["FrDate"].Value = fromDate;
            this.advd.Parameters["ToDate"].Value = toDate;
            // The grid is unbound while aelc's table is cleared and refilled, then bound again.
            this.aejx.DataSource = null;
            try
            {
                this.aelc.Table.Clear();
            }
            catch
            {
            }
            // The shared FrmMain.ConnectionStd is opened only when closed, but it is closed after
            // the load in either case.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            try
            {
                // A failing query is swallowed, and the grid is then bound to an emptied table.
                this.aelc.Table.Load(this.advd.ExecuteReader());
            }
            catch
            {
            }
            FrmMain.ConnectionStd.Close();
            this.aejx.DataSource = this.aelc;
            this.StatusBarUpdate();
        }

        /// <summary>
        /// Runs calTax2 for whatever event this handler is attached to.
        /// </summary>
        private void RecalculateTax(object sender, EventArgs e)
        {
            this.calTax2();
        }

        /// <summary>
        /// Shows the wait cursor while fosabUpdate runs.
        /// </summary>
        private void aeuo(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            this.fosabUpdate();
            Cursor.Current = Cursors.WaitCursor;
        }
        #endregion
    }
}
