using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Xunit;

namespace LorveNia.Tests
{
    /// <summary>The purchase return's mends of issue 40.</summary>
    public partial class JobTests
    {
        /// <summary>
        /// Purchase return (bbiPurchaseRT): the box whose Enter and Leave run txtDisPerc1_Enter/_Leave (aarb) takes the
        /// focus and gives it up with text that is no number, as the date it shows, without its handlers failing.
        /// </summary>
        [Fact]
        public void PurchaseReturnDiscountBoxTakesTextThatIsNoNumber()
        {
            bool entered = false;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "bbiPurchaseRT")).PerformClick();
                    Application.DoEvents();
                    errors.Clear();
                    Form screen = main.MdiChildren.Single();
                    ((TabControl)Field(screen, "aaqa")).SelectedTab = (TabPage)Field(screen, "aaqc");
                    Application.DoEvents();
                    TextBox box = (TextBox)Field(screen, "aarb");
                    box.Text = "";
                    box.Focus();
                    Application.DoEvents();
                    entered = box.Focused;
                    ((Control)Field(screen, "aaqf")).Focus();
                    Application.DoEvents();
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.True(entered);
        }
    }
}
