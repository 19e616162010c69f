/*
 * Loads stock-movement rows from the primary ODBC connection into the report data set and then
 * reworks them in memory through MovementView, referenceView and detailView. LoadRows runs one
 * query filtered by the location range, the category and brand combos and the date pickers. It
 * then swaps amount columns where a row's rate label differs from referenceView, replaces codes
 * with descriptions and scales amounts by a rate factor. RebuildStock merges item, detail and
 * three transaction queries into the same table, applies the same swap and scaling, then sorts and
 * computes running balances per key, optionally removing rows. Both methods open the shared
 * connection only if it is closed, close it before the in-memory passes, drive
 * MainForm.ProgressBar and leave RowFilter empty.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Data.Odbc;
using DevExpress.XtraReports.UI;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.Utils.Menu;
using DevExpress.Utils;
using LorveNia;

public partial class ChildPage05 : BaseForm
{

    /// <summary>
    /// Rounds through decimal rather than double, so digits are counted on the decimal form of the
    /// value and MainForm.RoundingMode applies to it; with an away-from-zero mode, 2.675 rounded to
    /// 2 digits gives 2.68. Convert.ToDecimal throws OverflowException for NaN, infinity or values
    /// outside the decimal range.
    /// </summary>
    private static double RoundDecimal(double value, int digits)
    {
        return Convert.ToDouble(Math.Round(Convert.ToDecimal(value), digits, MainForm.RoundingMode));
    }

    /// <summary>
    /// Fills the table from a single query and post-processes it; unlike RebuildStock it does not
    /// clear the table first, so the loaded rows are added to any rows already there.
    /// </summary>
    private void LoadRows()
    {
        // The combo value that stands for no restriction; the category and brand selections are
        // compared against it to decide which SQL clause to add.
        string strTypeAll = StringTable.Lookup(349389);

        // Cleared so that the later filtered passes start from the full set of rows.
        MovementView.RowFilter = "";
        MainForm.ProgressBar.Visible = true;
        MainForm.ProgressBar.Value = 10;
        string strcat;
        string strbrand;
        string strsalecat = "";
        string strsalecations = "";
        string strlocationhq;

        // Location-range clauses built from the two text boxes, escaped with EscapeSqlText;
        // strlocationhq and strsalecat use different prefixes and are placed at different points
        // in the command text.
        strlocationhq = StringTable.Lookup(1004877) + EscapeSqlText(fromTextBox.Text) + StringTable.Lookup(1004963) + EscapeSqlText(toTextBox.Text) + StringTable.Lookup(737044);
        strsalecat = StringTable.Lookup(1004993) + EscapeSqlText(fromTextBox.Text) + StringTable.Lookup(1005018) + EscapeSqlText(toTextBox.Text) + StringTable.Lookup(737044);

        strcat = "";
        strbrand = "";

        OdbcCommand cmd = new OdbcCommand();
        cmd.Connection = MainForm.ConnectionPrimary;
        // OdbcCommand binds parameters by position, not by name, so these two must be added in the
        // same order as their markers appear in the SQL text.
        cmd.Parameters.Add(StringTable.Lookup(28640), OdbcType.DateTime);
        cmd.Parameters.Add(StringTable.Lookup(28563), OdbcType.DateTime);
        OdbcParameter theParameter = cmd.Parameters[StringTable.Lookup(28640)]; ;
        // The round trip through ToShortDateString drops the time of day, so the start is midnight
        // of the chosen day and the end is midnight after the chosen end day.
        theParameter.Value = DateTime.Parse(dateTimePicker1.Value.ToShortDateString());
        OdbcParameter theParameter1 = cmd.Parameters[StringTable.Lookup(28563)]; ;
        theParameter1.Value = DateTime.Parse(dateTimePicker2.Value.AddDays(1).ToShortDateString());

        // SelectedIndex of -1 means nothing is selected, and the value stays empty; an empty
        // category is not equal to strTypeAll, so it goes down the restricted branches.
        if (comboBox5.SelectedIndex != -1)
        {
            strcat = comboBox5.SelectedValue.ToString();
        }
        if (comboBox6.SelectedIndex != -1)
        { strbrand = comboBox6.SelectedValue.ToString(); }
        // Brand counts as unrestricted when it is empty or equal to strTypeAll, while category
        // counts as unrestricted only when it equals strTypeAll; these four branches give no
        // clause, a category clause, a brand clause or a combined clause.
        if (((strcat == strTypeAll) && ((strbrand == strTypeAll) || (string.IsNullOrEmpty(strbrand)))))
        {
            strsalecations = "";
        }
        else if (((!(strcat == strTypeAll)) && ((strbrand == strTypeAll) || (string.IsNullOrEmpty(strbrand)))))
        {
            strsalecations = StringTable.Lookup(1003569) + EscapeSqlText(strcat) + StringTable.Lookup(737044);
        }
        else if (((strcat == strTypeAll) && ((!(strbrand == strTypeAll)) && (!(string.IsNullOrEmpty(strbrand))))))
        {
            strsalecations = StringTable.Lookup(1003521) + EscapeSqlText(strbrand) + StringTable.Lookup(737044);

        }
        else if (((!(strcat == strTypeAll)) && (!(strbrand == strTypeAll)) && (!(string.IsNullOrEmpty(strbrand)))))
        {
            //row fil all cat and brand
            strsalecations = StringTable.Lookup(1003569) + EscapeSqlText(strcat) + StringTable.Lookup(1003534) + EscapeSqlText(strbrand) + StringTable.Lookup(737044);

        }

        MovementView.RowFilter = "";
        if (MainForm.ConnectionPrimary.State == ConnectionState.Closed)
        {
            MainForm.ConnectionPrimary.Open();
        }
        MainForm.ProgressBar.Value = 40;
        MovementView.RowFilter = "";

        double lcost = 0;
        double amtpag = 0;

        MainForm.ProgressBar.Value = 70;
        // The pieces are concatenated in a fixed order: prefix, location range,
        // MainForm.SelectedCode, then the optional category/brand clause and the second location
        // clause before the closing fragment.
        cmd.CommandText = StringTable.Lookup(994671) + strlocationhq + StringTable.Lookup(1002615) + MainForm.SelectedCode + StringTable.Lookup(933550) + strsalecations + strsalecat + StringTable.Lookup(933637);


        // A failing query only shows its message; the method goes on and processes whatever rows
        // the table already holds.
        try
        {
            reportDataSet.ReportTable.Load(cmd.ExecuteReader());
        }
        catch (SystemException msg)
        {
            MessageBox.Show(msg.Message);
        }
        MainForm.ProgressBar.Value = 80;
        // Everything below works on in-memory rows only, so the connection can be closed here.
        MainForm.ConnectionPrimary.Close();

        int locat = -1;
        // Within this filtered subset, rows whose key is found in referenceView but whose label
        // 101158 differs get their two amount columns swapped and take the reference label. For
        // example, 353170 = 5 and 552725 = 12 become 12 and 5. DataView.Find searches on
        // referenceView's sort key and returns -1 when nothing matches.
        MovementView.RowFilter = StringTable.Lookup(993323);
        for (int i = 0; i < MovementView.Count; i++)
        {
            locat = -1;
            locat = referenceView.Find(MovementView[i][StringTable.Lookup(24433)]);
            if (((locat != -1) && (!(MovementView[i][StringTable.Lookup(101158)].ToString().Equals(referenceView[locat][StringTable.Lookup(101158)].ToString())))))
            {
                amtpag = 0;
                // An empty or non-numeric value leaves amtpag at 0, so the row is skipped.
                try { amtpag = double.Parse(MovementView[i][StringTable.Lookup(353170)].ToString()); }
                catch { }
                if (amtpag > 0)
                {
                    MovementView[i][StringTable.Lookup(353170)] = MovementView[i][StringTable.Lookup(552725)];
                    MovementView[i][StringTable.Lookup(552725)] = amtpag;
                    MovementView[i][StringTable.Lookup(101158)] = referenceView[locat][StringTable.Lookup(101158)];
                }
            }
        }

        // For each row in this filter, the value in column 29185 is looked up in logEntries and
        // replaced only when a non-empty description comes back.
        MovementView.RowFilter = StringTable.Lookup(994496);


        string strIMAGE = "";
        for (int code = 0; code < MovementView.Count; code++)
        {
            strIMAGE = MainForm.FindDescriptionByCode(MovementView[code][StringTable.Lookup(29185)].ToString(), logEntries);
            if (!(strIMAGE == string.Empty))
            {
                MovementView[code][StringTable.Lookup(29185)] = strIMAGE;
            }
        }

        // This must run after the swap loop, because GetRateFactor is given the label that the
        // swap may just have replaced.
        MovementView.RowFilter = StringTable.Lookup(893173);
        double uomdiv;
        for (int i = 0; i < MovementView.Count; i++)
        {
            uomdiv = MainForm.GetRateFactor(MovementView[i][StringTable.Lookup(24433)].ToString(), MovementView[i][StringTable.Lookup(101158)].ToString());
            // Factors of 1 or less leave the amount unchanged; otherwise a positive amount is
            // multiplied and rounded to MainForm.MaxItems digits, for example 2.5 with a factor of
            // 12 gives 30.
            if (uomdiv > 1)
            {
                lcost = 0;
                try { lcost = double.Parse(MovementView[i][StringTable.Lookup(353170)].ToString()); }
                catch { }
                if (lcost > 0)
                {
                    MovementView[i][StringTable.Lookup(353170)] = Math.Round(lcost * uomdiv, MainForm.MaxItems, MainForm.RoundingMode);
                }
            }

        }
        MovementView.RowFilter = "";
        MainForm.ProgressBar.Value = 100;
    }

    /// <summary>
    /// Rebuilds the whole movement table from several queries into the same table, reconciles
    /// amounts and part quantities, and writes running balance and quantity per key, so the order
    /// of the steps below matters.
    /// </summary>
    private void RebuildStock()
    {
        string strTypeAll = StringTable.Lookup(349389);

        MovementView.RowFilter = "";
        MainForm.ProgressBar.Visible = true;
        MainForm.ProgressBar.Value = 10;
        // Written into every row loaded by the item query and then embedded in the row filters
        // used for the swap and scaling passes.
        string strdefault = MainForm.LookupString(StringTable.Lookup(882028));
        string strcat = "";
        string strbrand = "";
        string stritemfilter = "";
        string strsalecations = "";
        string strlocationhq = "";
        string strtrnfilter = "";
        string stritemtrnfilter = "";
        string strlocationb = "";
        string strlocationbal = "";

        // Three location clauses with different prefixes: strlocationhq goes into every query,
        // strlocationb into the first two transaction queries and strlocationbal into the third.
        strlocationhq = StringTable.Lookup(1004877) + EscapeSqlText(fromTextBox.Text) + StringTable.Lookup(1004963) + EscapeSqlText(toTextBox.Text) + StringTable.Lookup(737044);
        strlocationb = StringTable.Lookup(1004991) + EscapeSqlText(fromTextBox.Text) + StringTable.Lookup(1004957) + EscapeSqlText(toTextBox.Text) + StringTable.Lookup(737044);
        strlocationbal = StringTable.Lookup(1004993) + EscapeSqlText(fromTextBox.Text) + StringTable.Lookup(1005018) + EscapeSqlText(toTextBox.Text) + StringTable.Lookup(737044);

        // When checked, the same tertiary string is wrapped into one clause for the item query and
        // a differently prefixed clause for the transaction queries.
        if (checkBox3.Checked)
        {
            string strtertiary = MainForm.LookupTertiaryString(StringTable.Lookup(914384));
            stritemtrnfilter = StringTable.Lookup(1004262) + strtertiary + StringTable.Lookup(1004288);
            strtrnfilter = StringTable.Lookup(1004296) + strtertiary + StringTable.Lookup(1004288);
        }

        if (comboBox5.SelectedIndex != -1)
        {
            strcat = comboBox5.SelectedValue.ToString();
        }
        if (comboBox6.SelectedIndex != -1)
        { strbrand = comboBox6.SelectedValue.ToString(); }
        // Same four-way choice as for strsalecations below, but when both selections are
        // unrestricted the item filter is a fixed fragment rather than empty.
        if (((strcat == strTypeAll) && ((strbrand == strTypeAll) || (string.IsNullOrEmpty(strbrand)))))
        {
            stritemfilter = StringTable.Lookup(675823);
        }
        else if (((!(strcat == strTypeAll)) && ((strbrand == strTypeAll) || (string.IsNullOrEmpty(strbrand)))))
        {
            stritemfilter = StringTable.Lookup(1004517) + EscapeSqlText(strcat) + StringTable.Lookup(737044);
        }
        else if (((strcat == strTypeAll) && ((!(strbrand == strTypeAll)) && (!(string.IsNullOrEmpty(strbrand))))))
        {
            stritemfilter = StringTable.Lookup(1004541) + EscapeSqlText(strbrand) + StringTable.Lookup(737044);
        }
        else if (((!(strcat == strTypeAll)) && (!(strbrand == strTypeAll)) && (!(string.IsNullOrEmpty(strbrand)))))
        {
            stritemfilter = StringTable.Lookup(1004517) + EscapeSqlText(strcat) + StringTable.Lookup(1004498) + EscapeSqlText(strbrand) + StringTable.Lookup(737044);
        }

        if (((strcat == strTypeAll) && ((strbrand == strTypeAll) || (string.IsNullOrEmpty(strbrand)))))
        {
            strsalecations = "";
        }
        else if (((!(strcat == strTypeAll)) && ((strbrand == strTypeAll) || (string.IsNullOrEmpty(strbrand)))))
        {
            strsalecations = StringTable.Lookup(1003569) + EscapeSqlText(strcat) + StringTable.Lookup(737044);
        }
        else if (((strcat == strTypeAll) && ((!(strbrand == strTypeAll)) && (!(string.IsNullOrEmpty(strbrand))))))
        {
            strsalecations = StringTable.Lookup(1003521) + EscapeSqlText(strbrand) + StringTable.Lookup(737044);
        }
        else if (((!(strcat == strTypeAll)) && (!(strbrand == strTypeAll)) && (!(string.IsNullOrEmpty(strbrand)))))
        {
            strsalecations = StringTable.Lookup(1003569) + EscapeSqlText(strcat) + StringTable.Lookup(1003534) + EscapeSqlText(strbrand) + StringTable.Lookup(737044);
        }

        // Start at midnight of the first day and end at midnight after the last day, as in
        // LoadRows; the same two values are reused by the transaction queries.
        DateTime ASDT1 = DateTime.Parse(dateTimePicker1.Value.ToShortDateString());
        DateTime ASDT2 = DateTime.Parse(dateTimePicker2.Value.AddDays(1).ToShortDateString());
        MovementView.RowFilter = "";

        // All three commands share the primary connection; only cmdTrans gets both date
        // parameters, while cmdDetail takes the start date alone.
        OdbcCommand cmdItems = new OdbcCommand();
        OdbcCommand cmdDetail = new OdbcCommand();
        OdbcCommand cmdTrans = new OdbcCommand();
        cmdItems.Connection = MainForm.ConnectionPrimary;
        cmdDetail.Connection = MainForm.ConnectionPrimary;
        cmdTrans.Connection = MainForm.ConnectionPrimary;
        // The server type only selects the query prefix; the filters and closing fragment are the
        // same in both branches.
        if (MainForm.ServerType == StringTable.Lookup(681669))
        {
            cmdItems.CommandText = StringTable.Lookup(1003621) + strlocationhq + stritemtrnfilter + stritemfilter + StringTable.Lookup(1003795) + MainForm.SelectedCode + StringTable.Lookup(939504);
        }
        else
        {
            cmdItems.CommandText = StringTable.Lookup(1003848) + strlocationhq + stritemtrnfilter + stritemfilter + StringTable.Lookup(1003795) + MainForm.SelectedCode + StringTable.Lookup(939504);
        }
        cmdDetail.CommandText = StringTable.Lookup(1003115);
        cmdDetail.Parameters.Add(StringTable.Lookup(28640), OdbcType.DateTime);
        cmdTrans.Parameters.Add(StringTable.Lookup(28640), OdbcType.DateTime);
        cmdTrans.Parameters.Add(StringTable.Lookup(28563), OdbcType.DateTime);
        cmdTrans.Parameters[StringTable.Lookup(28640)].Value = ASDT1;
        cmdTrans.Parameters[StringTable.Lookup(28563)].Value = ASDT2;

        // DataTable.Load adds to existing rows, so the table is emptied first to stop results from
        // an earlier run piling up.
        try { MovementView.Table.Clear(); }
        catch { }
        if (MainForm.ConnectionPrimary.State == ConnectionState.Closed)
        {
            MainForm.ConnectionPrimary.Open();
        }
        // Failures in this and the following loads are swallowed silently, leaving the table with
        // whatever loaded before the error.
        try { reportDataSet.ReportTable.Load(cmdItems.ExecuteReader()); }
        catch { }
        MainForm.ProgressBar.Value = 40;

        // At this point the view holds only item-query rows, so each of them is stamped with the
        // start date and strdefault.
        for (int i = 0; i < MovementView.Count; i++)
        {
            MovementView[i][StringTable.Lookup(29595)] = ASDT1;
            MovementView[i][StringTable.Lookup(26672)] = strdefault;
        }
        MovementView.RowFilter = StringTable.Lookup(893173);
        for (int i = 0; i < MovementView.Count; i++)
        {
            MovementView[i][StringTable.Lookup(101158)] = MainForm.GetRateLabel(MovementView[i][StringTable.Lookup(24433)].ToString());
        }
        MovementView.RowFilter = "";
        MainForm.ProgressBar.Value = 50;

        double amtin = 0;
        double amtout = 0;
        cmdDetail.Parameters[StringTable.Lookup(28640)].Value = ASDT1;
        // The detail rows are loaded into detailView, then copied onto matching rows by key; a
        // failure on one row only skips that row, and detailView is cleared afterwards.
        try { detailView.Table.Load(cmdDetail.ExecuteReader()); }
        catch { }

        int locat = 0;
        for (int i = 0; i < MovementView.Count; i++)
        {
            try
            {
                locat = detailView.Find(MovementView[i][StringTable.Lookup(24433)]);
                if (locat != -1)
                {
                    MovementView[i][StringTable.Lookup(353272)] = detailView[locat][StringTable.Lookup(353272)];
                    MovementView[i][StringTable.Lookup(552828)] = detailView[locat][StringTable.Lookup(552828)];
                }
            }
            catch { }
        }
        try { detailView.Table.Clear(); }
        catch { }
        MainForm.ProgressBar.Value = 60;

        // The three transaction queries reuse cmdTrans and its two bound date parameters, changing
        // only CommandText, and each Load appends its rows to the same table.
        cmdTrans.CommandText = StringTable.Lookup(993292) + strlocationhq + StringTable.Lookup(1002615) + MainForm.SelectedCode + StringTable.Lookup(937210) + strsalecations + strtrnfilter + strlocationb + StringTable.Lookup(937263);
        try { reportDataSet.ReportTable.Load(cmdTrans.ExecuteReader()); }
        catch { }
        MainForm.ProgressBar.Value = 70;

        cmdTrans.CommandText = StringTable.Lookup(992409) + strlocationhq + StringTable.Lookup(1002615) + MainForm.SelectedCode + StringTable.Lookup(937210) + strsalecations + strtrnfilter + strlocationb + StringTable.Lookup(934617);
        try { reportDataSet.ReportTable.Load(cmdTrans.ExecuteReader()); }
        catch { }

        // AccessLevel 1 selects a different closing fragment for the third query; every other
        // level gets the alternative one.
        if (MainForm.AccessLevel == 1)
        {
            cmdTrans.CommandText = StringTable.Lookup(991589) + strlocationhq + StringTable.Lookup(1002615) + MainForm.SelectedCode + StringTable.Lookup(933550) + strsalecations + strtrnfilter + strlocationbal + StringTable.Lookup(933637);
        }
        else
        {
            cmdTrans.CommandText = StringTable.Lookup(991589) + strlocationhq + StringTable.Lookup(1002615) + MainForm.SelectedCode + StringTable.Lookup(933550) + strsalecations + strtrnfilter + strlocationbal + StringTable.Lookup(991175);
        }
        try { reportDataSet.ReportTable.Load(cmdTrans.ExecuteReader()); }
        catch { }
        MainForm.ProgressBar.Value = 80;
        MainForm.ConnectionPrimary.Close();

        // Swap pass for rows whose label differs from referenceView: column 353272 is tried first
        // and swapped with 552713; only when it is not positive is 353170 swapped with 552725.
        MovementView.RowFilter = StringTable.Lookup(939844) + strdefault + StringTable.Lookup(675629);
        for (int i = 0; i < MovementView.Count; i++)
        {
            locat = referenceView.Find(MovementView[i][StringTable.Lookup(24433)]);
            if ((locat != -1) && (!(MovementView[i][StringTable.Lookup(101158)].ToString().Equals(referenceView[locat][StringTable.Lookup(101158)].ToString()))))
            {
                amtin = 0;
                try { amtin = double.Parse(MovementView[i][StringTable.Lookup(353272)].ToString()); }
                catch { }
                if (amtin > 0)
                {
                    MovementView[i][StringTable.Lookup(353272)] = MovementView[i][StringTable.Lookup(552713)];
                    MovementView[i][StringTable.Lookup(552713)] = amtin;
                    MovementView[i][StringTable.Lookup(101158)] = referenceView[locat][StringTable.Lookup(101158)];
                }
                else
                {
                    try { amtin = double.Parse(MovementView[i][StringTable.Lookup(353170)].ToString()); }
                    catch { }
                    if (amtin > 0)
                    {
                        MovementView[i][StringTable.Lookup(353170)] = MovementView[i][StringTable.Lookup(552725)];
                        MovementView[i][StringTable.Lookup(552725)] = amtin;
                        MovementView[i][StringTable.Lookup(101158)] = referenceView[locat][StringTable.Lookup(101158)];
                    }
                }
            }
        }

        // Only one amount per row is scaled: 353272 if it is positive, otherwise 353170, each
        // rounded to MainForm.MaxItems digits.
        MovementView.RowFilter = StringTable.Lookup(939958) + strdefault + StringTable.Lookup(675629);
        double uomdiv;
        for (int i = 0; i < MovementView.Count; i++)
        {
            uomdiv = MainForm.GetRateFactor(MovementView[i][StringTable.Lookup(24433)].ToString(), MovementView[i][StringTable.Lookup(101158)].ToString());
            if (uomdiv > 1)
            {
                amtin = 0;
                amtout = 0;
                try { amtin = double.Parse(MovementView[i][StringTable.Lookup(353272)].ToString()); }
                catch { }
                try { amtout = double.Parse(MovementView[i][StringTable.Lookup(353170)].ToString()); }
                catch { }
                if (amtin > 0)
                {
                    MovementView[i][StringTable.Lookup(353272)] = Math.Round(amtin * uomdiv, MainForm.MaxItems, MainForm.RoundingMode);
                    // Commits the pending edit on this DataRowView.
                    MovementView[i].EndEdit();
                }
                else if (amtout > 0)
                {
                    MovementView[i][StringTable.Lookup(353170)] = Math.Round(amtout * uomdiv, MainForm.MaxItems, MainForm.RoundingMode);
                }
            }
        }
        MovementView.RowFilter = "";
        // The balance loop compares each row's key only with the previous row's key, so this sort
        // has to keep all rows of one key together.
        MovementView.Sort = StringTable.Lookup(1006613);

        double balance = 0;
        double balanceQty = 0;
        double lineQty = 0;
        double storedQty = 0;
        double firstPart = 0;
        double secondPart = 0;
        double partsTotal = 0;
        double difference = 0;
        double firstShare = 0;
        double secondShare = 0;
        string lastItem = "";
        for (int code = 0; code < MovementView.Count; code++)
        {
            amtin = 0;
            amtout = 0;
            lineQty = 0;
            try { amtin = double.Parse(MovementView[code][StringTable.Lookup(353272)].ToString()); }
            catch { }
            try { amtout = double.Parse(MovementView[code][StringTable.Lookup(353170)].ToString()); }
            catch { }
            try { lineQty = double.Parse(MovementView[code][StringTable.Lookup(552828)].ToString()); }
            catch { }
            // If 552866 cannot be parsed, the outer catch skips reconciliation for this row.
            // Otherwise a value under 1, or one equal to lineQty, clears it together with both
            // part columns.
            try
            {
                storedQty = double.Parse(MovementView[code][StringTable.Lookup(552866)].ToString());
                if (storedQty < 1 || storedQty == lineQty)
                {
                    MovementView[code][StringTable.Lookup(552866)] = 0;
                    MovementView[code][StringTable.Lookup(101142)] = 0;
                    MovementView[code][StringTable.Lookup(552881)] = 0;
                }
                else
                {
                    firstPart = 0;
                    secondPart = 0;
                    try { firstPart = double.Parse(MovementView[code][StringTable.Lookup(101142)].ToString()); }
                    catch { }
                    try { secondPart = double.Parse(MovementView[code][StringTable.Lookup(552881)].ToString()); }
                    catch { }
                    // Reconciles the two parts so that they sum to storedQty. For example, with
                    // parts 6 and 4 and a stored quantity of 8, the difference is 2, shared as 1.2
                    // and 0.8, which gives 4.8 and 3.2.
                    partsTotal = RoundDecimal(firstPart + secondPart, MainForm.DecimalPlaces);
                    if (storedQty != partsTotal)
                    {
                        difference = RoundDecimal(partsTotal - storedQty, MainForm.DecimalPlaces);
                        firstShare = 0;
                        secondShare = 0;
                        // A positive difference lowers the parts and a negative one raises them.
                        // When the first part is 0 the whole difference goes to the second;
                        // otherwise the second share is the remainder, so the two shares add up
                        // exactly to the difference.
                        if (difference > 0)
                        {
                            if (firstPart == 0)
                            {
                                MovementView[code][StringTable.Lookup(552881)] = RoundDecimal(secondPart - difference, MainForm.MaxItems);
                            }
                            else
                            {
                                firstShare = RoundDecimal(firstPart * difference / partsTotal, MainForm.MaxItems);
                                secondShare = RoundDecimal(difference - firstShare, MainForm.MaxItems);
                                MovementView[code][StringTable.Lookup(101142)] = RoundDecimal(firstPart - firstShare, MainForm.MaxItems);
                                MovementView[code][StringTable.Lookup(552881)] = RoundDecimal(secondPart - secondShare, MainForm.MaxItems);
                            }
                        }
                        else if (difference < 0)
                        {
                            difference *= -1;
                            if (firstPart == 0)
                            {
                                MovementView[code][StringTable.Lookup(552881)] = RoundDecimal(secondPart + difference, MainForm.MaxItems);
                            }
                            else
                            {
                                firstShare = RoundDecimal(firstPart * difference / partsTotal, MainForm.MaxItems);
                                secondShare = RoundDecimal(difference - firstShare, MainForm.MaxItems);
                                MovementView[code][StringTable.Lookup(101142)] = RoundDecimal(firstPart + firstShare, MainForm.MaxItems);
                                MovementView[code][StringTable.Lookup(552881)] = RoundDecimal(secondPart + secondShare, MainForm.MaxItems);
                            }
                        }
                    }
                }
            }
            catch { }

            // Running totals per key: for example, a row with 10 in and quantity 2 followed by one
            // with 4 out and quantity 1 gives balances of 10 and 6 and quantities of 2 and 1.
            // Quantity is added when amtin is positive and subtracted otherwise.
            if (lastItem == MovementView[code][StringTable.Lookup(24433)].ToString())
            {
                balance = RoundDecimal(balance + amtin - amtout, MainForm.MaxItems);
                if (amtin > 0)
                {
                    balanceQty += lineQty;
                }
                else
                {
                    balanceQty = RoundDecimal(balanceQty - lineQty, MainForm.DecimalPlaces);
                }
            }
            else
            {
                lastItem = MovementView[code][StringTable.Lookup(24433)].ToString();
                balance = RoundDecimal(amtin - amtout, MainForm.MaxItems);
                if (amtin > 0)
                {
                    balanceQty = lineQty;
                }
                else
                {
                    balanceQty = lineQty * -1;
                }
                // On a key change, the previous row is the last of its key, so its quantity is
                // copied to 552790 and it is flagged in 552861. Values of exactly plus or minus
                // 0.01 are cleared to 0.
                if (code > 0)
                {
                    amtin = 0;
                    try { amtin = double.Parse(MovementView[code - 1][StringTable.Lookup(552783)].ToString()); }
                    catch { }
                    MovementView[code - 1][StringTable.Lookup(552790)] = MovementView[code - 1][StringTable.Lookup(552783)];
                    if (amtin == 0.01 || amtin == -0.01)
                    {
                        MovementView[code - 1][StringTable.Lookup(552783)] = 0;
                        MovementView[code - 1][StringTable.Lookup(552790)] = 0;
                    }
                    MovementView[code - 1][StringTable.Lookup(552861)] = true;
                }
            }
            // The final row has no following key change to close it, so it is closed here, and it
            // is zeroed when its balance is 0; every other row just stores its running balance and
            // quantity.
            if (code == MovementView.Count - 1)
            {
                MovementView[code][StringTable.Lookup(552790)] = balanceQty;
                MovementView[code][StringTable.Lookup(552861)] = true;
            }
            if (code == MovementView.Count - 1 && balance == 0)
            {
                balance = 0;
                MovementView[code][StringTable.Lookup(29676)] = 0;
                MovementView[code][StringTable.Lookup(552783)] = 0;
                MovementView[code][StringTable.Lookup(552790)] = 0;
                balanceQty = 0;
            }
            else
            {
                MovementView[code][StringTable.Lookup(29676)] = balance;
                MovementView[code][StringTable.Lookup(552783)] = balanceQty;
            }
        }

        // With the box checked, rows in this filter whose balance is 0 or unparsable get both
        // quantity columns cleared.
        if (checkBox2.Checked)
        {
            MovementView.RowFilter = StringTable.Lookup(994527);
            for (int i = 0; i < MovementView.Count; i++)
            {
                try { amtin = double.Parse(MovementView[i][StringTable.Lookup(29676)].ToString()); }
                catch { amtin = 0; }
                if (amtin == 0)
                {
                    MovementView[i][StringTable.Lookup(552783)] = 0;
                    MovementView[i][StringTable.Lookup(552790)] = 0;
                }
            }
            MovementView.RowFilter = "";
        }

        if (archivedRadio.Checked || activeRadio.Checked)
        {
            // The item table is copied, so filtering its DefaultView does not affect the original
            // table's default view.
            DataSet dsItems = new DataSet();
            DataTable dtItems = reportDataSet.ReportTables[StringTable.Lookup(553208)].Copy();
            dsItems.Tables.Add(dtItems);
            if (archivedRadio.Checked)
            {
                dtItems.DefaultView.RowFilter = StringTable.Lookup(994607);
            }
            else if (activeRadio.Checked)
            {
                dtItems.DefaultView.RowFilter = StringTable.Lookup(933018);
            }
            for (int i = 0; i < dtItems.DefaultView.Count; i++)
            {
                // Each remaining key becomes a row filter; occurrences of the closing fragment
                // inside the key are replaced before it is embedded.
                stritemfilter = StringTable.Lookup(886136) + dtItems.DefaultView[i][StringTable.Lookup(24433)].ToString().Replace(StringTable.Lookup(675629), StringTable.Lookup(845110)) + StringTable.Lookup(675629);
                try
                {
                    MovementView.RowFilter = stritemfilter;
                    // Removes the key's rows through the form's currency manager for the view,
                    // working from the end so that each removal does not shift rows not yet
                    // visited; an error affects only the current key.
                    for (int row = MovementView.Count - 1; row >= 0; row--)
                    {
                        BindingContext[MovementView].RemoveAt(row);
                    }
                }
                catch (Exception msg)
                {
                    MessageBox.Show(msg.Message, MainForm.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
            }
            MovementView.RowFilter = "";
        }
        MainForm.ProgressBar.Value = 100;
    }
}
