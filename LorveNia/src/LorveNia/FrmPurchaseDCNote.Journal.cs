/*
 * Turns the detail rows of a purchase note into totals, per-row net amounts and general-ledger
 * rows, then writes those rows and account balances to the database. CalculateTotal sums item
 * amounts, discounts and taxes into noteTotal and taxTotal. CalculateNet writes Amount, ContraAmt
 * and Item_Cost back into each detail row. CreateJournal groups those Amount values by account and
 * builds balanced rows in dvGLTran through AddAccountEntry and AddJournalEntry, so it needs both
 * calculations to have run first, and SaveJournal inserts the rows. exchangeRate, set by the
 * currency handlers through GetCurrencyRate, scales the totals, and database writes run under
 * FrmMain.pTransaction until SaveLog clears mbSaveOk and rolls back.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.Odbc;
using static LorveNia.LorveNiaEnum;

namespace LorveNia
{
    public partial class FrmPurchaseDCNote : MDIForm
    {
        /// <summary>
        /// Totals the detail rows into noteTotal and taxTotal, and stores converted header values
        /// in crb and cra. Each row's discount and tax are rounded on their own before summing, and
        /// the sums are then converted with exchangeRate and rounded again.
        /// </summary>
        private void CalculateTotal()
        {
            double lngGrandTotalAmount = 0;
            double lngTotalTax = 0;
            double lngTotalDisc = 0;
            double lngAmount;
            double lngTaxPercent;
            double lngDisc;
            double lngDiscount;
            double lngGrandTotalAmount2 = 0;
            double lngtax2 = 0;

            // These fields are reset first, so a rerun starts from zero rather than adding to the
            // previous result.
            noteTotal = 0;
            discountTotal = 0;
            taxTotal = 0;

            for (int i = 0; i < dvDetail.Count; i++)
            {
                lngAmount = 0;
                lngDiscount = 0;
                lngDisc = 0;
                lngTaxPercent = 0;

                // Each read has its own empty catch, so a null or non-double cell leaves that
                // value at 0 while the other reads still happen.
                try
                {
                    lngAmount = (double)dvDetail[i]["Item_Amount"];
                }
                catch
                {
                }
                try
                {
                    lngDiscount = (double)dvDetail[i]["Item_Discount"];
                }
                catch
                {
                }
                try
                {
                    lngTaxPercent = (double)dvDetail[i]["tax_percent"];
                }
                catch
                {
                }

                // A row whose amount is zero or unreadable adds nothing, not even its fixed
                // discount or its tax.
                if (lngAmount != 0)
                {
                    lngGrandTotalAmount = lngGrandTotalAmount + lngAmount;
                    //DISCOUNT
                    if (lngDiscount != 0)
                    {
                        // A percent discount takes priority over Item_DiscAmount. Example: amount
                        // 200 at 5% gives 10, rounded to FrmMain.piDecimal places with mode
                        // FrmMain.pMRound.
                        lngDisc = Convert.ToDouble(Math.Round(Convert.ToDecimal(lngAmount * lngDiscount / 100), FrmMain.piDecimal, FrmMain.pMRound));
                    }
                    else
                    {
                        try
                        {
                            lngDisc = (double)dvDetail[i]["Item_DiscAmount"];
                        }
                        catch
                        {
                        }
                    }
                    lngTotalDisc = lngTotalDisc + lngDisc;

                    //TAX
                    if (checkBox1.Checked)
                    {
                        // With checkBox1 checked, tax is added on top of the discounted amount.
                        // Example: amount 100 less a discount of 10, at 5%, gives 90 * 5 / 100 =
                        // 4.5.
                        lngTotalTax = lngTotalTax + Convert.ToDouble(Math.Round(Convert.ToDecimal((lngAmount - lngDisc) * lngTaxPercent / 100), FrmMain.piDecimal, FrmMain.pMRound));
                    }
                    else
                    {
                        // Otherwise the discounted amount already contains the tax, and only the
                        // included part is taken out. Example: 90 - 90 / 1.05 = 4.29 at two
                        // decimals.
                        lngTotalTax = lngTotalTax + Math.Round(lngAmount - lngDisc - ((lngAmount - lngDisc) / (1 + (lngTaxPercent / 100))), FrmMain.piDecimal, FrmMain.pMRound);
                    }
                }
            }

            //for the final amount after round off
            try
            {
                // Header values come from the row at the form's current binding position, and an
                // unreadable value stays 0.
                lngGrandTotalAmount2 = (double)dvHeader[this.BindingContext[dvHeader].Position]["total_amount"];
            }
            catch
            {
            }
            try
            {
                // If tax cannot be read, the exception also skips the next line, so
                // lngGrandTotalAmount2 keeps only total_amount.
                lngtax2 = (double)dvHeader[this.BindingContext[dvHeader].Position]["tax"];
                lngGrandTotalAmount2 = lngGrandTotalAmount2 + lngtax2;
            }
            catch
            {
            }

            // The header rate replaces the last row's rate and is used only when chkTaxOnTotal is
            // checked. An unreadable header rate gives zero tax there.
            lngTaxPercent = 0;
            try
            {
                lngTaxPercent = (double)dvHeader[this.BindingContext[dvHeader].Position]["tax_percent"];
            }
            catch
            {
            }
            // crb holds the header tax and cra holds header total plus header tax, each multiplied
            // by exchangeRate.
            crb = Convert.ToDouble(Math.Round(Convert.ToDecimal(lngtax2 * exchangeRate), FrmMain.piDecimal, FrmMain.pMRound));
            // Example: items 300, discounts 20 and rate 1.5 give (300 - 20) * 1.5 = 420.
            lngGrandTotalAmount = Convert.ToDouble(Math.Round(Convert.ToDecimal((lngGrandTotalAmount - lngTotalDisc) * exchangeRate), FrmMain.piDecimal, FrmMain.pMRound));
            cra = Convert.ToDouble(Math.Round(Convert.ToDecimal(lngGrandTotalAmount2 * exchangeRate), FrmMain.piDecimal, FrmMain.pMRound));

            // When chkTaxOnTotal is checked, tax comes from the header rate applied to the item total, not
            // from the per-item taxes.
            if (chkTaxOnTotal.Checked)
            {
                if (checkBox1.Checked)
                {
                    // lngGrandTotalAmount was already multiplied by exchangeRate above, so the rate is
                    // not applied again here.
                    taxTotal = Convert.ToDouble(Math.Round(Convert.ToDecimal(lngGrandTotalAmount * lngTaxPercent / 100), FrmMain.piDecimal, FrmMain.pMRound));
                }
                else
                {
                    // Inclusive case. Example: with a 10% header rate, 420 contains 420 - 420 /
                    // 1.1 = 38.18 of tax at two decimals.
                    taxTotal = Convert.ToDouble(Math.Round(Convert.ToDecimal(lngGrandTotalAmount - (lngGrandTotalAmount / (1 + (lngTaxPercent / 100)))), FrmMain.piDecimal, FrmMain.pMRound));
                }
            }
            else
            {
                // The per-row taxes were summed in note currency, so they are converted only once,
                // here.
                taxTotal = Convert.ToDouble(Math.Round(Convert.ToDecimal(lngTotalTax * exchangeRate), FrmMain.piDecimal, FrmMain.pMRound));
            }

            if (checkBox1.Checked)
            {
                // Exclusive tax is added on top of the item total. lngGrandTotalAmount2 is added
                // in both branches exactly as it was read from the header.
                noteTotal = Convert.ToDouble(Math.Round(Convert.ToDecimal(lngGrandTotalAmount + taxTotal + lngGrandTotalAmount2), FrmMain.piDecimal, FrmMain.pMRound));
            }
            else
            {
                // Inclusive tax already sits inside lngGrandTotalAmount, so taxTotal is not added
                // again. Example: 420 stays 420 when the header holds no total or tax.
                noteTotal = Convert.ToDouble(Math.Round(Convert.ToDecimal(lngGrandTotalAmount + lngGrandTotalAmount2), FrmMain.piDecimal, FrmMain.pMRound));
            }
        }
        /// <summary>
        /// Rewrites Amount, ContraAmt and Item_Cost in each detail row from its amount, discount,
        /// tax, quantity and exchangeRate. CreateJournal later reads Amount and ContraAmt, and rows
        /// with a zero amount are left untouched.
        /// </summary>
        private void CalculateNet()
        {
            double lngContraAmt;
            double lngContra;
            double lngDiscount;
            double lngTaxPercent = 0;
            double lngDisc;
            double lngTax_Amount = 0;
            double lngAmount;
            double lngTemp = 0;
            double lngTotal;
            double lngCost;
            double lngQty;

            for (int i = 0; i < dvDetail.Count; i++)
            {
                lngAmount = 0;
                lngDiscount = 0;
                lngDisc = 0;
                try
                {
                    lngAmount = (double)dvDetail[i]["Item_Amount"];
                }
                catch
                {
                }
                try
                {
                    lngDiscount = (double)dvDetail[i]["Item_Discount"];
                }
                catch
                {
                }
                try
                {
                    // A row whose tax_percent cannot be read uses a zero rate.
                    lngTaxPercent = (double)dvDetail[i]["tax_percent"];
                }
                catch
                {
                    lngTaxPercent = 0;
                }

                if (lngAmount != 0)
                {
                    //DISCOUNT FOR Item_DiscAmount
                    if (lngDiscount != 0)
                    {
                        // Same discount rule as CalculateTotal: a percent discount first,
                        // otherwise the fixed Item_DiscAmount.
                        lngDisc = Convert.ToDouble(Math.Round(Convert.ToDecimal(lngAmount * lngDiscount / 100), FrmMain.piDecimal, FrmMain.pMRound));
                    }
                    else
                    {
                        try
                        {
                            lngDisc = (double)dvDetail[i]["Item_DiscAmount"];
                        }
                        catch
                        {
                        }
                    }
                    //TAX
                    if (checkBox1.Checked)
                    {
                        lngTax_Amount = Convert.ToDouble(Math.Round(Convert.ToDecimal((lngAmount - lngDisc) * lngTaxPercent / 100), FrmMain.piDecimal, FrmMain.pMRound));
                    }
                    else
                    {
                        lngTax_Amount = Math.Round(lngAmount - lngDisc - ((lngAmount - lngDisc) / (1 + (lngTaxPercent / 100))), FrmMain.piDecimal, FrmMain.pMRound);
                    }

                    //For the accumulative error in Item_Amount
                    lngTemp = Math.Round(((lngAmount - lngDisc) * exchangeRate), FrmMain.piDecimal, FrmMain.pMRound);
                    // Only under tax-inclusive pricing is the tax, converted by exchangeRate,
                    // taken out, so Amount is net of tax. Example: amount 100, no discount, 5% and
                    // rate 1 give tax 4.76 and lngTemp 95.24. Under exclusive pricing lngTemp
                    // stays the converted discounted amount.
                    if (!checkBox1.Checked)
                    {
                        lngTax_Amount = Convert.ToDouble(Math.Round(Convert.ToDecimal(lngTax_Amount * exchangeRate), FrmMain.piDecimal, FrmMain.pMRound));
                        lngTemp = lngTemp - lngTax_Amount;
                    }

                    try
                    {
                        // A missing quantity becomes 0, and no per-unit cost is then added.
                        lngQty = (double)dvDetail[i]["qty"];
                    }
                    catch
                    {
                        lngQty = 0;
                    }

                    // These two reads have no catch, so a null or non-double cell in either column
                    // throws out of the method.
                    lngTotal = (double)dvDetail[i]["Item_Cost"];
                    lngContra = (double)dvDetail[i][bv.axad(50447)];
                    // The per-unit cost rounds to FrmMain.piDecimalC with Math.Round's default
                    // mode, not pMRound. Example: 95.24 over qty 4 gives 23.81.
                    lngCost = lngQty != 0 ? Math.Round(lngTemp / lngQty, FrmMain.piDecimalC) : 0;

                    // The per-unit cost is added to the value already held in Item_Cost rather
                    // than replacing it.
                    dvDetail[i]["Item_Cost"] = lngCost + lngTotal;
                    // Example: lngContra 2 with cost 23.81 gives ContraAmt 47.62 and Amount 95.24
                    // - 47.62 = 47.62. A zero or negative lngContra gives no contra amount.
                    if (lngContra > 0)
                    {
                        lngContraAmt = Math.Round((lngContra * lngCost), FrmMain.piDecimal, FrmMain.pMRound);
                    }
                    else
                    {
                        lngContraAmt = 0;
                    }

                    dvDetail[i]["ContraAmt"] = lngContraAmt;
                    dvDetail[i]["Amount"] = lngTemp - lngContraAmt;

                    // EndEdit commits this row's changes to the view before the next row is
                    // processed.
                    dvDetail[i].EndEdit();
                }
            }
        }

        /// <summary>
        /// Marks the record edited only outside new or edit mode and only after OnFocus has set
        /// cqk, so changes made before the form gets focus do not mark it.
        /// </summary>
        private void OnChange(object s, System.EventArgs e)
        {
            if (!mbNewRecord && !mbEditRecord && cqk)
            {
                MarkEdited();
                recordEdited = true;
            }
        }

        /// <summary>
        /// Rebuilds dvGLTran from the detail rows and the totals. The sum of one column of amounts
        /// always equals the other: the payable line carries noteTotal, and the account, contra and
        /// tax lines add up to the same figure.
        /// </summary>
        private void CreateJournal()
        {
            // Old journal rows are removed and AcceptChanges is called, so the rebuilt set carries
            // no leftover row changes.
            if (dvGLTran.Count > 0)
            {
                try
                {
                    dvGLTran.Table.Clear();
                }
                catch
                {
                }
                dvGLTran.Table.AcceptChanges();
            }

            double lngTotal = 0;
            double lngContraTotal = 0;
            DateTime ldDate = cve.Value.Date;
            bool lFound;
            // Distinct item accounts are grouped; these arrays grow when more than ten are found.
            double[] lngAccAmount = new double[10];
            string[] lstrAccount = new string[10];
            int lnAccCount = -1;

            for (int i = 0; i < dvDetail.Count; i++)
            {
                lFound = false;
                // The search covers the whole array. Unused slots are null and never equal the
                // trimmed account text, so a row only matches an account that is already recorded,
                // and an unreadable Amount leaves that group's sum unchanged.
                for (int j = 0; j < lstrAccount.Length; j++)
                {
                    if (lstrAccount[j] == dvDetail[i][bv.axad(19815)].ToString().Trim())
                    {
                        lFound = true;
                        try
                        {
                            lngAccAmount[j] += (double)dvDetail[i]["Amount"];
                        }
                        catch
                        {
                        }
                        break;
                    }
                }
                if (!lFound)
                {
                    lnAccCount++;
                    if (lnAccCount >= lstrAccount.Length)
                    {
                        Array.Resize(ref lstrAccount, lstrAccount.Length * 2);
                        Array.Resize(ref lngAccAmount, lngAccAmount.Length * 2);
                    }
                    lstrAccount[lnAccCount] = dvDetail[i][bv.axad(19815)].ToString().Trim();
                    try
                    {
                        lngAccAmount[lnAccCount] = (double)dvDetail[i]["Amount"];
                    }
                    catch
                    {
                    }
                }
                // Contra amounts are summed across all rows, whatever their account.
                lngContraTotal += (double)dvDetail[i]["ContraAmt"];
            }

            // lnAccCount is the last used index, so this loop is inclusive. With no detail rows it
            // is -1 and lngTotal stays 0, which sends control to the else branch, so
            // lngAccAmount[0] is never touched.
            for (int i = 0; i <= lnAccCount; i++)
            {
                lngTotal += lngAccAmount[i];
            }
            if (lngTotal != 0)
            {
                // Absorbs the gap between the header total and the summed item amounts into the
                // first account so the journal balances. Example: noteTotal 110, taxTotal 10, items 99,
                // contra 0 gives 1 added to the first account's 99, making debits and credits
                // equal.
                lngAccAmount[0] = lngAccAmount[0] + noteTotal - taxTotal - lngTotal - lngContraTotal;
            }
            else
            {
                // With no item amounts to spread, the whole net of tax (noteTotal - taxTotal) is posted as
                // contra, so the journal still balances against the payable.
                lngContraTotal = noteTotal - taxTotal;
            }

            string lstrPayable = "";
            string lstrDesc = cux.Text;

            // A positive total puts the item accounts, contra and tax in the credit argument and
            // noteTotal in the payable's debit argument. Example: accounts 100 and tax 10 against
            // a payable of 110.
            if (noteTotal > 0)
            {
                // With FrmMain.pbPerpetual set, each grouped account gets its own line. Otherwise
                // a single line of noteTotal - taxTotal goes to crf with the name cri.
                if (FrmMain.pbPerpetual)
                {
                    for (int i = 0; i <= lnAccCount; i++)
                    {
                        AddAccountEntry(ldDate, lstrAccount[i], pszAccountBankCharge, pszAccountBankDesc, lstrDesc, 0, lngAccAmount[i]);
                    }
                    if (lngContraTotal != 0)
                    {
                        AddJournalEntry(ldDate, crn, cro, lstrDesc, 0, lngContraTotal);
                    }
                }
                else
                {
                    AddJournalEntry(ldDate, crf, cri, lstrDesc, 0, noteTotal - taxTotal);
                }
                if (taxTotal != 0)
                {
                    AddJournalEntry(ldDate, crg, crj, lstrDesc, 0, taxTotal);
                }
                try
                {
                    // The payable account comes from the first header row. If it cannot be read it
                    // stays empty, and AddAccountEntry falls back to pszAccountEDI.
                    lstrPayable = (string)dvHeader[0][bv.axad(97968)];
                }
                catch
                {
                }
                AddAccountEntry(ldDate, lstrPayable, pszAccountEDI, pszAccountEDIDesc, lstrDesc, noteTotal, 0);
                return;
            }

            // A zero or negative total mirrors the branch above with the columns swapped and the
            // signs flipped, so the posted values stay positive. Example: noteTotal -110 and
            // taxTotal -10 give a payable credit of 110 and a tax debit of 10.
            try
            {
                lstrPayable = (string)dvHeader[0][bv.axad(97968)];
            }
            catch
            {
            }
            AddAccountEntry(ldDate, lstrPayable, pszAccountEDI, pszAccountEDIDesc, lstrDesc, 0, noteTotal * -1);
            if (taxTotal != 0)
            {
                AddJournalEntry(ldDate, crg, crj, lstrDesc, taxTotal * -1, 0);
            }

            if (FrmMain.pbPerpetual)
            {
                for (int i = 0; i <= lnAccCount; i++)
                {
                    AddAccountEntry(ldDate, lstrAccount[i], pszAccountBankCharge, pszAccountBankDesc, lstrDesc, lngAccAmount[i] * -1, 0);
                }
                if (lngContraTotal != 0)
                {
                    AddJournalEntry(ldDate, crn, cro, lstrDesc, lngContraTotal * -1, 0);
                }
                return;
            }
            // Non-perpetual case: one line of -(noteTotal - taxTotal) in the debit argument
            // balances the payable and tax lines above.
            AddJournalEntry(ldDate, crf, cri, lstrDesc, (noteTotal - taxTotal) * -1, 0);
        }

        /// <summary>
        /// Posts to lstrAccount under the name from FrmMain.GetAccountName, or to the given default
        /// account and name when lstrAccount is null or empty.
        /// </summary>
        private void AddAccountEntry(DateTime ldDate, string lstrAccount, string lstrDefaultAccount, string lstrDefaultName, string lstrDesc, double lngDebit, double lngCredit)
        {
            if (string.IsNullOrEmpty(lstrAccount))
            {
                AddJournalEntry(ldDate, lstrDefaultAccount, lstrDefaultName, lstrDesc, lngDebit, lngCredit);
            }
            else
            {
                AddJournalEntry(ldDate, lstrAccount, FrmMain.GetAccountName(lstrAccount), lstrDesc, lngDebit, lngCredit);
            }
        }

        /// <summary>
        /// Appends a row through the binding manager, which makes that row current so cpz can fill
        /// it, and leaves cpz pointing at the newest row. The last two values come from
        /// dvHeader[0], the first header row, not from the current binding position.
        /// </summary>
        private void AddJournalEntry(DateTime ldDate, string lstrAccount, object lstrAccountName, string lstrDesc, double lngDebit, double lngCredit)
        {
            this.BindingContext[dvGLTran].AddNew();
            cpz = (DataRowView)this.BindingContext[dvGLTran].Current;
            cpz[bv.axad(61266)] = bv.axad(96524);
            cpz[bv.axad(49763)] = ldDate;
            cpz[bv.axad(61259)] = lstrAccount;
            cpz[bv.axad(61249)] = lstrAccountName;
            cpz[bv.axad(61311)] = lstrDesc;
            cpz[bv.axad(61281)] = lngDebit;
            cpz[bv.axad(61289)] = lngCredit;
            cpz[bv.axad(42904)] = crp;
            cpz[bv.axad(20400)] = dvHeader[0][bv.axad(20400)];
            cpz[bv.axad(18393)] = dvHeader[0][bv.axad(18393)];
            cpz.EndEdit();
        }

        /// <summary>
        /// Inserts every dvGLTran row with cmdInsertJournal. The column list matches the columns
        /// set in AddJournalEntry, and each value is copied to the parameter of the same name.
        /// </summary>
        private void SaveJournal()
        {
            string[] lstrColumns = new string[]
            {
                bv.axad(61266), bv.axad(49763), bv.axad(61259), bv.axad(61249), bv.axad(61311),
                bv.axad(61281), bv.axad(61289), bv.axad(42904), bv.axad(20400), bv.axad(18393)
            };

            // Parameters are refilled per row and the same command is reused; after the first
            // failure mbSaveOk is false, so later rows are skipped.
            for (int i = 0; i < dvGLTran.Count; i++)
            {
                // The employee id and timestamp come from FrmMain rather than the row, and are set
                // again for each row.
                cmdInsertJournal.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                foreach (string lstrColumn in lstrColumns)
                {
                    cmdInsertJournal.Parameters[lstrColumn].Value = dvGLTran[i].Row[lstrColumn];
                }
                cmdInsertJournal.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                try
                {
                    if (mbSaveOk)
                    {
                        // Errors go to SaveLog, which shows the message and rolls back
                        // FrmMain.pTransaction.
                        cmdInsertJournal.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    SaveLog(ex.Message);
                }
            }
        }

        /// <summary>
        /// Adds lngAmount to one account's period column and to two other balance columns: it reads
        /// the current values first and writes them back by record id. If no row is read, nothing
        /// is written.
        /// </summary>
        private void UpdateAccountBalance(double lngAmount, string lstrAccount_id)
        {
            double lngAmount1 = 0;
            double lngAmount2 = 0;
            double lngPeriodAmount = 0;
            int lnRecord_id = 0;
            bool lNotFound = true;
            // The period column name is built from miPeriodCheck, so the balance read and update both target
            // one period.
            string lstrPeriod = bv.axad(93775) + miPeriodCheck.ToString();
            // A null id becomes empty, and single quotes are doubled before the id is joined into
            // the command text.
            string lstrAccount = lstrAccount_id == null ? "" : lstrAccount_id.Replace("'", "''");

            cmdReadAccountBalance.CommandText = bv.axad(93096) + lstrPeriod + bv.axad(92744) + lstrAccount + bv.axad(5791);
            cmdReadAccountBalance.Transaction = FrmMain.pTransaction;
            // Only the first row read is used. A value that fails to parse stays 0, so the update
            // writes lngAmount alone into that column.
            odbcReader = cmdReadAccountBalance.ExecuteReader();
            if (odbcReader.Read())
            {
                try
                {
                    lngAmount1 = double.Parse(odbcReader[bv.axad(93760)].ToString());
                }
                catch
                {
                }
                try
                {
                    lngAmount2 = double.Parse(odbcReader[bv.axad(51048)].ToString());
                }
                catch
                {
                }
                try
                {
                    lngPeriodAmount = double.Parse(odbcReader[lstrPeriod].ToString());
                }
                catch
                {
                }
                try
                {
                    lnRecord_id = int.Parse(odbcReader[bv.axad(36886)].ToString());
                }
                catch
                {
                }
                lNotFound = false;
            }
            // The reader is closed before the update command runs on the same transaction.
            odbcReader.Close();

            if (lNotFound)
            {
                return;
            }

            cmdUpdateAccountBalance.Transaction = FrmMain.pTransaction;
            cmdUpdateAccountBalance.CommandText = bv.axad(92782) + lstrPeriod + bv.axad(92674);
            cmdUpdateAccountBalance.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
            // Example: lngAmount 50 and a stored period value of 200 write 250. A negative
            // lngAmount lowers each balance.
            cmdUpdateAccountBalance.Parameters[bv.axad(93775)].Value = lngAmount + lngPeriodAmount;
            cmdUpdateAccountBalance.Parameters[bv.axad(93760)].Value = lngAmount + lngAmount1;
            cmdUpdateAccountBalance.Parameters[bv.axad(51048)].Value = lngAmount + lngAmount2;
            cmdUpdateAccountBalance.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
            cmdUpdateAccountBalance.Parameters[bv.axad(36886)].Value = lnRecord_id;
            try
            {
                if (mbSaveOk)
                {
                    cmdUpdateAccountBalance.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                SaveLog(ex.Message);
            }
        }

        /// <summary>
        /// Marks an edit under the same rule as OnChange. Once cqk is set, it resets or looks up
        /// exchangeRate for the agent_id of csy's current row, and an unreadable agent_id counts as
        /// empty.
        /// </summary>
        private void ComboCurrencyOnSelectedIndexChanged(object s, System.EventArgs e)
        {
            if (!mbNewRecord && !mbEditRecord && cqk)
            {
                MarkEdited();
                recordEdited = true;
            }
            if (cqk)
            {
                string lstrAgent = "";
                try
                {
                    lstrAgent = csy[this.BindingContext[csy].Position]["agent_id"].ToString().Trim();
                }
                catch
                {
                }

                // An empty agent_id forces base currency at rate 1; otherwise the rate is looked
                // up for the agent.
                if (string.IsNullOrEmpty(lstrAgent))
                {
                    exchangeRate = 1;
                    cut.SelectedIndex = 0;
                }
                else
                {
                    GetCurrencyRate(lstrAgent);
                }
            }
        }

        /// <summary>
        /// Loads the buying rate for lstrAgent on FrmMain.pdDate into exchangeRate and shows it in
        /// cuu.
        /// </summary>
        private void GetCurrencyRate(string lstrAgent)
        {
            // Formatting the date to a short date string and parsing it back drops the time of day
            // before the lookup.
            exchangeRate = FrmMain.GetBuyingRate(lstrAgent, DateTime.Parse(FrmMain.pdDate.ToShortDateString()));
            if (exchangeRate == 0) //no exchange rate found, so use base currency
            {
                exchangeRate = 1;
                // The warning appears only when an agent was given, and exchangeRate falls back to
                // 1 in both cases.
                if (!string.IsNullOrEmpty(lstrAgent))
                {
                    cqa.SendMessageBox(ErrorMessage.No_Exchange_Rate);
                }
            }

            cuu.Text = exchangeRate.ToString();
            cuu.Refresh();
        }

        /// <summary>
        /// Gated by cqm rather than cqk. The selected value of cut is passed to GetCurrencyRate as
        /// its lstrAgent argument.
        /// </summary>
        private void ExRateComboCurrencyOnSelectedIndexChanged(object s, System.EventArgs e)
        {
            if (!mbNewRecord && !mbEditRecord && cqm)
            {
                MarkEdited();
                recordEdited = true;
            }
            if (cqm)
            {
                string lstrExRate = cut.SelectedValue.ToString();
                if (!string.IsNullOrEmpty(lstrExRate))
                {
                    GetCurrencyRate(lstrExRate);
                }
            }
        }

        /// <summary>
        /// cqk gates OnChange and ComboCurrencyOnSelectedIndexChanged. It is set on focus and never
        /// cleared here.
        /// </summary>
        private void OnFocus(object s, System.EventArgs e)
        {
            cqk = true;
        }

        /// <summary>
        /// Sets cql on any mouse press.
        /// </summary>
        private void OnMouseDown(object s, System.Windows.Forms.MouseEventArgs e)
        {
            cql = true;
        }
        /// <summary>
        /// Sets cql on any key press.
        /// </summary>
        private void OnKeyDown(object s, System.Windows.Forms.KeyEventArgs e)
        {
            cql = true;
        }

        /// <summary>
        /// Normalises six amount text boxes. Text that double.Parse rejects under the current
        /// culture becomes 0, and each value is rewritten with the format from bv.axad(18363).
        /// </summary>
        private void GetAmounts()
        {
            double lngTemp = 0;
            try
            {
                lngTemp = double.Parse(ctf.Text);
            }
            catch
            {
                lngTemp = 0;
            }
            ctf.Text = lngTemp.ToString(bv.axad(18363));

            try
            {
                lngTemp = double.Parse(cti.Text);
            }
            catch
            {
                lngTemp = 0;
            }
            cti.Text = lngTemp.ToString(bv.axad(18363));

            try
            {
                lngTemp = double.Parse(ctk.Text);
            }
            catch
            {
                lngTemp = 0;
            }
            ctk.Text = lngTemp.ToString(bv.axad(18363));

            try
            {
                lngTemp = double.Parse(ctl.Text);
            }
            catch
            {
                lngTemp = 0;
            }
            ctl.Text = lngTemp.ToString(bv.axad(18363));

            try
            {
                lngTemp = double.Parse(ctv.Text);
            }
            catch
            {
                lngTemp = 0;
            }
            ctv.Text = lngTemp.ToString(bv.axad(18363));

            try
            {
                lngTemp = double.Parse(ctw.Text);
            }
            catch
            {
                lngTemp = 0;
            }
            ctw.Text = lngTemp.ToString(bv.axad(18363));
        }
        private void SaveLog(string e)
        {
            // Clearing mbSaveOk stops every later write in this save, and the rollback undoes the
            // earlier ones.
            mbSaveOk = false;
            try
            {
                // Any rollback exception is ignored, so the message still appears.
                FrmMain.pTransaction.Rollback();
            }
            catch
            {
            }
            MessageBox.Show(e, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
        }
        /// <summary>
        /// Loads the note details for csu's text. Empty text does nothing.
        /// </summary>
        private void ctlButtonOK_Click(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(csu.Text))
            {
                LoadNoteDetails(csu.Text);
            }
        }
    }
}
