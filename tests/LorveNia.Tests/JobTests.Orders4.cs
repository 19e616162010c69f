using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Xunit;

namespace LorveNia.Tests
{
    public partial class JobTests
    {
        /// <summary>
        /// Sales return (iuz): its Load stops at a hidden string, but the toolbar reaches the screen through its
        /// BackColorChanged handler (glk): Add (ise) adds a return header to the header list (dataView3, the
        /// designer's Sales list, as FrmSalesRTCS's ajzt) and Restore (isf) drops it, with no error box.
        /// </summary>
        [Fact]
        public void SalesReturnToolbarAddsAndRestores()
        {
            int before = -1, added = -1, restored = -1;
            string[] boxes = null;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "iuz")).PerformClick();
                    Application.DoEvents();
                    errors.Clear();
                    dialogs.Clear();
                    DataView returns = (DataView)Field(main.MdiChildren.Single(), "dataView3");
                    before = returns.Count;
                    ((BarItem)Field(main, "ise")).PerformClick();
                    Application.DoEvents();
                    added = returns.Count;
                    ((BarItem)Field(main, "isf")).PerformClick();
                    Application.DoEvents();
                    restored = returns.Count;
                    boxes = dialogs.ToArray();
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.Empty(boxes);
            Assert.Equal(before + 1, added);
            Assert.Equal(before, restored);
        }
    }
}
