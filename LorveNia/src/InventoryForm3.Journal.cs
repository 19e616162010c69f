/*
 * Builds journal entry rows for the current header row and writes per-item rows to the database
 * through an ODBC insert command. GenerateJournalLines reads a filtered view of SourceLines and
 * works out an amount for each line. It sums those amounts per pair of 100164 and 29191 values,
 * can shift a rounding gap into the first group, and then adds one journalLines row per group plus
 * one closing row that carries the grand total. SaveInterestRows walks another filtered view of
 * SourceLines, matches each row against itemsView and inserts one record per match, each under a
 * new document number. Both methods change SourceLines.RowFilter and set it back to empty after
 * their loops. The date picker handlers and RecalcClosure are small helpers for editing state and
 * deferred refresh.
 */
using System;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Drawing;
using DevExpress.XtraPrinting.Preview;
using DevExpress.XtraPrintingLinks;
using DevExpress.XtraEditors;
using DevExpress.XtraSpreadsheet;
using DevExpress.Docs;
using ICSharpCode.SharpZipLib.Zip;
using System.Windows.Forms;
using System.Data;
using System.Data.Odbc;
using DevExpress.XtraGrid.Views.Grid;


public partial class InventoryForm3 : BaseForm
{
    /// <summary>
    /// Needs a current row in HeaderRows. The rows it adds have two amount columns: each group row
    /// puts its amount in 29322 and 0 in 29315, and the closing row puts the sum of those group
    /// amounts in 29315 and 0 in 29322.
    /// </summary>
    private void GenerateJournalLines()
    {
        // In fixed-amount mode ApplyFixedAmounts runs first. The loop below then reads the 99332 column as each
        // line's amount, with no discount or tax arithmetic.
        if (UseFixedAmounts)
        {
            ApplyFixedAmounts();
        }

        // SaveInterestRows also reads currentRow without assigning it, so it sees the row stored
        // here or wherever currentRow was last set.
        currentRow = (DataRowView)BindingContext[HeaderRows].Current;
        try
        {
            // journalLines is emptied so each call rebuilds all entry lines from scratch. Any error while
            // clearing is ignored.
            journalLines.Table.Clear();
        }
        catch
        {
        }

        double total = 0d;
        string headerCode = "";
        headerCode = currentRow[StringTable.Lookup(29191)].ToString();
        DateTime entryDate = dateTimePicker6.Value.Date;
        // doib is written to the 31788 column of every row added below.
        doib = textBox1A.Text;
        bool found;
        double lineAmount = 0d;
        double lineTotal = 0d;
        // The arrays are sized from the unfiltered table, with at least 20 slots. The filtered
        // view never has more rows than that, so each line could open its own group without
        // running past the end.
        double[] groupAmounts = new double[Math.Max(20, SourceLines.Table.Rows.Count)];
        // Column 0 holds the trimmed 100164 value and column 1 the trimmed 29191 value of the line
        // that opened the group.
        string[,] groupKeys = new string[Math.Max(20, SourceLines.Table.Rows.Count), 2];
        // lastGroup is the index of the last used slot. At -1 no group exists, so every loop
        // bounded by it does nothing.
        int lastGroup = -1;
        int position = -1;
        string headerText;

        // DiscountAmount is replaced by dogr × MainForm.Balance, rounded. The rounding gap is
        // removed from the 100245 value of the first row that matches filter 1219514. For example,
        // with two decimal places, a DiscountAmount of 10.00 and a product of 9.98, the difference
        // is 0.02 and a 100245 value of 5.00 becomes 4.98.
        if (DiscountAmount > 0d)
        {
            double roundedDiscount = 0d;
            double difference = 0d;
            roundedDiscount = Convert.ToDouble(Math.Round(Convert.ToDecimal(dogr * MainForm.Balance), MainForm.DecimalPlaces,
                MainForm.RoundingMode));
            difference = Convert.ToDouble(Math.Round(Convert.ToDecimal(DiscountAmount - roundedDiscount), MainForm.DecimalPlaces,
                MainForm.RoundingMode));
            DiscountAmount = roundedDiscount;
            SourceLines.RowFilter = StringTable.Lookup(1219514);
            if (SourceLines.Count > 0)
            {
                // This writes into the source data row itself, so the adjusted 100245 value
                // outlives this call and is what the line loop below adds back.
                difference = Convert.ToDouble(Math.Round(Convert.ToDecimal(Convert.ToDouble(SourceLines[0][StringTable.Lookup(100245)]) - difference), MainForm.DecimalPlaces,
                    MainForm.RoundingMode));
                SourceLines[0][StringTable.Lookup(100245)] = difference;
            }
        }

        // Replaces the discount filter. Only rows matching 1219290's lookup value take part in the
        // journal.
        SourceLines.RowFilter = StringTable.Lookup(1210290);
        for (int i = 0; i <= SourceLines.Count - 1; i++)
        {
            // Outside fixed mode, the amount is 29684 minus 27535. When checkBox1 is clear, 29663
            // is also subtracted, and a nonzero DiscountAmount adds the 100245 value back. For
            // example, with checkBox1 clear: 100 − 10 − 18 + 4.98 = 76.98. A failed conversion,
            // such as a DBNull field, makes the amount 0, but the line still joins a group.
            if (UseFixedAmounts)
            {
                lineAmount = Convert.ToDouble(SourceLines[i][StringTable.Lookup(99332)]);
            }
            else if (checkBox1.Checked)
            {
                try
                {
                    if (DiscountAmount == 0d)
                    {
                        lineAmount = Convert.ToDouble(Math.Round(Convert.ToDecimal(Convert.ToDouble(SourceLines[i][StringTable.Lookup(29684)]) -
                        Convert.ToDouble(SourceLines[i][StringTable.Lookup(27535)])), MainForm.DecimalPlaces, MainForm.RoundingMode));
                    }
                    else
                    {
                        lineAmount = Convert.ToDouble(Math.Round(Convert.ToDecimal(Convert.ToDouble(SourceLines[i][StringTable.Lookup(29684)]) -
                        Convert.ToDouble(SourceLines[i][StringTable.Lookup(27535)]) + Convert.ToDouble(SourceLines[i][StringTable.Lookup(100245)])), MainForm.DecimalPlaces, MainForm.RoundingMode));
                    }
                }
                catch
                {
                    lineAmount = 0d;
                }
            }
            else
            {
                try
                {
                    if (DiscountAmount == 0d)
                    {
                        lineAmount = Convert.ToDouble(Math.Round(Convert.ToDecimal(Convert.ToDouble(SourceLines[i][StringTable.Lookup(29684)]) -
                        Convert.ToDouble(SourceLines[i][StringTable.Lookup(27535)]) - Convert.ToDouble(SourceLines[i][StringTable.Lookup(29663)])), MainForm.DecimalPlaces, MainForm.RoundingMode));
                    }
                    else
                    {
                        lineAmount = Convert.ToDouble(Math.Round(Convert.ToDecimal(Convert.ToDouble(SourceLines[i][StringTable.Lookup(29684)]) -
                            Convert.ToDouble(SourceLines[i][StringTable.Lookup(27535)]) - Convert.ToDouble(SourceLines[i][StringTable.Lookup(29663)]) + Convert.ToDouble(SourceLines[i][StringTable.Lookup(100245)])), MainForm.DecimalPlaces, MainForm.RoundingMode));
                    }
                }
                catch
                {
                    lineAmount = 0d;
                }
            }

            // lineTotal is the rounded running sum of all line amounts. It is used only to decide
            // whether group 0 needs the correction below.
            lineTotal = Convert.ToDouble(Math.Round(Convert.ToDecimal(lineTotal + lineAmount), MainForm.DecimalPlaces,
                MainForm.RoundingMode));
            found = false;
            // Linear search over the groups opened so far. A match needs both trimmed keys to be
            // equal, and the first match takes the amount.
            for (int j = 0; j <= lastGroup; j++)
            {
                if (groupKeys[j, 0] == SourceLines[i][StringTable.Lookup(100164)].ToString().Trim() &&
                    groupKeys[j, 1] == SourceLines[i][StringTable.Lookup(29191)].ToString().Trim())
                {
                    found = true;
                    try
                    {
                        groupAmounts[j] = Convert.ToDouble(Math.Round(Convert.ToDecimal(groupAmounts[j] + lineAmount), MainForm.DecimalPlaces,
                            MainForm.RoundingMode));
                    }
                    catch
                    {
                    }

                    break;
                }
            }

            // New groups are appended in order of first appearance, and that order becomes the
            // order of the journal rows.
            if (!found)
            {
                lastGroup = lastGroup + 1;

                groupKeys[lastGroup, 0] = SourceLines[i][StringTable.Lookup(100164)]
                    .ToString().Trim();
                groupKeys[lastGroup, 1] = SourceLines[i][StringTable.Lookup(29191)]
                    .ToString().Trim();
                try
                {
                    groupAmounts[lastGroup] = lineAmount;
                }
                catch
                {
                }
            }
        }

        SourceLines.RowFilter = "";
        // With a nonzero AdjustmentAmount, any gap between lineTotal and the expected amount is
        // taken entirely out of group 0. For example, if BaseAmount + dogn + dogu − dogr −
        // ServiceAmount is 100.00 and lineTotal is 100.01, group 0 drops by 0.01. The comparison
        // uses exact double equality.
        if (!UseFixedAmounts)
        {
            if (DiscountAmount == 0d)
            {
                if (AdjustmentAmount != 0d && lineTotal != BaseAmount + (dogn + dogu - dogr - ServiceAmount))
                {
                    groupAmounts[0] = Convert.ToDouble(Math.Round(Convert.ToDecimal(groupAmounts[0] - (lineTotal - (BaseAmount + dogn + dogu - dogr - ServiceAmount))), MainForm.DecimalPlaces,
                        MainForm.RoundingMode));
                }
            }
            else
            {
                // This case adds DiscountAmount to the expected amount. By now DiscountAmount
                // holds the rounded value stored above, not the value the method started with.
                if (AdjustmentAmount != 0d && lineTotal != BaseAmount + (dogn + dogu + DiscountAmount - dogr - ServiceAmount))
                {
                    groupAmounts[0] = Convert.ToDouble(Math.Round(Convert.ToDecimal(groupAmounts[0] - (lineTotal - (BaseAmount + dogn + dogu + DiscountAmount - dogr - ServiceAmount))), MainForm.DecimalPlaces,
                        MainForm.RoundingMode));
                }
            }
        }

        // The total is summed after the group 0 correction, so the closing row matches the group
        // rows as written.
        for (int k = 0; k <= lastGroup; k++)
        {
            total = Convert.ToDouble(Math.Round(Convert.ToDecimal(total + groupAmounts[k]), MainForm.DecimalPlaces, MainForm.RoundingMode));
        }

        // The 29330 text of the header row is copied onto every row added below.
        headerText = currentRow[StringTable.Lookup(29330)].ToString();
        for (int n = 0; n <= lastGroup; n++)
        {
            // AddNew moves the binding position to the new row, so Position gives the index used
            // for all the writes. EndEdit then commits the row before the next AddNew.
            BindingContext[journalLines].AddNew();
            position = BindingContext[journalLines].Position;
            journalLines[position][StringTable.Lookup(30458)] = MainForm.CompanyCode;
            journalLines[position][StringTable.Lookup(29349)] = StringTable.Lookup(812693);
            journalLines[position][StringTable.Lookup(29356)] = entryDate;
            // A group with an empty 100164 key gets DefaultDebitCodeAlt and doia. Any other group
            // gets its own code and MainForm.LookupSecondaryString of it. Both write headerCode to
            // 29191, so groups split only by their 29191 key end up with the same 29191 value.
            if (string.IsNullOrEmpty(groupKeys[n, 0]))
            {
                journalLines[position][StringTable.Lookup(29369)] = DefaultDebitCodeAlt;
                journalLines[position][StringTable.Lookup(29419)] = doia;
                journalLines[position][StringTable.Lookup(29191)] = headerCode;
            }
            else
            {
                journalLines[position][StringTable.Lookup(29369)] = groupKeys[n, 0];
                journalLines[position][StringTable.Lookup(29419)] = MainForm.LookupSecondaryString(groupKeys[n, 0]);
                journalLines[position][StringTable.Lookup(29191)] = headerCode;
            }
            journalLines[position][StringTable.Lookup(29330)] = headerText;
            journalLines[position][StringTable.Lookup(29315)] = 0;
            journalLines[position][StringTable.Lookup(29322)] = groupAmounts[n];
            journalLines[position][StringTable.Lookup(31788)] = doib;
            journalLines[position][StringTable.Lookup(29185)] = currentRow[StringTable.Lookup(29185)];
            journalLines[position].EndEdit();
        }

        // The closing row is added even when no group exists, and it then carries a total of 0.
        BindingContext[journalLines].AddNew();
        position = BindingContext[journalLines].Position;
        journalLines[position][StringTable.Lookup(30458)] = MainForm.CompanyCode;
        journalLines[position][StringTable.Lookup(29349)] = StringTable.Lookup(812693);
        journalLines[position][StringTable.Lookup(29356)] = entryDate;
        // doie and its looked-up string take the place of a group code on the closing row.
        journalLines[position][StringTable.Lookup(29369)] = doie;
        journalLines[position][StringTable.Lookup(29419)] = MainForm.LookupSecondaryString(doie);
        journalLines[position][StringTable.Lookup(29330)] = headerText;
        journalLines[position][StringTable.Lookup(29315)] = total;
        journalLines[position][StringTable.Lookup(29322)] = 0;
        journalLines[position][StringTable.Lookup(31788)] = doib;
        journalLines[position][StringTable.Lookup(29191)] = headerCode;
        journalLines[position][StringTable.Lookup(29185)] = currentRow[StringTable.Lookup(29185)];
        journalLines[position].EndEdit();
    }

