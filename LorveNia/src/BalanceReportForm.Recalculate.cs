/*
 * RecalculateCosts rebuilds the balance report. It runs three ODBC queries over one date range and
 * the entered from/to range, loading their rows into InventoryReportDataSet.fitl, then makes
 * several in-memory passes over workingView. Those passes compare rows with originalView, rescale
 * quantities by a rate factor, keep running quantity and value totals for each item, and derive
 * the closing figures. OnSaveClick writes the totals of the selected row back, either with one
 * update or with a delete and insert inside a transaction. All database work shares
 * MainForm.ConnectionPrimary, which is opened only when closed and closed again after each batch.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;

public partial class BalanceReportForm : BaseForm
{
    /// <summary>
    /// Reloads the report for the dateTimePicker3 to ToDatePicker period and then post-processes
    /// the loaded rows. The progress bar moves through 10, 50, 60, 80, 90 and 100 as the stages
    /// finish, and is hidden at the end.
    /// </summary>
    private void RecalculateCosts()
    {
        workingView.RowFilter = "";
        MainForm.ProgressBar.Visible = true;
        MainForm.ProgressBar.Value = 10;

        string j = "";
        string ensureName = "";
        string mm = "";

        // SelectedValue must be set here, because ToString is called on it directly and a null
        // value throws before any query runs.
        string w = comboBox1.SelectedValue.ToString();
        string wh2 = "";
        string wh3 = "";
        // Single quotes are doubled because these texts are concatenated into quoted SQL literals
        // rather than passed as parameters.
        string fromText = rangeFromBox.Text.Replace("'", "''");
        string toText = rangeToBox.Text.Replace("'", "''");

        // When the selection differs from the 792121 table entry, wh2 and wh3 add a condition on
        // the selected value to the queries. When they are equal, both stay empty and the queries
        // run without that condition.
        if (w != StringTable.Lookup(792121))
        {
            // wh2 and wh3 differ only in their leading fragment: wh2 goes into cmd3 and cmd4, wh3
            // into cmd.
            wh2 = StringTable.Lookup(939037) + w.Replace("'", "''") + StringTable.Lookup(737044);
            wh3 = StringTable.Lookup(939130) + w.Replace("'", "''") + StringTable.Lookup(737044);
        }

        // All three range clauses use the same from/to text with different fragments. j is used by
        // every command, ensureName only by cmd3 and cmd4, and mm only by cmd.
        j = StringTable.Lookup(1004877) + fromText + StringTable.Lookup(1004963) + toText + StringTable.Lookup(737044);
        ensureName = StringTable.Lookup(1004991) + fromText + StringTable.Lookup(1004957) + toText + StringTable.Lookup(737044);
        mm = StringTable.Lookup(1004993) + fromText + StringTable.Lookup(1005018) + toText + StringTable.Lookup(737044);

        // The three commands share one connection and are executed one after another, never at the
        // same time.
        OdbcCommand cmd = new OdbcCommand();
        OdbcCommand cmd3 = new OdbcCommand();
        OdbcCommand cmd4 = new OdbcCommand();

        cmd.Connection = MainForm.ConnectionPrimary;
        cmd3.Connection = MainForm.ConnectionPrimary;
        cmd4.Connection = MainForm.ConnectionPrimary;
        // These locals are reused by every pass below and hold different columns in different
        // passes, so each pass resets the ones it reads before use.
        double F = 0;
        double totalQty = 0;
        double G = 0;
        double H = 0;
        double I = 0;
        double K = 0;
        double thc0 = 0;
        double thc1 = 0;
        double thc2 = 0;
        double thc3 = 0;
        double mm_w = 0;
        double mm_c = 0;
        double tbs0 = 0;
        string it_no = "";

        int ff = 0;

        // ODBC binds parameters by position, so the two DateTime parameters are added in the same
        // order on every command, matching the order of the markers in the command text.
        cmd.Parameters.Add(StringTable.Lookup(28640), OdbcType.DateTime, 0);
        cmd.Parameters.Add(StringTable.Lookup(28563), OdbcType.DateTime, 0);

        cmd.Parameters[StringTable.Lookup(28640)].Value = (dateTimePicker3.Value.Date);
        // Adding one day moves the upper bound to midnight after the chosen end date, so an
        // exclusive bound still takes in the whole of that last day.
        cmd.Parameters[StringTable.Lookup(28563)].Value = (ToDatePicker.Value.Date.AddDays(1));
        cmd3.Parameters.Add(StringTable.Lookup(28640), OdbcType.DateTime, 0);
        cmd3.Parameters.Add(StringTable.Lookup(28563), OdbcType.DateTime, 0);

        cmd4.Parameters.Add(StringTable.Lookup(28640), OdbcType.DateTime, 0);
        cmd4.Parameters.Add(StringTable.Lookup(28563), OdbcType.DateTime, 0);
        workingView.RowFilter = "";
        MainForm.ProgressBar.Value = 50;

        F = 0;
        totalQty = 0;
        G = 0;
        H = 0;
        I = 0;
        K = 0;
        thc0 = 0;
        thc1 = 0;
        thc2 = 0;
        thc3 = 0;
        mm_w = 0;
        mm_c = 0;
        tbs0 = 0;
        it_no = "";

        ff = 0;
        MainForm.ProgressBar.Value = 60;
        // Access level 1 changes only the closing fragment of cmd3; its other pieces are the same
        // in both branches.
        if (MainForm.AccessLevel == 1)
        {
            cmd3.CommandText = StringTable.Lookup(1079624) + j + StringTable.Lookup(1002615) + MainForm.SelectedCode + StringTable.Lookup(937210) + wh2 + ensureName + StringTable.Lookup(1078763);
        }
        else
            cmd3.CommandText = StringTable.Lookup(1079624) + j + StringTable.Lookup(1002615) + MainForm.SelectedCode + StringTable.Lookup(937210) + wh2 + ensureName + StringTable.Lookup(1078171);
        cmd4.CommandText = StringTable.Lookup(1076294) + j + StringTable.Lookup(1002615) + MainForm.SelectedCode + StringTable.Lookup(937210) + wh2 + ensureName + StringTable.Lookup(934617);
        // cmd is built like cmd3 and cmd4 but uses wh3 and mm in place of wh2 and ensureName, plus
        // its own head and tail fragments.
        cmd.CommandText = StringTable.Lookup(1074675) + j + StringTable.Lookup(1002615) + MainForm.SelectedCode + StringTable.Lookup(933550) + wh3 + mm + StringTable.Lookup(933637);
        MainForm.ProgressBar.Value = 80;

        // The parameter values are assigned again just before execution, to the same dates as for
        // cmd at the top.
        cmd3.Parameters[StringTable.Lookup(28640)].Value = (dateTimePicker3.Value.Date);
        cmd3.Parameters[StringTable.Lookup(28563)].Value = (ToDatePicker.Value.Date.AddDays(1));

        cmd4.Parameters[StringTable.Lookup(28640)].Value = (dateTimePicker3.Value.Date);
        cmd4.Parameters[StringTable.Lookup(28563)].Value = (ToDatePicker.Value.Date.AddDays(1));

        cmd.Parameters[StringTable.Lookup(28640)].Value = (dateTimePicker3.Value.Date);
        cmd.Parameters[StringTable.Lookup(28563)].Value = (ToDatePicker.Value.Date.AddDays(1));

        // The connection is opened only when it is closed, and it is closed after all three loads.
        if (MainForm.ConnectionPrimary.State == ConnectionState.Closed)
        {
            MainForm.ConnectionPrimary.Open();
        }
        try
        {
            // Any exception from clearing the table is ignored and loading goes ahead.
            workingView.Table.Clear();
        }
        catch
        {
        }
        try
        {
            // The queries load in the order cmd3, cmd4, cmd. Each failure only shows its message
            // and the next query still runs, so the report can end up with only part of the data.
            InventoryReportDataSet.fitl.Load(cmd3.ExecuteReader());
        }
        catch (Exception ex3)
        {
            MessageBox.Show(ex3.Message);
        }
        try
        {
            InventoryReportDataSet.fitl.Load(cmd4.ExecuteReader());
        }
        catch (Exception ex4)
        {
            MessageBox.Show(ex4.Message);
        }
        try
        {
            InventoryReportDataSet.fitl.Load(cmd.ExecuteReader());
        }
        catch (Exception ex1)
        {
            MessageBox.Show(ex1.Message);
        }
        MainForm.ConnectionPrimary.Close();
        totalQty = 0;
        G = 0;
        H = 0;
        I = 0;
        K = 0;
        thc1 = 0;
        thc2 = 0;
        thc3 = 0;
        mm_w = 0;
        mm_c = 0;
        // Rows whose 101158 value differs from the one on the matching originalView row get one
        // quantity moved between paired columns. originalView.Find searches on that view's sort
        // key and returns -1 when the 24433 value is not there.
        workingView.RowFilter = StringTable.Lookup(993323);

        for (int i = 0; i < workingView.Count; i++)
        {
            ff = originalView.Find(workingView[i][StringTable.Lookup(24433)]);
            if (ff != -1)
            {
                if ((workingView[i][StringTable.Lookup(101158)].ToString() != originalView[ff][StringTable.Lookup(101158)].ToString()))
                {
                    // F is reset before the first parse. If that parse fails or gives a value of
                    // zero or less, the second parse below may overwrite F; if the second parse
                    // also fails, F keeps the first value and no swap happens.
                    F = 0;
                    try
                    {
                        F = Double.Parse(workingView[i][StringTable.Lookup(353272)].ToString());
                    }
                    catch
                    {
                    }
                    if (F > 0)
                    {
                        // 552713 is read before it is overwritten. The two columns trade places,
                        // and the row takes originalView's 101158 value so the pair no longer
                        // differs.
                        workingView[i][StringTable.Lookup(353272)] = workingView[i][StringTable.Lookup(552713)];
                        workingView[i][StringTable.Lookup(552713)] = F;
                        workingView[i][StringTable.Lookup(101158)] = originalView[ff][StringTable.Lookup(101158)];
                    }
                    else
                    {
                        try
                        {
                            F = Double.Parse(workingView[i][StringTable.Lookup(353170)].ToString());
                        }
                        catch
                        {
                        }
                        if (F > 0)
                        {
                            workingView[i][StringTable.Lookup(353170)] = workingView[i][StringTable.Lookup(552725)];
                            workingView[i][StringTable.Lookup(552725)] = F;
                            workingView[i][StringTable.Lookup(101158)] = originalView[ff][StringTable.Lookup(101158)];
                        }
                    }
                    workingView[i].EndEdit();
                }
            }
        }
        // Under the 893173 filter, a rate factor greater than 1 multiplies one quantity. For
        // example, F = 5 with mm_w = 12 stores 60, rounded to MainForm.MaxItems digits with
        // MainForm.RoundingMode.
        workingView.RowFilter = StringTable.Lookup(893173);
        for (int i = 0; i < workingView.Count; i++)
        {
            mm_w = MainForm.GetRateFactor(workingView[i][StringTable.Lookup(24433)].ToString(), workingView[i][StringTable.Lookup(101158)].ToString());
            if (mm_w > 1)
            {
                F = 0;
                thc1 = 0;
                try
                {
                    F = Double.Parse(workingView[i][StringTable.Lookup(353272)].ToString());
                }
                catch
                {
                }
                try
                {
                    thc1 = Double.Parse(workingView[i][StringTable.Lookup(353170)].ToString());
                }
                catch
                {
                }
                // Only one column is scaled: 353272 when it is positive, otherwise 353170 when
                // that one is.
                if (F > 0)
                {
                    workingView[i][StringTable.Lookup(353272)] = (System.Math.Round(F * mm_w, MainForm.MaxItems, MainForm.RoundingMode));
                    workingView[i].EndEdit();
                }
                else if (thc1 > 0)
                {
                    workingView[i][StringTable.Lookup(353170)] = (System.Math.Round((thc1 * mm_w), MainForm.MaxItems, MainForm.RoundingMode));
                    workingView[i].EndEdit();
                }
            }
        }
        // The running totals below restart whenever the 24433 value changes from the previous row,
        // so they depend on this sort keeping each item's rows next to each other.
        workingView.RowFilter = "";
        workingView.Sort = StringTable.Lookup(1073268);
        for (int i = 0; i < workingView.Count; i++)
        {
            F = 0;
            thc1 = 0;
            H = 0;
            try
            {
                F = Double.Parse(workingView[i][StringTable.Lookup(353272)].ToString());
            }
            catch
            {
            }
            try
            {
                thc1 = Double.Parse(workingView[i][StringTable.Lookup(353170)].ToString());
            }
            catch
            {
            }
            try
            {
                H = Double.Parse(workingView[i][StringTable.Lookup(552828)].ToString());
            }
            catch
            {
            }
            // For example, H = 30 and thc1 = 4 store 7.5 in 25750, rounded to
            // MainForm.DecimalPlaces through decimal.
            if (thc1 > 0)
            {
                workingView[i][StringTable.Lookup(25750)] = ((System.Convert.ToDouble(System.Math.Round((System.Convert.ToDecimal(H / thc1)), MainForm.DecimalPlaces, MainForm.RoundingMode))));
            }
            // This try covers the whole adjustment, so a failed parse of 552866, or an overflow
            // when a double is converted to decimal, leaves the rest of this row unchanged.
            try
            {
                I = Double.Parse(workingView[i][StringTable.Lookup(552866)].ToString());
                // The non-short-circuit | evaluates both tests. A value below 1, or one equal to
                // H, clears all three related columns.
                if (I < 1 | I == H)
                {
                    workingView[i][StringTable.Lookup(552866)] = 0;
                    workingView[i][StringTable.Lookup(101142)] = 0;
                    workingView[i][StringTable.Lookup(552881)] = 0;
                }
                else
                {
                    thc0 = 0;
                    thc2 = 0;
                    try
                    {
                        thc0 = Double.Parse(workingView[i][StringTable.Lookup(101142)].ToString());
                    }
                    catch
                    {
                    }
                    try
                    {
                        thc2 = Double.Parse(workingView[i][StringTable.Lookup(552881)].ToString());
                    }
                    catch
                    {
                    }
                    // When the sum of 101142 and 552881 differs from I, the difference K is spread
                    // over the two columns in proportion to 101142's share. For example, thc0 = 6,
                    // thc2 = 4 and I = 8 give mm_c = 10 and K = 2; then thc3 = 1.2 and tbs0 = 0.8,
                    // so the columns become 4.8 and 3.2 and add up to 8.
                    mm_c = ((System.Convert.ToDouble(System.Math.Round((System.Convert.ToDecimal(thc0 + thc2)), MainForm.DecimalPlaces, MainForm.RoundingMode))));
                    if (I != mm_c)
                    {
                        K = ((System.Convert.ToDouble(System.Math.Round((System.Convert.ToDecimal(mm_c - I)), MainForm.DecimalPlaces, MainForm.RoundingMode))));
                        thc3 = 0;
                        tbs0 = 0;
                        if (K > 0)
                        {
                            // When 101142 is zero, the whole difference is taken from 552881
                            // alone.
                            if (thc0 == 0)
                            {
                                workingView[i][StringTable.Lookup(552881)] = ((System.Convert.ToDouble(System.Math.Round((System.Convert.ToDecimal(thc2 - K)), MainForm.MaxItems, MainForm.RoundingMode))));
                            }
                            else
                            {
                                thc3 = ((System.Convert.ToDouble(System.Math.Round((System.Convert.ToDecimal(thc0 * K / mm_c)), MainForm.MaxItems, MainForm.RoundingMode))));
                                tbs0 = ((System.Convert.ToDouble(System.Math.Round((System.Convert.ToDecimal(K - thc3)), MainForm.MaxItems, MainForm.RoundingMode))));
                                workingView[i][StringTable.Lookup(101142)] = ((System.Convert.ToDouble(System.Math.Round((System.Convert.ToDecimal(thc0 - thc3)), MainForm.MaxItems, MainForm.RoundingMode))));
                                workingView[i][StringTable.Lookup(552881)] = ((System.Convert.ToDouble(System.Math.Round((System.Convert.ToDecimal(thc2 - tbs0)), MainForm.MaxItems, MainForm.RoundingMode))));
                            }
                        }
                        else if (K < 0)
                        {
                            // A negative difference is made positive and added instead of
                            // subtracted, split in the same way as the positive case.
                            K = K * (-1);
                            if (thc0 == 0)
                            {
                                workingView[i][StringTable.Lookup(552881)] = ((System.Convert.ToDouble(System.Math.Round((System.Convert.ToDecimal(thc2 + K)), MainForm.MaxItems, MainForm.RoundingMode))));
                            }
                            else
                            {
                                // If mm_c is zero while thc0 is not, the division gives an
                                // infinity. Converting that to decimal throws, the outer catch
                                // takes the exception, and the row stays as it was, since no
                                // column has been written yet.
                                thc3 = ((System.Convert.ToDouble(System.Math.Round((System.Convert.ToDecimal(thc0 * K / mm_c)), MainForm.MaxItems, MainForm.RoundingMode))));
                                tbs0 = ((System.Convert.ToDouble(System.Math.Round((System.Convert.ToDecimal(K - thc3)), MainForm.MaxItems, MainForm.RoundingMode))));
                                workingView[i][StringTable.Lookup(101142)] = ((System.Convert.ToDouble(System.Math.Round((System.Convert.ToDecimal(thc0 + thc3)), MainForm.MaxItems, MainForm.RoundingMode))));
                                workingView[i][StringTable.Lookup(552881)] = ((System.Convert.ToDouble(System.Math.Round((System.Convert.ToDecimal(thc2 + tbs0)), MainForm.MaxItems, MainForm.RoundingMode))));
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            // Within one item, totalQty adds F minus thc1 for each row. G adds H when F is
            // positive and subtracts it otherwise. For example, rows (F 10, H 50) and then (thc1
            // 4, H 20) give totalQty 6 and G 30, so 552890 becomes 5.
            if (it_no == workingView[i][StringTable.Lookup(24433)].ToString())
            {
                totalQty = ((System.Convert.ToDouble(System.Math.Round((System.Convert.ToDecimal(totalQty + F - thc1)), MainForm.MaxItems, MainForm.RoundingMode))));
                if (F > 0)
                {
                    G = (G + H);
                }
                else
                {
                    G = ((System.Convert.ToDouble(System.Math.Round((System.Convert.ToDecimal(G - H)), MainForm.DecimalPlaces, MainForm.RoundingMode))));
                }
                if (totalQty > 0)
                {
                    workingView[i][StringTable.Lookup(552890)] = ((System.Convert.ToDouble(System.Math.Round((System.Convert.ToDecimal(G / totalQty)), MainForm.DecimalPlaces, MainForm.RoundingMode))));
                }
            }
            else
            {
                // The first row of a new item starts the totals afresh and closes the previous
                // item's last row.
                it_no = workingView[i][StringTable.Lookup(24433)].ToString();
                totalQty = ((System.Convert.ToDouble(System.Math.Round((System.Convert.ToDecimal(F - thc1)), MainForm.MaxItems, MainForm.RoundingMode))));
                if (F > 0)
                {
                    G = H;
                }
                else
                {
                    G = H * (-1);
                }
                // The previous row copies its running value 552783 into 552790 and is flagged in
                // 552861; OnSaveClick acts only on flagged rows. A leftover of exactly plus or
                // minus 0.01 is treated as zero.
                if (i > 0)
                {
                    thc1 = 0;
                    try
                    {
                        thc1 = Double.Parse(workingView[i - 1][StringTable.Lookup(552783)].ToString());
                    }
                    catch
                    {
                    }
                    workingView[i - 1][StringTable.Lookup(552790)] = workingView[i - 1][StringTable.Lookup(552783)];
                    if (thc1 == 0.01 | thc1 == -0.01)
                    {
                        workingView[i - 1][StringTable.Lookup(552783)] = 0;
                        workingView[i - 1][StringTable.Lookup(552790)] = 0;
                    }

                    workingView[i - 1][StringTable.Lookup(552861)] = true;
                    workingView[i - 1].EndEdit();
                }
            }
            // The last row of the view has no following item to close it, so it is closed here
            // directly with the current G.
            if (i == workingView.Count - 1)
            {
                workingView[i][StringTable.Lookup(552790)] = G;
                workingView[i][StringTable.Lookup(552861)] = true;
            }
            // An item that ends with zero quantity on the last row has its quantity, value and
            // both total columns cleared.
            if (i == workingView.Count - 1 && totalQty == 0)
            {
                totalQty = 0;
                workingView[i][StringTable.Lookup(29676)] = 0;
                workingView[i][StringTable.Lookup(99025)] = 0;
                workingView[i][StringTable.Lookup(552783)] = 0;
                workingView[i][StringTable.Lookup(552790)] = 0;
                G = 0;
            }
            else
            {
                // Every row stores its running quantity and value, so the last row of an item ends
                // up holding that item's totals.
                workingView[i][StringTable.Lookup(29676)] = totalQty;

                workingView[i][StringTable.Lookup(552783)] = G;
            }
            workingView[i].EndEdit();
        }

        // The 993323 filter is applied again, and 99025 is derived from the row's running quantity
        // and originalView's 354315 rate. The quantity is multiplied when the 101158 values match
        // and divided when they differ, for example 24 with rate 12 giving 2.
        workingView.RowFilter = StringTable.Lookup(993323);

        for (int i = 0; i < workingView.Count; i++)
        {
            ff = originalView.Find(workingView[i][StringTable.Lookup(24433)]);
            if (ff != -1)
            {
                try
                {
                    // The direct (double) cast throws when the column holds DBNull or another
                    // type; the catch then sets the rate to zero, which skips the row.
                    thc3 = (double)originalView[ff][StringTable.Lookup(354315)];
                }
                catch
                {
                    thc3 = 0;
                }
                try
                {
                    thc2 = (double)workingView[i][StringTable.Lookup(29676)];
                }
                catch
                {
                    thc2 = 0;
                }
                if (thc2 != 0 && thc3 != 0)
                {
                    if (workingView[i][StringTable.Lookup(101158)].ToString() == originalView[ff][StringTable.Lookup(101158)].ToString())
                    {
                        workingView[i][StringTable.Lookup(99025)] = (System.Convert.ToDouble(System.Math.Round((System.Convert.ToDecimal(thc2 * thc3)), MainForm.MaxItems, MainForm.RoundingMode)));
                    }
                    else
                    {
                        workingView[i][StringTable.Lookup(99025)] = (System.Convert.ToDouble(System.Math.Round((System.Convert.ToDecimal(thc2 / thc3)), MainForm.MaxItems, MainForm.RoundingMode)));
                    }
                    workingView[i].EndEdit();
                }
            }
        }

        MainForm.ProgressBar.Value = 90;
        // With the sort set again, 552800 becomes 552764 plus the running quantity, and 552790
        // becomes 552783 plus 552775, or zero when 552800 is zero. Here G and totalQty hold those
        // column values, not the running totals they held above.
        workingView.Sort = StringTable.Lookup(1073268);
        for (int i = 0; i < workingView.Count; i++)
        {
            F = 0;
            thc1 = 0;
            G = 0;
            totalQty = 0;

            try
            {
                F = Double.Parse(workingView[i][StringTable.Lookup(552764)].ToString());
            }
            catch
            {
            }
            try
            {
                thc1 = Double.Parse(workingView[i][StringTable.Lookup(552775)].ToString());
            }
            catch
            {
            }
            try
            {
                G = Double.Parse(workingView[i][StringTable.Lookup(29676)].ToString());
            }
            catch
            {
            }
            try
            {
                totalQty = Double.Parse(workingView[i][StringTable.Lookup(552783)].ToString());
            }
            catch
            {
            }
            H = ((System.Convert.ToDouble(System.Math.Round((System.Convert.ToDecimal(F + G)), MainForm.MaxItems, MainForm.RoundingMode))));
            workingView[i][StringTable.Lookup(552800)] = H;
            if (H == 0)
            {
                workingView[i][StringTable.Lookup(552790)] = 0;
            }
            else
            {
                workingView[i][StringTable.Lookup(552790)] = (System.Convert.ToDouble(System.Math.Round((System.Convert.ToDecimal(totalQty + thc1)), MainForm.MaxItems, MainForm.RoundingMode)));
            }
            workingView[i].EndEdit();
        }
        // With checkBox2 checked, rows under the 994527 filter whose quantity is zero or does not
        // parse have both value columns cleared, and the filter is removed afterwards.
        if (checkBox2.Checked == true)
        {
            workingView.RowFilter = StringTable.Lookup(994527);
            for (int i = 0; i < workingView.Count; i++)
            {
                try
                {
                    F = Double.Parse(workingView[i][StringTable.Lookup(29676)].ToString());
                }
                catch
                {
                    F = 0;
                }
                if (F == 0)
                {
                    workingView[i][StringTable.Lookup(552783)] = 0;
                    workingView[i][StringTable.Lookup(552790)] = 0;

                    workingView[i].EndEdit();
                }
            }
            workingView.RowFilter = "";
        }
        MainForm.ProgressBar.Value = 100;
        MainForm.ProgressBar.Visible = false;
        // The count is taken under whatever filter is current: the 993323 filter, or none when
        // checkBox2 was checked. It is formatted with MainForm.ekjg.
        MainForm.ExtraStatusLabel.Text = MainForm.Phone + StringTable.Lookup(675823) + workingView.Count.ToString(MainForm.ekjg);
    }

    /// <summary>
    /// If the picker still has focus, the 686613 key string is sent to it through SendKeys.
    /// </summary>
    private void OnDatePickerLeave(object sender, EventArgs e)
    {
        if (((DateTimePicker)(Control)sender).Focused)
        {
            SendKeys.Send(StringTable.Lookup(686613));
        }
    }

    /// <summary>
    /// Selecting all the text on entry lets typing replace the whole range value.
    /// </summary>
    private void OnRangeBoxEnter(object sender, EventArgs e)
    {
        ((AmountTextBox2)sender).SelectAll();
    }

    /// <summary>
    /// Works on the row at the current binding position, and only when that row's 552861 flag is
    /// true. The cast needs a boolean there, so a DBNull in that column throws.
    /// </summary>
    private void OnSaveClick(object sender, EventArgs e)
    {
        int l = BindingContext[workingView].Position;
        if (l != -1)
        {
            double F = 0;
            double totalQty = 0;
            if ((bool)(workingView[l][StringTable.Lookup(552861)]))
            {
                // When the selection equals the 792121 entry, which is also the case where the
                // queries had no extra condition, the row is written with updateCommand. Any other
                // selection writes it through a delete followed by an insert.
                if (comboBox1.SelectedValue.ToString() == StringTable.Lookup(792121))
                {
                    if (MessageBox.Show(StringTable.Lookup(1073312), MainForm.MessageBoxTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        updateCommand.Parameters[StringTable.Lookup(356437)].Value = workingView[l][StringTable.Lookup(29676)];
                        updateCommand.Parameters[StringTable.Lookup(355625)].Value = workingView[l][StringTable.Lookup(552790)];
                        updateCommand.Parameters[StringTable.Lookup(24433)].Value = workingView[l][StringTable.Lookup(24433)];
                        try
                        {
                            // A failed parse leaves F at zero, and that zero is what is sent.
                            F = Double.Parse(workingView[l][StringTable.Lookup(99025)].ToString());
                        }
                        catch
                        {
                        }
                        updateCommand.Parameters[StringTable.Lookup(356445)].Value = (F);
                        try
                        {
                            F = Double.Parse(workingView[l][StringTable.Lookup(29676)].ToString());
                        }
                        catch
                        {
                        }
                        try
                        {
                            totalQty = Double.Parse(workingView[l][StringTable.Lookup(552790)].ToString());
                        }
                        catch
                        {
                        }
                        // The unit figure is 552790 divided by quantity, for example 120 / 24 = 5.
                        // It is 0 when quantity is zero, which avoids the division.
                        updateCommand.Parameters[StringTable.Lookup(356516)].Value = (F != 0 ? System.Math.Round(totalQty / F, MainForm.MaxItems, MainForm.RoundingMode) : 0);
                        if (MainForm.ConnectionPrimary.State == ConnectionState.Closed)
                        {
                            MainForm.ConnectionPrimary.Open();
                        }
                        try
                        {
                            updateCommand.ExecuteNonQuery();
                            MessageBox.Show(StringTable.Lookup(1073283));
                        }
                        catch (Exception ex10)
                        {
                            MessageBox.Show(ex10.Message);
                        }
                        MainForm.ConnectionPrimary.Close();
                    }
                }
                else
                {
                    if (MessageBox.Show(StringTable.Lookup(1073286), MainForm.MessageBoxTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        // The same end-date-plus-one value used by the queries is given to both
                        // the delete and the insert.
                        DateTime dt = ToDatePicker.Value.Date.AddDays(1);

                        deleteCommand.Parameters[StringTable.Lookup(349473)].Value = (dt);
                        deleteCommand.Parameters[StringTable.Lookup(24433)].Value = workingView[l][StringTable.Lookup(24433)];

                        insertCommand.Parameters[StringTable.Lookup(349473)].Value = dt;
                        insertCommand.Parameters[StringTable.Lookup(24433)].Value = workingView[l][StringTable.Lookup(24433)];
                        insertCommand.Parameters[StringTable.Lookup(26167)].Value = comboBox1.SelectedValue;
                        insertCommand.Parameters[StringTable.Lookup(356437)].Value = workingView[l][StringTable.Lookup(29676)];
                        insertCommand.Parameters[StringTable.Lookup(356445)].Value = workingView[l][StringTable.Lookup(99025)];
                        insertCommand.Parameters[StringTable.Lookup(355625)].Value = workingView[l][StringTable.Lookup(552790)];

                        if (MainForm.ConnectionPrimary.State == ConnectionState.Closed)
                        {
                            MainForm.ConnectionPrimary.Open();
                        }
                        // Both commands join one transaction. A failed delete only shows its
                        // message and the insert still runs; Commit happens only after a
                        // successful insert, and a failed insert rolls back.
                        OdbcTransaction tr = MainForm.ConnectionPrimary.BeginTransaction();
                        deleteCommand.Transaction = tr;
                        insertCommand.Transaction = tr;
                        try
                        {
                            deleteCommand.ExecuteNonQuery();
                        }
                        catch (Exception ex20)
                        {
                            MessageBox.Show(ex20.Message);
                        }
                        try
                        {
                            insertCommand.ExecuteNonQuery();
                            tr.Commit();
                            MessageBox.Show(StringTable.Lookup(1073283));
                        }
                        catch (Exception ex30)
                        {
                            try
                            {
                                tr.Rollback();
                            }
                            catch
                            {
                            }
                            MessageBox.Show(ex30.Message);
                        }
                        // The transaction references are cleared so later executions of these
                        // commands are not tied to the finished transaction.
                        deleteCommand.Transaction = null;
                        insertCommand.Transaction = null;
                        MainForm.ConnectionPrimary.Close();
                    }
                }
            }
        }
    }
}
