/*
 * Handlers for edits in two grids (aawn and aaxq) that turn the edited cell's text into a number
 * and write it into the current row of dvPurchaseDetail. The row is found through BindingContext's
 * position for that view. Most paths then call EndEdit and dgvDetail_ComputeAndUpdate, and clear
 * aamx. Handlers on the aaxq grid share the calculation methods with the aawn grid, so both grids
 * update the same dvPurchaseDetail row. The account handler instead reads a code column from the
 * current row and dispatches to product lookup, item entry or weight-scale routines.
 */
using System;

namespace LorveNia
{
    public partial class FrmPurchaseRT : MDIForm
    {
        /// <summary>
        /// Writes the entered number into the acs.S(18361) column and its product with the row's
        /// acs.S(16602) value into acs.S(18336). For example, 2.5 × 4 gives 10, rounded as a
        /// decimal to FrmMain.piDecimal places with FrmMain.pMRound as the midpoint mode.
        /// </summary>
        private void dgvDetail_grdUnit_TextChanged(object sender, EventArgs e)
        {
            var parsed = true;
            var unitValue = 0.0;
            var enteredValue = 0.0;
            // Runs only while aamx is set and either isAdding or isEditing is set. Every path below clears
            // aamx, so each armed edit is applied once.
            if ((!this.isAdding && !this.isEditing) || !this.aamx)
            {
                return;
            }

            var empty = string.Empty;
            try
            {
                // If EditingValue is null, ToString throws; the catch leaves the string empty so
                // the focused cell's display text is used instead.
                empty = this.aawn.EditingValue.ToString();
            }
            catch (Exception)
            {
            }

            if (string.IsNullOrEmpty(empty))
            {
                empty = this.aawn.GetFocusedRowCellDisplayText(this.aawv).ToString();
            }

            var position = this.BindingContext[this.dvPurchaseDetail].Position;
            try
            {
                // TryParse does not throw on bad text and its result is not kept, so unparsable
                // text leaves enteredValue at 0 and is handled like a zero entry below.
                double.TryParse(empty, out enteredValue);
            }
            catch (Exception)
            {
                parsed = false;
            }

            try
            {
                // The cast throws when the cell holds DBNull or a non-double; unitValue then stays
                // 0 and the product is not written.
                unitValue = (double)this.dvPurchaseDetail[position].Row[acs.S(16602)];
            }
            catch (Exception)
            {
            }

            // A zero or unparsable entry sets acs.S(18336) to 0 and leaves acs.S(18361) as it was.
            if (parsed && enteredValue != 0.0)
            {
                // -1 means the view has no current row.
                if (position != -1)
                {
                    this.dvPurchaseDetail[position].Row[acs.S(18361)] = enteredValue;
                    if (unitValue != 0.0)
                    {
                        this.dvPurchaseDetail[position].Row[acs.S(18336)] = Convert.ToDouble(Math.Round(Convert.ToDecimal(unitValue * enteredValue), FrmMain.piDecimal, FrmMain.pMRound));
                    }
                }
            }
            else
            {
                this.dvPurchaseDetail[position].Row[acs.S(18336)] = 0;
            }

            // EndEdit commits the row before dgvDetail_ComputeAndUpdate recalculates, so the
            // recalculation sees the new values.
            this.dvPurchaseDetail[position].EndEdit();
            this.dgvDetail_ComputeAndUpdate();
            this.aamx = false;
        }

        /// <summary>
        /// Same fallback as the handler above, but reads the aawy column and passes the text to
        /// dgvDetail_CalcLineTotal.
        /// </summary>
        private void dgvDetail_grdUnit_TextChanged_1(object sender, EventArgs e)
        {
            var text = string.Empty;
            try
            {
                text = this.aawn.EditingValue.ToString();
            }
            catch (Exception)
            {
            }

            if (string.IsNullOrEmpty(text))
            {
                text = this.aawn.GetFocusedRowCellDisplayText(this.aawy).ToString();
            }

            this.dgvDetail_CalcLineTotal(text);
        }

        /// <summary>
        /// Quote grid edits go through the same calculation and write to the dvPurchaseDetail row.
        /// </summary>
        private void ggvQuote_grdUnit_TextChanged(object sender, EventArgs e)
        {
            var text = string.Empty;
            try
            {
                text = this.aaxq.EditingValue.ToString();
            }
            catch (Exception)
            {
            }

            if (string.IsNullOrEmpty(text))
            {
                text = this.aaxq.GetFocusedRowCellDisplayText(this.aaxs).ToString();
            }

            this.dgvDetail_CalcLineTotal(text);
        }

        /// <summary>
        /// Writes the parsed text into the acs.S(16512) column. Unparsable text leaves the row
        /// untouched, but aamx is still cleared, so the armed edit is used up either way.
        /// </summary>
        private void dgvDetail_CalcLineTotal(string sEdit)
        {
            var parsed = true;
            var value = 0.0;
            if ((!this.isAdding && !this.isEditing) || !this.aamx)
            {
                return;
            }

            var position = this.BindingContext[this.dvPurchaseDetail].Position;
            try
            {
                parsed = double.TryParse(sEdit, out value);
            }
            catch (Exception)
            {
                parsed = false;
            }

            if (parsed)
            {
                this.dvPurchaseDetail[position].Row[acs.S(16512)] = value;
                this.dvPurchaseDetail[position].EndEdit();
                this.dgvDetail_ComputeAndUpdate();
            }

            this.aamx = false;
        }

