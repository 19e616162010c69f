using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Xunit;

namespace LorveNia.Tests
{
    public partial class JobTests
    {
        /// <summary>
        /// Sales demo return (ivf) where consignment stock in NT may be edited (pbIsConsignmentNT): FrmSalesDemoSELMEZA opens;
        /// its Load stops at a hidden string, but the button beside the remark box (button1, FrmSalesRTCS's akcm) runs
        /// ToggleRemark_Click, which shows the remark box (textBox18) or the address list (listBox1) in turn.
        /// </summary>
        [Fact]
        public void SalesDemoSELMEZARemarkButtonSwapsRemarkAndAddressList()
        {
            bool[] remark = new bool[2], list = new bool[2];
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                bool consignment = FrmMain.pbIsConsignmentNT;
                FrmMain.pbIsConsignmentNT = true;
                try
                {
                    ((BarItem)Field(main, "ivf")).PerformClick();
                    Application.DoEvents();
                    errors.Clear();
                    Form screen = main.MdiChildren.Single(f => f is FrmSalesDemoSELMEZA);
                    Button toggle = (Button)Field(screen, "button1");
                    for (int i = 0; i < 2; i++)
                    {
                        toggle.PerformClick();
                        Application.DoEvents();
                        remark[i] = ((Control)Field(screen, "textBox18")).Visible;
                        list[i] = ((Control)Field(screen, "listBox1")).Visible;
                    }
                }
                finally
                {
                    FrmMain.pbIsConsignmentNT = consignment;
                    CloseAll(main);
                }
            });
            Assert.Equal(new[] { false, true }, remark);
            Assert.Equal(new[] { true, false }, list);
        }
    }
}
