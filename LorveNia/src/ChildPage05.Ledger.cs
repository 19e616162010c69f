/*
 * Rebuilds a per-key stock ledger in the form's data views from ODBC queries on
 * MainForm.ConnectionPrimary, reporting progress on MainForm.ProgressBar as it goes. It first
 * turns the form's check boxes, combo boxes and from/to text boxes into SQL fragments, then loads
 * one row per key into reportDataSet.LedgerTable. It fills opening quantities and values from an
 * opening query. If that query finds nothing at the start date, it loads movements from an opening
 * date up to the start date, totals them per key, and replaces the ledger with one carried-forward
 * row per key taken from a summary table. It then loads the movements for the selected period,
 * normalises units and rates, sorts, and writes running quantity and value balances key by key.
 * Depending on mode and options, it finally zeroes empty balances, removes keys chosen by the
 * radio buttons, or copies closing figures into ItemSummaryView.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;

public partial class ChildPage05 : BaseForm
{
    /// <summary>
    /// mode selects the branches below. One value fills inventoryDataSet.ItemTable and later
    /// ItemSummaryView, one takes the item filter from a lookup instead of the combo boxes, two
    /// enable the transfer queries, and one enables the radio-button removal at the end. The loops
    /// below read the rows loaded into reportDataSet.LedgerTable through MovementView, so
    /// MovementView must expose that table for the method to have any effect.
    /// </summary>
    private void RebuildLedger(string mode)
    {
        // A filter left over from an earlier run would hide rows from the clear and from the loops
        // below, so the filter is dropped before anything else.
        this.MovementView.RowFilter = "";
        MainForm.ProgressBar.Visible = true;
        MainForm.ProgressBar.Value = 10;
        // Every ledger row gets this tag, and later row filters are built around it to pick out
        // rows of this run.
        string entryTag = MainForm.LookupString(StringTable.Lookup(882028));
        // Every fragment starts empty, so when an option is off it adds nothing to the SQL strings
        // it is concatenated into.
        string primaryCode = "";
        string secondaryCode = "";
        string itemCondition = "";
        string movementCondition = "";
        string dateCondition = "";
        string locationDetailCondition = "";
        string locationCondition = "";
        string movementDateCondition = "";
        string adjustDateCondition = "";
        string transferOutDateCondition = "";
        string transferInDateCondition = "";
        // This is read unconditionally, so comboBox1 must have a selected value; a null
        // SelectedValue throws here before any query runs.
        string selectedValue = this.comboBox1.SelectedValue.ToString();
        // Both branches build dateCondition the same way. They differ in the movement, adjustment
        // and transfer fragments: unchecked, each of these also embeds selectedValue, and the two
        // transfer fragments get different leading pieces. Text box contents always pass through
        // EscapeSqlText before being spliced in.
        if (this.checkBox1.Checked)
        {
            dateCondition = StringTable.Lookup(1004877) + EscapeSqlText(this.fromTextBox.Text) + StringTable.Lookup(1004963) + EscapeSqlText(this.toTextBox.Text) + StringTable.Lookup(737044);
            movementDateCondition = StringTable.Lookup(1004991) + EscapeSqlText(this.fromTextBox.Text) + StringTable.Lookup(1004957) + EscapeSqlText(this.toTextBox.Text) + StringTable.Lookup(737044);
            adjustDateCondition = StringTable.Lookup(1004993) + EscapeSqlText(this.fromTextBox.Text) + StringTable.Lookup(1005018) + EscapeSqlText(this.toTextBox.Text) + StringTable.Lookup(737044);
            transferOutDateCondition = StringTable.Lookup(1004093) + EscapeSqlText(this.fromTextBox.Text) + StringTable.Lookup(1004059) + EscapeSqlText(this.toTextBox.Text) + StringTable.Lookup(737044);
            transferInDateCondition = StringTable.Lookup(1004093) + EscapeSqlText(this.fromTextBox.Text) + StringTable.Lookup(1004059) + EscapeSqlText(this.toTextBox.Text) + StringTable.Lookup(737044);
        }
        else
        {
            dateCondition = StringTable.Lookup(1004877) + EscapeSqlText(this.fromTextBox.Text) + StringTable.Lookup(1004963) + EscapeSqlText(this.toTextBox.Text) + StringTable.Lookup(737044);
            movementDateCondition = StringTable.Lookup(939037) + selectedValue + StringTable.Lookup(1004159) + EscapeSqlText(this.fromTextBox.Text) + StringTable.Lookup(1004957) + EscapeSqlText(this.toTextBox.Text) + StringTable.Lookup(737044);
            adjustDateCondition = StringTable.Lookup(939130) + selectedValue + StringTable.Lookup(1004195) + EscapeSqlText(this.fromTextBox.Text) + StringTable.Lookup(1005018) + EscapeSqlText(this.toTextBox.Text) + StringTable.Lookup(737044);
            transferOutDateCondition = StringTable.Lookup(939094) + selectedValue + StringTable.Lookup(1004162) + EscapeSqlText(this.fromTextBox.Text) + StringTable.Lookup(1004059) + EscapeSqlText(this.toTextBox.Text) + StringTable.Lookup(737044);
            transferInDateCondition = StringTable.Lookup(939187) + selectedValue + StringTable.Lookup(1004162) + EscapeSqlText(this.fromTextBox.Text) + StringTable.Lookup(1004059) + EscapeSqlText(this.toTextBox.Text) + StringTable.Lookup(737044);
        }
        // With checkBox3 ticked, one looked-up code feeds two fragments: locationCondition goes
        // into the key-list query and locationDetailCondition into every movement query, so both
        // stay restricted to the same location.
        if (this.checkBox3.Checked)
        {
            string locationCode = MainForm.LookupTertiaryString(StringTable.Lookup(914384));
            locationCondition = StringTable.Lookup(1004262) + locationCode + StringTable.Lookup(1004288);
            locationDetailCondition = StringTable.Lookup(1004296) + locationCode + StringTable.Lookup(1004288);
        }
        // With no selection in comboBox5, primaryCode stays empty.
        if (this.comboBox5.SelectedIndex != -1)
        {
            primaryCode = this.comboBox5.SelectedValue.ToString();
        }
        // In this mode the item fragment comes from a MainForm lookup and the combo boxes are
        // ignored. movementCondition then stays empty, so the movement queries are not narrowed by
        // key code.
        if (mode == StringTable.Lookup(1007547))
        {
            itemCondition = StringTable.Lookup(1004362) + MainForm.LookupTertiaryString(StringTable.Lookup(844160)) + StringTable.Lookup(1004443);
        }
        else
        {
            // The four branches choose a fragment from whether primaryCode equals the sentinel
            // lookup value and whether secondaryCode is the sentinel or empty. For example, with
            // primaryCode at the sentinel and secondaryCode empty, the first branch applies. An
            // empty primaryCode (no comboBox5 selection) is not the sentinel, so it takes the
            // primary-only branch with an empty code spliced in.
            if (this.comboBox6.SelectedIndex != -1)
            {
                secondaryCode = this.comboBox6.SelectedValue.ToString();
            }
            if (((primaryCode == StringTable.Lookup(349389)) && ((secondaryCode == StringTable.Lookup(349389)) || string.IsNullOrEmpty(secondaryCode))))
            {
                itemCondition = StringTable.Lookup(675823);
            }
            else if (((primaryCode != StringTable.Lookup(349389)) && ((secondaryCode == StringTable.Lookup(349389)) || string.IsNullOrEmpty(secondaryCode))))
            {
                itemCondition = StringTable.Lookup(1004517) + primaryCode + StringTable.Lookup(737044);
            }
            else if (((primaryCode == StringTable.Lookup(349389)) && ((secondaryCode != StringTable.Lookup(349389)) && !string.IsNullOrEmpty(secondaryCode))))
            {
                itemCondition = StringTable.Lookup(1004541) + secondaryCode + StringTable.Lookup(737044);
            }
            else if (((primaryCode != StringTable.Lookup(349389)) && ((secondaryCode != StringTable.Lookup(349389)) && !string.IsNullOrEmpty(secondaryCode))))
            {
                itemCondition = StringTable.Lookup(1004517) + primaryCode + StringTable.Lookup(1004498) + secondaryCode + StringTable.Lookup(737044);
            }
            // The same four-way test builds the matching fragment for the movement queries. When
            // both codes are at the sentinel, no fragment is added, so movements of every key are
            // loaded.
            if (((primaryCode == StringTable.Lookup(349389)) && ((secondaryCode == StringTable.Lookup(349389)) || string.IsNullOrEmpty(secondaryCode))))
            {
                movementCondition = "";
            }
            else if (((primaryCode != StringTable.Lookup(349389)) && ((secondaryCode == StringTable.Lookup(349389)) || string.IsNullOrEmpty(secondaryCode))))
            {
                movementCondition = StringTable.Lookup(1003569) + primaryCode + StringTable.Lookup(737044);
            }
            else if (((primaryCode == StringTable.Lookup(349389)) && ((secondaryCode != StringTable.Lookup(349389)) && !string.IsNullOrEmpty(secondaryCode))))
            {
                movementCondition = StringTable.Lookup(1003521) + secondaryCode + StringTable.Lookup(737044);
            }
            else if (((primaryCode != StringTable.Lookup(349389)) && ((secondaryCode != StringTable.Lookup(349389)) && !string.IsNullOrEmpty(secondaryCode))))
            {
                movementCondition = StringTable.Lookup(1003569) + primaryCode + StringTable.Lookup(1003534) + secondaryCode + StringTable.Lookup(737044);
            }
        }
        // The ToShortDateString and Parse round trip drops the time of day, so startDate is
        // midnight of the first picker's date. This relies on Parse reading back the current
        // culture's short date format.
        DateTime pickerDate = this.dateTimePicker1.Value;
        DateTime startDate = DateTime.Parse(pickerDate.ToShortDateString());
        // endDate is midnight of the day after the second picker's date. For example, a second
        // picker at 14:30 on the 15th gives 00:00 on the 16th, so a range that stops at endDate
        // covers the whole last day.
        pickerDate = this.dateTimePicker2.Value;
        pickerDate = pickerDate.AddDays(1.0);
        DateTime endDate = DateTime.Parse(pickerDate.ToShortDateString());
        // openingDate is only replaced when the opening query finds no rows at startDate;
        // otherwise this value is never read.
        DateTime openingDate = DateTime.Today;
        this.MovementView.RowFilter = "";
        // All eight commands share MainForm.ConnectionPrimary, so they only run while it is open;
        // it is opened and closed explicitly below.
        OdbcCommand itemsCommand = new OdbcCommand();
        OdbcCommand openingCommand = new OdbcCommand();
        OdbcCommand stockInCommand = new OdbcCommand();
        OdbcCommand stockOutCommand = new OdbcCommand();
        OdbcCommand adjustCommand = new OdbcCommand();
        OdbcCommand transferInCommand = new OdbcCommand();
        OdbcCommand transferOutCommand = new OdbcCommand();
        OdbcCommand startDateCommand = new OdbcCommand();
        itemsCommand.Connection = MainForm.ConnectionPrimary;
        openingCommand.Connection = MainForm.ConnectionPrimary;
        stockInCommand.Connection = MainForm.ConnectionPrimary;
        stockOutCommand.Connection = MainForm.ConnectionPrimary;
        adjustCommand.Connection = MainForm.ConnectionPrimary;
        transferInCommand.Connection = MainForm.ConnectionPrimary;
        transferOutCommand.Connection = MainForm.ConnectionPrimary;
        startDateCommand.Connection = MainForm.ConnectionPrimary;
        // The two database types differ only in the leading SQL text; the filters and trailing
        // pieces are the same.
        if (MainForm.DatabaseType == StringTable.Lookup(681669))
        {
            itemsCommand.CommandText = StringTable.Lookup(1003621) + dateCondition + locationCondition + itemCondition + StringTable.Lookup(1003795) + MainForm.SelectedCode + StringTable.Lookup(939504);
        }
        else
        {
            itemsCommand.CommandText = StringTable.Lookup(1003848) + dateCondition + locationCondition + itemCondition + StringTable.Lookup(1003795) + MainForm.SelectedCode + StringTable.Lookup(939504);
        }
        // startDateCommand gets text only when checkBox1 is unchecked. When it is checked, the
        // ExecuteScalar below fails on the empty command, and the catch there falls back to
        // defaultDate.
        if (this.checkBox1.Checked)
        {
            openingCommand.CommandText = StringTable.Lookup(1003115);
        }
        else
        {
            openingCommand.CommandText = StringTable.Lookup(1003334) + dateCondition + StringTable.Lookup(1002615) + MainForm.SelectedCode + StringTable.Lookup(1002587) + selectedValue + StringTable.Lookup(1002632) + EscapeSqlText(this.fromTextBox.Text) + StringTable.Lookup(1002739) + EscapeSqlText(this.toTextBox.Text) + StringTable.Lookup(1002695);
            startDateCommand.CommandText = StringTable.Lookup(1002696) + EscapeSqlText(this.fromTextBox.Text) + StringTable.Lookup(961305) + selectedValue + StringTable.Lookup(675629);
        }
        // OdbcCommand binds parameters by position, not by name. Each SQL text must therefore take
        // its date placeholders in the order added: the first parameter added is the range start
        // and the second is the range end. The opening query has a single placeholder.
        openingCommand.Parameters.Add(StringTable.Lookup(28640), OdbcType.DateTime, 0);
        stockInCommand.Parameters.Add(StringTable.Lookup(28640), OdbcType.DateTime, 0);
        stockInCommand.Parameters.Add(StringTable.Lookup(28563), OdbcType.DateTime, 0);
        stockOutCommand.Parameters.Add(StringTable.Lookup(28640), OdbcType.DateTime, 0);
        stockOutCommand.Parameters.Add(StringTable.Lookup(28563), OdbcType.DateTime, 0);
        adjustCommand.Parameters.Add(StringTable.Lookup(28640), OdbcType.DateTime, 0);
        adjustCommand.Parameters.Add(StringTable.Lookup(28563), OdbcType.DateTime, 0);
        transferInCommand.Parameters.Add(StringTable.Lookup(28640), OdbcType.DateTime, 0);
        transferInCommand.Parameters.Add(StringTable.Lookup(28563), OdbcType.DateTime, 0);
        transferOutCommand.Parameters.Add(StringTable.Lookup(28640), OdbcType.DateTime, 0);
        transferOutCommand.Parameters.Add(StringTable.Lookup(28563), OdbcType.DateTime, 0);
        // Any exception from clearing is swallowed, and the method goes on with whatever rows
        // remain; the same empty-catch pattern wraps every Load below.
        try
        {
            this.MovementView.Table.Clear();
        }
        catch
        {
        }
        // Opening only when closed avoids the exception OdbcConnection raises when Open is called
        // on an already open connection.
        if (MainForm.ConnectionPrimary.State == ConnectionState.Closed)
        {
            MainForm.ConnectionPrimary.Open();
        }
        // In this mode itemsCommand runs twice. The first run fills inventoryDataSet.ItemTable
        // behind ItemSummaryView, which the final branch later fills with closing figures; the
        // second run fills the ledger.
        if (mode == StringTable.Lookup(844811))
        {
            this.ItemSummaryView.RowFilter = "";
            try
            {
                this.ItemSummaryView.Table.Clear();
            }
            catch
            {
            }
            try
            {
                this.inventoryDataSet.ItemTable.Load(itemsCommand.ExecuteReader());
            }
            catch
            {
            }
        }
        try
        {
            // Each row returned by the key query becomes that key's opening row. Later loads
            // append movement rows alongside them.
            this.reportDataSet.LedgerTable.Load(itemsCommand.ExecuteReader());
        }
        catch
        {
        }
        MainForm.ProgressBar.Value = 40;
        // Each row loaded so far is stamped with defaultDate and entryTag. EndEdit commits each
        // edit before the next row is touched.
        for (int i = 0; i < this.MovementView.Count; i++)
        {
            this.MovementView[i][StringTable.Lookup(29595)] = this.defaultDate;
            this.MovementView[i][StringTable.Lookup(26672)] = entryTag;
            this.MovementView[i].EndEdit();
        }
        // Only rows matching this filter get a rate label, which GetRateLabel computes from the
        // row's key column.
        this.MovementView.RowFilter = StringTable.Lookup(893173);
        for (int i = 0; i < this.MovementView.Count; i++)
        {
            this.MovementView[i][StringTable.Lookup(101158)] = MainForm.GetRateLabel(this.MovementView[i][StringTable.Lookup(24433)].ToString());
            this.MovementView[i].EndEdit();
        }
        this.MovementView.RowFilter = "";
        MainForm.ProgressBar.Value = 50;
        double quantityIn = 0.0;
        double quantityOut = 0.0;
        bool openingRebuilt = false;
        // The opening query is tried first at startDate; detailView receives what it returns.
        openingCommand.Parameters[StringTable.Lookup(28640)].Value = startDate;
        try
        {
            this.detailView.Table.Load(openingCommand.ExecuteReader());
        }
        catch
        {
        }
        // No opening rows at startDate means there is no stored balance to start from, so the
        // balance is rebuilt from earlier movements. Only the mode checked here asks the database
        // for an opening date; any other mode uses defaultDate.
        if (this.detailView.Count == 0)
        {
            if (mode != StringTable.Lookup(26167))
            {
                openingDate = this.defaultDate;
            }
            else
            {
                try
                {
                    // A null scalar or an unparsable value throws, and the catch uses defaultDate,
                    // so openingDate always ends up set.
                    openingDate = DateTime.Parse(startDateCommand.ExecuteScalar().ToString());
                }
                catch
                {
                    openingDate = this.defaultDate;
                }
            }
            // The opening query is rerun at openingDate, and its rows append to detailView, which
            // is empty at this point.
            openingCommand.Parameters[StringTable.Lookup(28640)].Value = openingDate;
            try
            {
                this.detailView.Table.Load(openingCommand.ExecuteReader());
            }
            catch
            {
            }
            // openingRebuilt turns on the pre-period pass further down, which totals movements
            // before startDate.
            openingRebuilt = true;
            // The key rows are re-dated to openingDate so they sort ahead of the movements loaded
            // after them.
            for (int i = 0; i < this.MovementView.Count; i++)
            {
                this.MovementView[i][StringTable.Lookup(29595)] = openingDate;
                this.MovementView[i][StringTable.Lookup(26672)] = entryTag;
                this.MovementView[i].EndEdit();
            }
            // Pre-period range: every movement query covers openingDate up to startDate.
            stockInCommand.Parameters[StringTable.Lookup(28640)].Value = openingDate;
            stockInCommand.Parameters[StringTable.Lookup(28563)].Value = startDate;
            stockOutCommand.Parameters[StringTable.Lookup(28640)].Value = openingDate;
            stockOutCommand.Parameters[StringTable.Lookup(28563)].Value = startDate;
            transferInCommand.Parameters[StringTable.Lookup(28640)].Value = openingDate;
            transferInCommand.Parameters[StringTable.Lookup(28563)].Value = startDate;
            transferOutCommand.Parameters[StringTable.Lookup(28640)].Value = openingDate;
            transferOutCommand.Parameters[StringTable.Lookup(28563)].Value = startDate;
            adjustCommand.Parameters[StringTable.Lookup(28640)].Value = openingDate;
            adjustCommand.Parameters[StringTable.Lookup(28563)].Value = startDate;
        }
        else
        {
            // Opening rows were found, so the key rows start at startDate. The
            // startDate-to-startDate parameters set here are never executed, because the
            // pre-period pass is skipped when openingRebuilt is false, and they are overwritten
            // before the period pass.
            for (int i = 0; i < this.MovementView.Count; i++)
            {
                this.MovementView[i][StringTable.Lookup(29595)] = startDate;
                this.MovementView[i][StringTable.Lookup(26672)] = entryTag;
                this.MovementView[i].EndEdit();
            }
            stockInCommand.Parameters[StringTable.Lookup(28640)].Value = startDate;
            stockInCommand.Parameters[StringTable.Lookup(28563)].Value = startDate;
            stockOutCommand.Parameters[StringTable.Lookup(28640)].Value = startDate;
            stockOutCommand.Parameters[StringTable.Lookup(28563)].Value = startDate;
            transferInCommand.Parameters[StringTable.Lookup(28640)].Value = startDate;
            transferInCommand.Parameters[StringTable.Lookup(28563)].Value = startDate;
            transferOutCommand.Parameters[StringTable.Lookup(28640)].Value = startDate;
            transferOutCommand.Parameters[StringTable.Lookup(28563)].Value = startDate;
            adjustCommand.Parameters[StringTable.Lookup(28640)].Value = startDate;
            adjustCommand.Parameters[StringTable.Lookup(28563)].Value = startDate;
        }
        // The opening quantity and value columns are copied from detailView into each key row.
        // DataView.Find searches by the view's sort key, so detailView must be sorted on the key
        // column; a key it lacks returns -1 and the row is left unchanged.
        int rowIndex = 0;
        for (int i = 0; i < this.MovementView.Count; i++)
        {
            quantityIn = 0.0;
            quantityOut = 0.0;
            try
            {
                rowIndex = this.detailView.Find(this.MovementView[i][StringTable.Lookup(24433)]);
                if (rowIndex != -1)
                {
                    this.MovementView[i][StringTable.Lookup(353272)] = this.detailView[rowIndex][StringTable.Lookup(353272)];
                    this.MovementView[i][StringTable.Lookup(552828)] = this.detailView[rowIndex][StringTable.Lookup(552828)];
                    this.MovementView[i].EndEdit();
                }
            }
            catch
            {
            }
        }
        // detailView is emptied so its opening rows do not linger into a later run; Load appends
        // rather than replaces.
        try
        {
            this.detailView.Table.Clear();
        }
        catch
        {
        }
        MainForm.ProgressBar.Value = 60;
        // The three stock-in texts differ only in their trailing fragment. checkBoxIncludeAll
        // takes precedence, and without it, AccessLevel 1 gets its own ending.
        if (this.checkBoxIncludeAll.Checked)
        {
            stockInCommand.CommandText = StringTable.Lookup(1002765) + dateCondition + StringTable.Lookup(1002615) + MainForm.SelectedCode + StringTable.Lookup(937210) + movementCondition + locationDetailCondition + movementDateCondition + StringTable.Lookup(1001881);
        }
        else if (MainForm.AccessLevel == 1)
        {
            stockInCommand.CommandText = StringTable.Lookup(1002765) + dateCondition + StringTable.Lookup(1002615) + MainForm.SelectedCode + StringTable.Lookup(937210) + movementCondition + locationDetailCondition + movementDateCondition + StringTable.Lookup(1001333);
        }
        else
        {
            stockInCommand.CommandText = StringTable.Lookup(1002765) + dateCondition + StringTable.Lookup(1002615) + MainForm.SelectedCode + StringTable.Lookup(937210) + movementCondition + locationDetailCondition + movementDateCondition + StringTable.Lookup(937263);
        }
        MainForm.ProgressBar.Value = 70;
        // Transfer commands get text only in these two modes. Every execution below is gated by
        // the same test, so a command without text is never run.
        if ((mode == StringTable.Lookup(26167)) || (mode == StringTable.Lookup(1007547)))
        {
            transferInCommand.CommandText = StringTable.Lookup(1000802) + dateCondition + StringTable.Lookup(1002615) + MainForm.SelectedCode + StringTable.Lookup(936348) + movementCondition + locationDetailCondition + transferInDateCondition + StringTable.Lookup(936401);
        }
        stockOutCommand.CommandText = StringTable.Lookup(1000445) + dateCondition + StringTable.Lookup(1002615) + MainForm.SelectedCode + StringTable.Lookup(937210) + movementCondition + locationDetailCondition + movementDateCondition + StringTable.Lookup(934617);
        if ((mode == StringTable.Lookup(26167)) || (mode == StringTable.Lookup(1007547)))
        {
            transferOutCommand.CommandText = StringTable.Lookup(998472) + dateCondition + StringTable.Lookup(1002615) + MainForm.SelectedCode + StringTable.Lookup(936348) + movementCondition + locationDetailCondition + transferOutDateCondition + StringTable.Lookup(936401);
        }
        // Adjustment SQL has four variants: three, chosen by AccessLevel 1, 4 or other, apply when
        // checkBoxIncludeAll is ticked, and one applies when it is not. The prefix changes between
        // all of them, and the trailing fragment differs only in the unchecked case.
        if (this.checkBoxIncludeAll.Checked)
        {
            if (MainForm.AccessLevel == 1)
            {
                adjustCommand.CommandText = StringTable.Lookup(998110) + dateCondition + StringTable.Lookup(1002615) + MainForm.SelectedCode + StringTable.Lookup(933550) + movementCondition + locationDetailCondition + adjustDateCondition + StringTable.Lookup(996907);
            }
            else if (MainForm.AccessLevel == 4)
            {
                adjustCommand.CommandText = StringTable.Lookup(997312) + dateCondition + StringTable.Lookup(1002615) + MainForm.SelectedCode + StringTable.Lookup(933550) + movementCondition + locationDetailCondition + adjustDateCondition + StringTable.Lookup(996907);
            }
            else
            {
                adjustCommand.CommandText = StringTable.Lookup(996063) + dateCondition + StringTable.Lookup(1002615) + MainForm.SelectedCode + StringTable.Lookup(933550) + movementCondition + locationDetailCondition + adjustDateCondition + StringTable.Lookup(996907);
            }
        }
        else
        {
            adjustCommand.CommandText = StringTable.Lookup(994875) + dateCondition + StringTable.Lookup(1002615) + MainForm.SelectedCode + StringTable.Lookup(933550) + movementCondition + locationDetailCondition + adjustDateCondition + StringTable.Lookup(933637);
        }
        // These locals are declared outside the branch because both the pre-period pass and the
        // period pass use them.
        double rateFactor;
        string description;
        string currentItem;
        double runningQuantity;
        double runningValue;
        double lineValue;
        double allocatedValue;
        double firstPart;
        double secondPart;
        double partsTotal;
        double difference;
        double firstAdjustment;
        double secondAdjustment;
        DataTable summaryTable;
        // When opening rows were found, the whole pre-period pass is skipped and only the progress
        // bar moves.
        if (!openingRebuilt)
        {
            MainForm.ProgressBar.Value = 80;
        }
        else
        {
            try
            {
                // Movements append to LedgerTable in this order: stock in, transfers in, stock
                // out, transfers out, adjustments. The order is not relied on, because
                // MovementView is sorted before the balances are computed.
                this.reportDataSet.LedgerTable.Load(stockInCommand.ExecuteReader());
            }
            catch
            {
            }
            if ((mode == StringTable.Lookup(26167)) || (mode == StringTable.Lookup(1007547)))
            {
                try
                {
                    this.reportDataSet.LedgerTable.Load(transferInCommand.ExecuteReader());
                }
                catch
                {
                }
            }
            try
            {
                this.reportDataSet.LedgerTable.Load(stockOutCommand.ExecuteReader());
            }
            catch
            {
            }
            if ((mode == StringTable.Lookup(26167)) || (mode == StringTable.Lookup(1007547)))
            {
                try
                {
                    this.reportDataSet.LedgerTable.Load(transferOutCommand.ExecuteReader());
                }
                catch
                {
                }
            }
            try
            {
                this.reportDataSet.LedgerTable.Load(adjustCommand.ExecuteReader());
            }
            catch
            {
            }
            MainForm.ProgressBar.Value = 80;
            // The connection is closed once the pre-period loads finish; the period pass reopens
            // it.
            MainForm.ConnectionPrimary.Close();
            // Unit normalisation: for filtered rows whose rate label differs from the one in
            // referenceView, the quantity is swapped with its alternate column and the reference
            // label is adopted. For example, in-quantity 5 and alternate 60 become in-quantity 60
            // and alternate 5. The in-side is tried first, and a row with no positive quantity on
            // either side keeps its label.
            this.MovementView.RowFilter = StringTable.Lookup(939844) + entryTag + StringTable.Lookup(675629);
            for (int i = 0; i < this.MovementView.Count; i++)
            {
                rowIndex = this.referenceView.Find(this.MovementView[i][StringTable.Lookup(24433)]);
                if ((rowIndex != -1) && (this.MovementView[i][StringTable.Lookup(101158)].ToString() != this.referenceView[rowIndex][StringTable.Lookup(101158)].ToString()))
                {
                    quantityIn = 0.0;
                    try
                    {
                        quantityIn = double.Parse(this.MovementView[i][StringTable.Lookup(353272)].ToString());
                    }
                    catch
                    {
                    }
                    if (quantityIn > 0.0)
                    {
                        this.MovementView[i][StringTable.Lookup(353272)] = this.MovementView[i][StringTable.Lookup(552713)];
                        this.MovementView[i][StringTable.Lookup(552713)] = quantityIn;
                        this.MovementView[i][StringTable.Lookup(101158)] = this.referenceView[rowIndex][StringTable.Lookup(101158)];
                    }
                    else
                    {
                        try
                        {
                            quantityIn = double.Parse(this.MovementView[i][StringTable.Lookup(353170)].ToString());
                        }
                        catch
                        {
                        }
                        if (quantityIn > 0.0)
                        {
                            this.MovementView[i][StringTable.Lookup(353170)] = this.MovementView[i][StringTable.Lookup(552725)];
                            this.MovementView[i][StringTable.Lookup(552725)] = quantityIn;
                            this.MovementView[i][StringTable.Lookup(101158)] = this.referenceView[rowIndex][StringTable.Lookup(101158)];
                        }
                    }
                }
            }
            // Codes in the column are replaced by their description from logEntries; when no
            // description is found, the empty result leaves the code as it is.
            this.MovementView.RowFilter = StringTable.Lookup(994496);
            description = "";
            for (int i = 0; i < this.MovementView.Count; i++)
            {
                description = MainForm.FindDescriptionByCode(this.MovementView[i][StringTable.Lookup(29185)].ToString(), this.logEntries);
                if (description != string.Empty)
                {
                    this.MovementView[i][StringTable.Lookup(29185)] = description;
                }
            }
            // Rows of this run are scaled by GetRateFactor for their key and label; a factor of 1
            // or less leaves the row unchanged. For example, factor 12 with in-quantity 3 gives
            // 36, rounded to MainForm.MaxItems decimals. Only one side is scaled, with the in-side
            // preferred.
            this.MovementView.RowFilter = StringTable.Lookup(939958) + entryTag + StringTable.Lookup(675629);
            for (int i = 0; i < this.MovementView.Count; i++)
            {
                rateFactor = MainForm.GetRateFactor(this.MovementView[i][StringTable.Lookup(24433)].ToString(), this.MovementView[i][StringTable.Lookup(101158)].ToString());
                if (rateFactor > 1.0)
                {
                    quantityIn = 0.0;
                    quantityOut = 0.0;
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
                    if (quantityIn > 0.0)
                    {
                        this.MovementView[i][StringTable.Lookup(353272)] = Math.Round(quantityIn * rateFactor, MainForm.MaxItems, MainForm.RoundingMode);
                    }
                    else if (quantityOut > 0.0)
                    {
                        this.MovementView[i][StringTable.Lookup(353170)] = Math.Round(quantityOut * rateFactor, MainForm.MaxItems, MainForm.RoundingMode);
                    }
                }
            }
            this.MovementView.RowFilter = "";
            // The balance loop below starts a new group whenever the key changes from the previous
            // row, so this sort must keep each key's rows together and in posting order.
            this.MovementView.Sort = StringTable.Lookup(939926);
            runningQuantity = 0.0;
            runningValue = 0.0;
            lineValue = 0.0;
            allocatedValue = 0.0;
            firstPart = 0.0;
            secondPart = 0.0;
            partsTotal = 0.0;
            difference = 0.0;
            firstAdjustment = 0.0;
            secondAdjustment = 0.0;
            currentItem = "";
            for (int i = 0; i < this.MovementView.Count; i++)
            {
                // Each row's position in the sorted order is written into it as a sequence number.
                this.MovementView[i][StringTable.Lookup(30406)] = i;
                quantityIn = 0.0;
                quantityOut = 0.0;
                lineValue = 0.0;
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
                    lineValue = double.Parse(this.MovementView[i][StringTable.Lookup(552828)].ToString());
                }
                catch
                {
                }
                // The unit rate is line value over quantity, using the in-quantity when positive
                // and otherwise the out-quantity. For example, value 120 over in-quantity 8 gives
                // 15. The division is on doubles, so a zero out-quantity yields Infinity rather
                // than throwing.
                if (lineValue > 0.0)
                {
                    if (quantityIn > 0.0)
                    {
                        this.MovementView[i][StringTable.Lookup(25750)] = Math.Round(lineValue / quantityIn, MainForm.DecimalPlaces, MainForm.RoundingMode);
                    }
                    else
                    {
                        this.MovementView[i][StringTable.Lookup(25750)] = Math.Round(lineValue / quantityOut, MainForm.DecimalPlaces, MainForm.RoundingMode);
                    }
                }
                // If the allocated value does not parse, the catch skips the whole split for this
                // row. An allocated value below 1, or one equal to the line value, clears the
                // allocation and both parts.
                try
                {
                    allocatedValue = double.Parse(this.MovementView[i][StringTable.Lookup(552866)].ToString());
                    if ((allocatedValue < 1.0) || (allocatedValue == lineValue))
                    {
                        this.MovementView[i][StringTable.Lookup(552866)] = 0;
                        this.MovementView[i][StringTable.Lookup(101142)] = 0;
                        this.MovementView[i][StringTable.Lookup(552881)] = 0;
                    }
                    else
                    {
                        firstPart = 0.0;
                        secondPart = 0.0;
                        try
                        {
                            firstPart = double.Parse(this.MovementView[i][StringTable.Lookup(101142)].ToString());
                        }
                        catch
                        {
                        }
                        try
                        {
                            secondPart = double.Parse(this.MovementView[i][StringTable.Lookup(552881)].ToString());
                        }
                        catch
                        {
                        }
                        // The parts are rescaled so they add up to the allocated value, with the
                        // gap shared in proportion to the parts. For example, parts 30 and 20 with
                        // allocation 45 give total 50 and difference 5; the first adjustment is
                        // 30×5/50 = 3 and the second 2, so the parts become 27 and 18. Going
                        // through decimal avoids binary residue in the sums.
                        partsTotal = Convert.ToDouble(Math.Round(Convert.ToDecimal(firstPart + secondPart), MainForm.DecimalPlaces, MainForm.RoundingMode));
                        if (allocatedValue != partsTotal)
                        {
                            difference = Convert.ToDouble(Math.Round(Convert.ToDecimal(partsTotal - allocatedValue), MainForm.DecimalPlaces, MainForm.RoundingMode));
                            firstAdjustment = 0.0;
                            secondAdjustment = 0.0;
                            if (difference > 0.0)
                            {
                                // With a zero first part, the whole difference goes to the second
                                // part. For example, parts 0 and 50 with allocation 45 leave the
                                // second part at 45.
                                if (firstPart == 0.0)
                                {
                                    this.MovementView[i][StringTable.Lookup(552881)] = Convert.ToDouble(Math.Round(Convert.ToDecimal(secondPart - difference), MainForm.MaxItems, MainForm.RoundingMode));
                                }
                                else
                                {
                                    // If the two parts cancel to a zero total while the first is
                                    // non-zero, this division gives a double infinity.
                                    // Convert.ToDecimal then throws, and the outer catch leaves
                                    // both parts unchanged.
                                    firstAdjustment = Convert.ToDouble(Math.Round(Convert.ToDecimal((firstPart * difference) / partsTotal), MainForm.MaxItems, MainForm.RoundingMode));
                                    secondAdjustment = Convert.ToDouble(Math.Round(Convert.ToDecimal(difference - firstAdjustment), MainForm.MaxItems, MainForm.RoundingMode));
                                    this.MovementView[i][StringTable.Lookup(101142)] = Convert.ToDouble(Math.Round(Convert.ToDecimal(firstPart - firstAdjustment), MainForm.MaxItems, MainForm.RoundingMode));
                                    this.MovementView[i][StringTable.Lookup(552881)] = Convert.ToDouble(Math.Round(Convert.ToDecimal(secondPart - secondAdjustment), MainForm.MaxItems, MainForm.RoundingMode));
                                }
                            }
                            else if (difference < 0.0)
                            {
                                // A negative difference means the parts fall short of the
                                // allocation. The sign is flipped and the same proportional shares
                                // are added instead of subtracted; for example, allocation 55 over
                                // parts 30 and 20 adds 3 and 2.
                                difference *= -1.0;
                                if (firstPart == 0.0)
                                {
                                    this.MovementView[i][StringTable.Lookup(552881)] = Convert.ToDouble(Math.Round(Convert.ToDecimal(secondPart + difference), MainForm.MaxItems, MainForm.RoundingMode));
                                }
                                else
                                {
                                    firstAdjustment = Convert.ToDouble(Math.Round(Convert.ToDecimal((firstPart * difference) / partsTotal), MainForm.MaxItems, MainForm.RoundingMode));
                                    secondAdjustment = Convert.ToDouble(Math.Round(Convert.ToDecimal(difference - firstAdjustment), MainForm.MaxItems, MainForm.RoundingMode));
                                    this.MovementView[i][StringTable.Lookup(101142)] = Convert.ToDouble(Math.Round(Convert.ToDecimal(firstPart + firstAdjustment), MainForm.MaxItems, MainForm.RoundingMode));
                                    this.MovementView[i][StringTable.Lookup(552881)] = Convert.ToDouble(Math.Round(Convert.ToDecimal(secondPart + secondAdjustment), MainForm.MaxItems, MainForm.RoundingMode));
                                }
                            }
                        }
                    }
                }
                catch
                {
                }
                // Same key as the previous row: the quantity moves by in minus out. Value is added
                // when the row has an in-quantity and subtracted otherwise. For example, in 10
                // worth 100 then out 4 worth 40 gives balances of 10 then 6 and 100 then 60.
                if (currentItem == this.MovementView[i][StringTable.Lookup(24433)].ToString())
                {
                    runningQuantity = Convert.ToDouble(Math.Round(Convert.ToDecimal((runningQuantity + quantityIn) - quantityOut), MainForm.MaxItems, MainForm.RoundingMode));
                    if (quantityIn > 0.0)
                    {
                        runningValue += lineValue;
                    }
                    else
                    {
                        runningValue = Convert.ToDouble(Math.Round(Convert.ToDecimal(runningValue - lineValue), MainForm.DecimalPlaces, MainForm.RoundingMode));
                    }
                }
                else
                {
                    // A new key restarts both balances from this row alone; a row with no
                    // in-quantity opens with a negative value.
                    currentItem = this.MovementView[i][StringTable.Lookup(24433)].ToString();
                    runningQuantity = Convert.ToDouble(Math.Round(Convert.ToDecimal(quantityIn - quantityOut), MainForm.MaxItems, MainForm.RoundingMode));
                    if (quantityIn > 0.0)
                    {
                        runningValue = lineValue;
                    }
                    else
                    {
                        runningValue = lineValue * -1.0;
                    }
                    // The previous row was the last of its key, so its balance value is copied
                    // into the closing-value column and its closing flag is set. A balance of
                    // exactly 0.01 or -0.01 is zeroed in both columns.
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
                        this.MovementView[i - 1][StringTable.Lookup(552790)] = this.MovementView[i - 1][StringTable.Lookup(552783)];
                        if ((quantityIn == 0.01) || (quantityIn == -0.01))
                        {
                            this.MovementView[i - 1][StringTable.Lookup(552783)] = 0;
                            this.MovementView[i - 1][StringTable.Lookup(552790)] = 0;
                        }
                        this.MovementView[i - 1][StringTable.Lookup(552861)] = true;
                    }
                }
                // The final row has no successor to close it, so it is closed here, without the
                // ±0.01 check.
                if (i == (this.MovementView.Count - 1))
                {
                    this.MovementView[i][StringTable.Lookup(552790)] = runningValue;
                    this.MovementView[i][StringTable.Lookup(552861)] = true;
                }
                // Only on the final row does a zero quantity zero its value columns. Every other
                // row records its cumulative quantity and value, plus, when its key is in
                // referenceView and the type column matches the looked-up value, quantity times
                // the reference figure.
                if ((i == (this.MovementView.Count - 1)) && (runningQuantity == 0.0))
                {
                    runningQuantity = 0.0;
                    this.MovementView[i][StringTable.Lookup(29676)] = 0;
                    this.MovementView[i][StringTable.Lookup(552783)] = 0;
                    this.MovementView[i][StringTable.Lookup(552790)] = 0;
                    runningValue = 0.0;
                }
                else
                {
                    this.MovementView[i][StringTable.Lookup(29676)] = runningQuantity;
                    this.MovementView[i][StringTable.Lookup(552783)] = runningValue;
                    rowIndex = this.referenceView.Find(this.MovementView[i][StringTable.Lookup(24433)]);
                    if ((rowIndex != -1) && (this.MovementView[i][StringTable.Lookup(101182)].ToString() == StringTable.Lookup(817730)))
                    {
                        try
                        {
                            this.MovementView[i][StringTable.Lookup(99025)] = runningQuantity * double.Parse(this.referenceView[rowIndex][StringTable.Lookup(354315)].ToString());
                        }
                        catch
                        {
                        }
                    }
                }
            }
            this.MovementView.RowFilter = StringTable.Lookup(994508);
            // Rows matching the filter are removed through the currency manager. The loop runs
            // backwards because each removal shrinks the view and shifts the indexes after it.
            for (int i = this.MovementView.Count - 1; i >= 0; i--)
            {
                this.BindingContext[this.MovementView].RemoveAt(i);
            }
            this.MovementView.RowFilter = "";
            // Copy takes a snapshot before the clear below, so the summary rows read afterwards
            // cannot be changed by clearing MovementView's table.
            summaryTable = this.reportDataSet.TableMap[StringTable.Lookup(553208)].Copy();
            try
            {
                this.MovementView.Table.Clear();
            }
            catch
            {
            }
            // One carried-forward row per summary row replaces the cleared ledger. AddNew places
            // the new row at the currency manager's Position, which is used to fill it. It takes
            // startDate as its date and the day before startDate in the second date column, so a
            // start on the 1st gives the last day of the previous month.
            for (int i = 0; i < summaryTable.DefaultView.Count; i++)
            {
                this.BindingContext[this.MovementView].AddNew();
                rowIndex = this.BindingContext[this.MovementView].Position;
                this.MovementView[rowIndex][StringTable.Lookup(26672)] = entryTag;
                this.MovementView[rowIndex][StringTable.Lookup(29595)] = startDate;
                this.MovementView[rowIndex][StringTable.Lookup(30411)] = startDate.AddDays(-1.0);
                this.MovementView[rowIndex][StringTable.Lookup(353272)] = summaryTable.DefaultView[i][StringTable.Lookup(29676)];
                this.MovementView[rowIndex][StringTable.Lookup(552828)] = summaryTable.DefaultView[i][StringTable.Lookup(552783)];
                this.MovementView[rowIndex][StringTable.Lookup(24433)] = summaryTable.DefaultView[i][StringTable.Lookup(24433)];
                this.MovementView[rowIndex][StringTable.Lookup(28831)] = summaryTable.DefaultView[i][StringTable.Lookup(28831)];
                // The category is copied from the summary only when checkBox1 is unchecked;
                // otherwise it is left empty.
                if (!this.checkBox1.Checked)
                {
                    this.MovementView[rowIndex][StringTable.Lookup(26167)] = summaryTable.DefaultView[i][StringTable.Lookup(26167)];
                }
                else
                {
                    this.MovementView[rowIndex][StringTable.Lookup(26167)] = "";
                }
                this.MovementView[rowIndex].EndEdit();
            }
        }
        MainForm.ProgressBar.Value = 70;
        // The period pass runs every movement query from startDate to endDate, whichever branch
        // ran above.
        stockInCommand.Parameters[StringTable.Lookup(28640)].Value = startDate;
        stockInCommand.Parameters[StringTable.Lookup(28563)].Value = endDate;
        stockOutCommand.Parameters[StringTable.Lookup(28640)].Value = startDate;
        stockOutCommand.Parameters[StringTable.Lookup(28563)].Value = endDate;
        transferInCommand.Parameters[StringTable.Lookup(28640)].Value = startDate;
        transferInCommand.Parameters[StringTable.Lookup(28563)].Value = endDate;
        transferOutCommand.Parameters[StringTable.Lookup(28640)].Value = startDate;
        transferOutCommand.Parameters[StringTable.Lookup(28563)].Value = endDate;
        adjustCommand.Parameters[StringTable.Lookup(28640)].Value = startDate;
        adjustCommand.Parameters[StringTable.Lookup(28563)].Value = endDate;
        // The connection may still be open if the pre-period pass was skipped, so it is reopened
        // only when closed.
        if (MainForm.ConnectionPrimary.State == ConnectionState.Closed)
        {
            MainForm.ConnectionPrimary.Open();
        }
        try
        {
            // Period movements append to the same LedgerTable as the opening or carried-forward
            // rows, so one sorted walk below covers both.
            this.reportDataSet.LedgerTable.Load(stockInCommand.ExecuteReader());
        }
        catch
        {
        }
        if ((mode == StringTable.Lookup(26167)) || (mode == StringTable.Lookup(1007547)))
        {
            try
            {
                this.reportDataSet.LedgerTable.Load(transferInCommand.ExecuteReader());
            }
            catch
            {
            }
        }
        try
        {
            this.reportDataSet.LedgerTable.Load(stockOutCommand.ExecuteReader());
        }
        catch
        {
        }
        if ((mode == StringTable.Lookup(26167)) || (mode == StringTable.Lookup(1007547)))
        {
            try
            {
                this.reportDataSet.LedgerTable.Load(transferOutCommand.ExecuteReader());
            }
            catch
            {
            }
        }
        try
        {
            this.reportDataSet.LedgerTable.Load(adjustCommand.ExecuteReader());
        }
        catch
        {
        }
        MainForm.ConnectionPrimary.Close();
        // The same unit swap as in the pre-period pass is applied to the rows loaded for the
        // period.
        this.MovementView.RowFilter = StringTable.Lookup(939844) + entryTag + StringTable.Lookup(675629);
        for (int i = 0; i < this.MovementView.Count; i++)
        {
            rowIndex = this.referenceView.Find(this.MovementView[i][StringTable.Lookup(24433)]);
            if ((rowIndex != -1) && (this.MovementView[i][StringTable.Lookup(101158)].ToString() != this.referenceView[rowIndex][StringTable.Lookup(101158)].ToString()))
            {
                quantityIn = 0.0;
                try
                {
                    quantityIn = double.Parse(this.MovementView[i][StringTable.Lookup(353272)].ToString());
                }
                catch
                {
                }
                if (quantityIn > 0.0)
                {
                    this.MovementView[i][StringTable.Lookup(353272)] = this.MovementView[i][StringTable.Lookup(552713)];
                    this.MovementView[i][StringTable.Lookup(552713)] = quantityIn;
                    this.MovementView[i][StringTable.Lookup(101158)] = this.referenceView[rowIndex][StringTable.Lookup(101158)];
                }
                else
                {
                    try
                    {
                        quantityIn = double.Parse(this.MovementView[i][StringTable.Lookup(353170)].ToString());
                    }
                    catch
                    {
                    }
                    if (quantityIn > 0.0)
                    {
                        this.MovementView[i][StringTable.Lookup(353170)] = this.MovementView[i][StringTable.Lookup(552725)];
                        this.MovementView[i][StringTable.Lookup(552725)] = quantityIn;
                        this.MovementView[i][StringTable.Lookup(101158)] = this.referenceView[rowIndex][StringTable.Lookup(101158)];
                    }
                }
            }
        }
        // The same logEntries description replacement as before is applied to the period rows.
        this.MovementView.RowFilter = StringTable.Lookup(994496);
        description = "";
        for (int i = 0; i < this.MovementView.Count; i++)
        {
            description = MainForm.FindDescriptionByCode(this.MovementView[i][StringTable.Lookup(29185)].ToString(), this.logEntries);
            if (description != string.Empty)
            {
                this.MovementView[i][StringTable.Lookup(29185)] = description;
            }
        }
        // The same rate-factor scaling as before is applied to the period rows.
        this.MovementView.RowFilter = StringTable.Lookup(939958) + entryTag + StringTable.Lookup(675629);
        for (int i = 0; i < this.MovementView.Count; i++)
        {
            rateFactor = MainForm.GetRateFactor(this.MovementView[i][StringTable.Lookup(24433)].ToString(), this.MovementView[i][StringTable.Lookup(101158)].ToString());
            if (rateFactor > 1.0)
            {
                quantityIn = 0.0;
                quantityOut = 0.0;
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
                if (quantityIn > 0.0)
                {
                    this.MovementView[i][StringTable.Lookup(353272)] = Math.Round(quantityIn * rateFactor, MainForm.MaxItems, MainForm.RoundingMode);
                }
                else if (quantityOut > 0.0)
                {
                    this.MovementView[i][StringTable.Lookup(353170)] = Math.Round(quantityOut * rateFactor, MainForm.MaxItems, MainForm.RoundingMode);
                }
            }
        }
        this.MovementView.RowFilter = "";
        // As before, the sort must keep each key's rows together for the group-change test in the
        // loop.
        this.MovementView.Sort = StringTable.Lookup(939926);
        runningQuantity = 0.0;
        runningValue = 0.0;
        lineValue = 0.0;
        allocatedValue = 0.0;
        firstPart = 0.0;
        secondPart = 0.0;
        partsTotal = 0.0;
        difference = 0.0;
        firstAdjustment = 0.0;
        secondAdjustment = 0.0;
        currentItem = "";
        for (int i = 0; i < this.MovementView.Count; i++)
        {
            // Only this pass replaces the category code with its description from categoryOptions;
            // when none is found, the code is kept.
            description = MainForm.FindDescriptionByCode(this.MovementView[i][StringTable.Lookup(26167)].ToString(), this.categoryOptions);
            if (description != string.Empty)
            {
                this.MovementView[i][StringTable.Lookup(26167)] = description;
            }
            this.MovementView[i][StringTable.Lookup(30406)] = i;
            quantityIn = 0.0;
            quantityOut = 0.0;
            lineValue = 0.0;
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
                lineValue = double.Parse(this.MovementView[i][StringTable.Lookup(552828)].ToString());
            }
            catch
            {
            }
            // The unit rate is calculated as in the pre-period pass; a line value of 0 or less
            // leaves the rate column untouched.
            if (lineValue > 0.0)
            {
                if (quantityIn > 0.0)
                {
                    this.MovementView[i][StringTable.Lookup(25750)] = Math.Round(lineValue / quantityIn, MainForm.DecimalPlaces, MainForm.RoundingMode);
                }
                else
                {
                    this.MovementView[i][StringTable.Lookup(25750)] = Math.Round(lineValue / quantityOut, MainForm.DecimalPlaces, MainForm.RoundingMode);
                }
            }
            // The allocated value is split over the two parts exactly as in the pre-period pass,
            // and an unparsable allocation again skips the row.
            try
            {
                allocatedValue = double.Parse(this.MovementView[i][StringTable.Lookup(552866)].ToString());
                if ((allocatedValue < 1.0) || (allocatedValue == lineValue))
                {
                    this.MovementView[i][StringTable.Lookup(552866)] = 0;
                    this.MovementView[i][StringTable.Lookup(101142)] = 0;
                    this.MovementView[i][StringTable.Lookup(552881)] = 0;
                }
                else
                {
                    firstPart = 0.0;
                    secondPart = 0.0;
                    try
                    {
                        firstPart = double.Parse(this.MovementView[i][StringTable.Lookup(101142)].ToString());
                    }
                    catch
                    {
                    }
                    try
                    {
                        secondPart = double.Parse(this.MovementView[i][StringTable.Lookup(552881)].ToString());
                    }
                    catch
                    {
                    }
                    partsTotal = Convert.ToDouble(Math.Round(Convert.ToDecimal(firstPart + secondPart), MainForm.DecimalPlaces, MainForm.RoundingMode));
                    if (allocatedValue != partsTotal)
                    {
                        difference = Convert.ToDouble(Math.Round(Convert.ToDecimal(partsTotal - allocatedValue), MainForm.DecimalPlaces, MainForm.RoundingMode));
                        firstAdjustment = 0.0;
                        secondAdjustment = 0.0;
                        if (difference > 0.0)
                        {
                            if (firstPart == 0.0)
                            {
                                this.MovementView[i][StringTable.Lookup(552881)] = Convert.ToDouble(Math.Round(Convert.ToDecimal(secondPart - difference), MainForm.MaxItems, MainForm.RoundingMode));
                            }
                            else
                            {
                                firstAdjustment = Convert.ToDouble(Math.Round(Convert.ToDecimal((firstPart * difference) / partsTotal), MainForm.MaxItems, MainForm.RoundingMode));
                                secondAdjustment = Convert.ToDouble(Math.Round(Convert.ToDecimal(difference - firstAdjustment), MainForm.MaxItems, MainForm.RoundingMode));
                                this.MovementView[i][StringTable.Lookup(101142)] = Convert.ToDouble(Math.Round(Convert.ToDecimal(firstPart - firstAdjustment), MainForm.MaxItems, MainForm.RoundingMode));
                                this.MovementView[i][StringTable.Lookup(552881)] = Convert.ToDouble(Math.Round(Convert.ToDecimal(secondPart - secondAdjustment), MainForm.MaxItems, MainForm.RoundingMode));
                            }
                        }
                        else if (difference < 0.0)
                        {
                            difference *= -1.0;
                            if (firstPart == 0.0)
                            {
                                this.MovementView[i][StringTable.Lookup(552881)] = Convert.ToDouble(Math.Round(Convert.ToDecimal(secondPart + difference), MainForm.MaxItems, MainForm.RoundingMode));
                            }
                            else
                            {
                                firstAdjustment = Convert.ToDouble(Math.Round(Convert.ToDecimal((firstPart * difference) / partsTotal), MainForm.MaxItems, MainForm.RoundingMode));
                                secondAdjustment = Convert.ToDouble(Math.Round(Convert.ToDecimal(difference - firstAdjustment), MainForm.MaxItems, MainForm.RoundingMode));
                                this.MovementView[i][StringTable.Lookup(101142)] = Convert.ToDouble(Math.Round(Convert.ToDecimal(firstPart + firstAdjustment), MainForm.MaxItems, MainForm.RoundingMode));
                                this.MovementView[i][StringTable.Lookup(552881)] = Convert.ToDouble(Math.Round(Convert.ToDecimal(secondPart + secondAdjustment), MainForm.MaxItems, MainForm.RoundingMode));
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            // The running balances work as before; each key's first row here is its
            // carried-forward or opening row, so balances continue from it.
            if (currentItem == this.MovementView[i][StringTable.Lookup(24433)].ToString())
            {
                runningQuantity = Convert.ToDouble(Math.Round(Convert.ToDecimal((runningQuantity + quantityIn) - quantityOut), MainForm.MaxItems, MainForm.RoundingMode));
                if (quantityIn > 0.0)
                {
                    runningValue += lineValue;
                }
                else
                {
                    runningValue = Convert.ToDouble(Math.Round(Convert.ToDecimal(runningValue - lineValue), MainForm.DecimalPlaces, MainForm.RoundingMode));
                }
            }
            else
            {
                currentItem = this.MovementView[i][StringTable.Lookup(24433)].ToString();
                runningQuantity = Convert.ToDouble(Math.Round(Convert.ToDecimal(quantityIn - quantityOut), MainForm.MaxItems, MainForm.RoundingMode));
                if (quantityIn > 0.0)
                {
                    runningValue = lineValue;
                }
                else
                {
                    runningValue = lineValue * -1.0;
                }
                // Closing the previous key's last row follows the same rules, including zeroing a
                // value of exactly ±0.01.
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
                    this.MovementView[i - 1][StringTable.Lookup(552790)] = this.MovementView[i - 1][StringTable.Lookup(552783)];
                    if ((quantityIn == 0.01) || (quantityIn == -0.01))
                    {
                        this.MovementView[i - 1][StringTable.Lookup(552783)] = 0;
                        this.MovementView[i - 1][StringTable.Lookup(552790)] = 0;
                    }
                    this.MovementView[i - 1][StringTable.Lookup(552861)] = true;
                }
            }
            if (i == (this.MovementView.Count - 1))
            {
                this.MovementView[i][StringTable.Lookup(552790)] = runningValue;
                this.MovementView[i][StringTable.Lookup(552861)] = true;
            }
            // A zero final quantity clears the final row's value columns; any other row stores its
            // running figures and, where it applies, the reference-based product.
            if ((i == (this.MovementView.Count - 1)) && (runningQuantity == 0.0))
            {
                runningQuantity = 0.0;
                this.MovementView[i][StringTable.Lookup(29676)] = 0;
                this.MovementView[i][StringTable.Lookup(552783)] = 0;
                this.MovementView[i][StringTable.Lookup(552790)] = 0;
                runningValue = 0.0;
            }
            else
            {
                this.MovementView[i][StringTable.Lookup(29676)] = runningQuantity;
                this.MovementView[i][StringTable.Lookup(552783)] = runningValue;
                rowIndex = this.referenceView.Find(this.MovementView[i][StringTable.Lookup(24433)]);
                if ((rowIndex != -1) && (this.MovementView[i][StringTable.Lookup(101182)].ToString() == StringTable.Lookup(817730)))
                {
                    try
                    {
                        this.MovementView[i][StringTable.Lookup(99025)] = runningQuantity * double.Parse(this.referenceView[rowIndex][StringTable.Lookup(354315)].ToString());
                    }
                    catch
                    {
                    }
                }
            }
        }
        MainForm.ProgressBar.Value = 80;
        // With checkBox2 ticked, filtered rows whose running quantity is zero or unparsable have
        // both value columns zeroed; the catch treats a bad quantity as 0.
        if (this.checkBox2.Checked)
        {
            this.MovementView.RowFilter = StringTable.Lookup(994527);
            for (int i = 0; i < this.MovementView.Count; i++)
            {
                try
                {
                    quantityIn = double.Parse(this.MovementView[i][StringTable.Lookup(29676)].ToString());
                }
                catch
                {
                    quantityIn = 0.0;
                }
                if (quantityIn == 0.0)
                {
                    this.MovementView[i][StringTable.Lookup(552783)] = 0;
                    this.MovementView[i][StringTable.Lookup(552790)] = 0;
                    this.MovementView[i].EndEdit();
                }
            }
            this.MovementView.RowFilter = "";
        }
        // For each key in the summary copy left by the radio-button filter, every MovementView row
        // with that key is removed. The key is rewritten with Replace before it goes into the
        // filter expression. A failing filter or removal shows a message and moves on to the next
        // key.
        if ((mode == StringTable.Lookup(553208)) && (this.archivedRadio.Checked || this.activeRadio.Checked))
        {
            summaryTable = this.reportDataSet.TableMap[StringTable.Lookup(553208)].Copy();
            if (this.archivedRadio.Checked)
            {
                summaryTable.DefaultView.RowFilter = StringTable.Lookup(994607);
            }
            else if (this.activeRadio.Checked)
            {
                summaryTable.DefaultView.RowFilter = StringTable.Lookup(933018);
            }
            for (int i = 0; i < summaryTable.DefaultView.Count; i++)
            {
                itemCondition = StringTable.Lookup(886136) + summaryTable.DefaultView[i][StringTable.Lookup(24433)].ToString().Replace(StringTable.Lookup(675629), StringTable.Lookup(845110)) + StringTable.Lookup(675629);
                try
                {
                    this.MovementView.RowFilter = itemCondition;
                    // Backwards removal keeps indexes valid while the filtered view shrinks.
                    for (int j = this.MovementView.Count - 1; j >= 0; j--)
                    {
                        this.BindingContext[this.MovementView].RemoveAt(j);
                    }
                }
                catch (Exception exception)
                {
                    MessageBox.Show(exception.Message, MainForm.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
            }
            this.MovementView.RowFilter = "";
        }
        else if ((mode != StringTable.Lookup(1007520)) && (mode == StringTable.Lookup(844811)))
        {
            // For each ItemSummaryView row, the first MovementView row for that key supplies the
            // running quantity and value. Despite their names, quantityIn and quantityOut hold
            // that quantity and value here.
            for (int i = 0; i < this.ItemSummaryView.Count; i++)
            {
                quantityIn = 0.0;
                quantityOut = 0.0;
                this.MovementView.RowFilter = StringTable.Lookup(994574) + this.ItemSummaryView[i][StringTable.Lookup(24433)].ToString().Replace(StringTable.Lookup(675629), StringTable.Lookup(845110)) + StringTable.Lookup(675629);
                if (this.MovementView.Count > 0)
                {
                    try
                    {
                        // The direct cast unboxes only a stored double. Any other stored type, or
                        // DBNull, throws, and the figure stays 0.
                        quantityIn = (double) this.MovementView[0][StringTable.Lookup(29676)];
                    }
                    catch
                    {
                    }
                    try
                    {
                        quantityOut = (double) this.MovementView[0][StringTable.Lookup(552783)];
                    }
                    catch
                    {
                    }
                }
                this.ItemSummaryView[i][StringTable.Lookup(29797)] = quantityIn;
                this.ItemSummaryView[i][StringTable.Lookup(355127)] = quantityOut;
                this.ItemSummaryView[i][StringTable.Lookup(100266)] = 0;
                // The unit figure is value over quantity, rounded to MainForm.MaxItems places; for
                // example, quantity 6 and value 60 give 10. A zero quantity stores 0 instead of
                // dividing. MovementView keeps the last key's filter after this loop.
                if (quantityIn != 0.0)
                {
                    this.ItemSummaryView[i][StringTable.Lookup(100161)] = Math.Round(quantityOut / quantityIn, MainForm.MaxItems);
                }
                else
                {
                    this.ItemSummaryView[i][StringTable.Lookup(100161)] = 0;
                }
            }
        }
        // The progress bar is set to 100 whichever branches ran.
        MainForm.ProgressBar.Value = 100;
    }
}
