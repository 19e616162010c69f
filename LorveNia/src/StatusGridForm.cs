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
    private void OnStatusGridCustomDrawCell(object e, RowCellCustomDrawEventArgs m)
    {
        GridView x = e as GridView;
        String y = "";
        try
        {
            // Any failure reading the current row leaves y empty, so no colour is applied.
            y = dnjh[this.BindingContext[dnjh].Position][StringTable.Lookup(101182)].ToString().Trim();
        }
        catch
        {
        }

        // Only the focused row's status cell is coloured; the value tested comes from the bound
        // current position, not from the row being drawn.
        if (m.RowHandle == x.FocusedRowHandle && m.Column.Name == dnna.Name)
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
        // Keeps the second grid scrolled in step with the master grid.
        dnnk.TopRowIndex = dnmx.TopRowIndex;
    }
    void LoadCheckRecords()
    {
        dnji = (DataRowView)this.BindingContext[dnli].Current;

        try
        {
            dnpv.Table.Clear();
        }
        catch
        {
        }

        DateTime e = DateTime.Today.Date;

        try
        {
            e = (DateTime)dnji[StringTable.Lookup(26174)];
        }
        catch
        {
        }

        if (MainForm.ConnectionPrimary.State == ConnectionState.Closed)
        {
            MainForm.ConnectionPrimary.Open();
        }

        dnjb.Parameters[StringTable.Lookup(31788)].Value = dnji[StringTable.Lookup(31788)];
        dnjb.Parameters[StringTable.Lookup(29356)].Value = e;
        // The upper bound is the next midnight, so the query covers the whole selected day from e
        // up to e plus one day; if the day value could not be read, today is used.
        dnjb.Parameters[StringTable.Lookup(29396)].Value = e.AddDays(1);

        try
        {
            dnpv.Table.Load(dnjb.ExecuteReader());
        }
        catch
        {
        }

        // The second command runs only when the first query returned no rows, with the same
        // employee and the same one-day window.
        if (dnpv.Count == 0)
        {
            dnjc.Parameters[StringTable.Lookup(31788)].Value = dnji[StringTable.Lookup(31788)];
            dnjc.Parameters[StringTable.Lookup(29356)].Value = e;
            dnjc.Parameters[StringTable.Lookup(29396)].Value = e.AddDays(1);

            try
            {
                dnpv.Table.Load(dnjc.ExecuteReader());
            }
            catch
            {
            }
        }

        // The connection is closed here even if it was already open before this method ran.
        MainForm.ConnectionPrimary.Close();

        // Find returns -1 when no matching row exists; the department columns are then left unset
        // for every record.
        int m = dnmd.Find(dnji[StringTable.Lookup(29260)]);

        for (int y = 0; y < dnpv.Count; y++)
        {
            dnpv[y][StringTable.Lookup(29459)] = comboBox2.Text;
            dnpv[y][StringTable.Lookup(29439)] = comboBox11.Text;
            dnpv[y][StringTable.Lookup(29249)] = dnji[StringTable.Lookup(29249)];
            dnpv[y][StringTable.Lookup(29509)] = dnjv;

            if (m != -1)
            {
                dnpv[y][StringTable.Lookup(29522)] = dnmd[m][StringTable.Lookup(100029)];
                dnpv[y][StringTable.Lookup(29532)] = dnmd[m][StringTable.Lookup(99975)];
                // Three fields are joined with the same separator string into one column.
                dnpv[y][StringTable.Lookup(29606)] = dnmd[m][StringTable.Lookup(99985)] + StringTable.Lookup(675823) + dnmd[m][StringTable.Lookup(100048)] + StringTable.Lookup(675823) + dnmd[m][StringTable.Lookup(100057)];
                dnpv[y][StringTable.Lookup(29622)] = dnmd[m][StringTable.Lookup(99991)];
                dnpv[y][StringTable.Lookup(29616)] = dnmd[m][StringTable.Lookup(29616)];
            }

            dnpv[y][StringTable.Lookup(29419)] = MainForm.LookupSecondaryString(dnpv[y][StringTable.Lookup(29369)].ToString());

            dnpv[y][StringTable.Lookup(29575)] = dnjj.NumberInWords(dnjv.ToString());

            dnpv[y][StringTable.Lookup(29514)] = dnlu.Value.Date;

            // EndEdit commits each row's changes before moving on to the next one.
            dnpv[y].EndEdit();
        }
    }
    private void OnDatePickerChanged(object e, EventArgs m)
    {
        // Keys are sent only when the picker has focus, so changing the value from code sends
        // nothing.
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
