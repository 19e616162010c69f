using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Xunit;

namespace LorveNia.Tests
{
    /// <summary>The inventory adjustment family's steps joined by their twins' slots (FrmInventoryAdj, TR, FG, Req, FrmPurchaseAdj).</summary>
    public partial class JobTests
    {
        /// <summary>
        /// Stock adjustment (iud): on a listed adjustment, a key typed in an amount box starts the entry (.5's ClearEntry): the
        /// quantity, cost and amount boxes are emptied for it and the toolbar goes down to save and restore.
        /// </summary>
        [Fact]
        public void StockAdjustmentKeyStartsTheEntryWithEmptyAmounts()
        {
            string[] boxes = null;
            LorveNiaEnum.RefreshToolbarText toolbar = LorveNiaEnum.RefreshToolbarText.DisableAll;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "iud")).PerformClick();
                    Application.DoEvents();
                    errors.Clear();
                    Form screen = main.MdiChildren.Single();
                    DataView adjustments = (DataView)Field(screen, "dvInventoryAdjDetailGrid");
                    adjustments.Table.Rows.Add(adjustments.Table.NewRow());
                    foreach (string name in new[] { "txtADis", "txtAmount", "txtTotal" })
                        ((TextBox)Field(screen, name)).Text = "12";
                    TextBox tax = (TextBox)Field(screen, "txtTaxAmt");
                    typeof(Control).GetMethod("OnKeyPress", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(tax, new object[] { new KeyPressEventArgs('5') });
                    boxes = new[] { "txtADis", "txtAmount", "txtTotal" }.Select(n => ((TextBox)Field(screen, n)).Text).ToArray();
                    toolbar = FrmMain.pTbrRefresh;
                    adjustments.Table.Clear();
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.Equal(new[] { "", "", "" }, boxes);
            Assert.Equal(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore, toolbar);
        }

        /// <summary>
        /// Purchase order adjustment (itl): on the entry tab (the tab control that the toolbar's Delete asks), Delete asks
        /// before it removes the current line of the entry's lines grid (.4's DeleteDetailRow): answered No (the dialog
        /// closed), the line stays; answered Yes, it goes.
        /// </summary>
        [Fact]
        public void PurchaseAdjustmentDeleteOnTheEntryTabAsksFirst()
        {
            int kept = -1, left = -1;
            string[] asked = null;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "itl")).PerformClick();
                    Application.DoEvents();
                    errors.Clear();
                    dialogs.Clear();
                    Form screen = main.MdiChildren.Single();
                    DataView lines = (DataView)Field(screen, "dvPurchaseDetail");
                    lines.Table.Rows.Add(lines.Table.NewRow());
                    ((BarItem)Field(main, "ish")).PerformClick();
                    Application.DoEvents();
                    asked = dialogs.ToArray();
                    kept = lines.Count;
                    Application.Idle -= CloseDialogs;
                    Application.Idle += AnswerYes;
                    ((BarItem)Field(main, "ish")).PerformClick();
                    Application.DoEvents();
                    left = lines.Count;
                    lines.Table.Clear();
                }
                finally
                {
                    Application.Idle -= AnswerYes;
                    Application.Idle -= CloseDialogs;
                    Application.Idle += CloseDialogs;
                    CloseAll(main);
                }
            });
            Assert.Equal(new[] { "MessageBoxForm Yes|No" }, asked);
            Assert.Equal(1, kept);
            Assert.Equal(0, left);
        }
    }
}