    /// <summary>
    /// The combined test uses the non-short-circuit &amp;, so nameEdited is read even when the
    /// first part is false. The result is the same as with &amp;&amp;.
    /// </summary>
    private void HandleDatePickerLeave(object sender, System.EventArgs e)
    {
        // BeginEditing runs only when both isAdding and LogEnabled are false and the name was edited.
        if ((!isAdding && !LogEnabled) & nameEdited)
        {
            BeginEditing();
        }

        if (((DateTimePicker)sender).Focused)
        {
            // The key sequence from StringTable 686613 is sent only while the picker that raised
            // the event still has focus. The cast requires these handlers to be attached only to
            // DateTimePicker controls.
            SendKeys.Send(StringTable.Lookup(686613));
        }
    }

    /// <summary>
    /// Same pattern as the Leave handler, but the edit check uses comboEdited instead of
    /// nameEdited.
    /// </summary>
    private void HandleDatePickerValidating(object sender, System.EventArgs e)
    {
        if ((!isAdding && !LogEnabled) & comboEdited)
        {
            BeginEditing();
            // dofo records that BeginEditing ran from the validating path.
            dofo = true;
        }

        if (((DateTimePicker)sender).Focused)
        {
            SendKeys.Send(StringTable.Lookup(686613));
        }
    }

