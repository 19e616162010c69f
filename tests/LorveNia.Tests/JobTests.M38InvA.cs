using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Xunit;

namespace LorveNia.Tests
{
    /// <summary>The mends of issue 38 for the inventory screens of family InvA, run through FrmMain's ribbon.</summary>
    public partial class JobTests
    {
        /// <summary>
        /// Inventory budget (iuc) while misc_type holds no function code (type 'function3'): the tree has no node, and the
        /// screen opens with it empty (its Load expanded the first node, which is not there, and stopped).
        /// </summary>
        [Fact]
        public void InventoryBudgetOpensWithNoFunctionCodes()
        {
            string[] opened = null;
            int codes = -1, nodes = -1;
            RunSta(() =>
            {
                Connect();
                codes = Query("SELECT code FROM misc_type WHERE type = 'function3'").Rows.Count;
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "iuc")).PerformClick();
                    Application.DoEvents();
                    opened = main.MdiChildren.Select(f => f.GetType().Name).ToArray();
                    nodes = ((TreeView)Field(main.MdiChildren.Single(), "tvPelmeDex")).Nodes.Count;
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.Contains("FrmInventoryBud", opened);
            if (codes == 0)
                Assert.Equal(0, nodes);
        }
    }
}
