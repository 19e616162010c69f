/*
 * Partial form code that colours the focused status cell, keeps a checks grid scrolled in step
 * with the status grid, and fills check records for the current employee. Records are loaded for a
 * one-day window through the primary connection, with a second command tried when the first yields
 * none. Each loaded row is then completed from form controls, the employee row, a department
 * lookup and the check amount. A small holder class carries the owner and a flag so a status
 * reload can run through a parameterless method.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.Odbc;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraPivotGrid;

public partial class StatusGridForm : BaseForm
{
    /// <summary>
    /// The status value comes from the statusView row at the binding position, not from the row
    /// being drawn. Only the status column cell of the focused row is recoloured.
    /// </summary>
    private void OnStatusGridCustomDrawCell(object e, RowCellCustomDrawEventArgs m)
    {
        GridView x = e as GridView;
        String y = "";
        try
        {
            // Any read failure is swallowed and y stays empty, which matches no case below, so the
            // cell keeps its default appearance.
            y = statusView[this.BindingContext[statusView].Position][StringTable.Lookup(101182)].ToString().Trim();
        }
        catch
        {
        }

        if (m.RowHandle == x.FocusedRowHandle && m.Column.Name == statusColumn.Name)
        {
            if (y == StringTable.Lookup(707131))
            {
                m.Appearance.BackColor = Color.LightBlue;
            }
            else if (y == StringTable.Lookup(817739))
            {
                m.Appearance.BackColor = Color.LightGray;
            }
            else if (y == StringTable.Lookup(817744) || y == StringTable.Lookup(721462))
            {
                m.Appearance.BackColor = Color.LightGreen;
            }
            else if (y == StringTable.Lookup(864477))
            {
                m.Appearance.BackColor = Color.LightCyan;
            }
        }
    }
    private void OnMasterTopRowChanged(object e, EventArgs m)
    {
        // Copies the first visible row index so both grids scroll together row for row.
        checksGridView.TopRowIndex = statusGridView.TopRowIndex;
    }
    void LoadCheckRecords()
    {
        // Every later parameter and field copy reads from this employee row.
        currentEmployee = (DataRowView)this.BindingContext[employeesView].Current;

        try
        {
            checkRecordsView.Table.Clear();
        }
        catch
        {
        }

        // Defaults to today; if the employee field cannot be cast to DateTime, the catch keeps
        // today.
        DateTime e = DateTime.Today.Date;

        try
        {
            e = (DateTime)currentEmployee[StringTable.Lookup(26174)];
        }
        catch
        {
        }

        // Opened only when closed; it is closed after both queries have run.
        if (MainForm.ConnectionPrimary.State == ConnectionState.Closed)
        {
            MainForm.ConnectionPrimary.Open();
        }

        checkRecordsCommand.Parameters[StringTable.Lookup(31788)].Value = currentEmployee[StringTable.Lookup(31788)];
        checkRecordsCommand.Parameters[StringTable.Lookup(29356)].Value = e;
        // The window runs from e to e plus 24 hours, for example from 5 March 00:00 to 6 March
        // 00:00.
        checkRecordsCommand.Parameters[StringTable.Lookup(29396)].Value = e.AddDays(1);

        try
        {
            checkRecordsView.Table.Load(checkRecordsCommand.ExecuteReader());
        }
        catch
        {
        }

        // The fallback query runs only when the first load returned no rows or threw.
        if (checkRecordsView.Count == 0)
        {
            fallbackRecordsCommand.Parameters[StringTable.Lookup(31788)].Value = currentEmployee[StringTable.Lookup(31788)];
            fallbackRecordsCommand.Parameters[StringTable.Lookup(29356)].Value = e;
            fallbackRecordsCommand.Parameters[StringTable.Lookup(29396)].Value = e.AddDays(1);

            try
            {
                checkRecordsView.Table.Load(fallbackRecordsCommand.ExecuteReader());
            }
            catch
            {
            }
        }

        MainForm.ConnectionPrimary.Close();

        // Find returns -1 when no department row matches, and then the department fields are left
        // unset.
        int m = departmentsView.Find(currentEmployee[StringTable.Lookup(29260)]);

        for (int y = 0; y < checkRecordsView.Count; y++)
        {
            checkRecordsView[y][StringTable.Lookup(29459)] = comboBox2.Text;
            checkRecordsView[y][StringTable.Lookup(29439)] = comboBox11.Text;
            checkRecordsView[y][StringTable.Lookup(29249)] = currentEmployee[StringTable.Lookup(29249)];
            checkRecordsView[y][StringTable.Lookup(29509)] = checkAmount;

            if (m != -1)
            {
                checkRecordsView[y][StringTable.Lookup(29522)] = departmentsView[m][StringTable.Lookup(100029)];
                checkRecordsView[y][StringTable.Lookup(29532)] = departmentsView[m][StringTable.Lookup(99975)];
                // Three department fields are joined using the same separator string between each.
                checkRecordsView[y][StringTable.Lookup(29606)] = departmentsView[m][StringTable.Lookup(99985)] + StringTable.Lookup(675823) + departmentsView[m][StringTable.Lookup(100048)] + StringTable.Lookup(675823) + departmentsView[m][StringTable.Lookup(100057)];
                checkRecordsView[y][StringTable.Lookup(29622)] = departmentsView[m][StringTable.Lookup(99991)];
                checkRecordsView[y][StringTable.Lookup(29616)] = departmentsView[m][StringTable.Lookup(29616)];
            }

            checkRecordsView[y][StringTable.Lookup(29419)] = MainForm.LookupSecondaryString(checkRecordsView[y][StringTable.Lookup(29369)].ToString());

            // The words form of the amount is the same for every row, since it depends only on
            // checkAmount.
            checkRecordsView[y][StringTable.Lookup(29575)] = amountFormatter.NumberInWords(checkAmount.ToString());

            checkRecordsView[y][StringTable.Lookup(29514)] = checkDatePicker.Value.Date;

            // EndEdit commits the row's edits before moving to the next one.
            checkRecordsView[y].EndEdit();
        }
    }
    private void OnDatePickerChanged(object e, EventArgs m)
    {
        // Keys are sent only while the picker has focus, so value changes made in code do not
        // trigger them.
        if (((DateTimePicker)e).Focused)
        {
            SendKeys.Send(StringTable.Lookup(686613));
        }
    }

    private sealed class RefreshState
    {
        public StatusGridForm Owner;

        public bool ForceReload;

        internal void RunRefresh()
        {
            Owner.ReloadStatus(ForceReload);
        }
    }
}
