using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Xunit;

namespace LorveNia.Tests
{
    /// <summary>The sales order screen's mends of issue 42.</summary>
    public partial class JobTests
    {
        /// <summary>
        /// Sales order (iuw): on a new order (toolbar Add, ise), the invoice city box of the Information page (yuq,
        /// tbInvCity) writes the order's InvCity and leaves its InvCountry; it was bound to InvCountry and overwrote it.
        /// </summary>
        [Fact]
        public void SalesOrderCityBoxWritesTheCityNotTheCountry()
        {
            object city = null, country = null;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "iuw")).PerformClick();
                    Application.DoEvents();
                    errors.Clear();
                    Form screen = main.MdiChildren.Single();
                    ((BarItem)Field(main, "ise")).PerformClick();
                    Application.DoEvents();
                    ((TabControl)Field(screen, "tabControl1")).SelectedTab = (TabPage)Field(screen, "tabPage2");
                    Application.DoEvents();
                    TextBox box = (TextBox)Field(screen, "textBox14");
                    box.Text = "T-City";
                    Raise(box, "OnValidating", new CancelEventArgs());
                    DataView orders = (DataView)Field(screen, "dataView3");
                    screen.BindingContext[orders].EndCurrentEdit();
                    DataRowView order = (DataRowView)screen.BindingContext[orders].Current;
                    city = order["InvCity"];
                    country = order["InvCountry"];
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.Equal("T-City", city);
            Assert.Equal(DBNull.Value, country);
        }

        /// <summary>
        /// Sales order (iuw): a double click on the number search list (the number box's click opens it) when the list
        /// shows no order leaves the current order; the list's empty focused cell threw out of the handler.
        /// </summary>
        [Fact]
        public void SalesOrderSearchListWithNoRowKeepsTheScreen()
        {
            Exception thrown = null;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "iuw")).PerformClick();
                    Application.DoEvents();
                    errors.Clear();
                    Form screen = main.MdiChildren.Single();
                    Raise((Control)Field(screen, "buttonEdit1"), "OnClick", EventArgs.Empty);
                    Application.DoEvents();
                    try
                    {
                        Raise((Control)Field(Field(screen, "orderPopupGrid"), "gridControl1"), "OnDoubleClick", EventArgs.Empty);
                    }
                    catch (TargetInvocationException e)
                    {
                        thrown = e.InnerException;
                    }
                    Application.DoEvents();
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.Null(thrown);
        }
    }
}
