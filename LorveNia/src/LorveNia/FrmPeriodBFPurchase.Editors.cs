/*
 * Drives the editing side of a purchase document form: keyboard, mouse and focus handlers,
 * document-number checks, line and document totals, and filling an item line from a product query.
 * Most input handlers follow one pattern: while the form is neither adding nor editing, a real
 * user key, click or date change calls pAdd and sets bChanged. The flags bDocNoTouched,
 * bComboTouched, bCheckBoxTouched and tlq tell user input apart from value changes made by code.
 * The header row is read from toj at the BindingContext position and the item lines from tlc.
 * CalculateTotals writes computed tax and discount back to the lines and shows the sums, while
 * ComputeTotals works out similar figures scaled by exchangeRate without touching rows or
 * controls. A new number is claimed once: CheckNumber or CheckNewNumber stores it in tmw and saves
 * it as the last used number, and after that tll stops DocNo_Validating from checking again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

namespace LorveNia
{
    public partial class FrmPeriodBFPurchase : MDIForm
    {
        /// <summary>
        /// Runs only while bHandlersActive is set. The extra step LoadStoredDocument applies only when adding or editing and
        /// FrmMain.pbIsEmpty is false. FillSupplierAddress always follows it.
        /// </summary>
        private void BindingContext_PositionChanged(object sender, System.EventArgs e)
        {
            if (bHandlersActive)
            {
                if (bIsAdding | bIsEditing)
                {
                    if (!FrmMain.pbIsEmpty)
                    {
                        LoadStoredDocument();
                    }

                }

                FillSupplierAddress();
            }

        }
        /// <summary>
        /// Enter moves to the next field. In add mode (bIsAdding), any other key is swallowed once tmw
        /// holds a saved document number, so the number cannot be changed.
        /// </summary>
        private void DocNo_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // ProcessTabKey(true) moves focus to the next control in tab order, so Enter acts
                // like Tab.
                this.ProcessTabKey(true);
            }
            else
            {
                if (bIsAdding)
                {
                    // A non-empty tmw means a number has already been claimed and saved as the
                    // last used one; setting e.Handled keeps the key out of the box.
                    if (!string.IsNullOrEmpty(tmw))
                    {
                        objGeneralPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.Can_not_change);
                        e.Handled = true;
                    }

                }

            }

        }
        private void DocNo_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // PromptSaveChanges runs only when adding or editing, tlm is set and bDocNoTouched shows the user actually
            // touched the field.
            if ((bIsEditing | bIsAdding) & tlm & bDocNoTouched)
            {
                PromptSaveChanges();
            }

        }
        /// <summary>
        /// Checks the number typed in toc when the field is left in add mode. Empty text shows a
        /// message and refocuses toc. A number that CheckExisting(2, ...) does not find is claimed
        /// only while tmw is still empty. It is written into the current header row with the
        /// tax-mode defaults from FrmMain, the tql list is cleared, the number is saved as the last
        /// used one, txk(0) runs and tll is set. A number that already exists is replaced by the
        /// next value from AddNumber.
        /// </summary>
        private void CheckNumber()
        {
            string str = toc.Text.Trim();

            if (!string.IsNullOrEmpty(str))
            {
                if (!objGeneralPurpose.CheckExisting(2, str))
                {
                    if (string.IsNullOrEmpty(tmw))
                    {
                        tmw = str;
                        // The current row at the BindingContext position takes the claimed number
                        // and defaults directly; BeginEdit and EndEdit commit them as one edit.
                        tld = (DataRowView)this.BindingContext[toj].Current;
                        tld.BeginEdit();
                        tld["DOCNO"] = str;
                        tld["IS_EXCLUSIVE"] = FrmMain.pbExclusive;
                        tld["IS_TAX_TOTAL"] = FrmMain.pbTaxOnTotal;
                        tld["COMPANY"] = "";
                        tld.EndEdit();

                        tql.Items.Clear();

                        // Saving at claim time is what makes a non-empty tmw mean the number is
                        // taken, and DocNo_KeyPress relies on that to block further typing.
                        if (FrmMain.pbDepartmentNo)
                        {
                            objGeneralPurpose.SaveLastNumberDep(FrmMain.pszDepartmentNo, "D00026", str);
                        }
                        else
                        {
                            objGeneralPurpose.SaveLastNumberLo(4, str);
                        }

                        this.txk(0);
                        // tll makes DocNo_Validating skip CheckNumber from now on, so leaving and
                        // re-entering the field cannot claim a second number.
                        tll = true;
                    }

                }
                else
                {
                    // For an existing number, tmi is advanced with AddNumber and written into row
                    // tmh, and the binding position is moved back to tmh. Clearing tmw lets a
                    // later call claim a number again.
                    objGeneralPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.Existing_Code);
                    toc.Select();
                    tmi = objGeneralPurpose.AddNumber(tmi);
                    toj[tmh]["DOCNO"] = tmi;
                    BindingContext[toj].Position = tmh;
                    tmw = string.Empty;
                }

            }
            else
            {
                objGeneralPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.Document_No___is_empty);
                toc.Select();
            }

        }
        /// <summary>
        /// Like CheckNumber but without the empty check, header defaults or list reset. It returns false
        /// only when the number already exists.
        /// </summary>
        private bool CheckNewNumber()
        {
            string str = toc.Text.Trim();

            if (!objGeneralPurpose.CheckExisting(2, str))
            {
                // When tmw is already set the method returns true without saving again, so
                // repeated calls keep the first claimed number.
                if (string.IsNullOrEmpty(tmw))
                {
                    tmw = str;
                    tld = (DataRowView)this.BindingContext[toj].Current;
                    tld.BeginEdit();
                    tld["DOCNO"] = str;
                    tld.EndEdit();

                    if (FrmMain.pbDepartmentNo)
                    {
                        objGeneralPurpose.SaveLastNumberDep(FrmMain.pszDepartmentNo, "D00026", str);
                    }
                    else
                    {
                        objGeneralPurpose.SaveLastNumberLo(4, str);
                    }

                }

            }
            else
            {
                // On a clash tmw is cleared and false is returned. Unlike CheckNumber, no new
                // number is generated here, so toc keeps the clashing text.
                objGeneralPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.Existing_Code);
                toc.Select();
                tmw = string.Empty;
                return false;
            }

            return true;
        }
        /// <summary>
        /// On leaving the number field in add mode, the number is checked only until tll marks it
        /// as claimed. bDocNoTouched is reset so only real user input triggers DocNo_SelectedIndexChanged.
        /// </summary>
        private void DocNo_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (bIsAdding)
            {
                if (!tll)
                {
                    CheckNumber();
                }

            }

            bDocNoTouched = false;
        }
        private void DocNo_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // A mouse press or key press on the number box marks the next index change as the
            // user's, which DocNo_SelectedIndexChanged requires before it prompts.
            bDocNoTouched = true;
        }
        private void DocNo_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            bDocNoTouched = true;
        }
        /// <summary>
        /// Reformats the box with two decimals and group separators. Empty or non-numeric text
        /// becomes 0.
        /// </summary>
        private void Amount_Validated(object sender, System.EventArgs e)
        {
            if (bIsAdding | bIsEditing)
            {
                TextBox te = (TextBox)sender;
                decimal s;
                decimal.TryParse(te.Text, out s);
                // For example "1234.5" becomes "1,234.50". Because decimal.TryParse accepts group
                // separators by default, validating "1,234.50" again leaves it unchanged. Outside
                // add or edit the text stays as typed.
                te.Text = s.ToString("#,###,###,###,###,###,###,###,##0.00");
            }

        }
        /// <summary>
        /// bExchangeRateTyped is set by a keypress in ExchangeRate_KeyPress, so exchangeRate is read once after each edit. The parse must
        /// accept the formatted text, group separators included. Unreadable text keeps exchangeRate.
        /// </summary>
        private void ExchangeRate_Changed(object sender, System.EventArgs e)
        {
            if ((bIsAdding | bIsEditing) & bExchangeRateTyped)
            {
                // The flag is cleared before parsing, so only the first Changed event after a
                // keypress is read; later Changed events raised by code keep the stored rate.
                bExchangeRateTyped = false;
                TextBox te = (TextBox)sender;
                double rate;
                if (double.TryParse(te.Text, out rate)) exchangeRate = rate;
            }

        }
        /// <summary>
        /// Outside add or edit, a key other than Enter or Escape switches to edit through pAdd and
        /// marks the form dirty (bChanged).
        /// </summary>
        private void ExchangeRate_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Enter and Escape are excluded so that moving through the fields or cancelling does
            // not switch a browsed document into editing.
            if (!(bIsAdding | bIsEditing))
            {
                if (!(e.KeyChar == '\r' | e.KeyChar == (char)System.Windows.Forms.Keys.Escape))
                {
                    { this.pAdd(); bChanged = true; };
                }

            }

            // Every key except Enter arms bExchangeRateTyped, including a key that has just
            // started the edit above.
            if (e.KeyChar != '\r')
            {
                bExchangeRateTyped = true;
            }

        }
        /// <summary>
        /// Any character key other than Enter or Escape, pressed while browsing, calls pAdd and
        /// sets bChanged; there is no rate flag here.
        /// </summary>
        private void Amount_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (!(bIsAdding | bIsEditing))
            {
                if (!(e.KeyChar == '\r' | e.KeyChar == (char)System.Windows.Forms.Keys.Escape))
                {
                    { this.pAdd(); bChanged = true; };
                }

            }

        }
        private void Reference_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (!(bIsAdding | bIsEditing))
            {
                if (!(e.KeyChar == '\r' | e.KeyChar == (char)System.Windows.Forms.Keys.Escape))
                {
                    { this.pAdd(); bChanged = true; };
                }

            }

        }
        private void Input_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Delete raises no KeyPress, so it is caught here to start editing while browsing; the
            // return skips the navigation checks below.
            if (!bIsAdding & !bIsEditing & e.KeyCode == Keys.Delete)
            {
                { this.pAdd(); bChanged = true; };
                return;
            }

            // Down and Return move focus forward and Up moves it back, letting the arrow keys walk
            // the fields. e.Handled is not set, so the key still reaches the control.
            if (e.KeyCode == Keys.Down | e.KeyCode == Keys.Return)
            {
                this.ProcessTabKey(true);
                return;
            }

            if (e.KeyCode == Keys.Up)
            {
                this.ProcessTabKey(false);
            }

        }
        /// <summary>
        /// Applies the rate typed in tox to every line. TryParse leaves 0 for empty or unreadable
        /// text, so such text writes 0 to each line's TAX_AMOUNT. tmr holds the last applied rate,
        /// so lines are rewritten and totals recomputed only when the value actually changes. For
        /// example, with tmr at 7, typing "10" sets TAX_AMOUNT to 10 on each line, runs
        /// CalculateTotals and stores 10 in tmr; a second event with "10" does nothing.
        /// </summary>
        private void TaxRate_Changed(object sender, System.EventArgs e)
        {
            if (!(bIsAdding | bIsEditing))
                return;

            {
                double txt = 0;

                try
                {
                    double.TryParse(tox.Text, out txt);
                }
                catch { };

                if (txt != tmr)
                {
                    int i;
                    for (i = 0; i < tlc.Count; i++)
                    {
                        tlc[i]["TAX_AMOUNT"] = txt;
                        // EndEdit commits each row's change before the totals are recomputed.
                        tlc[i].EndEdit();
                    }

                    this.CalculateTotals();
                    tmr = txt;
                }

            }

        }
        private void Input_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (!(bIsAdding | bIsEditing))
            {
                if (!(e.KeyChar == '\r' | e.KeyChar == (char)System.Windows.Forms.Keys.Escape))
                {
                    { this.pAdd(); bChanged = true; };
                }

            }

        }
        /// <summary>
        /// Enter is turned into a Backspace to undo the newline it would insert. bComboTouched marks the
        /// change as coming from the user.
        /// </summary>
        private void Combo_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                System.Windows.Forms.SendKeys.Send("{BACKSPACE}");
            }

            bComboTouched = true;
        }
        private void Combo_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Only a change that follows a user key or click in the combo starts editing, so a
            // selection set by code before any user input does not.
            if (!(bIsAdding | bIsEditing))
            {
                if (bComboTouched)
                {
                    { this.pAdd(); bChanged = true; };
                }

            }

        }
        private void Combo_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            bComboTouched = true;
        }
        private void Date_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.ProcessTabKey(true);
            }
            else
            {
                // Up and Down step the date value, so while browsing they count as an edit; Enter
                // moves on like Tab instead.
                if (e.KeyCode == Keys.Down | e.KeyCode == Keys.Up)
                {
                    if (!bIsAdding)
                    {
                        if (!bIsEditing)
                        { this.pAdd(); bChanged = true; };
                    }

                }

            }

            // tlq is set for every key, so Date_Changed treats the value change that follows as
            // user input.
            tlq = true;
        }
        private void CheckBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            CheckBox te = (CheckBox)sender;

            if (e.KeyChar == '\r')
            {
                this.ProcessTabKey(true);
            }

            // Marking the box as touched for every key lets CheckBox_CheckedChanged tell a Space
            // toggle from a change made by code.
            bCheckBoxTouched = true;
        }
        private void CheckBox_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            bCheckBoxTouched = true;
        }
        /// <summary>
        /// bCheckBoxTouched is set by a click or key, so changes made by code only set bChanged and don't recompute
        /// totals.
        /// </summary>
        private void CheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            // When already adding or editing, or when the change came from code, only bChanged is
            // set; pAdd runs only for a user toggle while browsing.
            if (!bIsAdding & !bIsEditing & bCheckBoxTouched)
            {
                { this.pAdd(); bChanged = true; };
            }
            else
            {
                bChanged = true;
            }

            // A change made by code leaves the shown totals as they were.
            if (bCheckBoxTouched)
            {
                CalculateTotals();
            }

        }
        private void AutoRef_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!bIsAdding & !bIsEditing & bCheckBoxTouched)
            {
                { this.pAdd(); bChanged = true; };
            }
            else
            {
                bChanged = true;
            }

            if (bCheckBoxTouched)
            {
                // When the user turns chkAutoRef on, the print-before-closing message appears
                // before the totals are recomputed.
                if (chkAutoRef.Checked)
                {
                    objGeneralPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.Please_print_before_closing);
                }

                CalculateTotals();
            }

        }
        private void CheckBox_Enter(object sender, System.EventArgs e)
        {
            CheckBox te = (CheckBox)sender;
            // CheckBox_Leave undoes this highlight by restoring the colour kept in tlb.
            te.BackColor = Color.AntiqueWhite;
        }
        private void CheckBox_Leave(object sender, System.EventArgs e)
        {
            CheckBox te = (CheckBox)sender;
            te.BackColor = tlb;
        }
        /// <summary>
        /// Looks up a product code in toi and returns its trimmed DESCRP, or an empty string when
        /// the code is not found. As a side effect, tmx receives the trimmed C_NO of the match, or
        /// is cleared. The row filter is reset first so Find searches every row of the view; Find
        /// matches against the view's sort key and returns -1 when nothing matches.
        /// </summary>
        private string FindProductDescription(string code)
        {
            string atr = "";
            int pos;
            toi.RowFilter = atr;
            pos = toi.Find(code);

            if (pos != -1)
            {
                string company2;
                tmx = toi[pos]["C_NO"].ToString().Trim();
                {
                    company2 = toi[pos]["DESCRP"].ToString().Trim();
                    return company2;
                }
            }

            tmx = "";
            {
                string company1;
                company1 = "";
                return company1;
            }
        }
        /// <summary>
        /// Loads the C_MONEY and D_ORDINARY values of the product on the current tlc line into tnl,
        /// in that order. The product is found in toi by the line's trimmed C_NO after the row
        /// filter is cleared. When it is not found, tnl is still cleared and both SetComboBoxDataUN
        /// calls receive empty strings.
        /// </summary>
        private void FillProductDiscounts()
        {
            string cashMoney;
            string ordinaryDiscount;
            cashMoney = "";
            ordinaryDiscount = "";
            {
                int pos;
                pos = this.BindingContext[tlc].Position;

                {
                    int i;
                    i = pos;
                    toi.RowFilter = "";
                    {
                        int k;
                        k = toi.Find(tlc[i]["C_NO"].ToString().Trim());

                        if (k != -1)
                        {
                            cashMoney = toi[k]["C_MONEY"].ToString().Trim();
                            ordinaryDiscount = toi[k]["D_ORDINARY"].ToString().Trim();
                        }

                    }

                }

            }

            tnl.Clear();
            FrmMain.SetComboBoxDataUN(cashMoney, tnl);
            FrmMain.SetComboBoxDataUN(ordinaryDiscount, tnl);
        }
        /// <summary>
        /// Recomputes the document totals from the item lines. Line amounts in NET are summed into
        /// totalAmount, line discounts into discountTotal, and tax into taxAmount. Then the header REBATE, TOTAL_TAX and
        /// COMM are applied. When bIsAdding or bIsEditing is set, computed VAT and TRANS_TAX are written back to
        /// each line.
        /// </summary>
        private void CalculateTotals()
        {
            // All four accumulators are reset, so the method can be rerun after any change without
            // carrying over old sums.
            totalAmount = 0;
            discountTotal = 0;
            tmo = 0;
            taxAmount = 0;
            int i;
            for (i = 0; i < tlc.Count; i++)
            {
                double net;
                double vat;
                double gross;
                double discount;
                double ta;
                double ptax;
                {
                    net = 0;
                    discount = 0;
                    vat = 0;
                    ptax = 0;
                    ta = 0;
                    try
                    {
                        net = (double)tlc[i]["NET"];
                    }
                    catch
                    { }

                    try
                    {
                        discount = (double)tlc[i]["DISCOUNT"];
                    }
                    catch
                    { }

                    try
                    {
                        ta = (double)tlc[i]["TAX_AMOUNT"];
                    }
                    catch
                    { }

                    // A line whose NET is 0 or unreadable adds nothing, and its VAT and TRANS_TAX
                    // are left untouched. Each field above is cast with (double); a DBNull, or any
                    // value that is not a boxed double, throws, is caught and leaves 0.
                    if (net != 0)
                    {
                        totalAmount = totalAmount + net;

                        // With tqh checked, tax is taken from the full line amount before the
                        // discount. Otherwise the discount comes off first and tax is worked out
                        // on what remains.
                        if (tqh.Checked == true)
                        {
                            if (ta != 0)
                            {
                                // checkBox1 checked means tax is added on top of NET; unchecked
                                // means NET already contains the tax and ptax is the part inside
                                // it. Example with NET 100, rate 7 and two decimals: added on top
                                // gives 7.00, contained gives 100 - 100/1.07 = 6.54.
                                if (checkBox1.Checked == true)
                                {
                                    //no tax
                                    ptax = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(net * ta / 100), FrmMain.piDecimal, FrmMain.pMRound));
                                }
                                else
                                {
                                    //tax 
                                    ptax = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(net - net / (1 + ta / 100)), FrmMain.piDecimal, FrmMain.pMRound));
                                }
                            }

                            taxAmount = taxAmount + ptax;

                            // When tax is added on top, the percentage discount applies to NET
                            // plus tax. NET 100, tax 7 and DISCOUNT 10 therefore give a vat of
                            // 10.70, which is summed into discountTotal.
                            if (checkBox1.Checked == true)
                            {
                                //no tax
                                {
                                    gross = net + ptax;
                                }
                            }
                            else
                            {
                                {
                                    gross = net;
                                }
                            }

                            if (discount != 0)
                            {
                                {
                                    vat = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(gross * discount / 100), FrmMain.piDecimal, FrmMain.pMRound));
                                }
                            }
                            else
                            {
                                // Without a percentage, the amount already stored in the line's
                                // VAT column counts as that line's discount as it is.
                                try
                                {
                                    vat = (double)tlc[i]["VAT"];
                                }
                                catch
                                { }

                            }

                            discountTotal = discountTotal + vat;

                            // The right-hand side is bIsEditing == true, so this is bIsAdding | bIsEditing. Rows are
                            // only updated while adding or editing.
                            if (bIsAdding | bIsEditing == true)
                            {
                                //only add edit
                                if (discount != 0)
                                {
                                    {
                                        // VAT is overwritten only when a percentage produced it,
                                        // so an amount stored on a line without DISCOUNT is kept.
                                        // TRANS_TAX always receives the line's tax.
                                        tlc[i]["VAT"] = vat;
                                    }
                                }

                                tlc[i]["TRANS_TAX"] = ptax;
                                tlc[i].EndEdit();
                            }

                        }
                        else
                        {
                            // Example for the discount-first path with NET 100, DISCOUNT 10 and
                            // rate 7: vat is 10.00, then the tax on 90 is 6.30 when added on top,
                            // or 90 - 90/1.07 = 5.89 when contained.
                            if (discount != 0)
                            {
                                {
                                    vat = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(net * discount / 100), FrmMain.piDecimal, FrmMain.pMRound));
                                }
                            }
                            else
                            {
                                try
                                {
                                    vat = (double)tlc[i]["VAT"];
                                }
                                catch
                                { }

                            }

                            discountTotal = discountTotal + vat;

                            if (ta != 0)
                            {
                                if (checkBox1.Checked == true)
                                {
                                    //no tax
                                    ptax = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal((net - vat) * ta / 100), FrmMain.piDecimal, FrmMain.pMRound));
                                }
                                else
                                {
                                    //tax 
                                    double beforeTax;
                                    {
                                        beforeTax = net - vat;
                                        ptax = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(beforeTax - beforeTax / (1 + ta / 100)), FrmMain.piDecimal, FrmMain.pMRound));
                                    }
                                }
                            }

                            taxAmount = taxAmount + ptax;

                            if (bIsAdding | bIsEditing == true)
                            {
                                //only add edit
                                if (discount != 0)
                                {
                                    {
                                        tlc[i]["VAT"] = vat;
                                    }
                                }

                                tlc[i]["TRANS_TAX"] = ptax;
                                tlc[i].EndEdit();
                            }

                        }

                    }

                }

            }

            // REBATE, TOTAL_TAX and COMM are read from the current header row of toj. A missing or
            // non-double value leaves the rebate at 0 and makes tax and comm 0.
            try
            {
                tmo = (double)toj[BindingContext[toj].Position]["REBATE"];
            }
            catch
            { }

            // Strips taxRate percent from the rebate. For example, rebate 107 with taxRate 7 gives tmp
            // 100. A rebate of zero or less gives tmp 0.
            if (tmo > 0)
            {
                {
                    tmp = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(tmo / (1 + taxRate / 100)), FrmMain.piDecimal, FrmMain.pMRound));
                }
            }
            else
            {
                tmp = 0;
            }

            double tax;
            double comm;
            //add total tax & total commission
            try
            {
                tax = (double)toj[BindingContext[toj].Position]["TOTAL_TAX"];
            }
            catch
            {
                tax = 0;
            }

            try
            {
                comm = (double)toj[BindingContext[toj].Position]["COMM"];
            }
            catch
            {
                comm = 0;
            }

            if (top.Checked | tmo > 0)
            {
                double ptax;
                double beforeTax;
                {
                    ptax = 0;
                    try
                    {
                        ptax = (double)toj[BindingContext[toj].Position]["TAX_AMOUNT"];
                    }
                    catch
                    { }

                    if (checkBox1.Checked == true)
                    {
                        //no tax
                        taxAmount = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal((totalAmount - discountTotal - tmp) * ptax / 100), FrmMain.piDecimal, FrmMain.pMRound));
                    }
                    else
                    {
                        //tax 
                        {
                            beforeTax = totalAmount - discountTotal - tmo;
                            taxAmount = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(beforeTax - beforeTax / (1 + ptax / 100)), FrmMain.piDecimal, FrmMain.pMRound));
                        }
                    }

                }

                // A header rate of 0 clears TRANS_TAX and TAX_AMOUNT on every line, so later
                // recalculations find no line tax either.
                if (ptax == 0)
                {
                    {
                        int j;
                        for (j = 0; j < tlc.Count; j++)
                        {
                            tlc[j]["TRANS_TAX"] = 0;
                            tlc[j]["TAX_AMOUNT"] = 0;
                            tlc[j].EndEdit();
                        }

                    }

                }

            }

            // TOTAL_TAX from the header is added to the shown tax in both modes.
            taxAmount = taxAmount + tax;
            ttx.Text = taxAmount.ToString("#,###,###,###,###,###,###,###,##0.00");
            tty.Text = comm.ToString("#,###,###,###,###,###,###,###,##0.00");

            // Added on top: the NET sum minus discounts and tmp, plus taxAmount (which already
            // includes TOTAL_TAX) and COMM. Contained: the tax sits inside NET, so only TOTAL_TAX
            // and COMM are added after removing the discounts and the full rebate. Example added
            // on top, one line with NET 100 at rate 7 and nothing else: 100 - 0 - 0 + 7 + 0 =
            // 107.00.
            if (checkBox1.Checked == true)
            {
                //no tax
                {
                    totalAmount = totalAmount - discountTotal - tmp + taxAmount + comm;
                }
            }
            else
            {
                //tax 
                {
                    totalAmount = totalAmount - discountTotal - tmo + comm + tax;
                }
            }

            ttz.Text = discountTotal.ToString("#,###,###,###,###,###,###,###,##0.00");
            ttw.Text = totalAmount.ToString("#,###,###,###,###,###,###,###,##0.00");
            // trs and tsw are refreshed so they show the values the loop above wrote into the line
            // rows.
            trs.RefreshDataSource();
            tsw.RefreshDataSource();
        }
        /// <summary>
        /// Works out the same figures as CalculateTotals without writing to rows or controls. Results are
        /// scaled by the rate exchangeRate into netTotal, tmt (tax), tms (commission plus tax) and totalAmount/taxAmount.
        /// </summary>
        private void ComputeTotals()
        {
            double netTotal;
            double vatTotal;
            double taxTotal;
            double charges;
            double tax;
            double ta;
            netTotal = 0;
            vatTotal = 0;
            taxTotal = 0;
            charges = 0;
            tax = 0;
            totalAmount = 0;
            discountTotal = 0;
            tmo = 0;
            taxAmount = 0;
            {
                int i;
                // Every line goes through the discount-first path whatever tqh says, and line tax
                // is only summed here, never written back.
                for (i = 0; i < tlc.Count; i++)
                {
                    double net2;
                    double discount;
                    double vat2;
                    net2 = 0;
                    discount = 0;
                    vat2 = 0;
                    ta = 0;
                    {
                        try
                        {
                            net2 = (double)tlc[i]["NET"];
                        }
                        catch
                        { }

                        try
                        {
                            discount = (double)tlc[i]["DISCOUNT"];
                        }
                        catch
                        { }

                        try
                        {
                            ta = (double)tlc[i]["TAX_AMOUNT"];
                        }
                        catch
                        { }

                        //net & tax balancing
                        if (net2 != 0)
                        {
                            netTotal = netTotal + net2;

                            if (discount != 0)
                            {
                                {
                                    vat2 = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(net2 * discount / 100), FrmMain.piDecimal, FrmMain.pMRound));
                                }
                            }
                            else
                            {
                                try
                                {
                                    vat2 = (double)tlc[i]["VAT"];
                                }
                                catch
                                { }

                            }

                            vatTotal = vatTotal + vat2;

                            if (checkBox1.Checked == true)
                            {
                                //no tax
                                {
                                    taxTotal = taxTotal + System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal((net2 - vat2) * ta / 100), FrmMain.piDecimal, FrmMain.pMRound));
                                }
                            }
                            else
                            {
                                {
                                    // In the contained case only the part without tax is rounded,
                                    // so NET 100 at rate 7 with no discount adds 100 - 93.46 =
                                    // 6.54.
                                    taxTotal = taxTotal + (net2 - vat2) - Math.Round((net2 - vat2) / (1 + ta / 100), FrmMain.piDecimal, FrmMain.pMRound);
                                }
                            }

                        }

                    }

                }

            }

            try
            {
                {
                    tmo = (double)toj[BindingContext[toj].Position]["REBATE"];
                }
            }
            catch
            { }

            if (tmo > 0)
            {
                {
                    tmp = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(tmo / (1 + taxRate / 100)), FrmMain.piDecimal, FrmMain.pMRound));
                }
            }
            else
            {
                tmp = 0;
            }

            //total tax & total commission
            try
            {
                // charges collects COMM and then TOTAL_TAX; if TOTAL_TAX cannot be read, charges
                // holds COMM alone.
                charges = (double)toj[BindingContext[toj].Position]["COMM"];
            }
            catch
            { }

            try
            {
                tax = (double)toj[BindingContext[toj].Position]["TOTAL_TAX"];
                charges = charges + tax;
            }
            catch
            { }

            ta = 0;
            try
            {
                ta = (double)toj[BindingContext[toj].Position]["TAX_AMOUNT"];
            }
            catch
            { }

            // exchangeRate is set in ExchangeRate_Changed from the text of the field last edited. For example, tax 10 with
            // exchangeRate 2 gives tmt 20.
            tmt = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(tax * exchangeRate), FrmMain.piDecimal, FrmMain.pMRound));
            // netTotal is now net of discounts and already multiplied by exchangeRate, so the code after
            // this must not scale it again.
            netTotal = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal((netTotal - vatTotal) * exchangeRate), FrmMain.piDecimal, FrmMain.pMRound));
            // tms is COMM plus TOTAL_TAX in the converted amount; for example, COMM 5, TOTAL_TAX
            // 10 and exchangeRate 2 give 30.
            tms = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(charges * exchangeRate), FrmMain.piDecimal, FrmMain.pMRound));
            // As in CalculateTotals, a checked top or a rebate replaces the summed line tax with
            // one document tax at the header TAX_AMOUNT rate. Otherwise the summed line tax is
            // scaled by exchangeRate.
            if (top.Checked | tmo > 0)
            {
                if (checkBox1.Checked == true)
                {
                    //no tax
                    taxAmount = System.Math.Round((netTotal - tmp) * ta / 100, FrmMain.piDecimal, FrmMain.pMRound);
                }
                else
                {
                    //tax 
                    taxAmount = netTotal - tmo - System.Math.Round((netTotal - tmo) / (1 + ta / 100), FrmMain.piDecimal, FrmMain.pMRound);
                }
            }
            else
            {
                taxAmount = System.Convert.ToDouble(Math.Round(System.Convert.ToDecimal(taxTotal * exchangeRate), FrmMain.piDecimal, FrmMain.pMRound));
            }

            // Added on top: netTotal minus tmp, plus taxAmount and tms. Contained: netTotal minus
            // the full rebate, plus tms. Example added on top, one line with NET 100 at rate 7,
            // exchangeRate 1 and nothing else: 100 + 7 = 107.
            if (checkBox1.Checked == true)
            {
                //no tax
                {
                    totalAmount = netTotal - tmp + taxAmount + tms;
                }
            }
            else
            {
                //tax 
                {
                    totalAmount = netTotal - tmo + tms;
                }
            }

        }
        /// <summary>
        /// Fills item line tmg for productNo. First come the code, fixed fields and the header
        /// DISCOUNT, then descriptions, costs and codes from the tkm query run with C_NO set to
        /// productNo. FrmMain.ConnectionStd is opened if it is closed and is closed again at the
        /// end, whatever its state on entry. Each reader record is copied in turn, so with several
        /// records the last one wins. An error while copying a record is swallowed, leaving the
        /// fields already set. Finally tmx is set to productNo and trs and tsw are refreshed.
        /// </summary>
        private void FillLineFromProduct(string productNo)
        {
            tlc[tmg].Row["C_NO"] = productNo;
            tlc[tmg].Row[bv.axad(53507)] = "D00026";
            tlc[tmg].Row[bv.axad(93552)] = bv.axad(4579);
            tlc[tmg].Row["DISCOUNT"] = toj[BindingContext[toj].Position]["DISCOUNT"];

            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }

            tkm.Parameters["C_NO"].Value = productNo;
            tkx = tkm.ExecuteReader();
            while (tkx.Read())
            {
                try
                {
                    // Description source: pbIsNoPOSODesc takes DESCRP and NAME5. Otherwise NAME1
                    // is used, or NAME2 when pbIsEngThai is set and psLanguage is not "Thai".
                    if (FrmMain.pbIsNoPOSODesc)
                    {
                        tlc[tmg].Row["DESCRP"] = tkx["DESCRP"];
                        tlc[tmg].Row["PONO_ENG"] = tkx["NAME5"];
                    }
                    else
                    {
                        if (FrmMain.pbIsEngThai)
                        {
                            if (FrmMain.psLanguage == "Thai")
                            {
                                tlc[tmg].Row["DESCRP"] = tkx["NAME1"];
                            }
                            else
                            {
                                tlc[tmg].Row["DESCRP"] = tkx["NAME2"];
                            }

                        }
                        else
                        {
                            tlc[tmg].Row["DESCRP"] = tkx["NAME1"];
                        }

                    }

                    // The cost columns are filled unless trx's VisibleIndex is exactly 0.
                    if (trx.VisibleIndex != 0)
                    {
                        tlc[tmg].Row["COST"] = tkx["COST_AVERAGE"];
                        tlc[tmg].Row["UNIT"] = tkx["COST_AVERAGE"];
                        tlc[tmg].Row[bv.axad(18874)] = tkx["COST_AVERAGE"];
                    }

                    tlc[tmg].Row[bv.axad(18361)] = tkx["PURC_DISC"];
                    tlc[tmg].Row["MOVETO"] = FrmMain.pszLocation;
                    tlc[tmg].Row["C_MONEY"] = tkx["C_MONEY"];
                    tlc[tmg].Row["PROMO_CODE"] = tkx["PROMO_CODE"];
                    tlc[tmg].Row["EXPORT_P"] = tkx["EXPORT_P"];
                    tlc[tmg].Row["EXPORT_N"] = tkx["EXPORT_N"];
                    tlc[tmg].Row["ACC_TYPE"] = tkx["ACC_TYPE"];

                    // When the header TAX_AMOUNT is empty (a DBNull also converts to an empty
                    // string), the line takes its product group's TAX_AMOUNT, looked up in too by
                    // GROUPNO. If GROUPNO is not found, the line's TAX_AMOUNT is not set here. A
                    // non-empty header rate is copied to the line as it is.
                    if (string.IsNullOrEmpty(toj[BindingContext[toj].Position]["TAX_AMOUNT"].ToString()))
                    {
                        {
                            int pos;
                            pos = too.Find(tkx["GROUPNO"].ToString());
                            if (pos != -1)
                            {
                                tlc[tmg].Row["TAX_AMOUNT"] = too[pos]["TAX_AMOUNT"];
                            }

                        }

                    }
                    else
                    {
                        tlc[tmg].Row["TAX_AMOUNT"] = toj[BindingContext[toj].Position]["TAX_AMOUNT"];
                    }

                }
                catch
                { }

            }

            // EndEdit commits the line once all fields are written, and the reader is closed
            // before the connection.
            tlc[tmg].EndEdit();
            tkx.Close();
            FrmMain.ConnectionStd.Close();
            tmx = productNo;
            trs.RefreshDataSource();
            tsw.RefreshDataSource();
        }
        private void Date_Changed(object sender, System.EventArgs e)
        {
            // tlq, set by Date_KeyDown, limits this to date changes that follow a key in the date
            // control.
            if (!(bIsAdding | bIsEditing))
            {
                if (tlq)
                {
                    { this.pAdd(); bChanged = true; };
                }

            }

        }
        /// <summary>
        /// Rebuilds the table style named _mappingName with the column at fromCol moved to toCol,
        /// then swaps the new style in for the old one and keeps RowHeadersVisible. Example with
        /// columns A B C D: fromCol 1 and toCol 2 give A C B D, and fromCol 2 and toCol 1 also give
        /// A C B D. Equal indices leave the grid untouched.
        /// </summary>
        public void MoveColumn(System.Windows.Forms.DataGrid _dataGrid, string _mappingName, int fromCol, int toCol)
        {
            if (fromCol != toCol)
            {
                DataGridTableStyle columnBefore = _dataGrid.TableStyles[_mappingName];
                DataGridTableStyle columnAfter = new DataGridTableStyle();
                columnAfter.MappingName = _mappingName;
                for (int i = 0; i < columnBefore.GridColumnStyles.Count; i++)
                {
                    // When moving right, the column at toCol is added before the moved one, so the
                    // moved column lands after it. When moving left, the moved column is inserted
                    // before the column at toCol.
                    if (i != fromCol && fromCol < toCol)
                    {
                        columnAfter.GridColumnStyles.Add(columnBefore.GridColumnStyles[i]);
                    }

                    if (i == toCol)
                    {
                        columnAfter.GridColumnStyles.Add(columnBefore.GridColumnStyles[fromCol]);
                    }

                    if (i != fromCol && fromCol > toCol)
                    {
                        columnAfter.GridColumnStyles.Add(columnBefore.GridColumnStyles[i]);
                    }

                }

                columnAfter.RowHeadersVisible = columnBefore.RowHeadersVisible;
                _dataGrid.TableStyles.Remove(columnBefore);
                _dataGrid.TableStyles.Add(columnAfter);
            }

        }
    }
}
