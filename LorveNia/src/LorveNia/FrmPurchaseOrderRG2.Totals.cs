/*
 * Keeps the purchase order form's totals and journal postings in step with its item rows and
 * current header row, and tracks edits through the input handlers. Keyboard, mouse and selection
 * handlers set the wcm, wco and wcp flags, call TrackValueChanged and set bAddFlag when the user
 * changes a field. CalculateTotals builds the displayed gross, discount, tax and net figures in
 * order currency and writes per-line values back to the dvItems rows. CalculateLocalTotals
 * recomputes dTotal, dTaxAmount and wda using the rate wdc, which Supplier_Changed and
 * ApplyCurrency set. PostJournalEntries reads those fields and posts each line through
 * PostJournalLine.
 */
namespace LorveNia
{
    public partial class FrmPurchaseOrderRG2 : MDIForm
    {
        /// <summary>
        /// Rounds through decimal to FrmMain.piDecimal places, using the FrmMain.pMRound midpoint
        /// rule. For example, with two places, 12.345 becomes 12.34 under ToEven or 12.35 under
        /// AwayFromZero. Convert.ToDecimal throws for NaN, infinity or values outside the decimal
        /// range.
        /// </summary>
        private static double RoundAmount(double value)
        {
            return System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(value), FrmMain.piDecimal, FrmMain.pMRound));
        }

        private void IntegerTextBox_Leave(object sender, System.EventArgs e)
        {
            // Formatting is skipped entirely while wci is set.
            if (!wci)
            {
                try
                {
                    System.Windows.Forms.TextBox textBox = (System.Windows.Forms.TextBox)sender;
                    // Text that does not parse as an int is left as typed, because the empty catch
                    // swallows the exception.
                    int value = int.Parse(textBox.Text);
                    // The wfc box gets a different format string from every other integer box that
                    // shares this handler.
                    if (textBox.Name == wfc.Name)
                    {
                        textBox.Text = value.ToString(bv.axad(18363));
                    }
                    else
                    {
                        textBox.Text = value.ToString(bv.axad(321779));
                    }
                }
                catch
                {
                }
            }
        }

        private void DecimalTextBox_Leave(object sender, System.EventArgs e)
        {
            // Reformatting happens only while bSaveFlag is set. Text that does not parse as a
            // decimal stays as typed.
            if (bSaveFlag)
            {
                try
                {
                    System.Windows.Forms.TextBox textBox = (System.Windows.Forms.TextBox)sender;
                    decimal value = decimal.Parse(textBox.Text);
                    textBox.Text = value.ToString(bv.axad(18363));
                }
                catch
                {
                }
            }
        }

        private void EditField_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Enter and Escape do not count as edits. Any other key marks the form as changed
            // through TrackValueChanged and bAddFlag.
            if (!bSaveFlag && e.KeyChar != '\r' && e.KeyChar != (char)27)
            {
                TrackValueChanged();
                bAddFlag = true;
            }
        }

        /// <summary>
        /// Applies the same edit rule as EditField_KeyPress to a second group of fields.
        /// </summary>
        private void EditField2_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (!bSaveFlag && e.KeyChar != '\r' && e.KeyChar != (char)27)
            {
                TrackValueChanged();
                bAddFlag = true;
            }
        }

        private void Field_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Delete does not produce a KeyPress character, so it is caught here to count as an
            // edit. When bSaveFlag is set, Delete falls through and matches neither navigation
            // branch.
            if (!bSaveFlag && e.KeyCode == System.Windows.Forms.Keys.Delete)
            {
                TrackValueChanged();
                bAddFlag = true;
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.Down || e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                // Down and Return move focus to the next control in tab order, and Up moves it
                // back, so arrow keys walk the form like Tab.
                this.ProcessTabKey(true);
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.Up)
            {
                this.ProcessTabKey(false);
            }
        }

        /// <summary>
        /// Applies the same edit rule as EditField_KeyPress to a third group of fields.
        /// </summary>
        private void EditField3_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (!bSaveFlag && e.KeyChar != '\r' && e.KeyChar != (char)27)
            {
                TrackValueChanged();
                bAddFlag = true;
            }
        }

        /// <summary>
        /// Return is turned into a synthetic key sequence through SendKeys.
        /// </summary>
        private void Combo_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                System.Windows.Forms.SendKeys.Send(bv.axad(64415));
            }
            // Setting wcm marks that the user has touched a control. Only after that does
            // Combo_SelectedIndexChanged, DatePicker, OrderDate_ValueChanged and Supplier_Changed
            // treat a value change as an edit. Changes made by code before any key or mouse input
            // are not tracked.
            wcm = true;
        }

        /// <summary>
        /// A selection change counts as an edit only after a key or mouse press has set wcm.
        /// </summary>
        private void Combo_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!bSaveFlag && wcm)
            {
                TrackValueChanged();
                bAddFlag = true;
            }
        }

        /// <summary>
        /// Works like Combo_KeyDown but sets wco, so this combo group is tracked separately from
        /// the wcm group.
        /// </summary>
        private void OtherCombo_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                System.Windows.Forms.SendKeys.Send(bv.axad(64415));
            }
            wco = true;
        }

        /// <summary>
        /// A selection change counts as an edit only after OtherCombo_KeyDown or
        /// OtherCombo_MouseDown has set wco.
        /// </summary>
        private void OtherCombo_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!bSaveFlag && wco)
            {
                TrackValueChanged();
                bAddFlag = true;
            }
        }

        private void OtherCombo_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            wco = true;
        }

        private void Combo_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            wcm = true;
        }

        /// <summary>
        /// Return moves focus on. Up and Down change the picker's date, so they count as an edit
        /// unless bSaveFlag is set.
        /// </summary>
        private void DatePicker_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                this.ProcessTabKey(true);
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.Down || e.KeyCode == System.Windows.Forms.Keys.Up)
            {
                if (!bSaveFlag)
                {
                    TrackValueChanged();
                    bAddFlag = true;
                }
            }
            wcm = true;
        }

        /// <summary>
        /// Return moves focus to the next control. Any key press sets wcp, so the next
        /// CheckedChanged is treated as user input.
        /// </summary>
        private void CheckBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.ProcessTabKey(true);
            }
            wcp = true;
        }

        private void CheckBox_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            wcp = true;
        }

        /// <summary>
        /// bAddFlag is set on every change, even when wcp is not set. TrackValueChanged and the
        /// recalculation run only after a key or mouse press has set wcp.
        /// </summary>
        private void CheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!bSaveFlag && wcp)
            {
                TrackValueChanged();
            }
            bAddFlag = true;
            if (wcp)
            {
                // Commits pending edits of the bound controls into the current weu row before
                // CalculateTotals reads header cells such as charges and tax rate from that row.
                this.BindingContext[weu].EndCurrentEdit();
                CalculateTotals();
            }
        }

        /// <summary>
        /// Highlights the focused check box. CheckBox_Leave restores the colour kept in wca.
        /// </summary>
        private void CheckBox_Enter(object sender, System.EventArgs e)
        {
            System.Windows.Forms.CheckBox checkBox = (System.Windows.Forms.CheckBox)sender;
            checkBox.BackColor = System.Drawing.Color.AntiqueWhite;
        }

        private void CheckBox_Leave(object sender, System.EventArgs e)
        {
            System.Windows.Forms.CheckBox checkBox = (System.Windows.Forms.CheckBox)sender;
            checkBox.BackColor = wca;
        }

        /// <summary>
        /// Switches in-place editing of the item grid on or off.
        /// </summary>
        private void SetGridEditable(bool editable)
        {
            gvMain.OptionsBehavior.Editable = editable;
        }

        /// <summary>
        /// Recomputes the order totals from the line rows and the current header row. The gross
        /// total goes in dTotal, the discount in wcy and the tax in dTaxAmount. Each line's net value is
        /// written back to its row. When bSaveFlag is set, the computed discount and tax are also stored
        /// on the row.
        /// </summary>
        private void CalculateTotals()
        {
            double storedTax = 0d;
            double charges = 0d;
            double extraCharges = 0d;
            double amount, baseAmount, discountPercent, discountAmount, taxAmount, taxPercent;
            // The three running totals are reset here, so each call rebuilds them from scratch
            // from every row in dvItems.
            dTotal = 0d;
            wcy = 0d;
            dTaxAmount = 0d;
            for (int i = 0; i < dvItems.Count; i++)
            {
                amount = 0d;
                discountPercent = 0d;
                discountAmount = 0d;
                taxAmount = 0d;
                taxPercent = 0d;
                try
                {
                    // A missing, null or non-double cell leaves the value at 0, because the empty
                    // catch swallows the cast failure.
                    amount = (double)dvItems[i][bv.axad(18336)];
                }
                catch
                {
                }
                try
                {
                    discountPercent = (double)dvItems[i][bv.axad(16512)];
                }
                catch
                {
                }
                try
                {
                    taxPercent = (double)dvItems[i][bv.axad(17250)];
                }
                catch
                {
                }
                // Rows with a zero amount add nothing to any total and are not written back.
                if (amount != 0d)
                {
                    dTotal += amount;
                    // When wgs is checked, tax is taken from the full line amount before discount,
                    // and the line discount is applied afterwards. In the other branch, discount
                    // comes first and tax is computed on what remains.
                    if (wgs.Checked)
                    {
                        if (taxPercent != 0d)
                        {
                            if (checkBox1.Checked)
                            {
                                // When checkBox1 is checked, tax is added on top of the amount:
                                // 100 at 10 percent gives 10. Otherwise the amount already
                                // contains the tax, which is extracted: 110 minus 110 divided by
                                // 1.1 gives 10.
                                taxAmount = RoundAmount(amount * taxPercent / 100d);
                            }
                            else
                            {
                                taxAmount = RoundAmount(amount - amount / (1d + taxPercent / 100d));
                            }
                        }
                        dTaxAmount += taxAmount;
                        if (checkBox1.Checked)
                        {
                            // With tax added on top, the line discount base includes that tax. For
                            // example, 100 plus 10 tax at a 5 percent discount gives 5.5.
                            baseAmount = amount + taxAmount;
                        }
                        else
                        {
                            baseAmount = amount;
                        }
                        if (discountPercent != 0d)
                        {
                            // A discount percentage wins over any stored discount amount. The
                            // stored amount is used only when the percentage is zero.
                            discountAmount = RoundAmount(baseAmount * discountPercent / 100d);
                        }
                        else
                        {
                            try
                            {
                                discountAmount = (double)dvItems[i][bv.axad(16555)];
                            }
                            catch
                            {
                            }
                        }
                        // When wgs is checked, this per-line discount sum is later thrown away and
                        // replaced by the header percentage in wfh.
                        wcy += discountAmount;
                        // Line cells are written back only while bSaveFlag is set. Otherwise the rows
                        // keep their own discount and tax values.
                        if (bSaveFlag)
                        {
                            if (discountPercent != 0d)
                            {
                                dvItems[i][bv.axad(16555)] = discountAmount;
                            }
                            dvItems[i][bv.axad(17172)] = taxAmount;
                        }
                    }
                    else
                    {
                        // Discount comes first here. For example, 200 at 10 percent gives 20
                        // discount, and tax is then computed on the remaining 180.
                        if (discountPercent != 0d)
                        {
                            discountAmount = RoundAmount(amount * discountPercent / 100d);
                        }
                        else
                        {
                            try
                            {
                                discountAmount = (double)dvItems[i][bv.axad(16555)];
                            }
                            catch
                            {
                            }
                        }
                        wcy += discountAmount;
                        if (taxPercent != 0d)
                        {
                            if (checkBox1.Checked)
                            {
                                // At 5 percent added tax, the remaining 180 gives a tax of 9.
                                taxAmount = RoundAmount((amount - discountAmount) * taxPercent / 100d);
                            }
                            else
                            {
                                baseAmount = amount - discountAmount;
                                // With tax included, the remaining 180 at 20 percent gives 180
                                // minus 150, which is 30.
                                taxAmount = RoundAmount(baseAmount - baseAmount / (1d + taxPercent / 100d));
                            }
                        }
                        dTaxAmount += taxAmount;
                        if (bSaveFlag)
                        {
                            if (discountPercent != 0d)
                            {
                                dvItems[i][bv.axad(16555)] = discountAmount;
                            }
                            dvItems[i][bv.axad(17172)] = taxAmount;
                        }
                    }
                    // The net line value excludes tax only when the tax was part of the amount.
                    // For example, 110 gross with 10 included tax and no discount stores 100,
                    // while added tax stores amount minus discount alone.
                    if (checkBox1.Checked)
                    {
                        dvItems[i][bv.axad(63631)] = amount - discountAmount;
                    }
                    else
                    {
                        dvItems[i][bv.axad(63631)] = amount - discountAmount - taxAmount;
                    }
                    // Commits the edits to the row view so the grid refresh at the end of the
                    // method shows the new values.
                    dvItems[i].EndEdit();
                }
            }
            try
            {
                // Header charges and the second charge cell are read from the current weu row and
                // summed. If the first cell is missing, the second is still added to 0.
                charges = (double)weu[this.BindingContext[weu].Position][bv.axad(20351)];
            }
            catch
            {
            }
            try
            {
                extraCharges = (double)weu[this.BindingContext[weu].Position][bv.axad(97922)];
                charges += extraCharges;
            }
            catch
            {
            }
            if (wgs.Checked)
            {
                // When wgs is checked, the line discounts are discarded, so the header tax below
                // is computed on the undiscounted gross.
                wcy = 0d;
            }
            // When wfa is checked, one header tax rate replaces the sum of line taxes. It is
            // applied to the gross total minus the discount, in the same added or included manner
            // as the lines.
            if (wfa.Checked)
            {
                taxPercent = 0d;
                try
                {
                    taxPercent = (double)weu[this.BindingContext[weu].Position][bv.axad(17250)];
                }
                catch
                {
                }
                if (checkBox1.Checked)
                {
                    dTaxAmount = RoundAmount((dTotal - wcy) * taxPercent / 100d);
                }
                else
                {
                    baseAmount = dTotal - wcy;
                    dTaxAmount = RoundAmount(baseAmount - baseAmount / (1d + taxPercent / 100d));
                }
            }
            try
            {
                storedTax = (double)weu[this.BindingContext[weu].Position][bv.axad(97846)];
            }
            catch
            {
            }
            // A stored tax within less than 1 of the computed figure replaces it. Stored 15.00
            // against a computed 15.40 keeps 15.00, while against 16.20 the computed value stays.
            // A difference of exactly 1 keeps the computed value.
            if ((storedTax > dTaxAmount && storedTax - dTaxAmount < 1d) || (storedTax < dTaxAmount && dTaxAmount - storedTax < 1d))
            {
                dTaxAmount = storedTax;
            }
            wiu.Text = dTaxAmount.ToString(bv.axad(18363));
            wiv.Text = charges.ToString(bv.axad(18363));
            if (wgs.Checked)
            {
                try
                {
                    // When wgs is checked, a blank or unparsable wfh gives 0, and then wcy stays
                    // at 0 with no discount at all.
                    discountPercent = double.Parse(wfh.Text);
                }
                catch
                {
                    discountPercent = 0d;
                }
                double discountBase;
                if (checkBox1.Checked)
                {
                    // The header discount base includes charges, and includes tax only when tax is
                    // added on top. For example, a gross of 1000, tax of 100, charges of 50 and 10
                    // percent gives 115.
                    discountBase = dTotal + dTaxAmount + charges;
                }
                else
                {
                    discountBase = dTotal + charges;
                }
                if (discountPercent != 0d)
                {
                    wcy = RoundAmount(discountBase * discountPercent / 100d);
                }
            }
            // Included tax is already inside the gross, so it is added back only in added-tax
            // mode. For example, gross 1000, discount 50, tax 95 and charges 20 give 1065 when
            // added, or 970 when included.
            if (checkBox1.Checked)
            {
                dTotal = RoundAmount(dTotal - wcy + dTaxAmount + charges);
            }
            else
            {
                dTotal = RoundAmount(dTotal - wcy + charges);
            }
            wiw.Text = wcy.ToString(bv.axad(18363));
            wit.Text = dTotal.ToString(bv.axad(18363));
            // Both bound views are refreshed so the written-back line values appear.
            grdMain.RefreshDataSource();
            wib.RefreshDataSource();
        }

        /// <summary>
        /// Repeats the totals in home currency by multiplying with the rate wdc. It sets dTotal, dTaxAmount
        /// and wda, which the journal posting reads. Line tax here is always computed on the amount
        /// after discount.
        /// </summary>
        private void CalculateLocalTotals()
        {
            double itemTotal = 0d;
            double lineTax = 0d;
            double discountTotal = 0d;
            double amount, discountPercent, discountAmount, taxPercent;
            double charges = 0d;
            double extraCharges = 0d;
            // These shared fields are overwritten, so whichever of the two total methods ran last
            // decides what PostJournalEntries reads. wcy is reset to 0 and is not recomputed here.
            dTotal = 0d;
            wcy = 0d;
            dTaxAmount = 0d;
            for (int i = 0; i < dvItems.Count; i++)
            {
                amount = 0d;
                discountPercent = 0d;
                discountAmount = 0d;
                taxPercent = 0d;
                try
                {
                    amount = (double)dvItems[i][bv.axad(18336)];
                }
                catch
                {
                }
                try
                {
                    discountPercent = (double)dvItems[i][bv.axad(16512)];
                }
                catch
                {
                }
                try
                {
                    taxPercent = (double)dvItems[i][bv.axad(17250)];
                }
                catch
                {
                }
                if (amount != 0d)
                {
                    itemTotal += amount;
                    // Line discounts here ignore wgs, so a header discount percentage has no
                    // effect on the local-currency totals.
                    if (discountPercent != 0d)
                    {
                        discountAmount = RoundAmount(amount * discountPercent / 100d);
                    }
                    else
                    {
                        try
                        {
                            discountAmount = (double)dvItems[i][bv.axad(16555)];
                        }
                        catch
                        {
                        }
                    }
                    discountTotal += discountAmount;
                    // Unlike CalculateTotals, line tax is summed unconverted and only converted
                    // once below. A line with a zero rate adds 0 in either formula.
                    if (checkBox1.Checked)
                    {
                        lineTax += RoundAmount((amount - discountAmount) * taxPercent / 100d);
                    }
                    else
                    {
                        lineTax += RoundAmount(amount - discountAmount - (amount - discountAmount) / (1d + taxPercent / 100d));
                    }
                }
            }
            try
            {
                charges = (double)weu[this.BindingContext[weu].Position][bv.axad(20351)];
            }
            catch
            {
            }
            try
            {
                extraCharges = (double)weu[this.BindingContext[weu].Position][bv.axad(97922)];
                charges += extraCharges;
            }
            catch
            {
            }
            taxPercent = 0d;
            try
            {
                taxPercent = (double)weu[this.BindingContext[weu].Position][bv.axad(17250)];
            }
            catch
            {
            }
            // wdb holds only the second charge cell converted, while wda converts the combined
            // charges.
            wdb = RoundAmount(extraCharges * wdc);
            // The net item total is converted and cut to nine places before the final rounding.
            // For example, 1000 minus 100 at a rate of 1.25 gives 1125.
            itemTotal = RoundAmount(System.Math.Round((itemTotal - discountTotal) * wdc, 9));
            wda = RoundAmount(charges * wdc);
            // Without wfa, the summed line tax is converted. With wfa, the header rate is applied
            // to the already converted net total, so the two paths can round differently.
            if (!wfa.Checked)
            {
                dTaxAmount = RoundAmount(lineTax * wdc);
            }
            else if (checkBox1.Checked)
            {
                dTaxAmount = RoundAmount(itemTotal * taxPercent / 100d);
            }
            else
            {
                dTaxAmount = RoundAmount(itemTotal - itemTotal / (1d + taxPercent / 100d));
            }
            // Matches the final total rule in CalculateTotals, but on converted figures and with
            // the discount already taken out of itemTotal.
            if (checkBox1.Checked)
            {
                dTotal = RoundAmount(itemTotal + dTaxAmount + wda);
            }
            else
            {
                dTotal = RoundAmount(itemTotal + wda);
            }
        }

        /// <summary>
        /// The edit tracking uses the shared wcm flag. The date clamp below runs on every change,
        /// including changes made by code.
        /// </summary>
        private void OrderDate_ValueChanged(object sender, System.EventArgs e)
        {
            if (!bSaveFlag && wcm)
            {
                TrackValueChanged();
                bAddFlag = true;
            }
            System.TimeSpan difference = wgn.Value.Subtract(wgm.Value);
            // TimeSpan.Days truncates toward zero, so wgn is reset to wgm's date only when it is
            // at least one whole day earlier. A gap of a few hours does not trigger it.
            if (difference.Days < 0)
            {
                wgn.Value = wgm.Value.Date;
            }
        }

        /// <summary>
        /// Writes one journal line through wbp. It runs only when wcj is set. A failure is reported
        /// through pDelete and is not rethrown, so later lines still post.
        /// </summary>
        private void PostJournalLine(System.DateTime entryDate, string accountId, object accountName, string reference, object credit, object debit)
        {
            // Every parameter is filled even when wcj is clear and nothing is executed.
            wbp.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
            wbp.Parameters[bv.axad(61266)].Value = bv.axad(96524);
            wbp.Parameters[bv.axad(49763)].Value = entryDate;
            wbp.Parameters[bv.axad(61259)].Value = accountId;
            wbp.Parameters[bv.axad(61249)].Value = accountName;
            wbp.Parameters[bv.axad(61311)].Value = reference;
            wbp.Parameters[bv.axad(61281)].Value = credit;
            wbp.Parameters[bv.axad(61289)].Value = debit;
            wbp.Parameters[bv.axad(42904)].Value = wdq;
            // Two values are copied from wcc, so PostJournalEntries must assign wcc before its
            // first call here.
            wbp.Parameters[bv.axad(20400)].Value = wcc[bv.axad(20400)];
            wbp.Parameters[bv.axad(18393)].Value = wcc[bv.axad(18393)];
            wbp.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
            try
            {
                if (wcj)
                {
                    wbp.ExecuteNonQuery();
                }
            }
            catch (System.Exception ex)
            {
                pDelete(ex.Message);
            }
        }

        /// <summary>
        /// Groups the item rows by their trimmed account cell and sums another cell per group. It
        /// then posts debits for items, charges and tax, and one credit of dTotal to the payable
        /// account.
        /// </summary>
        private void PostJournalEntries()
        {
            double total = 0d;
            System.DateTime entryDate = wgn.Value.Date;
            // The parallel arrays start with ten slots and double when full. For example, the
            // eleventh distinct account grows both arrays to 20.
            double[] amounts = new double[10];
            string[] accounts = new string[10];
            int lastIndex = -1;
            for (int row = 0; row < dvItems.Count; row++)
            {
                bool found = false;
                // Unused slots hold null and never equal a trimmed string, so the search can scan
                // the whole array safely. A null or DBNull account cell becomes an empty string
                // and forms its own group.
                for (int k = 0; k < accounts.Length; k++)
                {
                    // Rows whose amount cell is missing or not a double still join or create their
                    // group, but they add 0.
                    if (accounts[k] == dvItems[row][bv.axad(19815)].ToString().Trim())
                    {
                        found = true;
                        try
                        {
                            amounts[k] += (double)dvItems[row][bv.axad(33032)];
                        }
                        catch
                        {
                        }
                        break;
                    }
                }
                if (!found)
                {
                    lastIndex++;
                    if (lastIndex == accounts.Length)
                    {
                        System.Array.Resize(ref accounts, accounts.Length * 2);
                        System.Array.Resize(ref amounts, amounts.Length * 2);
                    }
                    accounts[lastIndex] = dvItems[row][bv.axad(19815)].ToString().Trim();
                    try
                    {
                        amounts[lastIndex] = (double)dvItems[row][bv.axad(33032)];
                    }
                    catch
                    {
                    }
                }
            }
            // Only slots up to lastIndex are summed. Slots beyond it exist only through the array
            // doubling.
            for (int k = 0; k <= lastIndex; k++)
            {
                total += amounts[k];
            }
            // wcc must be assigned before any PostJournalLine call, because that method reads two
            // of its cells.
            wcc = (System.Data.DataRowView)this.BindingContext[weu].Current;
            string reference = wgu.Text;
            // In perpetual mode, each account group gets its own debit line, and the empty-account
            // group goes to wdo and wdp. Otherwise one debit of the grand total goes to wde.
            if (FrmMain.pbPerpetual)
            {
                for (int k = 0; k <= lastIndex; k++)
                {
                    if (string.IsNullOrEmpty(accounts[k]))
                    {
                        PostJournalLine(entryDate, wdo, wdp, reference, 0, amounts[k]);
                    }
                    else
                    {
                        PostJournalLine(entryDate, accounts[k], FrmMain.GetAccountName(accounts[k]), reference, 0, amounts[k]);
                    }
                }
            }
            else
            {
                PostJournalLine(entryDate, wde, wdj, reference, 0, total);
            }
            // Charges are debited only when positive. A blank or unreadable account cell on the
            // header falls back to wdi and wdn.
            if (wda > 0d)
            {
                string chargesAccount;
                try
                {
                    chargesAccount = wcc[bv.axad(19586)].ToString().Trim();
                }
                catch
                {
                    chargesAccount = "";
                }
                if (string.IsNullOrEmpty(chargesAccount))
                {
                    PostJournalLine(entryDate, wdi, wdn, reference, 0, wda);
                }
                else
                {
                    PostJournalLine(entryDate, chargesAccount, wfv.Text, reference, 0, wda);
                }
            }
            // Tax is debited only when positive. wje chooses between the wdg and wdf accounts.
            if (dTaxAmount > 0d)
            {
                if (wje.Checked)
                {
                    PostJournalLine(entryDate, wdg, wdl, reference, 0, dTaxAmount);
                }
                else
                {
                    PostJournalLine(entryDate, wdf, wdk, reference, 0, dTaxAmount);
                }
            }
            // A missing or non-string payable cell leaves the text empty, and the credit then goes
            // to the default wdh account.
            string payableAccount = "";
            try
            {
                payableAccount = (string)weu[this.BindingContext[weu].Position][bv.axad(97968)];
            }
            catch
            {
            }
            if (string.IsNullOrEmpty(payableAccount))
            {
                PostJournalLine(entryDate, wdh, wdm, reference, dTotal, 0);
            }
            else
            {
                PostJournalLine(entryDate, payableAccount, FrmMain.GetAccountName(payableAccount), reference, dTotal, 0);
            }
        }

        /// <summary>
        /// Adds the amount to the account's period, year and balance figures. The period column
        /// name is the prefix followed by the number in fyear. When no row is found, nothing is
        /// written. It runs in the shared transaction from FrmMain.
        /// </summary>
        private void UpdateAccountBalance(double amount, string accountId)
        {
            double yearAmount = 0d;
            double balanceAmount = 0d;
            double periodAmount = 0d;
            int statusValue = 0;
            bool found = false;
            // For example, a prefix followed by fyear 3 names that period's column, which is then
            // read and updated.
            string periodColumn = bv.axad(93775) + fyear.ToString();
            // Quotes in the account id are doubled before it is placed in the command text, and a
            // null id becomes empty.
            wbo.CommandText = bv.axad(93096) + periodColumn + bv.axad(92744) + (accountId ?? "").Replace("'", "''") + bv.axad(5791);
            wbo.Transaction = FrmMain.pTransaction;
            // Only the first returned row is used.
            wbw = wbo.ExecuteReader();
            if (wbw.Read())
            {
                try
                {
                    // Any missing or null cell leaves its figure at 0, so the update then writes
                    // just the amount into that figure.
                    yearAmount = (double)wbw[bv.axad(93760)];
                }
                catch
                {
                }
                try
                {
                    balanceAmount = (double)wbw[bv.axad(51048)];
                }
                catch
                {
                }
                try
                {
                    periodAmount = (double)wbw[periodColumn];
                }
                catch
                {
                }
                try
                {
                    statusValue = int.Parse(wbw[bv.axad(36886)].ToString());
                }
                catch
                {
                }
                found = true;
            }
            // The reader is closed before the update command runs on the same transaction's
            // connection.
            wbw.Close();
            if (found)
            {
                wbq.Transaction = FrmMain.pTransaction;
                wbq.CommandText = bv.axad(92782) + periodColumn + bv.axad(92674);
                wbq.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                // Each figure is the old value plus amount. A period value of 100 and an amount of
                // 25 gives 125, and a negative amount reduces the figures. The status read from
                // the row is written back unchanged.
                wbq.Parameters[bv.axad(93775)].Value = amount + periodAmount;
                wbq.Parameters[bv.axad(93760)].Value = amount + yearAmount;
                wbq.Parameters[bv.axad(51048)].Value = amount + balanceAmount;
                wbq.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                wbq.Parameters[bv.axad(36886)].Value = statusValue;
                try
                {
                    // When wcj is clear, the row is still read, but nothing is written.
                    if (wcj)
                    {
                        wbq.ExecuteNonQuery();
                    }
                }
                catch (System.Exception ex)
                {
                    pDelete(ex.Message);
                }
            }
        }

        /// <summary>
        /// Edit tracking uses the shared wcm flag. The currency is re-applied only after user input
        /// has set wcm.
        /// </summary>
        private void Supplier_Changed(object sender, System.EventArgs e)
        {
            if (!bSaveFlag && wcm)
            {
                TrackValueChanged();
                bAddFlag = true;
            }
            if (wcm)
            {
                try
                {
                    string currencyId = "";
                    try
                    {
                        // Reads the currency cell of the current wev row. An unreadable cell
                        // leaves it blank.
                        currencyId = wev[this.BindingContext[wev].Position][bv.axad(16761)].ToString().Trim();
                    }
                    catch
                    {
                    }
                    if (!string.IsNullOrEmpty(currencyId))
                    {
                        ApplyCurrency(currencyId);
                    }
                    else
                    {
                        // A supplier without a currency falls back to a rate of 1 and resets the
                        // wjj selection to its first entry.
                        wdc = 1d;
                        wjj.SelectedIndex = 0;
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Sets wdc, which CalculateLocalTotals multiplies by, shows it in wgr, and stores the
        /// currency and rate on the header row.
        /// </summary>
        private void ApplyCurrency(string currencyId)
        {
            // Going through ToShortDateString and DateTime.Parse drops the time part of
            // FrmMain.pdDate before the rate lookup.
            wdc = FrmMain.GetBuyingRate(currencyId, System.DateTime.Parse(FrmMain.pdDate.ToShortDateString()));
            // A zero rate is replaced by 1, so local totals are never multiplied down to zero.
            if (wdc == 0d)
            {
                wdc = 1d;
            }
            wgr.Text = wdc.ToString();
            wgr.Refresh();
            // Position -1 means weu has no current row, so there is nothing to write to.
            if (this.BindingContext[weu].Position != -1)
            {
                weu[this.BindingContext[weu].Position][bv.axad(16761)] = currencyId;
                weu[this.BindingContext[weu].Position][bv.axad(16723)] = wdc;
            }
        }
    }
}
