/*
 * Writes the form's pending edits from the abto, abkp and absq DataViews to the database through
 * prepared commands that all join FrmMain.pTransaction. For each view a method sets RowStateFilter
 * to Deleted, then Added, then ModifiedCurrent, and binds each visible row's columns to a delete,
 * insert or update command. PostStockMovements instead narrows abkp with a RowFilter and passes
 * each line's quantities and cost to UpdateItemCost and UpdateItemStock. Every command execution
 * and stock call is gated by the form field saveOk. An exception caught around a command goes to
 * RollbackTransaction while the loop keeps going. Header values come from abkq, abna, abnw and
 * FrmMain and are the same for every row.
 */
using System;
using System.Data;
using System.Data.Odbc;

namespace LorveNia
{
    public partial class FrmPurchaseOrderRG1 : MDIForm
    {
        /// <summary>
        /// Saves abto: deleted rows by key 36886 through abiv, added rows through abiw and modified
        /// rows through abix, then returns the view to CurrentRows. Each pass takes its count from
        /// BindingContext[abto], which follows the new RowStateFilter, and reads it once before the
        /// loop.
        /// </summary>
        private void SaveTransactionRows()
        {
            int rowCount;
            int i;
            // Runs over the rows the view shows under its current filters before any state filter
            // is set here, so the date column is tidied before it is sent.
            for (int j = 0; j < abto.Count; j++)
            {
                DateTime rowDate;
                try
                {
                    // A cell that does not hold a DateTime, such as DBNull, makes the cast throw,
                    // and today's date is used instead.
                    rowDate = (DateTime)abto[j][bv.axad(41169)];
                }
                catch
                {
                    rowDate = DateTime.Today;
                }
                // Formatting to the short date string and parsing it back drops the time of day,
                // so a value at 14:30 is stored back as midnight.
                abto[j][bv.axad(41169)] = DateTime.Parse(rowDate.ToShortDateString());
                abto[j].EndEdit();
            }
            // The remark from abnw goes to every inserted and updated row. When it is null or
            // empty, a fixed bv.axad text is used instead.
            string remark = abnw;
            if (string.IsNullOrEmpty(remark))
            {
                remark = bv.axad(877143);
            }
            // Deleted rows are only visible under this filter. The delete command needs nothing
            // but their key column 36886.
            abto.RowStateFilter = DataViewRowState.Deleted;
            rowCount = base.BindingContext[abto].Count;
            if (rowCount > 0)
            {
                // The command joins the shared transaction only when this pass has rows, so an
                // empty pass leaves it untouched.
                abiv.Transaction = FrmMain.pTransaction;
            }
            i = 0;
            for (; i < rowCount; i++)
            {
                abiv.Parameters[bv.axad(36886)].Value = abto[i][bv.axad(36886)];
                try
                {
                    // When saveOk is false, the parameters are still filled but nothing is executed.
                    if (saveOk)
                    {
                        abiv.ExecuteNonQuery();
                    }
                }
                catch (Exception exception)
                {
                    // A failed row is passed to RollbackTransaction and the loop moves on to the next row.
                    // Nothing here stops the later passes or undoes earlier writes.
                    RollbackTransaction(exception.Message);
                }
            }
            // Added rows are sent field by field. The insert has no key parameter, unlike the
            // update below.
            abto.RowStateFilter = DataViewRowState.Added;
            rowCount = base.BindingContext[abto].Count;
            if (rowCount > 0)
            {
                abiw.Transaction = FrmMain.pTransaction;
            }
            i = 0;
            for (; i < rowCount; i++)
            {
                abiw.Parameters[bv.axad(53548)].Value = abto[i][bv.axad(53548)];
                abiw.Parameters[bv.axad(41169)].Value = abto[i][bv.axad(41169)];
                abiw.Parameters[bv.axad(4525)].Value = abto[i][bv.axad(4525)];
                // Column 40268 comes from abkq, not from the row, so every line gets the same
                // header value.
                abiw.Parameters[bv.axad(40268)].Value = abkq[bv.axad(40268)];
                abiw.Parameters[bv.axad(36619)].Value = abto[i][bv.axad(36619)];
                abiw.Parameters[bv.axad(18336)].Value = abto[i][bv.axad(18336)];
                abiw.Parameters[bv.axad(17172)].Value = abto[i][bv.axad(17172)];
                abiw.Parameters[bv.axad(16723)].Value = abto[i][bv.axad(16723)];
                abiw.Parameters[bv.axad(17250)].Value = abto[i][bv.axad(17250)];
                abiw.Parameters[bv.axad(113444)].Value = abto[i][bv.axad(113444)];
                abiw.Parameters[bv.axad(113618)].Value = abto[i][bv.axad(113618)];
                abiw.Parameters[bv.axad(113609)].Value = abto[i][bv.axad(113609)];
                abiw.Parameters[bv.axad(93467)].Value = abto[i][bv.axad(93467)];
                abiw.Parameters[bv.axad(18157)].Value = abto[i][bv.axad(18157)];
                abiw.Parameters[bv.axad(113606)].Value = abto[i][bv.axad(113606)];
                abiw.Parameters[bv.axad(113662)].Value = abto[i][bv.axad(113662)];
                abiw.Parameters[bv.axad(63739)].Value = abto[i][bv.axad(63739)];
                abiw.Parameters[bv.axad(16761)].Value = abto[i][bv.axad(16761)];
                abiw.Parameters[bv.axad(49854)].Value = remark;
                abiw.Parameters[bv.axad(4542)].Value = abto[i][bv.axad(4542)];
                try
                {
                    if (saveOk)
                    {
                        abiw.ExecuteNonQuery();
                    }
                }
                catch (Exception exception1)
                {
                    RollbackTransaction(exception1.Message);
                }
            }
            // Modified rows bind the same parameters in the same order as the insert above, and
            // add key 36886 last.
            abto.RowStateFilter = DataViewRowState.ModifiedCurrent;
            rowCount = base.BindingContext[abto].Count;
            if (rowCount > 0)
            {
                abix.Transaction = FrmMain.pTransaction;
            }
            i = 0;
            for (; i < rowCount; i++)
            {
                abix.Parameters[bv.axad(53548)].Value = abto[i][bv.axad(53548)];
                abix.Parameters[bv.axad(41169)].Value = abto[i][bv.axad(41169)];
                abix.Parameters[bv.axad(4525)].Value = abto[i][bv.axad(4525)];
                abix.Parameters[bv.axad(40268)].Value = abkq[bv.axad(40268)];
                abix.Parameters[bv.axad(36619)].Value = abto[i][bv.axad(36619)];
                abix.Parameters[bv.axad(18336)].Value = abto[i][bv.axad(18336)];
                abix.Parameters[bv.axad(17172)].Value = abto[i][bv.axad(17172)];
                abix.Parameters[bv.axad(16723)].Value = abto[i][bv.axad(16723)];
                abix.Parameters[bv.axad(17250)].Value = abto[i][bv.axad(17250)];
                abix.Parameters[bv.axad(113444)].Value = abto[i][bv.axad(113444)];
                abix.Parameters[bv.axad(113618)].Value = abto[i][bv.axad(113618)];
                abix.Parameters[bv.axad(113609)].Value = abto[i][bv.axad(113609)];
                abix.Parameters[bv.axad(93467)].Value = abto[i][bv.axad(93467)];
                abix.Parameters[bv.axad(18157)].Value = abto[i][bv.axad(18157)];
                abix.Parameters[bv.axad(113606)].Value = abto[i][bv.axad(113606)];
                abix.Parameters[bv.axad(113662)].Value = abto[i][bv.axad(113662)];
                abix.Parameters[bv.axad(63739)].Value = abto[i][bv.axad(63739)];
                abix.Parameters[bv.axad(16761)].Value = abto[i][bv.axad(16761)];
                abix.Parameters[bv.axad(49854)].Value = remark;
                abix.Parameters[bv.axad(4542)].Value = abto[i][bv.axad(4542)];
                abix.Parameters[bv.axad(36886)].Value = abto[i][bv.axad(36886)];
                try
                {
                    if (saveOk)
                    {
                        abix.ExecuteNonQuery();
                    }
                }
                catch (Exception exception2)
                {
                    RollbackTransaction(exception2.Message);
                }
            }
            // Restores the default filter so the view, and anything bound to it, shows all live
            // rows again.
            abto.RowStateFilter = DataViewRowState.CurrentRows;
        }

