/*
 * Writes a header record and its detail rows to the database through prepared ODBC commands,
 * filling a parameter set and calling ExecuteNonQuery once per row. SaveHeaderVoucher stores the
 * current row of abqh in abkq and sends the header through abis. SaveTransactionVouchers then
 * reuses abis for each abto line, and SaveStockVouchers and SaveSerialQuantityRows read more
 * columns from abkq. SaveSerialQuantityRows and SaveSetLines walk their views by row state and
 * send deleted, added, modified and unchanged rows to separate commands; acgm sends the rows of a
 * filtered BankDetail view. Every execution is skipped while saveOk is false, and every caught
 * exception goes to RollbackTransaction, after which the method or loop carries on.
 */
namespace LorveNia
{
    using System;
    using System.Data;
    using System.Data.Odbc;
    using System.Windows.Forms;

    public partial class FrmPurchaseOrderRG1 : MDIForm
    {
        /// <summary>
        /// Fills every abis parameter from form fields, FrmMain settings, the three arguments and
        /// the bound abqh row, then runs abis once. The two rate strings and taxBasis go into their
        /// parameters as given, with no parsing here.
        /// </summary>
        private void SaveHeaderVoucher(string taxBasis, string exchangeRate, string localExchangeRate)
        {
            FrmPurchaseOrderRG1 form = this;
            // abkq keeps this row after the method returns. SaveTransactionVouchers, SaveStockVouchers and SaveSerialQuantityRows read columns from
            // it, so this method has to run before them or they use whatever row abkq held
            // earlier.
            DataRowView current = (DataRowView) base.BindingContext[this.abqh].Current;
            form.abkq = current;
            // The employee id is copied through a local, but the result is the same as the direct
            // assignment SaveTransactionVouchers uses for this key.
            OdbcParameter parameter = this.abis.Parameters[global::bv.axad(36834)];
            string employeeId = FrmMain.psEmployee_id;
            parameter.Value = employeeId;
            this.abis.Parameters[global::bv.axad(36619)].Value = this.abmh;
            // abmg fills this parameter and the 63532 one two lines down. For each line,
            // SaveTransactionVouchers later overwrites both with amounts worked out per line.
            this.abis.Parameters[global::bv.axad(18336)].Value = this.abmg;
            this.abis.Parameters[global::bv.axad(17172)].Value = this.abmk;
            this.abis.Parameters[global::bv.axad(63532)].Value = this.abmg;
            // The raw Text of absw is sent, so an empty box sends an empty string, not DBNull.
            this.abis.Parameters[global::bv.axad(4525)].Value = this.absw.Text;
            this.abis.Parameters[global::bv.axad(18157)].Value = exchangeRate;
            this.abis.Parameters[global::bv.axad(42904)].Value = this.abns;
            // These three flags are fixed constants, and SaveTransactionVouchers sets the same
            // three values for every line.
            this.abis.Parameters[global::bv.axad(63704)].Value = true;
            this.abis.Parameters[global::bv.axad(36219)].Value = true;
            this.abis.Parameters[global::bv.axad(63697)].Value = false;
            this.abis.Parameters[global::bv.axad(63693)].Value = localExchangeRate;
            this.abis.Parameters[global::bv.axad(53548)].Value = taxBasis;
            // Taking .Date drops the time of day, so every date sent from this method is at
            // midnight.
            this.abis.Parameters[global::bv.axad(41169)].Value = this.abrz.Value.Date;
            this.abis.Parameters[global::bv.axad(32655)].Value = this.abtd.Value.Date;
            this.abis.Parameters[global::bv.axad(57223)].Value = this.abtl.Value.Date;
            // Both index 0 and -1 (nothing selected) take the else branch. For example, with index
            // 0 the header gets 0 and DBNull; with index 2 it gets abmh and the absa date.
            if (this.abxn.SelectedIndex > 0)
            {
                this.abis.Parameters[global::bv.axad(33350)].Value = this.abmh;
                this.abis.Parameters[global::bv.axad(57324)].Value = this.absa.Value.Date;
            }
            else
            {
                this.abis.Parameters[global::bv.axad(33350)].Value = 0;
                this.abis.Parameters[global::bv.axad(57324)].Value = DBNull.Value;
            }
            // The check box is inverted: checked sends false and unchecked sends true.
            if (this.acek.Checked)
            {
                this.abis.Parameters[global::bv.axad(63739)].Value = false;
            }
            else
            {
                this.abis.Parameters[global::bv.axad(63739)].Value = true;
            }
            this.abis.Parameters[global::bv.axad(18279)].Value = FrmMain.pszLocation;
            // These two values come from abkq, which was set at the top of this method, so they
            // belong to the row that is current now. SaveTransactionVouchers never sets these two
            // keys, so its lines keep these header values.
            this.abis.Parameters[global::bv.axad(33737)].Value = this.abkq[global::bv.axad(33737)];
            this.abis.Parameters[global::bv.axad(57267)].Value = this.abkq[global::bv.axad(57267)];
            // The same FrmMain.pdTimeStamp is used by every command in this file, so all rows
            // written in one save share one timestamp.
            this.abis.Parameters[global::bv.axad(36750)].Value = FrmMain.pdTimeStamp;
            try
            {
                // When saveOk is false, every parameter is still filled but nothing is sent. A
                // failing command only passes its message to RollbackTransaction, and the method returns
                // normally.
                if (this.saveOk)
                {
                    this.abis.ExecuteNonQuery();
                }
            }
            catch (Exception exception)
            {
                this.RollbackTransaction(exception.Message);
            }
        }

