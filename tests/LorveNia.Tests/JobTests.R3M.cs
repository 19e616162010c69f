using System;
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
        /// Purchase order (bbiPurchaseOrder): its Load stops at a hidden string, but the toolbar reaches the screen through
        /// its BackColorChanged handler: Add (ise) adds an order row, Restore (isf) drops it, and a later activation of the
        /// window does not run the last command again, so Add still acts after it.
        /// </summary>
        [Fact]
        public void PurchaseOrderToolbarAddsAndRestores()
        {
            int before = -1, added = -1, restored = -1, addedAgain = -1;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "bbiPurchaseOrder")).PerformClick();
                    Application.DoEvents();
                    errors.Clear();
                    Form screen = main.MdiChildren.Single();
                    DataView orders = (DataView)Field(screen, "afal");
                    before = orders.Count;
                    ((BarItem)Field(main, "ise")).PerformClick();
                    Application.DoEvents();
                    added = orders.Count;
                    ((BarItem)Field(main, "isf")).PerformClick();
                    Application.DoEvents();
                    restored = orders.Count;
                    typeof(Form).GetMethod("OnActivated", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(screen, new object[] { EventArgs.Empty });
                    ((BarItem)Field(main, "ise")).PerformClick();
                    Application.DoEvents();
                    addedAgain = orders.Count;
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.Equal(before + 1, added);
            Assert.Equal(before, restored);
            Assert.Equal(before + 1, addedAgain);
        }
    }
}