        /// <summary>
        /// Saves abkp: deletes by key 36886 through abhx, inserts through abhw and updates through
        /// abhy, then runs abkg once for every current row. The first loop reads its count once,
        /// while the later loops re-read abkp.Count on each turn. Editing an added or modified row
        /// keeps it in that state, so the count holds.
        /// </summary>
        private void SaveStockRows()
        {
            DataView dataView = abkp;
            // Deleted pass. Its count is read once before the loop.
            dataView.RowStateFilter = DataViewRowState.Deleted;
            int count = abkp.Count;
            if (count > 0)
            {
                abhx.Transaction = FrmMain.pTransaction;
            }
            for (int i = 0; i < count; i = i + 1)
            {
                abhx.Parameters[bv.axad(36886)].Value = abkp[i][bv.axad(36886)];
                try
                {
                    if (saveOk)
                    {
                        abhx.ExecuteNonQuery();
                    }
                }
                catch (Exception exception)
                {
                    RollbackTransaction(exception.Message);
                }
            }

            string lineText = "";
            abkp.RowStateFilter = DataViewRowState.Added;
            if (abkp.Count > 0)
            {
                abhw.Transaction = FrmMain.pTransaction;
            }
            for (int j = 0; j < abkp.Count; j = j + 1)
            {
                try
                {
                    // ToString on DBNull gives an empty string, so a null cell also counts as
                    // empty. The catch covers a read that throws.
                    lineText = abkp[j][bv.axad(18393)].ToString().Trim();
                }
                catch
                {
                    lineText = "";
                }
                if (string.IsNullOrEmpty(lineText))
                {
                    // An empty 18393 cell is filled from abkq's 18393 value and committed with
                    // EndEdit. Both the insert below and the row in the view then carry the header
                    // value.
                    abkp[j][bv.axad(18393)] = abkq[bv.axad(18393)];
                    abkp[j].EndEdit();
                }
                // FrmMain.psEmployee_id here, and FrmMain.pdTimeStamp further down, give every
                // inserted and updated row the same values.
                abhw.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                // Parameter 18336 is filled from the row's 85916 column, not from a column with
                // the same key. The update below does the same.
                abhw.Parameters[bv.axad(18336)].Value = abkp[j][bv.axad(85916)];
                abhw.Parameters[bv.axad(33032)].Value = abkp[j][bv.axad(33032)];
                abhw.Parameters[bv.axad(4525)].Value = abkp[j][bv.axad(4525)];
                abhw.Parameters[bv.axad(16512)].Value = abkp[j][bv.axad(16512)];
                abhw.Parameters[bv.axad(16555)].Value = abkp[j][bv.axad(16555)];
                abhw.Parameters[bv.axad(19815)].Value = abkp[j][bv.axad(19815)];
                abhw.Parameters[bv.axad(4542)].Value = abkp[j][bv.axad(4542)];
                abhw.Parameters[bv.axad(53514)].Value = abkp[j][bv.axad(53514)];
                abhw.Parameters[bv.axad(53507)].Value = abkp[j][bv.axad(53507)];
                abhw.Parameters[bv.axad(18279)].Value = abkp[j][bv.axad(18279)];
                // Only the date part of abrz.Value is sent, and it is the same for every row.
                abhw.Parameters[bv.axad(98009)].Value = abrz.Value.Date;
                abhw.Parameters[bv.axad(40268)].Value = abkq[bv.axad(40268)];
                abhw.Parameters[bv.axad(36219)].Value = true;
                // With FrmMain.pbIsCompleteOrder set, parameters 16602 and 18874 are sent as 0,
                // and both 93508 and 18322 take the row's 16602 value. Otherwise 16602 and 18874
                // both take the row's 18874 value. Example: for a row with 16602 = 10 and 18874 =
                // 4, the first case sends 0, 0, 10, 10. The second sends 4 and 4, plus the row's
                // own 93508 and 18322.
                if (FrmMain.pbIsCompleteOrder)
                {
                    abhw.Parameters[bv.axad(16602)].Value = 0;
                    abhw.Parameters[bv.axad(16636)].Value = abkp[j][bv.axad(16636)];
                    abhw.Parameters[bv.axad(18874)].Value = 0;
                    abhw.Parameters[bv.axad(93508)].Value = abkp[j][bv.axad(16602)];
                    abhw.Parameters[bv.axad(18322)].Value = abkp[j][bv.axad(16602)];
                }
                else
                {
                    abhw.Parameters[bv.axad(16602)].Value = abkp[j][bv.axad(18874)];
                    abhw.Parameters[bv.axad(16636)].Value = abkp[j][bv.axad(16636)];
                    abhw.Parameters[bv.axad(18874)].Value = abkp[j][bv.axad(18874)];
                    abhw.Parameters[bv.axad(93508)].Value = abkp[j][bv.axad(93508)];
                    abhw.Parameters[bv.axad(18322)].Value = abkp[j][bv.axad(18322)];
                }
                abhw.Parameters[bv.axad(93552)].Value = abna;
                // Inserts send a fixed 0 for 50447 and DBNull for 52473. The update sends the
                // row's 50447 and has no 52473 parameter.
                abhw.Parameters[bv.axad(50447)].Value = 0;
                abhw.Parameters[bv.axad(17250)].Value = abkp[j][bv.axad(17250)];
                abhw.Parameters[bv.axad(17172)].Value = abkp[j][bv.axad(17172)];
                abhw.Parameters[bv.axad(18387)].Value = abkp[j][bv.axad(18387)];
                abhw.Parameters[bv.axad(53722)].Value = abkp[j][bv.axad(53722)];
                abhw.Parameters[bv.axad(18361)].Value = abkp[j][bv.axad(18361)];
                abhw.Parameters[bv.axad(33108)].Value = abkp[j][bv.axad(33108)];
                abhw.Parameters[bv.axad(18393)].Value = abkp[j][bv.axad(18393)];
                abhw.Parameters[bv.axad(17979)].Value = abkp[j][bv.axad(17979)];
                abhw.Parameters[bv.axad(93545)].Value = abkp[j][bv.axad(93545)];
                abhw.Parameters[bv.axad(93467)].Value = abkp[j][bv.axad(93467)];
                abhw.Parameters[bv.axad(93462)].Value = abkp[j][bv.axad(93462)];
                abhw.Parameters[bv.axad(93452)].Value = abkp[j][bv.axad(93452)];
                abhw.Parameters[bv.axad(60844)].Value = abkp[j][bv.axad(60844)];
                abhw.Parameters[bv.axad(17936)].Value = abkp[j][bv.axad(17936)];
                abhw.Parameters[bv.axad(52473)].Value = DBNull.Value;
                abhw.Parameters[bv.axad(33650)].Value = abkp[j][bv.axad(33650)];
                abhw.Parameters[bv.axad(16655)].Value = abkp[j][bv.axad(16655)];
                abhw.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                try
                {
                    if (saveOk)
                    {
                        abhw.ExecuteNonQuery();
                    }
                }
                catch (Exception exception1)
                {
                    RollbackTransaction(exception1.Message);
                }
            }
            // Modified rows use the same bindings as the insert, but take 50447 from the row and
            // add key 36886 last.
            abkp.RowStateFilter = DataViewRowState.ModifiedCurrent;
            if (abkp.Count > 0)
            {
                abhy.Transaction = FrmMain.pTransaction;
            }
            for (int k = 0; k < abkp.Count; k = k + 1)
            {
                abhy.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                abhy.Parameters[bv.axad(18336)].Value = abkp[k][bv.axad(85916)];
                abhy.Parameters[bv.axad(33032)].Value = abkp[k][bv.axad(33032)];
                abhy.Parameters[bv.axad(4525)].Value = abkp[k][bv.axad(4525)];
                abhy.Parameters[bv.axad(16512)].Value = abkp[k][bv.axad(16512)];
                abhy.Parameters[bv.axad(16555)].Value = abkp[k][bv.axad(16555)];
                abhy.Parameters[bv.axad(19815)].Value = abkp[k][bv.axad(19815)];
                abhy.Parameters[bv.axad(4542)].Value = abkp[k][bv.axad(4542)];
                abhy.Parameters[bv.axad(53514)].Value = abkp[k][bv.axad(53514)];
                abhy.Parameters[bv.axad(53507)].Value = abkp[k][bv.axad(53507)];
                abhy.Parameters[bv.axad(18279)].Value = abkp[k][bv.axad(18279)];
                abhy.Parameters[bv.axad(98009)].Value = abrz.Value.Date;
                abhy.Parameters[bv.axad(40268)].Value = abkq[bv.axad(40268)];
                abhy.Parameters[bv.axad(36219)].Value = true;
                if (FrmMain.pbIsCompleteOrder)
                {
                    // In the complete-order case the row's 18874 cell in the view is also set to
                    // 0, so the final abkg pass reads 0 for this row. Added rows are not zeroed in
                    // the view, so that pass sends their stored 18874 value.
                    abkp[k][bv.axad(18874)] = 0;
                    abhy.Parameters[bv.axad(16602)].Value = 0;
                    abhy.Parameters[bv.axad(16636)].Value = abkp[k][bv.axad(16636)];
                    abhy.Parameters[bv.axad(18874)].Value = 0;
                    abhy.Parameters[bv.axad(18322)].Value = abkp[k][bv.axad(16602)];
                    abhy.Parameters[bv.axad(93508)].Value = abkp[k][bv.axad(16602)];
                }
                else
                {
                    abhy.Parameters[bv.axad(16602)].Value = abkp[k][bv.axad(18874)];
                    abhy.Parameters[bv.axad(16636)].Value = abkp[k][bv.axad(16636)];
                    abhy.Parameters[bv.axad(18874)].Value = abkp[k][bv.axad(18874)];
                    abhy.Parameters[bv.axad(18322)].Value = abkp[k][bv.axad(18322)];
                    abhy.Parameters[bv.axad(93508)].Value = abkp[k][bv.axad(93508)];
                }
                abhy.Parameters[bv.axad(93552)].Value = abna;
                abhy.Parameters[bv.axad(50447)].Value = abkp[k][bv.axad(50447)];
                abhy.Parameters[bv.axad(17250)].Value = abkp[k][bv.axad(17250)];
                abhy.Parameters[bv.axad(17172)].Value = abkp[k][bv.axad(17172)];
                abhy.Parameters[bv.axad(18387)].Value = abkp[k][bv.axad(18387)];
                abhy.Parameters[bv.axad(53722)].Value = abkp[k][bv.axad(53722)];
                abhy.Parameters[bv.axad(18361)].Value = abkp[k][bv.axad(18361)];
                abhy.Parameters[bv.axad(33108)].Value = abkp[k][bv.axad(33108)];
                abhy.Parameters[bv.axad(18393)].Value = abkp[k][bv.axad(18393)];
                abhy.Parameters[bv.axad(17979)].Value = abkp[k][bv.axad(17979)];
                abhy.Parameters[bv.axad(93545)].Value = abkp[k][bv.axad(93545)];
                abhy.Parameters[bv.axad(93467)].Value = abkp[k][bv.axad(93467)];
                abhy.Parameters[bv.axad(93462)].Value = abkp[k][bv.axad(93462)];
                abhy.Parameters[bv.axad(93452)].Value = abkp[k][bv.axad(93452)];
                abhy.Parameters[bv.axad(60844)].Value = abkp[k][bv.axad(60844)];
                abhy.Parameters[bv.axad(17936)].Value = abkp[k][bv.axad(17936)];
                abhy.Parameters[bv.axad(33650)].Value = abkp[k][bv.axad(33650)];
                abhy.Parameters[bv.axad(16655)].Value = abkp[k][bv.axad(16655)];
                abhy.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                abhy.Parameters[bv.axad(36886)].Value = abkp[k][bv.axad(36886)];
                try
                {
                    if (saveOk)
                    {
                        abhy.ExecuteNonQuery();
                    }
                }
                catch (Exception exception2)
                {
                    RollbackTransaction(exception2.Message);
                }
            }
            // The final pass covers every live row, whatever its state. abkg gets the row's 18874
            // value as parameter 16602, keyed by 36886.
            abkp.RowStateFilter = DataViewRowState.CurrentRows;
            if (abkp.Count > 0)
            {
                abkg.Transaction = FrmMain.pTransaction;
            }
            for (int l = 0; l < abkp.Count; l = l + 1)
            {
                abkg.Parameters[bv.axad(16602)].Value = abkp[l][bv.axad(18874)];
                abkg.Parameters[bv.axad(36886)].Value = abkp[l][bv.axad(36886)];
                try
                {
                    if (saveOk)
                    {
                        abkg.ExecuteNonQuery();
                    }
                }
                catch (Exception exception3)
                {
                    RollbackTransaction(exception3.Message);
                }
            }
        }

