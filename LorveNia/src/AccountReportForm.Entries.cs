/*
 * Builds print rows for an account statement and handles the form's editing, lookup, filtering and
 * layout events. SaveSalesEntries and SaveFilteredEntries each add a row to printView through the
 * binding context and copy the account's header fields into it. They then write entries into
 * numbered column sets, starting a new row whenever MainForm.LinesPerPage slots are used, and put
 * totals and the page number on the last row. Every call to BeginEditing here is guarded by
 * isAdding and hasPendingChanges both being false, so the first qualifying key, click or focus
 * change starts an edit session. Key and mouse handlers set inputTouched and mouseMarked, which
 * the focus handlers later read; the system-command hook and the background refresh share
 * refreshPending and MainForm.IsEncrypted with ArrangeLayout.
 */
using DevExpress.XtraEditors.Controls;
using System;
using System.Collections;
using System.Data;
using System.Threading;
using System.Windows.Forms;

public partial class AccountReportForm : BaseForm
{
    /// <summary>
    /// Writes the selected account's sales entries, then its non-zero returns, into printView rows
    /// of up to MainForm.LinesPerPage lines each. lineNumber is the slot on the current row,
    /// running from 1 to LinesPerPage and restarting on each new row. Example with LinesPerPage 10
    /// and 23 sales entries: row 1 takes entries 1–10, row 2 entries 11–20 and row 3 entries 21–23,
    /// and pageNumber ends at 3. When includeTaxRate is true, the primary connection is opened if
    /// closed and is closed at the end.
    /// </summary>
    private void SaveSalesEntries(bool includeTaxRate)
    {
        MainForm.PopulateInvoiceAddress(this.mainForm);
        // totalEntries counts only sales entries. The page-break test in the returns loop adds
        // the returns to it.
        int totalEntries = this.accountsView.Count;
        // itemIndex is the running item number across sales and returns. It is printed as
        // itemIndex + 1 and, unlike lineNumber, is never reset at a page break.
        int itemIndex = 0;
        double entryValue;
        double secondValue;
        double lineTotal;
        // grandTotal sums only the sales line totals; returns are printed but not added to it.
        double grandTotal = 0.0;
        double enteredAmount = 0.0;
        try
        {
            // Any exception from clearing the shared buffer is swallowed, so the report still
            // builds.
            ReportBuffer.Lines.Clear();
        }
        catch
        {
        }
        int pageNumber = 1;
        // AddNew on the binding context's manager appends a row to printView and moves Position to
        // it, which is why Position is read right after as the row to fill.
        this.BindingContext[this.printView].AddNew();
        int rowPosition = this.BindingContext[this.printView].Position;
        // accountPosition is read once, so every header copy, including those on later page rows,
        // comes from this same selectedView row.
        int accountPosition = this.BindingContext[this.selectedView].Position;
        // The same header block is repeated for each new page row, and a few source columns map to
        // differently named print columns. All three copies of the block must be kept in step.
        MainForm.CopyAddressToRow(this.printView[rowPosition].Row);
        this.printView[rowPosition][StringTable.Lookup(101702)] = this.selectedView[accountPosition][StringTable.Lookup(31788)];
        this.printView[rowPosition][StringTable.Lookup(29260)] = this.selectedView[accountPosition][StringTable.Lookup(29260)];
        this.printView[rowPosition][StringTable.Lookup(24073)] = this.selectedView[accountPosition][StringTable.Lookup(24073)];
        this.printView[rowPosition][StringTable.Lookup(99051)] = this.selectedView[accountPosition][StringTable.Lookup(29356)];
        this.printView[rowPosition][StringTable.Lookup(29522)] = this.selectedView[accountPosition][StringTable.Lookup(29522)];
        this.printView[rowPosition][StringTable.Lookup(29532)] = this.selectedView[accountPosition][StringTable.Lookup(29532)];
        this.printView[rowPosition][StringTable.Lookup(29606)] = this.selectedView[accountPosition][StringTable.Lookup(29606)];
        this.printView[rowPosition][StringTable.Lookup(29466)] = this.selectedView[accountPosition][StringTable.Lookup(29466)];
        this.printView[rowPosition][StringTable.Lookup(29538)] = this.selectedView[accountPosition][StringTable.Lookup(29538)];
        this.printView[rowPosition][StringTable.Lookup(29191)] = this.selectedView[accountPosition][StringTable.Lookup(29191)];
        this.printView[rowPosition][StringTable.Lookup(29567)] = this.selectedView[accountPosition][StringTable.Lookup(29567)];
        this.printView[rowPosition][StringTable.Lookup(100920)] = this.selectedView[accountPosition][StringTable.Lookup(100920)];
        // Find searches DefaultView by its sort key, using the same value copied into the print
        // row just above. A result of -1 means no match and leaves the extra columns below unset.
        int foundIndex = this.reportData.Accounts.DefaultView.Find(this.selectedView[accountPosition][StringTable.Lookup(29260)]);
        if (foundIndex != -1)
        {
            this.printView[rowPosition][StringTable.Lookup(29616)] = this.reportData.Accounts.DefaultView[foundIndex][StringTable.Lookup(29616)];
            // An empty value sets the flag column to true and blanks the text. DBNull also yields
            // "" from ToString and takes this branch.
            if (this.reportData.Accounts.DefaultView[foundIndex][StringTable.Lookup(26295)].ToString() == "")
            {
                this.printView[rowPosition][StringTable.Lookup(26280)] = true;
                this.printView[rowPosition][StringTable.Lookup(26295)] = "";
            }
            else
            {
                this.printView[rowPosition][StringTable.Lookup(26280)] = false;
                this.printView[rowPosition][StringTable.Lookup(26295)] = this.reportData.Accounts.DefaultView[foundIndex][StringTable.Lookup(26295)];
            }
        }
        if (includeTaxRate)
        {
            // The connection is opened only when closed, so an already open connection is reused.
            if (MainForm.ConnectionPrimary.State == ConnectionState.Closed)
            {
                MainForm.ConnectionPrimary.Open();
            }
        }
        int lineNumber = 1;
        // taxSuffix is reassigned for each entry, so a failed lookup blanks it rather than
        // carrying over the previous entry's rate.
        string taxSuffix = "";
        for (int i = 0; i < this.accountsView.Count; i++)
        {
            // Column names are a looked-up prefix plus the slot number, so printView must have
            // columns for slots 1 to LinesPerPage under each prefix.
            string numberColumn = StringTable.Lookup(24433) + lineNumber;
            string descriptionColumn = StringTable.Lookup(29439) + lineNumber;
            string invoiceColumn = StringTable.Lookup(355115) + lineNumber;
            string detailColumn = StringTable.Lookup(28831) + lineNumber;
            string totalValueColumn = StringTable.Lookup(29684) + lineNumber;
            string firstValueColumn = StringTable.Lookup(27627) + lineNumber;
            string secondValueColumn = StringTable.Lookup(29676) + lineNumber;
            string foreignValueColumn = StringTable.Lookup(26861) + lineNumber;
            this.printView[rowPosition][numberColumn] = (itemIndex + 1).ToString();
            this.printView[rowPosition][descriptionColumn] = this.accountsView[i][StringTable.Lookup(26954)];
            this.printView[rowPosition][invoiceColumn] = this.accountsView[i][StringTable.Lookup(27020)];
            // With a tax rate, the detail becomes text with the suffix appended. Without one, the
            // raw value is copied unchanged, DBNull included.
            if (includeTaxRate)
            {
                // The entry's value from the column printed as its description is the query
                // parameter. ExecuteScalar returns null when no row matches; ToString on null then
                // throws into the catch, leaving no suffix.
                this.taxRateCommand.Parameters[StringTable.Lookup(26899)].Value = this.accountsView[i][StringTable.Lookup(26954)];
                try
                {
                    taxSuffix = this.taxRateCommand.ExecuteScalar().ToString();
                    // The rate is wrapped between two looked-up strings before it is appended to
                    // the entry's detail text.
                    taxSuffix = StringTable.Lookup(722119) + taxSuffix + StringTable.Lookup(722123);
                }
                catch
                {
                    taxSuffix = "";
                }
                this.printView[rowPosition][detailColumn] = this.accountsView[i][StringTable.Lookup(28831)].ToString() + taxSuffix;
            }
            else
            {
                this.printView[rowPosition][detailColumn] = this.accountsView[i][StringTable.Lookup(28831)];
            }
            try
            {
                // Unboxing to double succeeds only for a boxed double. DBNull or any other stored
                // type throws, and the value prints as 0.
                entryValue = (double) this.accountsView[i][StringTable.Lookup(100666)];
            }
            catch
            {
                entryValue = 0.0;
            }
            // All amounts in both methods use the same looked-up format string.
            this.printView[rowPosition][foreignValueColumn] = entryValue.ToString(StringTable.Lookup(686850));
            entryValue = 0.0;
            try
            {
                entryValue = (double) this.accountsView[i][StringTable.Lookup(27627)];
            }
            catch
            {
                entryValue = 0.0;
            }
            this.printView[rowPosition][firstValueColumn] = entryValue.ToString(StringTable.Lookup(686850));
            try
            {
                secondValue = (double) this.accountsView[i][StringTable.Lookup(29676)];
            }
            catch
            {
                secondValue = 0.0;
            }
            this.printView[rowPosition][secondValueColumn] = secondValue.ToString(StringTable.Lookup(686850));
            try
            {
                lineTotal = (double) this.accountsView[i][StringTable.Lookup(29684)];
            }
            catch
            {
                lineTotal = 0.0;
            }
            // A failed cast leaves lineTotal at 0, so such an entry adds nothing to grandTotal.
            grandTotal += lineTotal;
            this.printView[rowPosition][totalValueColumn] = lineTotal.ToString(StringTable.Lookup(686850));
            // & evaluates both operands. The break fires once the row's last slot has just been
            // filled.
            if ((lineNumber == MainForm.LinesPerPage) & (totalEntries > itemIndex))
            {
                // The filled row is committed, stamped with its page number and committed again
                // before the next row is created.
                this.printView[rowPosition].EndEdit();
                this.printView[rowPosition][StringTable.Lookup(98966)] = pageNumber;
                this.printView[rowPosition].EndEdit();
                pageNumber++;
                this.BindingContext[this.printView].AddNew();
                rowPosition = this.BindingContext[this.printView].Position;
                MainForm.CopyAddressToRow(this.printView[rowPosition].Row);
                this.printView[rowPosition][StringTable.Lookup(101702)] = this.selectedView[accountPosition][StringTable.Lookup(31788)];
                this.printView[rowPosition][StringTable.Lookup(29260)] = this.selectedView[accountPosition][StringTable.Lookup(29260)];
                this.printView[rowPosition][StringTable.Lookup(24073)] = this.selectedView[accountPosition][StringTable.Lookup(24073)];
                this.printView[rowPosition][StringTable.Lookup(99051)] = this.selectedView[accountPosition][StringTable.Lookup(29356)];
                this.printView[rowPosition][StringTable.Lookup(29522)] = this.selectedView[accountPosition][StringTable.Lookup(29522)];
                this.printView[rowPosition][StringTable.Lookup(29532)] = this.selectedView[accountPosition][StringTable.Lookup(29532)];
                this.printView[rowPosition][StringTable.Lookup(29606)] = this.selectedView[accountPosition][StringTable.Lookup(29606)];
                this.printView[rowPosition][StringTable.Lookup(29466)] = this.selectedView[accountPosition][StringTable.Lookup(29466)];
                this.printView[rowPosition][StringTable.Lookup(29538)] = this.selectedView[accountPosition][StringTable.Lookup(29538)];
                this.printView[rowPosition][StringTable.Lookup(29191)] = this.selectedView[accountPosition][StringTable.Lookup(29191)];
                this.printView[rowPosition][StringTable.Lookup(29567)] = this.selectedView[accountPosition][StringTable.Lookup(29567)];
                this.printView[rowPosition][StringTable.Lookup(100920)] = this.selectedView[accountPosition][StringTable.Lookup(100920)];
                // Reset to 0 because the increment below makes the next line slot 1 on the new
                // row.
                lineNumber = 0;
            }
            lineNumber++;
            itemIndex++;
        }
        // Returns continue on the current row and slot, directly after the last sales line.
        for (int j = 0; j < this.returnsView.Count; j++)
        {
            try
            {
                // Returns are printed as negatives: 50 becomes -50, and -50 stays -50. A zero or
                // unreadable amount gives 0, and the return is skipped without using a slot or an
                // item number.
                lineTotal = (double) this.returnsView[j][StringTable.Lookup(27627)];
                if (lineTotal > 0.0)
                {
                    lineTotal = lineTotal * -1.0;
                }
            }
            catch
            {
                lineTotal = 0.0;
            }
            if (lineTotal != 0.0)
            {
                // Returns fill only the number, description, invoice, detail and total columns;
                // their first, second and foreign value slots are not written.
                string numberColumn = StringTable.Lookup(24433) + lineNumber;
                string descriptionColumn = StringTable.Lookup(29439) + lineNumber;
                string invoiceColumn = StringTable.Lookup(355115) + lineNumber;
                string detailColumn = StringTable.Lookup(28831) + lineNumber;
                string totalValueColumn = StringTable.Lookup(29684) + lineNumber;
                this.printView[rowPosition][numberColumn] = (itemIndex + 1).ToString();
                this.printView[rowPosition][descriptionColumn] = this.returnsView[j][StringTable.Lookup(26954)];
                this.printView[rowPosition][invoiceColumn] = this.returnsView[j][StringTable.Lookup(27020)];
                this.printView[rowPosition][detailColumn] = this.returnsView[j][StringTable.Lookup(28831)];
                this.printView[rowPosition][totalValueColumn] = lineTotal.ToString(StringTable.Lookup(686850));
                // The limit here adds the returns count to the sales count, as the comment at the
                // top describes.
                if ((lineNumber == MainForm.LinesPerPage) & ((totalEntries + this.returnsView.Count) > itemIndex))
                {
                    this.printView[rowPosition].EndEdit();
                    this.printView[rowPosition][StringTable.Lookup(98966)] = pageNumber;
                    this.printView[rowPosition].EndEdit();
                    pageNumber++;
                    this.BindingContext[this.printView].AddNew();
                    rowPosition = this.BindingContext[this.printView].Position;
                    MainForm.CopyAddressToRow(this.printView[rowPosition].Row);
                    this.printView[rowPosition][StringTable.Lookup(101702)] = this.selectedView[accountPosition][StringTable.Lookup(31788)];
                    this.printView[rowPosition][StringTable.Lookup(29260)] = this.selectedView[accountPosition][StringTable.Lookup(29260)];
                    this.printView[rowPosition][StringTable.Lookup(24073)] = this.selectedView[accountPosition][StringTable.Lookup(24073)];
                    this.printView[rowPosition][StringTable.Lookup(99051)] = this.selectedView[accountPosition][StringTable.Lookup(29356)];
                    this.printView[rowPosition][StringTable.Lookup(29522)] = this.selectedView[accountPosition][StringTable.Lookup(29522)];
                    this.printView[rowPosition][StringTable.Lookup(29532)] = this.selectedView[accountPosition][StringTable.Lookup(29532)];
                    this.printView[rowPosition][StringTable.Lookup(29606)] = this.selectedView[accountPosition][StringTable.Lookup(29606)];
                    this.printView[rowPosition][StringTable.Lookup(29466)] = this.selectedView[accountPosition][StringTable.Lookup(29466)];
                    this.printView[rowPosition][StringTable.Lookup(29538)] = this.selectedView[accountPosition][StringTable.Lookup(29538)];
                    this.printView[rowPosition][StringTable.Lookup(29191)] = this.selectedView[accountPosition][StringTable.Lookup(29191)];
                    this.printView[rowPosition][StringTable.Lookup(29567)] = this.selectedView[accountPosition][StringTable.Lookup(29567)];
                    this.printView[rowPosition][StringTable.Lookup(100920)] = this.selectedView[accountPosition][StringTable.Lookup(100920)];
                    lineNumber = 0;
                }
                lineNumber++;
                itemIndex++;
            }
        }
        // The textBox1 value is written to one column. enteredAmount is then overwritten with
        // textBox13's value, which feeds the payment column and the words text.
        try
        {
            enteredAmount = double.Parse(this.textBox1.Text);
        }
        catch
        {
            enteredAmount = 0.0;
        }
        this.printView[rowPosition][StringTable.Lookup(163764)] = enteredAmount;
        try
        {
            enteredAmount = double.Parse(this.textBox13.Text);
        }
        catch
        {
            enteredAmount = 0.0;
        }
        // Totals and the final page number are written only on the last row.
        this.printView[rowPosition][StringTable.Lookup(29652)] = grandTotal;
        this.printView[rowPosition][StringTable.Lookup(99063)] = enteredAmount;
        this.printView[rowPosition][StringTable.Lookup(98966)] = pageNumber;
        // The amount in words is written only for a positive amount. FormHelpers.AmountInWords
        // receives it as text together with a value from the account row.
        if (enteredAmount > 0.0)
        {
            this.printView[rowPosition][StringTable.Lookup(29575)] = FormHelpers.AmountInWords(enteredAmount.ToString(), this.selectedView[accountPosition][StringTable.Lookup(29300)]);
        }
        try
        {
            // A failed commit is shown to the user instead of propagating, and the label loop
            // below still runs.
            this.printView[rowPosition].EndEdit();
        }
        catch (Exception exception)
        {
            MessageBox.Show(exception.Message, MainForm.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
        }
        // Every printView row gets its 1-based index, a looked-up separator and the final
        // pageNumber. With three pages, the rows read 1, 2 and 3, each followed by the separator
        // and 3.
        for (int k = 0; k < this.printView.Count; k++)
        {
            this.printView[k][StringTable.Lookup(220774)] = ((k + 1).ToString() + StringTable.Lookup(666557)) + pageNumber;
            this.printView[k].EndEdit();
        }
        if (includeTaxRate)
        {
            MainForm.ConnectionPrimary.Close();
        }
    }

    /// <summary>
    /// Uses the same paging as SaveSalesEntries, but for the account current in filteredView,
    /// reading its entries from reportData.Entries through a row filter. There is no returns pass
    /// and no page label loop. The last row gets the sum of line totals, the account's paid figure
    /// and their difference.
    /// </summary>
    private void SaveFilteredEntries(bool includeTaxRate)
    {
        MainForm.PopulateInvoiceAddress(this.mainForm);
        int itemIndex = 0;
        double totalAmount = 0.0;
        double paidAmount = 0.0;
        double firstValue;
        double secondValue;
        double lineTotal;
        try
        {
            ReportBuffer.Lines.Clear();
        }
        catch
        {
        }
        int pageNumber = 1;
        this.BindingContext[this.printView].AddNew();
        int rowPosition = this.BindingContext[this.printView].Position;
        // Header values for every page row come from this filteredView position, not from
        // selectedView.
        int accountPosition = this.BindingContext[this.filteredView].Position;
        MainForm.CopyAddressToRow(this.printView[rowPosition].Row);
        this.printView[rowPosition][StringTable.Lookup(101702)] = this.filteredView[accountPosition][StringTable.Lookup(31788)];
        this.printView[rowPosition][StringTable.Lookup(29260)] = this.filteredView[accountPosition][StringTable.Lookup(29260)];
        this.printView[rowPosition][StringTable.Lookup(24073)] = this.filteredView[accountPosition][StringTable.Lookup(24073)];
        this.printView[rowPosition][StringTable.Lookup(99051)] = this.filteredView[accountPosition][StringTable.Lookup(29356)];
        this.printView[rowPosition][StringTable.Lookup(29522)] = this.filteredView[accountPosition][StringTable.Lookup(29522)];
        this.printView[rowPosition][StringTable.Lookup(29532)] = this.filteredView[accountPosition][StringTable.Lookup(29532)];
        this.printView[rowPosition][StringTable.Lookup(29606)] = this.filteredView[accountPosition][StringTable.Lookup(29606)];
        this.printView[rowPosition][StringTable.Lookup(29466)] = this.filteredView[accountPosition][StringTable.Lookup(29466)];
        this.printView[rowPosition][StringTable.Lookup(29538)] = this.filteredView[accountPosition][StringTable.Lookup(29538)];
        this.printView[rowPosition][StringTable.Lookup(29191)] = this.filteredView[accountPosition][StringTable.Lookup(29191)];
        this.printView[rowPosition][StringTable.Lookup(29567)] = this.filteredView[accountPosition][StringTable.Lookup(29567)];
        this.printView[rowPosition][StringTable.Lookup(100920)] = this.filteredView[accountPosition][StringTable.Lookup(100920)];
        int foundIndex = this.reportData.Accounts.DefaultView.Find(this.filteredView[accountPosition][StringTable.Lookup(29260)]);
        if (foundIndex != -1)
        {
            this.printView[rowPosition][StringTable.Lookup(29616)] = this.reportData.Accounts.DefaultView[foundIndex][StringTable.Lookup(29616)];
            if (this.reportData.Accounts.DefaultView[foundIndex][StringTable.Lookup(26295)].ToString() == "")
            {
                this.printView[rowPosition][StringTable.Lookup(26280)] = true;
                this.printView[rowPosition][StringTable.Lookup(26295)] = "";
            }
            else
            {
                this.printView[rowPosition][StringTable.Lookup(26280)] = false;
                this.printView[rowPosition][StringTable.Lookup(26295)] = this.reportData.Accounts.DefaultView[foundIndex][StringTable.Lookup(26295)];
            }
        }
        // Single quotes in the account value are doubled so the value stays one string literal in
        // the DataView filter expression. The filter is cleared again after the loop.
        this.reportData.Entries.DefaultView.RowFilter = StringTable.Lookup(698170) + this.filteredView[accountPosition][StringTable.Lookup(31788)].ToString().Replace("'", "''") + StringTable.Lookup(675629);
        // entryCount is fixed before the loop and is used only in the page-break test.
        int entryCount = this.reportData.Entries.DefaultView.Count;
        int lineNumber = 1;
        if (includeTaxRate && (MainForm.ConnectionPrimary.State == ConnectionState.Closed))
        {
            MainForm.ConnectionPrimary.Open();
        }
        string taxSuffix = "";
        for (int i = 0; i < this.reportData.Entries.DefaultView.Count; i++)
        {
            // Slot naming is the same as in the sales loop, without the foreign value column.
            string numberColumn = StringTable.Lookup(24433) + lineNumber;
            string descriptionColumn = StringTable.Lookup(29439) + lineNumber;
            string invoiceColumn = StringTable.Lookup(355115) + lineNumber;
            string detailColumn = StringTable.Lookup(28831) + lineNumber;
            string totalValueColumn = StringTable.Lookup(29684) + lineNumber;
            string firstValueColumn = StringTable.Lookup(27627) + lineNumber;
            string secondValueColumn = StringTable.Lookup(29676) + lineNumber;
            this.printView[rowPosition][numberColumn] = (itemIndex + 1).ToString();
            this.printView[rowPosition][descriptionColumn] = this.reportData.Entries.DefaultView[i][StringTable.Lookup(26954)];
            this.printView[rowPosition][invoiceColumn] = this.reportData.Entries.DefaultView[i][StringTable.Lookup(27020)];
            if (includeTaxRate)
            {
                this.taxRateCommand.Parameters[StringTable.Lookup(26899)].Value = this.reportData.Entries.DefaultView[i][StringTable.Lookup(26954)];
                try
                {
                    taxSuffix = this.taxRateCommand.ExecuteScalar().ToString();
                    taxSuffix = StringTable.Lookup(722119) + taxSuffix + StringTable.Lookup(722123);
                }
                catch
                {
                    taxSuffix = "";
                }
                this.printView[rowPosition][detailColumn] = this.reportData.Entries.DefaultView[i][StringTable.Lookup(28831)].ToString() + taxSuffix;
            }
            else
            {
                this.printView[rowPosition][detailColumn] = this.reportData.Entries.DefaultView[i][StringTable.Lookup(28831)];
            }
            try
            {
                // Same cast rule as above: DBNull or a non-double value prints as 0.
                firstValue = (double) this.reportData.Entries.DefaultView[i][StringTable.Lookup(27627)];
            }
            catch
            {
                firstValue = 0.0;
            }
            this.printView[rowPosition][firstValueColumn] = firstValue.ToString(StringTable.Lookup(686850));
            try
            {
                secondValue = (double) this.reportData.Entries.DefaultView[i][StringTable.Lookup(29676)];
            }
            catch
            {
                secondValue = 0.0;
            }
            this.printView[rowPosition][secondValueColumn] = secondValue.ToString(StringTable.Lookup(686850));
            try
            {
                lineTotal = (double) this.reportData.Entries.DefaultView[i][StringTable.Lookup(29684)];
            }
            catch
            {
                lineTotal = 0.0;
            }
            totalAmount += lineTotal;
            this.printView[rowPosition][totalValueColumn] = lineTotal.ToString(StringTable.Lookup(686850));
            // A row break happens when the current row's last slot has just been filled, exactly
            // as in SaveSalesEntries.
            if ((lineNumber == MainForm.LinesPerPage) & (entryCount > itemIndex))
            {
                this.printView[rowPosition].EndEdit();
                this.printView[rowPosition][StringTable.Lookup(98966)] = pageNumber;
                this.printView[rowPosition].EndEdit();
                pageNumber++;
                this.BindingContext[this.printView].AddNew();
                rowPosition = this.BindingContext[this.printView].Position;
                MainForm.CopyAddressToRow(this.printView[rowPosition].Row);
                this.printView[rowPosition][StringTable.Lookup(101702)] = this.filteredView[accountPosition][StringTable.Lookup(31788)];
                this.printView[rowPosition][StringTable.Lookup(29260)] = this.filteredView[accountPosition][StringTable.Lookup(29260)];
                this.printView[rowPosition][StringTable.Lookup(24073)] = this.filteredView[accountPosition][StringTable.Lookup(24073)];
                this.printView[rowPosition][StringTable.Lookup(99051)] = this.filteredView[accountPosition][StringTable.Lookup(29356)];
                this.printView[rowPosition][StringTable.Lookup(29522)] = this.filteredView[accountPosition][StringTable.Lookup(29522)];
                this.printView[rowPosition][StringTable.Lookup(29532)] = this.filteredView[accountPosition][StringTable.Lookup(29532)];
                this.printView[rowPosition][StringTable.Lookup(29606)] = this.filteredView[accountPosition][StringTable.Lookup(29606)];
                this.printView[rowPosition][StringTable.Lookup(29466)] = this.filteredView[accountPosition][StringTable.Lookup(29466)];
                this.printView[rowPosition][StringTable.Lookup(29538)] = this.filteredView[accountPosition][StringTable.Lookup(29538)];
                this.printView[rowPosition][StringTable.Lookup(29191)] = this.filteredView[accountPosition][StringTable.Lookup(29191)];
                this.printView[rowPosition][StringTable.Lookup(29567)] = this.filteredView[accountPosition][StringTable.Lookup(29567)];
                this.printView[rowPosition][StringTable.Lookup(100920)] = this.filteredView[accountPosition][StringTable.Lookup(100920)];
                lineNumber = 0;
            }
            lineNumber++;
            itemIndex++;
        }
        // Clearing the filter makes DefaultView show all entries again.
        this.reportData.Entries.DefaultView.RowFilter = "";
        try
        {
            // Parsed from the text of the account's total column. DBNull gives "", which fails
            // parsing, so the paid amount becomes 0.
            paidAmount = double.Parse(this.filteredView[accountPosition][StringTable.Lookup(29684)].ToString());
        }
        catch
        {
            paidAmount = 0.0;
        }
        // The balance is total minus paid; entries totalling 1500 with 400 paid give 1100.
        this.printView[rowPosition][StringTable.Lookup(163764)] = totalAmount - paidAmount;
        this.printView[rowPosition][StringTable.Lookup(29652)] = totalAmount;
        this.printView[rowPosition][StringTable.Lookup(99063)] = paidAmount;
        this.printView[rowPosition][StringTable.Lookup(98966)] = pageNumber;
        if (paidAmount > 0.0)
        {
            this.printView[rowPosition][StringTable.Lookup(29575)] = FormHelpers.AmountInWords(paidAmount.ToString(), this.filteredView[accountPosition][StringTable.Lookup(29300)]);
        }
        try
        {
            this.printView[rowPosition].EndEdit();
        }
        catch (Exception exception)
        {
            MessageBox.Show(exception.Message, MainForm.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
        }
        if (includeTaxRate)
        {
            MainForm.ConnectionPrimary.Close();
        }
    }

    /// <summary>
    /// Restores comboBox8 to the item saved under a key made from the form caption plus a suffix
    /// chosen by detailMode. FindString returns -1 when no item starts with the saved text, and the
    /// fallback then selects the first item. An empty combo is left alone.
    /// </summary>
    private void SelectDefaultComboItem()
    {
        if (this.comboBox8.Items.Count > 0)
        {
            string stringToFind;
            if (this.detailMode)
            {
                stringToFind = FormHelpers.ReadSetting(this.Text + StringTable.Lookup(698219));
            }
            else
            {
                stringToFind = FormHelpers.ReadSetting(this.Text + StringTable.Lookup(698220));
            }
            this.comboBox8.SelectedIndex = this.comboBox8.FindString(stringToFind);
            if (this.comboBox8.SelectedIndex == -1)
            {
                this.comboBox8.SelectedIndex = 0;
            }
        }
    }

    /// <summary>
    /// Enter ('\r') and Escape ('\x001b') don't start an edit session; any other key does, and
    /// change tracking is switched on.
    /// </summary>
    private void OnEditKeyPress(object sender, KeyPressEventArgs e)
    {
        if ((!this.isAdding && !this.hasPendingChanges) && ((e.KeyChar != '\r') && (e.KeyChar != '\x001b')))
        {
            this.BeginEditing();
            this.trackChanges = true;
        }
    }

    /// <summary>
    /// Starts editing on focus loss only after a key, mouse or entry handler has set inputTouched;
    /// the flag isn't reset here.
    /// </summary>
    private void OnEditLostFocus(object sender, EventArgs e)
    {
        if ((!this.isAdding && !this.hasPendingChanges) && this.inputTouched)
        {
            this.BeginEditing();
        }
    }

    /// <summary>
    /// mouseMarked is set by OnMouseDownMarkClick and cleared here, so the summary refresh runs
    /// once per marked click. trackChanges is false while UpdateSummary runs and true afterwards,
    /// whatever it was before.
    /// </summary>
    private void OnEditFocusLeave(object sender, EventArgs e)
    {
        if ((!this.isAdding && !this.hasPendingChanges) && this.mouseMarked)
        {
            this.BeginEditing();
        }
        if (this.mouseMarked)
        {
            this.mouseMarked = false;
            this.trackChanges = false;
            this.UpdateSummary();
            this.trackChanges = true;
        }
    }

    /// <summary>
    /// Pressing the editor's button only moves focus into customerLookup.
    /// </summary>
    private void OnEditButtonPressed(object sender, ButtonPressedEventArgs e)
    {
        this.customerLookup.Focus();
    }

    /// <summary>
    /// When focus is inside customerLookup's editor, an edit session may start, and the record for
    /// its current EditValue is selected and checked.
    /// </summary>
    private void OnEditorFocusChanged(object sender, EventArgs e)
    {
        if (this.customerLookup.EditorContainsFocus && (!this.isAdding && !this.hasPendingChanges))
        {
            this.BeginEditing();
        }
        if (this.customerLookup.EditorContainsFocus)
        {
            this.SelectRecordAndWarn(this.customerLookup.EditValue);
        }
    }

    /// <summary>
    /// Closing the popup moves focus to the next control in tab order.
    /// </summary>
    private void OnPopupClosed(object sender, ClosedEventArgs e)
    {
        this.ProcessTabKey(true);
    }

    /// <summary>
    /// Moves customersView to the given value, refreshes the details and clears textBox13, whose
    /// text SaveSalesEntries later parses as the payment amount. If that customer has a value in
    /// the linked column, the position moves briefly to the linked record to read its name, is
    /// restored, and a warning shows both. The guard checks selectedView, not customersView.
    /// </summary>
    private void SelectRecordAndWarn(object customerCode)
    {
        if (this.selectedView.Count > 0)
        {
            // Find uses customersView's sort key; a value with no match gives -1.
            this.BindingContext[this.customersView].Position = this.customersView.Find(customerCode);
            this.RefreshCustomerDetails();
            this.textBox13.Text = "";
            int position = this.BindingContext[this.customersView].Position;
            string linkedCode = this.customersView[position][StringTable.Lookup(100806)].ToString();
            if (!string.IsNullOrEmpty(linkedCode))
            {
                this.BindingContext[this.customersView].Position = this.customersView.Find(linkedCode);
                string linkedName = this.customersView[this.BindingContext[this.customersView].Position][StringTable.Lookup(27263)].ToString();
                // Restoring the position keeps the bound controls on the chosen customer after the
                // linked name is read.
                this.BindingContext[this.customersView].Position = position;
                MessageBox.Show(StringTable.Lookup(722124) + linkedCode + StringTable.Lookup(722135) + linkedName, MainForm.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }
    }

    /// <summary>
    /// Delete starts an edit session under the usual guard. Enter moves focus forward like Tab,
    /// whether or not editing has started.
    /// </summary>
    private void OnGridKeyDown(object sender, KeyEventArgs e)
    {
        if ((!this.isAdding && !this.hasPendingChanges) && (e.KeyCode == Keys.Delete))
        {
            this.BeginEditing();
            this.trackChanges = true;
        }
        else if (e.KeyCode == Keys.Return)
        {
            this.ProcessTabKey(true);
        }
    }

    /// <summary>
    /// Enter sends a looked-up keystroke sequence through SendKeys to the focused control. Every
    /// key marks input as touched.
    /// </summary>
    private void OnInputKeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Return)
        {
            SendKeys.Send(StringTable.Lookup(697771));
        }
        this.inputTouched = true;
    }

    /// <summary>
    /// Up and Down start editing, and Enter moves focus forward. Every key sets inputTouched, which
    /// OnEditLostFocus checks.
    /// </summary>
    private void OnListKeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Return)
        {
            this.ProcessTabKey(true);
        }
        else if (((e.KeyCode == Keys.Down) | (e.KeyCode == Keys.Up)) && (!this.isAdding && !this.hasPendingChanges))
        {
            this.BeginEditing();
            this.trackChanges = true;
        }
        this.inputTouched = true;
    }

