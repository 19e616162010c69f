using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Xunit;

namespace LorveNia.Tests
{
    /// <summary>The invoice-only screens (iut FrmSalesInvoiceOnly, jbo FrmSalesInvoiceOnlyC), used through their own controls.</summary>
    public partial class JobTests
    {
        /// <summary>
        /// Sales invoice only (iut): a double click in the record lookup that the record box (TxtBranch) opens, with no
        /// record focused there, closes the lookup (.8's SelectLookupRecord), where ToString of the empty cell value threw.
        /// </summary>
        [Fact]
        public void SalesInvoiceOnlyLookupPickWithNoRecordClosesTheLookup()
        {
            bool opened = false, open = true;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "iut")).PerformClick();
                    Application.DoEvents();
                    // The Load stops at a hidden string; the window stays and its controls act.
                    errors.Clear();
                    Form screen = main.MdiChildren.Single();
                    Raise((Control)Field(screen, "TxtBranch"), "OnClick", EventArgs.Empty);
                    Application.DoEvents();
                    ToolStripDropDown lookup = (ToolStripDropDown)Field(screen, "aqlt");
                    opened = lookup.Visible;
                    Raise((Control)Field(Field(screen, "aqls"), "gridControl1"), "OnDoubleClick", EventArgs.Empty);
                    Application.DoEvents();
                    open = lookup.Visible;
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.True(opened);
            Assert.False(open);
        }

        /// <summary>
        /// Sales invoice only (jbo): a double click in the record lookup that the record box (buttonEdit1) opens, with no
        /// record focused there, closes the lookup (.7's GridViewOpen), where ToString of the empty cell value threw.
        /// </summary>
        [Fact]
        public void SalesInvoiceOnlyCLookupPickWithNoRecordClosesTheLookup()
        {
            bool opened = false, open = true;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "jbo")).PerformClick();
                    Application.DoEvents();
                    errors.Clear();
                    Form screen = main.MdiChildren.Single();
                    Raise((Control)Field(screen, "buttonEdit1"), "OnClick", EventArgs.Empty);
                    Application.DoEvents();
                    ToolStripDropDown lookup = (ToolStripDropDown)Field(screen, "popup");
                    opened = lookup.Visible;
                    Raise((Control)Field(Field(screen, "popupGrid"), "gridControl1"), "OnDoubleClick", EventArgs.Empty);
                    Application.DoEvents();
                    open = lookup.Visible;
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.True(opened);
            Assert.False(open);
        }

        /// <summary>
        /// Sales invoice only (jbo): an amount typed in an amount box (textBox2) is shown grouped by spaces when the second
        /// page is clicked (.5's FormatAmounts), and keeps its value when the page is clicked again, where the grouped text
        /// did not parse and became 0.00.
        /// </summary>
        [Fact]
        public void SalesInvoiceOnlyCAmountKeepsItsValueWhenShownAgain()
        {
            string first = null, second = null;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "jbo")).PerformClick();
                    Application.DoEvents();
                    errors.Clear();
                    Form screen = main.MdiChildren.Single();
                    TabControl pages = (TabControl)Field(screen, "tabControl");
                    pages.SelectedIndex = 1;
                    Application.DoEvents();
                    TextBox amount = (TextBox)Field(screen, "textBox2");
                    amount.Text = "1234567.5";
                    Raise(pages, "OnClick", EventArgs.Empty);
                    first = amount.Text;
                    Raise(pages, "OnClick", EventArgs.Empty);
                    second = amount.Text;
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.Equal("1 234 567.50", first.Trim());
            Assert.Equal(first, second);
        }
    }
}