        /// <summary>
        /// Works out stock and cost movements for the abkp rows that match the row filter. Each
        /// row's quantity and cost are passed to UpdateItemCost and UpdateItemStock, after any unit conversion.
        /// </summary>
        private void PostStockMovements()
        {
            double quantity;
            int foundIndex;
            double unitCost;
            double otherQuantity;
            string itemCode = "";
            string entryType = "";
            string location = "";
            // The row filter narrows abkp to the lines to post. The row-state filter is left as it
            // was last set on the view.
            abkp.RowFilter = bv.axad(63617);
            if (abkp.Count > 0)
            {
                // All four commands join the shared transaction, and abln is cleared, only when at
                // least one line passes the filter.
                abij.Transaction = FrmMain.pTransaction;
                abik.Transaction = FrmMain.pTransaction;
                abil.Transaction = FrmMain.pTransaction;
                abin.Transaction = FrmMain.pTransaction;
                abln = false;
            }
            for (int i = 0; i < abkp.Count; i = i + 1)
            {
                // A blank location on the line falls back to FrmMain.pszLocation.
                location = abkp[i][bv.axad(18279)].ToString();
                if (string.IsNullOrEmpty(location))
                {
                    location = FrmMain.pszLocation;
                }
                entryType = abkp[i][bv.axad(33108)].ToString().Trim();
                // A line whose trimmed 33108 entry type equals the bv.axad(71484) text is skipped
                // entirely.
                if (!(entryType == bv.axad(71484)))
                {
                    try
                    {
                        // A missing or non-double quantity or cost becomes 0. A quantity that is
                        // then 0 or negative skips the line.
                        quantity = (double)abkp[i][bv.axad(16602)];
                    }
                    catch
                    {
                        quantity = 0;
                    }
                    try
                    {
                        unitCost = (double)abkp[i][bv.axad(33032)];
                    }
                    catch
                    {
                        unitCost = 0;
                    }
                    if (!(quantity > 0))
                    {
                        continue;
                    }
                    double baseUnit = 0;
                    itemCode = abkp[i][bv.axad(4542)].ToString();
                    if (string.IsNullOrEmpty(itemCode))
                    {
                        // A row with an empty item code is reported through RollbackTransaction but is not
                        // skipped.
                        RollbackTransaction(string.Concat(FrmMain.GetWord(bv.axad(85301)), bv.axad(85091), abvu.Caption, bv.axad(4589), quantity.ToString()));
                    }
                    // This cast has no fallback, so a DBNull in 53722 throws out of the method
                    // instead of being read as false.
                    if ((bool)abkp[i][bv.axad(53722)])
                    {
                        baseUnit = FrmMain.GetBaseUnit(itemCode, abkp[i][bv.axad(18387)].ToString().Trim());
                    }
                    // A positive base unit converts the line to base units. Example: quantity 3
                    // with base unit 12 and cost 24 becomes 36 at a cost of 2 each. A zero cost
                    // stays zero and is not divided.
                    if (baseUnit > 0)
                    {
                        quantity = quantity * baseUnit;
                        if (unitCost > 0)
                        {
                            unitCost = unitCost / baseUnit;
                        }
                    }
                    // The single | evaluates both comparisons. Entry types 64356 and 33145 take
                    // the branch that also uses the second quantity from 16636. All other types
                    // pass the quantity with 0 as the second amount.
                    if (!(entryType == bv.axad(64356) | entryType == bv.axad(33145)))
                    {
                        if (saveOk)
                        {
                            UpdateItemCost(quantity, 0, unitCost, itemCode);
                        }
                        // saveOk is read again after UpdateItemCost, so UpdateItemStock runs only if saveOk is still set at
                        // this point.
                        if (!saveOk)
                        {
                            continue;
                        }
                        UpdateItemStock(quantity, 0, location, itemCode);
                    }
                    else
                    {
                        try
                        {
                            otherQuantity = (double)abkp[i][bv.axad(16636)];
                        }
                        catch
                        {
                            otherQuantity = 0;
                        }
                        // abqg.Find looks the item code up by abqg's sort key. An item that is not
                        // found gets no cost or stock update.
                        foundIndex = abqg.Find(itemCode);
                        if (foundIndex == -1)
                        {
                            continue;
                        }
                        // When the line's unit in 18387 matches the unit on the found abqg row,
                        // the two amounts are passed in their usual order.
                        if (abkp[i][bv.axad(18387)].ToString().Trim() == abqg[foundIndex][bv.axad(18387)].ToString().Trim())
                        {
                            if (saveOk)
                            {
                                UpdateItemCost(quantity, otherQuantity, unitCost, itemCode);
                            }
                            if (!saveOk)
                            {
                                continue;
                            }
                            UpdateItemStock(quantity, otherQuantity, location, itemCode);
                        }
                        else
                        {
                            // With different units the two quantities swap places and the cost is
                            // rescaled to the second quantity. Example: quantity 10 at cost 5 with
                            // a second quantity of 25 gives 5 * 10 / 25 = 2, rounded to
                            // FrmMain.piDecimalC places. A zero cost or a zero second quantity
                            // sends a cost of 0 and skips the division.
                            if (saveOk)
                            {
                                if (unitCost != 0 && otherQuantity != 0)
                                {
                                    UpdateItemCost(otherQuantity, quantity, Math.Round(unitCost * quantity / otherQuantity, FrmMain.piDecimalC), itemCode);
                                }
                                else
                                {
                                    UpdateItemCost(otherQuantity, quantity, 0, itemCode);
                                }
                            }
                            if (!saveOk)
                            {
                                continue;
                            }
                            UpdateItemStock(otherQuantity, quantity, location, itemCode);
                        }
                    }
                }
            }
            // Clearing the row filter lets later code see every abkp row again. The row-state
            // filter is not reset here.
            abkp.RowFilter = "";
        }

