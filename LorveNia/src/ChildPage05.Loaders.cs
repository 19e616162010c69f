/*
 * Fills the page's data tables and views from ODBC queries, then reshapes the loaded rows for
 * stock reports, labels and report design. LoadStockBalances does most of the work. It runs a
 * dated first query on the primary connection and retries with a fallback date when that returns
 * nothing. It then runs several movement queries on the second connection and adjusts the rows in
 * reportView in place. Last, it adds rows to reportView, either copied straight from sourceView or
 * netted per code and description pair. The other loaders each open a closed connection, load one
 * table with failures ignored or shown, close the connection and advance the shared progress bar.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Data.Odbc;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraBars;
using DevExpress.XtraNavBar;
public partial class ChildPage05 : BaseForm
{
    /// <summary>
    /// Builds the combined row set in reportView. It loads workTable and reportDataSet.fitz, swaps
    /// and rescales some column pairs, then appends one row per source row or per netted code and
    /// description pair.
    /// </summary>
    private void LoadStockBalances()
    {
        // debit is scratch space reused by both correction loops, so each loop resets it before
        // parsing.
        double debit = 0;
        double credit = 0;
        double factor;
        double quantity = 0;
        double totalDebit = 0;
        double totalCredit = 0;
        double debitValue = 0;
        double creditValue = 0;
        int rowIndex = 0;
        int lookupIndex = 0;
        reportView.RowFilter = "";
        MainForm.ProgressBar.Visible = true;
        MainForm.ProgressBar.Value = 10;
        // bookCode is used both to filter reportView in the correction loops and to stamp every
        // row added at the end.
        string bookCode = MainForm.LookupString(StringTable.Lookup(882028));
        string category = "";
        string subCategory = "";
        string categoryFilter = "";
        string categoryCondition = "";
        // This is read before checkBox1 is tested, so comboBox1 needs a selected value even in
        // all-items mode; a null SelectedValue throws here.
        string selectedItem = comboBox1.SelectedValue.ToString();
        string itemFilter1 = "";
        string itemFilter2 = "";
        string itemFilter3 = "";
        // While checkBox1 is checked the three item fragments stay empty, so the queries below
        // carry no item restriction. Otherwise each fragment wraps the same selected value with a
        // different prefix, one per query family.
        if (!checkBox1.Checked)
        {
            itemFilter1 = StringTable.Lookup(939037) + selectedItem + StringTable.Lookup(737044);
            itemFilter2 = StringTable.Lookup(939130) + selectedItem + StringTable.Lookup(737044);
            itemFilter3 = StringTable.Lookup(990632) + selectedItem + StringTable.Lookup(737044);
        }
        string rangeFrom = EscapeSqlText(fromTextBox.Text);
        string rangeTo = EscapeSqlText(toTextBox.Text);
        // All four range fragments use the same escaped bounds; they differ only in prefix. They
        // are paired with the item filters below as codeRange2/itemFilter1, codeRange4/itemFilter3
        // and codeRange3/itemFilter2.
        string codeRange1 = StringTable.Lookup(1004877) + rangeFrom + StringTable.Lookup(1004963) + rangeTo + StringTable.Lookup(737044);
        string codeRange2 = StringTable.Lookup(1004991) + rangeFrom + StringTable.Lookup(1004957) + rangeTo + StringTable.Lookup(737044);
        string codeRange3 = StringTable.Lookup(1004993) + rangeFrom + StringTable.Lookup(1005018) + rangeTo + StringTable.Lookup(737044);
        string codeRange4 = StringTable.Lookup(1004093) + rangeFrom + StringTable.Lookup(1004059) + rangeTo + StringTable.Lookup(737044);
        // A combo with no selection leaves its value as the empty string.
        if (comboBox5.SelectedIndex != -1)
        {
            category = comboBox5.SelectedValue.ToString();
        }
        if (comboBox6.SelectedIndex != -1)
        {
            subCategory = comboBox6.SelectedValue.ToString();
        }
        // Because | binds tighter than &&, each test reads as category test && (subCategory test).
        // The four branches cover: both at the Lookup(349389) value, category only, subCategory
        // only, and both specific. An unselected category is empty, which is not equal to that
        // value, so it takes a specific-category branch.
        if (category == StringTable.Lookup(349389) && subCategory == StringTable.Lookup(349389) | string.IsNullOrEmpty(subCategory))
        {
            categoryFilter = StringTable.Lookup(675823);
        }
        else if (category != StringTable.Lookup(349389) && subCategory == StringTable.Lookup(349389) | string.IsNullOrEmpty(subCategory))
        {
            categoryFilter = StringTable.Lookup(1004517) + category + StringTable.Lookup(737044);
        }
        else if (category == StringTable.Lookup(349389) && subCategory != StringTable.Lookup(349389) & !string.IsNullOrEmpty(subCategory))
        {
            categoryFilter = StringTable.Lookup(1004541) + subCategory + StringTable.Lookup(737044);
        }
        else if (category != StringTable.Lookup(349389) && subCategory != StringTable.Lookup(349389) & !string.IsNullOrEmpty(subCategory))
        {
            categoryFilter = StringTable.Lookup(1004517) + category + StringTable.Lookup(1004498) + subCategory + StringTable.Lookup(737044);
        }
        // The same four cases build categoryCondition, which is empty in the first case. Every
        // query below uses categoryCondition, except the fallback access-level query at 223, which
        // uses categoryFilter.
        if (category == StringTable.Lookup(349389) && subCategory == StringTable.Lookup(349389) | string.IsNullOrEmpty(subCategory))
        {
            categoryCondition = "";
        }
        else if (category != StringTable.Lookup(349389) && subCategory == StringTable.Lookup(349389) | string.IsNullOrEmpty(subCategory))
        {
            categoryCondition = StringTable.Lookup(1003569) + category + StringTable.Lookup(737044);
        }
        else if (category == StringTable.Lookup(349389) && subCategory != StringTable.Lookup(349389) & !string.IsNullOrEmpty(subCategory))
        {
            categoryCondition = StringTable.Lookup(1003521) + subCategory + StringTable.Lookup(737044);
        }
        else if (category != StringTable.Lookup(349389) && subCategory != StringTable.Lookup(349389) & !string.IsNullOrEmpty(subCategory))
        {
            categoryCondition = StringTable.Lookup(1003569) + category + StringTable.Lookup(1003534) + subCategory + StringTable.Lookup(737044);
        }
        // Round-tripping through the short date string drops the time of day. toDate is midnight
        // of the day after dateTimePicker2, so a picked end date of the 10th gives midnight of the
        // 11th.
        DateTime fromDate = System.DateTime.Parse(dateTimePicker1.Value.ToShortDateString());
        DateTime toDate = System.DateTime.Parse(dateTimePicker2.Value.AddDays(1.0).ToShortDateString());
        // openingDate stays today only if the first opening query throws. Any other path sets it
        // to fromDate, defaultDate or the scalar result.
        DateTime openingDate = System.DateTime.Today;
        reportView.RowFilter = "";
        // lastDateCommand gets text only when checkBox1 is unchecked, and it is executed only in
        // that branch.
        OdbcCommand lastDateCommand = new OdbcCommand();
        lastDateCommand.Connection = MainForm.ConnectionPrimary;
        OdbcCommand openingCommand = new OdbcCommand();
        openingCommand.Connection = MainForm.ConnectionPrimary;
        if (checkBox1.Checked)
        {
            openingCommand.CommandText = StringTable.Lookup(990601);
        }
        else
        {
            openingCommand.CommandText = StringTable.Lookup(1003334) + codeRange1 + StringTable.Lookup(1002615) + MainForm.SelectedCode + StringTable.Lookup(989951) + rangeFrom + StringTable.Lookup(1002739) + rangeTo + StringTable.Lookup(1002695);
            lastDateCommand.CommandText = StringTable.Lookup(1002696) + rangeFrom + StringTable.Lookup(961305) + selectedItem + StringTable.Lookup(675629);
        }
        // OdbcCommand binds parameters by position against ? markers. The name is used again only
        // to look this parameter up for the retry at 153.
        openingCommand.Parameters.Add(StringTable.Lookup(28640), System.Data.Odbc.OdbcType.DateTime, 0).Value = fromDate;
        try
        {
            // Both clears run before loading, so results are never appended to rows from an
            // earlier run. A failure to clear is ignored.
            reportView.Table.Clear();
        }
        catch
        {
        }
        try
        {
            workTable.Clear();
        }
        catch
        {
        }
        if (MainForm.ConnectionPrimary.State == ConnectionState.Closed)
        {
            MainForm.ConnectionPrimary.Open();
        }
        try
        {
            // The first load uses fromDate. If it returns rows, openingDate becomes fromDate, and
            // that equality later selects the plain-copy path at 306. If it returns no rows, the
            // query is rerun with an earlier date.
            workTable.Load(openingCommand.ExecuteReader());
            if (workTable.Rows.Count == 0)
            {
                if (checkBox1.Checked)
                {
                    openingDate = defaultDate;
                }
                else
                {
                    try
                    {
                        // A null scalar throws on ToString and an unparsable one throws in Parse.
                        // Both fall back to defaultDate.
                        openingDate = DateTime.Parse(lastDateCommand.ExecuteScalar().ToString());
                    }
                    catch
                    {
                        openingDate = defaultDate;
                    }
                }
                openingCommand.Parameters[StringTable.Lookup(28640)].Value = openingDate;
                try
                {
                    workTable.Load(openingCommand.ExecuteReader());
                }
                catch
                {
                }
            }
            else
            {
                openingDate = fromDate;
            }
        }
        catch
        {
        }
        // The first lookupCommand run spans openingDate to fromDate and appends into workTable
        // alongside the opening rows. The parameters are reset to fromDate..toDate before the
        // later runs into fitz.
        lookupCommand.Parameters[StringTable.Lookup(28640)].Value = openingDate;
        lookupCommand.Parameters[StringTable.Lookup(28563)].Value = fromDate;
        MainForm.ProgressBar.Value = 50;
        // The primary connection is closed here. The remaining queries run while connection is
        // open, and it is closed at 233.
        MainForm.ConnectionPrimary.Close();
        reportView.RowFilter = "";
        if (connection.State == ConnectionState.Closed)
        {
            connection.Open();
        }
        // One command text joins four fragments. Each repeats codeRange1 and SelectedCode with
        // categoryCondition and one item filter and code range pairing. The second and third
        // fragments use the same pairing with different leading text.
        lookupCommand.CommandText = StringTable.Lookup(989954) + codeRange1 + StringTable.Lookup(1002615) + MainForm.SelectedCode + StringTable.Lookup(937210) + categoryCondition + itemFilter1 + codeRange2 + StringTable.Lookup(989274) + codeRange1 + StringTable.Lookup(1002615) + MainForm.SelectedCode + StringTable.Lookup(936348) + categoryCondition + itemFilter3 + codeRange4 + StringTable.Lookup(989060) + codeRange1 + StringTable.Lookup(1002615) + MainForm.SelectedCode + StringTable.Lookup(936348) + categoryCondition + itemFilter3 + codeRange4 + StringTable.Lookup(988569) + codeRange1 + StringTable.Lookup(1002615) + MainForm.SelectedCode + StringTable.Lookup(933550) + categoryCondition + itemFilter2 + codeRange3 + StringTable.Lookup(987971);
        try
        {
            workTable.Load(lookupCommand.ExecuteReader());
        }
        catch
        {
        }
        lookupCommand.Parameters[StringTable.Lookup(28640)].Value = fromDate;
        lookupCommand.Parameters[StringTable.Lookup(28563)].Value = toDate;
        // The three loads into fitz append to each other; 197 and 205 differ only in their leading
        // fragment.
        lookupCommand.CommandText = StringTable.Lookup(987415) + codeRange1 + StringTable.Lookup(1002615) + MainForm.SelectedCode + StringTable.Lookup(937210) + categoryCondition + itemFilter1 + codeRange2 + StringTable.Lookup(987043);
        try
        {
            reportDataSet.fitz.Load(lookupCommand.ExecuteReader());
        }
        catch
        {
        }
        lookupCommand.CommandText = StringTable.Lookup(986406) + codeRange1 + StringTable.Lookup(1002615) + MainForm.SelectedCode + StringTable.Lookup(936348) + categoryCondition + itemFilter3 + codeRange4 + StringTable.Lookup(985958);
        try
        {
            reportDataSet.fitz.Load(lookupCommand.ExecuteReader());
        }
        catch
        {
        }
        lookupCommand.CommandText = StringTable.Lookup(986026) + codeRange1 + StringTable.Lookup(1002615) + MainForm.SelectedCode + StringTable.Lookup(936348) + categoryCondition + itemFilter3 + codeRange4 + StringTable.Lookup(985958);
        try
        {
            reportDataSet.fitz.Load(lookupCommand.ExecuteReader());
        }
        catch
        {
        }
        // Access levels 1 and 4 choose their own leading fragment. Every other level uses a third
        // fragment and, alone among these queries, categoryFilter.
        if (MainForm.AccessLevel == 1)
        {
            lookupCommand.CommandText = StringTable.Lookup(985580) + codeRange1 + StringTable.Lookup(1002615) + MainForm.SelectedCode + StringTable.Lookup(933550) + categoryCondition + itemFilter2 + codeRange3 + StringTable.Lookup(984245);
        }
        else if (MainForm.AccessLevel == 4)
        {
            lookupCommand.CommandText = StringTable.Lookup(983670) + codeRange1 + StringTable.Lookup(1002615) + MainForm.SelectedCode + StringTable.Lookup(933550) + categoryCondition + itemFilter2 + codeRange3 + StringTable.Lookup(984245);
        }
        else
        {
            lookupCommand.CommandText = StringTable.Lookup(983312) + codeRange1 + StringTable.Lookup(1002615) + MainForm.SelectedCode + StringTable.Lookup(933550) + categoryFilter + itemFilter2 + codeRange3 + StringTable.Lookup(984245);
        }
        try
        {
            reportDataSet.fitz.Load(lookupCommand.ExecuteReader());
        }
        catch
        {
        }
        MainForm.ProgressBar.Value = 80;
        connection.Close();
        // Rows are corrected only within this bookCode filter. referenceView.Find searches on
        // referenceView's Sort columns, so that sort must be set on the key column read here.
        reportView.RowFilter = StringTable.Lookup(1047595) + bookCode + StringTable.Lookup(675629);
        for (int i = 0; i < reportView.Count; i++)
        {
            rowIndex = referenceView.Find(reportView[i][StringTable.Lookup(24433)]);
            // A row is corrected only when a match exists and its Lookup(101158) value differs
            // from the match. Example: column 353272 holds 5 and 552713 holds 2; after the swap
            // 353272 holds 2, 552713 holds 5, and 101158 takes the reference value.
            if (rowIndex != -1 && reportView[i][StringTable.Lookup(101158)].ToString() != referenceView[rowIndex][StringTable.Lookup(101158)].ToString())
            {
                debit = 0;
                try
                {
                    debit = double.Parse(reportView[i][StringTable.Lookup(353272)].ToString());
                }
                catch
                {
                }
                if (debit > 0)
                {
                    reportView[i][StringTable.Lookup(353272)] = reportView[i][StringTable.Lookup(552713)];
                    reportView[i][StringTable.Lookup(552713)] = debit;
                    reportView[i][StringTable.Lookup(101158)] = referenceView[rowIndex][StringTable.Lookup(101158)];
                }
                else
                {
                    // The second pair is tried only when the first value is not positive. If this
                    // parse fails, debit keeps that non-positive value, so nothing is swapped.
                    try
                    {
                        debit = double.Parse(reportView[i][StringTable.Lookup(353170)].ToString());
                    }
                    catch
                    {
                    }
                    if (debit > 0)
                    {
                        reportView[i][StringTable.Lookup(353170)] = reportView[i][StringTable.Lookup(552725)];
                        reportView[i][StringTable.Lookup(552725)] = debit;
                        reportView[i][StringTable.Lookup(101158)] = referenceView[rowIndex][StringTable.Lookup(101158)];
                    }
                }
            }
        }
        // A second bookCode filter selects the rows whose amounts are scaled by a rate factor; a
        // factor of 1 or less leaves a row untouched.
        reportView.RowFilter = StringTable.Lookup(1047580) + bookCode + StringTable.Lookup(675629);
        for (int j = 0; j < reportView.Count; j++)
        {
            factor = MainForm.GetRateFactor(reportView[j][StringTable.Lookup(24433)].ToString(), reportView[j][StringTable.Lookup(101158)].ToString());
            if (factor > 1)
            {
                debit = 0;
                credit = 0;
                try
                {
                    debit = double.Parse(reportView[j][StringTable.Lookup(353272)].ToString());
                }
                catch
                {
                }
                try
                {
                    credit = double.Parse(reportView[j][StringTable.Lookup(353170)].ToString());
                }
                catch
                {
                }
                if (debit > 0)
                {
                    // Math.Round takes MainForm.MaxItems as the number of decimal places, which
                    // must be 0 to 15 or it throws. Example: debit 4 and factor 2.5 give 10 before
                    // rounding. The credit side is scaled only when debit is not positive.
                    reportView[j][StringTable.Lookup(353272)] = Math.Round(debit * factor, MainForm.MaxItems, MainForm.RoundingMode);
                    reportView[j].EndEdit();
                }
                else if (credit > 0)
                {
                    reportView[j][StringTable.Lookup(353170)] = Math.Round(credit * factor, MainForm.MaxItems, MainForm.RoundingMode);
                }
            }
        }
        // The filter is cleared so that the Position returned by AddNew below indexes the full
        // view.
        reportView.RowFilter = "";
        // Equal dates mean the first opening query returned rows, so every sourceView row is
        // copied as is into a new row dated fromDate.
        if (System.DateTime.Compare(openingDate, fromDate) == 0)
        {
            for (int k = 0; k < sourceView.Count; k++)
            {
                // AddNew goes through the form's currency manager for reportView; Position then
                // gives the new row's index, and EndEdit commits it.
                BindingContext[reportView].AddNew();
                rowIndex = BindingContext[reportView].Position;
                reportView[rowIndex][StringTable.Lookup(24248)] = fromDate;
                reportView[rowIndex][StringTable.Lookup(552841)] = bookCode;
                reportView[rowIndex][StringTable.Lookup(26167)] = sourceView[k][StringTable.Lookup(26167)];
                reportView[rowIndex][StringTable.Lookup(24433)] = sourceView[k][StringTable.Lookup(24433)];
                reportView[rowIndex][StringTable.Lookup(353272)] = sourceView[k][StringTable.Lookup(353272)];
                reportView[rowIndex][StringTable.Lookup(353170)] = sourceView[k][StringTable.Lookup(353170)];
                reportView[rowIndex][StringTable.Lookup(552828)] = sourceView[k][StringTable.Lookup(552828)];
                reportView[rowIndex][StringTable.Lookup(28831)] = sourceView[k][StringTable.Lookup(28831)];
                reportView[rowIndex][StringTable.Lookup(101158)] = sourceView[k][StringTable.Lookup(101158)];
                reportView[rowIndex].EndEdit();
            }
        }
        else
        {
            // This path collects each distinct description per code and appends one netted row per
            // pair.
            ArrayList codes = new ArrayList();
            ArrayList items = new ArrayList();
            sourceView.RowFilter = "";
            MainForm.FillDistinctValues(sourceView, StringTable.Lookup(26167), codes);
            // Sorting by description puts equal descriptions next to each other, so comparing with
            // the previous value adds each pair once per code.
            sourceView.Sort = StringTable.Lookup(24433);
            string lastDescription = StringTable.Lookup(947937);
            for (int l = 0; l < codes.Count; l++)
            {
                sourceView.RowFilter = string.Format(StringTable.Lookup(1047679), codes[l].ToString());
                lastDescription = StringTable.Lookup(947937);
                for (int m = 0; m < sourceView.Count; m++)
                {
                    string description = sourceView[m][StringTable.Lookup(24433)].ToString();
                    if (lastDescription != description)
                    {
                        lastDescription = description;
                        items.Add(new LorveNia.MiscTable(codes[l].ToString(), description));
                    }
                }
            }
            sourceView.Sort = StringTable.Lookup(26167);
            LorveNia.MiscTable item = new LorveNia.MiscTable();
            MainForm.ProgressBar.Value = 1;
            // Progress runs from 0 up to just under 100; with 4 items it shows 0, 25, 50 and 75.
            for (int n = 0; n < items.Count; n++)
            {
                MainForm.ProgressBar.Value = n * 100 / items.Count;
                totalDebit = 0;
                totalCredit = 0;
                debitValue = 0;
                creditValue = 0;
                item = (LorveNia.MiscTable)items[n];
                // Single quotes in the description are doubled so the value can sit inside a
                // quoted DataView filter literal.
                sourceView.RowFilter = StringTable.Lookup(943635) + item.Code + StringTable.Lookup(1047630) + item.Description.Replace("'", "''") + StringTable.Lookup(675629);
                for (int row = 0; row < sourceView.Count; row++)
                {
                    // quantity is reset per row. A failed unboxing cast, such as on DBNull or a
                    // non-double value, leaves that row's contribution at zero.
                    quantity = 0;
                    try
                    {
                        quantity = (double)sourceView[row][StringTable.Lookup(353272)];
                        totalDebit += quantity;
                    }
                    catch
                    {
                    }
                    try
                    {
                        totalCredit += (double)sourceView[row][StringTable.Lookup(353170)];
                    }
                    catch
                    {
                    }
                    // The value column goes to debitValue when the row's debit quantity is
                    // positive, and to creditValue otherwise.
                    if (quantity > 0)
                    {
                        try
                        {
                            debitValue += (double)sourceView[row][StringTable.Lookup(552828)];
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        try
                        {
                            creditValue += (double)sourceView[row][StringTable.Lookup(552828)];
                        }
                        catch
                        {
                        }
                    }
                }
                // Netting keeps only the larger side. Example: debits 10 and credits 4 with values
                // 50 and 20 give totalDebit 6, totalCredit 0 and debitValue 30. Credits 7 and
                // debits 3 with values 40 and 10 give totalCredit 4 and debitValue 30.
                if (totalDebit >= totalCredit)
                {
                    totalDebit -= totalCredit;
                    debitValue -= creditValue;
                    totalCredit = 0;
                }
                else
                {
                    totalCredit -= totalDebit;
                    debitValue = creditValue - debitValue;
                    totalDebit = 0;
                }
                // Pairs that net to zero, including equal totals, add no row.
                if (totalDebit != 0 || totalCredit != 0)
                {
                    BindingContext[reportView].AddNew();
                    rowIndex = BindingContext[reportView].Position;
                    reportView[rowIndex][StringTable.Lookup(24248)] = fromDate;
                    reportView[rowIndex][StringTable.Lookup(552841)] = bookCode;
                    reportView[rowIndex][StringTable.Lookup(26167)] = item.Code;
                    reportView[rowIndex][StringTable.Lookup(24433)] = item.Description;
                    reportView[rowIndex][StringTable.Lookup(353272)] = totalDebit;
                    reportView[rowIndex][StringTable.Lookup(353170)] = totalCredit;
                    reportView[rowIndex][StringTable.Lookup(552828)] = debitValue;
                    // When the description has no match in referenceView, columns 28831 and 101158
                    // of the new row stay unset.
                    lookupIndex = referenceView.Find(item.Description);
                    if (lookupIndex != -1)
                    {
                        reportView[rowIndex][StringTable.Lookup(28831)] = referenceView[lookupIndex][StringTable.Lookup(28831)];
                        reportView[rowIndex][StringTable.Lookup(101158)] = referenceView[lookupIndex][StringTable.Lookup(101158)];
                    }
                }
            }
        }
        // The filter is cleared so that later readers of sourceView see all its rows.
        sourceView.RowFilter = "";
        MainForm.ProgressBar.Value = 100;
    }

    /// <summary>
    /// Reloads inventoryDataSet.fauv for MainForm.SelectedCode. The command text depends on whether
    /// MainForm.eker equals the Lookup(681669) value, and load failures leave the table empty.
    /// </summary>
    private void LoadItemList()
    {
        inventoryDataSet.fauv.DefaultView.RowFilter = "";
        OdbcCommand odbcCommand = new OdbcCommand();
        odbcCommand.Connection = MainForm.ConnectionPrimary;
        if (MainForm.eker == StringTable.Lookup(681669))
        {
            odbcCommand.CommandText = StringTable.Lookup(1047713) + MainForm.SelectedCode;
        }
        else
        {
            odbcCommand.CommandText = StringTable.Lookup(1047148) + MainForm.SelectedCode;
        }
        try
        {
            inventoryDataSet.fauv.Clear();
        }
        catch
        {
        }
        if (MainForm.ConnectionPrimary.State == ConnectionState.Closed)
        {
            MainForm.ConnectionPrimary.Open();
        }
        try
        {
            inventoryDataSet.fauv.Load(odbcCommand.ExecuteReader());
        }
        catch
        {
        }
        MainForm.ConnectionPrimary.Close();
        MainForm.ProgressBar.Value = 100;
    }

    /// <summary>
    /// Loads reportDataSet.fitv for all items or for the comboBox1 item, then replaces each row's
    /// Lookup(26167) value with a column from its match in categoryLookupView.
    /// </summary>
    private void LoadStockItems()
    {
        reportDataSet.fitv.DefaultView.RowFilter = "";
        // The search key has a fixed first part and a per-row second part. categoryLookupView.Find
        // with an object array needs a two-column Sort in the same order.
        object[] key = new object[2];
        key[0] = StringTable.Lookup(752642);
        try
        {
            reportDataSet.fitv.Clear();
        }
        catch
        {
        }
        if (connection.State == ConnectionState.Closed)
        {
            connection.Open();
        }
        // The checked mode runs allItemTypesCommand with no item parameter, which matches
        // comboBox1 being disabled then.
        if (checkBox1.Checked)
        {
            try
            {
                reportDataSet.fitv.Load(allItemTypesCommand.ExecuteReader());
            }
            catch
            {
            }
        }
        else
        {
            itemTypeCommand.Parameters[StringTable.Lookup(26167)].Value = comboBox1.SelectedValue.ToString();
            try
            {
                reportDataSet.fitv.Load(itemTypeCommand.ExecuteReader());
            }
            catch
            {
            }
        }
        connection.Close();
        MainForm.ProgressBar.Value = 40;
        int index = 0;
        for (int i = 0; i < reportDataSet.fitv.DefaultView.Count; i++)
        {
            key[1] = reportDataSet.fitv.DefaultView[i][StringTable.Lookup(26167)];
            index = categoryLookupView.Find(key);
            if (index != -1)
            {
                // Which replacement column is copied depends on MainForm.eker, as in LoadItemList.
                // Rows with no match keep their original value.
                if (MainForm.eker == StringTable.Lookup(681669))
                {
                    reportDataSet.fitv.DefaultView[i][StringTable.Lookup(26167)] = categoryLookupView[index][StringTable.Lookup(28831)];
                }
                else
                {
                    reportDataSet.fitv.DefaultView[i][StringTable.Lookup(26167)] = categoryLookupView[index][StringTable.Lookup(226467)];
                }
            }
            reportDataSet.fitv.DefaultView[i].EndEdit();
        }
        MainForm.ProgressBar.Value = 100;
    }
    /// <summary>
    /// Reloads reportDataSet.fitm for SelectedCode between the fromTextBox and toTextBox bounds.
    /// The bounds are rewritten with a Replace before being inserted into the command text.
    /// </summary>
    private void LoadItemMovements()
    {
        secondaryCommand.CommandText = StringTable.Lookup(1046575) + MainForm.SelectedCode + StringTable.Lookup(1046035) + fromTextBox.Text.Replace(StringTable.Lookup(675629), StringTable.Lookup(845110)) + StringTable.Lookup(929232) + toTextBox.Text.Replace(StringTable.Lookup(675629), StringTable.Lookup(845110)) + StringTable.Lookup(675629);
        MainForm.ProgressBar.Value = 40;
        if (connection.State == ConnectionState.Closed)
        {
            connection.Open();
        }
        try
        {
            // Clear and Load share one try, so a failed load leaves fitm empty or partly loaded.
            // Unlike the other loaders, it shows the error message.
            reportDataSet.fitm.Clear();
            reportDataSet.fitm.Load(secondaryCommand.ExecuteReader());
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message, MainForm.MessageBoxTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
        }
        connection.Close();
        MainForm.ProgressBar.Value = 100;
    }
    /// <summary>
    /// Rebuilds the rows behind lookupView from either the selected items or a run of generated
    /// codes. Each source value is repeated as many times as textBox1 says.
    /// </summary>
    private void BuildLabelRows()
    {
        MainForm.ProgressBar.Value = 30;
        try
        {
            inventoryDataSet.faux.Clear();
        }
        catch
        {
        }
        // The table behind lookupView is cleared only when the view shows rows.
        if (lookupView.Count > 0)
        {
            lookupView.Table.Clear();
        }
        // textBox3 serves both as a query parameter here and as the generated label count at 604.
        auxFillCommand.Parameters[StringTable.Lookup(1007429)].Value = textBox2.Text;
        auxFillCommand.Parameters[StringTable.Lookup(1007437)].Value = textBox3.Text;
        if (connection.State == ConnectionState.Closed)
        {
            connection.Open();
        }
        try
        {
            inventoryDataSet.faux.Load(auxFillCommand.ExecuteReader());
        }
        catch
        {
        }
        connection.Close();
        MainForm.ProgressBar.Value = 50;
        int copies = 1;
        int position;
        int labelCount = 0;
        try
        {
            // copies stays 1 when textBox1 does not parse. Zero or a negative number produces no
            // rows.
            copies = int.Parse(textBox1.Text);
        }
        catch
        {
        }
        int count = selectedItemsView.Count;
        // When items are selected, each one's Lookup(25507) value is written copies times in a
        // row.
        if (count > 0)
        {
            for (int i = 0; i < count; i++)
            {
                for (int j = 0; j < copies; j++)
                {
                    BindingContext[lookupView].AddNew();
                    position = BindingContext[lookupView].Position;
                    lookupView[position][StringTable.Lookup(101296)] = selectedItemsView[i][StringTable.Lookup(25507)];
                    lookupView[position].EndEdit();
                }
            }
        }
        else
        {
            try
            {
                labelCount = int.Parse(textBox3.Text);
            }
            catch
            {
            }
            // Generated labels are capped at 100; an unparsable count gives 0. Example: count 3
            // and copies 2 give 6 rows, each code written twice before the next code.
            if (labelCount > 100)
            {
                labelCount = 100;
            }
            string code = textBox2.Text;
            for (int k = 0; k < labelCount; k++)
            {
                for (int l = 0; l < copies; l++)
                {
                    BindingContext[lookupView].AddNew();
                    position = BindingContext[lookupView].Position;
                    lookupView[position][StringTable.Lookup(101296)] = code;
                    lookupView[position].EndEdit();
                }
                // Only the last three characters go through dataHelper.NextNumber and the rest of
                // the code is kept. Codes shorter than three characters are passed to it whole.
                code = (code.Length >= 3) ? code.Substring(0, code.Length - 3) + dataHelper.NextNumber(code.Substring(code.Length - 3, 3)) : dataHelper.NextNumber(code);
            }
        }
        MainForm.ProgressBar.Value = 100;
    }
    /// <summary>
    /// comboBox1 is disabled while checkBox1 is checked, the mode in which the loaders apply no
    /// item restriction.
    /// </summary>
    private void CheckBox1_CheckedChanged(object sender, System.EventArgs e)
    {
        if (checkBox1.Checked)
        {
            comboBox1.Enabled = false;
            return;
        }
        comboBox1.Enabled = true;
    }
    /// <summary>
    /// Builds a StockReport from the layout stored for the comboBox4 id. It binds a schema-only
    /// copy of the table that matches report.Tag and opens the report in the designer dialog.
    /// </summary>
    private void DesignReport()
    {
        Cursor.Current = Cursors.WaitCursor;
        DataSet dataSet = new DataSet();
        report = new StockReport();
        dataHelper.LoadReportLayout(report, int.Parse(comboBox4.SelectedValue.ToString()));
        // A null Tag throws here. Clone copies a table's structure without its rows, so the
        // designer sees the columns but no data.
        string text = report.Tag.ToString();
        if (text == StringTable.Lookup(26167))
        {
            DataTable table = inventoryDataSet.faym[StringTable.Lookup(358183)].Clone();
            dataSet.Tables.Add(table);
            report.DataSource = dataSet;
            report.DataMember = table.TableName;
        }
        else if (text == StringTable.Lookup(1006883))
        {
            DataTable table = reportDataSet.fiuv[StringTable.Lookup(358183)].Clone();
            dataSet.Tables.Add(table);
            report.DataSource = dataSet;
            report.DataMember = table.TableName;
        }
        else if (text == StringTable.Lookup(1006831) || text == StringTable.Lookup(1007445) || text == StringTable.Lookup(553208) || text == StringTable.Lookup(1046114) || text == StringTable.Lookup(1006740) | text == StringTable.Lookup(1006756) || text == StringTable.Lookup(1007520) || text == StringTable.Lookup(1006816) || text == StringTable.Lookup(1007535))
        {
            DataTable table = reportDataSet.fiuv[StringTable.Lookup(553208)].Clone();
            dataSet.Tables.Add(table);
            report.DataSource = dataSet;
            report.DataMember = table.TableName;
        }
        else if (text == StringTable.Lookup(1006842) | text == StringTable.Lookup(1006796))
        {
            DataTable table = reportDataSet.fiuv[StringTable.Lookup(553221)].Clone();
            dataSet.Tables.Add(table);
            report.DataSource = dataSet;
            report.DataMember = table.TableName;
        }
        else if (text == StringTable.Lookup(1006903))
        {
            DataTable table = inventoryDataSet.faym[StringTable.Lookup(357507)].Clone();
            dataSet.Tables.Add(table);
            report.DataSource = dataSet;
            report.DataMember = table.TableName;
        }
        else if (text == StringTable.Lookup(357521))
        {
            DataTable table = inventoryDataSet.faym[StringTable.Lookup(357521)].Clone();
            dataSet.Tables.Add(table);
            report.DataSource = dataSet;
            report.DataMember = table.TableName;
        }
        else if (!(text == StringTable.Lookup(765546)))
        {
            DataTable table = lookupView.Table.Clone();
            dataSet.Tables.Add(table);
            report.DataSource = dataSet;
            report.DataMember = table.TableName;
        }
        LorveNia.ReportDesigner dialog = new LorveNia.ReportDesigner();
        dialog.iID = int.Parse(comboBox4.SelectedValue.ToString());
        dialog.szRepType = currentReportName;
        dialog.xrDesignPanel.OpenReport(report);
        // The finally block refreshes the report list when the dialog set szNewName, and disposes
        // the dialog even if ShowDialog throws.
        try
        {
            dialog.ShowDialog();
        }
        finally
        {
            if (!string.IsNullOrEmpty(dialog.szNewName))
            {
                RefreshReportList(dialog.szNewName);
            }
            dialog.Dispose();
        }
    }

    /// <summary>
    /// Reloads the comboBox4 report list and reselects reportName; it does nothing while no entry
    /// is selected.
    /// </summary>
    private void RefreshReportList(string reportName)
    {
        if (comboBox4.SelectedIndex != -1)
        {
            // isChanged is held false while the data source is swapped and reloaded, and set back
            // to true at the end.
            isChanged = false;
            // The combo is bound to addedItems before selectedItems is cleared and refilled, then
            // rebound to the refilled list.
            comboBox4.DataSource = addedItems;
            selectedItems.Clear();
            dataHelper.LoadReportList(currentReportName, selectedItems);
            comboBox4.DataSource = selectedItems;
            // FindString matches a prefix without regard to case and returns -1 when nothing
            // matches, which leaves no entry selected.
            comboBox4.SelectedIndex = comboBox4.FindString(reportName);
            isChanged = true;
        }
    }

    /// <summary>
    /// Shows the wait cursor and progress bar only while RecalculateCosts2 runs.
    /// </summary>
    private void RefreshButton_Click(object sender, System.EventArgs e)
    {
        Cursor.Current = Cursors.WaitCursor;
        MainForm.ProgressBar.Visible = true;
        RecalculateCosts2();
        MainForm.ProgressBar.Visible = false;
        Cursor.Current = Cursors.Default;
    }
}
