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

        /// <summary>
        /// Sales return CS (bbiSalesDemoReturnCS, FrmSalesRTCS): with a customer chosen in the customer list (ajzu), a click on the
        /// tab control with the fifth page (index 4) selected moves the page's customer list (akda, the same customers by
        /// name) to that customer; it had read a sale id from the customer list, which has no such column, and thrown.
        /// </summary>
        [Fact]
        public void SalesReturnCSFifthTabFollowsTheChosenCustomer()
        {
            Exception thrown = null;
            string followed = null;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                bool consignment = FrmMain.pbIsConsignmentNT;
                FrmMain.pbIsConsignmentNT = false;
                try
                {
                    ((BarItem)Field(main, "bbiSalesDemoReturnCS")).PerformClick();
                    Application.DoEvents();
                    errors.Clear();
                    Form screen = main.MdiChildren.Single();
                    DataView customers = (DataView)Field(screen, "ajzu");
                    DataRowView customer = customers.AddNew();
                    customer["BuyerCode"] = "T-C1";
                    customer["BuyerName"] = "T Customer";
                    customer.EndEdit();
                    screen.BindingContext[customers].Position = customers.Find("T-C1");
                    TabControl tabs = (TabControl)Field(screen, "ajzg");
                    tabs.SelectedIndex = 4;
                    try
                    {
                        Raise(tabs, "OnClick", EventArgs.Empty);
                    }
                    catch (TargetInvocationException e)
                    {
                        thrown = e.InnerException;
                    }
                    DataView byName = (DataView)Field(screen, "akda");
                    followed = ((DataRowView)screen.BindingContext[byName].Current)["BuyerCode"].ToString();
                }
                finally
                {
                    FrmMain.pbIsConsignmentNT = consignment;
                    CloseAll(main);
                }
            });
            Assert.Null(thrown);
            Assert.Equal("T-C1", followed);
        }
    }
}
