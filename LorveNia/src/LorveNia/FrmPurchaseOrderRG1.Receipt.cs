/*
 * Tracks whether the user has touched an input, recomputes purchase order totals from the line
 * rows in abkp and the header row in abqh, reloads the serial, set-line and extra detail tables,
 * and books a receipt by writing received quantities, per-line tax and costs back to the rows. The
 * key and mouse handlers set fieldTouched, and the change handlers recalculate only once it is
 * set. CalculateTotals, RecalculateReceiptTotals and BookReceipt share fields such as abmg, abmi
 * and abmk, and each zeroes them before summing and leaves its own results there. Amounts are
 * rounded through decimal to FrmMain.piDecimal or piDecimalC places with FrmMain.pMRound;
 * checkBox1 chooses between tax added on top of an amount and tax held inside it, and absu decides
 * whether tax or TaxAmt1 is worked out first. BookReceipt calls GetReceiptCostTarget to put the
 * rounding gap on one line, then passes its tax total to SpreadExtraCost.
 */
namespace LorveNia
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class FrmPurchaseOrderRG1 : MDIForm
    {
        /// <summary>
        /// Enter moves focus on as Tab would. Any key sets fieldTouched, so the change handlers treat the
        /// next change as made by the user.
        /// </summary>
        private void Field_KeyPress(object sender, KeyPressEventArgs e)
        {
            // sender is cast to CheckBox, so attaching this handler to any other kind of control
            // throws InvalidCastException.
            CheckBox checkBox = (CheckBox) sender;
            if (e.KeyChar == '\r')
            {
                // e.Handled is not set, so after focus moves on the Enter character still goes
                // through the control's normal key handling.
                this.ProcessTabKey(true);
            }
            // Set for every key, not just Enter, so any key press counts as a user change.
            this.fieldTouched = true;
        }

        /// <summary>
        /// A mouse press sets fieldTouched as well.
        /// </summary>
        private void Field_MouseDown(object sender, MouseEventArgs e)
        {
            this.fieldTouched = true;
        }

        /// <summary>
        /// Totals are recomputed only once a key or mouse press has set fieldTouched, and RefreshBoundManager runs only
        /// when neither isAdding nor isEditing is set.
        /// </summary>
        private void RecalculateIfTouched(object sender, EventArgs e)
        {
            // The bound manager is refreshed only outside add and edit mode, so an edit in
            // progress is not disturbed.
            if (!this.isAdding && !this.isEditing && this.fieldTouched)
            {
                this.RefreshBoundManager();
            }
            if (this.fieldTouched)
            {
                // isChanged is set only after a real user action; acig, by contrast, sets it on
                // every call.
                this.isChanged = true;
                this.CalculateTotals();
            }
        }

        /// <summary>
        /// Runs the same steps as RecalculateIfTouched, except that isChanged is set even with no
        /// prior key or mouse press, and when abse is checked and FrmMain.pbIsWarningOn is set, the
        /// Please_print_before_closing message goes out through abkx before the totals are
        /// recalculated.
        /// </summary>
        private void acig(object sender, EventArgs e)
        {
            if (!this.isAdding && !this.isEditing && this.fieldTouched)
            {
                this.RefreshBoundManager();
            }
            this.isChanged = true;
            if (this.fieldTouched)
            {
                if (this.abse.Checked)
                {
                    if (FrmMain.pbIsWarningOn)
                    {
                        // The message is sent on every call that has fieldTouched set while abse
                        // is checked, not only on the call that checks it.
                        this.abkx.SendMessageBox(LorveNiaEnum.ErrorMessage.Please_print_before_closing);
                    }
                }
                this.CalculateTotals();
            }
        }

        private void CheckBox_Enter(object sender, EventArgs e)
        {
            CheckBox checkBox = (CheckBox) sender;
            // Marks the focused check box; CheckBox_Leave puts the colour back.
            checkBox.BackColor = Color.AntiqueWhite;
        }

        private void CheckBox_Leave(object sender, EventArgs e)
        {
            CheckBox checkBox = (CheckBox) sender;
            // Restores sBackColor1, undoing the AntiqueWhite colour set by CheckBox_Enter.
            checkBox.BackColor = this.sBackColor1;
        }

        /// <summary>
        /// Looks productKey up in abqg and returns the trimmed ProductName. As a side effect it
        /// stores the row's ProductSupplierRef in abne, so callers can read both from one lookup.
        /// </summary>
        private string GetProductName(string productKey)
        {
            // The filter is cleared first so Find searches every row of abqg, not only those left
            // visible by an earlier filter.
            this.abqg.RowFilter = "";
            int index = this.abqg.Find(productKey);
            if (index == -1)
            {
                // abne is emptied so a failed lookup does not leave the previous product's
                // reference behind.
                this.abne = "";
                return "";
            }
            this.abne = this.abqg[index]["ProductSupplierRef"].ToString().Trim();
            return this.abqg[index]["ProductName"].ToString().Trim();
        }

        /// <summary>
        /// Reloads the serial rows for key into abql.InventorySerial. The grid acbn is detached
        /// while the table is cleared and refilled, and rebound to absq afterwards.
        /// </summary>
        private void LoadSerials(string key)
        {
            this.acbn.DataSource = null;
            // Clear runs only when the table has rows. Errors here and in Load are swallowed,
            // leaving the grid with whatever was loaded, possibly nothing.
            try
            {
                if (this.abql.InventorySerial.Rows.Count > 0)
                {
                    this.abql.InventorySerial.Clear();
                }
            }
            catch
            {
            }
            // The key is bound to the command's "?0" parameter; the query text is held by abif.
            this.abif.Parameters["?0"].Value = key;
            try
            {
                this.abql.InventorySerial.Load(this.abif.ExecuteReader());
            }
            catch
            {
            }
            // Rebinding only after Load means the grid sees the finished table once and not each
            // row as it arrives.
            this.acbn.DataSource = this.absq;
            // AcceptChanges marks every loaded row unchanged, so only edits made after this point
            // show up as pending changes.
            this.abql.InventorySerial.AcceptChanges();
        }

        /// <summary>
        /// Same clear, load, rebind and AcceptChanges pattern as LoadSerials, for abql.InventoryCS
        /// through command abjc and grid abzf.
        /// </summary>
        private void LoadSetLines(string key)
        {
            this.abzf.DataSource = null;
            try
            {
                // abtv.Count counts only the rows visible through that view, so when a filter
                // hides every row the table is not cleared before the new load is added to it.
                if (this.abtv.Count > 0)
                {
                    this.abql.InventoryCS.Clear();
                }
            }
            catch
            {
            }
            this.abjc.Parameters["?0"].Value = key;
            try
            {
                this.abql.InventoryCS.Load(this.abjc.ExecuteReader());
            }
            catch
            {
            }
            this.abzf.DataSource = this.abtv;
            this.abql.InventoryCS.AcceptChanges();
        }

        /// <summary>
        /// Same reload pattern for abql.PurchaseEx, with a second query parameter for the address
        /// key.
        /// </summary>
        private void LoadPurchaseExtras(string key, string addressKey)
        {
            this.abxr.DataSource = null;
            try
            {
                if (this.abto.Count > 0)
                {
                    this.abql.PurchaseEx.Clear();
                }
            }
            catch
            {
            }
            if (string.IsNullOrEmpty(addressKey))
            {
                // A null or empty addressKey becomes "ADDRESS1", so the query always receives a
                // value for "?1".
                addressKey = "ADDRESS1";
            }
            this.abiy.Parameters["?0"].Value = key;
            // key goes to "?0" and the address key to "?1", matching the parameter order abiy
            // expects.
            this.abiy.Parameters["?1"].Value = addressKey;
            try
            {
                this.abql.PurchaseEx.Load(this.abiy.ExecuteReader());
            }
            catch
            {
            }
            this.abxr.DataSource = this.abto;
            this.abql.PurchaseEx.AcceptChanges();
        }

        /// <summary>
        /// Fills abow from the product of the current abkp row: its ProductComment first, then its
        /// Partnumber, each passed to FrmMain.SetComboBoxDataUN.
        /// </summary>
        private void FillProductComment()
        {
            string comment = "";
            string partNumber = "";
            // The current row is the one the form's binding context is positioned on, not a row
            // passed in.
            int position = this.BindingContext[this.abkp].Position;
            this.abqg.RowFilter = "";
            // If the product is not found, comment and partNumber stay empty strings and those are
            // what get passed on.
            int index = this.abqg.Find(this.abkp[position]["ProductSupplierRef"].ToString().Trim());
            if (index != -1)
            {
                comment = this.abqg[index]["ProductComment"].ToString().Trim();
                partNumber = this.abqg[index]["Partnumber"].ToString().Trim();
            }
            // abow is cleared first, so the comment and the part number replace whatever it held
            // before.
            this.abow.Clear();
            FrmMain.SetComboBoxDataUN(comment, this.abow);
            FrmMain.SetComboBoxDataUN(partNumber, this.abow);
        }

        /// <summary>
        /// Sums the abkp rows into abmg (amounts), abmi (TaxAmt1) and abmk (tax), reads FOC,
        /// Tax_Amt, AdjustmentValue and TAXAMTINCLUSIVE from the current abqh row, shows the
        /// results in abvh, abvi, abvj and abvg, and leaves the grand total in abmg. Row values are
        /// written back only in add or edit mode, except when a header tax rate of 0 zeroes the
        /// rows.
        /// </summary>
        public void CalculateTotals()
        {
            double taxInclusive = 0.0;
            double taxAmt = 0.0;
            double adjustment = 0.0;
            this.abmg = 0.0;
            this.abmi = 0.0;
            this.abmm = 0.0;
            this.abmk = 0.0;
            // The loop covers abkp under whatever RowFilter it currently has, so rows hidden by a
            // filter are left out of every total.
            for (int i = 0; i < this.abkp.Count; i++)
            {
                double amount = 0.0;
                double netRate = 0.0;
                double taxAmt1 = 0.0;
                double netAmt = 0.0;
                double taxRate = 0.0;
                // A read that throws, for example on a DBNull cell, leaves that value at 0.0.
                try
                {
                    amount = (double) this.abkp[i]["Amt"];
                }
                catch
                {
                }
                try
                {
                    netRate = (double) this.abkp[i]["NetRate"];
                }
                catch
                {
                }
                try
                {
                    taxRate = (double) this.abkp[i]["Tax_Rate"];
                }
                catch
                {
                }
                // Rows with Amt 0 add nothing to any total and are never written back.
                if (amount != 0.0)
                {
                    this.abmg += amount;
                    // With absu checked, tax is taken on the full amount first, and TaxAmt1 is
                    // then worked out on a base that may include that tax.
                    if (this.absu.Checked)
                    {
                        if (taxRate != 0.0)
                        {
                            if (this.checkBox1.Checked)
                            {
                                // checkBox1 checked means tax goes on top: Amt 100 at Tax_Rate 10
                                // gives NetAmt 10.
                                netAmt = Convert.ToDouble(Math.Round(Convert.ToDecimal(amount * taxRate / 100.0), FrmMain.piDecimal, FrmMain.pMRound));
                            }
                            else
                            {
                                // Unchecked means the amount already holds the tax, which is taken
                                // out: Amt 110 at Tax_Rate 10 gives 110 - 110/1.1 = 10.
                                netAmt = Convert.ToDouble(Math.Round(Convert.ToDecimal(amount - (amount / (1.0 + taxRate / 100.0))), FrmMain.piDecimal, FrmMain.pMRound));
                            }
                        }
                        this.abmk += netAmt;
                        double baseAmt;
                        // When tax is added on top, TaxAmt1 is worked out on amount plus tax: Amt
                        // 100, tax 10, NetRate 5 gives TaxAmt1 5.5.
                        if (this.checkBox1.Checked)
                        {
                            baseAmt = amount + netAmt;
                        }
                        else
                        {
                            baseAmt = amount;
                        }
                        if (netRate != 0.0)
                        {
                            taxAmt1 = Convert.ToDouble(Math.Round(Convert.ToDecimal(baseAmt * netRate / 100.0), FrmMain.piDecimal, FrmMain.pMRound));
                        }
                        else
                        {
                            // With NetRate 0, the TaxAmt1 already stored on the row is kept and
                            // counted.
                            try
                            {
                                taxAmt1 = (double) this.abkp[i]["TaxAmt1"];
                            }
                            catch
                            {
                            }
                        }
                        this.abmi += taxAmt1;
                        // Rows are written back only while isAdding or isEditing is set; otherwise CalculateTotals
                        // only totals.
                        if (this.isAdding || this.isEditing)
                        {
                            // TaxAmt1 is overwritten only when it was computed from NetRate, so a
                            // hand-entered value survives a NetRate of 0.
                            if (netRate != 0.0)
                            {
                                this.abkp[i]["TaxAmt1"] = taxAmt1;
                            }
                            this.abkp[i]["NetAmt"] = netAmt;
                            this.abkp[i].EndEdit();
                        }
                    }
                    else
                    {
                        // With absu unchecked the order is reversed: TaxAmt1 comes off first and
                        // tax is taken on what remains. Example with checkBox1 unchecked: Amt 110,
                        // NetRate 10 gives TaxAmt1 11; Tax_Rate 10 on the remaining 99 gives 99 -
                        // 90 = 9.
                        if (netRate != 0.0)
                        {
                            taxAmt1 = Convert.ToDouble(Math.Round(Convert.ToDecimal(amount * netRate / 100.0), FrmMain.piDecimal, FrmMain.pMRound));
                        }
                        else
                        {
                            try
                            {
                                taxAmt1 = (double) this.abkp[i]["TaxAmt1"];
                            }
                            catch
                            {
                            }
                        }
                        this.abmi += taxAmt1;
                        if (taxRate != 0.0)
                        {
                            if (this.checkBox1.Checked)
                            {
                                netAmt = Convert.ToDouble(Math.Round(Convert.ToDecimal((amount - taxAmt1) * taxRate / 100.0), FrmMain.piDecimal, FrmMain.pMRound));
                            }
                            else
                            {
                                double baseAmt = amount - taxAmt1;
                                netAmt = Convert.ToDouble(Math.Round(Convert.ToDecimal(baseAmt - (baseAmt / (1.0 + taxRate / 100.0))), FrmMain.piDecimal, FrmMain.pMRound));
                            }
                        }
                        this.abmk += netAmt;
                        if (this.isAdding || this.isEditing)
                        {
                            if (netRate != 0.0)
                            {
                                this.abkp[i]["TaxAmt1"] = taxAmt1;
                            }
                            this.abkp[i]["NetAmt"] = netAmt;
                            this.abkp[i].EndEdit();
                        }
                    }
                }
            }
            // FOC is read from the header row at the current binding position; a failed read
            // leaves abmm at 0.
            try
            {
                this.abmm = (double) this.abqh[this.BindingContext[this.abqh].Position]["FOC"];
            }
            catch
            {
            }
            if (this.abmm > 0.0)
            {
                // abmn is FOC with the rate abmo taken out: FOC 110 and abmo 10 give 100.
                this.abmn = Convert.ToDouble(Math.Round(Convert.ToDecimal(this.abmm / (1.0 + (this.abmo / 100.0))), FrmMain.piDecimal, FrmMain.pMRound));
            }
            else
            {
                this.abmn = 0.0;
            }
            try
            {
                // If Tax_Amt cannot be read, taxAmt stays 0, but AdjustmentValue can still be
                // added to it.
                taxAmt = (double) this.abqh[this.BindingContext[this.abqh].Position]["Tax_Amt"];
            }
            catch
            {
            }
            try
            {
                adjustment = (double) this.abqh[this.BindingContext[this.abqh].Position]["AdjustmentValue"];
                // The adjustment is folded into taxAmt only when its read succeeds, because the
                // addition sits in the same try block.
                taxAmt += adjustment;
            }
            catch
            {
            }
            // When abqn is checked or there is a positive FOC, the summed line tax in abmk is
            // thrown away and worked out again once from the header Tax_Rate.
            if (this.abqn.Checked | (this.abmm > 0.0))
            {
                double headerRate = 0.0;
                try
                {
                    headerRate = (double) this.abqh[this.BindingContext[this.abqh].Position]["Tax_Rate"];
                }
                catch
                {
                }
                if (this.checkBox1.Checked)
                {
                    // The added-on-top case takes out the FOC with abmn, while the included-tax
                    // case below takes out abmm, the FOC as stored.
                    this.abmk = Convert.ToDouble(Math.Round(Convert.ToDecimal(((this.abmg - this.abmi) - this.abmn) * headerRate / 100.0), FrmMain.piDecimal, FrmMain.pMRound));
                }
                else
                {
                    double baseAmt = (this.abmg - this.abmi) - this.abmm;
                    this.abmk = Convert.ToDouble(Math.Round(Convert.ToDecimal(baseAmt - (baseAmt / (1.0 + (headerRate / 100.0)))), FrmMain.piDecimal, FrmMain.pMRound));
                }
                // A header rate of 0 clears NetAmt and Tax_Rate on every row in the view, even
                // outside add or edit mode.
                if (headerRate == 0.0)
                {
                    for (int j = 0; j < this.abkp.Count; j++)
                    {
                        this.abkp[j]["NetAmt"] = 0;
                        this.abkp[j]["Tax_Rate"] = 0;
                        this.abkp[j].EndEdit();
                    }
                }
            }
            // acff skips the snap to TAXAMTINCLUSIVE for exactly one call, because it is reset to
            // false right after.
            if (!this.acff)
            {
                try
                {
                    // If the read fails, taxInclusive stays 0, and the snap below then sets abmk
                    // to 0 whenever abmk lies within 1.0 of zero, for example 0.6.
                    taxInclusive = (double) this.abqh[this.BindingContext[this.abqh].Position]["TAXAMTINCLUSIVE"];
                }
                catch
                {
                }
                // Same snap as in BookReceipt: a stored TAXAMTINCLUSIVE less than 1.0 away from abmk
                // replaces it.
                if (((taxInclusive > this.abmk) && ((taxInclusive - this.abmk) < 1.0)) | ((taxInclusive < this.abmk) && ((this.abmk - taxInclusive) < 1.0)))
                {
                    this.abmk = taxInclusive;
                }
            }
            // Cleared whether or not the snap ran, so the next call snaps again unless acff is set
            // anew.
            this.acff = false;
            // The "n" format shows the values with group separators and the culture's number of
            // decimals.
            this.abvh.Text = this.abmk.ToString("n");
            this.abvi.Text = taxAmt.ToString("n");
            // Example with no TaxAmt1, FOC or header tax: lines summing to 100 with tax 10 on top
            // give 110; with tax held inside, lines summing to 110 give 110, and the 10 is only
            // shown in abvh.
            if (this.checkBox1.Checked)
            {
                this.abmg = Convert.ToDouble(Math.Round(Convert.ToDecimal((this.abmg - this.abmi) - this.abmn + this.abmk + taxAmt), FrmMain.piDecimal, FrmMain.pMRound));
            }
            else
            {
                this.abmg = Convert.ToDouble(Math.Round(Convert.ToDecimal(((this.abmg - this.abmi) - this.abmm) + taxAmt), FrmMain.piDecimal, FrmMain.pMRound));
            }
            this.abvj.Text = this.abmi.ToString("n");
            this.abvg.Text = this.abmg.ToString("n");
            // Both grids are refreshed so any NetAmt or TaxAmt1 written back above becomes
            // visible.
            this.gridDetail.RefreshDataSource();
            this.abwn.RefreshDataSource();
        }

        /// <summary>
        /// Works out the receipt totals for rows with TransType 1 or -16 only, scaling each line
        /// amount and its tax by abmy. Unlike CalculateTotals it writes nothing to the rows and
        /// updates no controls; the results stay in abmg, abmk, abmw and abmx.
        /// </summary>
        private void RecalculateReceiptTotals()
        {
            double lineAmt = 0.0;
            double netAmt = 0.0;
            double taxAmt = 0.0;
            double adjustment = 0.0;
            double taxRate;
            this.abmg = 0.0;
            this.abmi = 0.0;
            this.abmk = 0.0;
            // The filter limits the loop to TransType 1 or -16 rows and is removed again after the
            // loop.
            this.abkp.RowFilter = "TransType=1 or TransType = -16";
            for (int i = 0; i < this.abkp.Count; i++)
            {
                double amount = 0.0;
                double netRate = 0.0;
                double taxAmt1 = 0.0;
                taxRate = 0.0;
                netAmt = 0.0;
                try
                {
                    amount = (double) this.abkp[i]["Amt"];
                }
                catch
                {
                }
                try
                {
                    netRate = (double) this.abkp[i]["NetRate"];
                }
                catch
                {
                }
                try
                {
                    taxRate = (double) this.abkp[i]["Tax_Rate"];
                }
                catch
                {
                }
                if (amount != 0.0)
                {
                    // Here TaxAmt1 is always taken on the bare amount, even with absu checked,
                    // while CalculateTotals adds the tax to the base first.
                    if (this.absu.Checked)
                    {
                        if (taxRate != 0.0)
                        {
                            if (this.checkBox1.Checked)
                            {
                                netAmt = Convert.ToDouble(Math.Round(Convert.ToDecimal((amount * taxRate) / 100.0), FrmMain.piDecimal, FrmMain.pMRound));
                            }
                            else
                            {
                                netAmt = Convert.ToDouble(Math.Round(Convert.ToDecimal(amount - (amount / (1.0 + (taxRate / 100.0)))), FrmMain.piDecimal, FrmMain.pMRound));
                            }
                        }
                        if (netRate != 0.0)
                        {
                            taxAmt1 = Convert.ToDouble(Math.Round(Convert.ToDecimal((amount * netRate) / 100.0), FrmMain.piDecimal, FrmMain.pMRound));
                        }
                        else
                        {
                            try
                            {
                                taxAmt1 = (double) this.abkp[i]["TaxAmt1"];
                            }
                            catch
                            {
                            }
                        }
                    }
                    else
                    {
                        if (netRate != 0.0)
                        {
                            taxAmt1 = Convert.ToDouble(Math.Round(Convert.ToDecimal((amount * netRate) / 100.0), FrmMain.piDecimal, FrmMain.pMRound));
                        }
                        else
                        {
                            try
                            {
                                taxAmt1 = (double) this.abkp[i]["TaxAmt1"];
                            }
                            catch
                            {
                            }
                        }
                        if (taxRate != 0.0)
                        {
                            if (this.checkBox1.Checked)
                            {
                                netAmt = Convert.ToDouble(Math.Round(Convert.ToDecimal(((amount - taxAmt1) * taxRate) / 100.0), FrmMain.piDecimal, FrmMain.pMRound));
                            }
                            else
                            {
                                lineAmt = amount - taxAmt1;
                                netAmt = Convert.ToDouble(Math.Round(Convert.ToDecimal(lineAmt - (lineAmt / (1.0 + (taxRate / 100.0)))), FrmMain.piDecimal, FrmMain.pMRound));
                            }
                        }
                    }
                    if (this.checkBox1.Checked)
                    {
                        // The product is rounded to 9 places before rounding to piDecimalC, which
                        // removes binary noise from the multiplication. Example: amount 100,
                        // TaxAmt1 0, abmy 2 gives lineAmt 200.
                        lineAmt = Convert.ToDouble(Math.Round(Convert.ToDecimal(Math.Round((amount - taxAmt1) * this.abmy, 9)), FrmMain.piDecimalC, FrmMain.pMRound));
                    }
                    else
                    {
                        // With tax held inside the amount, the tax is taken out as well, so
                        // lineAmt is net of both TaxAmt1 and tax.
                        lineAmt = Convert.ToDouble(Math.Round(Convert.ToDecimal(Math.Round((amount - taxAmt1 - netAmt) * this.abmy, 9)), FrmMain.piDecimalC, FrmMain.pMRound));
                    }
                    // The tax is scaled by abmy as well: NetAmt 10 with abmy 2 adds 20 to abmk.
                    netAmt = Convert.ToDouble(Math.Round(Convert.ToDecimal(netAmt * this.abmy), FrmMain.piDecimalC, FrmMain.pMRound));
                    this.abmk = Convert.ToDouble(Math.Round(Convert.ToDecimal(this.abmk + netAmt), FrmMain.piDecimalC, FrmMain.pMRound));
                    // Both running totals are rounded to piDecimalC after every line, so they can
                    // differ slightly from rounding only once at the end.
                    this.abmg = Convert.ToDouble(Math.Round(Convert.ToDecimal(this.abmg + lineAmt), FrmMain.piDecimalC, FrmMain.pMRound));
                }
            }
            // Clearing the filter puts abkp back to showing all rows for the other methods that
            // read it.
            this.abkp.RowFilter = "";
            try
            {
                taxAmt = (double) this.abqh[this.BindingContext[this.abqh].Position]["Tax_Amt"];
            }
            catch
            {
            }
            try
            {
                adjustment = (double) this.abqh[this.BindingContext[this.abqh].Position]["AdjustmentValue"];
                taxAmt += adjustment;
            }
            catch
            {
            }
            // Reset so that a failed read of the header rate does not keep the last row's
            // Tax_Rate.
            taxRate = 0.0;
            try
            {
                taxRate = (double) this.abqh[this.BindingContext[this.abqh].Position]["Tax_Rate"];
            }
            catch
            {
            }
            // abmx is the adjustment alone scaled by abmy, and abmw is Tax_Amt plus the adjustment
            // scaled by abmy.
            this.abmx = Convert.ToDouble(Math.Round(Convert.ToDecimal(adjustment * this.abmy), FrmMain.piDecimal, FrmMain.pMRound));
            this.abmw = Convert.ToDouble(Math.Round(Convert.ToDecimal(taxAmt * this.abmy), FrmMain.piDecimal, FrmMain.pMRound));
            // With abqn checked, the summed line tax is replaced by one tax on the scaled line
            // total at the header rate.
            if (this.abqn.Checked)
            {
                if (this.checkBox1.Checked)
                {
                    this.abmk = Convert.ToDouble(Math.Round(Convert.ToDecimal((this.abmg * taxRate) / 100.0), FrmMain.piDecimal, FrmMain.pMRound));
                }
                else
                {
                    this.abmk = Convert.ToDouble(Math.Round(Convert.ToDecimal(this.abmg - (this.abmg / (1.0 + (taxRate / 100.0)))), FrmMain.piDecimal, FrmMain.pMRound));
                }
            }
            // When tax goes on top it is added to the total; otherwise it is already inside abmg
            // and only abmw is added.
            if (this.checkBox1.Checked)
            {
                this.abmg = Convert.ToDouble(Math.Round(Convert.ToDecimal((this.abmg + this.abmk) + this.abmw), FrmMain.piDecimal, FrmMain.pMRound));
                return;
            }
            this.abmg = Convert.ToDouble(Math.Round(Convert.ToDecimal(this.abmg + this.abmw), FrmMain.piDecimal, FrmMain.pMRound));
        }

        /// <summary>
        /// Returns the order value multiplied by abmy, less TaxAmt1 and, when checkBox1 is
        /// unchecked, less the tax held in the amounts. BookReceipt uses it as the total that line costs
        /// must reach. With no rows it returns 0.
        /// </summary>
        private double GetReceiptCostTarget()
        {
            // lastIndex comes from the binding context count of abkp, so it covers the rows abkp
            // currently shows.
            int lastIndex = this.BindingContext[this.abkp].Count - 1;
            double totalAmt = 0.0;
            double result = 0.0;
            double netAmtTotal = 0.0;
            double taxAmt1Total = 0.0;
            // taxRate is declared outside the loop, so a row whose Tax_Rate cannot be read uses
            // the rate of the row before it.
            double taxRate = 0.0;
            if (lastIndex != -1)
            {
                for (int i = 0; i <= lastIndex; i++)
                {
                    double amount = 0.0;
                    double netRate = 0.0;
                    double taxAmt1 = 0.0;
                    try
                    {
                        amount = (double) this.abkp[i]["Amt"];
                    }
                    catch
                    {
                    }
                    try
                    {
                        netRate = (double) this.abkp[i]["NetRate"];
                    }
                    catch
                    {
                    }
                    try
                    {
                        taxRate = (double) this.abkp[i]["Tax_Rate"];
                    }
                    catch
                    {
                    }
                    if (amount != 0.0)
                    {
                        // Only rows with a non-zero Amt enter totalAmt and the TaxAmt1 and tax
                        // sums.
                        totalAmt += amount;
                        if (netRate != 0.0)
                        {
                            // absu is not consulted here: TaxAmt1 is always taken on the bare
                            // amount, and the line tax on amount less TaxAmt1.
                            taxAmt1 = Convert.ToDouble(Math.Round(Convert.ToDecimal((amount * netRate) / 100.0), FrmMain.piDecimal, FrmMain.pMRound));
                        }
                        else
                        {
                            try
                            {
                                taxAmt1 = (double) this.abkp[i]["TaxAmt1"];
                            }
                            catch
                            {
                            }
                        }
                        taxAmt1Total += taxAmt1;
                        if (this.checkBox1.Checked)
                        {
                            netAmtTotal += Convert.ToDouble(Math.Round(Convert.ToDecimal(((amount - taxAmt1) * taxRate) / 100.0), FrmMain.piDecimal, FrmMain.pMRound));
                        }
                        else
                        {
                            netAmtTotal += Convert.ToDouble(Math.Round(Convert.ToDecimal((amount - taxAmt1) - ((amount - taxAmt1) / (1.0 + (taxRate / 100.0)))), FrmMain.piDecimal, FrmMain.pMRound));
                        }
                    }
                }
            }
            // With abqn checked, the per-line tax sum is dropped and tax is taken from the scaled
            // total at the header rate.
            if (this.abqn.Checked)
            {
                taxRate = 0.0;
                try
                {
                    taxRate = (double) this.abqh[this.BindingContext[this.abqh].Position]["Tax_Rate"];
                }
                catch
                {
                }
                // TaxAmt1 comes off before scaling: lines of 110 with TaxAmt1 10 and abmy 1 give
                // 100.
                totalAmt = Convert.ToDouble(Math.Round(Convert.ToDecimal((totalAmt - taxAmt1Total) * this.abmy), FrmMain.piDecimal, FrmMain.pMRound));
                if (this.checkBox1.Checked)
                {
                    result = totalAmt;
                }
                else
                {
                    // Example: totalAmt 110 at header rate 10 gives tax 10, so the method returns
                    // 100.
                    netAmtTotal = Convert.ToDouble(Math.Round(Convert.ToDecimal(totalAmt - (totalAmt / (1.0 + (taxRate / 100.0)))), FrmMain.piDecimal, FrmMain.pMRound));
                    result = Convert.ToDouble(Math.Round(Convert.ToDecimal(totalAmt - netAmtTotal), FrmMain.piDecimal, FrmMain.pMRound));
                }
            }
            else
            {
                totalAmt = Convert.ToDouble(Math.Round(Convert.ToDecimal((totalAmt - taxAmt1Total) * this.abmy), FrmMain.piDecimal, FrmMain.pMRound));
                if (this.checkBox1.Checked)
                {
                    result = totalAmt;
                }
                else
                {
                    // The per-line tax sum is scaled by abmy here, since it was added up before
                    // scaling.
                    netAmtTotal = Convert.ToDouble(Math.Round(Convert.ToDecimal(netAmtTotal * this.abmy), FrmMain.piDecimal, FrmMain.pMRound));
                    result = Convert.ToDouble(Math.Round(Convert.ToDecimal(totalAmt - netAmtTotal), FrmMain.piDecimal, FrmMain.pMRound));
                }
            }
            return result;
        }

        /// <summary>
        /// Books the current receipt: for each TransType 1 or -16 row it adds SC_Amt into AmtBDisc,
        /// sets the received and outstanding quantities, works out TaxAmt1, NetAmt, LineCost and
        /// UnitCost, and fills an empty ProductComment. It then adds the header tax and adjustment
        /// into R_Tax_Amt and R_AdjustmentValue, passes the tax to SpreadExtraCost, and leaves the
        /// order total in abmg. abkp needs at least one row, because the last row is read before
        /// any check.
        /// </summary>
        private void BookReceipt()
        {
            double costPrice = 0.0;
            double taxInclusive = 0.0;
            double taxAmt = 0.0;
            double lastAmtBDisc = 0.0;
            double adjustment = 0.0;
            this.abmg = 0.0;
            this.abmi = 0.0;
            this.abmm = 0.0;
            this.abmk = 0.0;
            this.abml = 0.0;
            string location;
            int costMethod = 0;
            int lastIndex = this.BindingContext[this.abkp].Count - 1;
            // The cost method and cost price come from the product of the last row and are used
            // for every line. The lookup runs under whatever RowFilter abqg holds at the time.
            int productIndex = this.abqg.Find(this.abkp[lastIndex]["ProductSupplierRef"].ToString().Trim());
            if (productIndex != -1)
            {
                try
                {
                    // An empty or non-numeric CostMethod falls back to FrmMain.piCost, as does a
                    // product that is not found.
                    costMethod = int.Parse(this.abqg[productIndex]["CostMethod"].ToString().Trim());
                }
                catch
                {
                    costMethod = FrmMain.piCost;
                }
                try
                {
                    // Product_TaxAmt is used as the unit cost for every line only when the cost
                    // method is 3.
                    costPrice = (double) this.abqg[productIndex]["Product_TaxAmt"];
                }
                catch
                {
                }
            }
            else
            {
                costMethod = FrmMain.piCost;
            }
            new MiscTable();
            // The filter restricts booking to TransType 1 or -16 rows; it is removed after the
            // loop.
            this.abkp.RowFilter = "TransType=1 or TransType = -16";
            for (int j = 0; j < this.abkp.Count; j++)
            {
                double scAmt;
                double amount;
                double amtBDisc;
                double quantityReceived;
                double scPrice;
                double scAmount = 0.0;
                double netRate;
                double taxRate;
                double taxAmt1 = 0.0;
                double netAmt = 0.0;
                // Reset for each row and set only when AmtBDisc can be read, so after the loop it
                // holds the stored AmtBDisc of the last filtered row, before SC_Amt is added.
                lastAmtBDisc = 0.0;
                try
                {
                    scAmt = (double) this.abkp[j]["SC_Amt"];
                }
                catch
                {
                    scAmt = 0.0;
                }
                try
                {
                    amount = (double) this.abkp[j]["Amt"];
                }
                catch
                {
                    amount = 0.0;
                }
                try
                {
                    amtBDisc = (double) this.abkp[j]["AmtBDisc"];
                    lastAmtBDisc = amtBDisc;
                }
                catch
                {
                    amtBDisc = 0.0;
                }
                try
                {
                    quantityReceived = (double) this.abkp[j]["QuantityReceived"];
                }
                catch
                {
                    quantityReceived = 0.0;
                }
                try
                {
                    scPrice = (double) this.abkp[j]["SC_Price"];
                }
                catch
                {
                    scPrice = 0.0;
                }
                // amtBDisc becomes the stored AmtBDisc plus this receipt's SC_Amt and is written
                // back to AmtBDisc, so each run of BookReceipt adds SC_Amt again. Example:
                // QuantityReceived 10, AmtBDisc 4, SC_Amt 3 give ReceivedQty 7 and OutstandingQty
                // 3, with ReceivedAmt 7 times SC_Price.
                amtBDisc += scAmt;
                try
                {
                    // ReceivedAmt values the whole received quantity so far, not only this
                    // receipt's SC_Amt.
                    scAmount = Convert.ToDouble(Math.Round(Convert.ToDecimal(amtBDisc * scPrice), FrmMain.piDecimal, FrmMain.pMRound));
                }
                catch
                {
                    scAmount = 0.0;
                }
                try
                {
                    netRate = (double) this.abkp[j]["NetRate"];
                }
                catch
                {
                    netRate = 0.0;
                }
                try
                {
                    taxRate = (double) this.abkp[j]["Tax_Rate"];
                }
                catch
                {
                    taxRate = 0.0;
                }
                // Over-receipt is clamped: QuantityReceived 5 with 7 received gives OutstandingQty
                // 0, not -2.
                double outstanding = quantityReceived - amtBDisc;
                if (outstanding < 0.0)
                {
                    outstanding = 0.0;
                }
                this.abkp[j]["ReceivedQty"] = amtBDisc;
                this.abkp[j]["AmtBDisc"] = amtBDisc;
                this.abkp[j]["OutstandingQty"] = outstanding;
                this.abkp[j]["ReceivedAmt"] = scAmount;
                // The amount and cost steps below apply only to rows with a non-zero Amt; the
                // quantity fields above are written for every row.
                if (amount != 0.0)
                {
                    this.abmg += amount;
                    if (this.absu.Checked)
                    {
                        if (taxRate != 0.0)
                        {
                            if (this.checkBox1.Checked)
                            {
                                netAmt = Convert.ToDouble(Math.Round(Convert.ToDecimal(amount * taxRate / 100.0), FrmMain.piDecimal, FrmMain.pMRound));
                            }
                            else
                            {
                                netAmt = Convert.ToDouble(Math.Round(Convert.ToDecimal(amount - (amount / (1.0 + (taxRate / 100.0)))), FrmMain.piDecimal, FrmMain.pMRound));
                            }
                        }
                        this.abmk += netAmt;
                        double baseAmt;
                        if (this.checkBox1.Checked)
                        {
                            baseAmt = amount + netAmt;
                        }
                        else
                        {
                            baseAmt = amount;
                        }
                        if (netRate != 0.0)
                        {
                            taxAmt1 = Convert.ToDouble(Math.Round(Convert.ToDecimal(baseAmt * netRate / 100.0), FrmMain.piDecimal, FrmMain.pMRound));
                        }
                        else
                        {
                            try
                            {
                                taxAmt1 = (double) this.abkp[j]["TaxAmt1"];
                            }
                            catch
                            {
                            }
                        }
                        // Here rows are always written back, whatever isAdding and isEditing hold.
                        if (netRate != 0.0)
                        {
                            this.abkp[j]["TaxAmt1"] = taxAmt1;
                        }
                        this.abkp[j]["NetAmt"] = netAmt;
                        this.abkp[j].EndEdit();
                    }
                    else
                    {
                        // With absu unchecked, TaxAmt1 and NetAmt are written back only in add or
                        // edit mode, unlike the absu branch.
                        if (netRate != 0.0)
                        {
                            taxAmt1 = Convert.ToDouble(Math.Round(Convert.ToDecimal(amount * netRate / 100.0), FrmMain.piDecimal, FrmMain.pMRound));
                        }
                        else
                        {
                            try
                            {
                                taxAmt1 = (double) this.abkp[j]["TaxAmt1"];
                            }
                            catch
                            {
                            }
                        }
                        if (taxRate != 0.0)
                        {
                            if (this.checkBox1.Checked)
                            {
                                netAmt = Convert.ToDouble(Math.Round(Convert.ToDecimal((amount - taxAmt1) * taxRate / 100.0), FrmMain.piDecimal, FrmMain.pMRound));
                            }
                            else
                            {
                                double baseAmt = amount - taxAmt1;
                                netAmt = Convert.ToDouble(Math.Round(Convert.ToDecimal(baseAmt - (baseAmt / (1.0 + (taxRate / 100.0)))), FrmMain.piDecimal, FrmMain.pMRound));
                            }
                        }
                        this.abmk += netAmt;
                        if (this.isAdding || this.isEditing)
                        {
                            if (netRate != 0.0)
                            {
                                this.abkp[j]["TaxAmt1"] = taxAmt1;
                            }
                            this.abkp[j]["NetAmt"] = netAmt;
                            this.abkp[j].EndEdit();
                        }
                    }
                    // TaxAmt1 is counted for both branches here, after the branch has decided how
                    // it was worked out.
                    this.abmi += taxAmt1;
                    // Cost is booked only when this receipt has a positive quantity at a positive
                    // price.
                    if (scAmt * scPrice > 0.0)
                    {
                        if (costMethod != 3)
                        {
                            double lineCost;
                            if (this.checkBox1.Checked)
                            {
                                // The cost is the whole line amount less TaxAmt1, and less tax
                                // when tax is held inside, scaled by abmy; abml keeps the running
                                // total.
                                lineCost = Convert.ToDouble(Math.Round(Convert.ToDecimal((amount - taxAmt1) * this.abmy), FrmMain.piDecimalC, FrmMain.pMRound));
                            }
                            else
                            {
                                lineCost = Convert.ToDouble(Math.Round(Convert.ToDecimal((amount - taxAmt1 - netAmt) * this.abmy), FrmMain.piDecimalC, FrmMain.pMRound));
                            }
                            this.abml = Convert.ToDouble(Math.Round(Convert.ToDecimal(this.abml + lineCost), FrmMain.piDecimalC, FrmMain.pMRound));
                            // UnitCost is worked out before the rounding gap is added below, so on
                            // the last line it does not include that gap. Example: lineCost 100
                            // over SC_Amt 4 gives UnitCost 25.
                            this.abkp[j]["UnitCost"] = Convert.ToDouble(Math.Round(Convert.ToDecimal(lineCost / scAmt), FrmMain.piDecimalC, FrmMain.pMRound));
                            // Each lineCost is rounded to piDecimalC on its own, so abml can drift
                            // from the total GetReceiptCostTarget works out, and the gap goes onto the row at
                            // lastIndex. Example: three lines of 33.33 sum to 99.99 while GetReceiptCostTarget
                            // returns 100.00, so that row's LineCost becomes 33.34. lastIndex was
                            // counted before the TransType filter was set.
                            if (j == lastIndex)
                            {
                                double totalCost = this.GetReceiptCostTarget();
                                if (this.abml != totalCost)
                                {
                                    lineCost += totalCost - this.abml;
                                }
                            }
                            this.abkp[j]["LineCost"] = lineCost;
                        }
                        else
                        {
                            // Cost method 3 ignores the line amount and costs the receipt at the
                            // product's Product_TaxAmt per unit.
                            this.abkp[j]["LineCost"] = scAmt * costPrice;
                            this.abkp[j]["UnitCost"] = costPrice;
                        }
                    }
                }
                try
                {
                    // Casting a DBNull cell to string throws, so an empty ProductComment is filled
                    // with FrmMain.pszLocation and written back.
                    location = (string) this.abkp[j]["ProductComment"];
                }
                catch
                {
                    location = FrmMain.pszLocation;
                }
                this.abkp[j]["ProductComment"] = location;
                this.abkp[j].EndEdit();
            }
            // Clearing the filter lets the header and total steps below see abkp unfiltered.
            this.abkp.RowFilter = "";
            int position = this.BindingContext[this.abqh].Position;
            // Header Tax_Amt and AdjustmentValue are booked only when the last filtered row
            // already had a received quantity above 0; otherwise both stay 0 for this receipt.
            if (lastAmtBDisc > 0.0)
            {
                try
                {
                    taxAmt = (double) this.abqh[position]["Tax_Amt"];
                }
                catch
                {
                }
                this.abmw = taxAmt;
                try
                {
                    adjustment = (double) this.abqh[position]["AdjustmentValue"];
                }
                catch
                {
                }
            }
            // abmx holds only this receipt's adjustment, set before the running total is added to
            // it.
            this.abmx = adjustment;
            try
            {
                // FOC and abmn are worked out as in CalculateTotals.
                this.abmm = (double) this.abqh[position]["FOC"];
            }
            catch
            {
            }
            if (this.abmm > 0.0)
            {
                this.abmn = Convert.ToDouble(Math.Round(Convert.ToDecimal(this.abmm / (1.0 + (this.abmo / 100.0))), FrmMain.piDecimal, FrmMain.pMRound));
            }
            else
            {
                this.abmn = 0.0;
            }
            // R_Tax_Amt and R_AdjustmentValue accumulate: each call adds the amounts read above to
            // what is already stored. taxAmt and adjustment then carry these running totals into
            // SpreadExtraCost and the order total.
            try
            {
                taxAmt += (double) this.abqh[position]["R_Tax_Amt"];
            }
            catch
            {
            }
            this.abqh[position]["R_Tax_Amt"] = taxAmt;
            try
            {
                adjustment += (double) this.abqh[position]["R_AdjustmentValue"];
            }
            catch
            {
            }
            this.abqh[position]["R_AdjustmentValue"] = adjustment;
            this.abqh[position].EndEdit();
            // Same header-level tax override as in CalculateTotals, but a header rate of 0 does
            // not clear the rows here.
            if (this.abqn.Checked | (this.abmm > 0.0))
            {
                double headerRate = 0.0;
                try
                {
                    headerRate = (double) this.abqh[this.BindingContext[this.abqh].Position]["Tax_Rate"];
                }
                catch
                {
                }
                if (this.checkBox1.Checked)
                {
                    this.abmk = Convert.ToDouble(Math.Round(Convert.ToDecimal(((this.abmg - this.abmi) - this.abmn) * headerRate / 100.0), FrmMain.piDecimal, FrmMain.pMRound));
                }
                else
                {
                    double baseAmt = (this.abmg - this.abmi) - this.abmm;
                    this.abmk = Convert.ToDouble(Math.Round(Convert.ToDecimal(baseAmt - (baseAmt / (1.0 + (headerRate / 100.0)))), FrmMain.piDecimal, FrmMain.pMRound));
                }
            }
            try
            {
                taxInclusive = (double) this.abqh[position]["TAXAMTINCLUSIVE"];
            }
            catch
            {
            }
            // Unlike CalculateTotals, no acff flag is checked here, so the snap to TAXAMTINCLUSIVE
            // always applies.
            if (((taxInclusive > this.abmk) && ((taxInclusive - this.abmk) < 1.0)) | ((taxInclusive < this.abmk) && ((this.abmk - taxInclusive) < 1.0)))
            {
                this.abmk = taxInclusive;
            }
            // SpreadExtraCost receives taxAmt after R_Tax_Amt has been added to it.
            this.SpreadExtraCost(taxAmt);
            // Adjustment is added on its own here, while CalculateTotals folds it into taxAmt;
            // both use the running totals from R_Tax_Amt and R_AdjustmentValue.
            if (this.checkBox1.Checked)
            {
                this.abmg = Convert.ToDouble(Math.Round(Convert.ToDecimal((this.abmg - this.abmi) - this.abmn + this.abmk + taxAmt + adjustment), FrmMain.piDecimal, FrmMain.pMRound));
                return;
            }
            this.abmg = Convert.ToDouble(Math.Round(Convert.ToDecimal(((this.abmg - this.abmi) - this.abmm) + taxAmt + adjustment), FrmMain.piDecimal, FrmMain.pMRound));
        }
    }
}
