/*
 * Event handlers and helpers for a purchase entry form with a header list (toj, located through
 * tok) and a list of detail lines (tlc). Most edit handlers first call pAdd when neither bIsAdding
 * nor bIsEditing is set, so a user change puts the form into edit mode, and then set bChanged.
 * Header handlers move to a record by key, fill the address for a purchase type, look up an
 * exchange rate for a chosen currency and reformat the amount boxes. Detail handlers spread a
 * discount amount or percent over the lines and then call CalculateTotals, fill lines from item
 * codes, and run a popup picker whose choice is written back into the focused grid cell. Flags
 * such as tlw, tma, tlz and bDiscountPercentEntered carry state between paired events, and tab
 * control tnx is hidden while the form resizes and shown again later.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using DevExpress;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab;

namespace LorveNia
{
    public partial class FrmPeriodBFPurchase : MDIForm
    {
        /// <summary>
        /// Reapplies the address only when the header list toj has rows; txk itself also returns
        /// while bHandlersActive is false.
        /// </summary>
        private void PurchaseType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (toj.Count > 0)
            {
                txk(cboPurchaseType.SelectedIndex);
            }
        }


        /// <summary>
        /// Acts only while trp's editor holds focus, so a value set from code neither starts an
        /// edit nor moves the record.
        /// </summary>
        private void Lookup_EditValueChanged(object sender, EventArgs e)
        {
            if (trp.EditorContainsFocus)
            {
                if (!bIsAdding && !bIsEditing)
                {
                    pAdd();
                }
            }
            if (trp.EditorContainsFocus)
            {
                // Moves the header binding to the row whose key equals the chosen lookup value.
                LocateRecord(trp.EditValue);
            }
        }

        private void Lookup_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            // Moves focus forward in tab order once the dropdown closes.
            ProcessTabKey(true);
        }


        /// <summary>
        /// Despite the loops this runs at most once: it moves the tok binding to the key's row and
        /// refreshes, with LoadStoredDocument only when FrmMain.pbIsEmpty is false.
        /// </summary>
        private void LocateRecord(object key)
        {
            // When toj is empty the loop body never runs, so nothing is located or refreshed.
            int j = toj.Count;
            for (int i = 0; i < j; i ++)
            {
                BindingManagerBase bm = this.BindingContext[this.tok];
                // Find searches on tok's sort key and returns -1 when no row matches.
                int index = tok.Find(key);

                while (true)
                {
                    bm.Position = index;

                    while (true)
                    {
                        while (!FrmMain.pbIsEmpty)
                        {
                            LoadStoredDocument();
                            break;
                        }
                        // FillSupplierAddress runs whether or not the stored document was
                        // reloaded.
                        FillSupplierAddress();
                        break;
                    }
                    break;
                }
                break;
            }
        }


        private void SetExchangeRate(string currency)
        {
            // The round trip through ToShortDateString drops the time part, so the rate is looked
            // up for the date of FrmMain.pdDate only.
            exchangeRate = FrmMain.GetBuyingRate(currency, DateTime.Parse(FrmMain.pdDate.ToShortDateString()));
            // A rate of zero means no rate was found; it falls back to 1 so amounts stay
            // unconverted, and the warning shows only when a currency was actually given, so an
            // empty currency stays silent.
            if (exchangeRate == 0d)
            {
                exchangeRate = 1d;
                if (!string.IsNullOrEmpty(currency))
                {
                    objGeneralPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.No_Exchange_Rate);
                }
            }

            // The rate is shown with default formatting, not with the form's decimal setting.
            tqg.Text = exchangeRate.ToString();
            tqg.Refresh();
        }


        private void txe(object sender, EventArgs e)
        {
            // A change starts an edit only when bComboTouched is true; otherwise the handler
            // returns at the next check without writing anything.
            if (!bIsAdding && !bIsEditing && bComboTouched)
            {
                pAdd();
                bChanged = true;
            }
            if (!bComboTouched)
                return;
            string temp = "";
            // The selected value is written to the current header row's Period column and then
            // used as the currency for the exchange-rate lookup.
            temp = tqf.SelectedValue.ToString();
            if (string.IsNullOrEmpty(temp))
                return;
            // A position of -1 means there is no current header row, so neither the column nor the
            // rate is set.
            if (this.BindingContext[this.toj].Position != -1)
            {
                toj[this.BindingContext[this.toj].Position]["Period"] = temp;
                SetExchangeRate(temp);
            }
        }

        private void Date_DropDown(object sender, EventArgs e)
        {
            // tlq records that the date dropdown was opened; it is read outside these handlers.
            tlq = true;
        }


        /// <summary>
        /// Each amount box is parsed and rewritten in "N" format with FrmMain.piDecimal decimals,
        /// which adds group separators; text that fails to parse, including empty text, becomes 0.
        /// Example: "1234.5" with piDecimal 2 becomes "1,234.50" under a US culture, and parsing
        /// that text again gives the same number because double parsing accepts group separators.
        /// </summary>
        private void FormatAmountFields()
        {
            // j is reset in every catch, so a failed parse never carries the previous box's value
            // into the next one.
            double j = 0;

            try
            {
                j = Convert.ToDouble(tor.Text);
            }
            catch
            {
                j = 0d;
            }
            tor.Text = j.ToString("N" + FrmMain.piDecimal);

            try
            {
                j = Convert.ToDouble(tou.Text);
            }
            catch
            {
                j = 0d;
            }
            tou.Text = j.ToString("N" + FrmMain.piDecimal);

            try
            {
                j = Convert.ToDouble(txtDiscountPercent.Text);
            }
            catch
            {
                j = 0d;
            }
            txtDiscountPercent.Text = j.ToString("N" + FrmMain.piDecimal);


            try
            {
                j = Convert.ToDouble(tox.Text);
            }
            catch
            {
                j = 0d;
            }
            tox.Text = j.ToString("N" + FrmMain.piDecimal);


            try
            {
                j = Convert.ToDouble(tph.Text);
            }
            catch
            {
                j = 0d;
            }
            tph.Text = j.ToString("N" + FrmMain.piDecimal);


            try
            {
                j = Convert.ToDouble(tpi.Text);
            }
            catch
            {
                j = 0d;
            }
            tpi.Text = j.ToString("N" + FrmMain.piDecimal);
        }



        /// <summary>
        /// Returns false if any line fails, yet keeps going so each bad line gets its own message.
        /// Lines are walked from last to first so that removing an empty line does not shift the
        /// lines still to be visited.
        /// </summary>
        private bool ValidateDetailLines()
        {
            bool flag = true;
            string pcode = "";
            double tax = 0d;
            // Clearing toi's filter lets Find search the whole item list rather than a filtered
            // subset.
            toi.RowFilter = "";

            for (int count = tlc.Count - 1; count >= 0; count--)
            {
                try
                {
                    pcode = tlc[count].Row["ItemID"].ToString().Trim();
                }
                catch
                {
                }

                if (!string.IsNullOrEmpty(pcode))
                {
                    // -1 means the line's ItemID is not in the item list toi.
                    int row = toi.Find(pcode);
                    if (row == -1)
                    {
                        MessageBox.Show(string.Concat(FrmMain.GetWord("C20010")
                            , ":" + pcode + ",")
                            , FrmMain.psTitle
                            , MessageBoxButtons.OK
                            , MessageBoxIcon.Exclamation
                            , MessageBoxDefaultButton.Button1);
                        flag = false;
                    }

                    // Lines of ItemType S must carry a non-zero TaxTotal; a missing or non-double
                    // value is treated as zero and rejected.
                    if (tlc[count].Row["ItemType"].ToString().Trim() == "S")
                    {
                        try
                        {
                            tax = (double)tlc[count].Row["TaxTotal"];
                        }
                        catch
                        {
                            tax = 0d;
                        }

                        if (tax == 0d)
                        {
                            MessageBox.Show(string.Concat(FrmMain.GetWord("C20012")
                                , ":" + pcode + ",")
                                , FrmMain.psTitle
                                , MessageBoxButtons.OK
                                , MessageBoxIcon.Exclamation
                                , MessageBoxDefaultButton.Button1);
                            flag = false;
                        }
                    }
                }
                else
                {
                    // Lines with an empty ItemID are dropped through the binding manager instead
                    // of being reported.
                    this.BindingContext[this.tlc].RemoveAt(count);
                }
            }
            return flag;
        }


        private void ListToggle_Click(object sender, EventArgs e)
        {
            // The loop runs at most once and works as an if: it swaps which of tqj and tql is
            // visible.
            while (this.tqj.Visible == true)
            {
                tqj.Visible = false;
                tql.Visible = true;
                return;
            }
            tqj.Visible = true;
            tql.Visible = false;
        }


        private void Tab_Paint(object sender, PaintEventArgs e)
        {
            objGeneralPurpose.PaintTab(sender, e);
        }


        /// <summary>
        /// index is the purchase type's selected index; GetAddress fills the current header row tld
        /// according to it.
        /// </summary>
        private void txk(int index)
        {
            if (!bHandlersActive)
            {
                return;
            }
            if (!this.bIsAdding && !this.bIsEditing)
            {
                pAdd();
            }
            // bChanged is false while GetAddress writes the row and true afterwards, so the form
            // ends marked as changed.
            bChanged = false;
            tld = (DataRowView)this.BindingContext[this.toj].Current;
            objGeneralPurpose.GetAddress(index, tld);
            // EndEdit commits the address fields to the row before the amount boxes are
            // reformatted.
            tld.EndEdit();
            bChanged = true;
            FormatAmountFields();
        }

        private void ShowError(string message)
        {
            // Marks the transaction as failed and rolls back FrmMain.pTransaction; an exception
            // thrown by Rollback is swallowed so the message is still shown.
            bTransactionOk = false;
            try
            {
                FrmMain.pTransaction.Rollback();
            }
            catch
            {
            }

            MessageBox.Show(message
                , FrmMain.psTitle
                , MessageBoxButtons.OK
                , MessageBoxIcon.Exclamation
                , MessageBoxDefaultButton.Button1);
        }

        private void ResizeControls(object sender, EventArgs e)
        {
            // Skips relayout while tun is true and tly is false.
            if (tun && !tly)
            {
                return;
            }
            TabControl tabControl = tnx;
            // tnx stays hidden during relayout and is made visible again by ResizeEnd, Shown or
            // ShowTabControl.
            tabControl.Visible = false;
            if (FrmMain.pbFontChange)
            {
                // Controls are rescaled only when FrmMain reports a font change.
                objGeneralPurpose.ControlsSizeGet(this, tme, tmd);
            }
            trp.Height = toc.Height;
            // Select(0, 0) places the caret at the start of the text and leaves no text
            // highlighted.
            toc.Select(0, 0);
            cboPurchaseType.Select(0, 0);
        }


        private void FrmPeriodBFPurchase_ResizeEnd(object sender, EventArgs e)
        {
            tnx.Visible = true;
        }


        private void FrmPeriodBFPurchase_Shown(object sender, EventArgs e)
        {
            // Runs one layout pass on first display, then shows the tabs and focuses toc.
            ResizeControls(sender, e);
            tnx.Visible = true;
            toc.Select();
        }

        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            if (m.Msg == 0x0112) // WM_SYSCOMMAND
            {
                // The 0xFFF0 mask drops the low four bits of wParam, which Windows uses
                // internally, before the command is compared.
                int command = (int)m.WParam & 0xFFF0;
                if (command == 0xF120 // SC_RESTORE
                    || command == 0xF030) // SC_MAXIMIZE
                {
                    // Restore sets the flag false and maximize sets it true; other system commands
                    // leave it unchanged.
                    FrmMain.pbIsMaximized = false;
                    if (command == 0xF030)
                    {
                        FrmMain.pbIsMaximized = true;
                    }
                }
            }
            // The base call always runs, so the window still carries out the command.
            base.WndProc(ref m);
        }

        /// <summary>
        /// The redraw after a resize runs on a worker thread that calls back through ShowTabAfterDelay. This
        /// keeps the short delay off the UI thread.
        /// </summary>
        private void FrmPeriodBFPurchase_Move(object sender, EventArgs e)
        {
            ResizeState state = new ResizeState();
            // Target lets the worker thread call back into this form.
            state.Target = this;

            // While the application is maximized and tun is already set, a move starts no new
            // thread.
            if (FrmMain.pbIsMaximized)
            {
                if (tun)
                {
                    return;
                }
            }

            this.tun = false;
            state.IsMaximized = false;
            if (WindowState == FormWindowState.Maximized)
            {
                state.IsMaximized = true;
            }

            System.Threading.ThreadStart t = new System.Threading.ThreadStart(state.Run);
            var thread = new System.Threading.Thread(t);
            // Each move that passes the checks starts its own thread.
            thread.Start();
        }

        private void ShowTabAfterDelay(bool state)
        {
            int num = 200;
            // Runs on the worker thread, so this sleep does not block the UI.
            System.Threading.Thread.Sleep(num);
            tun = state;
            try
            {
                // Controls may only be touched on the thread that created them, so showing tnx is
                // marshalled through Invoke; an exception from Invoke, such as when the form is
                // already gone, is swallowed.
                tnx.Invoke(new MethodInvoker(ShowTabControl));
            }
            catch
            {
            }
        }


        private void ShowTabControl()
        {
            tnx.Visible = true;
        }

        private void DiscountPercent_Enter(object sender, EventArgs e)
        {
            this.bDiscountPercentEntered = true;
            // Keeps the percent as it was on entry; unparsable text gives 0.
            double.TryParse(this.txtDiscountPercent.Text, out this.discountPercentOnEnter);
        }

        private void DiscountPercent_Leave(object sender, EventArgs e)
        {
            if (this.bDiscountPercentEntered)
            {
                double value;
                double.TryParse(txtDiscountPercent.Text, out value);
                // Lines are rewritten only when the value changed after rounding to
                // FrmMain.piDecimalC decimals. Example: with piDecimalC 2, going from 10.001 to
                // 10.004 rounds both to 10.00, so nothing is updated.
                if (Math.Round(this.discountPercentOnEnter, FrmMain.piDecimalC) != Math.Round(value, FrmMain.piDecimalC))
                {
                    for (int count = 0; count < this.tlc.Count; count++)
                    {
                        this.tlc[count]["Discount_P"] = value;
                        // Each line is committed with EndEdit so CalculateTotals sees the new
                        // percent.
                        this.tlc[count].EndEdit();
                    }
                    this.CalculateTotals();
                }
            }
            // Clearing the flag makes a Leave with no matching Enter do nothing.
            this.bDiscountPercentEntered = false;
        }


        private void Discount_KeyPress(object sender, KeyPressEventArgs e)
        {
            // tlw marks that the discount amount box was typed in; Discount_Validated acts only
            // when it is set.
            tlw = true;
            // Enter and Escape keystrokes do not start an edit.
            if (!bIsAdding && !bIsEditing && e.KeyChar != '\r' && e.KeyChar != (char)27)
            {
                pAdd();
                this.bChanged = true;
            }
        }


        private void Discount_Validated(object sender, EventArgs e)
        {
            if (!tlw)
            {
                return;
            }

            double discount = 0d;
            try
            {
                // TryParse does not throw; unparsable text leaves discount at 0.
                double.TryParse(ttz.Text, out discount);
            }
            catch
            {
            }

            double total = 0d;
            double share = 0d;
            double allocated = 0d;
            int last = -1;
            // A zero or negative discount returns without touching any line, and tlw stays set.
            if (!(discount > 0d))
            {
                return;
            }

            // The first pass totals all non-zero Origin_A values and remembers the index of the
            // last such line; if every line is zero, last stays -1 and the second pass writes
            // nothing.
            for (int count = 0; count < this.tlc.Count; count++)
            {
                double origin = 0d;
                try
                {
                    origin = (double)this.tlc[count]["Origin_A"];
                }
                catch
                {
                }
                if (origin != 0d)
                {
                    total += origin;
                    last = count;
                }
            }

            for (int count = 0; count < this.tlc.Count; count++)
            {
                double origin = 0d;
                try
                {
                    origin = (double)this.tlc[count]["Origin_A"];
                }
                catch
                {
                }

                // Every line but the last gets discount * origin / total, rounded. The last takes
                // what is left, so the shares add up exactly to the discount. Example: a discount
                // of 10 over values 1, 1, 1 gives 3.33, 3.33 and 3.34. Lines with zero Origin_A
                // are skipped; the last line with a non-zero Origin_A takes the remainder.
                if (origin != 0d)
                {
                    if (count == last)
                    {
                        share = Convert.ToDouble(Math.Round(Convert.ToDecimal(discount - allocated), FrmMain.piDecimal, FrmMain.pMRound));
                    }
                    else
                    {
                        share = Convert.ToDouble(Math.Round(Convert.ToDecimal(discount * origin / total), FrmMain.piDecimal, FrmMain.pMRound));
                        allocated += share;
                    }
                    // The percent is zeroed and the allocated amount written together, then
                    // committed with EndEdit.
                    this.tlc[count]["Discount_P"] = 0;
                    this.tlc[count]["Discount_A"] = share;
                    this.tlc[count].EndEdit();
                }
            }

            CalculateTotals();
            tlw = false;
        }

        private void Unit_KeyDown(object sender, KeyEventArgs e)
        {
            Keys keyCode = e.KeyCode;
            // The nested loops each run at most once and work as ifs: every key except Enter, Tab,
            // Up and Down opens the popup.
            while (keyCode != Keys.Enter && e.KeyCode != Keys.Tab)
            {
                while (e.KeyCode != Keys.Up && e.KeyCode != Keys.Down)
                {
                    ShowUnitPopup();
                    break;
                }
                break;
            }
        }

        private void Unit_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marks every typed character handled, so the editor cannot be typed into and values
            // come only from the popup.
            e.Handled = true;
        }


        private void ShowUnitPopup()
        {
            int position = this.BindingContext[this.tlc].Position;

            // -1 means there is no current line to pick a value for.
            if (position == -1)
            {
                return;
            }

            // Unit choices come from the item's unit set when Selected is true, from FillProductDiscounts for type
            // S lines, and otherwise from the line's UNCODE.
            if ((bool)this.tlc[position]["Selected"])
            {
                string text = this.tlc[position]["ItemID"].ToString();
                ArrayList value = this.tnm;
                FrmMain.SetDataGridComboUnitSetMany(text, value);
                // The popup grid orv is bound to whichever list was filled above.
                this.tle.orv.DataSource = this.tnm;
            }
            else if (this.tlc[position]["ItemType"].ToString().Trim() == "S")
            {
                this.FillProductDiscounts();
                this.tle.orv.DataSource = this.tnl;
            }
            else
            {
                this.tnn.Clear();
                FrmMain.SetComboBoxDataUN(this.tlc[position]["UNCODE"].ToString(), this.tnn);
                this.tle.orv.DataSource = this.tnn;
            }

            Rectangle cellRect;
            // The cell rectangle comes from trt when the first tab page is active and from tsx
            // otherwise; the popup tlf opens over trs at that cell.
            if (this.trr.SelectedTabPageIndex == 0)
            {
                cellRect = FrmMain.GetCellRect(this.trt
                    , this.trt.FocusedRowHandle
                    , this.trt.FocusedColumn);
            }
            else
            {
                cellRect = FrmMain.GetCellRect(this.tsx
                    , this.tsx.FocusedRowHandle
                    , this.tsx.FocusedColumn);
            }
            this.tlf.Show(this.trs, cellRect);
        }

        private void gvwGridView_KeyDown(object sender, KeyEventArgs e)
        {
            int keyValue = e.KeyValue;

            // Enter (13) applies the focused popup row, F4 (115) closes the popup and refocuses
            // trt, and other keys are ignored.
            if (keyValue != 13)
            {
                while (keyValue != 115)
                {
                    return;
                }
                this.tlf.Close();
            }
            else
            {
                this.ApplyPopupSelection();
                return;
            }
            this.trt.Focus();
        }

        private void gvwGridView_DoubleClick(object sender, EventArgs e)
        {
            ApplyPopupSelection();
        }

        private void ApplyPopupSelection()
        {
            // Copies the popup's focused orw value into column tsj of trt on the first tab page,
            // or column ttd of tsx otherwise, then closes the popup and returns focus to that
            // cell.
            if (this.trr.SelectedTabPageIndex == 0)
            {
                this.trt.SetFocusedRowCellValue(this.tsj, this.tle.ory.GetFocusedRowCellValue(this.tle.orw));
                this.tlf.Close();
                this.trt.Focus();
                this.trt.FocusedColumn = this.tsj;
            }
            else
            {
                this.tsx.SetFocusedRowCellValue(this.ttd, this.tle.ory.GetFocusedRowCellValue(this.tle.orw));
                this.tlf.Close();
                this.tsx.Focus();
                this.tsx.FocusedColumn = this.ttd;
            }

            // Picking a value starts an edit when none is active.
            if (!this.bIsAdding && !this.bIsEditing)
            {
                pAdd();
                this.bChanged = true;
            }
        }

        private void SetDetailEnabled(bool enabled)
        {
            this.trs.Enabled = enabled;
        }


        private void GridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            GridView view = sender as GridView;
            string itemType = "";
            try
            {
                // The type is read from line tmg, not from e.RowHandle; a read error leaves it
                // empty, so the cell keeps its default color.
                itemType = this.tlc[this.tmg]["ItemType"].ToString();
            }
            catch
            {
            }

            // Only the focused row's trx cell is colored: S light blue, Z light gray, T light
            // green.
            if (e.RowHandle != view.FocusedRowHandle)
            {
                return;
            }
            if (e.Column.Name != this.trx.Name)
            {
                return;
            }

            if (itemType == "S")
            {
                e.Appearance.BackColor = Color.LightBlue;
            }
            else if (itemType == "Z")
            {
                e.Appearance.BackColor = Color.LightGray;
            }
            else if (itemType == "T")
            {
                e.Appearance.BackColor = Color.LightGreen;
            }
        }

        private void Detail_EditValueChanged(object sender, EventArgs e)
        {
            if (!bIsAdding && !bIsEditing)
            {
                pAdd();
                bChanged = true;
            }
        }

        private void DetailAmount_EditValueChanged(object sender, EventArgs e)
        {
            if (!bIsAdding && !bIsEditing)
            {
                pAdd();
                bChanged = true;
            }
            // tlk records that an amount cell was edited; it is read outside these handlers.
            tlk = true;
        }


        private void SearchItem(string code)
        {
            bool nextLine = false;
            bool notFound = true;

            if (this.tmg == -1)
            {
                return;
            }

            string itemID = code;
            // Codes longer than 25 characters are split: characters 2 to 15 are the lookup code,
            // the last six are a yyMMdd expiry and the serial runs from character 18 up to eight
            // before the end. Example: a 30-character code gives the serial from characters 18 to
            // 21 and the expiry from 24 to 29.
            if (itemID.Length > 25)
            {
                string text = "";
                string text2 = "";
                code = itemID.Substring(2, 14);
                text2 = itemID.Substring(itemID.Length - 6, 6);
                text = itemID.Substring(18, itemID.Length - 26);
                DateTime expiry;
                // The expiry is parsed with a fixed US culture, so the result does not depend on
                // the user's regional settings.
                if (!DateTime.TryParseExact(text2, "yyMMdd", new System.Globalization.CultureInfo("en-us", true), System.Globalization.DateTimeStyles.None, out expiry))
                {
                    MessageBox.Show(string.Concat(FrmMain.GetWord("C20007"), ":" + itemID + ","), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    return;
                }
                this.trq.RowFilter = "";
                string sort = this.trq.Sort;
                // trq is sorted by Description for the moment so Find matches the code against
                // descriptions; on a match the code becomes that row's ItemID, and the earlier
                // sort is then restored.
                this.trq.Sort = "Description";
                int row = this.trq.Find(code);
                if (row != -1)
                {
                    code = this.trq[row]["ItemID"].ToString();
                }
                this.trq.Sort = sort;
                this.tlc[this.tmg]["ItemID"] = code;
                this.tlc[this.tmg]["SerialNo"] = text;
                // The expiry was checked above; a code whose last six characters are not a valid
                // yyMMdd date stops before ItemID and SerialNo are written to the line.
                this.tlc[this.tmg]["ExpiryD"] = expiry;
                this.tlc[this.tmg].EndEdit();
                itemID = code;
                // With FrmMain.pbIsPOSNextLine set, a new blank line is added once this code is
                // resolved.
                if (FrmMain.pbIsPOSNextLine)
                {
                    nextLine = true;
                }
            }

            ItemSetDetail value = new ItemSetDetail();
            if (string.IsNullOrEmpty(itemID))
            {
                return;
            }

            // Resolution order: the code as an item; failing that, FrmMain.GetItemID; if that
            // returns nothing, GetItemIDManyUnits, whose unit later goes to UNCODE.
            if (string.IsNullOrEmpty(this.FindProductDescription(itemID)))
            {
                code = FrmMain.GetItemID(itemID);
                if (!string.IsNullOrEmpty(code))
                {
                    itemID = code;
                    if (!string.IsNullOrEmpty(this.FindProductDescription(itemID)))
                    {
                        notFound = false;
                    }
                }
                else
                {
                    value = FrmMain.GetItemIDManyUnits(itemID);
                    if (!string.IsNullOrEmpty(value.ItemID))
                    {
                        itemID = value.ItemID;
                        if (!string.IsNullOrEmpty(this.FindProductDescription(itemID)))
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
                MessageBox.Show(string.Concat(FrmMain.GetWord("C20007")
                    , ":" + itemID + ",")
                           , FrmMain.psTitle
                           , MessageBoxButtons.OK
                           , MessageBoxIcon.Exclamation
                           , MessageBoxDefaultButton.Button1);
            }
            else
            {
                FillLineFromProduct(itemID);
                // value.ItemID is non-empty only when the many-units lookup matched, so only that
                // path overrides the line's unit.
                if (!string.IsNullOrEmpty(value.ItemID))
                {
                    this.tlc[this.tmg]["UNCODE"] = value.UnitOfMeasure;
                    this.tlc[this.tmg].EndEdit();
                }
            }

            if (nextLine)
            {
                // Commits the current row, adds a new line, refreshes the grid and moves focus to
                // column tru of the next row.
                this.trt.UpdateCurrentRow();
                this.BindingContext[this.tlc].AddNew();
                this.BindingContext[this.tlc].EndCurrentEdit();
                this.trs.RefreshDataSource();
                this.trt.FocusedColumn = this.tru;
                this.trt.FocusedRowHandle = this.trt.FocusedRowHandle + 1;
                this.trs.Focus();
            }
            this.trt.Focus();
        }


        private void ItemLookup_EditValueChanged(object sender, EventArgs e)
        {
            // Acts only after tlz was set by a keypress, popup or close-up, so values set from
            // code are ignored.
            if (this.tlz && !bIsAdding && !bIsEditing)
            {
                pAdd();
            }

            if (!this.tlz)
            {
                return;
            }

            // Clearing tma stops ItemLookup_Validating from filling the same line a second time.
            this.tma = false;
            CustomGridLookUpEdit customGridLookUpEdit = sender as CustomGridLookUpEdit;
            string text = "";
            try
            {
                text = customGridLookUpEdit.EditValue.ToString();
            }
            catch
            {
            }

            // Posting and closing the editor puts the chosen value into the row before
            // FillLineFromProduct reads it.
            this.trt.PostEditor();
            this.trt.CloseEditor();
            this.trt.UpdateCurrentRow();
            FillLineFromProduct(text);
            // Two Enter keystrokes are queued to whichever control has focus.
            SendKeys.Send("{ENTER}");
            SendKeys.Send("{ENTER}");
            this.tlz = false;
        }
        private void ItemLookup_Enter(object sender, EventArgs e)
        {
            // tma is set on entry; ItemLookup_Validating fills the line only if no value-change
            // fill has cleared it since.
            tma = true;
        }

        private void ItemLookup_Validating(object sender, CancelEventArgs e)
        {
            if (tma)
            {
                CustomGridLookUpEdit customGridLookUpEdit = sender as CustomGridLookUpEdit;
                string text = "";
                try
                {
                    text = customGridLookUpEdit.EditValue.ToString();
                }
                catch
                {
                }
                // The nested loops each run at most once: a non-empty value fills the line, one
                // Enter is queued and an edit starts when none is active.
                while (true)
                {
                    while (!string.IsNullOrEmpty(text))
                    {
                        trt.PostEditor();
                        trt.CloseEditor();
                        trt.UpdateCurrentRow();
                        FillLineFromProduct(text);
                        while (true)
                        {
                            SendKeys.Send("{ENTER}");
                            while (!bIsAdding)
                            {
                                while (!bIsEditing)
                                {
                                    pAdd();
                                    break;
                                }
                                break;
                            }
                            break;
                        }
                        break;
                    }
                    break;
                }
                tma = false;
            }
        }

        private void ItemLookup_CloseUp(object sender, CloseUpEventArgs e)
        {
            // The popup's size is kept in tmb and tmc.
            Control popup = (sender as DevExpress.Utils.Win.IPopupControl).PopupWindow;
            if (popup != null)
            {
                tmb = popup.Size.Height;
                tmc = popup.Size.Width;
            }

            // When tlz is not yet set, it is set and the editor text is restored from tmx.
            if (!tlz)
            {
                tlz = true;
                CustomGridLookUpEdit edit = sender as CustomGridLookUpEdit;
                edit.Text = tmx;
            }
        }


        private void ItemLookup_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Typing arms tlz so the next value change fills the line.
            this.tlz = true;
        }

        private void ItemLookup_Popup(object sender, EventArgs e)
        {
            // Opening the popup arms tlz as well.
            tlz = true;
        }
    }
}