    /// <summary>
    /// Unlike the other two handlers, Enter only sends the key sequence and never starts editing.
    /// </summary>
    private void HandleDatePickerEnter(object sender, System.EventArgs e)
    {
        if (((DateTimePicker)sender).Focused)
        {
            SendKeys.Send(StringTable.Lookup(686613));
        }
    }

    /// <summary>
    /// Writes one insert per filtered SourceLines row whose item passes the itemsView check. Rows
    /// without a match are skipped silently.
    /// </summary>
    private void SaveInterestRows()
    {
        int index = -1;
        SourceLines.RowFilter = StringTable.Lookup(1219481);
        if (SourceLines.Count > 0)
        {
            // The command joins MainForm.Transaction only when at least one filtered row exists,
            // so the caller's transaction has to be open before this runs.
            interestInsertCommand.Transaction = MainForm.Transaction;
        }

        string documentNo = "";
        double rate = 0d;
        double priceDifference = 0d;
        double amount = 0d;
        double discount = 0d;
        double divisor = 0d;
        double unitPrice = 0d;
        double tax = 0d;
        double quantity = 0d;
        for (int i = 0; i <= SourceLines.Count - 1; i++)
        {
            // DataView.Find searches on itemsView's sort key, so itemsView must be sorted on the
            // column that holds 24433 values. It returns -1 when nothing matches.
            index = itemsView.Find(SourceLines[i][StringTable.Lookup(24433)]);
            // Rows are written only when the matching itemsView item exists and its 26586 field equals
            // the looked-up value.
            if (index != -1 && itemsView[index][StringTable.Lookup(26586)].ToString() == StringTable.Lookup(224869))
            {
                // A fresh document number is drawn and stored as the last one before the insert.
                // It is used up even if the insert is skipped or fails.
                documentNo = amountFormatter.NewDocumentNumber(StringTable.Lookup(224869));
                amountFormatter.StoreLastNumber(StringTable.Lookup(224869), documentNo);
                try
                {
                    amount = Convert.ToDouble(SourceLines[i][StringTable.Lookup(29684)]);
                }
                catch
                {
                    amount = 0d;
                }

                try
                {
                    discount = Convert.ToDouble(SourceLines[i][StringTable.Lookup(27535)]);
                }
                catch
                {
                    discount = 0d;
                }

                try
                {
                    quantity = Convert.ToDouble(SourceLines[i][StringTable.Lookup(24908)]);
                }
                catch
                {
                    quantity = 0d;
                }

                // The amount rule matches GenerateJournalLines' non-fixed mode without the 100245
                // add-back: 29684 minus 27535, and minus 29663 when checkBox1 is clear.
                if (checkBox1.Checked)
                {
                    amount = amount - discount;
                }
                else
                {
                    try
                    {
                        tax = Convert.ToDouble(SourceLines[i][StringTable.Lookup(29663)]);
                    }
                    catch
                    {
                        tax = 0d;
                    }

                    amount = amount - discount - tax;
                }

                try
                {
                    // A missing or unconvertible 355603 value falls back to 1, giving a rate of
                    // 100.
                    divisor = Convert.ToDouble(itemsView[index][StringTable.Lookup(355603)]);
                }
                catch
                {
                    divisor = 1d;
                }

                // With a divisor of 4, rate is 25. For the next two lines, an amount of 120 over a
                // quantity of 10 gives unitPrice 12 and priceDifference 10 × 11 = 110. A quantity
                // or divisor of 0 does not throw with doubles: it gives infinity or NaN, which
                // Math.Round passes through.
                rate = Math.Round(100d / divisor, MainForm.DecimalPlaces, MainForm.RoundingMode);
                unitPrice = Math.Round(amount / quantity, MainForm.DecimalPlaces, MainForm.RoundingMode);
                priceDifference = Math.Round(quantity * (unitPrice - 1d), MainForm.DecimalPlaces, MainForm.RoundingMode);
                // Every parameter is set by name on each pass, so no value carries over from one
                // row to the next.
                interestInsertCommand.Parameters[StringTable.Lookup(30458)].Value = MainForm.CompanyCode;
                interestInsertCommand.Parameters[StringTable.Lookup(26611)].Value = documentNo;
                interestInsertCommand.Parameters[StringTable.Lookup(26586)].Value = "";
                interestInsertCommand.Parameters[StringTable.Lookup(29260)].Value = currentRow[StringTable.Lookup(29260)];
                interestInsertCommand.Parameters[StringTable.Lookup(25655)].Value =
                    itemsView[index][StringTable.Lookup(99388)];
                interestInsertCommand.Parameters[StringTable.Lookup(29191)].Value = "";
                interestInsertCommand.Parameters[StringTable.Lookup(25662)].Value =
                    itemsView[index][StringTable.Lookup(355136)];
                interestInsertCommand.Parameters[StringTable.Lookup(25609)].Value = StringTable.Lookup(687596);
                interestInsertCommand.Parameters[StringTable.Lookup(28831)].Value =
                    SourceLines[i][StringTable.Lookup(28831)];
                interestInsertCommand.Parameters[StringTable.Lookup(31455)].Value = false;
                interestInsertCommand.Parameters[StringTable.Lookup(28794)].Value = currentRow[StringTable.Lookup(29191)];
                interestInsertCommand.Parameters[StringTable.Lookup(25701)].Value = textBox1A.Text;
                interestInsertCommand.Parameters[StringTable.Lookup(25672)].Value = "";
                interestInsertCommand.Parameters[StringTable.Lookup(25811)].Value =
                    itemsView[index][StringTable.Lookup(100164)];
                interestInsertCommand.Parameters[StringTable.Lookup(25819)].Value = StringTable.Lookup(687596);
                interestInsertCommand.Parameters[StringTable.Lookup(25839)].Value = "";
                // The same picker date feeds the 25999, 26010 and 25771 parameters.
                interestInsertCommand.Parameters[StringTable.Lookup(25999)].Value = dateTimePicker2.Value.Date;
                interestInsertCommand.Parameters[StringTable.Lookup(26010)].Value = dateTimePicker2.Value.Date;
                interestInsertCommand.Parameters[StringTable.Lookup(30717)].Value = 0;
                interestInsertCommand.Parameters[StringTable.Lookup(26018)].Value = 0;
                interestInsertCommand.Parameters[StringTable.Lookup(26035)].Value = 0;
                interestInsertCommand.Parameters[StringTable.Lookup(26042)].Value = 1;
                interestInsertCommand.Parameters[StringTable.Lookup(25647)].Value = priceDifference;
                interestInsertCommand.Parameters[StringTable.Lookup(25771)].Value = dateTimePicker2.Value.Date;
                interestInsertCommand.Parameters[StringTable.Lookup(866895)].Value =
                    itemsView[index][StringTable.Lookup(24387)];
                interestInsertCommand.Parameters[StringTable.Lookup(26576)].Value = amount;
                interestInsertCommand.Parameters[StringTable.Lookup(25824)].Value = 0;
                interestInsertCommand.Parameters[StringTable.Lookup(25637)].Value = amount;
                interestInsertCommand.Parameters[StringTable.Lookup(25619)].Value = rate;
                interestInsertCommand.Parameters[StringTable.Lookup(25627)].Value = 0;
                interestInsertCommand.Parameters[StringTable.Lookup(25710)].Value =
                    itemsView[index][StringTable.Lookup(355603)];
                interestInsertCommand.Parameters[StringTable.Lookup(25691)].Value = 0;
                interestInsertCommand.Parameters[StringTable.Lookup(25747)].Value =
                    SourceLines[i][StringTable.Lookup(24908)];
                interestInsertCommand.Parameters[StringTable.Lookup(25750)].Value = unitPrice;
                interestInsertCommand.Parameters[StringTable.Lookup(26086)].Value = false;
                interestInsertCommand.Parameters[StringTable.Lookup(25507)].Value =
                    SourceLines[i][StringTable.Lookup(100253)];
                // MainForm.StartTime is the same for every row inserted in this pass.
                interestInsertCommand.Parameters[StringTable.Lookup(30411)].Value = MainForm.StartTime;
                try
                {
                    // The insert runs only when saveSucceeded is set. A failure is reported through HandleSaveError
                    // and the loop goes on with the next row.
                    if (saveSucceeded)
                    {
                        interestInsertCommand.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    HandleSaveError(ex.Message);
                }
            }
        }

        // Clears the filter so later readers of SourceLines see every row.
        SourceLines.RowFilter = string.Empty;
    }

    /// <summary>
    /// Holds the form and a flag so ShowLinesLater can be called later with that flag.
    /// </summary>
    private sealed class RecalcClosure
    {
        /// <summary>
        /// Owner must be set before Run is called, or Run throws a NullReferenceException.
        /// </summary>
        public InventoryForm3 Owner;
        public bool Flag;

        /// <summary>
        /// Forwards Flag to Owner.ShowLinesLater, letting that call be deferred as a parameterless
        /// delegate.
        /// </summary>
        internal void Run()
        {
            Owner.ShowLinesLater(Flag);
        }
    }
}
