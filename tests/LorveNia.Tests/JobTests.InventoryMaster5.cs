using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Xunit;

namespace LorveNia.Tests
{
    /// <summary>The fifth review's checks of the item master (FrmInventory) and the inventory reports (FrmInventoryReportsM).</summary>
    public partial class JobTests
    {
        /// <summary>
        /// Inventory reports (iuo): FrmMain's first toolbar command reaches the screen's toolbar step, as the twin report
        /// screens' do: Excel exports the report grid into a workbook window.
        /// </summary>
        [Fact]
        public void InventoryReportsFirstToolbarExcelOpensTheWorkbook()
        {
            string[] forms = null;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "iuo")).PerformClick();
                    Application.DoEvents();
                    errors.Clear();
                    ((BarItem)Field(main, "jbb")).PerformClick();
                    Application.DoEvents();
                    forms = Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name).ToArray();
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.Contains("WorkbookDesigner", forms);
        }

        /// <summary>
        /// Item master (itz): the free-text option (aldt) lets the text box (aldu) take input only while it is ticked
        /// (.7's chkEnableText_CheckedChanged on its own box). The Load first stops at given SQL; the window stays.
        /// </summary>
        [Fact]
        public void InventoryFreeTextOptionEnablesTheTextBox()
        {
            bool ticked = false, unticked = true;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "itz")).PerformClick();
                    Application.DoEvents();
                    errors.Clear();
                    Form screen = main.MdiChildren.Single();
                    CheckBox option = (CheckBox)Field(screen, "aldt");
                    Control text = (Control)Field(screen, "aldu");
                    option.Checked = true;
                    ticked = text.Enabled;
                    option.Checked = false;
                    unticked = text.Enabled;
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.True(ticked);
            Assert.False(unticked);
        }
    }
}
