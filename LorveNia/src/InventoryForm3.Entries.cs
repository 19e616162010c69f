/*
 * Builds journal rows for the current header record from its source lines, feeds grid lookup
 * editors, and posts the document in a single database transaction. PostTransaction opens the
 * primary connection and starts a ReadCommitted transaction that PendingCommand and two update
 * commands share. It runs them in order while the shared saveSucceeded flag stays true, then
 * commits, optionally logs, and closes the connection. RebuildEntries and RebuildEntriesBasic both
 * clear journalLines, group the filtered SourceLines by two trimmed key columns, and may correct
 * the first group against header totals. They then append rows for the groups and for header
 * amounts, which differ between the two methods, and finish by copying header-level values into
 * every row. The grid handlers rebuild a LookUpEdit's list when its column gains focus.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.Windows.Forms;

public partial class InventoryForm3
    : BaseForm
{
    /// <summary>
    /// Writes newValue against documentNo through two commands and commits them together with
    /// whatever RunPendingCommand and UpdateCurrentDocument execute. Before being spliced between
    /// looked-up SQL fragments, newValue and documentNo have their single quotes doubled, and a
    /// null becomes an empty string. For example, O'Neil becomes O''Neil. The method has no early
    /// return, so every call that returns normally reaches the final Close, whether or not the
    /// commit ran.
    /// </summary>
    private void PostTransaction(string documentNo, string newValue)
    {
        OdbcCommand headerCommand = new OdbcCommand();
        OdbcCommand lineCommand = new OdbcCommand();
        headerCommand.Connection = MainForm.ConnectionPrimary;
        lineCommand.Connection = MainForm.ConnectionPrimary;
        // The SQL shape comes from fixed StringTable fragments. Only the two escaped arguments and
        // MainForm.SelectedCode vary between calls.
        headerCommand.CommandText = StringTable.Lookup(1219379) + (newValue ?? "").Replace("'", "''") +
                                    StringTable.Lookup(1219346) + (documentNo ?? "").Replace("'", "''") +
                                    StringTable.Lookup(1219432) + MainForm.SelectedCode;
        // This command ends with a fixed fragment instead of a selected code, so only newValue and
        // documentNo vary in it.
        lineCommand.CommandText = StringTable.Lookup(1219453) + (newValue ?? "").Replace("'", "''") +
                                  StringTable.Lookup(1219495) + (documentNo ?? "").Replace("'", "''") +
                                  StringTable.Lookup(675629);
        // StartTime is read from the server clock before the transaction begins, so it marks the
        // start of this save in server time.
        MainForm.StartTime = MainForm.GetServerTime();
        // The connection is opened only when it is Closed. Any other state is used as it is.
        if (MainForm.ConnectionPrimary.State == ConnectionState.Closed)
        {
            MainForm.ConnectionPrimary.Open();
        }

        // saveSucceeded starts true. The handlers, RunPendingCommand and UpdateCurrentDocument can clear it, and each later step runs
        // only while it stays true.
        saveSucceeded = true;
        // Under ReadCommitted, reads made inside the save see only data that other sessions have
        // already committed.
        MainForm.Transaction = MainForm.ConnectionPrimary.BeginTransaction(IsolationLevel.ReadCommitted);
        // currentRow is refreshed from the header binding here, so later steps that use it see the
        // record that was current when the save started.
        currentRow = (DataRowView) this.BindingContext[HeaderRows].Current;
        // An OdbcCommand on a connection with a pending local transaction must have that
        // transaction assigned before it can execute. For that reason all three commands get the
        // same object before anything runs.
        PendingCommand.Transaction = MainForm.Transaction;
        headerCommand.Transaction = MainForm.Transaction;
        lineCommand.Transaction = MainForm.Transaction;
        // RunPendingCommand and UpdateCurrentDocument run after the transaction is attached to PendingCommand, so whatever they
        // execute is part of the same commit.
        this.RunPendingCommand();
        this.UpdateCurrentDocument();
        try
        {
            // A failure here is reported through HandleSaveError and does not stop the next step. Whether the
            // commit still happens depends only on saveSucceeded.
            if (saveSucceeded)
            {
                headerCommand.ExecuteNonQuery();
            }
        }
        catch (Exception xce)
        {
            // Only the message is passed to HandleSaveError. The exception object itself goes no
            // further.
            HandleSaveError(xce.Message);
        }

        try
        {
            if (saveSucceeded)
            {
                lineCommand.ExecuteNonQuery();
            }
        }
        catch (Exception yce)
        {
            HandleSaveError(yce.Message);
        }

        if (saveSucceeded)
        {
            try
            {
                MainForm.Transaction.Commit();
                // The log entry is written only after Commit returns, so a commit that throws
                // leaves no log record. The entry records rowTextBefore and rowTextAfter under
                // documentName.
                if (LogEnabled)
                {
                    MainForm.SaveLog(this.Text, documentName, StringTable.Lookup(666456), rowTextBefore, rowTextAfter);
                }
            }
            catch (Exception cex)
            {
                // A failed commit goes through the same HandleSaveError path as a failed update.
                HandleSaveError(cex.Message);
            }
        }

        // The connection is closed after every attempt, committed or not, so the next call finds
        // it Closed and reopens it.
        MainForm.ConnectionPrimary.Close();
    }

    private void OnFormActivated(object sender, EventArgs e)
    {
        // When MainForm.ShowIcons is off, activating the form changes nothing.
        if (MainForm.ShowIcons)
        {
            MainForm.BusyMode = MenuCommands.ViewMode2.Active;
            this.BackColor = Color.AliceBlue;
        }
    }

    private void OnReferenceChanged(object sender, EventArgs e)
    {
        // The reference box text is copied to Document.ReferenceText on every change, not only when saving.
        Document.ReferenceText = textBox1.Text;
    }

    /// <summary>
    /// Acts only when the focused column's field matches the looked-up name and the editor open on
    /// it is a LookUpEdit. Other columns and editor types leave the data source alone. The list is
    /// rebuilt each time that column gains focus, so it follows the current SourceLines row.
    /// </summary>
    private void OnFocusedColumnChanged(object sender, EventArgs e)
    {
        DevExpress.XtraGrid.Views.Grid.GridView view =
            sender as DevExpress.XtraGrid.Views.Grid.GridView;
        if (view.FocusedColumn.FieldName == StringTable.Lookup(101158) &&
            view.ActiveEditor is DevExpress.XtraEditors.LookUpEdit)
        {
            this.LoadLookupSource(
                view);
        }
    }

    /// <summary>
    /// Picks the LookUpEdit's data source from the current SourceLines row by testing in a fixed
    /// order: the boolean flag column first, then two type values, then a third, and otherwise a
    /// list keyed by the row's own value in the focused field. The first match assigns its list and
    /// returns. A flagged row therefore always gets SupplierList, whatever its type column holds.
    /// </summary>
    private void LoadLookupSource(DevExpress.XtraGrid.Views.Grid.GridView view)
    {
        DevExpress.XtraEditors.LookUpEdit editor =
            (DevExpress.XtraEditors.LookUpEdit) view.ActiveEditor;
        int position = this.BindingContext[SourceLines].Position;
        // Position is -1 when SourceLines has no current row. The editor then keeps whatever data
        // source it already had.
        if (position == -1)
        {
            return;
        }

        if ((bool) SourceLines[position][StringTable.Lookup(101172)] == true)
        {
            MainForm.FillRates(SourceLines[position][StringTable.Lookup(24433)].ToString(), SupplierList);
            editor.Properties.DataSource = SupplierList;
            return;
        }

        // The type value is trimmed before each comparison, so leading or trailing spaces in the
        // stored text do not prevent a match.
        if (SourceLines[position][StringTable.Lookup(101182)].ToString().Trim() ==
            StringTable.Lookup(817730) ||
            SourceLines[position][StringTable.Lookup(101182)].ToString().Trim() ==
            StringTable.Lookup(721462))
        {
            // Both accepted type values lead to the same CategoryList.
            this.LoadWarnings();
            editor.Properties.DataSource = CategoryList;
            return;
        }

        if (SourceLines[position][StringTable.Lookup(101182)].ToString().Trim() ==
            StringTable.Lookup(707075))
        {
            // For the third type value, dojk is assigned as it stands, with no reload.
            editor.Properties.DataSource = dojk;
            return;
        }

        // AccountList is cleared first so entries loaded for an earlier row are not kept alongside
        // the ones for this row's key.
        AccountList.Clear();
        MainForm.FillItemsByKey(SourceLines[position][StringTable.Lookup(101158)].ToString(), AccountList);
        editor.Properties.DataSource = AccountList;
    }

    /// <summary>
    /// Rebuilds journalLines from the current header row and the filtered SourceLines. Line amounts
    /// are summed into groups, and the first group may be corrected so the total matches the header
    /// amounts. Rows are then appended in a fixed order: groups, service, dogr, positive
    /// ReturnAmount, fee, negative ReturnAmount, dogu, and the doog pair. Finally, header-level
    /// fields are copied into every row. translateCode chooses whether the header's group code is
    /// used raw or passed through FindDescriptionByCode.
    /// </summary>
    private void RebuildEntries(bool translateCode)
    {
        // In fixed-amount mode ApplyFixedAmounts runs before the current row is read, and line amounts then
        // come from a fixed column instead of being computed.
        if (UseFixedAmounts)
        {
            this.ApplyFixedAmounts();
        }

        currentRow = (DataRowView) this.BindingContext[HeaderRows].Current;
        try
        {
            // Any exception from clearing is swallowed. If the clear fails, the old rows stay and
            // the new rows are appended after them.
            journalLines.Table.Clear();
        }
        catch
        {
        }

        string serviceAccount = "";
        string groupCode = "";
        if (translateCode)
        {
            // With translateCode, the header's raw code is mapped through FirstLookupList. The
            // result goes into the group column of every row built below.
            groupCode = MainForm.FindDescriptionByCode(currentRow[StringTable.Lookup(29191)].ToString(), FirstLookupList);
        }
        else
        {
            groupCode = currentRow[StringTable.Lookup(29191)].ToString();
        }

        // Only the date part of the picker is kept, so all rows carry the same day with no time of
        // day.
        DateTime entryDate = dateTimePicker6.Value.Date;
        // doib is refreshed from textBox1A here and is written into every row below.
        doib = textBox1A.Text;
        string description = currentRow[StringTable.Lookup(29330)].ToString();
        bool found;
        double lineAmount = 0;
        double lineTotal = 0;
        // Both arrays hold at least 20 slots and never fewer than the unfiltered table's row
        // count. The number of groups cannot exceed the number of filtered rows, so lastGroup
        // stays in range. Slot 0 also exists when no row passes the filter, which the adjustment
        // step relies on.
        double[] groupAmounts = new double[Math.Max(20, SourceLines.Table.Rows.Count)];
        string[,] groupKeys = new string[Math.Max(20, SourceLines.Table.Rows.Count), 2];
        // lastGroup is the index of the last used group slot, and -1 means no groups yet. Near the
        // end of the method the same variable is reused for an unrelated index.
        int lastGroup = -1;
        int row = -1;
        // A positive DiscountAmount is replaced by dogr times MainForm.Balance, rounded, and the
        // rounding difference is taken off one source line. For example, with two decimals:
        // DiscountAmount 10.00, dogr 100 and Balance 0.0997 give roundedDiscount 9.97 and
        // difference 0.03. DiscountAmount becomes 9.97, and 0.03 is subtracted from the first
        // filtered row's column that the discount branches below add into each line amount.
        if (DiscountAmount > 0)
        {
            double roundedDiscount = 0;
            double difference = 0;
            roundedDiscount = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(dogr *
                MainForm.Balance), MainForm.DecimalPlaces, MainForm.RoundingMode));
            difference = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(DiscountAmount -
                roundedDiscount), MainForm.DecimalPlaces, MainForm.RoundingMode));
            DiscountAmount = roundedDiscount;
            // This filter only chooses which row absorbs the difference. The main loop replaces it
            // with its own filter.
            SourceLines.RowFilter = StringTable.Lookup(1219514);
            // With no rows under the filter, DiscountAmount is still replaced, but the difference
            // is not applied to any line.
            if (SourceLines.Count > 0)
            {
                difference = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal((double)
                    SourceLines[0][StringTable.Lookup(100245)] - difference), MainForm.DecimalPlaces,
                    MainForm.RoundingMode));
                SourceLines[0][StringTable.Lookup(100245)] = difference;
            }
        }

        // Only rows that pass this filter are summed and grouped. The filter is cleared again
        // after the loop.
        SourceLines.RowFilter = StringTable.Lookup(1210290);
        for (int i = 0; i < SourceLines.Count; i++)
        {
            // A line amount comes from one of three sources. Under UseFixedAmounts it is the fixed
            // column. Otherwise it is the difference of two columns, and a third column is also
            // subtracted when checkBox1 is unchecked. When DiscountAmount is nonzero, the discount
            // column is added in both computed cases.
            if (UseFixedAmounts)
            {
                lineAmount = (double) SourceLines[i][StringTable.Lookup(99332)];
            }
            else if (checkBox1.Checked == true)
            {
                try
                {
                    if (DiscountAmount == 0)
                    {
                        lineAmount = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(
                            (double) SourceLines[i][StringTable.Lookup(29684)] - (double)
                            SourceLines[i][StringTable.Lookup(27535)]), MainForm.DecimalPlaces,
                            MainForm.RoundingMode));
                    }
                    else
                    {
                        lineAmount = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(
                            (double) SourceLines[i][StringTable.Lookup(29684)] - (double)
                            SourceLines[i][StringTable.Lookup(27535)] + (double)
                            SourceLines[i][StringTable.Lookup(100245)]), MainForm.DecimalPlaces,
                            MainForm.RoundingMode));
                    }
                }
                catch
                {
                    // A cast that fails, for example on a DBNull cell, makes this line count as 0
                    // instead of stopping the rebuild.
                    lineAmount = 0;
                }
            }
            else
            {
                try
                {
                    if (DiscountAmount == 0)
                    {
                        lineAmount = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(
                            (double) SourceLines[i][StringTable.Lookup(29684)] - (double)
                            SourceLines[i][StringTable.Lookup(27535)] - (double)
                            SourceLines[i][StringTable.Lookup(29663)]), MainForm.DecimalPlaces,
                            MainForm.RoundingMode));
                    }
                    else
                    {
                        lineAmount = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(
                            (double) SourceLines[i][StringTable.Lookup(29684)] - (double)
                            SourceLines[i][StringTable.Lookup(27535)] - (double)
                            SourceLines[i][StringTable.Lookup(29663)] + (double)
                            SourceLines[i][StringTable.Lookup(100245)]), MainForm.DecimalPlaces,
                            MainForm.RoundingMode));
                    }
                }
                catch
                {
                    lineAmount = 0;
                }
            }

            // The running total is rounded at each step, so it tracks the rounded line amounts. It
            // is read only by the adjustment check below.
            lineTotal = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(lineTotal + lineAmount),
                MainForm.DecimalPlaces, MainForm.RoundingMode));
            found = false;
            // Groups are found by linear search over the two trimmed keys with exact string
            // comparison, so they keep first-appearance order. For example, rows (A,X,5), (B,X,3),
            // (A,X,2) give group 0 A/X = 7 and group 1 B/X = 3, with lastGroup 1.
            for (int j = 0; j <= lastGroup; j++)
            {
                if (groupKeys[j, 0] == SourceLines[i][StringTable.Lookup(100164)].ToString().Trim() &&
                    groupKeys[j, 1] == SourceLines[i][StringTable.Lookup(29191)].ToString().Trim())
                {
                    found = true;
                    try
                    {
                        groupAmounts[j] = System.Convert.ToDouble(System.Math.Round(
                            System.Convert.ToDecimal(groupAmounts[j] + lineAmount), MainForm.DecimalPlaces,
                            MainForm.RoundingMode));
                    }
                    catch
                    {
                    }

                    break;
                }
            }

            // A key pair not seen before takes the next slot and starts at this line's amount.
            if (!found)
            {
                lastGroup = lastGroup + 1;
                groupKeys[lastGroup, 0] = SourceLines[i][StringTable.Lookup(100164)].ToString().Trim();
                groupKeys[lastGroup, 1] = SourceLines[i][StringTable.Lookup(29191)].ToString().Trim();
                try
                {
                    groupAmounts[lastGroup] = lineAmount;
                }
                catch
                {
                }
            }
        }

        // The filter is cleared so the view shows all rows again before the journal rows are
        // built.
        SourceLines.RowFilter = "";
        // In fixed-amount mode no adjustment is made, and the fixed-column amounts are used as
        // they are.
        if (UseFixedAmounts == false)
        {
            // The adjustment runs only when AdjustmentAmount is nonzero. The expected total is
            // BaseAmount + dogn + dogu - dogr - ServiceAmount, plus DiscountAmount when that is
            // nonzero. Any difference between lineTotal and this expected total is taken off group
            // 0, and the comparison is exact. Example: lineTotal 100.02 against an expected 100.00
            // lowers group 0 by 0.02.
            if (DiscountAmount == 0)
            {
                if (AdjustmentAmount != 0)
                {
                    if (lineTotal != (BaseAmount + (dogn + dogu - dogr - ServiceAmount)))
                    {
                        // The first group absorbs the whole difference, and lineTotal keeps its
                        // value. With no groups, slot 0 is written but never becomes a row.
                        groupAmounts[0] = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(
                            groupAmounts[0] - (lineTotal - (BaseAmount + dogn + dogu - dogr - ServiceAmount))),
                            MainForm.DecimalPlaces, MainForm.RoundingMode));
                    }
                }
            }
            else if (AdjustmentAmount != 0)
            {
                if (lineTotal != (BaseAmount + (dogn + dogu + DiscountAmount - dogr - ServiceAmount)))
                {
                    groupAmounts[0] = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(
                        groupAmounts[0] - (lineTotal - (BaseAmount + dogn + dogu + DiscountAmount - dogr - ServiceAmount))),
                        MainForm.DecimalPlaces, MainForm.RoundingMode));
                }
            }
        }

        // One row is added per group. A group amount above zero goes into the 29322 column, with
        // the 29315 column set to 0. A zero or negative amount is negated into the 29315 column.
        // For example, -12.50 stores 12.50 in the 29315 column and 0 in the 29322 column.
        for (int g = 0; g <= lastGroup; g++)
        {
            // AddNew makes the new row current, so Position is read right after it to address that
            // row. EndEdit commits the row before the next AddNew.
            this.BindingContext[journalLines].AddNew();
            row = this.BindingContext[journalLines].Position;
            journalLines[row][StringTable.Lookup(30458)] = MainForm.CompanyCode;
            journalLines[row][StringTable.Lookup(29349)] = StringTable.Lookup(812693);
            journalLines[row][StringTable.Lookup(29356)] = entryDate;
            // An empty first key gets a default code and name pair chosen by MainForm.ShowPrices.
            // A non-empty key becomes the code itself, with its name from LookupSecondaryString.
            // The second key only separates groups, and every row receives groupCode from the
            // header.
            if (string.IsNullOrEmpty(groupKeys[g, 0]))
            {
                if (MainForm.ShowPrices)
                {
                    journalLines[row][StringTable.Lookup(29369)] = DefaultDebitCodeAlt;
                    journalLines[row][StringTable.Lookup(29419)] = doia;
                }
                else
                {
                    journalLines[row][StringTable.Lookup(29369)] = DefaultDebitCode;
                    journalLines[row][StringTable.Lookup(29419)] = DefaultCreditAccount;
                }

                journalLines[row][StringTable.Lookup(29191)] = groupCode;
            }
            else
            {
                journalLines[row][StringTable.Lookup(29369)] = groupKeys[g, 0];
                journalLines[row][StringTable.Lookup(29419)] = MainForm.LookupSecondaryString(groupKeys[g, 0]);
                journalLines[row][StringTable.Lookup(29191)] = groupCode;
            }

            journalLines[row][StringTable.Lookup(29330)] = description;
            if (groupAmounts[g] > 0)
            {
                journalLines[row][StringTable.Lookup(29315)] = 0;
                journalLines[row][StringTable.Lookup(29322)] = groupAmounts[g];
            }
            else
            {
                journalLines[row][StringTable.Lookup(29315)] = (groupAmounts[g] * -1);
                journalLines[row][StringTable.Lookup(29322)] = 0;
            }

            journalLines[row][StringTable.Lookup(31788)] = doib;
            journalLines[row][StringTable.Lookup(29185)] = currentRow[StringTable.Lookup(29185)];
            journalLines[row].EndEdit();
        }

        // This row is added only for a positive ServiceAmount, which goes into the 29322 column.
        // The account comes from the header's column when it can be read and is not blank. A
        // failed read or a blank value falls back to doht and dohy.
        if (ServiceAmount > 0)
        {
            this.BindingContext[journalLines].AddNew();
            row = this.BindingContext[journalLines].Position;
            journalLines[row][StringTable.Lookup(30458)] = MainForm.CompanyCode;
            journalLines[row][StringTable.Lookup(29349)] = StringTable.Lookup(812693);
            journalLines[row][StringTable.Lookup(29356)] = entryDate;
            try
            {
                serviceAccount = currentRow[StringTable.Lookup(26652)].ToString().Trim();
            }
            catch
            {
                serviceAccount = "";
            }

            if (string.IsNullOrEmpty(serviceAccount))
            {
                journalLines[row][StringTable.Lookup(29369)] = doht;
                journalLines[row][StringTable.Lookup(29419)] = dohy;
            }
            else
            {
                journalLines[row][StringTable.Lookup(29369)] = serviceAccount;
                // When the header supplies the account, the name is taken from comboBox7's text
                // instead of being looked up.
                journalLines[row][StringTable.Lookup(29419)] = comboBox7.Text;
            }

            journalLines[row][StringTable.Lookup(29330)] = description;
            journalLines[row][StringTable.Lookup(29315)] = 0;
            journalLines[row][StringTable.Lookup(29322)] = ServiceAmount;
            journalLines[row][StringTable.Lookup(31788)] = doib;
            journalLines[row][StringTable.Lookup(29191)] = groupCode;
            journalLines[row][StringTable.Lookup(29185)] = currentRow[StringTable.Lookup(29185)];
            journalLines[row].EndEdit();
        }

        // This row is added only for a positive dogr, and checkBox4 chooses the code and name
        // pair. The amount is dogr less the already rounded DiscountAmount. For example, dogr 100
        // and DiscountAmount 9.97 put 90.03 in the 29322 column.
        if (dogr > 0)
        {
            this.BindingContext[journalLines].AddNew();
            row = this.BindingContext[journalLines].Position;
            journalLines[row][StringTable.Lookup(30458)] = MainForm.CompanyCode;
            journalLines[row][StringTable.Lookup(29349)] = StringTable.Lookup(812693);
            journalLines[row][StringTable.Lookup(29356)] = entryDate;
            if (checkBox4.Checked == true)
            {
                journalLines[row][StringTable.Lookup(29369)] = dohr;
                journalLines[row][StringTable.Lookup(29419)] = AlternateCreditName;
            }
            else
            {
                journalLines[row][StringTable.Lookup(29369)] = DefaultCreditCode;
                journalLines[row][StringTable.Lookup(29419)] = AlternateCreditAccount;
            }

            journalLines[row][StringTable.Lookup(29330)] = description;
            journalLines[row][StringTable.Lookup(29315)] = 0;
            journalLines[row][StringTable.Lookup(29322)] =
                System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(dogr -
                DiscountAmount), MainForm.DecimalPlaces, MainForm.RoundingMode));
            journalLines[row][StringTable.Lookup(31788)] = doib;
            journalLines[row][StringTable.Lookup(29191)] = groupCode;
            journalLines[row][StringTable.Lookup(29185)] = currentRow[StringTable.Lookup(29185)];
            journalLines[row].EndEdit();
        }

        // Only fixed-amount mode adds a ReturnAmount row. A positive amount is booked to doid in
        // the 29322 column before the fee row. A negative amount is booked after the fee row,
        // negated into the 29315 column. Zero adds nothing.
        if (UseFixedAmounts)
        {
            if (ReturnAmount > 0)
            {
                this.BindingContext[journalLines].AddNew();
                row = this.BindingContext[journalLines].Position;
                journalLines[row][StringTable.Lookup(30458)] = MainForm.CompanyCode;
                journalLines[row][StringTable.Lookup(29349)] = StringTable.Lookup(812693);
                journalLines[row][StringTable.Lookup(29356)] = entryDate;
                journalLines[row][StringTable.Lookup(29369)] = doid;
                journalLines[row][StringTable.Lookup(29419)] = MainForm.LookupSecondaryString(doid);
                journalLines[row][StringTable.Lookup(29330)] = description;
                journalLines[row][StringTable.Lookup(29315)] = 0;
                journalLines[row][StringTable.Lookup(29322)] = ReturnAmount;
                journalLines[row][StringTable.Lookup(31788)] = doib;
                journalLines[row][StringTable.Lookup(29191)] = groupCode;
                journalLines[row][StringTable.Lookup(29185)] = currentRow[StringTable.Lookup(29185)];
                journalLines[row].EndEdit();
            }
        }

        // A fee account on the header row overrides the defaults. If the cast fails, for example
        // on DBNull, the exception is swallowed, feeAccount stays empty, and FeeAccountCode and
        // FeeAccountName are used.
        string feeAccount = "";
        try
        {
            feeAccount = (string) HeaderRows[this.BindingContext[HeaderRows].Position][StringTable.Lookup(
                355892)];
        }
        catch
        {
        }

        // The fee row is always added, with dogn in the 29315 column, even when dogn is 0.
        this.BindingContext[journalLines].AddNew();
        row = this.BindingContext[journalLines].Position;
        journalLines[row][StringTable.Lookup(30458)] = MainForm.CompanyCode;
        journalLines[row][StringTable.Lookup(29349)] = StringTable.Lookup(812693);
        journalLines[row][StringTable.Lookup(29356)] = entryDate;
        if (string.IsNullOrEmpty(feeAccount))
        {
            journalLines[row][StringTable.Lookup(29369)] = FeeAccountCode;
            journalLines[row][StringTable.Lookup(29419)] = FeeAccountName;
        }
        else
        {
            journalLines[row][StringTable.Lookup(29369)] = feeAccount;
            journalLines[row][StringTable.Lookup(29419)] = MainForm.LookupSecondaryString(feeAccount);
        }

        journalLines[row][StringTable.Lookup(29330)] = description;
        journalLines[row][StringTable.Lookup(29315)] = dogn;
        journalLines[row][StringTable.Lookup(29322)] = 0;
        journalLines[row][StringTable.Lookup(31788)] = doib;
        journalLines[row][StringTable.Lookup(29191)] = groupCode;
        journalLines[row][StringTable.Lookup(29185)] = currentRow[StringTable.Lookup(29185)];
        journalLines[row].EndEdit();
        if (UseFixedAmounts)
        {
            if (ReturnAmount < 0)
            {
                this.BindingContext[journalLines].AddNew();
                row = this.BindingContext[journalLines].Position;
                journalLines[row][StringTable.Lookup(30458)] = MainForm.CompanyCode;
                journalLines[row][StringTable.Lookup(29349)] = StringTable.Lookup(812693);
                journalLines[row][StringTable.Lookup(29356)] = entryDate;
                journalLines[row][StringTable.Lookup(29369)] = doid;
                journalLines[row][StringTable.Lookup(29419)] = MainForm.LookupSecondaryString(doid);
                journalLines[row][StringTable.Lookup(29330)] = description;
                // Negating makes the stored value positive, so a ReturnAmount of -4 stores 4.
                journalLines[row][StringTable.Lookup(29315)] = (ReturnAmount * -1);
                journalLines[row][StringTable.Lookup(29322)] = 0;
                journalLines[row][StringTable.Lookup(31788)] = doib;
                journalLines[row][StringTable.Lookup(29191)] = groupCode;
                journalLines[row][StringTable.Lookup(29185)] = currentRow[StringTable.Lookup(29185)];
                journalLines[row].EndEdit();
            }
        }

        // Only a positive dogu adds a row: doic with dogu in the 29315 column, its name from
        // LookupSecondaryString.
        if (dogu > 0)
        {
            this.BindingContext[journalLines].AddNew();
            row = this.BindingContext[journalLines].Position;
            journalLines[row][StringTable.Lookup(30458)] = MainForm.CompanyCode;
            journalLines[row][StringTable.Lookup(29349)] = StringTable.Lookup(812693);
            journalLines[row][StringTable.Lookup(29356)] = entryDate;
            journalLines[row][StringTable.Lookup(29369)] = doic;
            journalLines[row][StringTable.Lookup(29419)] = MainForm.LookupSecondaryString(doic);
            journalLines[row][StringTable.Lookup(29330)] = description;
            journalLines[row][StringTable.Lookup(29315)] = dogu;
            journalLines[row][StringTable.Lookup(29322)] = 0;
            journalLines[row][StringTable.Lookup(31788)] = doib;
            journalLines[row][StringTable.Lookup(29191)] = groupCode;
            journalLines[row][StringTable.Lookup(29185)] = currentRow[StringTable.Lookup(29185)];
            journalLines[row].EndEdit();
        }

        // Any doog choice other than the first item, with something selected, adds two rows of
        // dogn that offset each other. The first puts the fee account in the 29322 column, which
        // reverses the fee row above. The second puts dooi's selected code in the 29315 column.
        // The net effect moves dogn from the fee account to the dooi account. Both descriptions
        // get the looked-up separator and SuffixTextBox's text appended.
        if (doog.SelectedIndex != 0 && doog.SelectedIndex != -1)
        {
            this.BindingContext[journalLines].AddNew();
            row = this.BindingContext[journalLines].Position;
            if (string.IsNullOrEmpty(feeAccount))
            {
                journalLines[row][StringTable.Lookup(29369)] = FeeAccountCode;
                journalLines[row][StringTable.Lookup(29419)] = FeeAccountName;
            }
            else
            {
                journalLines[row][StringTable.Lookup(29369)] = feeAccount;
                journalLines[row][StringTable.Lookup(29419)] = MainForm.LookupSecondaryString(feeAccount);
            }

            journalLines[row][StringTable.Lookup(30458)] = MainForm.CompanyCode;
            journalLines[row][StringTable.Lookup(29349)] = StringTable.Lookup(812693);
            journalLines[row][StringTable.Lookup(29356)] = entryDate;
            journalLines[row][StringTable.Lookup(29330)] = description + StringTable.Lookup(675818) +
                                                   SuffixTextBox.Text;
            journalLines[row][StringTable.Lookup(29322)] = dogn;
            journalLines[row][StringTable.Lookup(29315)] = 0;
            journalLines[row][StringTable.Lookup(31788)] = doib;
            journalLines[row][StringTable.Lookup(29191)] = groupCode;
            journalLines[row][StringTable.Lookup(29185)] = currentRow[StringTable.Lookup(29185)];
            journalLines[row].EndEdit();
            this.BindingContext[journalLines].AddNew();
            row = this.BindingContext[journalLines].Position;
            journalLines[row][StringTable.Lookup(30458)] = MainForm.CompanyCode;
            journalLines[row][StringTable.Lookup(29349)] = StringTable.Lookup(812693);
            journalLines[row][StringTable.Lookup(29356)] = entryDate;
            // This step needs a selected value in dooi, because its SelectedValue is turned into
            // the account code and the name lookup key.
            journalLines[row][StringTable.Lookup(29369)] = dooi.SelectedValue.ToString();
            journalLines[row][StringTable.Lookup(29419)] = MainForm.LookupSecondaryString(dooi.SelectedValue.
                ToString());
            journalLines[row][StringTable.Lookup(29330)] = description + StringTable.Lookup(675818) +
                                                   SuffixTextBox.Text;
            journalLines[row][StringTable.Lookup(29322)] = 0;
            journalLines[row][StringTable.Lookup(29315)] = dogn;
            journalLines[row][StringTable.Lookup(31788)] = doib;
            journalLines[row][StringTable.Lookup(29191)] = groupCode;
            journalLines[row][StringTable.Lookup(29185)] = currentRow[StringTable.Lookup(29185)];
            journalLines[row].EndEdit();
        }

        // lastGroup now holds the index dolk.Find returns for the header's key. A result of -1
        // means no match, and the dolk-derived fields stay unset on every row.
        lastGroup = dolk.Find(currentRow[StringTable.Lookup(29260)]);
        // This runs after all rows exist, so every row, whatever kind, carries the same
        // header-level values.
        for (int r = 0; r < journalLines.Count; r++)
        {
            journalLines[r][StringTable.Lookup(29459)] = customerLookup.Text;
            journalLines[r][StringTable.Lookup(29439)] = textBox1.Text;
            journalLines[r][StringTable.Lookup(29249)] = AdjustmentAmount;
            journalLines[r][StringTable.Lookup(29509)] = dogn;
            if (lastGroup != -1)
            {
                journalLines[r][StringTable.Lookup(29522)] = dolk[lastGroup][StringTable.Lookup(
                    100029)];
                journalLines[r][StringTable.Lookup(29532)] = dolk[lastGroup][StringTable.Lookup(
                    99975)];
                // Three dolk fields are joined with the looked-up separator into one text value.
                journalLines[r][StringTable.Lookup(29606)] = dolk[lastGroup][StringTable.Lookup(
                                                         99985)] + StringTable.Lookup(675823) +
                                                     dolk[lastGroup][StringTable.Lookup(
                                                         100048)] + StringTable.Lookup(675823) +
                                                     dolk[lastGroup][StringTable.Lookup(
                                                         100057)];
                journalLines[r][StringTable.Lookup(29622)] = dolk[lastGroup][StringTable.Lookup(
                    99991)];
                journalLines[r][StringTable.Lookup(29616)] = dolk[lastGroup][StringTable.Lookup(
                    29616)];
            }

            // The amount in words is built from dogn, the fee row's amount, and not from any group
            // total.
            journalLines[r][StringTable.Lookup(29575)] = amountFormatter.NumberInWords(dogn.ToString());
            // This date comes from dola, not from the entryDate picker used for the row dates.
            journalLines[r][StringTable.Lookup(29514)] = dola.Value.Date;
            journalLines[r].EndEdit();
        }
    }

    /// <summary>
    /// A reduced rebuild with no fixed-amount pass and no discount rebalancing. It adds only fee,
    /// group and dogr rows, with columns and signs swapped compared with RebuildEntries. The fee
    /// row comes first, with -dogn in the 29322 column. Each group puts its negated amount in the
    /// 29315 column whatever its sign, and a nonzero dogr puts -dogr there too. Grouping and the
    /// final header-level copy work as in RebuildEntries.
    /// </summary>
    private void RebuildEntriesBasic(bool translateCode)
    {
        currentRow = (DataRowView) this.BindingContext[HeaderRows].Current;
        try
        {
            // As in RebuildEntries, a failed clear is swallowed, and the new rows are appended
            // after any that remain.
            journalLines.Table.Clear();
        }
        catch
        {
        }

        string groupCode = "";
        if (translateCode)
        {
            groupCode = MainForm.FindDescriptionByCode(currentRow[StringTable.Lookup(29191)].ToString(), FirstLookupList);
        }
        else
        {
            groupCode = currentRow[StringTable.Lookup(29191)].ToString();
        }

        DateTime entryDate = dateTimePicker6.Value.Date;
        doib = textBox1A.Text;
        string description = currentRow[StringTable.Lookup(29330)].ToString();
        bool found;
        double lineAmount = 0;
        double lineTotal = 0;
        // The group slots are sized as in RebuildEntries, so they cannot run out, and slot 0
        // exists for the adjustment even when no row passes the filter.
        double[] groupAmounts = new double[Math.Max(20, SourceLines.Table.Rows.Count)];
        string[,] groupKeys = new string[Math.Max(20, SourceLines.Table.Rows.Count), 2];
        int lastGroup = -1;
        int row = -1;
        SourceLines.RowFilter = StringTable.Lookup(1210290);
        for (int i = 0; i < SourceLines.Count; i++)
        {
            // No discount column is added here, and DiscountAmount is not recomputed. checkBox1
            // alone decides whether the third column is subtracted.
            if (checkBox1.Checked == true)
            {
                try
                {
                    lineAmount = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(
                        (double) SourceLines[i][StringTable.Lookup(29684)] - (double)
                        SourceLines[i][StringTable.Lookup(27535)]), MainForm.DecimalPlaces,
                        MainForm.RoundingMode));
                }
                catch
                {
                    lineAmount = 0;
                }
            }
            else
            {
                try
                {
                    lineAmount = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(
                        (double) SourceLines[i][StringTable.Lookup(29684)] - (double)
                        SourceLines[i][StringTable.Lookup(27535)] - (double)
                        SourceLines[i][StringTable.Lookup(29663)]), MainForm.DecimalPlaces,
                        MainForm.RoundingMode));
                }
                catch
                {
                    lineAmount = 0;
                }
            }

            lineTotal = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(lineTotal + lineAmount),
                MainForm.DecimalPlaces, MainForm.RoundingMode));
            found = false;
            // Groups are matched on the same two trimmed keys and keep first-appearance order.
            for (int j = 0; j <= lastGroup; j++)
            {
                if (groupKeys[j, 0] == SourceLines[i][StringTable.Lookup(100164)].ToString().Trim() &&
                    groupKeys[j, 1] == SourceLines[i][StringTable.Lookup(29191)].ToString().Trim())
                {
                    found = true;
                    try
                    {
                        groupAmounts[j] = System.Convert.ToDouble(System.Math.Round(
                            System.Convert.ToDecimal(groupAmounts[j] + lineAmount), MainForm.DecimalPlaces,
                            MainForm.RoundingMode));
                    }
                    catch
                    {
                    }

                    break;
                }
            }

            if (!found)
            {
                lastGroup = lastGroup + 1;
                groupKeys[lastGroup, 0] = SourceLines[i][StringTable.Lookup(100164)].ToString().Trim();
                groupKeys[lastGroup, 1] = SourceLines[i][StringTable.Lookup(29191)].ToString().Trim();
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
        // The expected total always includes DiscountAmount, which adds nothing when it is 0.
        // Example: lineTotal 50.00 against an expected 49.95 lowers group 0 by 0.05.
        if (AdjustmentAmount != 0)
        {
            if (lineTotal != (BaseAmount + (dogn + dogu + DiscountAmount - dogr - ServiceAmount)))
            {
                groupAmounts[0] = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(
                    groupAmounts[0] - (lineTotal - (BaseAmount + dogn + dogu + DiscountAmount - dogr - ServiceAmount))),
                    MainForm.DecimalPlaces, MainForm.RoundingMode));
            }
        }

        string feeAccount = "";
        try
        {
            feeAccount = (string) HeaderRows[this.BindingContext[HeaderRows].Position][StringTable.Lookup(
                355892)];
        }
        catch
        {
        }

        // Unlike RebuildEntries, the fee row comes before the group rows, so it is always the
        // first row of journalLines.
        this.BindingContext[journalLines].AddNew();
        row = this.BindingContext[journalLines].Position;
        journalLines[row][StringTable.Lookup(30458)] = MainForm.CompanyCode;
        journalLines[row][StringTable.Lookup(29349)] = StringTable.Lookup(812693);
        journalLines[row][StringTable.Lookup(29356)] = entryDate;
        if (string.IsNullOrEmpty(feeAccount))
        {
            journalLines[row][StringTable.Lookup(29369)] = FeeAccountCode;
            journalLines[row][StringTable.Lookup(29419)] = FeeAccountName;
        }
        else
        {
            journalLines[row][StringTable.Lookup(29369)] = feeAccount;
            journalLines[row][StringTable.Lookup(29419)] = MainForm.LookupSecondaryString(feeAccount);
        }

        journalLines[row][StringTable.Lookup(29330)] = description;
        journalLines[row][StringTable.Lookup(29315)] = 0;
        // The amount is negated, so dogn 120 stores -120 in the 29322 column, while the 29315
        // column stays 0.
        journalLines[row][StringTable.Lookup(29322)] = (dogn * -1);
        journalLines[row][StringTable.Lookup(31788)] = doib;
        journalLines[row][StringTable.Lookup(29191)] = groupCode;
        journalLines[row][StringTable.Lookup(29185)] = currentRow[StringTable.Lookup(29185)];
        journalLines[row].EndEdit();
        for (int g = 0; g <= lastGroup; g++)
        {
            this.BindingContext[journalLines].AddNew();
            row = this.BindingContext[journalLines].Position;
            journalLines[row][StringTable.Lookup(30458)] = MainForm.CompanyCode;
            journalLines[row][StringTable.Lookup(29349)] = StringTable.Lookup(812693);
            journalLines[row][StringTable.Lookup(29356)] = entryDate;
            if (string.IsNullOrEmpty(groupKeys[g, 0]))
            {
                if (MainForm.ShowPrices)
                {
                    journalLines[row][StringTable.Lookup(29369)] = DefaultDebitCodeAlt;
                    journalLines[row][StringTable.Lookup(29419)] = doia;
                }
                else
                {
                    journalLines[row][StringTable.Lookup(29369)] = DefaultDebitCode;
                    journalLines[row][StringTable.Lookup(29419)] = DefaultCreditAccount;
                }

                journalLines[row][StringTable.Lookup(29191)] = groupCode;
            }
            else
            {
                journalLines[row][StringTable.Lookup(29369)] = groupKeys[g, 0];
                journalLines[row][StringTable.Lookup(29419)] = MainForm.LookupSecondaryString(groupKeys[g, 0]);
                journalLines[row][StringTable.Lookup(29191)] = groupCode;
            }

            journalLines[row][StringTable.Lookup(29330)] = description;
            // Every group amount is negated into the 29315 column with no sign test: 30 becomes
            // -30 and -30 becomes 30.
            journalLines[row][StringTable.Lookup(29315)] = (groupAmounts[g] * -1);
            journalLines[row][StringTable.Lookup(29322)] = 0;
            journalLines[row][StringTable.Lookup(31788)] = doib;
            journalLines[row][StringTable.Lookup(29185)] = currentRow[StringTable.Lookup(29185)];
            journalLines[row].EndEdit();
        }

        // Any nonzero dogr, positive or negative, adds this row, and DiscountAmount is not
        // subtracted here. Example: dogr 15 gives -15 in the 29315 column.
        if (dogr != 0)
        {
            this.BindingContext[journalLines].AddNew();
            row = this.BindingContext[journalLines].Position;
            journalLines[row][StringTable.Lookup(30458)] = MainForm.CompanyCode;
            journalLines[row][StringTable.Lookup(29349)] = StringTable.Lookup(812693);
            journalLines[row][StringTable.Lookup(29356)] = entryDate;
            if (checkBox4.Checked == true)
            {
                journalLines[row][StringTable.Lookup(29369)] = dohr;
                journalLines[row][StringTable.Lookup(29419)] = AlternateCreditName;
            }
            else
            {
                journalLines[row][StringTable.Lookup(29369)] = DefaultCreditCode;
                journalLines[row][StringTable.Lookup(29419)] = AlternateCreditAccount;
            }

            journalLines[row][StringTable.Lookup(29330)] = description;
            journalLines[row][StringTable.Lookup(29322)] = 0;
            journalLines[row][StringTable.Lookup(29315)] =
                System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(dogr * -1),
                MainForm.DecimalPlaces, MainForm.RoundingMode));
            journalLines[row][StringTable.Lookup(31788)] = doib;
            journalLines[row][StringTable.Lookup(29191)] = groupCode;
            journalLines[row][StringTable.Lookup(29185)] = currentRow[StringTable.Lookup(29185)];
            journalLines[row].EndEdit();
        }

        // As in RebuildEntries, lastGroup now holds dolk's match index, and -1 leaves the
        // dolk-derived fields unset on every row.
        lastGroup = dolk.Find(currentRow[StringTable.Lookup(29260)]);
        for (int r = 0; r < journalLines.Count; r++)
        {
            journalLines[r][StringTable.Lookup(29459)] = customerLookup.Text;
            journalLines[r][StringTable.Lookup(29439)] = textBox1.Text;
            journalLines[r][StringTable.Lookup(29249)] = AdjustmentAmount;
            journalLines[r][StringTable.Lookup(29509)] = dogn;
            if (lastGroup != -1)
            {
                journalLines[r][StringTable.Lookup(29522)] = dolk[lastGroup][StringTable.Lookup(
                    100029)];
                journalLines[r][StringTable.Lookup(29532)] = dolk[lastGroup][StringTable.Lookup(
                    99975)];
                journalLines[r][StringTable.Lookup(29606)] = dolk[lastGroup][StringTable.Lookup(
                                                         99985)] + StringTable.Lookup(675823) +
                                                     dolk[lastGroup][StringTable.Lookup(100048)] +
                                                     StringTable.Lookup(675823) + dolk[lastGroup][
                                                         StringTable.Lookup(100057)];
                journalLines[r][StringTable.Lookup(29622)] = dolk[lastGroup][StringTable.Lookup(
                    99991)];
                journalLines[r][StringTable.Lookup(29616)] = dolk[lastGroup][StringTable.Lookup(
                    29616)];
            }

            // The words come from dogn, matching the amount written into the column beside them,
            // not from the negated fee value.
            journalLines[r][StringTable.Lookup(29575)] = amountFormatter.NumberInWords(dogn.ToString());
            journalLines[r][StringTable.Lookup(29514)] = dola.Value.Date;
            journalLines[r].EndEdit();
        }
    }
}
