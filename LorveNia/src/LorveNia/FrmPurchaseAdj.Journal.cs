/*
 * Builds a purchase adjustment's journal as rows of dvPrinterLayout, writes those rows with anio,
 * and adds each code's detail amounts to its account-period balances with anin and anip; it also
 * holds the form's grid-edit and window handlers. CreateJournal sets ankj and calls
 * AddDebitEntries, which empties dvPrinterLayout, then AddCreditEntries, which only appends, and
 * both add rows only through AddJournalRow. PostJournalEntries and UpdateAccountBalances run their
 * writes only while saveSucceeded is true. Any failure goes through AbortChanges, which rolls back
 * FrmMain.pTransaction and clears that flag so later writes are skipped. The grid edit handlers
 * treat anjg as a one-shot flag: CellValueChanging sets it, and each line update clears it.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;

using static LorveNia.LorveNiaEnum;

namespace LorveNia
{

	public partial class FrmPurchaseAdj : MDIForm
    {
        // Adds one line to the journal view
        private void AddJournalRow(DateTime datPosted, object oAccountCode, object oAccountName, string sReference, double dCredit, double dDebit)
        {
            // AddNew goes through the form's CurrencyManager for dvPrinterLayout, so Current is
            // the new DataRowView; the row reaches the table only at EndEdit below.
            this.BindingContext[dvPrinterLayout].AddNew();
            anjb = (DataRowView)this.BindingContext[dvPrinterLayout].Current;
            // Every journal line gets the same fixed value in this first column, whichever side it
            // posts to.
            anjb[StringTable.Get(61266)] = StringTable.Get(96524);
            anjb[StringTable.Get(49763)] = datPosted;
            anjb[StringTable.Get(61259)] = oAccountCode;
            anjb[StringTable.Get(61249)] = oAccountName;
            anjb[StringTable.Get(61311)] = sReference;
            // Credit is filled before debit here, matching the parameter order, so callers pass 0
            // for the side they don't use.
            anjb[StringTable.Get(61281)] = dCredit;
            anjb[StringTable.Get(61289)] = dDebit;
            // ankj is set from TextAdjNbr in CreateJournal, so AddJournalRow called outside that
            // method stamps whatever value it last held.
            anjb[StringTable.Get(42904)] = ankj;
            // dvPurchase must hold at least one row. Its first row's two values are copied onto every
            // journal line.
            anjb[StringTable.Get(20400)] = dvPurchase[0][StringTable.Get(20400)];
            anjb[StringTable.Get(18393)] = dvPurchase[0][StringTable.Get(18393)];
            anjb.EndEdit();
        }

        // Builds the debit entries of the journal from the item lines, grouped by account code
        private void AddDebitEntries()
        {
            // Existing journal rows are dropped so that a rebuild starts from an empty view;
            // errors from Clear are ignored, and AcceptChanges then leaves no pending row changes.
            if (dvPrinterLayout.Count > 0)
            {
                try
                {
                    dvPrinterLayout.Table.Clear();
                }
                catch
                {
                }
                dvPrinterLayout.Table.AcceptChanges();
            }

            double dDebit = 0;
            double dTax = 0;
            DateTime datPosted = DateP.Value.Date;
            bool bFound;
            // Room for ten distinct account codes at first; the arrays grow when more are found.
            // Empty slots hold null, and a trimmed code is never null, so they never match. An
            // empty code gets its own slot.
            double[] dDebitSort = new double[10];
            string[] sDebitSort = new string[10];
            int iDebitSort = -1;
            int iRow;
            int jRow;

            for (iRow = 0; iRow < dvPurchaseEx.Count; iRow++)
            {
                // ToString on a DBNull value gives an empty string, so rows with no code are
                // grouped with rows whose code is blank or spaces.
                string sAccountCode = dvPurchaseEx[iRow][StringTable.Get(19815)].ToString().Trim();
                bFound = false;
                for (jRow = 0; jRow < sDebitSort.Length; jRow++)
                {
                    if (sDebitSort[jRow] == sAccountCode)
                    {
                        bFound = true;
                        try
                        {
                            // If the amount is not a double, the cast fails and this row adds
                            // nothing to its code's total.
                            dDebitSort[jRow] += (double)dvPurchaseEx[iRow][StringTable.Get(85916)];
                        }
                        catch
                        {
                        }
                        break;
                    }
                }
                if (!bFound)
                {
                    iDebitSort++;
                    // When the index reaches the capacity, both arrays are doubled together so
                    // they stay aligned; e.g. the eleventh distinct code makes the index 10, which
                    // equals the length 10, and both grow to 20.
                    if (iDebitSort == sDebitSort.Length)
                    {
                        Array.Resize(ref sDebitSort, sDebitSort.Length * 2);
                        Array.Resize(ref dDebitSort, dDebitSort.Length * 2);
                    }
                    sDebitSort[iDebitSort] = sAccountCode;
                    try
                    {
                        // A failed cast leaves the new slot at its default 0, because slots past
                        // the last used index are never written before.
                        dDebitSort[iDebitSort] = (double)dvPurchaseEx[iRow][StringTable.Get(85916)];
                    }
                    catch
                    {
                    }
                }
                // Tax is summed over all rows, whatever their account code, and is kept apart from
                // the grouped amounts.
                dTax += (double)dvPurchaseEx[iRow][StringTable.Get(18322)];
            }

            // Only slots 0 through iDebitSort are filled; anything past them stays null and 0.
            for (iRow = 0; iRow <= iDebitSort; iRow++)
            {
                dDebit += dDebitSort[iRow];
            }

            string sReference = TextRef1.Text;

            // Perpetual mode writes one debit per account code plus a tax line only when tax is
            // positive. It returns early so the single-line path below doesn't run.
            if (FrmMain.pbPerpetual)
            {
                // one debit line per account code
                for (iRow = 0; iRow <= iDebitSort; iRow++)
                {
                    // A blank code has no account of its own, so its total is posted to ankf and
                    // ankg instead.
                    if (string.IsNullOrEmpty(sDebitSort[iRow]))
                        AddJournalRow(datPosted, ankf, ankg, sReference, 0, dDebitSort[iRow]);
                    else
                        AddJournalRow(datPosted, sDebitSort[iRow], FrmMain.GetAccountName(sDebitSort[iRow]), sReference, 0, dDebitSort[iRow]);
                }
                if (dTax > 0)
                {
                    AddJournalRow(datPosted, ankh, anki, sReference, 0, dTax);
                }
                return;
            }

            // a single debit line for the whole amount
            AddJournalRow(datPosted, anjx, anka, sReference, 0, dDebit + dTax);
        }

        // Builds the credit entries of the journal from the detail lines
        private void AddCreditEntries()
        {
            // AddCreditEntries appends to the rows AddDebitEntries left and does not clear
            // dvPrinterLayout, so it must run after it.
            double dFiltered = 0;
            double dTotal = 0;
            double dLine = 0;
            double dTax = 0;
            DateTime datPosted = DateP.Value.Date;
            int iRow;

            for (iRow = 0; iRow < dvPurchaseDetail.Count; iRow++)
            {
                dLine = 0;
                try
                {
                    dLine = (double)dvPurchaseDetail[iRow][StringTable.Get(17172)];
                }
                catch
                {
                }
                dTotal += dLine;
            }

            // The second pass sums only rows matching this filter; the remainder, dTotal minus
            // dFiltered, is posted separately, e.g. total 500 and filtered 120 give lines of 380
            // and 120.
            dvPurchaseDetail.RowFilter = StringTable.Get(880075);
            for (iRow = 0; iRow < dvPurchaseDetail.Count; iRow++)
            {
                dLine = 0;
                try
                {
                    dLine = (double)dvPurchaseDetail[iRow][StringTable.Get(17172)];
                }
                catch
                {
                }
                dFiltered += dLine;
            }
            // The filter must be cleared here, or the grouping loop below would see only the
            // filtered rows.
            dvPurchaseDetail.RowFilter = "";

            string sReference = TextRef1.Text;

            if (dTotal - dFiltered > 0)
            {
                // Both totals here are passed as the debit argument of AddJournalRow, and a line
                // is written only when its amount is positive.
                AddJournalRow(datPosted, anjy, ankb, sReference, 0, dTotal - dFiltered);
            }
            if (dFiltered > 0)
            {
                AddJournalRow(datPosted, ankc, ankd, sReference, 0, dFiltered);
            }

            int iFound = 0;
            bool bFound;
            double[] dCreditSort = new double[10];
            string[] sCreditSort = new string[10];
            int iCreditSort = -1;
            int jRow;

            for (iRow = 0; iRow < dvPurchaseDetail.Count; iRow++)
            {
                string sCode = dvPurchaseDetail[iRow][StringTable.Get(113606)].ToString().Trim();

                dTax = 0;
                // Which column supplies the tax depends on whether this column's text equals the
                // fixed string; a failed cast leaves the tax at 0.
                if (dvPurchaseDetail[iRow][StringTable.Get(113662)].ToString() == StringTable.Get(877128))
                {
                    try
                    {
                        dTax = (double)dvPurchaseDetail[iRow][StringTable.Get(93467)];
                    }
                    catch
                    {
                    }
                }
                else
                {
                    try
                    {
                        dTax = (double)dvPurchaseDetail[iRow][StringTable.Get(18336)];
                    }
                    catch
                    {
                    }
                }
                dLine = 0;
                try
                {
                    dLine = (double)dvPurchaseDetail[iRow][StringTable.Get(17172)];
                }
                catch
                {
                }
                // The sum is rounded through decimal to FrmMain.piDecimal places with
                // FrmMain.pMRound, e.g. 12.3456 at two places gives 12.35, before it is added to
                // its code's total.
                double dAmount = Convert.ToDouble(Math.Round(Convert.ToDecimal(dTax + dLine), FrmMain.piDecimal, FrmMain.pMRound));

                bFound = false;
                for (jRow = 0; jRow < sCreditSort.Length; jRow++)
                {
                    if (sCreditSort[jRow] == sCode)
                    {
                        bFound = true;
                        dCreditSort[jRow] += dAmount;
                        break;
                    }
                }
                if (!bFound)
                {
                    iCreditSort++;
                    if (iCreditSort == sCreditSort.Length)
                    {
                        Array.Resize(ref sCreditSort, sCreditSort.Length * 2);
                        Array.Resize(ref dCreditSort, dCreditSort.Length * 2);
                    }
                    sCreditSort[iCreditSort] = sCode;
                    dCreditSort[iCreditSort] = dAmount;
                }
            }

            for (iRow = 0; iRow <= iCreditSort; iRow++)
            {
                // DataView.Find looks up anqt by its sort key, so anqt must have its Sort set; a
                // code with no match is credited to anjz and anke.
                iFound = anqt.Find(sCreditSort[iRow]);
                if (iFound != -1)
                {
                    object oAccountCode = anqt[iFound][StringTable.Get(19628)];
                    AddJournalRow(datPosted, oAccountCode, FrmMain.GetAccountName(oAccountCode.ToString()), sReference, dCreditSort[iRow], 0);
                }
                else
                {
                    AddJournalRow(datPosted, anjz, anke, sReference, dCreditSort[iRow], 0);
                }
            }
        }

        // Writes every journal line to the database
        private void PostJournalEntries()
        {
            // These ten keys are the columns AddJournalRow fills; each key names both the
            // dvPrinterLayout column and the anio parameter it feeds, so anio must already hold a
            // parameter with each name.
            int[] iFields = { 61266, 49763, 61259, 61249, 61311, 61281, 61289, 42904, 20400, 18393 };

            for (int iRow = 0; iRow < dvPrinterLayout.Count; iRow++)
            {
                anio.Parameters[StringTable.Get(36834)].Value = FrmMain.psEmployee_id;
                foreach (int iField in iFields)
                {
                    anio.Parameters[StringTable.Get(iField)].Value = dvPrinterLayout[iRow].Row[StringTable.Get(iField)];
                }
                anio.Parameters[StringTable.Get(36750)].Value = FrmMain.pdTimeStamp;
                try
                {
                    // After a failure, AbortChanges has cleared saveSucceeded, so the remaining
                    // rows still get their parameters set but are never executed.
                    if (saveSucceeded)
                    {
                        anio.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    AbortChanges(ex.Message);
                }
            }
        }

        // Adds the line amounts to the balances of the accounting period
        private void UpdateAccountBalances()
        {
            // Detail amounts are grouped by trimmed code in growing parallel arrays, the same way
            // as the debit and credit totals.
            double[] dAmountSort = new double[10];
            string[] sCodeSort = new string[10];
            int iCodeSort = -1;
            bool bFound;
            int iRow;
            int jRow;

            for (iRow = 0; iRow < dvPurchaseDetail.Count; iRow++)
            {
                string sCode = dvPurchaseDetail[iRow][StringTable.Get(113606)].ToString().Trim();
                bFound = false;
                for (jRow = 0; jRow < sCodeSort.Length; jRow++)
                {
                    if (sCodeSort[jRow] == sCode)
                    {
                        bFound = true;
                        // Each row adds the sum of two columns; unlike the journal methods, these
                        // casts are not wrapped in try blocks.
                        dAmountSort[jRow] += (double)dvPurchaseDetail[iRow][StringTable.Get(18336)] + (double)dvPurchaseDetail[iRow][StringTable.Get(93467)];
                        break;
                    }
                }
                if (!bFound)
                {
                    iCodeSort++;
                    if (iCodeSort == sCodeSort.Length)
                    {
                        Array.Resize(ref sCodeSort, sCodeSort.Length * 2);
                        Array.Resize(ref dAmountSort, dAmountSort.Length * 2);
                    }
                    sCodeSort[iCodeSort] = sCode;
                    dAmountSort[iCodeSort] = (double)dvPurchaseDetail[iRow][StringTable.Get(18336)] + (double)dvPurchaseDetail[iRow][StringTable.Get(93467)];
                }
            }

            // A period of 0 means the order date lies outside the accounting periods. Clearing
            // saveSucceeded then skips all later writes, and no balance is touched. Otherwise the column
            // name is the prefix plus the number, e.g. period 3 gives prefix + "3".
            int iPeriod = FrmMain.GetAccountPeriod(DateP.Value);
            string sPeriodField;
            if (iPeriod != 0)
            {
                sPeriodField = StringTable.Get(93775) + iPeriod.ToString();
            }
            else
            {
                pobjGeneralPurpose.SendMessageBox(ErrorMessage.Order_date_is_out_of_the_accounting_period);
                saveSucceeded = false;
                return;
            }

            for (iRow = 0; iRow <= iCodeSort; iRow++)
            {
                double dBalance1 = 0;
                double dBalance2 = 0;
                double dPeriod = 0;
                int iRecId = 0;
                bool bNotFound = true;

                // One query per code; single quotes in the code are doubled so they stay inside
                // the SQL string literal.
                anin.CommandText = StringTable.Get(93096) + sPeriodField + StringTable.Get(92744) + sCodeSort[iRow].Replace("'", "''") + StringTable.Get(5791);
                // The read and the update both run in FrmMain.pTransaction, so a rollback in
                // AbortChanges also undoes the balance updates already made.
                anin.Transaction = FrmMain.pTransaction;
                dataReader = anin.ExecuteReader();
                // Only the first returned row is used; a value that fails to parse stays at 0.
                if (dataReader.HasRows && dataReader.Read())
                {
                    try
                    {
                        dBalance1 = double.Parse(dataReader[StringTable.Get(93760)].ToString());
                    }
                    catch
                    {
                    }
                    try
                    {
                        dBalance2 = double.Parse(dataReader[StringTable.Get(51048)].ToString());
                    }
                    catch
                    {
                    }
                    try
                    {
                        dPeriod = double.Parse(dataReader[sPeriodField].ToString());
                    }
                    catch
                    {
                    }
                    try
                    {
                        iRecId = int.Parse(dataReader[StringTable.Get(36886)].ToString());
                    }
                    catch
                    {
                    }
                    bNotFound = false;
                }
                // The reader is closed whether or not a row was read, before anip runs.
                dataReader.Close();

                // A code with no balance record is skipped; no record is created for it.
                if (bNotFound)
                    continue;

                anip.Transaction = FrmMain.pTransaction;
                // The update sets the period column chosen above plus both balance columns, and
                // finds its target by the record id read above.
                anip.CommandText = StringTable.Get(92782) + sPeriodField + StringTable.Get(92674);
                anip.Parameters[StringTable.Get(36834)].Value = FrmMain.psEmployee_id;
                // Each new value is the code's grouped amount plus the stored value, e.g. amount
                // 250 with period 1000 and balances 4000 and 3000 writes 1250, 4250 and 3250.
                anip.Parameters[StringTable.Get(93775)].Value = dAmountSort[iRow] + dPeriod;
                anip.Parameters[StringTable.Get(93760)].Value = dAmountSort[iRow] + dBalance1;
                anip.Parameters[StringTable.Get(51048)].Value = dAmountSort[iRow] + dBalance2;
                anip.Parameters[StringTable.Get(36750)].Value = FrmMain.pdTimeStamp;
                anip.Parameters[StringTable.Get(36886)].Value = iRecId;
                try
                {
                    if (saveSucceeded)
                    {
                        anip.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    AbortChanges(ex.Message);
                }
            }
        }

        private void UpdateStatus()
        {
        }

        private void lblReference_DoubleClick(object sender, EventArgs e)
        {
            // Each double-click swaps which of TextRef1 and anml is shown, so exactly one of them
            // is visible afterwards.
            if (TextRef1.Visible)
            {
                TextRef1.Visible = false;
                anml.Visible = true;
                return;
            }
            TextRef1.Visible = true;
            anml.Visible = false;
        }

        // This function is to paint the tab
        private void Form_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            pobjGeneralPurpose.PaintTab(sender, e);
            return;
        }

        /// <summary>
        /// It is called from the catch blocks of the write loops, so the message box appears once
        /// for the first failure; later writes are skipped because the flag is already false.
        /// </summary>
        private void AbortChanges(string message)
        {
            // Clears saveSucceeded first so callers skip their remaining writes. Rollback errors, such as a
            // transaction that is already rolled back, are ignored so the message is still shown.
            saveSucceeded = false;
            try
            {
                FrmMain.pTransaction.Rollback();
            }
            catch
            {
            }
            MessageBox.Show(message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
        }

        private void lblBuyer_DoubleClick(System.Object sender, System.EventArgs e)
        {
            // The check uses the trimmed text, but the text is passed on untrimmed.
            if (!string.IsNullOrEmpty(ComboBoxVendID.Text.Trim()))
                lbBuyer_Select(ComboBoxVendID.Text);
        }

        // Prepares the accounts and builds the whole journal
        private void CreateJournal()
        {
            // ankj must be set before the rows are built, because AddJournalRow copies it onto
            // each of them.
            this.ankj = TextAdjNbr.Text;
            ReadSettings();
            CalculateTotals();
            ReadPurchaseAccounts();
            ReadTaxAccounts();
            ReadStockAccounts();
            ReadPayableAccounts();
            // The debit step clears the journal before the credit step appends, so these two calls
            // must stay in this order.
            AddDebitEntries();
            AddCreditEntries();
        }

        private void FrmPurchaseAdj_Shown(object sender, EventArgs e)
        {
            if (FrmMain.pbFontChange)
            {
                // Control sizes are recomputed only when the main form reports a font change.
                pobjGeneralPurpose.ControlsSizeGet(this, pnFormWidth, pnFormHeight);
            }
            anmv.Select(0, 0);
        }

        protected override void WndProc(ref Message m)
        {
            const int WM_SYSCOMMAND = 0x0112;
            const int SC_MAXIMIZE = 0xF030;
            const int SC_RESTORE = 0xF120;

            if (m.Msg == WM_SYSCOMMAND)
            {
                // The low four bits of wParam are reserved for system use in WM_SYSCOMMAND, so
                // they are masked off before comparing.
                int iCommand = (int)m.WParam & 0xFFF0;
                if (iCommand == SC_RESTORE || iCommand == SC_MAXIMIZE)
                {
                    // Only maximize and restore update the flag; other system commands, such as
                    // minimize, leave it unchanged.
                    FrmMain.pbIsMaximized = iCommand == SC_MAXIMIZE;
                }
            }
            // The message is always passed on, so the window still maximizes or restores normally.
            base.WndProc(ref m);
        }

        private void MarkEdited()
        {
            // Edit mode is entered only while both anje and anjd are false; otherwise nothing
            // changes and anjj is left as it was.
            if (!anje && !anjd)
            {
                SetEditMode();
                anjj = true;
            }
        }

        private void Header_TextChanged(object sender, EventArgs e)
        {
            MarkEdited();
        }

        private void gridDetail_CellValueChanging(object sender, EventArgs e)
        {
            MarkEdited();
            // Setting anjg lets the next EditValueChanged handler apply the edit; without this
            // event first, those handlers write nothing.
            anjg = true;
        }

        private string GetEditedText(GridColumn column)
        {
            string sValue = "";
            try
            {
                // A non-string editing value throws on the cast and is ignored; null or empty then
                // falls back to the focused row's display text for the column.
                sValue = (string)anpf.EditingValue;
            }
            catch
            {
            }
            if (string.IsNullOrEmpty(sValue))
            {
                sValue = anpf.GetFocusedRowCellDisplayText(column).ToString();
            }
            return sValue;
        }

        private void SetLineFromLookup(GridColumn column, DataView dvLookup, string sTargetField)
        {
            if (anjg)
            {
                string sValue = GetEditedText(column);
                // anjn is a row index into dvPurchaseDetail. Nothing is written when it is past the last row.
                if (anjn < dvPurchaseDetail.Count)
                {
                    // DataView.Find needs dvLookup to have a Sort set; a value with no match
                    // writes 0 to the target field.
                    int iFound = dvLookup.Find(sValue);
                    if (iFound != -1)
                        dvPurchaseDetail[anjn][sTargetField] = dvLookup[iFound][StringTable.Get(17250)];
                    else
                        dvPurchaseDetail[anjn][sTargetField] = 0;
                    CalculateTotals();
                }
            }
            anjg = false;
        }

        private void SetLineAmount(GridColumn column, string sEditedField, string sOtherField)
        {
            if (anjg)
            {
                double dValue = 0;
                double dOther = 0;
                string sValue = GetEditedText(column);
                try
                {
                    // Text that does not parse as a number is taken as 0.
                    dValue = double.Parse(sValue);
                }
                catch
                {
                }
                if (anjn < dvPurchaseDetail.Count)
                {
                    dvPurchaseDetail[anjn][sEditedField] = dValue;
                    try
                    {
                        dOther = (double)dvPurchaseDetail[anjn][sOtherField];
                    }
                    catch
                    {
                    }
                    // The edited value times the row's other field is rounded into this column,
                    // e.g. 3 and 2.499 at two places give 7.497, stored as 7.5; a missing other
                    // value counts as 0.
                    dvPurchaseDetail[anjn][StringTable.Get(18336)] = Math.Round(dOther * dValue, FrmMain.piDecimal, FrmMain.pMRound);
                    dvPurchaseDetail[anjn].EndEdit();
                }
                // Unlike SetLineFromLookup, totals are recalculated even when anjn is past the
                // last row.
                CalculateTotals();
            }
            anjg = false;
        }

        private void repCode_EditValueChanged(object sender, EventArgs e)
        {
            SetLineFromLookup(anpr, dvDisc, StringTable.Get(113609));
        }

        private void repAccount_EditValueChanged(object sender, EventArgs e)
        {
            SetLineFromLookup(anpt, anmh, StringTable.Get(17250));
        }

        private void repQuantity_EditValueChanged(object sender, EventArgs e)
        {
            // The price handler passes the same two fields in swapped order, so either edit stores
            // its own value and multiplies it by the other.
            SetLineAmount(anpm, StringTable.Get(36619), StringTable.Get(16723));
        }

        private void repPrice_EditValueChanged(object sender, EventArgs e)
        {
            SetLineAmount(anpo, StringTable.Get(16723), StringTable.Get(36619));
        }

        private void gridDetail_MouseDown(System.Object sender, System.EventArgs e)
        {
            MarkEdited();
            // The open editor is closed and the current row updated before the click goes on, so a
            // pending cell value is kept.
            annb.CloseEditor();
            annb.UpdateCurrentRow();
        }
	}
}
