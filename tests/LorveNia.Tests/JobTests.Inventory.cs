using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Xunit;

namespace LorveNia.Tests
{
    /// <summary>The inventory screens' jobs, run through FrmMain's ribbon and the screens' own controls.</summary>
    public partial class JobTests
    {
        /// <summary>Runs SQL on the shared ODBC connection (test rows with T keys).</summary>
        static void InventorySql(string sql)
        {
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();
            using (var cmd = new System.Data.Odbc.OdbcCommand(sql, FrmMain.ConnectionStd))
                cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Commission (ixk): on the default commission page, Try works out the commission of a sample amount from the scheme's
        /// bands (FirstMoney, FirstMoney1, ...) and their rates; with a fixed rate the first band that reaches the amount
        /// gives the rate of the whole amount, and above the last band its rate goes on.
        /// </summary>
        [Fact]
        public void CommissionTryUsesTheSchemesBands()
        {
            var commissions = new System.Collections.Generic.Dictionary<string, string>();
            RunSta(() =>
            {
                Connect();
                InventorySql("DELETE FROM CommissionScheme WHERE ItemCode = 'T'");
                InventorySql("INSERT INTO CommissionScheme (ItemCode, Checked, Fixed, UseLimit, FirstMoney, FirstRate, FirstMoney1, FirstRate1, SalesUnitCom, PurchaseUnitCom) VALUES ('T', 1, 1, 0, 1000, 2, 5000, 3, 0, 0)");
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "ixk")).PerformClick();
                    Application.DoEvents();
                    Form screen = main.MdiChildren.Single();
                    ((TabControl)Field(screen, "tabInventoryCom")).SelectedIndex = 1;
                    Application.DoEvents();
                    foreach (string amount in new[] { "500", "3000", "9000" })
                    {
                        ((TextBox)Field(screen, "txtTryAmount")).Text = amount;
                        ((Button)Field(screen, "btnTry")).PerformClick();
                        commissions[amount] = ((TextBox)Field(screen, "txtTryCommission")).Text;
                    }
                }
                finally
                {
                    CloseAll(main);
                    InventorySql("DELETE FROM CommissionScheme WHERE ItemCode = 'T'");
                }
            });
            Assert.Equal("10.00", commissions["500"]);
            Assert.Equal("90.00", commissions["3000"]);
            Assert.Equal("270.00", commissions["9000"]);
        }
    }
}
