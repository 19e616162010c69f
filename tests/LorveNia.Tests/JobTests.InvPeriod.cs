using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Xunit;

namespace LorveNia.Tests
{
    /// <summary>The same faults of issue 38 in the inventory and period screens of group InvPeriod, run through FrmMain's ribbon.</summary>
    public partial class JobTests
    {
        /// <summary>
        /// Commission (ixk), Try with a tiered scheme (Fixed off): each band's width runs from the band before it, so bands
        /// 1000 at 2% and 5000 at 3% on 3000 give 1000*2% + 2000*3% = 80.00 (the fit was tested against the next band's
        /// width, 4000, and gave 3000*2% = 60.00).
        /// </summary>
        [Fact]
        public void CommissionTryChargesEachTieredBandFromTheBandBefore()
        {
            string commission = null;
            RunSta(() =>
            {
                Connect();
                Sql("DELETE FROM CommissionScheme WHERE ItemCode = 'T'");
                Sql("INSERT INTO CommissionScheme (ItemCode, Checked, Fixed, UseLimit, FirstMoney, FirstRate, FirstMoney1, FirstRate1, SalesUnitCom, PurchaseUnitCom) VALUES ('T', 1, 0, 0, 1000, 2, 5000, 3, 0, 0)");
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "ixk")).PerformClick();
                    Application.DoEvents();
                    Form screen = main.MdiChildren.Single();
                    ((TabControl)Field(screen, "tabInventoryCom")).SelectedIndex = 1;
                    Application.DoEvents();
                    ((TextBox)Field(screen, "txtTryAmount")).Text = "3000";
                    ((Button)Field(screen, "btnTry")).PerformClick();
                    commission = ((TextBox)Field(screen, "txtTryCommission")).Text;
                }
                finally
                {
                    CloseAll(main);
                    Sql("DELETE FROM CommissionScheme WHERE ItemCode = 'T'");
                }
            });
            Assert.Equal("80.00", commission);
        }
    }
}
