using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Xunit;

namespace LorveNia.Tests
{
    public partial class JobTests
    {
        /// <summary>
        /// Purchase return (bbiPurchaseRT): on a new return (ise), the amount box (aaqz) that the user clears and leaves
        /// stays empty (.6's AmountTextBox_Leave on its Validated), where decimal.Parse of the empty text threw in the handler.
        /// </summary>
        [Fact]
        public void PurchaseReturnAmountBoxLeftEmptyStaysEmpty()
        {
            string shown = null;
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
                    ((BarItem)Field(main, "ise")).PerformClick();
                    Application.DoEvents();
                    TextBox box = (TextBox)Field(screen, "aaqz");
                    box.Text = "";
                    typeof(Control).GetMethod("OnValidated", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { EventArgs.Empty });
                    shown = box.Text;
                    ((BarItem)Field(main, "isf")).PerformClick();
                    Application.DoEvents();
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.Equal("", shown);
        }
    }
}
