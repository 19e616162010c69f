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
        /// Sales demo return with consignment stock in NT (ivf, FrmSalesDemoSELMEZA): the discount rate box (textBox6)
        /// entered and left typed empty keeps the lines as they are; its Leave handler had thrown on the text that is no number.
        /// </summary>
        [Fact]
        public void SalesDemoSELMEZADiscountRateBoxLeftEmptyDoesNotThrow()
        {
            Exception thrown = null;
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
                    Form screen = main.MdiChildren.Single();
                    TextBox box = (TextBox)Field(screen, "textBox6");
                    box.Text = "5";
                    typeof(Control).GetMethod("OnEnter", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { EventArgs.Empty });
                    box.Text = "";
                    try
                    {
                        typeof(Control).GetMethod("OnLeave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { EventArgs.Empty });
                    }
                    catch (TargetInvocationException e)
                    {
                        thrown = e.InnerException;
                    }
                }
                finally
                {
                    FrmMain.pbIsConsignmentNT = consignment;
                    CloseAll(main);
                }
            });
            Assert.Null(thrown);
        }
    }
}
