/*
 * Tracks user edits, recomputes purchase order totals and posts journal entries and account
 * balances. Key, mouse and drop-down handlers set the flags ahtl, ahtn, ahto and aiae when the
 * user touches a control. The change handlers then mark the record edited (MarkRecordEdited plus
 * ahtk) only while ahte is false and the matching flag is set, so changes raised before the user
 * touches a control are ignored. CalculateTotals walks the detail rows in ahsz, writes each row's
 * net amount back and fills ahtt, ahtv, ahtw and the summary boxes. AdjustForeignAmounts can
 * rescale ahtw and ahtx. PostJournal reads those fields to build journal lines through
 * PostJournalLine, and UpdateAccountBalance adds an amount to one account's stored balances inside
 * FrmMain.pTransaction.
 */
namespace LorveNia
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;
    using System;
    using System.Data;
    using System.Data.Odbc;
    using System.Drawing;
    using System.Windows.Forms;
	
    public partial class FrmPurchaseOrderRG2C : MDIForm
    {
        /// <summary>
        /// Runs only when ahth is false. It reparses the box as an int and rewrites it with
        /// ToString, using bv.axad(18363) for the ahvv box and bv.axad(321779) for every other box.
        /// Text that doesn't parse, such as empty text, letters or a value outside the int range,
        /// throws, the exception is swallowed, and the box keeps what was typed.
        /// </summary>
        private void txtInteger_Leave(object sender, EventArgs e)
        {
            if (!ahth)
            {
                try
                {
                    TextBox textBox = (TextBox)sender;
                    int value = int.Parse(textBox.Text);
                    // Boxes are matched by control Name, not by reference.
                    if (textBox.Name == ahvv.Name)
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

        /// <summary>
        /// Runs only while ahte is set. It reparses as decimal and rewrites with the same ToString
        /// argument the totals boxes use; unparseable text is left as typed.
        /// </summary>
        private void txtDecimal_Leave(object sender, EventArgs e)
        {
            if (ahte)
            {
                try
                {
                    TextBox textBox = (TextBox)sender;
                    decimal value = decimal.Parse(textBox.Text);
                    textBox.Text = value.ToString(bv.axad(18363));
                }
                catch
                {
                }
            }
        }

        private void txtField_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Any key except Enter and Escape counts as an edit while ahte is false, so those two
            // keys alone never mark the record.
            if (!ahte && e.KeyChar != '\r' && e.KeyChar != '\u001b')
            {
                MarkRecordEdited();
                ahtk = true;
            }
        }

        private void cboField_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same rule as txtField_KeyPress, applied to combo boxes.
            if (!ahte && e.KeyChar != '\r' && e.KeyChar != '\u001b')
            {
                MarkRecordEdited();
                ahtk = true;
            }
        }

        private void Field_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete is checked here because it changes text without raising KeyPress. While ahte
            // is true, Delete falls through to the navigation checks and does nothing.
            if (!ahte && e.KeyCode == Keys.Delete)
            {
                MarkRecordEdited();
                ahtk = true;
            }
            else if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Return)
            {
                ProcessTabKey(true);
            }
            else if (e.KeyCode == Keys.Up)
            {
                ProcessTabKey(false);
            }
        }

        private void dtpField_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same edit rule as the text and combo handlers, applied to date pickers.
            if (!ahte && e.KeyChar != '\r' && e.KeyChar != '\u001b')
            {
                MarkRecordEdited();
                ahtk = true;
            }
        }

        private void cboVendor_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter sends the bv.axad(64415) keystroke string through SendKeys.
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send(bv.axad(64415));
            }
            // Every key sets ahtl, so the next vendor SelectedIndexChanged counts as a user
            // change.
            ahtl = true;
        }

        private void cboVendor_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Marks the record only after ahtl was set by a key, mouse-down or drop-down on the
            // vendor combo, or by a key on the date picker, because they share this flag.
            if (!ahte && ahtl)
            {
                MarkRecordEdited();
                ahtk = true;
            }
        }

        private void cboList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send(bv.axad(64415));
            }
            // Any key arms ahtn, the flag cboList_SelectedIndexChanged checks.
            ahtn = true;
        }

        private void cboList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Counts as an edit only after a key or mouse-down on the list combo has set ahtn.
            if (!ahte && ahtn)
            {
                MarkRecordEdited();
                ahtk = true;
            }
        }

        private void cboList_MouseDown(object sender, MouseEventArgs e)
        {
            ahtn = true;
        }

        private void cboVendor_MouseDown(object sender, MouseEventArgs e)
        {
            ahtl = true;
        }

        private void dtpDate_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves to the next control. Up and Down change the picker's value, so they
            // count as edits while ahte is false.
            if (e.KeyCode == Keys.Return)
            {
                ProcessTabKey(true);
            }
            else if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                if (!ahte)
                {
                    MarkRecordEdited();
                    ahtk = true;
                }
            }
            // Sets ahtl, the flag dtpDate_ValueChanged and the vendor handlers check.
            ahtl = true;
        }

        private void chkField_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves focus on; any key arms ahto for chkField_CheckedChanged.
            if (e.KeyChar == '\r')
            {
                ProcessTabKey(true);
            }
            ahto = true;
        }

        private void chkField_MouseDown(object sender, MouseEventArgs e)
        {
            ahto = true;
        }

        private void chkField_CheckedChanged(object sender, EventArgs e)
        {
            // Marks the record only for a user-armed change while ahte is false, yet ahtk is set
            // on every change.
            if (!ahte && ahto)
            {
                MarkRecordEdited();
            }
            ahtk = true;
            // For a user change, the pending edit on the current ahvo row is committed first, so
            // the header values CalculateTotals reads from ahvo are current.
            if (ahto)
            {
                BindingContext[ahvo].EndCurrentEdit();
                CalculateTotals();
            }
        }

        private void chkField_Enter(object sender, EventArgs e)
        {
            CheckBox checkBox = (CheckBox)sender;
            checkBox.BackColor = Color.AntiqueWhite;
        }

        private void chkField_Leave(object sender, EventArgs e)
        {
            CheckBox checkBox = (CheckBox)sender;
            // Restores the colour kept in ahsy, undoing chkField_Enter.
            checkBox.BackColor = ahsy;
        }

        private void SetGridEditable(bool editable)
        {
            ahya.OptionsBehavior.Editable = editable;
        }

        /// <summary>
        /// Checks each detail row's account against ahvn. Rows with no account are removed, and
        /// each unknown account gets its own message. Checking continues after a failure, so the
        /// user sees every bad row before false is returned.
        /// </summary>
        private bool ValidateDetails()
        {
            bool valid = true;
            string accountId = "";
            // The filter is cleared and the sort set to the key column because DataView.Find
            // searches the sort key and would otherwise see only a filtered subset.
            ahvn.RowFilter = "";
            ahvn.Sort = bv.axad(4542);
            // Runs backward so RemoveAt doesn't shift rows not yet visited.
            for (int i = ahsz.Count - 1; i >= 0; i--)
            {
                try
                {
                    accountId = ahsz[i].Row[bv.axad(4542)].ToString().Trim();
                }
                catch
                {
                }
                if (!string.IsNullOrEmpty(accountId))
                {
                    if (ahvn.Find(accountId) == -1)
                    {
                        MessageBox.Show(FrmMain.GetWord(bv.axad(98884)) + bv.axad(59194) + accountId + bv.axad(5791), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        valid = false;
                    }
                }
                else
                {
                    // A row whose account trims to empty is dropped from the bound list instead of
                    // being reported.
                    BindingContext[ahsz].RemoveAt(i);
                }
            }
            return valid;
        }

        private static double RoundAmount(double value)
        {
            // Rounds through decimal to FrmMain.piDecimal places with the FrmMain.pMRound midpoint
            // mode. For example, with 2 places and AwayFromZero, 2.345 becomes 2.35.
            return Convert.ToDouble(Math.Round(Convert.ToDecimal(value), FrmMain.piDecimal, FrmMain.pMRound));
        }

        /// <summary>
        /// Recomputes line and document totals from the detail rows: ahtt collects gross amounts,
        /// ahtv discounts and ahtw tax, and the current ahvo row supplies charges and a recorded
        /// tax. ahxl.Checked chooses tax on the gross before discount, with a document-level
        /// discount; otherwise the discount comes first per line. checkBox1.Checked chooses tax
        /// added on top; otherwise tax is taken out of a tax-inclusive amount.
        /// </summary>
        private void CalculateTotals()
        {
            double recordedTax = 0d;
            double charges = 0d;
            ahtt = 0d;
            ahtv = 0d;
            ahtw = 0d;
            for (int i = 0; i < ahsz.Count; i++)
            {
                double amount = 0d;
                double discountPercent = 0d;
                double discount = 0d;
                double tax = 0d;
                double taxPercent = 0d;
                double baseAmount;
                // Each cell read is guarded, so a null or non-double cell counts as 0 instead of
                // stopping the loop.
                try
                {
                    amount = (double)ahsz[i][bv.axad(18336)];
                }
                catch
                {
                }
                try
                {
                    discountPercent = (double)ahsz[i][bv.axad(16512)];
                }
                catch
                {
                }
                try
                {
                    taxPercent = (double)ahsz[i][bv.axad(17250)];
                }
                catch
                {
                }
                // Rows with a zero amount are skipped entirely, so their net cell is not
                // rewritten.
                if (amount == 0d)
                {
                    continue;
                }
                ahtt += amount;
                if (ahxl.Checked)
                {
                    // Tax on the gross. For amount 100 at 10%, added tax is 10, while inclusive
                    // tax is 100 - 100/1.1 = 9.09 with two decimals.
                    if (taxPercent != 0d)
                    {
                        if (checkBox1.Checked)
                        {
                            tax = RoundAmount(amount * taxPercent / 100d);
                        }
                        else
                        {
                            tax = RoundAmount(amount - amount / (1d + taxPercent / 100d));
                        }
                    }
                    ahtw += tax;
                    // With tax added, the line discount is taken on amount plus tax.
                    if (checkBox1.Checked)
                    {
                        baseAmount = amount + tax;
                    }
                    else
                    {
                        baseAmount = amount;
                    }
                    // A discount percentage wins; only at 0% is the row's stored discount cell
                    // used.
                    if (discountPercent != 0d)
                    {
                        discount = RoundAmount(baseAmount * discountPercent / 100d);
                    }
                    else
                    {
                        try
                        {
                            discount = (double)ahsz[i][bv.axad(16555)];
                        }
                        catch
                        {
                        }
                    }
                    // This sum is reset to 0 after the loop in this mode and replaced by the
                    // ahwa-based discount.
                    ahtv += discount;
                }
                else
                {
                    // Discount first, then tax on the discounted amount. For 100 with a 5%
                    // discount and 10% tax, added tax is 9.5, while inclusive tax is 95 - 95/1.1 =
                    // 8.64.
                    if (discountPercent != 0d)
                    {
                        discount = RoundAmount(amount * discountPercent / 100d);
                    }
                    else
                    {
                        try
                        {
                            discount = (double)ahsz[i][bv.axad(16555)];
                        }
                        catch
                        {
                        }
                    }
                    ahtv += discount;
                    if (taxPercent != 0d)
                    {
                        if (checkBox1.Checked)
                        {
                            tax = RoundAmount((amount - discount) * taxPercent / 100d);
                        }
                        else
                        {
                            baseAmount = amount - discount;
                            tax = RoundAmount(baseAmount - baseAmount / (1d + taxPercent / 100d));
                        }
                    }
                    ahtw += tax;
                }
                // Discount and tax cells are written back only while ahte is set, and the discount
                // cell is overwritten only when it came from a percentage.
                if (ahte)
                {
                    if (discountPercent != 0d)
                    {
                        ahsz[i][bv.axad(16555)] = discount;
                    }
                    ahsz[i][bv.axad(17172)] = tax;
                }
                // With tax added, net is amount minus discount. Inclusive net also removes the tax
                // inside it: 100 - 5 - 8.64 = 86.36.
                if (checkBox1.Checked)
                {
                    ahsz[i][bv.axad(63631)] = amount - discount;
                }
                else
                {
                    ahsz[i][bv.axad(63631)] = amount - discount - tax;
                }
                // EndEdit commits each row so the grids show the new values.
                ahsz[i].EndEdit();
            }
            try
            {
                // Charges are the sum of two header cells; a missing or null cell adds nothing.
                charges = (double)ahvo[BindingContext[ahvo].Position][bv.axad(20351)];
            }
            catch
            {
            }
            try
            {
                double otherCharges = (double)ahvo[BindingContext[ahvo].Position][bv.axad(97922)];
                charges += otherCharges;
            }
            catch
            {
            }
            if (ahxl.Checked)
            {
                ahtv = 0d;
            }
            try
            {
                recordedTax = (double)ahvo[BindingContext[ahvo].Position][bv.axad(97846)];
            }
            catch
            {
            }
            // A recorded tax within 1 of the computed tax replaces it. For example, computed 9.09
            // and recorded 9.10 gives 9.10, while recorded 10.50 keeps 9.09.
            if ((recordedTax > ahtw && recordedTax - ahtw < 1d) || (recordedTax < ahtw && ahtw - recordedTax < 1d))
            {
                ahtw = recordedTax;
            }
            ahzn.Text = ahtw.ToString(bv.axad(18363));
            ahzo.Text = charges.ToString(bv.axad(18363));
            // Document discount: the ahwa percentage, with unparseable text taken as 0, is applied
            // to gross plus charges, plus tax when tax is added. For gross 100, added tax 10,
            // charges 5 and 2%, the discount is 2.3; a 0 percentage leaves ahtv at 0.
            if (ahxl.Checked)
            {
                double discountPercent;
                try
                {
                    discountPercent = double.Parse(ahwa.Text);
                }
                catch
                {
                    discountPercent = 0d;
                }
                double discountBase;
                if (checkBox1.Checked)
                {
                    discountBase = ahtt + ahtw + charges;
                }
                else
                {
                    discountBase = ahtt + charges;
                }
                if (discountPercent != 0d)
                {
                    ahtv = RoundAmount(discountBase * discountPercent / 100d);
                }
            }
            // Grand total. Continuing the example with tax added: 100 - 2.3 + 10 + 5 = 112.7.
            // Inclusive mode leaves tax out because it is already inside the gross.
            if (checkBox1.Checked)
            {
                ahtt = RoundAmount(ahtt - ahtv + ahtw + charges);
            }
            else
            {
                ahtt = RoundAmount(ahtt - ahtv + charges);
            }
            ahzp.Text = ahtv.ToString(bv.axad(18363));
            ahzm.Text = ahtt.ToString(bv.axad(18363));
            ahxz.RefreshDataSource();
            ahyr.RefreshDataSource();
        }

        /// <summary>
        /// Derives a rate from the first detail row only: its bv.axad(33032) cell divided by its
        /// amount, rounded to FrmMain.piDecimalCur places. When the two differ by more than 0.5,
        /// ahtw and ahtx are multiplied by that rate; for example, 1500 against 100 gives rate 15
        /// and tax 10 becomes 150.
        /// </summary>
        private void AdjustForeignAmounts()
        {
            double amount = 0d;
            double tax = 0d;
            double localAmount = 0d;
            if (ahsz.Count <= 0)
            {
                // With no detail rows nothing is rescaled.
                return;
            }
            try
            {
                amount = (double)ahsz[0][bv.axad(18336)];
            }
            catch
            {
            }
            try
            {
                localAmount = (double)ahsz[0][bv.axad(33032)];
            }
            catch
            {
            }
            // In inclusive mode the row's tax is removed from its amount before the comparison.
            if (!checkBox1.Checked)
            {
                try
                {
                    tax = (double)ahsz[0][bv.axad(17172)];
                }
                catch
                {
                }
                amount = Math.Round(amount - tax, FrmMain.piDecimal);
            }
            // A difference of 0.5 or less, such as 100 against 100.4, leaves both totals
            // unchanged.
            if (amount - localAmount > 0.5 || localAmount - amount > 0.5)
            {
                double rate = Math.Round(localAmount / amount, FrmMain.piDecimalCur);
                ahtw = RoundAmount(rate * ahtw);
                ahtx = RoundAmount(rate * ahtx);
            }
        }

        private void dtpDate_ValueChanged(object sender, EventArgs e)
        {
            // Edits are counted through ahtl as in the vendor handlers.
            if (!ahte && ahtl)
            {
                MarkRecordEdited();
                ahtk = true;
            }
            // Keeps ahxg no earlier than ahxf by resetting it to ahxf's date. TimeSpan.Days
            // truncates, so ahxg being a few hours earlier gives Days 0 and is not corrected.
            TimeSpan difference = ahxg.Value.Subtract(ahxf.Value);
            if (difference.Days < 0)
            {
                ahxg.Value = ahxf.Value.Date;
            }
        }

        /// <summary>
        /// Fills the shared journal command and runs it only when ahti is set. A failure is passed
        /// to SaveError and not rethrown, so later lines still post.
        /// </summary>
        private void PostJournalLine(DateTime date, string accountId, string accountName, string reference, object credit, object debit)
        {
            // Every parameter is set on each call, including two read from ahta, so ahta must be
            // assigned before the first call, as PostJournal does.
            ahsn.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
            ahsn.Parameters[bv.axad(61266)].Value = bv.axad(96524);
            ahsn.Parameters[bv.axad(49763)].Value = date;
            ahsn.Parameters[bv.axad(61259)].Value = accountId;
            ahsn.Parameters[bv.axad(61249)].Value = accountName;
            ahsn.Parameters[bv.axad(61311)].Value = reference;
            ahsn.Parameters[bv.axad(61281)].Value = credit;
            ahsn.Parameters[bv.axad(61289)].Value = debit;
            ahsn.Parameters[bv.axad(42904)].Value = ahuk;
            ahsn.Parameters[bv.axad(20400)].Value = ahta[bv.axad(20400)];
            ahsn.Parameters[bv.axad(18393)].Value = ahta[bv.axad(18393)];
            ahsn.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
            try
            {
                if (ahti)
                {
                    ahsn.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                SaveError(ex.Message);
            }
        }

        /// <summary>
        /// Groups detail rows by the bv.axad(19815) account, summing each group's bv.axad(33032)
        /// amounts. It then posts debits: one per account when FrmMain.pbPerpetual is set,
        /// otherwise a single total to ahua. Next come ahtx and ahtw when positive, and finally one
        /// credit of total + ahtw + ahtx, so the credit matches the debits up to rounding.
        /// </summary>
        private void PostJournal()
        {
            DateTime date = ahxg.Value.Date;
            double total = 0d;
            // Ten slots hold the distinct accounts at first; the arrays grow when more are found.
            double[] amounts = new double[10];
            string[] accounts = new string[10];
            int last = -1;
            for (int i = 0; i < ahsz.Count; i++)
            {
                bool found = false;
                for (int j = 0; j < accounts.Length; j++)
                {
                    // Unused slots are null and match no account, so lines whose account trims
                    // to "" share one slot.
                    if (accounts[j] == ahsz[i][bv.axad(19815)].ToString().Trim())
                    {
                        found = true;
                        try
                        {
                            amounts[j] += (double)ahsz[i][bv.axad(33032)];
                        }
                        catch
                        {
                        }
                        break;
                    }
                }
                if (!found)
                {
                    last++;
                    // The arrays double when full; the 11th distinct account grows them from 10 to
                    // 20 slots before it is stored.
                    if (last == accounts.Length)
                    {
                        Array.Resize(ref accounts, accounts.Length * 2);
                        Array.Resize(ref amounts, amounts.Length * 2);
                    }
                    accounts[last] = ahsz[i][bv.axad(19815)].ToString().Trim();
                    try
                    {
                        amounts[last] = (double)ahsz[i][bv.axad(33032)];
                    }
                    catch
                    {
                    }
                }
            }
            for (int i = 0; i <= last; i++)
            {
                total += amounts[i];
            }
            // ahta is set here because PostJournalLine reads two of its columns.
            ahta = (DataRowView)BindingContext[ahvo].Current;
            string reference = ahxn.Text;
            if (FrmMain.pbPerpetual)
            {
                for (int i = 0; i <= last; i++)
                {
                    // Lines with no account post to ahui with name ahuj.
                    if (string.IsNullOrEmpty(accounts[i]))
                    {
                        PostJournalLine(date, ahui, ahuj, reference, 0, amounts[i]);
                    }
                    else
                    {
                        PostJournalLine(date, accounts[i], FrmMain.GetAccountName(accounts[i]), reference, 0, amounts[i]);
                    }
                }
            }
            else
            {
                PostJournalLine(date, ahua, ahue, reference, 0, total);
            }
            // ahtx posts only when positive. An empty or unreadable header account falls back to
            // ahud and ahuh; otherwise the name shown in ahwo is used.
            if (ahtx > 0d)
            {
                string accountId;
                try
                {
                    accountId = ahta[bv.axad(19586)].ToString().Trim();
                }
                catch
                {
                    accountId = "";
                }
                if (string.IsNullOrEmpty(accountId))
                {
                    PostJournalLine(date, ahud, ahuh, reference, 0, ahtx);
                }
                else
                {
                    PostJournalLine(date, accountId, ahwo.Text, reference, 0, ahtx);
                }
            }
            if (ahtw > 0d)
            {
                PostJournalLine(date, ahub, ahuf, reference, 0, ahtw);
            }
            string payableAccount = "";
            // A null cell fails the string cast, leaving the name empty, so the credit falls back
            // to ahuc and ahug.
            try
            {
                payableAccount = (string)ahvo[BindingContext[ahvo].Position][bv.axad(97968)];
            }
            catch
            {
            }
            double payableAmount = RoundAmount(total + ahtw + ahtx);
            if (string.IsNullOrEmpty(payableAccount))
            {
                PostJournalLine(date, ahuc, ahug, reference, payableAmount, 0);
            }
            else
            {
                PostJournalLine(date, payableAccount, FrmMain.GetAccountName(payableAccount), reference, payableAmount, 0);
            }
        }

        /// <summary>
        /// Reads one account's year, total and period balances plus its record id, then writes each
        /// balance back increased by amount. The period column name is the bv.axad(93775) prefix
        /// plus ahts, so ahts picks which period column is read and written. Both commands run on
        /// FrmMain.pTransaction, and the update executes only when ahti is set.
        /// </summary>
        private void UpdateAccountBalance(double amount, string accountId)
        {
            double yearBalance = 0d;
            double totalBalance = 0d;
            double periodBalance = 0d;
            int recordId = 0;
            bool notFound = true;
            string periodColumn = bv.axad(93775) + ahts.ToString();
            // Single quotes in accountId are doubled before it is placed in the SQL text; a null
            // id becomes empty.
            ahsm.CommandText = bv.axad(93096) + periodColumn + bv.axad(92744) + (accountId ?? "").Replace("'", "''") + bv.axad(5791);
            ahsm.Transaction = FrmMain.pTransaction;
            ahsu = ahsm.ExecuteReader();
            if (ahsu.Read())
            {
                try
                {
                    yearBalance = (double)ahsu[bv.axad(93760)];
                }
                catch
                {
                }
                try
                {
                    totalBalance = (double)ahsu[bv.axad(51048)];
                }
                catch
                {
                }
                try
                {
                    periodBalance = (double)ahsu[periodColumn];
                }
                catch
                {
                }
                try
                {
                    recordId = int.Parse(ahsu[bv.axad(36886)].ToString());
                }
                catch
                {
                }
                notFound = false;
            }
            // The reader is closed before the update command runs on the same transaction.
            ahsu.Close();
            if (notFound)
            {
                // An account with no balance row returns without writing anything.
                return;
            }
            ahso.Transaction = FrmMain.pTransaction;
            ahso.CommandText = bv.axad(92782) + periodColumn + bv.axad(92674);
            ahso.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
            // For amount 50 on period 200, year 1200 and total 5000, the row becomes 250, 1250 and
            // 5050; a negative amount lowers all three.
            ahso.Parameters[bv.axad(93775)].Value = amount + periodBalance;
            ahso.Parameters[bv.axad(93760)].Value = amount + yearBalance;
            ahso.Parameters[bv.axad(51048)].Value = amount + totalBalance;
            ahso.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
            ahso.Parameters[bv.axad(36886)].Value = recordId;
            try
            {
                if (ahti)
                {
                    ahso.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                SaveError(ex.Message);
            }
        }

        private void cboVendor_SelectedValueChanged(object sender, EventArgs e)
        {
            // Runs only after the user touched the vendor combo. The currency comes from the
            // current ahvp row, and any exception in the handler is swallowed.
            if (ahtl)
            {
                try
                {
                    string currencyId = "";
                    try
                    {
                        currencyId = ahvp[BindingContext[ahvp].Position][bv.axad(16761)].ToString().Trim();
                    }
                    catch
                    {
                    }
                    // A vendor without a currency resets the rate to 1 and the combos to their first
                    // item. Only a vendor with a currency reaches SetExchangeRate.
                    if (string.IsNullOrEmpty(currencyId))
                    {
                        ahty = 1d;
                        aiaa.SelectedIndex = 0;
                        ahzz.SelectedIndex = 0;
                    }
                    else
                    {
                        SetExchangeRate(currencyId);
                    }
                }
                catch
                {
                }
            }
        }

        private void SetExchangeRate(string currencyId)
        {
            // Formatting pdDate with ToShortDateString and parsing it back drops the time part. A
            // returned rate of 0 becomes 1.
            ahty = FrmMain.GetBuyingRate(currencyId, DateTime.Parse(FrmMain.pdDate.ToShortDateString()));
            if (ahty == 0d)
            {
                ahty = 1d;
            }
            ahxk.Text = ahty.ToString();
            ahzl.Text = ahty.ToString();
            ahxk.Refresh();
            // Position -1 means no current header row, so nothing is stored.
            if (BindingContext[ahvo].Position != -1)
            {
                ahvo[BindingContext[ahvo].Position][bv.axad(16761)] = currencyId;
                ahvo[BindingContext[ahvo].Position][bv.axad(16723)] = ahty;
            }
        }

        private void cboCurrency_MouseDown(object sender, MouseEventArgs e)
        {
            aiae = true;
        }

        private void cboCurrency_SelectedIndexChanged(object sender, EventArgs e)
        {
            // ahtk is cleared first and set again only for a mouse-started change.
            ahtk = false;
            // byMouse keeps aiae's value from before it is cleared below.
            bool byMouse = aiae;
            // The rate is refreshed only when aiaa has focus and the mouse flag is set. Clearing
            // aiae means a later change not started by the mouse does not refresh it.
            if (aiaa.Focused && aiae)
            {
                aiae = false;
                SetExchangeRate(aiaa.SelectedValue.ToString());
            }
            if (byMouse)
            {
                ahtk = true;
                if (!ahte)
                {
                    MarkRecordEdited();
                }
            }
        }

        private void cboVendor_DropDown(object sender, EventArgs e)
        {
            // Opening the drop-down arms ahtl, like a key or mouse-down on the vendor combo.
            ahtl = true;
        }
    }
}
