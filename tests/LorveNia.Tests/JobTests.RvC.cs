using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraTab;
using Xunit;

namespace LorveNia.Tests
{
    public partial class JobTests
    {
        /// <summary>
        /// Sales debit/credit note (iva): New (ise) turns the lines' tab control back to its first page, the note's lines,
        /// and clears the totals under the lines (the tax shows 0), as FrmPurchaseDCNote's New does. (The Load first stops
        /// at a hidden string, before its colour steps; the toolbar's handler acts on every second change of the window's
        /// colour, so the test changes it once first.)
        /// </summary>
        [Fact]
        public void SalesNoteNewShowsTheFirstLinesPageAndClearsTheTotals()
        {
            int page = -1;
            string tax = null;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "iva")).PerformClick();
                    Application.DoEvents();
                    errors.Clear();
                    Form screen = main.MdiChildren.Single();
                    XtraTabControl tabs = (XtraTabControl)Field(screen, "xtraTabControl2");
                    tabs.SelectedTabPageIndex = 1;
                    ((Label)Field(screen, "lblTotalValue3")).Text = "T-9";
                    screen.BackColor = Color.White;
                    ((BarItem)Field(main, "ise")).PerformClick();
                    Application.DoEvents();
                    page = tabs.SelectedTabPageIndex;
                    tax = ((Label)Field(screen, "lblTotalValue3")).Text;
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.Equal(0, page);
            Assert.Equal(0.ToString(FrmMain.pszNumberF), tax);
        }
    }
}