        /// <summary>
        /// Rate edits on the aawn grid, read from the aaxa column, go to dgvDetail_CalcDisc.
        /// </summary>
        private void dgvDetail_grdRate_TextChanged(object sender, EventArgs e)
        {
            var text = string.Empty;
            try
            {
                text = this.aawn.EditingValue.ToString();
            }
            catch (Exception)
            {
            }

            if (string.IsNullOrEmpty(text))
            {
                text = this.aawn.GetFocusedRowCellDisplayText(this.aaxa).ToString();
            }

            this.dgvDetail_CalcDisc(text);
        }

        private void ggvQuote_grdRate_TextChanged(object sender, EventArgs e)
        {
            var text = string.Empty;
            try
            {
                text = this.aaxq.EditingValue.ToString();
            }
            catch (Exception)
            {
            }

            if (string.IsNullOrEmpty(text))
            {
                text = this.aaxq.GetFocusedRowCellDisplayText(this.aaxu).ToString();
            }

            this.dgvDetail_CalcDisc(text);
        }

        /// <summary>
        /// Unlike the sibling calculations, this runs without checking aamx, isAdding or isEditing, but it
        /// still clears aamx.
        /// </summary>
        private void dgvDetail_CalcDisc(string sEdit)
        {
            var parsed = true;
            var amount = 0.0;
            var discount = 0.0;
            var percent = 0.0;
            // The percentage in acs.S(16512) is kept only if it still yields the entered amount.
            // With 10 and an acs.S(18336) value of 250, entering 25 keeps it, while entering 30
            // resets it to 0.
            var position = this.BindingContext[this.dvPurchaseDetail].Position;
            try
            {
                parsed = double.TryParse(sEdit, out discount);
            }
            catch (Exception)
            {
                parsed = false;
            }

            // An unparsable entry changes nothing in the row.
            if (!parsed)
            {
                this.aamx = false;
                return;
            }

            try
            {
                // A DBNull or non-double cell leaves percent at 0, so the computed figure is 0 and
                // any nonzero entry resets acs.S(16512).
                percent = (double)this.dvPurchaseDetail[position].Row[acs.S(16512)];
            }
            catch (Exception)
            {
            }

            try
            {
                amount = (double)this.dvPurchaseDetail[position].Row[acs.S(18336)];
            }
            catch (Exception)
            {
            }

            // Rounding to two places lets a displayed amount such as 33.33 match 10% of 333.3.
            if (Math.Round(percent / 100.0 * amount, 2) != discount)
            {
                this.dvPurchaseDetail[position].Row[acs.S(16512)] = 0;
            }

            // The entered amount goes into acs.S(16555) whether or not the percentage was kept.
            this.dvPurchaseDetail[position].Row[acs.S(16555)] = discount;
            this.dvPurchaseDetail[position].EndEdit();
            this.dgvDetail_ComputeAndUpdate();
            this.aamx = false;
        }

        /// <summary>
        /// Edits in the aaxg column go to dgvDetail_CalcDiscSum.
        /// </summary>
        private void dgvDetail_grdSdct_TextChanged(object sender, EventArgs e)
        {
            var text = string.Empty;
            try
            {
                text = this.aawn.EditingValue.ToString();
            }
            catch (Exception)
            {
            }

            if (string.IsNullOrEmpty(text))
            {
                text = this.aawn.GetFocusedRowCellDisplayText(this.aaxg).ToString();
            }

            this.dgvDetail_CalcDiscSum(text);
        }

        private void ggvQuote_grdSdct_TextChanged(object sender, EventArgs e)
        {
            var text = string.Empty;
            try
            {
                text = this.aaxq.EditingValue.ToString();
            }
            catch (Exception)
            {
            }

            if (string.IsNullOrEmpty(text))
            {
                text = this.aaxq.GetFocusedRowCellDisplayText(this.aaya).ToString();
            }

            this.dgvDetail_CalcDiscSum(text);
        }

        /// <summary>
        /// Same gate and flow as dgvDetail_CalcLineTotal, but the parsed value goes into the
        /// acs.S(17250) column.
        /// </summary>
        private void dgvDetail_CalcDiscSum(string sEdit)
        {
            var parsed = true;
            var value = 0.0;
            if ((!this.isAdding && !this.isEditing) || !this.aamx)
            {
                return;
            }

            var position = this.BindingContext[this.dvPurchaseDetail].Position;
            try
            {
                parsed = double.TryParse(sEdit, out value);
            }
            catch (Exception)
            {
                parsed = false;
            }

            if (parsed)
            {
                this.dvPurchaseDetail[position].Row[acs.S(17250)] = value;
                this.dvPurchaseDetail[position].EndEdit();
                this.dgvDetail_ComputeAndUpdate();
            }

            this.aamx = false;
        }

        /// <summary>
        /// Ignores the edited text and does not check aamx. It acts on the trimmed acs.S(33108)
        /// value already in the current row.
        /// </summary>
        private void dgvDetail_grdAccount_TextChanged(object sender, EventArgs e)
        {
            var text = string.Empty;
            try
            {
                // Any exception, such as no current row, leaves text empty.
                text = this.dvPurchaseDetail[this.BindingContext[this.dvPurchaseDetail].Position][acs.S(33108)].ToString().Trim();
            }
            catch (Exception)
            {
            }

            if (string.Equals(text, acs.S(18222)))
            {
                this.dgvDetail_ItemCodeEnter();
                return;
            }

            if (string.Equals(text, acs.S(33090)))
            {
                this.GetProductInformation();
                return;
            }

            // dgvRTDetail_GoWeightScale is reached only when text equals acs.S(33088) or
            // acs.S(33145); any other value returns without action.
            if (!string.Equals(text, acs.S(33088)))
            {
                if (!string.Equals(text, acs.S(33145)))
                {
                    return;
                }
            }

            this.dgvRTDetail_GoWeightScale();
        }
    }
}
