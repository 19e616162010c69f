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
        /// Sales demo (iuu): the toolbar's Add (ise) puts the focus in the number box (the designer's cboType), and Enter
        /// there moves on to the next field, as the number box's KeyPress does on a new record.
        /// </summary>
        [Fact]
        public void SalesDemoNewRecordEnterInTheNumberBoxMovesOn()
        {
            bool focusedOnAdd = false, focusedAfterEnter = true;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "iuu")).PerformClick();
                    Application.DoEvents();
                    errors.Clear();
                    Form screen = main.MdiChildren.Single();
                    ComboBox number = (ComboBox)Field(screen, "cboType");
                    ((BarItem)Field(main, "ise")).PerformClick();
                    Application.DoEvents();
                    focusedOnAdd = number.Focused;
                    typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(number, new object[] { new KeyPressEventArgs('\r') });
                    Application.DoEvents();
                    focusedAfterEnter = number.Focused;
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.True(focusedOnAdd);
            Assert.False(focusedAfterEnter);
        }
    }
}
