using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Xunit;

namespace LorveNia.Tests
{
    /// <summary>The sales order (iuw, FrmSalesOrder): its exchange-rate box and its composite scans.</summary>
    public partial class JobTests
    {
        /// <summary>
        /// Sales order (iuw): the exchange-rate box (yug, textBox6) of a new order (toolbar Add, ise), entered, cleared and left keeps
        /// its text; its Enter, Leave and Validated handlers threw on the empty text (double.Parse and decimal.Parse).
        /// </summary>
        [Fact]
        public void SalesOrderRateBoxLeftEmptyKeepsItsText()
        {
            Exception thrown = null;
            string text = null;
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
                    TextBox box = (TextBox)Field(screen, "textBox6");
                    box.Text = "";
                    try
                    {
                        Raise(box, "OnEnter", EventArgs.Empty);
                        Raise(box, "OnLeave", EventArgs.Empty);
                        Raise(box, "OnValidated", EventArgs.Empty);
                    }
                    catch (TargetInvocationException e)
                    {
                        thrown = e.InnerException;
                    }
                    text = box.Text;
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.Null(thrown);
            Assert.Equal("", text);
        }

        /// <summary>
        /// Sales order (iuw): a composite scan whose last six characters are a ddMMyy date puts that date on the line as its
        /// delivery date; every such scan had been refused as not found.
        /// </summary>
        [Fact]
        public void SalesOrderScanWithADateSetsTheDeliveryDate()
        {
            bool nextLine = FrmMain.pbIsPOSNextLine;
            // The line stays the last one: no new line is added after the scan.
            FrmMain.pbIsPOSNextLine = false;
            try
            {
                var result = EnterItemCode("iuw", "repositoryItemCustomGridLookUpEdit1", "dataView1", "T-0123456789012345678901234150326", "DeliverDate");
                Assert.Null(result.Item1);
                Assert.Equal(new DateTime(2026, 3, 15), result.Item3[0]);
            }
            finally
            {
                FrmMain.pbIsPOSNextLine = nextLine;
            }
        }
    }
}
