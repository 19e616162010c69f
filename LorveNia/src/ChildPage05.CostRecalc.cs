/*
 * Rolls an item summary back to a chosen date by subtracting the movements recorded after that
 * date. RecalculateCosts loads the summary rows and appends three movement query results into one
 * table, all over the shared MainForm.ConnectionPrimary, which it opens if closed and closes once
 * loading ends. It then nets each item's movements and writes the adjusted totals and a per-unit
 * figure back into the summary row. MainForm.ProgressBar advances from 30 to 80 as the stages
 * finish.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using System.Data;
using System.Data.Odbc;
using System.Drawing.Printing;

using System.Data.OleDb;

using DevExpress.XtraPrinting;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPivotGrid;
using DevExpress.Data.PivotGrid;
using DevExpress.XtraCharts;

using DevExpress.XtraPrintingLinks;

using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Design;

public partial class ChildPage05 : BaseForm
{
    /// <summary>
    /// Doubles each single quote so the text can sit inside a quoted SQL literal. A null value is
    /// returned unchanged.
    /// </summary>
    private static string EscapeSqlText(string value)
    {
        return value == null ? null : value.Replace("'", "''");
    }

    private void RecalculateCosts()
    {
        // Formatting to a short date string and parsing it again drops the time of day, so later
        // comparisons work on whole days.
        DateTime selectedDate = DateTime.Parse(this.dateTimePicker2.Value.ToShortDateString());
        DateTime endDate = DateTime.Today;

        // A result of 1 means the selected date is after today. For example, if it is two days
        // ahead, endDate becomes three days ahead so the range still runs forward.
        if (DateTime.Compare(selectedDate, endDate) == 1)
        {
            endDate = selectedDate.AddDays(1);
        }

        ItemSummaryView.RowFilter = "";

        OdbcCommand summaryCommand = new OdbcCommand();
        OdbcCommand movementCommand = new OdbcCommand();
        summaryCommand.Connection = MainForm.ConnectionPrimary;
        movementCommand.Connection = MainForm.ConnectionPrimary;

        string selectedCode = EscapeSqlText(MainForm.SelectedCode);

        summaryCommand.CommandText = StringTable.Lookup(1006980) + selectedCode + StringTable.Lookup(1006148);
        // The same command and both parameters are reused by all three movement queries, so each
        // query gets the same date range.
        OdbcParameter fromParameter = movementCommand.Parameters.Add(StringTable.Lookup(28640), OdbcType.DateTime, 0);
        OdbcParameter toParameter = movementCommand.Parameters.Add(StringTable.Lookup(28563), OdbcType.DateTime, 0);
        // Both bounds are moved forward one day. If the selection is five days ago, the range runs
        // from four days ago to tomorrow.
        fromParameter.Value = selectedDate.AddDays(1);
        toParameter.Value = endDate.AddDays(1);

        MainForm.ProgressBar.Value = 30;

        try { ItemSummaryView.Table.Clear(); }
        catch { }
        // The summary load expects an open connection. Its errors are swallowed, so a failure
        // leaves the summary empty and the loop below does nothing.
        if (MainForm.ConnectionPrimary.State == ConnectionState.Closed) { MainForm.ConnectionPrimary.Open(); }
        try
        {
            OdbcDataReader summaryReader = summaryCommand.ExecuteReader();
            inventoryDataSet.fawb.Load(summaryReader);
        }
        catch { }

        MainForm.ProgressBar.Value = 40;


        double element = 0;
        double outQuantity = 0;
        double lineAmount = 0;
        double inCost = 0;
        double outCost = 0;

        try { MovementView.Table.Clear(); }
        catch { }

        // All three movement results go into the same table. A failure in any one closes the
        // connection, shows the message and returns, leaving the progress bar where it stopped.
        movementCommand.CommandText = StringTable.Lookup(1006167) + selectedCode + StringTable.Lookup(1006471);
        try
        {
            OdbcDataReader firstReader = movementCommand.ExecuteReader();
            reportDataSet.fitl.Load(firstReader);
        }
        catch (Exception ex) { MainForm.ConnectionPrimary.Close(); MessageBox.Show(ex.Message); return; }

        MainForm.ProgressBar.Value = 60;

        movementCommand.CommandText = StringTable.Lookup(1005922) + selectedCode + StringTable.Lookup(1005145);
        try
        {
            OdbcDataReader secondReader = movementCommand.ExecuteReader();
            reportDataSet.fitl.Load(secondReader);
        }
        catch (Exception ex) { MainForm.ConnectionPrimary.Close(); MessageBox.Show(ex.Message); return; }

        MainForm.ProgressBar.Value = 70;

        movementCommand.CommandText = StringTable.Lookup(1005433) + selectedCode + StringTable.Lookup(1004671);
        try
        {
            OdbcDataReader thirdReader = movementCommand.ExecuteReader();
            reportDataSet.fitl.Load(thirdReader);
        }
        catch (Exception ex) { MainForm.ConnectionPrimary.Close(); MessageBox.Show(ex.Message); return; }

        MainForm.ConnectionPrimary.Close();

        double movedQuantity = 0;
        double movedCost = 0;
        double movedAmount = 0;

        for (int i = 0; i < ItemSummaryView.Count; i++)
        {
            movedQuantity = 0;
            movedCost = 0;
            movedAmount = 0;

            // The filter limits MovementView to rows matching the current summary row's value,
            // after the replacement applied to that value.
            MovementView.RowFilter = StringTable.Lookup(886136) + ItemSummaryView[i][StringTable.Lookup(24433)].ToString().Replace(StringTable.Lookup(675629), StringTable.Lookup(845110)) + StringTable.Lookup(675629);

            for (int j = 0; j < MovementView.Count; j++)
            {
                element = 0;
                outQuantity = 0;
                lineAmount = 0;
                inCost = 0;
                outCost = 0;
                // Each field that cannot be cast to double, for example a missing value, stays 0
                // instead of aborting the row.
                try { element = (double)MovementView[j][StringTable.Lookup(353272)]; }
                catch { }
                try { inCost = (double)MovementView[j][StringTable.Lookup(552713)]; }
                catch { }
                try { outQuantity = (double)MovementView[j][StringTable.Lookup(353170)]; }
                catch { }
                try { outCost = (double)MovementView[j][StringTable.Lookup(552725)]; }
                catch { }
                try { lineAmount = (double)MovementView[j][StringTable.Lookup(552828)]; }
                catch { }
                // A positive element counts as an inbound row and is added. Any other row is
                // subtracted using its out fields. For example, an inbound row (5, cost 50, amount
                // 60) and an outbound row (2, cost 20, amount 24) net to quantity 3, cost 30,
                // amount 36.
                if (element > 0)
                {
                    movedQuantity += element;
                    movedCost += inCost;
                    movedAmount += lineAmount;
                }
                else
                {
                    movedQuantity -= outQuantity;
                    movedCost -= outCost;
                    movedAmount -= lineAmount;
                }
            }

            element = 0;
            outQuantity = 0;
            lineAmount = 0;
            try { element = (double)ItemSummaryView[i][StringTable.Lookup(29797)]; }
            catch { }
            try { outQuantity = (double)ItemSummaryView[i][StringTable.Lookup(355127)]; }
            catch { }
            try { lineAmount = (double)ItemSummaryView[i][StringTable.Lookup(100266)]; }
            catch { }

            element = element - movedQuantity;
            lineAmount = lineAmount - movedAmount;
            outQuantity = outQuantity - movedCost;

            // Because the non-short-circuit | is used, both tests are always evaluated. If either
            // result is zero or negative, all four columns are zeroed rather than keeping a
            // negative or undefined ratio.
            if (element <= 0 | outQuantity <= 0)
            {
                ItemSummaryView[i][StringTable.Lookup(100161)] = 0;
                ItemSummaryView[i][StringTable.Lookup(29797)] = 0;
                ItemSummaryView[i][StringTable.Lookup(100266)] = 0;
                ItemSummaryView[i][StringTable.Lookup(355127)] = 0;
            }
            else
            {
                ItemSummaryView[i][StringTable.Lookup(29797)] = element;
                ItemSummaryView[i][StringTable.Lookup(355127)] = outQuantity;
                ItemSummaryView[i][StringTable.Lookup(100266)] = lineAmount;
                // For example, an element of 10 and a value of 100 give 10. Math.Round throws if
                // MainForm.MaxItems is outside 0 to 15.
                ItemSummaryView[i][StringTable.Lookup(100161)] = Math.Round(outQuantity / element, MainForm.MaxItems);
            }

            // Commits the pending edits on this row before moving on to the next.
            ItemSummaryView[i].EndEdit();
        }

        MainForm.ProgressBar.Value = 80;
    }
}
