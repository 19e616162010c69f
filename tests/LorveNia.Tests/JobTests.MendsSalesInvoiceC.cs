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
        /// <summary>Raises a control's protected On&lt;name&gt; as Windows Forms does when the user acts on it.</summary>
        static void SalesInvoiceCRaise(Control control, string name, EventArgs e)
        {
            typeof(Control).GetMethod("On" + name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
        }

        /// <summary>
        /// Sales invoice (jbm): on a new invoice (ise), a rate box (agc) that the user clears and leaves keeps the rate
        /// the invoice had (.9's txtExchangeRate_Validated), where double.Parse of the empty text threw in the handler.
        /// </summary>
        [Fact]
        public void SalesInvoiceRateBoxLeftEmptyKeepsTheRate()
        {
            object rate = null;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "jbm")).PerformClick();
                    Application.DoEvents();
                    // The Load stops at a hidden string; the window stays and its toolbar acts.
                    errors.Clear();
                    Form screen = main.MdiChildren.Single();
                    ((BarItem)Field(main, "ise")).PerformClick();
                    Application.DoEvents();
                    TextBox agc = (TextBox)Field(screen, "agc");
                    agc.Text = "";
                    SalesInvoiceCRaise(agc, "KeyPress", new KeyPressEventArgs('\b'));
                    SalesInvoiceCRaise(agc, "Validated", EventArgs.Empty);
                    rate = Field(screen, "abq");
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.Equal(1d, rate);
        }

        /// <summary>
        /// Sales invoice (jbm): on a new invoice (ise), an amount box (aev) that the user clears and leaves stays empty
        /// (.9's editBox_LostFocus), where decimal.Parse of the empty text threw in the handler.
        /// </summary>
        [Fact]
        public void SalesInvoiceAmountBoxLeftEmptyStaysEmpty()
        {
            string shown = null;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "jbm")).PerformClick();
                    Application.DoEvents();
                    errors.Clear();
                    Form screen = main.MdiChildren.Single();
                    ((BarItem)Field(main, "ise")).PerformClick();
                    Application.DoEvents();
                    TextBox aev = (TextBox)Field(screen, "aev");
                    aev.Text = "";
                    SalesInvoiceCRaise(aev, "Validated", EventArgs.Empty);
                    shown = aev.Text;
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