        /// <summary>
        /// Sends one abis execution for each row in abto, reusing the parameter collection that
        /// SaveHeaderVoucher filled. Keys set here are overwritten per line, and any key left alone
        /// keeps the header's value. Whatever filter abto has when this is called limits which
        /// lines are sent, and the filter is cleared at the end.
        /// </summary>
        private void SaveTransactionVouchers()
        {
            double exTaxAmount = 0.0;
            double grossAmount = 0.0;
            double rate = 1.0;
            double foreignAmount = 0.0;
            int row = 0;
            while (row < this.abto.Count)
            {
                // The four values are reset for each row, so a line with an unreadable column gets
                // 0 (or a rate of 1), not the previous line's value.
                exTaxAmount = 0.0;
                grossAmount = 0.0;
                foreignAmount = 0.0;
                rate = 1.0;
                // The (double) cast is an unbox, so DBNull or a boxed type other than double
                // throws InvalidCastException. The empty catch then leaves the default in place.
                try
                {
                    grossAmount = (double)this.abto[row][global::bv.axad(18336)];
                }
                catch
                {
                }
                try
                {
                    foreignAmount = (double)this.abto[row][global::bv.axad(93467)];
                }
                catch
                {
                }
                try
                {
                    exTaxAmount = (double)this.abto[row][global::bv.axad(17172)];
                }
                catch
                {
                }
                try
                {
                    rate = (double)this.abto[row][global::bv.axad(16723)];
                }
                catch
                {
                }
                this.abis.Parameters[global::bv.axad(36834)].Value = FrmMain.psEmployee_id;
                // Gross plus tax is rounded to FrmMain.piDecimal places using the mode in
                // FrmMain.pMRound. For example, 100.004 + 0 with 2 places gives 100.00.
                this.abis.Parameters[global::bv.axad(18336)].Value = Convert.ToDouble(Math.Round(Convert.ToDecimal(grossAmount + exTaxAmount), FrmMain.piDecimal, FrmMain.pMRound));
                // With a foreign amount, the 63532 key gets foreign plus tax. For example, gross
                // 200, foreign 80 and tax 10 give 210 for 36619 and 90 for 63532. The rate and the
                // column check below are then not used.
                if (foreignAmount > 0.0)
                {
                    this.abis.Parameters[global::bv.axad(36619)].Value = Convert.ToDouble(Math.Round(Convert.ToDecimal(grossAmount + exTaxAmount), FrmMain.piDecimal, FrmMain.pMRound));
                    this.abis.Parameters[global::bv.axad(63532)].Value = Convert.ToDouble(Math.Round(Convert.ToDecimal(foreignAmount + exTaxAmount), FrmMain.piDecimal, FrmMain.pMRound));
                }
                else
                {
                    if (rate == 1.0 || rate == 0.0)
                    {
                        this.abis.Parameters[global::bv.axad(36619)].Value = Convert.ToDouble(Math.Round(Convert.ToDecimal(grossAmount + exTaxAmount), FrmMain.piDecimal, FrmMain.pMRound));
                    }
                    else
                    {
                        // Example: gross 100 and tax 15 at rate 2.5 give 46.00. A stored rate of 0
                        // takes the branch above, like a missing rate, so no division by zero
                        // reaches Convert.ToDecimal here.
                        this.abis.Parameters[global::bv.axad(36619)].Value = Convert.ToDouble(Math.Round(Convert.ToDecimal((grossAmount + exTaxAmount) / rate), FrmMain.piDecimal, FrmMain.pMRound));
                    }
                    // This test only runs when there is no positive foreign amount. On a match,
                    // 63532 gets the tax amount as read, not rounded; otherwise it gets rounded
                    // gross plus tax, the same value as 18336.
                    if (this.abto[row][global::bv.axad(113662)].ToString() == global::bv.axad(877128))
                    {
                        this.abis.Parameters[global::bv.axad(63532)].Value = exTaxAmount;
                    }
                    else
                    {
                        this.abis.Parameters[global::bv.axad(63532)].Value = Convert.ToDouble(Math.Round(Convert.ToDecimal(grossAmount + exTaxAmount), FrmMain.piDecimal, FrmMain.pMRound));
                    }
                }
                // This sends the raw column, not exTaxAmount, so a DBNull tax reaches the database
                // as DBNull even though 0 was used in the sums above.
                this.abis.Parameters[global::bv.axad(17172)].Value = this.abto[row][global::bv.axad(17172)];
                this.abis.Parameters[global::bv.axad(4525)].Value = this.abto[row][global::bv.axad(4525)];
                // This key is filled from column 113606 of the line, not from the exchangeRate
                // argument the header used.
                this.abis.Parameters[global::bv.axad(18157)].Value = this.abto[row][global::bv.axad(113606)];
                this.abis.Parameters[global::bv.axad(42904)].Value = this.abns;
                this.abis.Parameters[global::bv.axad(63704)].Value = true;
                this.abis.Parameters[global::bv.axad(36219)].Value = true;
                this.abis.Parameters[global::bv.axad(63697)].Value = false;
                // This comes from abkq, which SaveHeaderVoucher fills, so every line carries the header's
                // value.
                this.abis.Parameters[global::bv.axad(63693)].Value = this.abkq[global::bv.axad(40268)];
                this.abis.Parameters[global::bv.axad(53548)].Value = this.abto[row][global::bv.axad(53548)];
                this.abis.Parameters[global::bv.axad(41169)].Value = this.abto[row][global::bv.axad(41169)];
                // Both dates come from the form controls, so all lines share the header's dates.
                // Only the 41169 date is taken from each line.
                this.abis.Parameters[global::bv.axad(32655)].Value = this.abtd.Value.Date;
                this.abis.Parameters[global::bv.axad(57223)].Value = this.abtl.Value.Date;
                // Lines always get 0 and DBNull here, whatever abxn shows. Only the header in SaveHeaderVoucher
                // can carry abmh and the absa date.
                this.abis.Parameters[global::bv.axad(33350)].Value = 0;
                this.abis.Parameters[global::bv.axad(57324)].Value = DBNull.Value;
                // Lines send their own stored 63739 value, while the header works out the same key
                // from acek.
                this.abis.Parameters[global::bv.axad(63739)].Value = this.abto[row][global::bv.axad(63739)];
                this.abis.Parameters[global::bv.axad(18279)].Value = FrmMain.pszLocation;
                this.abis.Parameters[global::bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                try
                {
                    if (this.saveOk)
                    {
                        this.abis.ExecuteNonQuery();
                    }
                }
                catch (Exception exception)
                {
                    this.RollbackTransaction(exception.Message);
                }
                // The row counter moves on even after a failed execution, so later lines are still
                // sent.
                row++;
            }
            this.abto.RowFilter = "";
        }

        /// <summary>
        /// Sends one abid execution for each abkp row that has a non-zero quantity. Every row
        /// carries voucherNo, the abkq values and the absa date. The 57592 parameter is worked out
        /// per row from the type in column 33108, a lookup in abqg or a unit factor.
        /// </summary>
        private void SaveStockVouchers(string voucherNo)
        {
            double quantity = 0.0;
            bool calculate;
            int index;
            // abid is put in FrmMain.pTransaction only when there is at least one row to send.
            if (this.abkp.Count > 0)
            {
                this.abid.Transaction = FrmMain.pTransaction;
            }
            for (int row = 0; row < this.abkp.Count; row++)
            {
                quantity = 0.0;
                try
                {
                    quantity = (double)this.abkp[row][global::bv.axad(16602)];
                }
                catch
                {
                }
                // A zero or unreadable quantity skips the row completely, with no execution.
                // Negative quantities are still sent.
                if (quantity == 0.0)
                {
                    continue;
                }
                // Rows whose 33108 column equals either fixed value take the lookup path.
                // DataView.Find needs abqg to have a Sort set, and it returns -1 when no row
                // matches.
                if ((this.abkp[row][global::bv.axad(33108)].ToString() == global::bv.axad(64356)) || (this.abkp[row][global::bv.axad(33108)].ToString() == global::bv.axad(33145)))
                {
                    index = this.abqg.Find(this.abkp[row][global::bv.axad(4542)].ToString());
                    if (index != -1)
                    {
                        // The trimmed 18387 values of the row and of the abqg match are compared.
                        // Equal values send the 16602 column, different values send the 16636
                        // column, and no match at all sends 16602.
                        if (this.abkp[row][global::bv.axad(18387)].ToString().Trim() == this.abqg[index][global::bv.axad(18387)].ToString().Trim())
                        {
                            this.abid.Parameters[global::bv.axad(57592)].Value = this.abkp[row][global::bv.axad(16602)];
                        }
                        else
                        {
                            this.abid.Parameters[global::bv.axad(57592)].Value = this.abkp[row][global::bv.axad(16636)];
                        }
                    }
                    else
                    {
                        this.abid.Parameters[global::bv.axad(57592)].Value = this.abkp[row][global::bv.axad(16602)];
                    }
                }
                else
                {
                    // A missing, DBNull or non-bool flag counts as false, so such rows send the
                    // stored quantity without any conversion.
                    try
                    {
                        calculate = (bool)this.abkp[row][global::bv.axad(53722)];
                    }
                    catch
                    {
                        calculate = false;
                    }
                    if (calculate)
                    {
                        // The double quantity is multiplied by the factor FrmMain.GetBaseUnit
                        // returns for this row's 4542 value and trimmed 18387 value. For example,
                        // 3 with a factor of 12 sends 36.
                        this.abid.Parameters[global::bv.axad(57592)].Value = quantity * FrmMain.GetBaseUnit(this.abkp[row][global::bv.axad(4542)].ToString(), this.abkp[row][global::bv.axad(18387)].ToString().Trim());
                    }
                    else
                    {
                        this.abid.Parameters[global::bv.axad(57592)].Value = this.abkp[row][global::bv.axad(16602)];
                    }
                }
                this.abid.Parameters[global::bv.axad(36834)].Value = FrmMain.psEmployee_id;
                this.abid.Parameters[global::bv.axad(18336)].Value = this.abkp[row][global::bv.axad(18336)];
                this.abid.Parameters[global::bv.axad(33032)].Value = this.abkp[row][global::bv.axad(33032)];
                // This is the one pair here where the parameter key (111094) and the column key
                // (63631) differ.
                this.abid.Parameters[global::bv.axad(111094)].Value = this.abkp[row][global::bv.axad(63631)];
                this.abid.Parameters[global::bv.axad(4525)].Value = this.abkp[row][global::bv.axad(4525)];
                this.abid.Parameters[global::bv.axad(16512)].Value = this.abkp[row][global::bv.axad(16512)];
                this.abid.Parameters[global::bv.axad(16555)].Value = this.abkp[row][global::bv.axad(16555)];
                this.abid.Parameters[global::bv.axad(19815)].Value = this.abkp[row][global::bv.axad(19815)];
                this.abid.Parameters[global::bv.axad(4542)].Value = this.abkp[row][global::bv.axad(4542)];
                this.abid.Parameters[global::bv.axad(53514)].Value = this.abkp[row][global::bv.axad(53514)];
                this.abid.Parameters[global::bv.axad(18279)].Value = this.abkp[row][global::bv.axad(18279)];
                // Every line takes the absa date, even when the header in SaveHeaderVoucher sent DBNull because
                // abxn had no selection.
                this.abid.Parameters[global::bv.axad(98009)].Value = this.absa.Value.Date;
                // The 40268 value comes from the header row in abkq, so SaveHeaderVoucher must
                // already have run for it to match this voucher.
                this.abid.Parameters[global::bv.axad(40268)].Value = this.abkq[global::bv.axad(40268)];
                this.abid.Parameters[global::bv.axad(36219)].Value = true;
                // Both stored quantity columns are sent unchanged, next to the computed 57592
                // value.
                this.abid.Parameters[global::bv.axad(16602)].Value = this.abkp[row][global::bv.axad(16602)];
                this.abid.Parameters[global::bv.axad(16636)].Value = this.abkp[row][global::bv.axad(16636)];
                // When piFormNo is 3, a fixed value replaces abna.
                if (this.piFormNo == 3)
                {
                    this.abid.Parameters[global::bv.axad(93552)].Value = global::bv.axad(4579);
                }
                else
                {
                    this.abid.Parameters[global::bv.axad(93552)].Value = this.abna;
                }
                this.abid.Parameters[global::bv.axad(17250)].Value = this.abkp[row][global::bv.axad(17250)];
                this.abid.Parameters[global::bv.axad(17172)].Value = this.abkp[row][global::bv.axad(17172)];
                this.abid.Parameters[global::bv.axad(49854)].Value = voucherNo;
                this.abid.Parameters[global::bv.axad(18387)].Value = this.abkp[row][global::bv.axad(18387)];
                this.abid.Parameters[global::bv.axad(53722)].Value = this.abkp[row][global::bv.axad(53722)];
                this.abid.Parameters[global::bv.axad(18361)].Value = this.abkp[row][global::bv.axad(18361)];
                this.abid.Parameters[global::bv.axad(18393)].Value = this.abkp[row][global::bv.axad(18393)];
                this.abid.Parameters[global::bv.axad(33108)].Value = this.abkp[row][global::bv.axad(33108)];
                this.abid.Parameters[global::bv.axad(17979)].Value = this.abkp[row][global::bv.axad(17979)];
                // This parameter is a fixed 0 for every row.
                this.abid.Parameters[global::bv.axad(50447)].Value = 0;
                this.abid.Parameters[global::bv.axad(99872)].Value = this.abkq[global::bv.axad(99872)];
                this.abid.Parameters[global::bv.axad(93545)].Value = this.abkp[row][global::bv.axad(93545)];
                this.abid.Parameters[global::bv.axad(93467)].Value = this.abkp[row][global::bv.axad(93467)];
                this.abid.Parameters[global::bv.axad(93462)].Value = this.abkp[row][global::bv.axad(93462)];
                this.abid.Parameters[global::bv.axad(93452)].Value = this.abkp[row][global::bv.axad(93452)];
                this.abid.Parameters[global::bv.axad(60844)].Value = this.abkp[row][global::bv.axad(60844)];
                this.abid.Parameters[global::bv.axad(53507)].Value = this.abkp[row][global::bv.axad(53507)];
                this.abid.Parameters[global::bv.axad(17936)].Value = this.abkp[row][global::bv.axad(17936)];
                this.abid.Parameters[global::bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                try
                {
                    if (this.saveOk)
                    {
                        this.abid.ExecuteNonQuery();
                    }
                }
                catch (Exception exception)
                {
                    this.RollbackTransaction(exception.Message);
                }
            }
        }

        /// <summary>
        /// Sets a fixed filter on the BankDetail DefaultView and runs abjk once for each matching
        /// row, passing only its 36886 column. The filter is then cleared. While it is set,
        /// anything bound to DefaultView sees only the matching rows.
        /// </summary>
        private void acgm()
        {
            DataView defaultView = this.abqf.BankDetail.DefaultView;
            defaultView.RowFilter = global::bv.axad(61123);
            // The count is taken once after filtering, and the loop indexes the same filtered
            // view, since DataTable.DefaultView returns the same DataView object each time.
            int count = this.abqf.BankDetail.DefaultView.Count;
            if (count > 0)
            {
                // The transaction is attached only when some row passed the filter.
                this.abjk.Transaction = FrmMain.pTransaction;
            }
            int index = 0;
            while (index < count)
            {
                this.abjk.Parameters[global::bv.axad(36886)].Value = this.abqf.BankDetail.DefaultView[index][global::bv.axad(36886)];
                try
                {
                    if (this.saveOk)
                    {
                        this.abjk.ExecuteNonQuery();
                    }
                }
                catch (Exception exception)
                {
                    this.RollbackTransaction(exception.Message);
                }
                index++;
            }
            this.abqf.BankDetail.DefaultView.RowFilter = "";
        }

        /// <summary>
        /// Removes the current abto line through its binding manager and brings the grid and totals
        /// up to date. isChanged and ablf are false during the removal and are set back to true at
        /// the end, whatever they were before the call.
        /// </summary>
        private void RemoveTransactionRow()
        {
            this.isChanged = false;
            this.ablf = false;
            this.abxr.Focus();
            // The focused grid row is selected before Position is read, and that position decides
            // which line RemoveAt removes.
            this.abyp.SelectRow(this.abyp.FocusedRowHandle);
            int position = base.BindingContext[this.abto].Position;
            base.BindingContext[this.abto].RemoveAt(position);
            this.abyp.Focus();
            // TotalChargeRows is called only when rows remain. When the list is empty, abtq is blanked
            // instead.
            if (base.BindingContext[this.abto].Count > 0)
            {
                this.abyp.SelectRow(0);
                this.TotalChargeRows();
            }
            else
            {
                this.abtq.Text = "";
            }
            // RefreshBoundManager runs only when both isAdding and isEditing are false.
            if (!this.isAdding && !this.isEditing)
            {
                this.RefreshBoundManager();
            }
            // These flags end as true even if they were false when the method began.
            this.isChanged = true;
            this.ablf = true;
        }

        /// <summary>
        /// First copies the 18361 value of each abkp row that passes a fixed filter into column
        /// 33032 of the acap rows for the same 4542 value. It then saves acap by row state: deleted
        /// rows through abkd, added through abkc, modified through abke, and unchanged rows through
        /// abke as well when abse is checked.
        /// </summary>
        private void SaveSerialQuantityRows(string voucherNo)
        {
            // The checked state of abse is read once and used both as the 36219 parameter and as
            // the switch for the unchanged-rows pass.
            bool modify = this.abse.Checked;
            this.abkp.RowFilter = global::bv.axad(825777);
            for (int i = 0; i < this.abkp.Count; i++)
            {
                // The trimmed 4542 value of the abkp row, after the Replace, is placed between two
                // fixed strings to build acap's filter, so only that item's acap rows are edited.
                this.acap.RowFilter = global::bv.axad(57456) + this.abkp[i][global::bv.axad(4542)].ToString().Trim().Replace(global::bv.axad(5791), global::bv.axad(57455)) + global::bv.axad(5791);
                for (int j = 0; j < this.acap.Count; j++)
                {
                    this.acap[j][global::bv.axad(33032)] = this.abkp[i][global::bv.axad(18361)];
                    // Rows this loop edits can move from Unchanged to a modified state, so the
                    // abke pass below sends them. Added rows stay Added.
                    this.acap[j].EndEdit();
                }
            }
            // Both filters are cleared so that the row-state passes below see every acap row and
            // not only the last item's.
            this.abkp.RowFilter = "";
            this.acap.RowFilter = "";
            // In a Deleted view, DataRowView reads the original version of each row, because a
            // deleted row has no current values.
            this.acap.RowStateFilter = DataViewRowState.Deleted;
            if (this.acap.Count > 0)
            {
                this.abkd.Transaction = FrmMain.pTransaction;
            }
            for (int row = 0; row < this.acap.Count; row++)
            {
                this.abkd.Parameters[global::bv.axad(36886)].Value = this.acap[row][global::bv.axad(36886)];
                try
                {
                    if (this.saveOk)
                    {
                        this.abkd.ExecuteNonQuery();
                    }
                }
                catch (Exception exception)
                {
                    this.RollbackTransaction(exception.Message);
                }
            }
            // Added rows go to abkc with the same parameter layout abke uses, except that no 36886
            // key is set.
            this.acap.RowStateFilter = DataViewRowState.Added;
            if (this.acap.Count > 0)
            {
                this.abkc.Transaction = FrmMain.pTransaction;
            }
            for (int row = 0; row < this.acap.Count; row++)
            {
                this.abkc.Parameters[global::bv.axad(36834)].Value = FrmMain.psEmployee_id;
                this.abkc.Parameters[global::bv.axad(33032)].Value = this.acap[row][global::bv.axad(33032)];
                this.abkc.Parameters[global::bv.axad(4542)].Value = this.acap[row][global::bv.axad(4542)];
                this.abkc.Parameters[global::bv.axad(18279)].Value = this.acap[row][global::bv.axad(18279)];
                this.abkc.Parameters[global::bv.axad(36002)].Value = this.acap[row][global::bv.axad(36002)];
                this.abkc.Parameters[global::bv.axad(40268)].Value = this.acap[row][global::bv.axad(40268)];
                this.abkc.Parameters[global::bv.axad(49854)].Value = voucherNo;
                this.abkc.Parameters[global::bv.axad(36219)].Value = modify;
                this.abkc.Parameters[global::bv.axad(33428)].Value = this.acap[row][global::bv.axad(33428)];
                this.abkc.Parameters[global::bv.axad(16602)].Value = this.acap[row][global::bv.axad(16602)];
                this.abkc.Parameters[global::bv.axad(70930)].Value = this.acap[row][global::bv.axad(70930)];
                // The 70930 column fills both the 70930 and the 85361 parameter.
                this.abkc.Parameters[global::bv.axad(85361)].Value = this.acap[row][global::bv.axad(70930)];
                this.abkc.Parameters[global::bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                try
                {
                    if (this.saveOk)
                    {
                        this.abkc.ExecuteNonQuery();
                    }
                }
                catch (Exception exception2)
                {
                    this.RollbackTransaction(exception2.Message);
                }
            }
            // abke gets the transaction before the modified pass, and the unchanged pass below
            // reuses it.
            this.acap.RowStateFilter = DataViewRowState.ModifiedCurrent;
            this.abke.Transaction = FrmMain.pTransaction;
            for (int row = 0; row < this.acap.Count; row++)
            {
                this.abke.Parameters[global::bv.axad(36834)].Value = FrmMain.psEmployee_id;
                this.abke.Parameters[global::bv.axad(33032)].Value = this.acap[row][global::bv.axad(33032)];
                this.abke.Parameters[global::bv.axad(4542)].Value = this.acap[row][global::bv.axad(4542)];
                this.abke.Parameters[global::bv.axad(18279)].Value = this.acap[row][global::bv.axad(18279)];
                this.abke.Parameters[global::bv.axad(36002)].Value = this.acap[row][global::bv.axad(36002)];
                this.abke.Parameters[global::bv.axad(40268)].Value = this.acap[row][global::bv.axad(40268)];
                this.abke.Parameters[global::bv.axad(49854)].Value = voucherNo;
                this.abke.Parameters[global::bv.axad(36219)].Value = modify;
                this.abke.Parameters[global::bv.axad(33428)].Value = this.acap[row][global::bv.axad(33428)];
                this.abke.Parameters[global::bv.axad(16602)].Value = this.acap[row][global::bv.axad(16602)];
                this.abke.Parameters[global::bv.axad(70930)].Value = this.acap[row][global::bv.axad(70930)];
                this.abke.Parameters[global::bv.axad(85361)].Value = this.acap[row][global::bv.axad(70930)];
                this.abke.Parameters[global::bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                this.abke.Parameters[global::bv.axad(36886)].Value = this.acap[row][global::bv.axad(36886)];
                try
                {
                    if (this.saveOk)
                    {
                        this.abke.ExecuteNonQuery();
                    }
                }
                catch (Exception exception3)
                {
                    this.RollbackTransaction(exception3.Message);
                }
            }
            // Only when abse is checked are rows with no changes written again through abke, with
            // the same parameters as modified rows.
            if (modify)
            {
                this.acap.RowStateFilter = DataViewRowState.Unchanged;
                for (int row = 0; row < this.acap.Count; row++)
                {
                    this.abke.Parameters[global::bv.axad(36834)].Value = FrmMain.psEmployee_id;
                    this.abke.Parameters[global::bv.axad(33032)].Value = this.acap[row][global::bv.axad(33032)];
                    this.abke.Parameters[global::bv.axad(4542)].Value = this.acap[row][global::bv.axad(4542)];
                    this.abke.Parameters[global::bv.axad(18279)].Value = this.acap[row][global::bv.axad(18279)];
                    this.abke.Parameters[global::bv.axad(36002)].Value = this.acap[row][global::bv.axad(36002)];
                    this.abke.Parameters[global::bv.axad(40268)].Value = this.acap[row][global::bv.axad(40268)];
                    this.abke.Parameters[global::bv.axad(49854)].Value = voucherNo;
                    this.abke.Parameters[global::bv.axad(36219)].Value = modify;
                    this.abke.Parameters[global::bv.axad(33428)].Value = this.acap[row][global::bv.axad(33428)];
                    this.abke.Parameters[global::bv.axad(16602)].Value = this.acap[row][global::bv.axad(16602)];
                    this.abke.Parameters[global::bv.axad(70930)].Value = this.acap[row][global::bv.axad(70930)];
                    this.abke.Parameters[global::bv.axad(85361)].Value = this.acap[row][global::bv.axad(70930)];
                    this.abke.Parameters[global::bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                    this.abke.Parameters[global::bv.axad(36886)].Value = this.acap[row][global::bv.axad(36886)];
                    try
                    {
                        if (this.saveOk)
                        {
                            this.abke.ExecuteNonQuery();
                        }
                    }
                    catch (Exception exception4)
                    {
                        this.RollbackTransaction(exception4.Message);
                    }
                }
            }
            // CurrentRows is the DataView default, so acap shows added, modified and unchanged
            // rows again afterwards.
            this.acap.RowStateFilter = DataViewRowState.CurrentRows;
        }

        /// <summary>
        /// Saves abtv by row state: deleted rows through abiz, added through abja, and both
        /// modified and unchanged rows through abjb. abtv's row filter is cleared first so that no
        /// row is left out.
        /// </summary>
        private void SaveSetLines()
        {
            bool modify = this.abse.Checked;
            this.abtv.RowFilter = "";
            this.abtv.RowStateFilter = DataViewRowState.Deleted;
            // The count is read from the binding manager after each change of RowStateFilter, and
            // the loop indexes abtv directly, so both refer to the same filtered rows.
            int count = base.BindingContext[this.abtv].Count;
            if (count > 0)
            {
                this.abiz.Transaction = FrmMain.pTransaction;
            }
            for (int i = 0; i < count; i++)
            {
                this.abiz.Parameters[global::bv.axad(36886)].Value = this.abtv[i][global::bv.axad(36886)];
                try
                {
                    if (this.saveOk)
                    {
                        this.abiz.ExecuteNonQuery();
                    }
                }
                catch (Exception exception)
                {
                    this.RollbackTransaction(exception.Message);
                }
            }
            this.abtv.RowStateFilter = DataViewRowState.Added;
            // The count must be read again here; reusing the deleted-row count would index past or
            // short of the added rows.
            count = base.BindingContext[this.abtv].Count;
            if (count > 0)
            {
                this.abja.Transaction = FrmMain.pTransaction;
            }
            for (int j = 0; j < count; j++)
            {
                this.abja.Parameters[global::bv.axad(36834)].Value = FrmMain.psEmployee_id;
                this.abja.Parameters[global::bv.axad(4542)].Value = this.abtv[j][global::bv.axad(4542)];
                this.abja.Parameters[global::bv.axad(36322)].Value = this.abtv[j][global::bv.axad(36322)];
                this.abja.Parameters[global::bv.axad(36280)].Value = this.abtv[j][global::bv.axad(36280)];
                this.abja.Parameters[global::bv.axad(18279)].Value = this.abtv[j][global::bv.axad(18279)];
                this.abja.Parameters[global::bv.axad(19073)].Value = this.abtv[j][global::bv.axad(19073)];
                this.abja.Parameters[global::bv.axad(36219)].Value = modify;
                this.abja.Parameters[global::bv.axad(16602)].Value = this.abtv[j][global::bv.axad(16602)];
                this.abja.Parameters[global::bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                try
                {
                    if (this.saveOk)
                    {
                        this.abja.ExecuteNonQuery();
                    }
                }
                catch (Exception exception2)
                {
                    this.RollbackTransaction(exception2.Message);
                }
            }
            this.abtv.RowStateFilter = DataViewRowState.ModifiedCurrent;
            count = base.BindingContext[this.abtv].Count;
            if (count > 0)
            {
                this.abjb.Transaction = FrmMain.pTransaction;
            }
            for (int k = 0; k < count; k++)
            {
                this.abjb.Parameters[global::bv.axad(36834)].Value = FrmMain.psEmployee_id;
                this.abjb.Parameters[global::bv.axad(4542)].Value = this.abtv[k][global::bv.axad(4542)];
                this.abjb.Parameters[global::bv.axad(36322)].Value = this.abtv[k][global::bv.axad(36322)];
                this.abjb.Parameters[global::bv.axad(36280)].Value = this.abtv[k][global::bv.axad(36280)];
                this.abjb.Parameters[global::bv.axad(18279)].Value = this.abtv[k][global::bv.axad(18279)];
                this.abjb.Parameters[global::bv.axad(19073)].Value = this.abtv[k][global::bv.axad(19073)];
                this.abjb.Parameters[global::bv.axad(36219)].Value = modify;
                this.abjb.Parameters[global::bv.axad(16602)].Value = this.abtv[k][global::bv.axad(16602)];
                this.abjb.Parameters[global::bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                // Unlike the abja pass, abjb also receives each row's 36886 value.
                this.abjb.Parameters[global::bv.axad(36886)].Value = this.abtv[k][global::bv.axad(36886)];
                try
                {
                    if (this.saveOk)
                    {
                        this.abjb.ExecuteNonQuery();
                    }
                }
                catch (Exception exception3)
                {
                    this.RollbackTransaction(exception3.Message);
                }
            }
            // Unlike in SaveSerialQuantityRows, this pass does not depend on modify: every unchanged row is always
            // rewritten through abjb, and the abse state is passed along as a parameter.
            this.abtv.RowStateFilter = DataViewRowState.Unchanged;
            count = base.BindingContext[this.abtv].Count;
            if (count > 0)
            {
                this.abjb.Transaction = FrmMain.pTransaction;
            }
            for (int m = 0; m < count; m++)
            {
                this.abjb.Parameters[global::bv.axad(36834)].Value = FrmMain.psEmployee_id;
                this.abjb.Parameters[global::bv.axad(4542)].Value = this.abtv[m][global::bv.axad(4542)];
                this.abjb.Parameters[global::bv.axad(36322)].Value = this.abtv[m][global::bv.axad(36322)];
                this.abjb.Parameters[global::bv.axad(36280)].Value = this.abtv[m][global::bv.axad(36280)];
                this.abjb.Parameters[global::bv.axad(18279)].Value = this.abtv[m][global::bv.axad(18279)];
                this.abjb.Parameters[global::bv.axad(19073)].Value = this.abtv[m][global::bv.axad(19073)];
                this.abjb.Parameters[global::bv.axad(36219)].Value = modify;
                this.abjb.Parameters[global::bv.axad(16602)].Value = this.abtv[m][global::bv.axad(16602)];
                this.abjb.Parameters[global::bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                this.abjb.Parameters[global::bv.axad(36886)].Value = this.abtv[m][global::bv.axad(36886)];
                try
                {
                    if (this.saveOk)
                    {
                        this.abjb.ExecuteNonQuery();
                    }
                }
                catch (Exception exception4)
                {
                    this.RollbackTransaction(exception4.Message);
                }
            }
            // Setting CurrentRows again lets bound controls show every current row of abtv after
            // the save.
            this.abtv.RowStateFilter = DataViewRowState.CurrentRows;
        }
    }
}
