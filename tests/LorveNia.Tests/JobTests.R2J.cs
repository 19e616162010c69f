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
        /// Sales credit note outstanding (iux): its Load stops at a hidden report type, but a click on the Other page
        /// totals the invoice (.2's CalculateDetail) into the totals row under the lines and formats the page's amount
        /// boxes (.2's CheckAmount): with no lines every amount shows as zero, in place of the designer's sample text.
        /// </summary>
        [Fact]
        public void SalesCreditNoteOutstandingOtherPageTotalsAndFormatsTheAmounts()
        {
            string[] totals = null, amounts = null;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "iux")).PerformClick();
                    Application.DoEvents();
                    errors.Clear();
                    Form screen = main.MdiChildren.Single(f => f.GetType().Name == "FrmSalesInvoiceOS");
                    TabControl pages = (TabControl)Field(screen, "TabControl1");
                    pages.SelectedIndex = 1;
                    typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(pages, new object[] { EventArgs.Empty });
                    Application.DoEvents();
                    totals = new[] { "Deposit", "FinalTotal", "TotalGrid", "TotalReturnGrid" }.Select(n => ((Label)Field(screen, n)).Text).ToArray();
                    amounts = new[] { "txtGross", "txtOldInvNo1", "TxtTax4Amt", "TxtTax3Amt", "BankChargeCharges1", "PaymentTypeAdd" }.Select(n => ((TextBox)Field(screen, n)).Text).ToArray();
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.Equal(new[] { ".00", ".00", ".00", ".00" }, totals);
            Assert.Equal(Enumerable.Repeat(".00", 6), amounts);
        }
    }
}
