/*
 * Rows in acap are added in numbered batches, removed one at a time and edited through view acal,
 * where a typed value is copied into two columns of the focused row. ValidateSerialQuantities
 * checks each qualifying abkp line against the count and sum of the acap rows that match its code.
 * RecalculateLineAmounts fills unset amounts on abkp lines and then calls the follow-up routines.
 * UpdateItemCost and UpdateItemStock each read the item's current values through the reader held
 * in abkk, pick a command and parameters from those values, and execute it only while saveOk is
 * true, sending failures to RollbackTransaction. The isAdding and isEditing flags decide whether
 * RefreshBoundManager runs after acap changes.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace LorveNia
{
    public partial class FrmPurchaseOrderRG1 : LorveNia.MDIForm
    {
        /// <summary>
        /// Runs its copy step only while lineEdited is set, and clears lineEdited afterwards so the copy
        /// happens once per arming. Committing the editor and refreshing the totals happen on every
        /// call, armed or not.
        /// </summary>
        private void SerialGrid_ValueChanged(object sender, System.EventArgs e)
        {
            if (lineEdited)
            {
                bool parsed = true;
                double value = 0.0;
                double value2 = 0.0;

                var text = "";

                try
                {
                    // If EditingValue is null, ToString throws; the catch leaves text empty, so
                    // the check below falls back to the display text of column acao in the focused
                    // row.
                    text = ((DevExpress.XtraGrid.Views.Base.ColumnView)acal).EditingValue.ToString();
                }
                catch
                {
                }

                if (string.IsNullOrEmpty(text))
                {
                    text = ((DevExpress.XtraGrid.Views.Base.ColumnView)acal)
                        .GetFocusedRowCellDisplayText(acao).ToString();
                }

                // dataRow is the data row behind the focused grid row, and both reads and writes
                // below go through it.
                var dataRow = ((DevExpress.XtraGrid.Views.Base.ColumnView)acal)
                    .GetDataRow(((DevExpress.XtraGrid.Views.Base.ColumnView)acal).FocusedRowHandle);

                try
                {
                    // TryParse leaves value at 0 when the text does not parse, so unparsable input
                    // behaves like zero and the copy below is skipped.
                    double.TryParse(text, out value);
                }
                catch
                {
                    parsed = false;
                }

                try
                {
                    // The unboxing cast succeeds only when the stored object is a double; DBNull
                    // or any other type throws, and value2 stays 0, which counts as not yet set.
                    value2 = (double)dataRow[bv.axad(70930)];
                }
                catch
                {
                }

                // Example: typing 12.5 into a row whose 70930 column is 0 writes 12.5 into both
                // 16602 and 70930; if 70930 already holds 8, the row is left unchanged.
                if (parsed && value != 0.0 && value2 == 0.0)
                {
                    dataRow[bv.axad(16602)] = value;
                    dataRow[bv.axad(70930)] = value;
                    // EndEdit commits both assignments to the row before the grid is refreshed
                    // below.
                    dataRow.EndEdit();
                }

                lineEdited = false;
            }

            ((DevExpress.XtraGrid.Views.Base.BaseView)acal).CloseEditor();
            ((DevExpress.XtraGrid.Views.Base.BaseView)acal).UpdateCurrentRow();
            // CloseEditor and UpdateCurrentRow push any pending cell value into the data source
            // first, so the recomputed total summary includes it.
            acal.UpdateTotalSummary();
        }

        private void GenerateSerialRows(object sender, System.EventArgs e)
        {
            // The non-short-circuit | evaluates both tests; if either the start text or the count
            // is empty, nothing is added.
            if (string.IsNullOrEmpty(acaw.Text) | string.IsNullOrEmpty(acav.Text))
            {
                return;
            }

            // text4 holds the text for the next row and is advanced once per added row.
            var text4 = acaw.Text;
            int num = 0;
            try
            {
                // An unparsable count leaves num at 0, and a zero or negative count makes the loop
                // below run no times.
                int.TryParse(acav.Text, out num);
            }
            catch
            {
            }

            double num2 = 0.0;
            try
            {
                // If acaz does not parse, 0 is written into both value columns of every new row.
                double.TryParse(acaz.Text, out num2);
            }
            catch
            {
            }

            // Example: with num = 3, three rows are added and AddNumber is applied three times, so
            // acaw ends holding the text produced after the last row, ready to start the next
            // batch.
            int i = 1;
            while (i <= num)
            {
                // AddNew moves the binding position to the new row, so Position indexes that row
                // in acap for the writes that follow.
                BindingContext[acap].AddNew();
                int position = BindingContext[acap].Position;
                acap[position][bv.axad(33428)] = text4;
                acap[position][bv.axad(16602)] = num2;
                acap[position][bv.axad(70930)] = num2;
                // EndEdit commits the new row before the next AddNew starts another one.
                acap[position].EndEdit();
                text4 = abkx.AddNumber(text4);
                i++;
            }

            // In add or edit mode only the rows change; otherwise the bound manager is refreshed
            // and the form is flagged as changed.
            if (!isAdding && !isEditing)
            {
                RefreshBoundManager();
                isChanged = true;
            }

            // Writing the advanced text back lets the next call continue numbering where this
            // batch stopped.
            acaw.Text = text4;
        }

        /// <summary>
        /// isChanged and ablf are cleared while the row is removed and set back to true at the end,
        /// whatever they were before.
        /// </summary>
        private void RemoveSerialRow()
        {
            isChanged = false;
            ablf = false;
            ((DevExpress.XtraGrid.Views.Base.BaseView)acal).CloseEditor();
            ((DevExpress.XtraGrid.Views.Base.BaseView)acal).UpdateCurrentRow();
            ((DevExpress.XtraGrid.Views.Base.BaseView)acal).Focus();
            ((DevExpress.XtraGrid.Views.Base.ColumnView)acal).SelectRow(((DevExpress.XtraGrid.Views.Base.ColumnView)acal).FocusedRowHandle);
            // The editor is closed and the current row committed above first, so a pending cell
            // edit is applied before the row at the binding position is removed.
            BindingContext[acap].RemoveAt(BindingContext[acap].Position);
            ((DevExpress.XtraGrid.Views.Base.BaseView)acal).Focus();
            // When rows remain, selection moves to the first row; an empty list has nothing to
            // select.
            if (acap.Count > 0)
            {
                ((DevExpress.XtraGrid.Views.Base.ColumnView)acal).SelectRow(0);
            }

            // As in GenerateSerialRows, the bound manager is refreshed only outside add and edit
            // mode.
            if (!isAdding && !isEditing)
            {
                RefreshBoundManager();
            }

            isChanged = true;
            ablf = true;
        }

        private bool ValidateSerialQuantities()
        {
            // result starts true and becomes false on any failing line; the loop goes on, so every
            // failing line shows its own message.
            var result = true;
            double d = 0.0;
            for (int i = 0; i < abkp.Count; i++)
            {
                // Only lines whose 33108 column text equals bv.axad(84258) are checked; all other
                // lines are skipped.
                if (!(abkp[i][bv.axad(33108)].ToString() == bv.axad(84258)))
                {
                    continue;
                }

                double num;
                try
                {
                    num = (double)abkp[i][bv.axad(16602)];
                    // When the 53722 flag is true, the quantity is scaled by the base unit from
                    // GetBaseUnit, e.g. 2 × 12 = 24. Either way it is rounded to 4 places through
                    // decimal using FrmMain.pMRound.
                    if ((bool)abkp[i][bv.axad(53722)])
                    {
                        double baseUnit = FrmMain.GetBaseUnit(abkp[i][bv.axad(4542)].ToString(), abkp[i][bv.axad(18387)].ToString());
                        num = Convert.ToDouble(Math.Round(Convert.ToDecimal(num * baseUnit), 4, FrmMain.pMRound));
                    }
                    else
                    {
                        num = Convert.ToDouble(Math.Round(Convert.ToDecimal(num), 4, FrmMain.pMRound));
                    }
                }
                catch
                {
                    // Any failed cast or conversion gives 0, and the next test then skips the
                    // line.
                    num = 0.0;
                }

                // Lines with a zero, negative or NaN quantity are not checked.
                if (!(num > 0.0))
                {
                    continue;
                }

                string text = abkp[i][bv.axad(4542)].ToString();
                // The filter leaves acap showing only rows for this line's code, so acap.Count is
                // their number; the filter stays set after the method returns, holding the last
                // checked code.
                acap.RowFilter = bv.axad(57456) + text.Replace(bv.axad(5791), bv.axad(57455)) + bv.axad(5791);
                // The matching row count is stored on the line itself in column 16636.
                abkp[i][bv.axad(16636)] = acap.Count;
                abkp[i].EndEdit();
                try
                {
                    // Compute evaluates over the whole table with its own condition, independent
                    // of RowFilter, and the result is rounded to the same 4 places as num so the
                    // equality test below compares like with like.
                    d = (double)acap.Table.Compute(bv.axad(821130), bv.axad(57456) + text.Replace(bv.axad(5791), bv.axad(57455)) + bv.axad(5791));
                    d = Convert.ToDouble(Math.Round(Convert.ToDecimal(d), 4, FrmMain.pMRound));
                }
                catch
                {
                }

                // A line passes only if it has at least one matching row and the rounded sum
                // equals its quantity; e.g. a quantity of 24 passes with a sum of 24 and fails
                // with 23.5 or with no rows.
                if (acap.Count != 0 && num == d)
                {
                    continue;
                }

                result = false;
                MessageBox.Show(FrmMain.GetWord(bv.axad(63593)) + bv.axad(57442) + text + bv.axad(64276),
                    FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                    MessageBoxDefaultButton.Button1);
            }

            return result;
        }

        private void RecalculateLineAmounts()
        {
            // Each line is processed on its own; lines that already hold a nonzero 18322 value are
            // left as they are.
            for (int i = 0; i < abkp.Count; i++)
            {
                double num;
                try
                {
                    num = (double)abkp[i][bv.axad(18322)];
                }
                catch
                {
                    // A failed cast, such as from DBNull, counts as 0, which means the line is
                    // still open to being filled.
                    num = 0.0;
                }

                if (num != 0.0)
                {
                    continue;
                }

                double num2;
                try
                {
                    num2 = (double)abkp[i][bv.axad(16602)];
                }
                catch
                {
                    num2 = 0.0;
                }

                if (!(num2 > 0.0))
                {
                    // Lines without a positive 16602 value are not filled.
                    continue;
                }

                double num3;
                try
                {
                    num3 = (double)abkp[i][bv.axad(18361)];
                }
                catch
                {
                    // A missing or non-double 18361 value gives 0, which makes the computed 18336
                    // value 0.
                    num3 = 0.0;
                }

                // 18322 takes the 16602 value, and 18336 becomes 18361 × 16602 rounded to
                // FrmMain.piDecimal places; e.g. 5 × 2.345 = 11.725, which pMRound turns into
                // 11.72 or 11.73.
                abkp[i][bv.axad(18322)] = num2;
                abkp[i][bv.axad(18336)] =
                    Convert.ToDouble(Math.Round(Convert.ToDecimal(num3 * num2), FrmMain.piDecimal,
                        FrmMain.pMRound));
                abkp[i].EndEdit();
            }

            // BookReceipt and TotalChargeRows run only after every line has been filled in the
            // loop above.
            BookReceipt();
            TotalChargeRows();
            // BookReceipt and TotalChargeRows always run. The remaining four run only when abto has rows.
            if (abto.Count <= 0)
            {
                return;
            }

            // The four routines run in this fixed order once abto has rows.
            ConvertQuantities();
            SpreadAllocations();
            AddAllocatedCosts();
            PostChargeRows();
        }

        private void UpdateItemCost(double quantity, double cost, double price, string itemCode)
        {
            double num = 0.0;
            double num2 = 0.0;
            double num3 = 0.0;
            double num4 = 0.0;
            double num5 = 0.0;
            double num9 = 0.0;
            int num6 = -1;
            int num7 = 0;
            // Find returns -1 when itemCode is not in abqg, and the cost mode then falls back to
            // FrmMain.piCost.
            int num8 = abqg.Find(itemCode);
            if (num8 != -1)
            {
                try
                {
                    // A missing or unparsable mode value also falls back to FrmMain.piCost.
                    num7 = int.Parse(abqg[num8][bv.axad(64282)].ToString().Trim());
                }
                catch
                {
                    num7 = FrmMain.piCost;
                }

                // Mode 3 additionally reads num from column 57353, which mode 3 later uses where
                // other modes use price; a parse failure leaves num at 0.
                if (num7 == 3)
                {
                    try
                    {
                        num = double.Parse(abqg[num8][bv.axad(57353)].ToString());
                    }
                    catch
                    {
                    }
                }
                else if (num7 == 4)
                {
                    num7 = FrmMain.piCost;
                }
            }
            else
            {
                num7 = FrmMain.piCost;
            }

            abij.Parameters[bv.axad(4542)].Value = itemCode;
            // Each row the reader returns overwrites the four values, so when there are several
            // rows the last one wins.
            abkk = abij.ExecuteReader();
            while (abkk.Read())
            {
                try
                {
                    num2 = double.Parse(abkk[bv.axad(57373)].ToString());
                }
                catch
                {
                    num2 = 0.0;
                }

                try
                {
                    num4 = double.Parse(abkk[bv.axad(4160)].ToString());
                }
                catch
                {
                    num4 = 0.0;
                }

                try
                {
                    num9 = double.Parse(abkk[bv.axad(33055)].ToString());
                }
                catch
                {
                    num9 = 0.0;
                }

                num6 = int.Parse(abkk[bv.axad(36886)].ToString());
            }

            abkk.Close();
            // num6 stays -1 when the reader returned no rows. The transaction is rolled back and
            // saveOk cleared, which makes the update below skip ExecuteNonQuery.
            if (num6 == -1)
            {
                saveOk = false;
                FrmMain.pTransaction.Rollback();
                MessageBox.Show(FrmMain.GetWord(bv.axad(98884)) + bv.axad(59194) + itemCode + bv.axad(5791),
                    FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                    MessageBoxDefaultButton.Button1);
            }

            try
            {
                // num3 is the amount for this receipt, e.g. quantity 10 × price 3.5 = 35, rounded
                // to FrmMain.piDecimal places.
                num3 = Math.Round(quantity * price, FrmMain.piDecimal, FrmMain.pMRound);
            }
            catch
            {
                num3 = 0.0;
            }

            try
            {
                // num5 is a weighted average of the existing and new amounts; e.g. num9 = 100 over
                // num4 = 20 plus 35 over 10 gives 135 / 30 = 4.5, rounded to FrmMain.piDecimalC.
                num5 = Math.Round((num9 + num3) / (num4 + quantity), FrmMain.piDecimalC, FrmMain.pMRound);
            }
            catch
            {
                num5 = 0.0;
            }

            // Double division by zero yields NaN or Infinity rather than throwing, so this check
            // catches a zero total quantity and resets num5 to 0.
            if (double.IsNaN(num5) | double.IsInfinity(num5))
            {
                num5 = 0.0;
            }

            if (num7 == 4)
            {
                num7 = FrmMain.piCost;
            }

            // Mode values outside 0 to 3 match no case, and only the common parameters below are
            // set for them.
            switch (num7)
            {
                case 0:
                    // A zero or negative num2 selects the bv.axad(333301) command with the average
                    // num5 if positive, else the purchase price; otherwise a command built with
                    // FrmMain.pszRoundDecimal receives num3 and quantity.
                    if (num2 == 0.0 | num2 < 0.0)
                    {
                        abik.CommandText = bv.axad(333301);
                        if (num5 > 0.0)
                        {
                            abik.Parameters[bv.axad(50663)].Value = num5;
                            abik.Parameters[bv.axad(50576)].Value = num5;
                        }
                        else
                        {
                            abik.Parameters[bv.axad(50663)].Value = price;
                            abik.Parameters[bv.axad(50576)].Value = price;
                        }

                        abik.Parameters[bv.axad(93784)].Value = 0;
                        abik.Parameters[bv.axad(93781)].Value = 0;
                    }
                    else
                    {
                        abik.CommandText = bv.axad(101776) + FrmMain.pszRoundDecimal + bv.axad(332996) + FrmMain.pszRoundDecimal + bv.axad(332931);
                        abik.Parameters[bv.axad(50576)].Value = num3;
                        abik.Parameters[bv.axad(93781)].Value = quantity;
                        abik.Parameters[bv.axad(50663)].Value = num3;
                        abik.Parameters[bv.axad(93784)].Value = quantity;
                    }

                    break;
                case 1:
                    if (num2 == 0.0 | num2 < 0.0)
                    {
                        abik.CommandText = bv.axad(333611);
                        if (num5 > 0.0)
                        {
                            abik.Parameters[bv.axad(50663)].Value = num5;
                        }
                        else
                        {
                            abik.Parameters[bv.axad(50663)].Value = price;
                        }

                        abik.Parameters[bv.axad(93784)].Value = 0;
                    }
                    else
                    {
                        abik.CommandText = bv.axad(101776) + FrmMain.pszRoundDecimal + bv.axad(333317);
                        abik.Parameters[bv.axad(50663)].Value = num3;
                        abik.Parameters[bv.axad(93784)].Value = quantity;
                    }

                    // Mode 1 always sends 0 for the 50576 and 93781 parameters, whichever branch
                    // ran.
                    abik.Parameters[bv.axad(50576)].Value = 0;
                    abik.Parameters[bv.axad(93781)].Value = 0;
                    break;
                case 2:
                    if (num2 == 0.0 | num2 < 0.0)
                    {
                        abik.CommandText = bv.axad(332118);
                        if (num5 > 0.0)
                        {
                            abik.Parameters[bv.axad(50663)].Value = num5;
                        }
                        else
                        {
                            abik.Parameters[bv.axad(50663)].Value = price;
                        }

                        abik.Parameters[bv.axad(93784)].Value = 0;
                    }
                    else
                    {
                        abik.CommandText = bv.axad(101776) + FrmMain.pszRoundDecimal + bv.axad(332192);
                        abik.Parameters[bv.axad(50663)].Value = num3;
                        abik.Parameters[bv.axad(93784)].Value = quantity;
                    }

                    // Mode 2 always sends the purchase price as 50576 and 0 as 93781.
                    abik.Parameters[bv.axad(50576)].Value = price;
                    abik.Parameters[bv.axad(93781)].Value = 0;
                    break;
                case 3:
                    if (num2 == 0.0 | num2 < 0.0)
                    {
                        abik.CommandText = bv.axad(333301);
                        if (num5 > 0.0)
                        {
                            abik.Parameters[bv.axad(50663)].Value = num5;
                            abik.Parameters[bv.axad(50576)].Value = num5;
                        }
                        else
                        {
                            // Mode 3 falls back to num from abqg rather than the purchase price
                            // when num5 is not positive.
                            abik.Parameters[bv.axad(50663)].Value = num;
                            abik.Parameters[bv.axad(50576)].Value = num;
                        }

                        abik.Parameters[bv.axad(93784)].Value = 0;
                        abik.Parameters[bv.axad(93781)].Value = 0;
                    }
                    else
                    {
                        abik.CommandText = bv.axad(101776) + FrmMain.pszRoundDecimal + bv.axad(332192);
                        abik.Parameters[bv.axad(50663)].Value = num3;
                        abik.Parameters[bv.axad(93784)].Value = quantity;
                        abik.Parameters[bv.axad(50576)].Value = num;
                        abik.Parameters[bv.axad(93781)].Value = 0;
                        // num3 is recomputed from num, e.g. 10 × 4 = 40, and this value, not
                        // quantity × price, goes into the 33055 parameter below.
                        num3 = Math.Round(quantity * num, FrmMain.piDecimal, FrmMain.pMRound);
                    }

                    break;
            }

            // These parameters are set on every call, whichever mode ran; 33055 carries num3 and
            // 36886 carries num6 as read, -1 when no row came back.
            abik.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
            abik.Parameters[bv.axad(4160)].Value = quantity;
            abik.Parameters[bv.axad(33151)].Value = cost;
            abik.Parameters[bv.axad(33055)].Value = num3;
            abik.Parameters[bv.axad(33037)].Value = absa.Value.Date;
            abik.Parameters[bv.axad(50631)].Value = price;
            abik.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
            abik.Parameters[bv.axad(36886)].Value = num6;
            try
            {
                // Nothing is written once saveOk is false. Errors go to RollbackTransaction rather than being
                // thrown.
                if (saveOk)
                {
                    abik.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                RollbackTransaction(ex.Message);
            }
        }

        private void UpdateItemStock(double quantity, double cost, string warehouse, string itemCode)
        {
            double num = 0.0;
            double num2 = 0.0;
            int num6 = 0;
            // flag stays true only when the reader finds no row for this item and warehouse.
            bool flag = true;
            abil.Parameters[bv.axad(4542)].Value = itemCode;
            abil.Parameters[bv.axad(18279)].Value = warehouse;
            abkk = abil.ExecuteReader();
            // Only the first row is read, even if the query returns more than one.
            if (abkk.HasRows && abkk.Read())
            {
                try
                {
                    num = double.Parse(abkk[bv.axad(4160)].ToString());
                }
                catch
                {
                    num = 0.0;
                }

                try
                {
                    num2 = double.Parse(abkk[bv.axad(33151)].ToString());
                }
                catch
                {
                    num2 = 0.0;
                }

                try
                {
                    num6 = int.Parse(abkk[bv.axad(36886)].ToString());
                }
                catch (Exception ex)
                {
                    // An unparsable 36886 value shows the error and leaves num6 at 0, and
                    // processing continues.
                    MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }

                flag = false;
            }

            abkk.Close();
            // With an existing row, abin receives the current values; when the stored 4160 value
            // is 0, the 33151 and 51031 parameters are sent as 0 instead of the values just read.
            if (!flag)
            {
                if (num == 0.0)
                {
                    abin.Parameters[bv.axad(33151)].Value = 0;
                    abin.Parameters[bv.axad(51038)].Value = quantity;
                    abin.Parameters[bv.axad(51031)].Value = 0;
                    abin.Parameters[bv.axad(51020)].Value = cost;
                }
                else
                {
                    abin.Parameters[bv.axad(33151)].Value = num;
                    abin.Parameters[bv.axad(51038)].Value = quantity;
                    abin.Parameters[bv.axad(51031)].Value = num2;
                    abin.Parameters[bv.axad(51020)].Value = cost;
                }

                abin.Parameters[bv.axad(4542)].Value = itemCode;
                abin.Parameters[bv.axad(18279)].Value = warehouse;
                abin.Parameters[bv.axad(36886)].Value = num6;
                try
                {
                    if (saveOk)
                    {
                        abin.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    RollbackTransaction(ex.Message);
                }

                return;
            }

            // abln records that abim has already been bound to FrmMain.pTransaction, so the
            // binding happens only on the first call that reaches this path.
            if (!abln)
            {
                abim.Transaction = FrmMain.pTransaction;
            }

            abln = true;
            // This path runs only when no row was found, and abim receives the new quantity and
            // cost for the item and warehouse.
            abim.Parameters[bv.axad(4160)].Value = quantity;
            abim.Parameters[bv.axad(33151)].Value = cost;
            abim.Parameters[bv.axad(4542)].Value = itemCode;
            abim.Parameters[bv.axad(18279)].Value = warehouse;
            try
            {
                if (saveOk)
                {
                    abim.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                RollbackTransaction(ex.Message);
            }
        }
    }
}
