/*
 * Builds the rows behind lookupView for the report chosen in comboBox4, and sets which screen
 * controls can be used for that report. OnReportTypeChanged creates a fresh StockReport and loads
 * its layout. It then uses the report's Tag to enable or disable the date pickers, item bounds,
 * check boxes and text boxes. FillResultRows later reads the same Tag to pick one of six
 * row-building branches. Those branches read listView, availableView, ItemSummaryView and
 * categoryLookupView, and append rows to lookupView through the form's BindingContext. They also
 * copy the item bounds and dates into the report's header fields. LoadItemSales reloads
 * inventoryDataSet.fava for one item and the picked date range, and the first branch calls it once
 * per item.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using System.Data.Common;
public partial class ChildPage05 : BaseForm
{
    /// <summary>
    /// Fills lookupView with rows for the selected report type. It reads the filtered and sorted item
    /// views and the screen's date, range and radio controls.
    /// </summary>
    private void FillResultRows()
    {
        LorveNia.GetPeriodSE cur_Date = new LorveNia.GetPeriodSE();

        // transDate, dRow, j and k are shared by every branch. dRow always holds the binding
        // position of the row that was just added, and j holds the last categoryLookupView.Find
        // result.
        DateTime transDate;

        int dRow;

        int j;

        int k;

        // Sets how many identical rows each item gets in the branch whose Tag matches
        // Lookup(219871). It stays 1 unless textBox1 parses as an integer.
        int mRowPerWeek = 1;

        // These are two-value search keys for categoryLookupView.Find. Each branch sets slot 0
        // once to a fixed value and then sets slot 1 per item. Find with a two-value key needs the
        // view's Sort to name exactly two columns.
        object[] findKeys = new object[2];

        object[] findBySiteKeys = new object[2];

        // Applied before any branch, so every loop over listView sees only items between the two typed
        // bounds. Both bounds get the same substring replacement before being spliced into the
        // filter text.
        listView.RowFilter = StringTable.Lookup(929220) + fromTextBox.Text.Replace(StringTable.Lookup(675629), StringTable.Lookup(845110)) + StringTable.Lookup(1007603) + toTextBox.Text.Replace(StringTable.Lookup(675629), StringTable.Lookup(845110)) + StringTable.Lookup(675629);

        // The bar stands at 50 while rows are built. It is set to 100 only after the chosen branch
        // ends, including when that branch stopped on a swallowed exception.
        MainForm.ProgressBar.Value = 35;

        MainForm.ProgressBar.Value = 50;

        // The test uses the view's own Count, so Clear runs only when lookupView currently shows
        // at least one row.
        if (lookupView.Count > 0)
        {
            // Clears the whole table behind lookupView so each run starts empty; every branch below only
            // appends rows through AddNew.
            lookupView.Table.Clear();
        }

        // The Tag set by the report layout chooses the branch. A Tag matching none of the five
        // values tested below falls through to the final else branch.
        var reportType = ((StockReport)report).Tag.ToString();

        if (reportType == StringTable.Lookup(844856))
        {
            // The typed item bounds and both picked dates, as long date strings, go into the
            // report header before any row is built.
            report.FromItemID.Text = fromTextBox.Text;

            report.ToItemID.Text = toTextBox.Text;

            report.FromDate.Text = dateTimePicker1.Value.ToLongDateString();

            report.ToDate.Text = dateTimePicker2.Value.ToLongDateString();

            // The connection is opened only if it is closed. It is closed after the loop, because
            // the empty catch below absorbs any exception before Close is reached.
            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
            }

            try
            {
                // Sorting availableView by this column sets the order of each item's detail rows.
                // Sorting listView by item number sets the order in which items appear.
                availableView.Sort = StringTable.Lookup(26936);

                listView.Sort = StringTable.Lookup(24433);

                for (int idx = 0; idx < listView.Count; idx++)
                {
                    // Reloads data for just this item and the picked dates before availableView is
                    // checked. The inner loop therefore walks whatever availableView holds after
                    // this reload.
                    LoadItemSales(listView[idx][StringTable.Lookup(24433)].ToString());

                    // `|` binds tighter than `&&`, so this reads as Count > 0 && (radioButton1 or
                    // archivedRadio checked). When it is false, the item still gets a heading row
                    // if activeRadio is checked, and no row at all otherwise.
                    if (availableView.Count > 0 && radioButton1.Checked | archivedRadio.Checked)
                    {
                        // AddNew appends a row and moves the binding position onto it, so Position
                        // indexes the new row when its fields are set.
                        BindingContext[lookupView].AddNew();

                        dRow = BindingContext[lookupView].Position;

                        // The heading row fills only two columns: the item number and the item's
                        // second column. The detail rows below fill the rest.
                        lookupView[dRow][StringTable.Lookup(101296)] = listView[idx][StringTable.Lookup(24433)].ToString();

                        lookupView[dRow][StringTable.Lookup(101250)] = listView[idx][StringTable.Lookup(28831)];

                        // EndEdit commits the heading row before the first detail row is added
                        // after it.
                        lookupView[dRow].EndEdit();

                        for (int innerIdx = 0; innerIdx < availableView.Count; innerIdx++)
                        {
                            BindingContext[lookupView].AddNew();

                            dRow = BindingContext[lookupView].Position;

                            // A detail row puts a fixed prefix before the trimmed source value, in
                            // the same first column that the heading row uses for the item number.
                            lookupView[dRow][StringTable.Lookup(101296)] = StringTable.Lookup(845012) + availableView[innerIdx][StringTable.Lookup(26899)].ToString().Trim();

                            // This is a direct unboxing cast with no fallback. A DBNull or
                            // non-date value throws, and the outer catch then ends the whole item
                            // loop, keeping only the rows added so far.
                            transDate = (DateTime)availableView[innerIdx][StringTable.Lookup(26936)];

                            lookupView[dRow][StringTable.Lookup(101302)] = transDate.ToShortDateString();

                            lookupView[dRow][StringTable.Lookup(101308)] = availableView[innerIdx][StringTable.Lookup(28839)];

                            lookupView[dRow][StringTable.Lookup(101250)] = availableView[innerIdx][StringTable.Lookup(28831)];

                            double dblValue;

                            try
                            {
                                // Unboxing to double works only when the stored value is exactly a
                                // double. DBNull, decimal or int values throw and are replaced by
                                // 0. Each numeric column below repeats this pattern.
                                dblValue = (double)availableView[innerIdx][StringTable.Lookup(24908)];
                            }
                            catch
                            {
                                dblValue = Convert.ToDouble(0);
                            }

                            // The number is stored as text built with one shared format string.
                            // Every numeric column in this branch uses that same format.
                            lookupView[dRow][StringTable.Lookup(101256)] = dblValue.ToString(StringTable.Lookup(686850));

                            try
                            {
                                dblValue = (double)availableView[innerIdx][StringTable.Lookup(100161)];
                            }
                            catch
                            {
                                dblValue = Convert.ToDouble(0);
                            }

                            lookupView[dRow][StringTable.Lookup(101262)] = dblValue.ToString(StringTable.Lookup(686850));

                            try
                            {
                                dblValue = (double)availableView[innerIdx][StringTable.Lookup(356705)];
                            }
                            catch
                            {
                                dblValue = Convert.ToDouble(0);
                            }

                            lookupView[dRow][StringTable.Lookup(101268)] = dblValue.ToString(StringTable.Lookup(686850));

                            try
                            {
                                dblValue = (double)availableView[innerIdx][StringTable.Lookup(25750)];
                            }
                            catch
                            {
                                dblValue = Convert.ToDouble(0);
                            }

                            lookupView[dRow][StringTable.Lookup(101274)] = dblValue.ToString(StringTable.Lookup(686850));

                            // This column is copied as the raw object with no cast or default, so
                            // a missing value passes through as DBNull instead of 0.
                            lookupView[dRow][StringTable.Lookup(101344)] = availableView[innerIdx][StringTable.Lookup(29300)];

                            try
                            {
                                dblValue = (double)availableView[innerIdx][StringTable.Lookup(100266)];
                            }
                            catch
                            {
                                dblValue = Convert.ToDouble(0);
                            }

                            lookupView[dRow][StringTable.Lookup(101350)] = dblValue.ToString(StringTable.Lookup(686850));

                            try
                            {
                                dblValue = (double)availableView[innerIdx][StringTable.Lookup(355921)];
                            }
                            catch
                            {
                                dblValue = Convert.ToDouble(0);
                            }

                            lookupView[dRow][StringTable.Lookup(101359)] = dblValue.ToString(StringTable.Lookup(686850));

                            // Each detail row is committed before the next AddNew, so each loop
                            // pass ends with exactly one new committed row.
                            lookupView[dRow].EndEdit();
                        }
                    }
                    else
                        if (activeRadio.Checked)
                        {
                            // Adds the heading row alone, with no detail rows. This happens when
                            // the combined condition above fails and activeRadio is checked.
                            BindingContext[lookupView].AddNew();

                            dRow = BindingContext[lookupView].Position;

                            lookupView[dRow][StringTable.Lookup(101296)] = listView[idx][StringTable.Lookup(24433)].ToString();

                            lookupView[dRow][StringTable.Lookup(101250)] = listView[idx][StringTable.Lookup(28831)];

                            lookupView[dRow].EndEdit();
                        }
                }
            }
            catch
            {
            }

            // Runs whether the loop finished or was cut short, because the empty catch above has
            // already absorbed any error.
            connection.Close();
        }
        else if (reportType == StringTable.Lookup(1006848))
        {
            // This branch writes only the item bounds into the header and leaves the date fields
            // untouched.
            report.FromItemID.Text = fromTextBox.Text;

            report.ToItemID.Text = toTextBox.Text;

            try
            {
                listView.Sort = StringTable.Lookup(24433);

                // Slot 0 of each key stays fixed for the whole loop. Only slot 1 changes per item,
                // so both lookups search the same view, told apart by that first key value.
                findKeys[0] = StringTable.Lookup(674221);

                findBySiteKeys[0] = StringTable.Lookup(752642);

                for (int idx = 0; idx < listView.Count; idx++)
                {
                    BindingContext[lookupView].AddNew();

                    dRow = BindingContext[lookupView].Position;

                    lookupView[dRow][StringTable.Lookup(101296)] = listView[idx][StringTable.Lookup(24433)];

                    lookupView[dRow][StringTable.Lookup(101302)] = listView[idx][StringTable.Lookup(28831)];

                    findKeys[1] = listView[idx][StringTable.Lookup(101158)];

                    // -1 means no row in categoryLookupView matches the pair. In that case the raw
                    // code from listView is written instead of a description.
                    j = categoryLookupView.Find(findKeys);

                    if (j != -1)
                    {
                        // MainForm.eker decides which of two categoryLookupView columns supplies
                        // the text written for a matched code.
                        if (MainForm.eker == StringTable.Lookup(681669))
                        {
                            lookupView[dRow][StringTable.Lookup(101308)] = categoryLookupView[j][StringTable.Lookup(28831)];
                        }
                        else
                        {
                            lookupView[dRow][StringTable.Lookup(101308)] = categoryLookupView[j][StringTable.Lookup(226467)];
                        }
                    }
                    else
                    {
                        lookupView[dRow][StringTable.Lookup(101308)] = listView[idx][StringTable.Lookup(101158)];
                    }

                    // The second lookup uses findBySiteKeys, whose fixed slot 0 differs from
                    // findKeys, so it hits another set of rows in the same view.
                    findBySiteKeys[1] = listView[idx][StringTable.Lookup(26167)];

                    j = categoryLookupView.Find(findBySiteKeys);

                    if (j != -1)
                    {
                        lookupView[dRow][StringTable.Lookup(101250)] = categoryLookupView[j][StringTable.Lookup(28831)];
                    }
                    else
                    {
                        lookupView[dRow][StringTable.Lookup(101250)] = listView[idx][StringTable.Lookup(26167)];
                    }

                    lookupView[dRow].EndEdit();
                }
            }
            catch
            {
            }
        }
        else if (reportType == StringTable.Lookup(1006875))
        {
            // RebuildLedger is called before ItemSummaryView is sorted and filtered. Only the
            // to-date goes into the header for this type.
            RebuildLedger(StringTable.Lookup(844811));

            report.ToDate.Text = dateTimePicker2.Value.ToLongDateString();

            try
            {
                ItemSummaryView.Sort = StringTable.Lookup(24433);

                // The prefix of the filter depends on which radio is checked. If none of the three
                // is checked, the view keeps whatever filter it already had.
                if (radioButton1.Checked)
                {
                    ItemSummaryView.RowFilter = StringTable.Lookup(929220) + fromTextBox.Text.Replace(StringTable.Lookup(675629), StringTable.Lookup(845110)) + StringTable.Lookup(1007603) + toTextBox.Text.Replace(StringTable.Lookup(675629), StringTable.Lookup(845110)) + StringTable.Lookup(675629);
                }
                else
                    if (archivedRadio.Checked)
                    {
                        ItemSummaryView.RowFilter = StringTable.Lookup(1006958) + fromTextBox.Text.Replace(StringTable.Lookup(675629), StringTable.Lookup(845110)) + StringTable.Lookup(1007603) + toTextBox.Text.Replace(StringTable.Lookup(675629), StringTable.Lookup(845110)) + StringTable.Lookup(675629);
                    }
                    else
                        if (activeRadio.Checked)
                        {
                            ItemSummaryView.RowFilter = StringTable.Lookup(1006925) + fromTextBox.Text.Replace(StringTable.Lookup(675629), StringTable.Lookup(845110)) + StringTable.Lookup(1007603) + toTextBox.Text.Replace(StringTable.Lookup(675629), StringTable.Lookup(845110)) + StringTable.Lookup(675629);
                        }

                for (int idx = 0; idx < ItemSummaryView.Count; idx++)
                {
                    BindingContext[lookupView].AddNew();

                    dRow = BindingContext[lookupView].Position;

                    // k counts from 1, so the first column holds running numbers 1, 2, 3 in item
                    // order rather than an item code.
                    k = idx + 1;

                    lookupView[dRow][StringTable.Lookup(101296)] = k.ToString();

                    lookupView[dRow][StringTable.Lookup(101302)] = ItemSummaryView[idx][StringTable.Lookup(24433)];

                    lookupView[dRow][StringTable.Lookup(101308)] = ItemSummaryView[idx][StringTable.Lookup(28831)];

                    double price;

                    double amount;

                    double gpm;

                    try
                    {
                        // price is read first because it is the divisor if gpm has to be derived
                        // below.
                        price = (double)ItemSummaryView[idx][StringTable.Lookup(29797)];
                    }
                    catch
                    {
                        price = Convert.ToDouble(0);
                    }

                    lookupView[dRow][StringTable.Lookup(101250)] = price.ToString(StringTable.Lookup(686850));

                    try
                    {
                        gpm = (double)ItemSummaryView[idx][StringTable.Lookup(100161)];
                    }
                    catch
                    {
                        gpm = Convert.ToDouble(0);
                    }

                    try
                    {
                        amount = (double)ItemSummaryView[idx][StringTable.Lookup(355127)];
                    }
                    catch
                    {
                        amount = Convert.ToDouble(0);
                    }

                    lookupView[dRow][StringTable.Lookup(101262)] = amount.ToString(StringTable.Lookup(686850));

                    // `&` on bools checks both sides and gives the same result as `&&` here. When
                    // the stored gpm is 0 and amount is positive, gpm becomes amount / price,
                    // rounded to MainForm.MaxItems digits with MainForm.RoundingMode. For example,
                    // amount 45 and price 30 with 2 digits gives 1.5. A price of 0 makes the
                    // double division yield infinity instead of throwing.
                    if (gpm == 0 & amount > 0)
                    {
                        gpm = Math.Round(amount / price, MainForm.MaxItems, MainForm.RoundingMode);
                    }

                    // gpm is formatted with its own format string, not the one shared by the other
                    // numeric columns.
                    lookupView[dRow][StringTable.Lookup(101256)] = gpm.ToString(StringTable.Lookup(1007016));

                    try
                    {
                        // price is reused for another column only after the ratio above is
                        // computed. Moving this read earlier would change the divisor and
                        // therefore gpm.
                        price = (double)ItemSummaryView[idx][StringTable.Lookup(100266)];
                    }
                    catch
                    {
                        price = Convert.ToDouble(0);
                    }

                    lookupView[dRow][StringTable.Lookup(101268)] = price.ToString(StringTable.Lookup(686850));

                    lookupView[dRow].EndEdit();
                }
            }
            catch
            {
            }
        }
        else if (reportType == StringTable.Lookup(1006949))
        {
            // RecalculateCosts runs before ItemSummaryView is read. The rest of this branch
            // mirrors the previous one, plus two raw columns at the end.
            RecalculateCosts();

            report.ToDate.Text = dateTimePicker2.Value.ToLongDateString();

            try
            {
                ItemSummaryView.Sort = StringTable.Lookup(24433);

                if (radioButton1.Checked)
                {
                    ItemSummaryView.RowFilter = StringTable.Lookup(929220) + fromTextBox.Text.Replace(StringTable.Lookup(675629), StringTable.Lookup(845110)) + StringTable.Lookup(1007603) + toTextBox.Text.Replace(StringTable.Lookup(675629), StringTable.Lookup(845110)) + StringTable.Lookup(675629);
                }
                else
                    if (archivedRadio.Checked)
                    {
                        ItemSummaryView.RowFilter = StringTable.Lookup(1006958) + fromTextBox.Text.Replace(StringTable.Lookup(675629), StringTable.Lookup(845110)) + StringTable.Lookup(1007603) + toTextBox.Text.Replace(StringTable.Lookup(675629), StringTable.Lookup(845110)) + StringTable.Lookup(675629);
                    }
                    else
                        if (activeRadio.Checked)
                        {
                            ItemSummaryView.RowFilter = StringTable.Lookup(1006925) + fromTextBox.Text.Replace(StringTable.Lookup(675629), StringTable.Lookup(845110)) + StringTable.Lookup(1007603) + toTextBox.Text.Replace(StringTable.Lookup(675629), StringTable.Lookup(845110)) + StringTable.Lookup(675629);
                        }

                for (int idx = 0; idx < ItemSummaryView.Count; idx++)
                {
                    BindingContext[lookupView].AddNew();

                    dRow = BindingContext[lookupView].Position;

                    k = idx + 1;

                    lookupView[dRow][StringTable.Lookup(101296)] = k.ToString();

                    lookupView[dRow][StringTable.Lookup(101302)] = ItemSummaryView[idx][StringTable.Lookup(24433)];

                    lookupView[dRow][StringTable.Lookup(101308)] = ItemSummaryView[idx][StringTable.Lookup(28831)];

                    double price;

                    double amount;

                    double gpm;

                    try
                    {
                        price = (double)ItemSummaryView[idx][StringTable.Lookup(29797)];
                    }
                    catch
                    {
                        price = Convert.ToDouble(0);
                    }

                    lookupView[dRow][StringTable.Lookup(101250)] = price.ToString(StringTable.Lookup(686850));

                    try
                    {
                        gpm = (double)ItemSummaryView[idx][StringTable.Lookup(100161)];
                    }
                    catch
                    {
                        gpm = Convert.ToDouble(0);
                    }

                    try
                    {
                        amount = (double)ItemSummaryView[idx][StringTable.Lookup(355127)];
                    }
                    catch
                    {
                        amount = Convert.ToDouble(0);
                    }

                    lookupView[dRow][StringTable.Lookup(101262)] = amount.ToString(StringTable.Lookup(686850));

                    if (gpm == 0 & amount > 0)
                    {
                        gpm = Math.Round(amount / price, MainForm.MaxItems, MainForm.RoundingMode);
                    }

                    lookupView[dRow][StringTable.Lookup(101256)] = gpm.ToString(StringTable.Lookup(1007016));

                    try
                    {
                        price = (double)ItemSummaryView[idx][StringTable.Lookup(100266)];
                    }
                    catch
                    {
                        price = Convert.ToDouble(0);
                    }

                    lookupView[dRow][StringTable.Lookup(101268)] = price.ToString(StringTable.Lookup(686850));

                    // Besides the formatted text above, the same source value and one more are
                    // copied unconverted. The raw objects sit next to the text, and DBNull passes
                    // through unchanged.
                    lookupView[dRow][StringTable.Lookup(25049)] = ItemSummaryView[idx][StringTable.Lookup(100266)];

                    lookupView[dRow][StringTable.Lookup(24111)] = ItemSummaryView[idx][StringTable.Lookup(355132)];

                    lookupView[dRow].EndEdit();
                }
            }
            catch
            {
            }
        }
        else if (reportType == StringTable.Lookup(219871))
        {
            try
            {
                try
                {
                    // A blank or non-numeric textBox1 leaves mRowPerWeek at 1. A parsed 0 or
                    // negative value makes the inner loop run zero times, so no rows are added for
                    // any item.
                    mRowPerWeek = int.Parse(textBox1.Text);
                }
                catch
                {
                }

                findBySiteKeys[0] = StringTable.Lookup(752642);

                report.FromItemID.Text = fromTextBox.Text;

                report.ToItemID.Text = toTextBox.Text;

                listView.Sort = StringTable.Lookup(24433);

                for (int idx = 0; idx < listView.Count; idx++)
                {
                    // Each item is written mRowPerWeek times with identical contents. For example,
                    // 3 gives three consecutive identical rows per item, and the lookup below runs
                    // again for every copy.
                    for (int copy = 0; copy < mRowPerWeek; copy++)
                    {
                        BindingContext[lookupView].AddNew();

                        dRow = BindingContext[lookupView].Position;

                        lookupView[dRow][StringTable.Lookup(101296)] = listView[idx][StringTable.Lookup(24433)];

                        lookupView[dRow][StringTable.Lookup(101302)] = listView[idx][StringTable.Lookup(28831)];

                        // The third column is filled straight from listView with no lookup, unlike
                        // the category branches.
                        lookupView[dRow][StringTable.Lookup(101308)] = listView[idx][StringTable.Lookup(219871)];

                        findBySiteKeys[1] = listView[idx][StringTable.Lookup(26167)];

                        j = categoryLookupView.Find(findBySiteKeys);

                        if (j != -1)
                        {
                            lookupView[dRow][StringTable.Lookup(101250)] = categoryLookupView[j][StringTable.Lookup(28831)];
                        }
                        else
                        {
                            lookupView[dRow][StringTable.Lookup(101250)] = listView[idx][StringTable.Lookup(26167)];
                        }

                        lookupView[dRow].EndEdit();
                    }
                }
            }
            catch
            {
            }
        }
        else
        {
            // This is the fallback for any other Tag. It writes item bounds only and builds one
            // row per listView item, with a category lookup and four numeric columns.
            report.FromItemID.Text = fromTextBox.Text;

            report.ToItemID.Text = toTextBox.Text;

            try
            {
                listView.Sort = StringTable.Lookup(24433);

                // Only findKeys is used here. Unlike the earlier category branch, there is no
                // second lookup by findBySiteKeys.
                findKeys[0] = StringTable.Lookup(674221);

                for (int idx = 0; idx < listView.Count; idx++)
                {
                    BindingContext[lookupView].AddNew();

                    dRow = BindingContext[lookupView].Position;

                    lookupView[dRow][StringTable.Lookup(101296)] = listView[idx][StringTable.Lookup(24433)];

                    lookupView[dRow][StringTable.Lookup(101302)] = listView[idx][StringTable.Lookup(28831)];

                    findKeys[1] = listView[idx][StringTable.Lookup(101158)];

                    j = categoryLookupView.Find(findKeys);

                    if (j != -1)
                    {
                        if (MainForm.eker == StringTable.Lookup(681669))
                        {
                            lookupView[dRow][StringTable.Lookup(101308)] = categoryLookupView[j][StringTable.Lookup(28831)];
                        }
                        else
                        {
                            lookupView[dRow][StringTable.Lookup(101308)] = categoryLookupView[j][StringTable.Lookup(226467)];
                        }
                    }
                    else
                    {
                        lookupView[dRow][StringTable.Lookup(101308)] = listView[idx][StringTable.Lookup(101158)];
                    }

                    // A missing or non-date value leaves this column unset on the row. Unlike the
                    // numeric columns it gets no default, and the loop carries on to the next
                    // column.
                    try
                    {
                        transDate = (DateTime)listView[idx][StringTable.Lookup(355647)];

                        lookupView[dRow][StringTable.Lookup(101250)] = transDate.ToShortDateString();
                    }
                    catch
                    {
                    }

                    double dblValue;

                    try
                    {
                        // The same unbox-or-zero pattern as elsewhere applies, reading four
                        // numeric listView columns into one reused variable.
                        dblValue = (double)listView[idx][StringTable.Lookup(356437)];
                    }
                    catch
                    {
                        dblValue = Convert.ToDouble(0);
                    }

                    lookupView[dRow][StringTable.Lookup(101256)] = dblValue.ToString(StringTable.Lookup(686850));

                    try
                    {
                        dblValue = (double)listView[idx][StringTable.Lookup(355625)];
                    }
                    catch
                    {
                        dblValue = Convert.ToDouble(0);
                    }

                    lookupView[dRow][StringTable.Lookup(101262)] = dblValue.ToString(StringTable.Lookup(686850));

                    try
                    {
                        dblValue = (double)listView[idx][StringTable.Lookup(219905)];
                    }
                    catch
                    {
                        dblValue = Convert.ToDouble(0);
                    }

                    lookupView[dRow][StringTable.Lookup(101268)] = dblValue.ToString(StringTable.Lookup(686850));

                    try
                    {
                        dblValue = (double)listView[idx][StringTable.Lookup(100161)];
                    }
                    catch
                    {
                        dblValue = Convert.ToDouble(0);
                    }

                    lookupView[dRow][StringTable.Lookup(101274)] = dblValue.ToString(StringTable.Lookup(686850));

                    lookupView[dRow].EndEdit();
                }
            }
            catch
            {
            }
        }

        // Reached after every branch, so the bar shows 100 even when a branch stopped on a
        // swallowed error.
        MainForm.ProgressBar.Value = 100;
    }

    /// <summary>
    /// Replaces the contents of inventoryDataSet.fava with the rows headerCommand returns for one
    /// item between the two picked dates. A failed clear or a failed query is swallowed, which can
    /// leave the table empty for that item. FillResultRows calls this once per item before reading
    /// availableView.
    /// </summary>
    private void LoadItemSales(string item_no)
    {
        try
        {
            inventoryDataSet.fava.Clear();
        }
        catch
        {
        }

        // The round trip through ToShortDateString and Parse drops the time of day, using the
        // current culture both ways.
        DateTime startDate = DateTime.Parse(dateTimePicker1.Value.ToShortDateString());

        DateTime endDate = DateTime.Parse(dateTimePicker2.Value.ToShortDateString());

        // The end bound moves one day later so the whole last picked day is covered. For example,
        // an end picker on the 5th gives midnight of the 6th.
        endDate = endDate.AddDays(1);

        // Each date bound is written into two named parameters, and the item number into two more,
        // so the command text uses each value twice.
        headerCommand.Parameters[StringTable.Lookup(720187)].Value = endDate;

        headerCommand.Parameters[StringTable.Lookup(720130)].Value = endDate;

        headerCommand.Parameters[StringTable.Lookup(725482)].Value = startDate;

        headerCommand.Parameters[StringTable.Lookup(883251)].Value = startDate;

        headerCommand.Parameters[StringTable.Lookup(24433)].Value = item_no;

        headerCommand.Parameters[StringTable.Lookup(98894)].Value = item_no;

        // ConnectionPrimary is opened only if it is closed. It is closed after the load even if it
        // was already open on entry.
        if (MainForm.ConnectionPrimary.State == ConnectionState.Closed)
        {
            MainForm.ConnectionPrimary.Open();
        }

        try
        {
            inventoryDataSet.fava.Load(headerCommand.ExecuteReader());
        }
        catch
        {
        }

        MainForm.ConnectionPrimary.Close();
    }

    /// <summary>
    /// Creates a fresh report and reconfigures the screen each time the report list changes. The
    /// new StockReport gets the layout whose id is comboBox4's selected value, and its Tag picks
    /// one of the control setups below. Several setups leave allRadio untouched, so its enabled
    /// state can carry over from the previously chosen type.
    /// </summary>
    private void OnReportTypeChanged(object sender, EventArgs e)
    {
        // Changes are ignored while isChanged is false.
        if (isChanged)
        {
            Cursor.Current = Cursors.WaitCursor;

            // report is replaced before its Tag is read, so FillResultRows later works with the
            // type chosen here.
            report = new StockReport();

            // SelectedValue must hold text that parses as an integer, or int.Parse throws.
            dataHelper.LoadReportLayout(report, int.Parse(comboBox4.SelectedValue.ToString()));

            var reportType = ((StockReport)report).Tag.ToString();

            // Resetting to radioButton1 on every change means the radio choice never carries over
            // between report types.
            radioButton1.Checked = true;

            // Covers item-range types without dates: both pickers off, comboBox1 and checkBox1 on,
            // and allRadio explicitly enabled.
            if (reportType == StringTable.Lookup(26167) | reportType == StringTable.Lookup(1006883))
            {
                dateTimePicker1.Enabled = false;

                dateTimePicker2.Enabled = false;

                button2.Visible = false;

                fromTextBox.Enabled = true;

                toTextBox.Enabled = true;

                comboBox1.Enabled = true;

                checkBox1.Enabled = true;

                checkBox3.Enabled = false;

                checkBoxIncludeAll.Enabled = false;

                textBox1.Enabled = false;

                textBox2.Enabled = false;

                textBox3.Enabled = false;

                groupBox2.Enabled = true;

                allRadio.Enabled = true;

                comboBox5.Enabled = false;

                comboBox6.Enabled = false;
            }
            else
                if (reportType == StringTable.Lookup(357521))
                {
                    dateTimePicker1.Enabled = false;

                    dateTimePicker2.Enabled = false;

                    button2.Visible = false;

                    fromTextBox.Enabled = true;

                    toTextBox.Enabled = true;

                    comboBox1.Enabled = false;

                    checkBox1.Enabled = false;

                    checkBox3.Enabled = false;

                    checkBoxIncludeAll.Enabled = false;

                    textBox1.Enabled = false;

                    textBox2.Enabled = false;

                    textBox3.Enabled = false;

                    groupBox2.Enabled = false;

                    comboBox5.Enabled = false;

                    comboBox6.Enabled = false;
                }
                else
                    if (reportType == StringTable.Lookup(1006848) | reportType == StringTable.Lookup(1006863))
                    {
                        dateTimePicker1.Enabled = false;

                        dateTimePicker2.Enabled = false;

                        button2.Visible = false;

                        fromTextBox.Enabled = true;

                        toTextBox.Enabled = true;

                        comboBox1.Enabled = false;

                        checkBox1.Enabled = false;

                        checkBox3.Enabled = false;

                        checkBoxIncludeAll.Enabled = false;

                        textBox1.Enabled = false;

                        textBox2.Enabled = false;

                        textBox3.Enabled = false;

                        groupBox2.Enabled = false;

                        comboBox5.Enabled = false;

                        comboBox6.Enabled = false;
                    }
                    else
                        if (reportType == StringTable.Lookup(1006875))
                        {
                            dateTimePicker1.Enabled = false;

                            dateTimePicker2.Enabled = true;

                            button2.Visible = false;

                            fromTextBox.Enabled = true;

                            toTextBox.Enabled = true;

                            comboBox1.Enabled = false;

                            checkBox1.Enabled = false;

                            checkBox3.Enabled = false;

                            checkBoxIncludeAll.Enabled = false;

                            textBox1.Enabled = false;

                            textBox2.Enabled = false;

                            textBox3.Enabled = false;

                            groupBox2.Enabled = true;

                            allRadio.Enabled = true;

                            comboBox5.Enabled = false;

                            comboBox6.Enabled = false;
                        }
                        else
                            if (reportType == StringTable.Lookup(553208) | reportType == StringTable.Lookup(1007520) | reportType == StringTable.Lookup(1006831))
                            {
                                // GetPeriodSE.Process receives a fixed argument, and its StartDate
                                // becomes the from-date. The 1007535 and 1007027 setups repeat the
                                // same call.
                                LorveNia.GetPeriodSE cur_Date = new LorveNia.GetPeriodSE();

                                cur_Date.Process(StringTable.Lookup(687596));

                                dateTimePicker1.Value = cur_Date.StartDate;

                                dateTimePicker1.Enabled = true;

                                button2.Visible = false;

                                dateTimePicker2.Enabled = true;

                                // Caps the to-date at the day before defaultDate plus two years.
                                // For example, a defaultDate on the first of a month gives the
                                // last day of the previous month two years later.
                                dateTimePicker2.MaxDate = defaultDate.AddYears(2).AddDays(-1);

                                fromTextBox.Enabled = true;

                                toTextBox.Enabled = true;

                                checkBox3.Enabled = true;

                                checkBoxIncludeAll.Enabled = true;

                                textBox1.Enabled = false;

                                textBox2.Enabled = false;

                                textBox3.Enabled = false;

                                groupBox2.Enabled = true;

                                allRadio.Enabled = false;

                                comboBox5.Enabled = true;

                                comboBox6.Enabled = true;

                                // Within this shared setup only the 1006831 type enables
                                // comboBox1, while checkBox1 is enabled for all three types.
                                if (reportType == StringTable.Lookup(1006831))
                                {
                                    comboBox1.Enabled = true;

                                    checkBox1.Enabled = true;
                                }
                                else
                                {
                                    comboBox1.Enabled = false;

                                    checkBox1.Enabled = true;
                                }
                            }
                            else
                                if (reportType == StringTable.Lookup(1007535))
                                {
                                    LorveNia.GetPeriodSE cur_Date = new LorveNia.GetPeriodSE();

                                    cur_Date.Process(StringTable.Lookup(687596));

                                    dateTimePicker1.Value = cur_Date.StartDate;

                                    dateTimePicker1.Enabled = true;

                                    button2.Visible = false;

                                    dateTimePicker2.Enabled = true;

                                    dateTimePicker2.MaxDate = defaultDate.AddYears(2).AddDays(-1);

                                    fromTextBox.Enabled = true;

                                    toTextBox.Enabled = true;

                                    comboBox1.Enabled = true;

                                    checkBox1.Enabled = true;

                                    checkBox3.Enabled = false;

                                    checkBoxIncludeAll.Enabled = true;

                                    textBox1.Enabled = false;

                                    textBox2.Enabled = false;

                                    textBox3.Enabled = false;

                                    groupBox2.Enabled = true;

                                    allRadio.Enabled = false;

                                    comboBox5.Enabled = false;

                                    comboBox6.Enabled = false;
                                }
                                else
                                    if (reportType == StringTable.Lookup(1006842) | reportType == StringTable.Lookup(1006796))
                                    {
                                        LorveNia.GetPeriodSE cur_Date = new LorveNia.GetPeriodSE();

                                        // Process gets the month number already shown in
                                        // dateTimePicker1. For example, a picker in March passes
                                        // "3", so the from-date follows the current picker instead
                                        // of a fixed period.
                                        cur_Date.Process(dateTimePicker1.Value.Month.ToString());

                                        dateTimePicker1.Value = cur_Date.StartDate;

                                        dateTimePicker1.Enabled = true;

                                        button2.Visible = false;

                                        dateTimePicker2.Enabled = true;

                                        dateTimePicker2.MaxDate = defaultDate.AddYears(2).AddDays(-1);

                                        fromTextBox.Enabled = true;

                                        toTextBox.Enabled = true;

                                        comboBox1.Enabled = true;

                                        checkBox3.Enabled = false;

                                        checkBoxIncludeAll.Enabled = false;

                                        checkBox1.Enabled = true;

                                        textBox1.Enabled = false;

                                        textBox2.Enabled = false;

                                        textBox3.Enabled = false;

                                        groupBox2.Enabled = true;

                                        allRadio.Enabled = false;

                                        comboBox5.Enabled = true;

                                        comboBox6.Enabled = true;
                                    }
                                    else
                                        if (reportType == StringTable.Lookup(1007027))
                                        {
                                            LorveNia.GetPeriodSE cur_Date = new LorveNia.GetPeriodSE();

                                            cur_Date.Process(StringTable.Lookup(687596));

                                            dateTimePicker1.Value = cur_Date.StartDate;

                                            dateTimePicker1.Enabled = true;

                                            // This is the only setup that shows button2; all the
                                            // others hide it.
                                            button2.Visible = true;

                                            dateTimePicker2.Enabled = true;

                                            dateTimePicker2.MaxDate = defaultDate.AddYears(2).AddDays(-1);

                                            fromTextBox.Enabled = true;

                                            toTextBox.Enabled = true;

                                            comboBox1.Enabled = false;

                                            checkBox1.Enabled = false;

                                            checkBox3.Enabled = true;

                                            checkBoxIncludeAll.Enabled = true;

                                            textBox1.Enabled = false;

                                            textBox2.Enabled = false;

                                            textBox3.Enabled = false;

                                            groupBox2.Enabled = true;

                                            allRadio.Enabled = false;

                                            comboBox5.Enabled = true;

                                            comboBox6.Enabled = true;
                                        }
                                        else
                                            if (reportType == StringTable.Lookup(219871))
                                            {
                                                dateTimePicker1.Enabled = false;

                                                dateTimePicker2.Enabled = false;

                                                button2.Visible = false;

                                                fromTextBox.Enabled = true;

                                                toTextBox.Enabled = true;

                                                comboBox1.Enabled = false;

                                                checkBox1.Enabled = false;

                                                checkBox3.Enabled = false;

                                                checkBoxIncludeAll.Enabled = false;

                                                // textBox1 is enabled because FillResultRows reads
                                                // it as the per-item copy count for this type.
                                                textBox1.Enabled = true;

                                                textBox2.Enabled = false;

                                                textBox3.Enabled = false;

                                                groupBox2.Enabled = false;

                                                comboBox5.Enabled = false;

                                                comboBox6.Enabled = false;
                                            }
                                            else
                                                if (reportType == StringTable.Lookup(1006892))
                                                {
                                                    dateTimePicker1.Enabled = false;

                                                    dateTimePicker2.Enabled = false;

                                                    button2.Visible = false;

                                                    // Item bounds are off and all three text boxes are
                                                    // on; textBox2 and textBox3 are then filled from the
                                                    // database.
                                                    fromTextBox.Enabled = false;

                                                    toTextBox.Enabled = false;

                                                    comboBox1.Enabled = false;

                                                    checkBox1.Enabled = false;

                                                    checkBox3.Enabled = false;

                                                    checkBoxIncludeAll.Enabled = false;

                                                    textBox1.Enabled = true;

                                                    textBox2.Enabled = true;

                                                    textBox3.Enabled = true;

                                                    groupBox2.Enabled = false;

                                                    comboBox5.Enabled = false;

                                                    comboBox6.Enabled = false;

                                                    // Two scalar queries fill textBox2 and textBox3 as
                                                    // soon as this type is chosen. If the first fails,
                                                    // neither box changes. If only the second fails,
                                                    // textBox2 already holds its new value.
                                                    if (connection.State == ConnectionState.Closed)
                                                    {
                                                        connection.Open();
                                                    }

                                                    try
                                                    {
                                                        textBox2.Text = filterCommandB.ExecuteScalar().ToString();

                                                        textBox3.Text = deleteCommand.ExecuteScalar().ToString();
                                                    }
                                                    catch
                                                    {
                                                    }

                                                    connection.Close();
                                                }
                                                else
                                                {
                                                    if (reportType == StringTable.Lookup(1007037))
                                                    {
                                                        // textBox1 and textBox2 are enabled, but nothing is
                                                        // queried to fill them.
                                                        dateTimePicker1.Enabled = false;

                                                        dateTimePicker2.Enabled = false;

                                                        button2.Visible = false;

                                                        fromTextBox.Enabled = false;

                                                        toTextBox.Enabled = false;

                                                        comboBox1.Enabled = false;

                                                        checkBox1.Enabled = false;

                                                        checkBox3.Enabled = false;

                                                        checkBoxIncludeAll.Enabled = false;

                                                        textBox1.Enabled = true;

                                                        textBox2.Enabled = true;

                                                        textBox3.Enabled = false;

                                                        groupBox2.Enabled = false;

                                                        comboBox5.Enabled = false;

                                                        comboBox6.Enabled = false;
                                                    }
                                                    else
                                                    {
                                                        // This is the fallback for every other Tag: both
                                                        // date pickers and the item bounds enabled, extra
                                                        // options off, and allRadio disabled.
                                                        dateTimePicker1.Enabled = true;

                                                        dateTimePicker2.Enabled = true;

                                                        button2.Visible = false;

                                                        fromTextBox.Enabled = true;

                                                        toTextBox.Enabled = true;

                                                        comboBox1.Enabled = false;

                                                        checkBox1.Enabled = false;

                                                        checkBox3.Enabled = false;

                                                        checkBoxIncludeAll.Enabled = false;

                                                        textBox1.Enabled = false;

                                                        textBox2.Enabled = false;

                                                        textBox3.Enabled = false;

                                                        groupBox2.Enabled = true;

                                                        allRadio.Enabled = false;

                                                        comboBox5.Enabled = false;

                                                        comboBox6.Enabled = false;
                                                    }
                                                }

            // Restores the normal cursor once the controls are set. The wait cursor covers the
            // layout load and any queries above.
            Cursor.Current = Cursors.Default;
        }
    }

    private void OnReportTypeEnter(object sender, EventArgs e)
    {
        // Entering the report list drops it open right away, so the choices show without a click
        // on the arrow.
        comboBox4.DroppedDown = true;
    }
}
