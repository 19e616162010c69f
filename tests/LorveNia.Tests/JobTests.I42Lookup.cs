using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Xunit;

namespace LorveNia.Tests
{
    /// <summary>Lookup lists picked when they show no row (issue 42's same fault in other screens).</summary>
    public partial class JobTests
    {
        /// <summary>
        /// Opens the screen of a ribbon item, clicks the box that opens its lookup list, double-clicks the list and tells
        /// whether the list was open before and after.
        /// </summary>
        static bool[] PickFromEmptyLookup(string item, string box, string list, Func<Form, Control> grid)
        {
            bool opened = false, open = true;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, item)).PerformClick();
                    Application.DoEvents();
                    errors.Clear();
                    Form screen = main.MdiChildren.Single();
                    Raise((Control)Field(screen, box), "OnClick", EventArgs.Empty);
                    Application.DoEvents();
                    ToolStripDropDown lookup = (ToolStripDropDown)Field(screen, list);
                    opened = lookup.Visible;
                    Raise(grid(screen), "OnDoubleClick", EventArgs.Empty);
                    Application.DoEvents();
                    open = lookup.Visible;
                }
                finally
                {
                    CloseAll(main);
                }
            });
            return new[] { opened, open };
        }

        /// <summary>
        /// Stock adjustment (iud): a double click in the reference list that the reference box opens, while the list shows
        /// no reference, closes the list (FrmInventoryAdj.Adds' SelectFromPopup), where ToString of the empty cell threw.
        /// </summary>
        [Fact]
        public void StockAdjustmentReferenceListWithNoRowCloses()
        {
            bool[] seen = PickFromEmptyLookup("iud", "buttonEdit", "poPopup",
                screen => (Control)Field(Field(screen, "pdgProdCat"), "GrdPopupDataGrid"));
            Assert.Equal(new[] { true, false }, seen);
        }

        /// <summary>
        /// Inventory kit (bbiInventoryKit): a double click in the item list that the kit box opens, while the list shows no
        /// item, closes the list (FrmInventoryKit.6's ReclassItemEsc), where ToString of the empty cell threw.
        /// </summary>
        [Fact]
        public void InventoryKitItemListWithNoRowCloses()
        {
            bool[] seen = PickFromEmptyLookup("bbiInventoryKit", "dot", "popupProdCat",
                screen => (Control)Field(Field(screen, "popupDataGridProdCat"), "GrdPopupDataGrid"));
            Assert.Equal(new[] { true, false }, seen);
        }
    }
}