        /// <summary>
        /// Copies a value from the filtered abkp lines onto the matching absq rows. It then saves
        /// absq's deleted, added and modified rows through abih, abig and abii, and resets the view
        /// to CurrentRows. The note argument is sent on every insert and update.
        /// </summary>
        private void SaveSerialRows(string note)
        {
            // The abse check state is read once, so every row written in this call gets the same
            // flag.
            bool isChecked = abse.Checked;
            abkp.RowFilter = bv.axad(825729);
            for (int i = 0; i < abkp.Count; i = i + 1)
            {
                // absq is filtered for each abkp line by an expression built around that line's
                // trimmed item code, after a Replace on it. Every matching absq row takes the
                // line's 18361 value into its 33032 column. When two lines share an item, the
                // later line's value is the one left.
                absq.RowFilter = bv.axad(57456) + abkp[i][bv.axad(4542)].ToString().Trim().Replace(bv.axad(5791), bv.axad(57455)) + bv.axad(5791);
                for (int j = 0; j < absq.Count; j = j + 1)
                {
                    absq[j][bv.axad(33032)] = abkp[i][bv.axad(18361)];
                    absq[j].EndEdit();
                }
            }
            // Both row filters are cleared before the state passes, so changed rows of every item
            // are saved, not just those of the last item filtered.
            abkp.RowFilter = "";
            absq.RowFilter = "";
            // Deleted serial rows are removed by key 36886 only.
            absq.RowStateFilter = DataViewRowState.Deleted;
            if (absq.Count > 0)
            {
                abih.Transaction = FrmMain.pTransaction;
            }
            for (int k = 0; k < absq.Count; k = k + 1)
            {
                abih.Parameters[bv.axad(36886)].Value = absq[k][bv.axad(36886)];
                try
                {
                    if (saveOk)
                    {
                        abih.ExecuteNonQuery();
                    }
                }
                catch (Exception exception)
                {
                    RollbackTransaction(exception.Message);
                }
            }
            absq.RowStateFilter = DataViewRowState.Added;
            if (absq.Count > 0)
            {
                abig.Transaction = FrmMain.pTransaction;
            }
            for (int l = 0; l < absq.Count; l = l + 1)
            {
                // Inserts and updates bind the same fields in the same order. The update adds key
                // 36886 last.
                abig.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                abig.Parameters[bv.axad(33032)].Value = absq[l][bv.axad(33032)];
                abig.Parameters[bv.axad(4542)].Value = absq[l][bv.axad(4542)];
                abig.Parameters[bv.axad(18279)].Value = absq[l][bv.axad(18279)];
                abig.Parameters[bv.axad(36002)].Value = absq[l][bv.axad(36002)];
                abig.Parameters[bv.axad(40268)].Value = absq[l][bv.axad(40268)];
                abig.Parameters[bv.axad(49854)].Value = note;
                abig.Parameters[bv.axad(36219)].Value = isChecked;
                abig.Parameters[bv.axad(33428)].Value = absq[l][bv.axad(33428)];
                abig.Parameters[bv.axad(36120)].Value = absq[l][bv.axad(36120)];
                abig.Parameters[bv.axad(17979)].Value = absq[l][bv.axad(17979)];
                abig.Parameters[bv.axad(60374)].Value = absq[l][bv.axad(60374)];
                abig.Parameters[bv.axad(33737)].Value = absq[l][bv.axad(33737)];
                abig.Parameters[bv.axad(33685)].Value = absq[l][bv.axad(33685)];
                abig.Parameters[bv.axad(33542)].Value = absq[l][bv.axad(33542)];
                abig.Parameters[bv.axad(60306)].Value = absq[l][bv.axad(60306)];
                // The shared FrmMain.pdTimeStamp marks every serial row written in this save.
                abig.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                try
                {
                    if (saveOk)
                    {
                        abig.ExecuteNonQuery();
                    }
                }
                catch (Exception exception1)
                {
                    RollbackTransaction(exception1.Message);
                }
            }
            absq.RowStateFilter = DataViewRowState.ModifiedCurrent;
            if (absq.Count > 0)
            {
                abii.Transaction = FrmMain.pTransaction;
            }
            for (int m = 0; m < absq.Count; m = m + 1)
            {
                abii.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                abii.Parameters[bv.axad(33032)].Value = absq[m][bv.axad(33032)];
                abii.Parameters[bv.axad(4542)].Value = absq[m][bv.axad(4542)];
                abii.Parameters[bv.axad(18279)].Value = absq[m][bv.axad(18279)];
                abii.Parameters[bv.axad(36002)].Value = absq[m][bv.axad(36002)];
                abii.Parameters[bv.axad(40268)].Value = absq[m][bv.axad(40268)];
                abii.Parameters[bv.axad(49854)].Value = note;
                abii.Parameters[bv.axad(36219)].Value = isChecked;
                abii.Parameters[bv.axad(33428)].Value = absq[m][bv.axad(33428)];
                abii.Parameters[bv.axad(36120)].Value = absq[m][bv.axad(36120)];
                abii.Parameters[bv.axad(17979)].Value = absq[m][bv.axad(17979)];
                abii.Parameters[bv.axad(60374)].Value = absq[m][bv.axad(60374)];
                abii.Parameters[bv.axad(33737)].Value = absq[m][bv.axad(33737)];
                abii.Parameters[bv.axad(33685)].Value = absq[m][bv.axad(33685)];
                abii.Parameters[bv.axad(33542)].Value = absq[m][bv.axad(33542)];
                abii.Parameters[bv.axad(60306)].Value = absq[m][bv.axad(60306)];
                abii.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                abii.Parameters[bv.axad(36886)].Value = absq[m][bv.axad(36886)];
                try
                {
                    if (saveOk)
                    {
                        abii.ExecuteNonQuery();
                    }
                }
                catch (Exception exception2)
                {
                    RollbackTransaction(exception2.Message);
                }
            }
            // Restores the default filter so absq shows all live rows again.
            absq.RowStateFilter = DataViewRowState.CurrentRows;
        }
    }
}
