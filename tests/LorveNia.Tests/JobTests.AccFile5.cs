using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Xunit;

namespace LorveNia.Tests
{
    public partial class JobTests
    {
        /// <summary>
        /// Thai tax (jbi): the toolbar reaches the screen through its BackColor, whose handler is .2's toolbar step; Excel on
        /// the first tab opens the workbook of its grid. The Load stops at the report lists' hidden SQL before it gives the
        /// toolbar its state (PrintExcelAndDelete), so the Excel item is enabled as that state would leave it.
        /// </summary>
        [Fact]
        public void TaxThaiExcelOpensTheWorkbookOfItsGrid()
        {
            string[] opened = null;
            int failed = -1;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "jbi")).PerformClick();
                    Application.DoEvents();
                    errors.Clear();
                    BarItem excel = (BarItem)Field(main, "jbb");
                    excel.Enabled = true;
                    excel.PerformClick();
                    Application.DoEvents();
                    opened = Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name).ToArray();
                    failed = errors.Count + dialogs.Count;
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.Contains("FrmAccTaxThai", opened);
            Assert.Contains("WorkbookDesigner", opened);
            Assert.Equal(0, failed);
        }
    }
}
