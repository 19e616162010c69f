/*
 * Handles grid edits on the purchase order form: line unit prices and discounts, charge and tax
 * rows, the account allocation controls and the customer lookup popup. Line handlers read the
 * edited text, parse it, write it into the current row of abkp at its BindingContext position,
 * commit that row with EndEdit and then call CalculateTotals. Tax handlers write into row abmd of
 * abto and call TotalChargeRows. lineEdited and taxEdited must be set before an edit arrives; the
 * handlers clear them so each setting covers one edit. The abxn selection decides which allocation
 * controls are enabled, what ValidateAccount checks and which abjs parameter receives abmg when
 * SaveAccountEntry runs inside FrmMain.pTransaction.
 */
namespace LorveNia
{
    /// <summary>เพิ่ม หรือ แก้ไขใบสั่งซื้อ</summary>
    public partial class FrmPurchaseOrderRG1 : MDIForm
    {
        /// <summary>
        /// Recomputes a line's goods_price and amount from the edited unit price, then refreshes
        /// the order totals.
        /// </summary>
        void OnUnitPriceEdited(object sender, System.EventArgs e)
        {
            // Runs only when isAdding or isEditing is set and lineEdited is armed; lineEdited is cleared at the end, so
            // one arming covers one edit.
            if ((isAdding | isEditing) && lineEdited)
            {
                bool parsed = true;
                double cost = 0;
                double price = 0;
                //ราคา ต่อหน่วย
                string text = "";
                // If reading EditingValue throws, text stays empty and the focused row's display
                // text for column abvw is used instead.
                try
                {
                    text = ((DevExpress.XtraGrid.Views.Base.ColumnView)gvLines).EditingValue.ToString();
                }
                catch { }
                if (string.IsNullOrEmpty(text))
                {
                    text = ((DevExpress.XtraGrid.Views.Base.ColumnView)gvLines).GetFocusedRowCellDisplayText(abvw).ToString();
                }
                // The current row is found from the BindingContext position of abkp, not from the
                // grid's focused row handle.
                int position = this.BindingContext[abkp].Position;
                try
                {
                    // Text that does not parse leaves price at 0, so the code takes the zero-price
                    // branch below and resets amount.
                    double.TryParse(text, out price);
                }
                catch
                {
                    parsed = false;
                }
                try
                {
                    // If goods_cost cannot be cast to double, for example when it holds DBNull,
                    // cost stays 0 and amount is left unchanged.
                    cost = (double)abkp[position].Row["goods_cost"];
                }
                catch { }
                // A price of 0 never reaches goods_price; it only forces amount to 0, and the
                // stored price keeps its old value.
                if (parsed && price != 0)
                {
                    if (position != -1)
                    {
                        abkp[position].Row["goods_price"] = price;
                        if (cost != 0)
                        {
                            // amount is cost times price, rounded to FrmMain.piDecimal places
                            // using mode FrmMain.pMRound; for example cost 3 and price 12.5 give
                            // 37.5.
                            abkp[position].Row["amount"] = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(cost * price), FrmMain.piDecimal, FrmMain.pMRound));
                        }
                    }
                }
                else
                {
                    // Unlike the branch above, this write does not check position for -1.
                    abkp[position].Row["amount"] = 0;
                }
                // The row is committed before CalculateTotals so the recalculation sees the new price and
                // amount.
                abkp[position].EndEdit();
                // acff is set before the totals are recalculated.
                acff = true;
                CalculateTotals();
                lineEdited = false;
            }
        }

        /// <summary>
        /// Takes the edited drop-discount text from gvLines, falling back to the display text of
        /// column abvy, and passes it to ApplyDropDiscount.
        /// </summary>
        void OnDropDiscountEdited(object sender, System.EventArgs e)
        {
            string text = "";
            try
            {
                text = ((DevExpress.XtraGrid.Views.Base.ColumnView)gvLines).EditingValue.ToString();
            }
            catch { }
            if (string.IsNullOrEmpty(text)) { text = ((DevExpress.XtraGrid.Views.Base.ColumnView)gvLines).GetFocusedRowCellDisplayText(abvy).ToString(); }
            ApplyDropDiscount(text);
        }

        /// <summary>
        /// Does the same for the second grid abwo and its column abwq, so both grids end up writing
        /// the same abkp row.
        /// </summary>
        void OnDropDiscountEditedSecondGrid(object sender, System.EventArgs e)
        {
            string text = "";
            try
            {
                text = ((DevExpress.XtraGrid.Views.Base.ColumnView)abwo).EditingValue.ToString();
            }
            catch { }
            if (string.IsNullOrEmpty(text)) { text = ((DevExpress.XtraGrid.Views.Base.ColumnView)abwo).GetFocusedRowCellDisplayText(abwq).ToString(); }
            ApplyDropDiscount(text);
        }

        /// <summary>
        /// Stores the parsed drop-discount value on the current abkp row and recalculates totals.
        /// Unlike the other discount paths, it does not set acff.
        /// </summary>
        void ApplyDropDiscount(string text)
        {
            if ((isAdding | isEditing) && lineEdited)
            {
                bool parsed = true;
                double value = 0;
                int position = this.BindingContext[abkp].Position;
                try
                {
                    // Unparsable text leaves value at 0, so a bad entry writes a drop discount of
                    // 0.
                    double.TryParse(text, out value);
                }
                catch
                {
                    parsed = false;
                }
                if (parsed)
                {
                    abkp[position].Row["detailfeedisplay_amount_drop_discount"] = value;
                    abkp[position].EndEdit();
                    CalculateTotals();
                }
                // lineEdited is cleared whether or not the value was stored.
                lineEdited = false;
            }
        }

        void OnDiscountAmountEdited(object sender, System.EventArgs e)
        {
            string text = "";
            try
            {
                text = ((DevExpress.XtraGrid.Views.Base.ColumnView)gvLines).EditingValue.ToString();
            }
            catch { }
            if (string.IsNullOrEmpty(text)) { text = ((DevExpress.XtraGrid.Views.Base.ColumnView)gvLines).GetFocusedRowCellDisplayText(abvz).ToString(); }
            ApplyDiscountAmount(text);
        }

        void OnDiscountAmountEditedSecondGrid(object sender, System.EventArgs e)
        {
            string text = "";
            try
            {
                text = ((DevExpress.XtraGrid.Views.Base.ColumnView)abwo).EditingValue.ToString();
            }
            catch { }
            if (string.IsNullOrEmpty(text)) { text = ((DevExpress.XtraGrid.Views.Base.ColumnView)abwo).GetFocusedRowCellDisplayText(abwr).ToString(); }
            ApplyDiscountAmount(text);
        }

        /// <summary>
        /// Unlike the percent and drop-discount paths, this runs without the (isAdding | isEditing)
        /// &amp;&amp; lineEdited check, yet still clears lineEdited at the end.
        /// </summary>
        void ApplyDiscountAmount(string text)
        {
            bool parsed = true;
            double amount = 0;
            double value = 0;
            double percent = 0;
            // Both grids feed this method, and it always works on the abkp row at the current
            // binding position.
            int position = this.BindingContext[abkp].Position;
            try
            {
                double.TryParse(text, out value);
            }
            catch
            {
                parsed = false;
            }
            if (parsed)
            {
                // percent and amount each fall back to 0 when the stored cell cannot be cast to
                // double.
                try
                {
                    percent = (double)abkp[position].Row["detailfeedisplay_discount_percent"];
                }
                catch { }
                try
                {
                    amount = (double)abkp[position].Row["amount"];
                }
                catch { }
                // The stored percent survives only if it still yields the entered amount once
                // rounded to two places. For example, 10 percent of 250 is 25.00, so entering 25
                // keeps 10 percent, while entering 30 resets the percent to 0.
                if (System.Math.Round(percent / 100d * amount, 2) != value)
                {
                    abkp[position].Row["detailfeedisplay_discount_percent"] = 0;
                }
                // The amount is written after the percent check, so the comparison above uses the
                // old percent and amount, not this value.
                abkp[position].Row["detailfeedisplay_discount_amount"] = value;
                abkp[position].EndEdit();
                acff = true;
                CalculateTotals();
            }
            lineEdited = false;
        }

        /// <summary>
        /// Reads the edited percent from gvLines, falling back to column abwe's display text, and
        /// passes it to ApplyDiscountPercent.
        /// </summary>
        void OnDiscountPercentEdited(object sender, System.EventArgs e)
        {
            string text = "";
            try
            {
                text = ((DevExpress.XtraGrid.Views.Base.ColumnView)gvLines).EditingValue.ToString();
            }
            catch { }
            if (string.IsNullOrEmpty(text)) { text = ((DevExpress.XtraGrid.Views.Base.ColumnView)gvLines).GetFocusedRowCellDisplayText(abwe).ToString(); }
            ApplyDiscountPercent(text);
        }

        /// <summary>
        /// Second-grid twin of the handler above; it reads from abwo and falls back to column abww.
        /// </summary>
        void OnDiscountPercentEditedSecondGrid(object sender, System.EventArgs e)
        {
            string text = "";
            try
            {
                text = ((DevExpress.XtraGrid.Views.Base.ColumnView)abwo).EditingValue.ToString();
            }
            catch { }
            if (string.IsNullOrEmpty(text)) { text = ((DevExpress.XtraGrid.Views.Base.ColumnView)abwo).GetFocusedRowCellDisplayText(abww).ToString(); }
            ApplyDiscountPercent(text);
        }

        /// <summary>
        /// Writes the parsed percent to detailfeedisplay_discount_percent on the current row. The
        /// discount amount is not recomputed here; it is left to CalculateTotals.
        /// </summary>
        void ApplyDiscountPercent(string text)
        {
            if ((isAdding | isEditing) && lineEdited)
            {
                bool parsed = true;
                double value = 0;
                int position = this.BindingContext[abkp].Position;
                try
                {
                    // Unparsable text becomes a 0 percent.
                    double.TryParse(text, out value);
                }
                catch
                {
                    parsed = false;
                }
                if (parsed)
                {
                    abkp[position].Row["detailfeedisplay_discount_percent"] = value;
                    abkp[position].EndEdit();
                    acff = true;
                    CalculateTotals();
                }
                lineEdited = false;
            }
        }

        /// <summary>ผ่าน ส่วน ลด</summary>
        void OnDiscountButtonClick(object sender, System.EventArgs e)
        {
            string flag = "";
            try
            {
                // If the read fails, for example because no row is current, flag stays empty and
                // the method falls through to the tab-2 path below.
                flag = abkp[this.BindingContext[abkp].Position]["calculate_flag"].ToString().Trim();
            }
            catch { }
            //%
            if (flag == "0")
            {
                // Each of the flags "0", "1" and "2" opens its own panel and returns before the
                // tab is switched.
                ShowSerialPanel();
                return;
            }
            if (flag == "1")
            {
                ShowConvertDetail();
                return;
            }
            // จำนวนเงิน
            if (flag == "2")
            {
                ShowSerialQuantityPanel();
                return;
            }
            // Any flag other than "0", "1" or "2" opens tab 2 and loads abta through LoadItems only
            // when it is still empty.
            abpv.SelectedIndex = 2;
            string key = "";
            if (this.BindingContext[abkp].Position != -1)
            {
                // With no current row the key stays empty, and that empty key is what gets looked
                // up in abta.
                key = abkp[this.BindingContext[abkp].Position]["detailfeedisplay_discount_with_percent"].ToString().Trim();
            }
            if (abta.Count == 0)
            {
                LoadItems();
            }
            // The result of Find goes straight into the position, so a key that is not found
            // produces whatever position Find returns for a miss.
            this.BindingContext[abta].Position = abta.Find(key);
        }

        /// <summary>
        /// Looks up the edited code in abtp and copies that entry's
        /// detailfeedisplay_discount_percent into feedisplay_base_rate on charge row abmd.
        /// </summary>
        void OnTaxRateCodeEdited(object sender, System.EventArgs e)
        {
            if (taxEdited)
            {
                string code = "";
                try
                {
                    // EditingValue is cast to string, so a non-string editor value throws, and the
                    // focused row's abyw display text is used instead.
                    code = (string)((DevExpress.XtraGrid.Views.Base.ColumnView)abyp).EditingValue;
                }
                catch { }
                if (string.IsNullOrEmpty(code)) { code = ((DevExpress.XtraGrid.Views.Base.ColumnView)abyp).GetFocusedRowCellDisplayText(abyw).ToString(); }
                // abmd indexes into abto; an out-of-range index skips the update and the TotalChargeRows
                // call.
                if (abmd < abto.Count)
                {
                    int index = -1;
                    index = abtp.Find(code);
                    // An unknown code writes 0 rather than keeping the previous rate.
                    if (index != -1)
                    {
                        abto[abmd]["feedisplay_base_rate"] = abtp[index]["detailfeedisplay_discount_percent"];
                    }
                    else
                    {
                        abto[abmd]["feedisplay_base_rate"] = 0;
                    }
                    // This handler does not call EndEdit on the abto row, whereas the rate and
                    // base handlers below do.
                    TotalChargeRows();
                }
            }
            // taxEdited is cleared whether or not the handler did any work, so each arming covers one
            // event.
            taxEdited = false;
        }

        /// <summary>
        /// Same flow as the rate-code handler, but it looks the code up in abqm and writes to row
        /// abmd's detailfeedisplay_discount_percent.
        /// </summary>
        void OnTaxDiscountCodeEdited(object sender, System.EventArgs e)
        {
            if (taxEdited)
            {
                string code = "";
                try
                {
                    code = (string)((DevExpress.XtraGrid.Views.Base.ColumnView)abyp).EditingValue;
                }
                catch { }
                if (string.IsNullOrEmpty(code)) { code = ((DevExpress.XtraGrid.Views.Base.ColumnView)abyp).GetFocusedRowCellDisplayText(abyx).ToString(); }
                if (abmd < abto.Count)
                {
                    int index = -1;
                    index = abqm.Find(code);
                    if (index != -1)
                    {
                        // The copied value comes from the matched abqm entry's
                        // detailfeedisplay_discount_percent column.
                        abto[abmd]["detailfeedisplay_discount_percent"] = abqm[index]["detailfeedisplay_discount_percent"];
                    }
                    else
                    {
                        abto[abmd]["detailfeedisplay_discount_percent"] = 0;
                    }
                    TotalChargeRows();
                }
            }
            // Like the other tax handlers, taxEdited is cleared on every call.
            taxEdited = false;
        }

        /// <summary>
        /// Stores the edited tax rate on charge row abmd and recomputes that row's amount from its
        /// base_rate_for_compute.
        /// </summary>
        void OnTaxRateEdited(object sender, System.EventArgs e)
        {
            if (taxEdited)
            {
                double rate = 0;
                //อัตราภาษี
                double baseValue = 0;
                string text = "";
                try
                {
                    text = (string)((DevExpress.XtraGrid.Views.Base.ColumnView)abyp).EditingValue;
                }
                catch { }
                if (string.IsNullOrEmpty(text)) { text = ((DevExpress.XtraGrid.Views.Base.ColumnView)abyp).GetFocusedRowCellDisplayText(abyt).ToString(); }
                try
                {
                    // double.Parse throws on bad text; the empty catch then leaves rate at 0, so
                    // that row's amount becomes 0.
                    rate = double.Parse(text);
                }
                catch { }
                if (abmd < abto.Count)
                {
                    abto[abmd]["vat_gatherate_vat_rate"] = rate;
                    try
                    {
                        // A base that cannot be read as double counts as 0.
                        baseValue = (double)abto[abmd]["base_rate_for_compute"];
                    }
                    catch { }
                    // The product is not divided by 100, so the rate is applied exactly as stored;
                    // for example, base 200 and rate 7 give 1400 before rounding to
                    // FrmMain.piDecimal places.
                    abto[abmd]["amount"] = System.Math.Round(baseValue * rate, FrmMain.piDecimal, FrmMain.pMRound);
                    abto[abmd].EndEdit();
                }
                // Unlike the code handlers, TotalChargeRows runs even when abmd is out of range.
                TotalChargeRows();
            }
            taxEdited = false;
        }

        /// <summary>
        /// Mirror of OnTaxRateEdited: stores the edited base and multiplies it by the row's stored
        /// vat_gatherate_vat_rate.
        /// </summary>
        void OnTaxBaseEdited(object sender, System.EventArgs e)
        {
            if (taxEdited)
            {
                double baseValue = 0;
                //อัตราภาษี
                double rate = 0;
                string text = "";
                try
                {
                    text = (string)((DevExpress.XtraGrid.Views.Base.ColumnView)abyp).EditingValue;
                }
                catch { }
                if (string.IsNullOrEmpty(text)) { text = ((DevExpress.XtraGrid.Views.Base.ColumnView)abyp).GetFocusedRowCellDisplayText(abyu).ToString(); }
                try
                {
                    // Unparsable text leaves baseValue at 0, which zeroes that row's amount.
                    baseValue = double.Parse(text);
                }
                catch { }
                if (abmd < abto.Count)
                {
                    abto[abmd]["base_rate_for_compute"] = baseValue;
                    try
                    {
                        rate = (double)abto[abmd]["vat_gatherate_vat_rate"];
                    }
                    catch { }
                    // Uses the same rounding as the rate handler, so editing either factor gives
                    // the same amount for the same pair.
                    abto[abmd]["amount"] = System.Math.Round(rate * baseValue, FrmMain.piDecimal, FrmMain.pMRound);
                    abto[abmd].EndEdit();
                }
                TotalChargeRows();
            }
            taxEdited = false;
        }

        /// <summary>
        /// Enables abxp, abxo and abxq according to the allocation kind chosen in abxn, gives abxq
        /// its list and picks the value to preselect.
        /// </summary>
        void UpdateAccountControls()
        {
            // While ablb is set the controls are left exactly as they are.
            if (ablb) { return; }
            string selected = "";
            // An index outside 0 to 5 leaves the enabled states untouched and selected empty.
            switch (abxn.SelectedIndex)
            {
                case 0:
                    abxp.Enabled = false;
                    abxo.Enabled = false;
                    abxq.Enabled = false;
                    break;
                case 1:
                    //ฝ่าย
                    abxq.Enabled = true;
                    abxp.Enabled = false;
                    abxo.Enabled = false;
                    abxq.DataSource = abob;
                    selected = abny;
                    break;
                case 2:
                    //บุคคล
                    abxq.Enabled = true;
                    abxp.Enabled = true;
                    abxo.Enabled = true;
                    abxq.DataSource = aboe;
                    selected = abnx;
                    break;
                case 3:
                    //งาน
                    abxq.Enabled = true;
                    abxp.Enabled = true;
                    abxo.Enabled = false;
                    abxq.DataSource = abof;
                    selected = abnz;
                    break;
                case 4:
                    //ทรัพย์สิน
                    abxq.Enabled = true;
                    abxp.Enabled = true;
                    abxo.Enabled = false;
                    abxq.DataSource = aboi;
                    // Kind 4 binds aboi but preselects nothing.
                    selected = "";
                    break;
                case 5:
                    abxq.Enabled = true;
                    abxp.Enabled = false;
                    abxo.Enabled = false;
                    abxq.DataSource = aboc;
                    selected = abny;
                    break;
            }
            // When FrmMain.pbIsUpdateAC is off, abxq is only hidden and its data source and
            // enabled state keep what the switch set.
            if (FrmMain.pbIsUpdateAC)
            {
                abxq.SelectedValue = selected;
            }
            else
            {
                abxq.Visible = false;
            }
        }

        void OnAccountTypeChanged(object sender, System.EventArgs e)
        {
            UpdateAccountControls();
            // Controls are refreshed first; RefreshBoundManager and isChanged follow only when neither isAdding nor isEditing
            // is set and gridTouched is.
            if (!(isAdding | isEditing) && gridTouched)
            {
                RefreshBoundManager();
                isChanged = true;
            }
        }

        /// <summary>
        /// Returns false only for kinds 2 and 3 when abxp is empty; every other kind, including 0,
        /// passes without further checks.
        /// </summary>
        bool ValidateAccount()
        {
            int kind = abxn.SelectedIndex;
            if (kind == 0)
            {
                return true;
            }
            if ((kind == 2 || kind == 3) && string.IsNullOrEmpty(abxp.Text))
            {
                string message = "";
                if (kind == 2)
                {
                    message = FrmMain.GetWord("ระบุตัวแทน");
                }
                else if (kind == 3)
                {
                    message = FrmMain.GetWord("ระบุ ลูกค้า");
                }
                // The error icon is set on abxp before the message box, so the mark stays next to
                // the field after the box closes.
                abhn.SetError(abxp, message);
                System.Windows.Forms.MessageBox.Show(message, FrmMain.psTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                return false;
            }
            return true;
        }

        /// <summary>
        /// The header command runs only when an allocation kind other than 0 is chosen, but the
        /// line command runs every time. Both share FrmMain.pTransaction and run only while saveOk is
        /// set.
        /// </summary>
        void SaveAccountEntry(string documentNumber)
        {
            //abjs จัดเก็บ ใบสั่งซื้อ
            System.Data.Odbc.OdbcCommand command = abjs;
            // command refers to abjs, so the transaction set on it is the one the abjs execution
            // below runs under.
            System.Data.Odbc.OdbcTransaction transaction = FrmMain.pTransaction;
            command.Transaction = transaction;
            // Kinds 1 to 5 choose the parameter that receives abmg; 0 skips the header command
            // entirely.
            int kind = abxn.SelectedIndex;
            if (kind > 0)
            {
                // Kinds 1 to 4 read abxq.SelectedValue into ic_code and kind 5 reads it into
                // post_status, so a value must be selected for the chosen kind.
                switch (kind)
                {
                    // Kind 1 puts abmg in tax_total and leaves the person name empty.
                    case 1:
                        abjs.Parameters["rdorder_person_name"].Value = "";
                        abjs.Parameters["ic_code"].Value = abxq.SelectedValue.ToString();
                        abjs.Parameters["tax_total"].Value = abmg;
                        abjs.Parameters["vat_rate"].Value = 0;
                        abjs.Parameters[bv.axad(50108)].Value = 0;
                        abjs.Parameters["rdorder_tran_vat_sum"].Value = 0;
                        abjs.Parameters["project_code"].Value = "";
                        abjs.Parameters["job_code"].Value = "";
                        abjs.Parameters["asset_code"].Value = "";
                        abjs.Parameters["division_code"].Value = "";
                        abjs.Parameters["post_status"].Value = "";
                        abjs.Parameters["rdorder_foreign_grand_amount"].Value = 0;
                        break;
                    // Kind 2 stores abxp's text as the person name and abmg in
                    // rdorder_tran_vat_sum.
                    case 2:
                        abjs.Parameters["rdorder_person_name"].Value = abxp.Text;
                        abjs.Parameters["ic_code"].Value = abxq.SelectedValue.ToString();
                        abjs.Parameters["tax_total"].Value = 0;
                        abjs.Parameters["vat_rate"].Value = 0;
                        abjs.Parameters[bv.axad(50108)].Value = 0;
                        abjs.Parameters["rdorder_tran_vat_sum"].Value = abmg;
                        abjs.Parameters["project_code"].Value = "";
                        abjs.Parameters["job_code"].Value = "";
                        abjs.Parameters["asset_code"].Value = "";
                        abjs.Parameters["division_code"].Value = "";
                        abjs.Parameters["post_status"].Value = "";
                        abjs.Parameters["rdorder_foreign_grand_amount"].Value = 0;
                        break;
                    // Kind 3 stores abxp's text as project_code, also copies the abxq value into
                    // asset_code and puts abmg in vat_rate.
                    case 3:
                        abjs.Parameters["rdorder_person_name"].Value = "";
                        abjs.Parameters["ic_code"].Value = abxq.SelectedValue.ToString();
                        abjs.Parameters["tax_total"].Value = 0;
                        abjs.Parameters["vat_rate"].Value = abmg;
                        abjs.Parameters[bv.axad(50108)].Value = 0;
                        abjs.Parameters["rdorder_tran_vat_sum"].Value = 0;
                        abjs.Parameters["project_code"].Value = abxp.Text;
                        abjs.Parameters["job_code"].Value = "";
                        abjs.Parameters["asset_code"].Value = abxq.SelectedValue.ToString();
                        abjs.Parameters["division_code"].Value = "";
                        abjs.Parameters["post_status"].Value = "";
                        abjs.Parameters["rdorder_foreign_grand_amount"].Value = 0;
                        break;
                    // Kind 4 stores abxp's text as job_code, copies the abxq value into
                    // division_code and sends abmg through the parameter named by bv.axad(50108).
                    case 4:
                        abjs.Parameters["rdorder_person_name"].Value = "";
                        abjs.Parameters["ic_code"].Value = abxq.SelectedValue.ToString();
                        abjs.Parameters["tax_total"].Value = 0;
                        abjs.Parameters["vat_rate"].Value = 0;
                        abjs.Parameters[bv.axad(50108)].Value = abmg;
                        abjs.Parameters["rdorder_tran_vat_sum"].Value = 0;
                        abjs.Parameters["project_code"].Value = "";
                        abjs.Parameters["job_code"].Value = abxp.Text;
                        abjs.Parameters["asset_code"].Value = "";
                        abjs.Parameters["division_code"].Value = abxq.SelectedValue.ToString();
                        abjs.Parameters["post_status"].Value = "";
                        abjs.Parameters["rdorder_foreign_grand_amount"].Value = 0;
                        break;
                    // Kind 5 blanks ic_code and all code fields except post_status, and puts abmg
                    // in rdorder_foreign_grand_amount.
                    case 5:
                        abjs.Parameters["rdorder_person_name"].Value = "";
                        abjs.Parameters["ic_code"].Value = "";
                        abjs.Parameters["tax_total"].Value = 0;
                        abjs.Parameters["vat_rate"].Value = 0;
                        abjs.Parameters[bv.axad(50108)].Value = 0;
                        abjs.Parameters["rdorder_tran_vat_sum"].Value = 0;
                        abjs.Parameters["project_code"].Value = "";
                        abjs.Parameters["job_code"].Value = "";
                        abjs.Parameters["asset_code"].Value = "";
                        abjs.Parameters["division_code"].Value = "";
                        abjs.Parameters["post_status"].Value = abxq.SelectedValue.ToString();
                        abjs.Parameters["rdorder_foreign_grand_amount"].Value = abmg;
                        break;
                }
                // These parameters are shared by every kind; documentNumber is written to both
                // rdorder_sale_code and rdorder_doc_ref.
                abjs.Parameters["rdorder_screen_code"].Value = FrmMain.psEmployee_id;
                abjs.Parameters["rdorder_sale_code"].Value = documentNumber;
                abjs.Parameters["rdorder_doc_ref"].Value = documentNumber;
                abjs.Parameters["rdorder_doc_ref_date"].Value = abnd;
                abjs.Parameters["rdorder_doc_date"].Value = abxo.Value.Date;
                // Only the first entry of absy.Items is read, so absy needs at least one item
                // here.
                abjs.Parameters["rdorder_credit_day"].Value = absy.Items[0].ToString().Trim();
                abjs.Parameters["amount"].Value = abmg;
                abjs.Parameters["rdorder_doc_amount"].Value = abnj;
                abjs.Parameters["rdorder_doc_vat_sum"].Value = bv.axad(597923);
                abjs.Parameters["detailfeedisplay_active_status"].Value = true;
                abjs.Parameters["rdorder_manual_number_status"].Value = abns;
                abjs.Parameters["rdorder_job_schedule_date"].Value = abtl.Value.Date;
                // The kind is stored as its index text; for example kind 3 is saved as "3".
                abjs.Parameters["rdorder_foreign_grand_amount_status"].Value = kind.ToString();
                abjs.Parameters["creator_code"].Value = bv.axad(61083);
                abjs.Parameters["lastaccess_date"].Value = FrmMain.pdTimeStamp;
                try
                {
                    if (saveOk)
                    {
                        abjs.ExecuteNonQuery();
                    }
                }
                catch (System.Exception ex)
                {
                    // The error goes to RollbackTransaction and is not rethrown, so the line command below still
                    // runs after a header failure.
                    RollbackTransaction(ex.Message);
                }
            }
            // The line command is given the current FrmMain.pTransaction and also carries abmg,
            // both as amount and through the parameter named by bv.axad(51048).
            abjt.Transaction = FrmMain.pTransaction;
            abjt.Parameters["rdorder_screen_code"].Value = FrmMain.psEmployee_id;
            // base_rate_for_compute is taken from abkq as it stands when this method is called.
            abjt.Parameters["base_rate_for_compute"].Value = abkq["base_rate_for_compute"];
            abjt.Parameters[bv.axad(4525)].Value = absw.Text;
            abjt.Parameters[bv.axad(51048)].Value = abmg;
            abjt.Parameters["amount"].Value = abmg;
            abjt.Parameters["rdorder_doc_vat_sum"].Value = bv.axad(61154);
            abjt.Parameters["rdorder_manual_number_status"].Value = abns;
            abjt.Parameters[bv.axad(49854)].Value = documentNumber;
            abjt.Parameters["lastaccess_date"].Value = FrmMain.pdTimeStamp;
            // A failure here also goes to RollbackTransaction instead of being thrown to the
            // caller.
            try
            {
                if (saveOk)
                {
                    abjt.ExecuteNonQuery();
                }
            }
            catch (System.Exception ex)
            {
                RollbackTransaction(ex.Message);
            }
        }

        /// <summary>
        /// Marks the form as changed only when it is neither adding nor editing, then pushes the
        /// edited cell into the row.
        /// </summary>
        void OnGridValueChanged(object sender, System.EventArgs e)
        {
            if (isAdding)
            {
            }
            else
            {
                if (isEditing)
                {
                }
                else
                {
                    RefreshBoundManager();
                    isChanged = true;
                }
            }
            // Closing the editor and updating the row push the cell value into the bound row even
            // when the flags above skip RefreshBoundManager.
            gvLines.CloseEditor();
            gvLines.UpdateCurrentRow();
        }

        /// <summary>
        /// Any goods change triggers a full recalculation of the totals.
        /// </summary>
        void OnGoodsChanged(object sender, System.EventArgs e)
        {
            CalculateTotals();
        }

        void OnTopRowChanged(object sender, System.EventArgs e)
        {
            // Copies gvLines' scroll position to abwo so the two grids show the same rows side by
            // side.
            abwo.TopRowIndex = gvLines.TopRowIndex;
        }

        void OnCustomerButtonClick(object sender, System.EventArgs e)
        {
            ShowCustomerPopup();
        }

        void ShowCustomerPopup()
        {
            // No popup while isAdding is set.
            if (isAdding)
            {
                return;
            }
            // The typed text is saved as the popup's search text before txtOrderNo is reset to
            // abnf.
            string searchText = txtOrderNo.Text;
            txtOrderNo.Text = abnf;
            // Pending changes are confirmed before the popup opens, so the popup works against
            // committed data.
            ConfirmPendingChanges();
            abkv.ek.Text = "";
            // Opens the popup filtered by the saved text, showing the cust_code and cust_name_1
            // columns.
            FrmMain.PopupDataGridShow(abkv.eg, abkw, txtOrderNo, searchText, "cust_code", "cust_name_1");
        }

        void OnCustomerPopupKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // The key codes are Enter (13), F3 (114), F4 (115), F5 (116) and F6 (117). Enter and
            // F3 select the focused customer, and F4 and F6 close the popup without selecting.
            switch (e.KeyValue)
            {
                case 13:
                    SelectCustomerFromPopup();
                    break;
                case 114:
                    SelectCustomerFromPopup();
                    break;
                case 115:
                    abkw.Close();
                    txtOrderNo.Focus();
                    break;
                // F5 is handled but does nothing, and the popup stays open.
                case 116:
                    break;
                case 117:
                    abkw.Close();
                    txtOrderNo.Focus();
                    break;
                default:
                    return;
            }
        }

        void OnCustomerPopupDoubleClick(object sender, System.EventArgs e)
        {
            SelectCustomerFromPopup();
        }

        /// <summary>Popup</summary>
        void SelectCustomerFromPopup()
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            // Group rows and rows without a cust_code value are ignored, and the popup still
            // closes below.
            if (!abkv.eg.IsGroupRow(((DevExpress.XtraGrid.Views.Base.ColumnView)abkv.eg).FocusedRowHandle) && ((DevExpress.XtraGrid.Views.Base.ColumnView)abkv.eg).GetFocusedRowCellValue(abkv.ee) != null)
            {
                // The selected code is matched against cust_code in abqh; no match leaves abqh's
                // position where it was.
                int position = FrmMain.GetRecordPosition(abqh, "cust_code", ((DevExpress.XtraGrid.Views.Base.ColumnView)abkv.eg).GetFocusedRowCellValue(abkv.ee).ToString());
                if (position != -1)
                {
                    this.BindingContext[abqh].Position = position;
                }
            }
            // The popup closes and focus returns to txtOrderNo whether or not a customer was
            // found.
            abkw.Close();
            txtOrderNo.Focus();
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        void OnCustomerKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                // Enter moves focus to the next control instead of opening the popup.
                this.ProcessTabKey(true);
                return;
            }
            // F4 (115) or the Down arrow (40) opens the popup, but only when abqh holds at least
            // one customer.
            if ((e.KeyValue == 115 | e.KeyValue == 40))
            {
                if (abqh.Count > 0)
                {
                    ShowCustomerPopup();
                }
            }
        }

        void OnCustomerKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Key presses are filtered only while adding; otherwise every key passes through.
            if (isAdding)
            {
                if (e.KeyChar == '\r')
                {
                    return;
                }
                // Once abnb holds a value, any key except Enter is blocked and reported with the
                // Can_not_change message.
                if (!string.IsNullOrEmpty(abnb))
                {
                    abkx.SendMessageBox(LorveNiaEnum.ErrorMessage.Can_not_change);
                    e.Handled = true;
                }
            }
        }
    }
}
