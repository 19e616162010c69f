using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Xunit;

namespace LorveNia.Tests
{
    public partial class JobTests
    {
        /// <summary>
        /// Kit disassembly (jau): the main window's toolbar reaches the screen through its BackColorChanged (ToolBarButtonClick):
        /// New opens a kit for entry (only Save and Restore stay), Restore gives the browse toolbar back.
        /// </summary>
        [Fact]
        public void KitDisassemblyToolbarNewAndRestore()
        {
            LorveNiaEnum.RefreshToolbarText adding = LorveNiaEnum.RefreshToolbarText.DisableAll, restored = adding;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "jau")).PerformClick();
                    Application.DoEvents();
                    ((BarItem)Field(main, "ise")).PerformClick();
                    Application.DoEvents();
                    adding = FrmMain.pTbrRefresh;
                    ((BarItem)Field(main, "isf")).PerformClick();
                    Application.DoEvents();
                    restored = FrmMain.pTbrRefresh;
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.Equal(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore, adding);
            Assert.Equal(LorveNiaEnum.RefreshToolbarText.EnableAllExceptSaveRestoreRecurring, restored);
        }

        /// <summary>
        /// Kit disassembly (jau): the Load dates the entry with the working date (DtpTrnDate, which the save posts with) and
        /// starts the kit log's range (DtpYearEndTrn) at the business period's start.
        /// </summary>
        [Fact]
        public void KitDisassemblyLoadDatesTheEntryAndTheLog()
        {
            DateTime entry = DateTime.MinValue, logFrom = entry;
            GetPeriodSE period = new GetPeriodSE();
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    period.Process(LorveNiaEnum.ApplicationModule.Business.ToString());
                    ((BarItem)Field(main, "jau")).PerformClick();
                    Application.DoEvents();
                    Form screen = main.MdiChildren[0];
                    entry = ((DateTimePicker)Field(screen, "DtpTrnDate")).Value;
                    logFrom = ((DateTimePicker)Field(screen, "DtpYearEndTrn")).Value;
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.Equal(DateTime.Today, entry);
            Assert.Equal(period.StartDate, logFrom);
        }
    }
}
