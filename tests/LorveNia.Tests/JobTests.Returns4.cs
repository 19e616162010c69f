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
    }
}
