using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Xunit;

namespace LorveNia.Tests
{
    /// <summary>The purchase order OS and history screens, used through their own controls.</summary>
    public partial class JobTests
    {
        /// <summary>
        /// Purchase order OS (ith): choosing the Header page (a click on the tab control) makes the totals again, and
        /// they show in the totals row under the lines (the designer's labels), as the twin FrmSalesInvoiceOS's page
        /// shows its CalculateDetail. (The Load first stops at a hidden string; the window stays and its controls
        /// still act.)
        /// </summary>
        [Fact]
        public void PurchaseOrderOSHeaderPageShowsTheTotalsInTheTotalsRow()
        {
            string[] shown = null;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "ith")).PerformClick();
                    Application.DoEvents();
                    errors.Clear();
                    Form screen = main.MdiChildren.Single();
                    DataTable lines = ((dsInventory)Field(screen, "_dsInventory")).PurchaseDetail;
                    DataRow line = lines.NewRow();
                    line["Number"] = "T-OS4";
                    line["Quantity"] = 5.0;
                    line["Amount"] = 2.0;
                    lines.Rows.Add(line);
                    TabControl tabs = (TabControl)Field(screen, "tabControl");
                    tabs.SelectedIndex = 1;
                    typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tabs, new object[] { EventArgs.Empty });
                    Application.DoEvents();
                    shown = new[] { "labTerm", "invoiceNoLabel" }.Select(n => ((Label)Field(screen, n)).Text).ToArray();
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.Equal(new[] { 0.0.ToString("F"), 3.0.ToString("F") }, shown);
        }

        /// <summary>
        /// Purchase order history (iti): the toolbar's Restore (isf) puts the Info and Deliver groups' amount boxes back
        /// into the amount format, an unreadable entry as zero (qpg, the twin FrmSalesInvoiceHis's hen at the same places).
        /// </summary>
        [Fact]
        public void PurchaseOrderHisRestoreFormatsTheAmountBoxes()
        {
            string[] boxes = { "txtCost", "txtGrossWeight", "txtCurrency", "txtTradeTerm", "txtDeliveryNo", "txtDeliveryDate" };
            string[] shown = null;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "iti")).PerformClick();
                    Application.DoEvents();
                    errors.Clear();
                    Form screen = main.MdiChildren.Single();
                    foreach (string n in boxes) ((TextBox)Field(screen, n)).Text = "T-x";
                    ((BarItem)Field(main, "isf")).PerformClick();
                    Application.DoEvents();
                    shown = boxes.Select(n => ((TextBox)Field(screen, n)).Text).ToArray();
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.Equal(Enumerable.Repeat(0.0.ToString(""), 6).ToArray(), shown);
        }
    }
}
