using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Xunit;

namespace LorveNia.Tests
{
    /// <summary>The sales order and sales return screens' jobs, run from the ribbon as JobTests does.</summary>
    public partial class JobTests
    {
        /// <summary>
        /// Sales order (bbiSalesOrder): moving in the code and serial list (grid4) to the line after one whose quantity is
        /// zero drops that zero line and keeps the line moved to; it had dropped the line moved to.
        /// </summary>
        [Fact]
        public void SalesOrderSerialListDropsTheZeroLineLeft()
        {
            string[] left = null;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "bbiSalesOrder")).PerformClick();
                    Application.DoEvents();
                    errors.Clear();
                    Form screen = main.MdiChildren.Single();
                    DataView serials = (DataView)Field(screen, "dataView12");
                    serials.RowFilter = "";
                    DataRowView zero = serials.AddNew();
                    zero["Item"] = "T-ZERO";
                    zero["Qty"] = 0.0;
                    zero.EndEdit();
                    DataRowView five = serials.AddNew();
                    five["Item"] = "T-FIVE";
                    five["Qty"] = 5.0;
                    five.EndEdit();
                    DataGrid grid = (DataGrid)Field(screen, "dataGridNetPlus1");
                    int first = serials.Cast<DataRowView>().ToList().FindIndex(r => r["Item"].ToString() == "T-ZERO");
                    screen.BindingContext[serials].Position = first + 1;
                    typeof(DataGrid).GetMethod("OnCurrentCellChanged", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { EventArgs.Empty });
                    Application.DoEvents();
                    left = serials.Cast<DataRowView>().Select(r => r["Item"].ToString()).Where(i => i.StartsWith("T-")).ToArray();
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.Equal(new[] { "T-FIVE" }, left);
        }
    }
}
