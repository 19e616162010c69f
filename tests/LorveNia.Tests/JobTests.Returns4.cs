using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Xunit;

namespace LorveNia.Tests
{
    public partial class JobTests
    {
        /// <summary>
        /// Sales return CS (ivh): its Load stops at the given SQL, but once shown its Shown step (DetailTabPageShow, FrmPurchaseRT's
        /// TabControl_GotFocus line for line) shows the main tab and puts the focus in the number list (the designer's ajzk).
        /// </summary>
        [Fact]
        public void SalesReturnCSShownFocusesTheNumberList()
        {
            bool tabVisible = false, numberFocused = false;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "ivh")).PerformClick();
                    Application.DoEvents();
                    errors.Clear();
                    Form screen = main.MdiChildren.Single();
                    tabVisible = ((TabControl)Field(screen, "ajzg")).Visible;
                    numberFocused = ((ComboBox)Field(screen, "ajzk")).Focused;
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.True(tabVisible);
            Assert.True(numberFocused);
        }
            /// <summary>
        /// Purchase return (bbiPurchaseRT): on a new return (toolbar Add, ise) a change of the document date (aasg) sets the due
        /// date (aath) from it and the vendor's credit days, the designer's abdj (.7's DocDateChanged) on the date's ValueChanged.
        /// </summary>
        [Fact]
        public void PurchaseReturnDocumentDateSetsTheDueDate()
        {
            System.DateTime due = System.DateTime.MinValue, day = new System.DateTime(2026, 3, 1);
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
                    ((DateTimePicker)Field(screen, "aasg")).Value = day;
                    Application.DoEvents();
                    due = ((DateTimePicker)Field(screen, "aath")).Value;
                    ((BarItem)Field(main, "isf")).PerformClick();
                    Application.DoEvents();
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.Equal(day, due.Date);
        }
    }
}