    private void OnInputEntered(object sender, EventArgs e)
    {
        this.inputTouched = true;
    }

    /// <summary>
    /// Escape clears buttonEdit1's input; other keys are ignored.
    /// </summary>
    private void OnEscapeKeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Escape)
        {
            this.buttonEdit1.ClearInput();
        }
    }

    private void OnMouseActivity(object sender, MouseEventArgs e)
    {
        this.inputTouched = true;
    }

    /// <summary>
    /// Sets both flags; OnEditFocusLeave reads and clears mouseMarked.
    /// </summary>
    private void OnMouseDownMarkClick(object sender, MouseEventArgs e)
    {
        this.mouseMarked = true;
        this.inputTouched = true;
    }

    /// <summary>
    /// Looks up the rate for currencyCode at the date in defaultDatePicker. detailMode selects
    /// GetMonthlyValue; otherwise GetMonthlyQuantity is used. A result of 0 becomes 1.0. The rate
    /// and code are stored on the current selectedView row only when there is one (Position is not
    /// -1), and the rate is always shown in textBox4.
    /// </summary>
    private void ApplyExchangeRate(string currencyCode)
    {
        if (this.detailMode)
        {
            this.exchangeRate = MainForm.GetMonthlyValue(currencyCode, this.defaultDatePicker.Value.Date);
        }
        else
        {
            this.exchangeRate = MainForm.GetMonthlyQuantity(currencyCode, this.defaultDatePicker.Value.Date);
        }
        if (this.exchangeRate == 0.0)
        {
            this.exchangeRate = 1.0;
        }
        if (this.BindingContext[this.selectedView].Position != -1)
        {
            this.selectedView[this.BindingContext[this.selectedView].Position][StringTable.Lookup(29249)] = this.exchangeRate;
            this.selectedView[this.BindingContext[this.selectedView].Position][StringTable.Lookup(29300)] = currencyCode;
        }
        this.textBox4.Text = this.exchangeRate.ToString();
        // Refresh repaints textBox4 at once rather than at the next paint message.
        this.textBox4.Refresh();
    }

    /// <summary>
    /// Filters sortableView to one group and appends MiscTable items to the caller's list. Some
    /// groups first get an item with an empty code. Each row then adds its code and a caption
    /// column chosen by MainForm.LanguageCode, and any row that throws is skipped. The filter stays
    /// set after return.
    /// </summary>
    private void FillLookupItems(string group, ArrayList items)
    {
        // A null group is treated as empty, and quotes are doubled to keep the filter literal
        // intact.
        this.sortableView.RowFilter = StringTable.Lookup(666620) + (group ?? string.Empty).Replace("'", "''") + StringTable.Lookup(675629);
        if ((group == StringTable.Lookup(666570)) | (group == StringTable.Lookup(666575)))
        {
            items.Add(new LorveNia.MiscTable(string.Empty, MainForm.LookupString(StringTable.Lookup(681632))));
        }
        if (group == StringTable.Lookup(674216))
        {
            // This group's blank item uses a configured caption when present and the shared
            // default caption otherwise.
            string caption = MainForm.LookupString(StringTable.Lookup(697777));
            if (string.IsNullOrEmpty(caption))
            {
                items.Add(new LorveNia.MiscTable(string.Empty, MainForm.LookupString(StringTable.Lookup(681632))));
            }
            else
            {
                items.Add(new LorveNia.MiscTable(string.Empty, caption));
            }
        }
        for (int i = 0; i < this.sortableView.Count; i++)
        {
            try
            {
                if (MainForm.LanguageCode == StringTable.Lookup(681669))
                {
                    items.Add(new LorveNia.MiscTable(this.sortableView[i][StringTable.Lookup(26531)].ToString(), this.sortableView[i][StringTable.Lookup(28831)].ToString()));
                }
                else
                {
                    items.Add(new LorveNia.MiscTable(this.sortableView[i][StringTable.Lookup(26531)].ToString(), this.sortableView[i][StringTable.Lookup(226467)].ToString()));
                }
            }
            catch
            {
            }
        }
    }

    /// <summary>
    /// Removes accountsView rows whose description column is empty or whitespace; DBNull counts as
    /// empty because its ToString gives "". Walking from the end keeps unvisited indices valid:
    /// with 5 rows, removing index 3 leaves indices 0–2 unchanged. AcceptChanges on the underlying
    /// table then commits the removals.
    /// </summary>
    private void RemoveBlankRows()
    {
        for (int i = this.accountsView.Count - 1; i >= 0; i--)
        {
            if (string.IsNullOrEmpty(this.accountsView[i].Row[StringTable.Lookup(26954)].ToString().Trim()))
            {
                this.BindingContext[this.accountsView].RemoveAt(i);
            }
        }
        this.accountsView.Table.AcceptChanges();
    }

    /// <summary>
    /// Shows panel2 with the form switched to read-only mode.
    /// </summary>
    private void OnShowPanelTwo(object sender, EventArgs e)
    {
        this.SetViewMode(MenuCommands.ViewMode.ReadOnly);
        this.panel2.BringToFront();
    }

    /// <summary>
    /// Brings the main split container forward, refreshes the display and summary, and picks the
    /// view mode: Editing while an add or edit is under way, otherwise the mode saved in
    /// currentViewMode.
    /// </summary>
    private void ShowMainPanel()
    {
        this.splitContainer.BringToFront();
        this.UpdateDisplay();
        this.UpdateSummary();
        if (this.isAdding | this.hasPendingChanges)
        {
            this.SetViewMode(MenuCommands.ViewMode.Editing);
        }
        else
        {
            this.SetViewMode(this.currentViewMode);
        }
    }

    private void OnShowMainPanel(object sender, EventArgs e)
    {
        this.ShowMainPanel();
    }

    /// <summary>
    /// Clears the saving state and the close-after-save check box, rolls back the shared
    /// transaction, then shows msg. Any exception from Rollback is ignored, so the message still
    /// appears.
    /// </summary>
    private void ShowTransactionError(string msg)
    {
        this.isSaving = false;
        this.checkBoxClose.Checked = false;
        try
        {
            MainForm.Transaction.Rollback();
        }
        catch
        {
        }
        MessageBox.Show(msg, MainForm.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
    }

    /// <summary>
    /// Acts only when categoryClicked was set, which OnCategoryMouseDown does. The flag is cleared
    /// first. If comboBox7 has no SelectedValue, ToString throws, and the rest is skipped by the
    /// empty catch.
    /// </summary>
    private void OnCategorySelected(object sender, EventArgs e)
    {
        if (this.categoryClicked)
        {
            try
            {
                this.categoryClicked = false;
                this.ApplyExchangeRate(this.comboBox7.SelectedValue.ToString());
                if (!this.isAdding && !this.hasPendingChanges)
                {
                    this.BeginEditing();
                }
                this.UpdateDisplay();
                this.UpdateSummary();
            }
            catch
            {
            }
        }
    }

    private void OnCategoryMouseDown(object sender, MouseEventArgs e)
    {
        this.categoryClicked = true;
    }

    /// <summary>
    /// With at least one selected account, stores gridSourceView's count plus 3 as text in
    /// leftGridHost.Tag and attaches buttonEdit1 to layoutStateMain.
    /// </summary>
    private void PrepareNewLine(object sender, EventArgs e)
    {
        if (this.selectedView.Count > 0)
        {
            int rowCount = this.gridSourceView.Count + 3;
            this.leftGridHost.Tag = rowCount.ToString();
            this.layoutStateMain.AttachEditor(this.buttonEdit1);
        }
    }

    private void OnDateRangeChanged(object sender, EventArgs e)
    {
        this.ApplyDateFilter();
    }

    /// <summary>
    /// Filters accountsView to the range from dateTimePicker6 to one day past toDatePicker, both
    /// formatted by MainForm.FormatDate, then rewrites each visible row. With checkBox1 checked,
    /// the first value column becomes 0 and the total takes the second value column; otherwise both
    /// become 0. Rows outside the filter are untouched.
    /// </summary>
    private void ApplyDateFilter()
    {
        string fromDate = MainForm.FormatDate(this.dateTimePicker6.Value);
        string toDate = MainForm.FormatDate(this.toDatePicker.Value.AddDays(1.0));
        this.accountsView.RowFilter = "";
        string filter = StringTable.Lookup(666576) + fromDate + StringTable.Lookup(666591) + toDate + StringTable.Lookup(665649);
        this.accountsView.RowFilter = filter;
        int index = 0;
        if (this.checkBox1.Checked)
        {
            while (index < this.accountsView.Count)
            {
                this.accountsView[index][StringTable.Lookup(27627)] = 0;
                this.accountsView[index][StringTable.Lookup(29684)] = this.accountsView[index][StringTable.Lookup(29676)];
                // EndEdit commits each row's change before moving to the next.
                this.accountsView[index].EndEdit();
                index++;
            }
        }
        else
        {
            while (index < this.accountsView.Count)
            {
                this.accountsView[index][StringTable.Lookup(27627)] = 0;
                this.accountsView[index][StringTable.Lookup(29684)] = 0;
                this.accountsView[index].EndEdit();
                index++;
            }
        }
    }

    private void OnRecalculateClick(object sender, EventArgs e)
    {
        this.SelectFromCustomerList();
    }

    /// <summary>
    /// Reads the first column of every row returned by groupCommand, trimmed, into a list; rows
    /// whose value can't be read are skipped. The reader and the connection are closed before the
    /// modal dialog opens. If the dialog's szNumber is not empty while adding, buttonEdit1 is
    /// cleared and given that value through FormatAccountCode.
    /// </summary>
    private void SelectFromCustomerList()
    {
        ArrayList groups = new ArrayList();
        if (MainForm.ConnectionPrimary.State == ConnectionState.Closed)
        {
            MainForm.ConnectionPrimary.Open();
        }
        this.groupReader = this.groupCommand.ExecuteReader(CommandBehavior.Default);
        while (this.groupReader.Read())
        {
            try
            {
                groups.Add(this.groupReader[0].ToString().Trim());
            }
            catch
            {
            }
        }
        this.groupReader.Close();
        MainForm.ConnectionPrimary.Close();
        using (LorveNia.FrmLastNumber dialog = new LorveNia.FrmLastNumber())
        {
            dialog.Text = this.groupMenuItem.Text;
            dialog.ListBoxLastNumber.DataSource = groups;
            dialog.ShowDialog(this);
            if (this.isAdding && !string.IsNullOrEmpty(dialog.szNumber))
            {
                this.buttonEdit1.ResetText();
                this.buttonEdit1.Text = FormHelpers.FormatAccountCode(dialog.szNumber);
            }
        }
    }

    private void OnExportClick(object sender, EventArgs e)
    {
        this.ShowDialogFromMenu();
    }

    /// <summary>
    /// Follows the same dialog pattern, with items from FormHelpers.FillBatchItems using batchCode
    /// and periodFilterA under a wait cursor. The chosen value goes into buttonEdit1 unformatted.
    /// </summary>
    private void ShowDialogFromMenu()
    {
        Cursor.Current = Cursors.WaitCursor;
        ArrayList items = new ArrayList();
        FormHelpers.FillBatchItems(items, this.batchCode, this.periodFilterA);
        Cursor.Current = Cursors.Default;
        using (LorveNia.FrmLastNumber dialog = new LorveNia.FrmLastNumber())
        {
            dialog.Text = this.MNToolStripMenuItem.Text;
            dialog.ListBoxLastNumber.DataSource = items;
            dialog.ShowDialog(this);
            if (this.isAdding && !string.IsNullOrEmpty(dialog.szNumber))
            {
                this.buttonEdit1.ResetText();
                this.buttonEdit1.Text = dialog.szNumber;
            }
        }
    }

    /// <summary>
    /// Runs unless a refresh is pending while the form isn't busy. It hides the progress panel,
    /// reapplies savedWidth and savedHeight, places each split control below its label, matches
    /// editor heights to textBox1 and comboBox2, and clears the text selection in each listed combo
    /// with Select(0, 0).
    /// </summary>
    private void ArrangeLayout(object sender, EventArgs e)
    {
        if (!this.refreshPending || this.formBusy)
        {
            this.progressPanel.Visible = false;
            FormHelpers.ApplyFormSize(this, this.savedWidth, this.savedHeight);
            // Each split control is given its label's bottom edge; a label at top 40 with height
            // 20 gives 60.
            FormHelpers.AlignBelow(this.label13.Top + this.label13.Height, this.splitContainer);
            FormHelpers.AlignBelow(this.label30.Top + this.label30.Height, this.splitContainerControl1);
            FormHelpers.AlignBelow(this.label33.Top + this.label33.Height, this.splitContainerControl2);
            FormHelpers.AlignBelow(this.label1.Top + this.label1.Height, this.splitContainerControl3);
            FormHelpers.AlignBelow(this.label3.Top + this.label3.Height, this.splitContainerControl4);
            this.buttonEdit1.Height = this.textBox1.Height;
            this.customerLookup.Height = this.comboBox2.Height;
            this.filterControlA.Height = this.comboBox2.Height;
            this.filterControlE.Height = this.comboBox2.Height;
            this.filterControlD.Height = this.comboBox2.Height;
            this.filterControlC.Height = this.comboBox2.Height;
            this.filterControlB.Height = this.comboBox2.Height;
            this.comboBox2.Select(0, 0);
            this.comboBox3.Select(0, 0);
            this.comboBox4.Select(0, 0);
            this.openingCombo.Select(0, 0);
            this.comboBox8.Select(0, 0);
            this.groupCombo.Select(0, 0);
            this.comboBox6.Select(0, 0);
            this.comboBox7.Select(0, 0);
            this.comboBox12.Select(0, 0);
            this.comboBox14.Select(0, 0);
            this.comboBox15.Select(0, 0);
            this.comboBox16.Select(0, 0);
            this.fromCombo.Select(0, 0);
            this.comboBox20.Select(0, 0);
            this.secondaryCombo1.Select(0, 0);
            this.secondaryCombo2.Select(0, 0);
            this.exportModeBox.Select(0, 0);
        }
    }

    private void OnLayoutShown(object sender, EventArgs e)
    {
        this.progressPanel.Visible = true;
    }

    /// <summary>
    /// Lays out the form, shows the progress panel and clears buttonEdit1. It then selects tab page
    /// 1 and then page 0 inside BeginUpdate and EndUpdate, so page 0 ends selected after page 1 has
    /// been selected once.
    /// </summary>
    private void OnFormLoaded(object sender, EventArgs e)
    {
        this.ArrangeLayout(sender, e);
        this.progressPanel.Visible = true;
        this.buttonEdit1.ClearInput();
        this.tabControl.BeginUpdate();
        this.tabControl.SelectedTabPageIndex = 1;
        this.tabControl.SelectedTabPageIndex = 0;
        this.tabControl.EndUpdate();
    }

    /// <summary>
    /// Watches WM_SYSCOMMAND (0x112), masking off the low four bits of WParam with 0xFFF0 before
    /// comparing. 0xF030 (SC_MAXIMIZE) sets MainForm.IsEncrypted to true, 0xF120 (SC_RESTORE) sets
    /// it to false, and other commands leave it as it is. The message is always passed on to the
    /// base handler.
    /// </summary>
    protected override void WndProc(ref Message m)
    {
        if ((m.Msg == 0x112) && (((((int) m.WParam) & 0xfff0) == 0xf120) | ((((int) m.WParam) & 0xfff0) == 0xf030)))
        {
            MainForm.IsEncrypted = false;
            if ((((int) m.WParam) & 0xfff0) == 0xf030)
            {
                MainForm.IsEncrypted = true;
            }
        }
        base.WndProc(ref m);
    }

    /// <summary>
    /// Returns at once when MainForm.IsEncrypted and refreshPending are both set. Otherwise it
    /// clears refreshPending, tells the context through RefreshFlag whether the form is maximized,
    /// and runs context.Invoke on a new thread.
    /// </summary>
    private void StartBackgroundRefresh(object sender, EventArgs e)
    {
        DeferredRefreshContext context = new DeferredRefreshContext();
        context.Owner = this;
        if (MainForm.IsEncrypted && this.refreshPending)
        {
            return;
        }
        this.refreshPending = false;
        context.RefreshFlag = false;
        if (this.WindowState == FormWindowState.Maximized)
        {
            context.RefreshFlag = true;
        }
        new Thread(new ThreadStart(context.Invoke)).Start();
    }

    /// <summary>
    /// Blocks its calling thread for 200 ms, stores startTimer in refreshPending, then marshals
    /// ShowProgressPanel to the panel's owning thread with Control.Invoke. Any exception from
    /// Invoke, such as one raised when the panel's handle no longer exists, is swallowed.
    /// </summary>
    private void ShowAfterDelay(bool startTimer)
    {
        Thread.Sleep(200);
        this.refreshPending = startTimer;
        try
        {
            this.progressPanel.Invoke(new MethodInvoker(this.ShowProgressPanel));
        }
        catch
        {
        }
    }

    private void ShowProgressPanel()
    {
        this.progressPanel.Visible = true;
    }

    /// <summary>
    /// Shows the main panel once CheckRefreshDue reports true.
    /// </summary>
    private void OnRefreshTick(object sender, EventArgs e)
    {
        if (this.CheckRefreshDue())
        {
            this.ShowMainPanel();
        }
    }

    /// <summary>
    /// Only index 5 of comboBox12 switches to salesInfoPage, in read-only mode, with the totals
    /// recalculated.
    /// </summary>
    private void OnPageSelected(object sender, EventArgs e)
    {
        if (this.comboBox12.SelectedIndex == 5)
        {
            this.SetViewMode(MenuCommands.ViewMode.ReadOnly);
            this.salesInfoPage.BringToFront();
            this.RecalculateTotals();
        }
    }

    /// <summary>
    /// Totals are recalculated only while an add or edit is under way.
    /// </summary>
    private void OnTotalsChanged(object sender, EventArgs e)
    {
        if (this.isAdding || this.hasPendingChanges)
        {
            this.RecalculateTotals();
        }
    }

    /// <summary>
    /// Parses textBox31 to textBox35 with the current culture, treating empty or unparsable text as
    /// 0. Each value is written back in the shared format, and their sum goes to textBox39.
    /// Example: "12.5", "abc", "", "7" and "0.5" give 20, and "abc" and "" are rewritten as
    /// formatted zeros.
    /// </summary>
    private void RecalculateTotals()
    {
        double first = 0.0;
        double second = 0.0;
        double third = 0.0;
        double fourth = 0.0;
        double fifth = 0.0;
        double total = 0.0;
        try
        {
            first = double.Parse(this.textBox31.Text);
        }
        catch
        {
        }
        try
        {
            second = double.Parse(this.textBox32.Text);
        }
        catch
        {
        }
        try
        {
            third = double.Parse(this.textBox33.Text);
        }
        catch
        {
        }
        try
        {
            fourth = double.Parse(this.textBox34.Text);
        }
        catch
        {
        }
        try
        {
            fifth = double.Parse(this.textBox35.Text);
        }
        catch
        {
        }
        total = (((first + second) + third) + fourth) + fifth;
        this.textBox31.Text = first.ToString(StringTable.Lookup(686850));
        this.textBox32.Text = second.ToString(StringTable.Lookup(686850));
        this.textBox33.Text = third.ToString(StringTable.Lookup(686850));
        this.textBox34.Text = fourth.ToString(StringTable.Lookup(686850));
        this.textBox35.Text = fifth.ToString(StringTable.Lookup(686850));
        this.textBox39.Text = total.ToString(StringTable.Lookup(686850));
    }
}
