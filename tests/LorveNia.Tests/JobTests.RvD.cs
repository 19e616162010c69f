using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Xunit;

namespace LorveNia.Tests
{
    public partial class JobTests
    {
        /// <summary>
        /// Purchase debit/credit note (itk): the toolbar's Restore zeroes the totals shown in the designer's total strip (the
        /// value labels under Subtotal, Discount, Tax and Total). (The Load first stops at a hidden string; the window stays.)
        /// </summary>
        [Fact]
        public void PurchaseNoteRestoreZeroesTheTotalStrip()
        {
            string[] names = { "lblSubtotalValue", "lblDiscountValue", "lblTaxValue", "lblTotalValue" };
            string[] shown = null;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "itk")).PerformClick();
                    Application.DoEvents();
                    errors.Clear();
                    Form screen = main.MdiChildren.Single();
                    foreach (string n in names) ((Label)Field(screen, n)).Text = "T-12.50";
                    ((BarItem)Field(main, "isf")).PerformClick();
                    Application.DoEvents();
                    shown = names.Select(n => ((Label)Field(screen, n)).Text).ToArray();
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.Equal(new[] { "0", "0", "0", "0" }, shown);
        }
    }
}
