/*
 * Computes the totals of a bank payment or receipt document from its detail rows, builds its
 * ledger lines, and handles the form's key, mouse and focus events that switch it into edit mode.
 * CalculateDocumentTotal sums the rows of awii and writes the scaled total to lblDocumentTotal.
 * CalculateTotals parses that label as the charge base and leaves localTotalAmount,
 * localDifference, exchangeDifferenceTotal and documentTotal in fields. FillPaymentEntries or
 * FillReceiptEntries then turn those fields and the current dvHeader row into rows of awnl.
 * Keystrokes set awjp or bUserEdited and call StartEditing, and RecalculateAmount reruns both
 * total methods after the exchange rate box has been typed into.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace LorveNia
{
    public partial class FrmBankPayRecRT : MDIForm
    {
        /// <summary>
        /// Recomputes the scaled document total shown in lblDocumentTotal and stores the local currency sum in
        /// localTotalAmount. bUserEdited is cleared while the rows are rewritten and restored on exit, so that changes
        /// made during the calculation do not count as user edits.
        /// </summary>
        private void CalculateDocumentTotal()
        {
            // bUserEdited is saved and put back rather than set afterwards, so a call made while
            // the form is unedited leaves it unedited.
            bool saving = bUserEdited;
            bUserEdited = false;
            // lastRow is -1 when awii has no rows. The loop is then skipped, localTotalAmount
            // stays 0 and the label shows a zero total.
            int lastRow = BindingContext[awii].Count - 1;
            double discount = 0.0;
            double amount = 0.0;
            double totalAmount = 0.0;
            double localAmount = 0.0;
            double totalLocal = 0.0;
            double rate = 0.0;
            new MiscTable();
            localTotalAmount = 0.0;
            if (lastRow != -1)
            {
                for (int row = 0; row <= lastRow; row++)
                {
                    try
                    {
                        // A null or non-double cell makes the cast throw. The catch writes 0 back
                        // into the row and commits it with EndEdit, so later passes read a valid
                        // number.
                        discount = (double) awii[row][bv.axad(57328)];
                    }
                    catch
                    {
                        discount = 0.0;
                        awii[row][bv.axad(57328)] = (object) 0;
                        awii[row].EndEdit();
                    }
                    try
                    {
                        // Same repair as above: an unreadable cell becomes 0 in the row itself,
                        // and the row contributes nothing to either total.
                        amount = (double) awii[row][bv.axad(18336)];
                    }
                    catch
                    {
                        amount = 0.0;
                        awii[row][bv.axad(18336)] = (object) 0;
                        awii[row].EndEdit();
                    }
                    // Unlike CalculateTotals, a failed read leaves rate holding the previous row's value.
                    // Only an exact zero is replaced by 1.
                    try
                    {
                        rate = (double) awii[row][bv.axad(16723)];
                    }
                    catch
                    {
                    }
                    if (rate == 0.0)
                        rate = 1.0;
                    // Each row is converted and rounded before it is added, so totalLocal is a sum
                    // of rounded figures. For example, a stored rate of 0 becomes 1, so an amount
                    // of 200 adds 200 to totalLocal.
                    localAmount = Math.Round(rate * amount, FrmMain.piDecimal, FrmMain.pMRound);
                    totalAmount += amount;
                    totalLocal += localAmount;
                }
            }
            // The fill methods build the bank line from this sum of per-row local values, not from
            // the scaled total below.
            localTotalAmount = totalLocal;
            // exchangeRate scales the total, e.g. 500 * 1.2 = 600. A NaN result, such as one coming from a
            // NaN exchangeRate, is shown as 0.
            totalAmount = Math.Round(exchangeRate * totalAmount, FrmMain.piDecimal, FrmMain.pMRound);
            if (double.IsNaN(totalAmount))
                totalAmount = 0.0;
            // The header row is written only while the form is adding or editing. Browsing a saved
            // document refreshes the label but leaves the row as stored.
            int position = BindingContext[dvHeader].Position;
            if (position != -1 && (bIsAdding || bIsEditing))
                dvHeader[position][bv.axad(349401)] = (object) totalAmount;
            // CalculateTotals later parses this text back as its charge base. If the format
            // produced text that double.Parse cannot read, that base would fall to 0.
            lblDocumentTotal.Text = totalAmount.ToString(bv.axad(18363));
            bUserEdited = saving;
        }

        /// <summary>
        /// Works out local totals, the exchange difference, the charge and the net amount, stores
        /// them in localTotalAmount, localDifference, exchangeDifferenceTotal and documentTotal, and shows them. FillPaymentEntries and FillReceiptEntries read these fields, so
        /// this method must run before either of them. Edit tracking is suspended as in CalculateDocumentTotal.
        /// </summary>
        private void CalculateTotals()
        {
            bool saving = bUserEdited;
            bUserEdited = false;
            int lastRow = BindingContext[awii].Count - 1;
            double discount = 0.0;
            double amount = 0.0;
            double rate = 0.0;
            double postedRate = 0.0;
            double localAmount = 0.0;
            double postedAmount = 0.0;
            double totalAmount = 0.0;
            double totalLocal = 0.0;
            double exchangeDifference = 0.0;
            double chargeRate = 0.0;
            localTotalAmount = 0.0;
            // Commits any pending edit on the current header row before this method writes the
            // amount, charge and rate fields into it.
            if (dvHeader.Count > 0)
                BindingContext[dvHeader].EndCurrentEdit();
            if (lastRow != -1)
            {
                for (int row = 0; row <= lastRow; row++)
                {
                    try
                    {
                        discount = (double) awii[row][bv.axad(57328)];
                    }
                    catch
                    {
                        discount = 0.0;
                        awii[row][bv.axad(57328)] = (object) 0;
                        awii[row].EndEdit();
                    }
                    try
                    {
                        amount = (double) awii[row][bv.axad(18336)];
                    }
                    catch
                    {
                        amount = 0.0;
                        awii[row][bv.axad(18336)] = (object) 0;
                        awii[row].EndEdit();
                    }
                    try
                    {
                        // Unlike CalculateDocumentTotal, a failed read sets rate to 1 for this
                        // row, so a bad cell never carries over the previous row's rate.
                        rate = (double) awii[row][bv.axad(16723)];
                    }
                    catch
                    {
                        rate = 1.0;
                    }
                    try
                    {
                        // A missing or zero postedRate falls back to the row's rate. Such a row
                        // then adds nothing to exchangeDifference.
                        postedRate = (double) awii[row][bv.axad(349370)];
                    }
                    catch
                    {
                        postedRate = 0.0;
                    }
                    if (rate == 0.0)
                        rate = 1.0;
                    if (postedRate == 0.0)
                        postedRate = rate;
                    // exchangeDifference adds, for each row, the value at rate minus the value at
                    // postedRate. For example, amount 100, rate 1.3 and postedRate 1.25 add 130 -
                    // 125 = 5.
                    localAmount = Math.Round(rate * amount, FrmMain.piDecimal, FrmMain.pMRound);
                    postedAmount = Math.Round(postedRate * amount, FrmMain.piDecimal, FrmMain.pMRound);
                    exchangeDifference += localAmount - postedAmount;
                    totalAmount += amount;
                    totalLocal += localAmount;
                }
            }
            localTotalAmount = totalLocal;
            // Keeps the unscaled document sum in documentTotal before exchangeRate is applied.
            double baseAmount = totalAmount;
            double adjustment = 0.0;
            double chargeBase = 0.0;
            try
            {
                // chargeBase comes from the total that CalculateDocumentTotal last wrote to lblDocumentTotal, so CalculateDocumentTotal must run
                // before this method or the charge is worked out on a stale total. A blank or
                // non-numeric field leaves it at 0.
                chargeBase = double.Parse(lblDocumentTotal.Text);
            }
            catch
            {
            }
            try
            {
                // adjustment comes from the text of awnn. Blank or non-numeric text leaves it at
                // 0. It is added to the net amount, not taken off.
                adjustment = double.Parse(awnn.Text);
            }
            catch
            {
            }
            // Only totalAmount is scaled by exchangeRate. totalLocal was built from the row rates
            // and keeps its value until the subtraction below.
            totalAmount = Math.Round(exchangeRate * totalAmount, FrmMain.piDecimal, FrmMain.pMRound);
            // totalLocal now holds local value minus the scaled document total; this is the figure
            // stored in localDifference that decides whether the awjb line is posted and on which side.
            totalLocal -= totalAmount;
            // chargeRate stays 0 when awmp has no selection. Otherwise the selected value is
            // looked up in awmq with Find, and a key that is not found also gives 0.
            if (awmp.SelectedIndex != -1)
            {
                int index = awmq.Find((object) awmp.SelectedValue.ToString());
                if (index != -1)
                    chargeRate = (double) awmq[index][bv.axad(17250)];
                else
                    chargeRate = 0.0;
            }
            // awka is assigned on every run, so it reads 0 once the awmp selection is cleared, for
            // example after SetDefaultAccounts.
            awka = chargeRate;
            double charge;
            // The charge is a percentage of chargeBase, not of totalAmount. For example,
            // chargeBase 600 and chargeRate 2 give 600 * 2 / 100 = 12. A zero or negative rate
            // gives no charge.
            if (chargeRate > 0.0)
                charge = Math.Round(chargeBase * chargeRate / 100.0, FrmMain.piDecimal, FrmMain.pMRound);
            else
                charge = 0.0;
            // For example, totalAmount 600, charge 12 and adjustment 5 give a netAmount of 593.
            double netAmount = totalAmount - charge + adjustment;
            int position = BindingContext[dvHeader].Position;
            if (position != -1 && (bIsAdding || bIsEditing))
            {
                // FillPaymentEntries and FillReceiptEntries read the amount and charge back from
                // these header fields. The field under key 57328 is reset to 0 on every
                // recalculation.
                dvHeader[position][bv.axad(18336)] = (object) netAmount;
                dvHeader[position][bv.axad(349288)] = (object) charge;
                dvHeader[position][bv.axad(350014)] = (object) chargeRate;
                dvHeader[position][bv.axad(57328)] = (object) 0;
            }
            // These fields are set even outside add or edit mode, so the fill methods always see
            // the figures of the last run, even when the header row was not written.
            localDifference = totalLocal;
            exchangeDifferenceTotal = exchangeDifference;
            documentTotal = baseAmount;
            lblLocalDifference.Text = totalLocal.ToString(bv.axad(18363));
            lblCharge.Text = charge.ToString(bv.axad(18363));
            lblNetAmount.Text = netAmount.ToString(bv.axad(18363));
            bUserEdited = saving;
        }

        private void CheckBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves focus to the next control, as Tab does. awjm is set for every key, which
            // lets Input_Changed treat later value changes as user edits.
            if (e.KeyChar == '\r')
                ProcessTabKey(true);
            awjm = true;
        }

        private void CheckBox_MouseDown(object sender, MouseEventArgs e)
        {
            // A mouse press on a checkbox starts edit mode before the click changes its value, so
            // the change lands in an edit rather than in browse mode.
            awjm = true;
            if (!bIsAdding && !bIsEditing)
                StartEditing();
        }

        private void CheckBox_Enter(object sender, EventArgs e)
        {
            CheckBox checkBox = (CheckBox) sender;
            // Highlights the focused checkbox. CheckBox_Leave restores the colour held in awkp.
            checkBox.BackColor = Color.AntiqueWhite;
        }

        private void CheckBox_Leave(object sender, EventArgs e)
        {
            CheckBox checkBox = (CheckBox) sender;
            checkBox.BackColor = awkp;
        }

        private void Input_Changed(object sender, EventArgs e)
        {
            // Until a checkbox handler has set awjm, change events neither start editing nor mark
            // the form as edited.
            bool canEdit = !bIsAdding && !bIsEditing;
            if (canEdit && awjm)
                StartEditing();
            if (awjm)
                bUserEdited = true;
        }

        private void SetDefaultAccounts()
        {
            // awiq chooses which stored defaults fill awrd and awre. awrf gets awiz in both
            // branches, and any other awiq value leaves all three editors unchanged.
            if (awiq == bv.axad(759273))
            {
                ((BaseEdit) awrd).EditValue = awis;
                ((BaseEdit) awre).EditValue = awiv;
                ((BaseEdit) awrf).EditValue = awiz;
            }
            else if (awiq == bv.axad(64404))
            {
                ((BaseEdit) awrd).EditValue = awit;
                ((BaseEdit) awre).EditValue = awir;
                ((BaseEdit) awrf).EditValue = awiz;
            }
            // Clearing the awmp selection means the next CalculateTotals finds no charge rate and
            // computes no charge.
            awmp.SelectedIndex = -1;
            CalculateDocumentTotal();
            ShowRecordCount();
        }

        private void NewChequeNumber_Click(object sender, EventArgs e)
        {
            AssignNewChequeNumber();
        }

        private void AssignNewChequeNumber()
        {
            // Nothing happens when there is no header row.
            if (dvHeader.Count <= 0)
                return;
            if (!bIsAdding && !bIsEditing)
                StartEditing();
            bUserEdited = true;
            // The new number is requested for the value selected in awmw. SelectedValue must be
            // non-null here, or the ToString call throws.
            awmf.Text = objGeneralPurpose.GetNewNumberCheck(awmw.SelectedValue.ToString());
            awmf.Refresh();
        }

        /// <summary>
        /// Builds the ledger lines for one direction; FillReceiptEntries builds the mirror set with every debit
        /// and credit column swapped. Any new line or amount rule added here must be reflected
        /// there, or the two directions stop balancing alike. The line list is cleared first, so
        /// each call rebuilds the whole set from the current header row and the totals left by
        /// CalculateTotals.
        /// </summary>
        private void FillPaymentEntries()
        {
            // Clearing the underlying table, not just the view, removes every row of it, including
            // rows the view filters out. Each call therefore starts from an empty set.
            if (awnl.Count > 0)
                awnl.Table.Clear();
            // The account is read before any line is added. awmw must have a selection, or
            // ToString throws.
            string account = awmw.SelectedValue.ToString();
            double charge = 0.0;
            double amount = 0.0;
            double bankAmount = 0.0;
            double difference = 0.0;
            try
            {
                // Each header read falls back to 0 when the field is null or not a double. A
                // charge or difference of 0 drops its line, while an amount of 0 still adds the
                // account line with 0.
                charge = (double) dvHeader[BindingContext[dvHeader].Position][bv.axad(349288)];
            }
            catch
            {
            }
            try
            {
                amount = (double) dvHeader[BindingContext[dvHeader].Position][bv.axad(18336)];
            }
            catch
            {
            }
            try
            {
                // difference is taken from the header as stored and is not worked out by
                // CalculateTotals. Its sign decides the column of the awrf line.
                difference = (double) dvHeader[BindingContext[dvHeader].Position][bv.axad(114259)];
            }
            catch
            {
            }
            // When both localDifference and exchangeDifferenceTotal are zero the bank line carries localTotalAmount alone; otherwise
            // exchangeDifferenceTotal is taken off. For example, localTotalAmount 1000 and exchangeDifferenceTotal -12.5 give 1012.5,
            // and exchangeDifferenceTotal 12.5 gives 987.5, as its own separate line goes to the bank line's column when positive and
            // to the other column when negative.
            if (localDifference == 0.0 && exchangeDifferenceTotal == 0.0)
                bankAmount = localTotalAmount;
            else
                bankAmount = localTotalAmount - exchangeDifferenceTotal;
            string reference = awnf.Text;
            // AddNew makes the new row Current, so awil points at it. Every line copies the same
            // awlx text, awio value, awlv value and reference. Each line is committed with EndEdit
            // before the next AddNew.
            BindingContext[awnl].AddNew();
            awil = (DataRowView) BindingContext[awnl].Current;
            awil[bv.axad(756041)] = (object) awlx.Text;
            awil[bv.axad(61266)] = (object) awio;
            awil[bv.axad(49763)] = (object) awlv.Value;
            awil[bv.axad(61259)] = (object) ((Control) awrd).Text;
            awil[bv.axad(61249)] = (object) FrmMain.GetAccountName(((Control) awrd).Text);
            awil[bv.axad(61311)] = (object) reference;
            awil[bv.axad(61289)] = (object) bankAmount;
            awil[bv.axad(61281)] = (object) 0;
            awil.EndEdit();
            // A positive difference goes into the bank line's column. A negative one goes to the
            // other column with its sign flipped, so the awrf line always carries a positive
            // figure.
            if (difference > 0.0)
            {
                BindingContext[awnl].AddNew();
                awil = (DataRowView) BindingContext[awnl].Current;
                awil[bv.axad(756041)] = (object) awlx.Text;
                awil[bv.axad(61266)] = (object) awio;
                awil[bv.axad(49763)] = (object) awlv.Value;
                awil[bv.axad(61259)] = (object) ((Control) awrf).Text;
                awil[bv.axad(61249)] = (object) FrmMain.GetAccountName(((Control) awrf).Text);
                awil[bv.axad(61311)] = (object) reference;
                awil[bv.axad(61289)] = (object) difference;
                awil[bv.axad(61281)] = (object) 0;
                awil.EndEdit();
            }
            if (difference < 0.0)
            {
                BindingContext[awnl].AddNew();
                awil = (DataRowView) BindingContext[awnl].Current;
                awil[bv.axad(756041)] = (object) awlx.Text;
                awil[bv.axad(61266)] = (object) awio;
                awil[bv.axad(49763)] = (object) awlv.Value;
                awil[bv.axad(61259)] = (object) ((Control) awrf).Text;
                awil[bv.axad(61249)] = (object) FrmMain.GetAccountName(((Control) awrf).Text);
                awil[bv.axad(61311)] = (object) reference;
                awil[bv.axad(61289)] = (object) 0;
                awil[bv.axad(61281)] = (object) (difference*-1.0);
                awil.EndEdit();
            }
            // A negative localDifference is posted in the first column as a positive amount, so -8
            // gives 8. A positive one is posted further down in the second column.
            if (localDifference < 0.0)
            {
                BindingContext[awnl].AddNew();
                awil = (DataRowView) BindingContext[awnl].Current;
                awil[bv.axad(756041)] = (object) awlx.Text;
                awil[bv.axad(61266)] = (object) awio;
                awil[bv.axad(49763)] = (object) awlv.Value;
                awil[bv.axad(61259)] = (object) awjb;
                awil[bv.axad(61249)] = (object) FrmMain.GetAccountName(awjb);
                awil[bv.axad(61311)] = (object) reference;
                awil[bv.axad(61289)] = (object) (localDifference*-1.0);
                awil[bv.axad(61281)] = (object) 0;
                awil.EndEdit();
            }
            // A positive exchangeDifferenceTotal sits in the same column as the bank line, which
            // was reduced by the same figure above.
            if (exchangeDifferenceTotal > 0.0)
            {
                BindingContext[awnl].AddNew();
                awil = (DataRowView) BindingContext[awnl].Current;
                awil[bv.axad(756041)] = (object) awlx.Text;
                awil[bv.axad(61266)] = (object) awio;
                awil[bv.axad(49763)] = (object) awlv.Value;
                awil[bv.axad(61259)] = (object) awjc;
                awil[bv.axad(61249)] = (object) FrmMain.GetAccountName(awjc);
                awil[bv.axad(61311)] = (object) reference;
                awil[bv.axad(61289)] = (object) exchangeDifferenceTotal;
                awil[bv.axad(61281)] = (object) 0;
                awil.EndEdit();
            }
            // The selected account takes the net amount that CalculateTotals stored in the header,
            // in the second column. This line is added on every call.
            BindingContext[awnl].AddNew();
            awil = (DataRowView) BindingContext[awnl].Current;
            awil[bv.axad(756041)] = (object) awlx.Text;
            awil[bv.axad(61266)] = (object) awio;
            awil[bv.axad(49763)] = (object) awlv.Value;
            awil[bv.axad(61259)] = (object) account;
            awil[bv.axad(61249)] = (object) FrmMain.GetAccountName(account);
            awil[bv.axad(61311)] = (object) reference;
            awil[bv.axad(61289)] = (object) 0;
            awil[bv.axad(61281)] = (object) amount;
            awil.EndEdit();
            // The charge line goes to the awre account only when CalculateTotals worked out a
            // positive charge.
            if (charge > 0.0)
            {
                BindingContext[awnl].AddNew();
                awil = (DataRowView) BindingContext[awnl].Current;
                awil[bv.axad(756041)] = (object) awlx.Text;
                awil[bv.axad(61266)] = (object) awio;
                awil[bv.axad(49763)] = (object) awlv.Value;
                awil[bv.axad(61259)] = (object) ((Control) awre).Text;
                awil[bv.axad(61249)] = (object) FrmMain.GetAccountName(((Control) awre).Text);
                awil[bv.axad(61311)] = (object) reference;
                awil[bv.axad(61289)] = (object) 0;
                awil[bv.axad(61281)] = (object) charge;
                awil.EndEdit();
            }
            if (localDifference > 0.0)
            {
                BindingContext[awnl].AddNew();
                awil = (DataRowView) BindingContext[awnl].Current;
                awil[bv.axad(756041)] = (object) awlx.Text;
                awil[bv.axad(61266)] = (object) awio;
                awil[bv.axad(49763)] = (object) awlv.Value;
                awil[bv.axad(61259)] = (object) awjb;
                awil[bv.axad(61249)] = (object) FrmMain.GetAccountName(awjb);
                awil[bv.axad(61311)] = (object) reference;
                awil[bv.axad(61289)] = (object) 0;
                awil[bv.axad(61281)] = (object) localDifference;
                awil.EndEdit();
            }
            // A negative exchangeDifferenceTotal is posted in the second column as its absolute
            // value, so -12.5 gives 12.5.
            if (exchangeDifferenceTotal < 0.0)
            {
                BindingContext[awnl].AddNew();
                awil = (DataRowView) BindingContext[awnl].Current;
                awil[bv.axad(756041)] = (object) awlx.Text;
                awil[bv.axad(61266)] = (object) awio;
                awil[bv.axad(49763)] = (object) awlv.Value;
                awil[bv.axad(61259)] = (object) awjc;
                awil[bv.axad(61249)] = (object) FrmMain.GetAccountName(awjc);
                awil[bv.axad(61311)] = (object) reference;
                awil[bv.axad(61289)] = (object) 0;
                awil[bv.axad(61281)] = (object) (exchangeDifferenceTotal*-1.0);
                awil.EndEdit();
            }
        }

        /// <summary>
        /// Mirror of FillPaymentEntries for the opposite direction: the selected account takes the amount in the
        /// first column and the bank line takes bankAmount in the second. The conditional lines for
        /// the difference, localDifference and exchangeDifferenceTotal appear in the same conditions as in FillPaymentEntries with their
        /// columns exchanged.
        /// </summary>
        private void FillReceiptEntries()
        {
            // As in FillPaymentEntries, the whole table is cleared, so each call rebuilds every
            // line.
            if (awnl.Count > 0)
                awnl.Table.Clear();
            string account = awmw.SelectedValue.ToString();
            double charge = 0.0;
            double amount = 0.0;
            double bankAmount = 0.0;
            double difference = 0.0;
            try
            {
                charge = (double) dvHeader[BindingContext[dvHeader].Position][bv.axad(349288)];
            }
            catch
            {
            }
            try
            {
                amount = (double) dvHeader[BindingContext[dvHeader].Position][bv.axad(18336)];
            }
            catch
            {
            }
            try
            {
                difference = (double) dvHeader[BindingContext[dvHeader].Position][bv.axad(114259)];
            }
            catch
            {
            }
            // Same bank amount rule as in FillPaymentEntries: localTotalAmount alone when both localDifference and exchangeDifferenceTotal are zero, else
            // localTotalAmount less exchangeDifferenceTotal.
            if (localDifference == 0.0 && exchangeDifferenceTotal == 0.0)
                bankAmount = localTotalAmount;
            else
                bankAmount = localTotalAmount - exchangeDifferenceTotal;
            string reference = awnf.Text;
            // Here the account line and its charge and difference lines come first and the bank
            // line follows them, so the order of rows in awnl differs from the payment direction.
            BindingContext[awnl].AddNew();
            awil = (DataRowView) BindingContext[awnl].Current;
            awil[bv.axad(756041)] = (object) awlx.Text;
            awil[bv.axad(61266)] = (object) awio;
            awil[bv.axad(49763)] = (object) awlv.Value;
            awil[bv.axad(61259)] = (object) account;
            awil[bv.axad(61249)] = (object) FrmMain.GetAccountName(account);
            awil[bv.axad(61311)] = (object) reference;
            awil[bv.axad(61289)] = (object) amount;
            awil[bv.axad(61281)] = (object) 0;
            awil.EndEdit();
            // The charge goes to the awre account in the first column, opposite to the payment
            // direction.
            if (charge > 0.0)
            {
                BindingContext[awnl].AddNew();
                awil = (DataRowView) BindingContext[awnl].Current;
                awil[bv.axad(756041)] = (object) awlx.Text;
                awil[bv.axad(61266)] = (object) awio;
                awil[bv.axad(49763)] = (object) awlv.Value;
                awil[bv.axad(61259)] = (object) ((Control) awre).Text;
                awil[bv.axad(61249)] = (object) FrmMain.GetAccountName(((Control) awre).Text);
                awil[bv.axad(61311)] = (object) reference;
                awil[bv.axad(61289)] = (object) charge;
                awil[bv.axad(61281)] = (object) 0;
                awil.EndEdit();
            }
            if (localDifference > 0.0)
            {
                BindingContext[awnl].AddNew();
                awil = (DataRowView) BindingContext[awnl].Current;
                awil[bv.axad(756041)] = (object) awlx.Text;
                awil[bv.axad(61266)] = (object) awio;
                awil[bv.axad(49763)] = (object) awlv.Value;
                awil[bv.axad(61259)] = (object) awjb;
                awil[bv.axad(61249)] = (object) FrmMain.GetAccountName(awjb);
                awil[bv.axad(61311)] = (object) reference;
                awil[bv.axad(61289)] = (object) localDifference;
                awil[bv.axad(61281)] = (object) 0;
                awil.EndEdit();
            }
            // A negative exchangeDifferenceTotal is posted in the first column as its absolute
            // value, so -12.5 gives 12.5.
            if (exchangeDifferenceTotal < 0.0)
            {
                BindingContext[awnl].AddNew();
                awil = (DataRowView) BindingContext[awnl].Current;
                awil[bv.axad(756041)] = (object) awlx.Text;
                awil[bv.axad(61266)] = (object) awio;
                awil[bv.axad(49763)] = (object) awlv.Value;
                awil[bv.axad(61259)] = (object) awjc;
                awil[bv.axad(61249)] = (object) FrmMain.GetAccountName(awjc);
                awil[bv.axad(61311)] = (object) reference;
                awil[bv.axad(61289)] = (object) (exchangeDifferenceTotal*-1.0);
                awil[bv.axad(61281)] = (object) 0;
                awil.EndEdit();
            }
            BindingContext[awnl].AddNew();
            awil = (DataRowView) BindingContext[awnl].Current;
            awil[bv.axad(756041)] = (object) awlx.Text;
            awil[bv.axad(61266)] = (object) awio;
            awil[bv.axad(49763)] = (object) awlv.Value;
            awil[bv.axad(61259)] = (object) ((Control) awrd).Text;
            awil[bv.axad(61249)] = (object) FrmMain.GetAccountName(((Control) awrd).Text);
            awil[bv.axad(61311)] = (object) reference;
            awil[bv.axad(61289)] = (object) 0;
            // bankAmount takes the second column here, the column that the account line used in
            // FillPaymentEntries.
            awil[bv.axad(61281)] = (object) bankAmount;
            awil.EndEdit();
            if (difference > 0.0)
            {
                BindingContext[awnl].AddNew();
                awil = (DataRowView) BindingContext[awnl].Current;
                awil[bv.axad(756041)] = (object) awlx.Text;
                awil[bv.axad(61266)] = (object) awio;
                awil[bv.axad(49763)] = (object) awlv.Value;
                awil[bv.axad(61259)] = (object) ((Control) awrf).Text;
                awil[bv.axad(61249)] = (object) FrmMain.GetAccountName(((Control) awrf).Text);
                awil[bv.axad(61311)] = (object) reference;
                awil[bv.axad(61289)] = (object) 0;
                awil[bv.axad(61281)] = (object) difference;
                awil.EndEdit();
            }
            // A negative header difference is flipped to a positive figure in the first column, so
            // the awrf line never carries a negative amount.
            if (difference < 0.0)
            {
                BindingContext[awnl].AddNew();
                awil = (DataRowView) BindingContext[awnl].Current;
                awil[bv.axad(756041)] = (object) awlx.Text;
                awil[bv.axad(61266)] = (object) awio;
                awil[bv.axad(49763)] = (object) awlv.Value;
                awil[bv.axad(61259)] = (object) ((Control) awrf).Text;
                awil[bv.axad(61249)] = (object) FrmMain.GetAccountName(((Control) awrf).Text);
                awil[bv.axad(61311)] = (object) reference;
                awil[bv.axad(61289)] = (object) (difference*-1.0);
                awil[bv.axad(61281)] = (object) 0;
                awil.EndEdit();
            }
            if (localDifference < 0.0)
            {
                BindingContext[awnl].AddNew();
                awil = (DataRowView) BindingContext[awnl].Current;
                awil[bv.axad(756041)] = (object) awlx.Text;
                awil[bv.axad(61266)] = (object) awio;
                awil[bv.axad(49763)] = (object) awlv.Value;
                awil[bv.axad(61259)] = (object) awjb;
                awil[bv.axad(61249)] = (object) FrmMain.GetAccountName(awjb);
                awil[bv.axad(61311)] = (object) reference;
                awil[bv.axad(61289)] = (object) 0;
                awil[bv.axad(61281)] = (object) (localDifference*-1.0);
                awil.EndEdit();
            }
            if (exchangeDifferenceTotal > 0.0)
            {
                BindingContext[awnl].AddNew();
                awil = (DataRowView) BindingContext[awnl].Current;
                awil[bv.axad(756041)] = (object) awlx.Text;
                awil[bv.axad(61266)] = (object) awio;
                awil[bv.axad(49763)] = (object) awlv.Value;
                awil[bv.axad(61259)] = (object) awjc;
                awil[bv.axad(61249)] = (object) FrmMain.GetAccountName(awjc);
                awil[bv.axad(61311)] = (object) reference;
                awil[bv.axad(61289)] = (object) 0;
                awil[bv.axad(61281)] = (object) exchangeDifferenceTotal;
                awil.EndEdit();
            }
        }

        private void LoadLedgerLines()
        {
            // awnl's lines are cleared before the query runs, and they stay cleared even if the
            // query then fails.
            if (awnl.Count > 0)
                awnl.Table.Clear();
            // OdbcCommand binds parameters by position, not by name, so the order of these Add
            // calls must match the order of the markers in the command text.
            OdbcCommand command = new OdbcCommand();
            command.CommandText = bv.axad(1273936);
            command.Parameters.Add(bv.axad(42904), OdbcType.NVarChar, 15);
            command.Parameters.Add(bv.axad(49763), OdbcType.DateTime, 0);
            command.Connection = FrmMain.ConnectionStd;
            // awni needs a current row. With Position -1 the indexer throws before the query runs.
            int position = BindingContext[awni].Position;
            command.Parameters[bv.axad(42904)].Value = awni[position][bv.axad(42904)];
            command.Parameters[bv.axad(49763)].Value = awni[position][bv.axad(18157)];
            // The shared connection is opened only when it is closed and is not closed here, so it
            // stays open after this call.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();
            try
            {
                // Load fills awih.GLTran from the reader. Any failure in the query or the load is
                // swallowed, and no error reaches the user.
                awih.GLTran.Load(command.ExecuteReader());
            }
            catch
            {
            }
        }

        private void FormatAmountBox(object sender, EventArgs e)
        {
            // The non-short-circuit | evaluates both flags. The text is reformatted when awjj is
            // false or awjq is true, and text that does not parse is left as typed.
            if (!awjj | awjq)
            {
                TextBox textBox = (TextBox) sender;
                try
                {
                    double num = double.Parse(textBox.Text);
                    textBox.Text = num.ToString(bv.axad(18363));
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Runs only once after a keypress in add or edit mode has set awjp, and clears it first,
        /// so leaving the field without typing does not recompute. Empty or non-numeric text is
        /// taken as zero, as FrmBankPayRec's RecalculateAmount takes it.
        /// </summary>
        private void RecalculateAmount(object sender, EventArgs e)
        {
            // Both totals are recomputed only while adding or editing and only after a keypress
            // set awjp.
            if ((bIsAdding || bIsEditing) && awjp)
            {
                awjp = false;
                TextBox textBox = (TextBox) sender;
                // The sender's text becomes the new exchangeRate. CalculateDocumentTotal then runs
                // before CalculateTotals, so the charge is based on the refreshed
                // lblDocumentTotal.
                double.TryParse(textBox.Text, out exchangeRate);
                CalculateDocumentTotal();
                CalculateTotals();
            }
        }

        private void Amount_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter and Escape (char 27) never start editing. Any other key pressed in browse mode
            // starts editing and marks the form as edited.
            if (!bIsAdding && !bIsEditing && e.KeyChar != '\r' && e.KeyChar != 27)
            {
                StartEditing();
                bUserEdited = true;
            }
            // Every key except Enter sets awjp, Escape included, so the next RecalculateAmount
            // recomputes the totals.
            if (e.KeyChar != '\r')
                awjp = true;
        }

        private void Input_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same rule as Amount_KeyPress, without setting awjp, so these inputs never trigger a
            // recalculation.
            if (!bIsAdding && !bIsEditing && e.KeyChar != '\r' && e.KeyChar != 27)
            {
                StartEditing();
                bUserEdited = true;
            }
        }

        private void Input_KeyDown(object sender, KeyEventArgs e)
        {
            bool canEdit = !bIsAdding && !bIsEditing;
            // The Delete key raises no KeyPress character, so it is caught here to start editing.
            // Return stops further handling.
            if (canEdit && e.KeyCode == Keys.Delete)
            {
                StartEditing();
                bUserEdited = true;
                return;
            }
            // Down and Return move focus to the next control and Up to the previous one, in add,
            // edit and browse mode alike.
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Return)
            {
                ProcessTabKey(true);
                return;
            }
            if (e.KeyCode == Keys.Up)
                ProcessTabKey(false);
        }
    }
}
