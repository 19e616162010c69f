using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace LorveNia.Tests
{
    public partial class JobTests
    {
        /// <summary>
        /// Bank deposit (bbiBankDeposit): the toolbar's New (ise) starts the deposit's lines with one blank line in the
        /// designer's entry grid (AddNewRecord's AddNew on its view), which becomes the grid's focused row; Restore (isf)
        /// takes it out again.
        /// </summary>
        [Fact]
        public void BankDepositNewGivesTheEntryGridABlankLine()
        {
            int before = -1, added = -1, focused = -1, restored = -1;
            DataRowState state = DataRowState.Detached;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "bbiBankDeposit")).PerformClick();
                    Application.DoEvents();
                    GridView entry = (GridView)Field(main.MdiChildren.Single(), "gridViewEntry");
                    before = entry.RowCount;
                    ((BarItem)Field(main, "ise")).PerformClick();
                    Application.DoEvents();
                    added = entry.RowCount;
                    focused = entry.FocusedRowHandle;
                    state = entry.GetFocusedDataRow()?.RowState ?? DataRowState.Detached;
                    ((BarItem)Field(main, "isf")).PerformClick();
                    Application.DoEvents();
                    restored = entry.RowCount;
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.Equal(1, added);
            Assert.Equal(0, focused);
            Assert.Equal(DataRowState.Added, state);
            Assert.Equal(before, restored);
        }
    }
}
