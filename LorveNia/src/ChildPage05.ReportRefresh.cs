/*
 * Builds a per-code balance report into MovementView from the item, opening, movement, extra and
 * transfer queries, all run on MainForm.ConnectionPrimary. SQL fragments come from the from/to
 * text boxes, the checkBox3 exclusion and the two combo boxes, and the three movement queries are
 * then run twice. The first run covers the time before the report start and produces closing
 * balances per code. The second covers fromDate up to toDate and produces running totals per code.
 * After that, the method merges opening values from a copied report table and derives combined
 * columns. Each pass changes RowFilter and Sort on the shared view, so every loop depends on the
 * filter set just before it.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;
using LorveNia;

public partial class ChildPage05 : BaseForm
{

    /// <summary>
    /// Returns early if any of the item, movement, extra or transfer loads throws. It first closes
    /// the connection and shows the exception message. In that case the progress bar stays visible
    /// and MovementTable keeps whatever rows were loaded before the failure.
    /// </summary>
    private void RefreshReport()
    {
        MovementView.RowFilter = "";
        MainForm.ProgressBar.Visible = true;
        MainForm.ProgressBar.Value = 10;

        // The period string is written onto every row below and later spliced into RowFilter
        // expressions, so those filters select rows by this value.
        string period = MainForm.LookupString(StringTable.Lookup(882028));
        string excludeCondition = "";
        string excludeMovementCondition = "";
        string rangeCondition = "";
        string movementCondition = "";
        string transferCondition = "";

        // All three range fragments wrap the same escaped from/to text box values and differ only
        // in their literal pieces. rangeCondition goes into the item, movement, extra and transfer
        // queries, movementCondition only into movement and extra, and transferCondition only into
        // transfer.
        rangeCondition = StringTable.Lookup(1004877) + EscapeSqlText(((Control)this.fromTextBox).Text) + StringTable.Lookup(1004963) + EscapeSqlText(((Control)this.toTextBox).Text) + StringTable.Lookup(737044);
        movementCondition = StringTable.Lookup(1004991) + EscapeSqlText(((Control)this.fromTextBox).Text) + StringTable.Lookup(1004957) + EscapeSqlText(((Control)this.toTextBox).Text) + StringTable.Lookup(737044);
        transferCondition = StringTable.Lookup(1004993) + EscapeSqlText(((Control)this.fromTextBox).Text) + StringTable.Lookup(1005018) + EscapeSqlText(((Control)this.toTextBox).Text) + StringTable.Lookup(737044);

        // When checkBox3 is unchecked, both exclusion fragments stay empty and add nothing to the
        // queries. When it is checked, both are built around the same escaped value from
        // MainForm.LookupTertiaryString.
        if (this.checkBox3.Checked)
        {
            string excludedType = EscapeSqlText(MainForm.LookupTertiaryString(StringTable.Lookup(914384)));

            excludeCondition = StringTable.Lookup(1004262) + excludedType + StringTable.Lookup(1004288);
            excludeMovementCondition = StringTable.Lookup(1004296) + excludedType + StringTable.Lookup(1004288);

        }
        // A combo box with SelectedIndex -1 leaves its value as an empty string. Otherwise its
        // SelectedValue text is escaped before being concatenated into SQL.
        string categoryValue = "";
        string groupValue = "";
        string itemFilter = "";
        if (comboBox5.SelectedIndex != -1)
        {
            categoryValue = EscapeSqlText(comboBox5.SelectedValue.ToString());
        }
        if (comboBox6.SelectedIndex != -1)
        {
            groupValue = EscapeSqlText(comboBox6.SelectedValue.ToString());
        }
        // Each value is compared against lookup 349389, and a group counts as unset when it equals
        // that value or is empty. The four branches give: category matches and group unset, the
        // fixed fragment 675823; category differs and group unset, a category-only fragment;
        // category matches and group set, a group-only fragment; both set, a combined fragment.
        // Any other combination leaves itemFilter empty.
        if ((categoryValue == StringTable.Lookup(349389)) && ((groupValue == StringTable.Lookup(349389)) || string.IsNullOrEmpty(groupValue)))
        {
            itemFilter = StringTable.Lookup(675823);
        }
        else if ((categoryValue != StringTable.Lookup(349389)) && ((groupValue == StringTable.Lookup(349389)) || string.IsNullOrEmpty(groupValue)))
        {
            itemFilter = StringTable.Lookup(1004517) + categoryValue + StringTable.Lookup(737044);
        }
        else if ((categoryValue == StringTable.Lookup(349389)) && ((groupValue != StringTable.Lookup(349389)) && !string.IsNullOrEmpty(groupValue)))
        {
            itemFilter = StringTable.Lookup(1004541) + groupValue + StringTable.Lookup(737044);
        }
        else if ((categoryValue != StringTable.Lookup(349389)) && ((groupValue != StringTable.Lookup(349389)) && !string.IsNullOrEmpty(groupValue)))
        {
            itemFilter = StringTable.Lookup(1004517) + categoryValue + StringTable.Lookup(1004498) + groupValue + StringTable.Lookup(737044);
        }
        // Uses the same four-way split as itemFilter but with different fragments, and it is empty
        // in the first case. documentFilter feeds only the movement and extra queries; the
        // transfer query uses itemFilter instead.
        string documentFilter = "";
        if ((categoryValue == StringTable.Lookup(349389)) && ((groupValue == StringTable.Lookup(349389)) || string.IsNullOrEmpty(groupValue)))
        {
            documentFilter = "";
        }
        else if ((categoryValue != StringTable.Lookup(349389)) && ((groupValue == StringTable.Lookup(349389)) || string.IsNullOrEmpty(groupValue)))
        {
            documentFilter = StringTable.Lookup(1003569) + categoryValue + StringTable.Lookup(737044);
        }
        else if ((categoryValue == StringTable.Lookup(349389)) && ((groupValue != StringTable.Lookup(349389)) && !string.IsNullOrEmpty(groupValue)))
        {
            documentFilter = StringTable.Lookup(1003521) + groupValue + StringTable.Lookup(737044);
        }
        else if ((categoryValue != StringTable.Lookup(349389)) && ((groupValue != StringTable.Lookup(349389)) && !string.IsNullOrEmpty(groupValue)))
        {
            documentFilter = StringTable.Lookup(1003569) + categoryValue + StringTable.Lookup(1003534) + groupValue + StringTable.Lookup(737044);
        }


        // The ToShortDateString/Parse round trip drops the time of day using the current culture.
        // toDate has a day added first. For example, dateTimePicker2 at 5 March 14:30 gives toDate
        // 6 March 00:00.
        DateTime pickerValue = this.dateTimePicker1.Value;
        DateTime fromDate = DateTime.Parse(pickerValue.ToShortDateString());
        pickerValue = this.dateTimePicker2.Value;
        pickerValue = pickerValue.AddDays(1.0);
        DateTime toDate = DateTime.Parse(pickerValue.ToShortDateString());
        this.MovementView.RowFilter = "";
        // All five commands share MainForm.ConnectionPrimary, so the reader from each
        // ExecuteReader must be consumed by Load before the next command executes.
        OdbcCommand itemCommand = new OdbcCommand();
        OdbcCommand openingCommand = new OdbcCommand();
        OdbcCommand transferCommand = new OdbcCommand();
        OdbcCommand movementCommand = new OdbcCommand();
        OdbcCommand extraCommand = new OdbcCommand();
        itemCommand.Connection = MainForm.ConnectionPrimary;
        openingCommand.Connection = MainForm.ConnectionPrimary;
        transferCommand.Connection = MainForm.ConnectionPrimary;
        movementCommand.Connection = MainForm.ConnectionPrimary;
        extraCommand.Connection = MainForm.ConnectionPrimary;

        // SystemMode only selects the SQL prefix; the filters and MainForm.SelectedCode are
        // appended identically in both branches.
        if (MainForm.SystemMode == StringTable.Lookup(681669))
        {
            itemCommand.CommandText = StringTable.Lookup(1003621) + rangeCondition + excludeCondition + itemFilter + StringTable.Lookup(1003795) + MainForm.SelectedCode + StringTable.Lookup(939504);
        }
        else
        {
            itemCommand.CommandText = StringTable.Lookup(1003848) + rangeCondition + excludeCondition + itemFilter + StringTable.Lookup(1003795) + MainForm.SelectedCode + StringTable.Lookup(939504);
        }
        // The opening command takes one DateTime parameter and the other three take two. ODBC
        // binds parameters by position rather than by name, so the order of these Add calls must
        // match the placeholders in the SQL text.
        openingCommand.CommandText = StringTable.Lookup(1003115);
        openingCommand.Parameters.Add(StringTable.Lookup(28640), OdbcType.DateTime, 0);
        transferCommand.Parameters.Add(StringTable.Lookup(28640), OdbcType.DateTime, 0);
        transferCommand.Parameters.Add(StringTable.Lookup(28563), OdbcType.DateTime, 0);
        movementCommand.Parameters.Add(StringTable.Lookup(28640), OdbcType.DateTime, 0);
        movementCommand.Parameters.Add(StringTable.Lookup(28563), OdbcType.DateTime, 0);
        extraCommand.Parameters.Add(StringTable.Lookup(28640), OdbcType.DateTime, 0);
        extraCommand.Parameters.Add(StringTable.Lookup(28563), OdbcType.DateTime, 0);
        // Any exception from clearing the table is ignored, and loading continues.
        try
        {
            this.MovementView.Table.Clear();
        }
        catch
        {
        }


        // The connection is opened only if it is closed. Every failure path below closes it again
        // before returning.
        if (MainForm.ConnectionPrimary.State == ConnectionState.Closed)
        {
            MainForm.ConnectionPrimary.Open();
        }
        try
        {
            // The item rows and all later movement, extra and transfer rows are loaded into the
            // same MovementTable, so the loops below see them together through MovementView.
            this.reportDataSet.MovementTable.Load(itemCommand.ExecuteReader());
        }
        catch (Exception ex)
        {
            MainForm.ConnectionPrimary.Close();
            MessageBox.Show(ex.Message);
            return;
        }
        MainForm.ProgressBar.Value = 40;
        // Only rows matching filter 893173 get column 101158 from MainForm.GetRateLabel for their
        // code in column 24433. EndEdit commits each row before moving on.
        this.MovementView.RowFilter = StringTable.Lookup(893173);
        int labelRow = 0;
        while (labelRow < this.MovementView.Count)
        {
            this.MovementView[labelRow][StringTable.Lookup(101158)] = MainForm.GetRateLabel(this.MovementView[labelRow][StringTable.Lookup(24433)].ToString());
            this.MovementView[labelRow].EndEdit();
            labelRow++;
        }
        // The filter is cleared so that the date and period stamping below reaches every loaded
        // row.
        this.MovementView.RowFilter = "";
        MainForm.ProgressBar.Value = 50;
        double quantityIn = 0.0;
        double quantityOut = 0.0;
        double amountIn = 0.0;
        double amountOut = 0.0;
        // A failing opening query is swallowed here. That leaves detailView empty, which triggers
        // the defaultDate fallback below.
        openingCommand.Parameters[StringTable.Lookup(28640)].Value = fromDate;
        try
        {
            this.detailView.Table.Load(openingCommand.ExecuteReader());
        }
        catch
        {
        }


        // With no opening rows for fromDate, the query is retried at defaultDate. The first
        // movement pass then spans defaultDate to fromDate; otherwise it spans fromDate to
        // fromDate. In both cases it ends at fromDate, so this pass only builds balances up to the
        // report start.
        if (this.detailView.Count == 0)
        {
            openingCommand.Parameters[StringTable.Lookup(28640)].Value = this.defaultDate;
            try
            {
                this.detailView.Table.Load(openingCommand.ExecuteReader());
            }
            catch
            {
            }
            // Every row (the filter is empty at this point) gets defaultDate in column 29595 and
            // the period string in column 26672.
            int defaultRow = 0;
            while (defaultRow < this.MovementView.Count)
            {
                this.MovementView[defaultRow][StringTable.Lookup(29595)] = this.defaultDate;
                this.MovementView[defaultRow][StringTable.Lookup(26672)] = period;
                defaultRow++;
            }
            movementCommand.Parameters[StringTable.Lookup(28640)].Value = this.defaultDate;
            movementCommand.Parameters[StringTable.Lookup(28563)].Value = fromDate;
            extraCommand.Parameters[StringTable.Lookup(28640)].Value = this.defaultDate;
            extraCommand.Parameters[StringTable.Lookup(28563)].Value = fromDate;
            transferCommand.Parameters[StringTable.Lookup(28640)].Value = this.defaultDate;
            transferCommand.Parameters[StringTable.Lookup(28563)].Value = fromDate;
        }
        else
        {
            // Same stamping as the fallback branch, but with fromDate as the start date.
            int dateRow = 0;
            while (dateRow < this.MovementView.Count)
            {
                this.MovementView[dateRow][StringTable.Lookup(29595)] = fromDate;
                this.MovementView[dateRow][StringTable.Lookup(26672)] = period;
                dateRow++;
            }
            movementCommand.Parameters[StringTable.Lookup(28640)].Value = fromDate;
            movementCommand.Parameters[StringTable.Lookup(28563)].Value = fromDate;
            extraCommand.Parameters[StringTable.Lookup(28640)].Value = fromDate;
            extraCommand.Parameters[StringTable.Lookup(28563)].Value = fromDate;
            transferCommand.Parameters[StringTable.Lookup(28640)].Value = fromDate;
            transferCommand.Parameters[StringTable.Lookup(28563)].Value = fromDate;
        }


        // Columns 353272 and 552828 are copied from the detailView row with the same code.
        // DataView.Find requires detailView to be sorted on that key, and it throws otherwise. The
        // empty catch and the -1 check both leave a row unchanged when no opening value is found.
        int position = 0;
        int priceRow = 0;
        while (priceRow < this.MovementView.Count)
        {
            quantityIn = 0.0;
            quantityOut = 0.0;
            try
            {
                position = this.detailView.Find(this.MovementView[priceRow][StringTable.Lookup(24433)]);
                if (position != -1)
                {
                    this.MovementView[priceRow][StringTable.Lookup(353272)] = this.detailView[position][StringTable.Lookup(353272)];
                    this.MovementView[priceRow][StringTable.Lookup(552828)] = this.detailView[position][StringTable.Lookup(552828)];
                }
            }
            catch
            {
            }
            priceRow++;
        }


        // detailView is emptied once its values are copied, so it holds no rows from this refresh.
        try
        {
            this.detailView.Table.Clear();
        }
        catch
        {
        }



        MainForm.ProgressBar.Value = 60;
        // AccessLevel 1 changes only the trailing fragment of the movement query; everything
        // before it is identical.
        if (MainForm.AccessLevel == 1)
        {
            movementCommand.CommandText = StringTable.Lookup(993292) + rangeCondition + StringTable.Lookup(1002615) + MainForm.SelectedCode + StringTable.Lookup(937210) + documentFilter + excludeMovementCondition + movementCondition + StringTable.Lookup(1001333);
        }
        else
        {
            movementCommand.CommandText = StringTable.Lookup(993292) + rangeCondition + StringTable.Lookup(1002615) + MainForm.SelectedCode + StringTable.Lookup(937210) + documentFilter + excludeMovementCondition + movementCondition + StringTable.Lookup(937263);
        }


        try
        {
            this.reportDataSet.MovementTable.Load(movementCommand.ExecuteReader());
        }
        catch (Exception ex)
        {
            MainForm.ConnectionPrimary.Close();
            MessageBox.Show(ex.Message);
            return;
        }

        MainForm.ProgressBar.Value = 70;
        // The extra query shares every filter fragment with the movement query and differs only in
        // its prefix and suffix.
        extraCommand.CommandText = StringTable.Lookup(992409) + rangeCondition + StringTable.Lookup(1002615) + MainForm.SelectedCode + StringTable.Lookup(937210) + documentFilter + excludeMovementCondition + movementCondition + StringTable.Lookup(934617);
        try
        {
            this.reportDataSet.MovementTable.Load(extraCommand.ExecuteReader());
        }
        catch (Exception ex)
        {
            MainForm.ConnectionPrimary.Close();
            MessageBox.Show(ex.Message);
            return;
        }

        // The transfer query uses itemFilter and transferCondition where the other two use
        // documentFilter and movementCondition.
        transferCommand.CommandText = StringTable.Lookup(991589) + rangeCondition + StringTable.Lookup(1002615) + MainForm.SelectedCode + StringTable.Lookup(933550) + itemFilter + excludeMovementCondition + transferCondition + StringTable.Lookup(933637);

        try
        {
            this.reportDataSet.MovementTable.Load(transferCommand.ExecuteReader());
        }
        catch (Exception ex)
        {
            MainForm.ConnectionPrimary.Close();
            MessageBox.Show(ex.Message);
            return;
        }
        MainForm.ProgressBar.Value = 50;
        // The connection is closed once the three loads succeed, and it is reopened for the period
        // pass further down.
        MainForm.ConnectionPrimary.Close();
        this.MovementView.RowFilter = StringTable.Lookup(939844) + period + StringTable.Lookup(675629);

        // For a row whose column 101158 differs from the referenceView row with the same code: if
        // column 353272 is positive, it swaps 353272 with 552713 and takes the reference 101158
        // value. Otherwise it does the same with 353170 and 552725. Example: 353272 = 5 and 552713
        // = 120 become 120 and 5. A missing code or an unparsable value leaves the row unchanged.
        int swapRow = 0;
        while (swapRow < this.MovementView.Count)
        {
            position = this.referenceView.Find(this.MovementView[swapRow][StringTable.Lookup(24433)]);
            if ((position != -1) && (this.MovementView[swapRow][StringTable.Lookup(101158)].ToString() != this.referenceView[position][StringTable.Lookup(101158)].ToString()))
            {
                quantityIn = 0.0;
                try
                {
                    quantityIn = double.Parse(this.MovementView[swapRow][StringTable.Lookup(353272)].ToString());
                }
                catch
                {
                }
                if (quantityIn > 0.0)
                {
                    this.MovementView[swapRow][StringTable.Lookup(353272)] = this.MovementView[swapRow][StringTable.Lookup(552713)];
                    this.MovementView[swapRow][StringTable.Lookup(552713)] = quantityIn;
                    this.MovementView[swapRow][StringTable.Lookup(101158)] = this.referenceView[position][StringTable.Lookup(101158)];
                }
                else
                {
                    try
                    {
                        quantityIn = double.Parse(this.MovementView[swapRow][StringTable.Lookup(353170)].ToString());
                    }
                    catch
                    {
                    }
                    if (quantityIn > 0.0)
                    {
                        this.MovementView[swapRow][StringTable.Lookup(353170)] = this.MovementView[swapRow][StringTable.Lookup(552725)];
                        this.MovementView[swapRow][StringTable.Lookup(552725)] = quantityIn;
                        this.MovementView[swapRow][StringTable.Lookup(101158)] = this.referenceView[position][StringTable.Lookup(101158)];
                    }
                }
            }
            swapRow++;
        }




        // Rows under this filter with a factor above 1 from MainForm.GetRateFactor have one side
        // multiplied. Column 353272 is scaled if it is positive, else 353170. Example: 3 × 12 =
        // 36. Math.Round on a double needs MainForm.MaxItems between 0 and 15, or it throws. A
        // factor of 1 or less leaves the row as it is.
        this.MovementView.RowFilter = StringTable.Lookup(939958) + period + StringTable.Lookup(675629);
        int rateRow = 0;
        while (rateRow < this.MovementView.Count)
        {
            double rateFactor = MainForm.GetRateFactor(this.MovementView[rateRow][StringTable.Lookup(24433)].ToString(), this.MovementView[rateRow][StringTable.Lookup(101158)].ToString());
            if (rateFactor > 1.0)
            {
                quantityIn = 0.0;
                quantityOut = 0.0;
                try
                {
                    quantityIn = double.Parse(this.MovementView[rateRow][StringTable.Lookup(353272)].ToString());
                }
                catch
                {
                }
                try
                {
                    quantityOut = double.Parse(this.MovementView[rateRow][StringTable.Lookup(353170)].ToString());
                }
                catch
                {
                }
                if (quantityIn > 0.0)
                {
                    this.MovementView[rateRow][StringTable.Lookup(353272)] = Math.Round(quantityIn * rateFactor, MainForm.MaxItems, MainForm.RoundingMode);
                }
                else if (quantityOut > 0.0)
                {
                    this.MovementView[rateRow][StringTable.Lookup(353170)] = Math.Round(quantityOut * rateFactor, MainForm.MaxItems, MainForm.RoundingMode);
                }
            }
            rateRow++;
        }
        MainForm.ProgressBar.Value = 70;
        this.MovementView.RowFilter = "";
        // The balance loop resets whenever the code changes. It therefore gives one balance per
        // code only if sort 1006613 keeps each code's rows next to each other.
        this.MovementView.Sort = StringTable.Lookup(1006613);
        double balance = 0.0;
        double balanceAmount = 0.0;
        double amount = 0.0;
        string lastCode = "";
        int i;
        // Unparsable cells count as 0. Within a code: balance = previous + 353272 − 353170,
        // rounded to MaxItems places. Column 552828 is added to balanceAmount when 353272 is
        // positive and subtracted otherwise, rounded to DecimalPlaces. Example: in 10 / amount 50,
        // then out 4 / amount 20, gives balance 10 then 6 and amount 50 then 30. Convert.ToDecimal
        // throws OverflowException for values beyond decimal's range, and nothing here catches it.
        for (i = 0; i < this.MovementView.Count; i++)
        {
            quantityIn = 0.0;
            quantityOut = 0.0;
            amount = 0.0;
            try
            {
                quantityIn = double.Parse(this.MovementView[i][StringTable.Lookup(353272)].ToString());
            }
            catch
            {
            }
            try
            {
                quantityOut = double.Parse(this.MovementView[i][StringTable.Lookup(353170)].ToString());
            }
            catch
            {
            }
            try
            {
                amount = double.Parse(this.MovementView[i][StringTable.Lookup(552828)].ToString());
            }
            catch
            {
            }
            if (lastCode == this.MovementView[i][StringTable.Lookup(24433)].ToString())
            {
                balance = Convert.ToDouble(Math.Round(Convert.ToDecimal(balance + quantityIn - quantityOut), MainForm.MaxItems, MainForm.RoundingMode));
                if (quantityIn > 0.0)
                {
                    balanceAmount += amount;
                }
                else
                {
                    balanceAmount = Convert.ToDouble(Math.Round(Convert.ToDecimal(balanceAmount - amount), MainForm.DecimalPlaces, MainForm.RoundingMode));
                }
            }
            else
            {
                lastCode = this.MovementView[i][StringTable.Lookup(24433)].ToString();
                balance = Convert.ToDouble(Math.Round(Convert.ToDecimal(quantityIn - quantityOut), MainForm.MaxItems, MainForm.RoundingMode));
                if (quantityIn > 0.0)
                {
                    balanceAmount = amount;
                }
                else
                {
                    balanceAmount = amount * -1.0;
                }
                // When a new code starts, the previous row is the last of the previous code. It is
                // flagged in column 552861, and its 552783 value is cleared when it equals exactly
                // 0.01 or −0.01.
                if (i > 0)
                {
                    quantityIn = 0.0;
                    try
                    {
                        quantityIn = double.Parse(this.MovementView[i - 1][StringTable.Lookup(552783)].ToString());
                    }
                    catch
                    {
                    }
                    if (quantityIn == 0.01 || quantityIn == -0.01)
                    {
                        this.MovementView[i - 1][StringTable.Lookup(552783)] = 0;
                    }
                    this.MovementView[i - 1][StringTable.Lookup(552861)] = true;
                }
            }

            // The very last row has no following code to flag it, so it is flagged here.
            if (i == this.MovementView.Count - 1)
            {
                this.MovementView[i][StringTable.Lookup(552861)] = true;
            }

            // Only the final row gets this treatment: a zero balance writes 0 to both 29676 and
            // 552783. Every other row stores its running values.
            if ((i == this.MovementView.Count - 1) && (balance == 0.0))
            {
                this.MovementView[i][StringTable.Lookup(29676)] = 0;
                this.MovementView[i][StringTable.Lookup(552783)] = 0;
                balance = 0.0;
                balanceAmount = 0.0;
            }
            else
            {
                this.MovementView[i][StringTable.Lookup(29676)] = balance;
                this.MovementView[i][StringTable.Lookup(552783)] = balanceAmount;
            }
            this.MovementView[i].EndEdit();
        }



        // Rows matching each filter are removed through the form's CurrencyManager. Walking from
        // the last index down keeps the remaining indices valid as rows leave the view.
        this.MovementView.RowFilter = StringTable.Lookup(994508);
        for (i = this.MovementView.Count - 1; i >= 0; i--)
        {
            this.BindingContext[this.MovementView].RemoveAt(i);
        }
        this.MovementView.RowFilter = StringTable.Lookup(990557);
        for (i = this.MovementView.Count - 1; i >= 0; i--)
        {
            this.BindingContext[this.MovementView].RemoveAt(i);
        }
        this.MovementView.RowFilter = "";
        // With the filter cleared, each remaining row's balance columns 29676 and 552783 are
        // copied into 552764 and 552775.
        for (i = 0; i < this.MovementView.Count; i++)
        {
            this.MovementView[i][StringTable.Lookup(552764)] = this.MovementView[i][StringTable.Lookup(29676)];
            this.MovementView[i][StringTable.Lookup(552775)] = this.MovementView[i][StringTable.Lookup(552783)];
            this.MovementView[i].EndEdit();
        }




        // DataTable.Copy duplicates both structure and data. openingTable therefore keeps the
        // current values regardless of the table clearing and reloading that follow. The DataTable
        // created on the line above is replaced at once.
        DataTable openingTable = new DataTable(StringTable.Lookup(553208));
        openingTable = this.reportDataSet.ReportTables[StringTable.Lookup(553208)].Copy();

        // The second pass reruns the same three queries over the report period, from fromDate up
        // to the exclusive-day toDate computed above.
        movementCommand.Parameters[StringTable.Lookup(28640)].Value = fromDate;
        movementCommand.Parameters[StringTable.Lookup(28563)].Value = toDate;
        extraCommand.Parameters[StringTable.Lookup(28640)].Value = fromDate;
        extraCommand.Parameters[StringTable.Lookup(28563)].Value = toDate;
        transferCommand.Parameters[StringTable.Lookup(28640)].Value = fromDate;
        transferCommand.Parameters[StringTable.Lookup(28563)].Value = toDate;
        if (MainForm.ConnectionPrimary.State == ConnectionState.Closed)
        {
            MainForm.ConnectionPrimary.Open();
        }
        // MovementView's table is emptied before reloading, so only period movements remain for
        // the loops below.
        try
        {
            this.MovementView.Table.Clear();
        }
        catch
        {
        }
        try
        {
            this.reportDataSet.MovementTable.Load(movementCommand.ExecuteReader());
        }
        catch (Exception ex)
        {
            MainForm.ConnectionPrimary.Close();
            MessageBox.Show(ex.Message);
            return;
        }
        try
        {
            this.reportDataSet.MovementTable.Load(extraCommand.ExecuteReader());
        }
        catch (Exception ex)
        {
            MainForm.ConnectionPrimary.Close();
            MessageBox.Show(ex.Message);
            return;
        }
        try
        {
            this.reportDataSet.MovementTable.Load(transferCommand.ExecuteReader());
        }
        catch (Exception ex)
        {
            MainForm.ConnectionPrimary.Close();
            MessageBox.Show(ex.Message);
            return;
        }
        MainForm.ConnectionPrimary.Close();
        MainForm.ProgressBar.Value = 80;
        // Applies the same code-based swap rule as the first pass, now to the period rows.
        this.MovementView.RowFilter = StringTable.Lookup(939844) + period + StringTable.Lookup(675629);
        int periodSwapRow = 0;
        while (periodSwapRow < this.MovementView.Count)
        {
            position = this.referenceView.Find(this.MovementView[periodSwapRow][StringTable.Lookup(24433)]);
            if ((position != -1) && (this.MovementView[periodSwapRow][StringTable.Lookup(101158)].ToString() != this.referenceView[position][StringTable.Lookup(101158)].ToString()))
            {
                quantityIn = 0.0;
                try
                {
                    quantityIn = double.Parse(this.MovementView[periodSwapRow][StringTable.Lookup(353272)].ToString());
                }
                catch
                {
                }
                if (quantityIn > 0.0)
                {
                    this.MovementView[periodSwapRow][StringTable.Lookup(353272)] = this.MovementView[periodSwapRow][StringTable.Lookup(552713)];
                    this.MovementView[periodSwapRow][StringTable.Lookup(552713)] = quantityIn;
                    this.MovementView[periodSwapRow][StringTable.Lookup(101158)] = this.referenceView[position][StringTable.Lookup(101158)];
                }
                else
                {
                    try
                    {
                        quantityIn = double.Parse(this.MovementView[periodSwapRow][StringTable.Lookup(353170)].ToString());
                    }
                    catch
                    {
                    }
                    if (quantityIn > 0.0)
                    {
                        this.MovementView[periodSwapRow][StringTable.Lookup(353170)] = this.MovementView[periodSwapRow][StringTable.Lookup(552725)];
                        this.MovementView[periodSwapRow][StringTable.Lookup(552725)] = quantityIn;
                        this.MovementView[periodSwapRow][StringTable.Lookup(101158)] = this.referenceView[position][StringTable.Lookup(101158)];
                    }
                }
            }
            periodSwapRow++;
        }
        // The factor step uses filter 893173 here, the one used for label assignment, rather than
        // the filter from the first pass.
        this.MovementView.RowFilter = StringTable.Lookup(893173);
        int periodRateRow = 0;
        while (periodRateRow < this.MovementView.Count)
        {
            double rateFactor = MainForm.GetRateFactor(this.MovementView[periodRateRow][StringTable.Lookup(24433)].ToString(), this.MovementView[periodRateRow][StringTable.Lookup(101158)].ToString());
            if (rateFactor > 1.0)
            {
                quantityIn = 0.0;
                quantityOut = 0.0;
                try
                {
                    quantityIn = double.Parse(this.MovementView[periodRateRow][StringTable.Lookup(353272)].ToString());
                }
                catch
                {
                }
                try
                {
                    quantityOut = double.Parse(this.MovementView[periodRateRow][StringTable.Lookup(353170)].ToString());
                }
                catch
                {
                }
                if (quantityIn > 0.0)
                {
                    this.MovementView[periodRateRow][StringTable.Lookup(353272)] = Math.Round(quantityIn * rateFactor, MainForm.MaxItems, MainForm.RoundingMode);
                }
                else if (quantityOut > 0.0)
                {
                    this.MovementView[periodRateRow][StringTable.Lookup(353170)] = Math.Round(quantityOut * rateFactor, MainForm.MaxItems, MainForm.RoundingMode);
                }
            }
            periodRateRow++;
        }
        this.MovementView.RowFilter = "";
        // Same sort as the first balance loop, so each code's rows must again be adjacent for the
        // per-code totals to be correct.
        this.MovementView.Sort = StringTable.Lookup(1006613);
        balance = 0.0;
        balanceAmount = 0.0;
        double totalIn = 0.0;
        double totalOut = 0.0;
        double totalAmountIn = 0.0;
        double totalAmountOut = 0.0;
        i = 0;
        // Balance and balanceAmount are computed as in the first pass. In addition, the in, out
        // and both amount columns are overwritten with running totals per code. Example: in 10
        // then in 5 for the same code gives 353272 values of 10 and 15. At a code change, the
        // totals restart from that row's own values.
        while (i < this.MovementView.Count)
        {
            quantityIn = 0.0;
            quantityOut = 0.0;
            amountIn = 0.0;
            amountOut = 0.0;
            amount = 0.0;
            try
            {
                quantityIn = double.Parse(this.MovementView[i][StringTable.Lookup(353272)].ToString());
            }
            catch
            {
            }
            try
            {
                amountIn = double.Parse(this.MovementView[i][StringTable.Lookup(552713)].ToString());
            }
            catch
            {
            }
            try
            {
                quantityOut = double.Parse(this.MovementView[i][StringTable.Lookup(353170)].ToString());
            }
            catch
            {
            }
            try
            {
                amountOut = double.Parse(this.MovementView[i][StringTable.Lookup(552725)].ToString());
            }
            catch
            {
            }
            try
            {
                amount = double.Parse(this.MovementView[i][StringTable.Lookup(552828)].ToString());
            }
            catch
            {
            }
            if (lastCode == this.MovementView[i][StringTable.Lookup(24433)].ToString())
            {
                balance = Convert.ToDouble(Math.Round(Convert.ToDecimal(balance + quantityIn - quantityOut), MainForm.MaxItems, MainForm.RoundingMode));
                if (quantityIn > 0.0)
                {
                    balanceAmount += amount;
                }
                else
                {
                    balanceAmount = Convert.ToDouble(Math.Round(Convert.ToDecimal(balanceAmount - amount), MainForm.DecimalPlaces, MainForm.RoundingMode));
                }
                totalIn += quantityIn;
                totalOut += quantityOut;
                totalAmountIn += amountIn;
                totalAmountOut += amountOut;
            }
            else
            {
                lastCode = this.MovementView[i][StringTable.Lookup(24433)].ToString();
                balance = Convert.ToDouble(Math.Round(Convert.ToDecimal(quantityIn - quantityOut), MainForm.MaxItems, MainForm.RoundingMode));
                totalIn = quantityIn;
                totalOut = quantityOut;
                totalAmountIn = amountIn;
                totalAmountOut = amountOut;
                if (quantityIn > 0.0)
                {
                    balanceAmount = amount;
                }
                else
                {
                    balanceAmount = amount * -1.0;
                }
                if (i > 0)
                {
                    quantityIn = 0.0;
                    try
                    {
                        quantityIn = double.Parse(this.MovementView[i - 1][StringTable.Lookup(552783)].ToString());
                    }
                    catch
                    {
                    }
                    if (quantityIn == 0.01 || quantityIn == -0.01)
                    {
                        this.MovementView[i - 1][StringTable.Lookup(552783)] = 0;
                    }
                    this.MovementView[i - 1][StringTable.Lookup(552861)] = true;
                }
            }
            // On the final row, a zero balance still writes the accumulated totals. Only the two
            // balance columns are forced to 0.
            if ((i == this.MovementView.Count - 1) && (balance == 0.0))
            {
                this.MovementView[i][StringTable.Lookup(29676)] = 0;
                this.MovementView[i][StringTable.Lookup(552783)] = 0;
                this.MovementView[i][StringTable.Lookup(353272)] = totalIn;
                this.MovementView[i][StringTable.Lookup(353170)] = totalOut;
                this.MovementView[i][StringTable.Lookup(552713)] = totalAmountIn;
                this.MovementView[i][StringTable.Lookup(552725)] = totalAmountOut;
                balance = 0.0;
                balanceAmount = 0.0;
                totalIn = 0.0;
                totalOut = 0.0;
                totalAmountIn = 0.0;
                totalAmountOut = 0.0;
            }
            else
            {
                this.MovementView[i][StringTable.Lookup(29676)] = balance;
                this.MovementView[i][StringTable.Lookup(552783)] = balanceAmount;
                this.MovementView[i][StringTable.Lookup(353272)] = totalIn;
                this.MovementView[i][StringTable.Lookup(353170)] = totalOut;
                this.MovementView[i][StringTable.Lookup(552713)] = totalAmountIn;
                this.MovementView[i][StringTable.Lookup(552725)] = totalAmountOut;
            }
            if (i == this.MovementView.Count - 1)
            {
                this.MovementView[i][StringTable.Lookup(552861)] = true;
            }
            i++;
        }
        // Only filter 994508 is applied here; the second removal filter from the first pass is not
        // repeated.
        this.MovementView.RowFilter = StringTable.Lookup(994508);
        for (i = this.MovementView.Count - 1; i >= 0; i--)
        {
            this.BindingContext[this.MovementView].RemoveAt(i);
        }
        MainForm.ProgressBar.Value = 90;
        this.MovementView.RowFilter = "";
        // Sorting by the code column is required for MovementView.Find in the merge loop below.
        this.MovementView.Sort = StringTable.Lookup(24433);



        // Each openingTable row has its 29676 and 552783 values written into 552764 and 552775 of
        // the matching code's row. A code with no period row gets a new row through
        // CurrencyManager.AddNew, whose Position then points at that new row. It also receives the
        // code and column 28831.
        for (int openingRow = 0; openingRow < openingTable.DefaultView.Count; openingRow++)
        {
            position = this.MovementView.Find(openingTable.DefaultView[openingRow][StringTable.Lookup(24433)]);
            if (position != -1)
            {
                this.MovementView[position][StringTable.Lookup(552764)] = openingTable.DefaultView[openingRow][StringTable.Lookup(29676)];
                this.MovementView[position][StringTable.Lookup(552775)] = openingTable.DefaultView[openingRow][StringTable.Lookup(552783)];
            }
            else
            {
                this.BindingContext[this.MovementView].AddNew();
                position = this.BindingContext[this.MovementView].Position;
                this.MovementView[position][StringTable.Lookup(552764)] = openingTable.DefaultView[openingRow][StringTable.Lookup(29676)];
                this.MovementView[position][StringTable.Lookup(552775)] = openingTable.DefaultView[openingRow][StringTable.Lookup(552783)];
                this.MovementView[position][StringTable.Lookup(24433)] = openingTable.DefaultView[openingRow][StringTable.Lookup(24433)];
                this.MovementView[position][StringTable.Lookup(28831)] = openingTable.DefaultView[openingRow][StringTable.Lookup(28831)];
            }
        }
        // Column 552800 = 552764 + 29676, rounded to MaxItems places. Example: opening 20 plus
        // period balance 6 gives 26. Column 552790 = 552783 + 552775 when that sum is non-zero,
        // and 0 otherwise. The variable names here do not match the columns they hold.
        i = 0;
        while (i < this.MovementView.Count)
        {
            quantityIn = 0.0;
            quantityOut = 0.0;
            amountIn = 0.0;
            balance = 0.0;
            try
            {
                quantityIn = double.Parse(this.MovementView[i][StringTable.Lookup(552764)].ToString());
            }
            catch
            {
            }
            try
            {
                quantityOut = double.Parse(this.MovementView[i][StringTable.Lookup(552775)].ToString());
            }
            catch
            {
            }
            try
            {
                amountIn = double.Parse(this.MovementView[i][StringTable.Lookup(29676)].ToString());
            }
            catch
            {
            }
            try
            {
                balance = double.Parse(this.MovementView[i][StringTable.Lookup(552783)].ToString());
            }
            catch
            {
            }
            amountOut = Convert.ToDouble(Math.Round(Convert.ToDecimal(quantityIn + amountIn), MainForm.MaxItems, MainForm.RoundingMode));
            this.MovementView[i][StringTable.Lookup(552800)] = amountOut;
            if (amountOut == 0.0)
            {
                this.MovementView[i][StringTable.Lookup(552790)] = 0;
            }
            else
            {
                this.MovementView[i][StringTable.Lookup(552790)] = Convert.ToDouble(Math.Round(Convert.ToDecimal(balance + quantityOut), MainForm.MaxItems, MainForm.RoundingMode));
            }
            i++;
        }
        // The progress bar is left visible at 100; this method never hides it.
        MainForm.ProgressBar.Value = 100;
    }
}
