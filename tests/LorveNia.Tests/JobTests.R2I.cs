using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Xunit;

namespace LorveNia.Tests
{
    /// <summary>The cancellation screens' steps that act on their designer's controls.</summary>
    public partial class JobTests
    {
        /// <summary>
        /// Sales invoice cancellation (ivj): choosing the header page (a click on the tab control) shows the header's
        /// amount boxes as amounts, as the purchase twin's FormatNumbers does. (The Load first stops at a hidden
        /// string; the window stays and its controls still act.)
        /// </summary>
        [Fact]
        public void SalesCancellationHeaderPageShowsItsAmountBoxesAsAmounts()
        {
            string[] shown = null;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "ivj")).PerformClick();
                    Application.DoEvents();
                    errors.Clear();
                    Form screen = main.MdiChildren.Single();
                    ((TextBox)Field(screen, "tbHeader4")).Text = "1234.5";
                    ((TextBox)Field(screen, "tbHeader7")).Text = "T-x";
                    TabControl tabs = (TabControl)Field(screen, "tcDetail");
                    tabs.SelectedIndex = 1;
                    typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tabs, new object[] { EventArgs.Empty });
                    Application.DoEvents();
                    shown = new[] { "tbHeader4", "tbHeader7" }.Select(n => ((TextBox)Field(screen, n)).Text).ToArray();
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.Equal(new[] { 1234.5.ToString("###,##0.00"), 0.0.ToString("###,##0.00") }, shown);
        }
            /// <summary>
        /// Purchase cancellation (itp): the toolbar's Restore (isf) clears the number box, the title box and the
        /// totals row, as the sales twin's Restore does. (The Load first stops at a hidden string; the window stays and
        /// its toolbar still acts.)
        /// </summary>
        [Fact]
        public void PurchaseCancellationRestoreClearsTheNumberAndTotals()
        {
            string[] shown = null;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "itp")).PerformClick();
                    Application.DoEvents();
                    errors.Clear();
                    Form screen = main.MdiChildren.Single();
                    ((TextBox)Field(screen, "textBox1")).Text = "T-1";
                    ((TextBox)Field(screen, "textBox20")).Text = "T-title";
                    ((Label)Field(screen, "label25")).Text = "T-9";
                    ((BarItem)Field(main, "isf")).PerformClick();
                    Application.DoEvents();
                    shown = new[] { ((TextBox)Field(screen, "textBox1")).Text, ((TextBox)Field(screen, "textBox20")).Text, ((Label)Field(screen, "label25")).Text };
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.Equal(new[] { "", "", 0.0.ToString("#,##0.00") }, shown);
        }
    }
}
