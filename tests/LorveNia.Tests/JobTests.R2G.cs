using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Xunit;

namespace LorveNia.Tests
{
    /// <summary>Bank deposit return (ivz): its steps act on the designer's controls, which the user sees.</summary>
    public partial class JobTests
    {
        /// <summary>
        /// The tab step runs on the screen's own tab control: its second page (the list) leaves the toolbar nothing
        /// to do, and its first page gives back the toolbar the Load set.
        /// </summary>
        [Fact]
        public void BankDepositReturnTabPagesSetTheToolbar()
        {
            LorveNiaEnum.RefreshToolbarText loaded = LorveNiaEnum.RefreshToolbarText.DisableAll, list = loaded, entry = loaded;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "ivz")).PerformClick();
                    Application.DoEvents();
                    TabControl tabs = (TabControl)Field(main.MdiChildren.Single(), "TabControl1");
                    loaded = FrmMain.pTbrRefresh;
                    tabs.SelectedIndex = 1;
                    Application.DoEvents();
                    list = FrmMain.pTbrRefresh;
                    tabs.SelectedIndex = 0;
                    Application.DoEvents();
                    entry = FrmMain.pTbrRefresh;
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.Equal(LorveNiaEnum.RefreshToolbarText.EnableAllExceptSaveEditRestoreWithPrint, loaded);
            Assert.Equal(LorveNiaEnum.RefreshToolbarText.DisableAll, list);
            Assert.Equal(loaded, entry);
        }

        /// <summary>The toolbar's Add (ise) starts the new entry on the working date in the screen's date box.</summary>
        [Fact]
        public void BankDepositReturnAddStartsOnTheWorkingDate()
        {
            DateTime shown = DateTime.MinValue, working = DateTime.MaxValue;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "ivz")).PerformClick();
                    Application.DoEvents();
                    DateTimePicker date = (DateTimePicker)Field(main.MdiChildren.Single(), "dtBNK_DATE");
                    working = FrmMain.pdDate.Date;
                    date.Value = working.AddDays(-3);
                    ((BarItem)Field(main, "ise")).PerformClick();
                    Application.DoEvents();
                    shown = date.Value.Date;
                    ((BarItem)Field(main, "isf")).PerformClick();
                    Application.DoEvents();
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.Equal(working, shown);
        }
    }
}
