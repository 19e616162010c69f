using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Xunit;

namespace LorveNia.Tests
{
    public partial class JobTests
    {
        /// <summary>Change code (itc): clearing the tax name lookup after a name was chosen clears the name box beside it.</summary>
        [Fact]
        public void ChangeCodeClearingTheTaxNameLookupClearsItsName()
        {
            string name = null;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "itc")).PerformClick();
                    Form screen = main.MdiChildren.Single();
                    DevExpress.XtraEditors.BaseEdit tax = (DevExpress.XtraEditors.BaseEdit)Field(screen, "grdlupTaxName");
                    tax.EditValue = "T-TAX1";
                    tax.EditValue = null;
                    name = ((Control)Field(screen, "TxtLedgName1")).Text;
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.Equal("", name);
        }
    }
}
