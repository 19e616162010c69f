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
        /// Sales invoice (jbm): New (ise) empties the shown invoice's name list and zeroes its totals, the boxes
        /// .9's ClearSalesAmount empties (agi, aie, aib, aid, aic), as FrmSalesInvoice's New (bvn) and ClearSalesAmount's
        /// twin (bwv) empty the same list and totals; the item tabs return to their first page.
        /// </summary>
        [Fact]
        public void SalesInvoiceNewClearsTheShownTotalsAndNames()
        {
            string total = null, discount = null, tax = null;
            int names = -1, page = -1;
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
                    TextBox aic = (TextBox)Field(screen, "aic"), aid = (TextBox)Field(screen, "aid"), aib = (TextBox)Field(screen, "aib");
                    ListBox agi = (ListBox)Field(screen, "agi");
                    DevExpress.XtraTab.XtraTabControl aif = (DevExpress.XtraTab.XtraTabControl)Field(screen, "aif");
                    aic.Text = "112.00";
                    aid.Text = "12.00";
                    aib.Text = "5.00";
                    agi.Items.Add("T-Old name");
                    aif.SelectedTabPageIndex = 1;
                    ((BarItem)Field(main, "ise")).PerformClick();
                    Application.DoEvents();
                    total = aic.Text;
                    tax = aid.Text;
                    discount = aib.Text;
                    names = agi.Items.Count;
                    page = aif.SelectedTabPageIndex;
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.Equal(0, names);
            Assert.Equal(0d, double.Parse(total));
            Assert.Equal(0d, double.Parse(tax));
            Assert.Equal(0d, double.Parse(discount));
            Assert.Equal(0, page);
        }
        /// <summary>
        /// Sales invoice only (jbo): a click on the record box (buttonEdit1) opens the record lookup (.7's ButtonEdit1_ButtonClick,
        /// ReceiveData: the popup over popupGrid), as FrmSalesInvoiceOnly's designer wires its record box TxtBranch's Click.
        /// </summary>
        [Fact]
        public void SalesInvoiceOnlyRecordBoxOpensTheLookup()
        {
            bool shown = false;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "jbo")).PerformClick();
                    Application.DoEvents();
                    // The Load stops at a hidden string; the window stays and its controls act.
                    errors.Clear();
                    Form screen = main.MdiChildren.Single();
                    Control box = (Control)Field(screen, "buttonEdit1");
                    typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { EventArgs.Empty });
                    Application.DoEvents();
                    shown = ((ToolStripDropDown)Field(screen, "popup")).Visible;
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.True(shown);
        }
    }
}
