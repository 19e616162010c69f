using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace LorveNia.Tests
{
    /// <summary>The setup screens' jobs (code tables, currency rates), run from the main window's ribbon and toolbar.</summary>
    // [Collection("WinForms")] stands on the class in JobTests.cs (a second one on a piece is a duplicate).
    public partial class JobTests
    {
        /// <summary>
        /// Currency (jbs): New (ise) on a date without rates gives one row for each currency; the rates typed in the grid
        /// and saved with the toolbar (isg) are written to currency_rate; New on the same date reads them back, a changed
        /// rate saved again updates its row, and the rate list (btnList) shows the currency's rates of the period.
        /// </summary>
        [Fact]
        public void CurrencyRatesAreSavedEditedAndListed()
        {
            DateTime day = new DateTime(2031, 6, 1);
            DataTable saved = new DataTable(), edited = new DataTable();
            string[] newRows = null, listed = null;
            RunSta(() =>
            {
                Connect();
                SetupSql("INSERT INTO currency (curr_code, curr_symbol, curr_name) SELECT 'T-C1', 'T', 'Test coin' WHERE NOT EXISTS (SELECT 1 FROM currency WHERE curr_code = 'T-C1')");
                FrmMain main = null;
                try
                {
                    main = ShowMain();
                    ((BarItem)Field(main, "jbs")).PerformClick();
                    Application.DoEvents();
                    Form screen = main.MdiChildren.Single();
                    ((DateTimePicker)Field(screen, "dtpDate")).Value = day;
                    ((BarItem)Field(main, "ise")).PerformClick();
                    DataView rates = (DataView)Field(screen, "dvCurrency");
                    GridView grid = (GridView)Field(screen, "gvCurrencyData");
                    newRows = rates.Cast<DataRowView>().Select(r => r["Code"] + " " + r["Description"]).ToArray();
                    int row = Array.IndexOf(newRows, "T-C1 Test coin");
                    grid.FocusedRowHandle = row;
                    grid.SetRowCellValue(row, "curr_rate", 2.5m);
                    grid.SetRowCellValue(row, "inv_curr_rate", 0.4m);
                    ((BarItem)Field(main, "isg")).PerformClick();
                    saved.Load(SetupReader("SELECT curr_rate, inv_curr_rate FROM currency_rate WHERE code = 'T-C1' AND effec_date = '2031-06-01'"));

                    ((BarItem)Field(main, "ise")).PerformClick();
                    row = rates.Cast<DataRowView>().ToList().FindIndex(r => r["Code"].ToString() == "T-C1");
                    grid.FocusedRowHandle = row;
                    grid.SetRowCellValue(row, "curr_rate", 3m);
                    grid.SetRowCellValue(row, "inv_curr_rate", 0.3333m);
                    ((BarItem)Field(main, "isg")).PerformClick();
                    edited.Load(SetupReader("SELECT curr_rate, inv_curr_rate FROM currency_rate WHERE code = 'T-C1' AND effec_date = '2031-06-01'"));

                    ((TabControl)Field(screen, "tbcMaintenance")).SelectedIndex = 1;
                    ComboBox currency = (ComboBox)Field(screen, "cboCurrency");
                    currency.SelectedValue = "T-C1";
                    ((DateTimePicker)Field(screen, "dtpFrom")).Value = day.AddDays(-1);
                    ((DateTimePicker)Field(screen, "dtpTo")).Value = day.AddDays(1);
                    ((Button)Field(screen, "btnList")).PerformClick();
                    listed = ((DataView)Field(screen, "dvCurrencyList")).Cast<DataRowView>()
                        .Select(r => ((DateTime)r["effec_date"]).ToString("yyyy-MM-dd") + " " + Convert.ToDecimal(r["curr_rate"])).ToArray();
                }
                finally
                {
                    if (main != null)
                        CloseAll(main);
                    SetupSql("DELETE FROM currency_rate WHERE effec_date = '2031-06-01'");
                    SetupSql("DELETE FROM currency WHERE curr_code = 'T-C1'");
                }
            });
            Assert.Contains("T-C1 Test coin", newRows);
            Assert.Single(saved.Rows);
            Assert.Equal(2.5m, Convert.ToDecimal(saved.Rows[0]["curr_rate"]));
            Assert.Equal(0.4m, Convert.ToDecimal(saved.Rows[0]["inv_curr_rate"]));
            Assert.Single(edited.Rows);
            Assert.Equal(3m, Convert.ToDecimal(edited.Rows[0]["curr_rate"]));
            Assert.Equal(new[] { "2031-06-01 3" }, listed);
        }

        static int SetupSql(string sql)
        {
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();
            using (var cmd = new System.Data.Odbc.OdbcCommand(sql, FrmMain.ConnectionStd))
                return cmd.ExecuteNonQuery();
        }

        static IDataReader SetupReader(string sql)
        {
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();
            return new System.Data.Odbc.OdbcCommand(sql, FrmMain.ConnectionStd).ExecuteReader();
        }
    }
}
