using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Xunit;

namespace LorveNia.Tests
{
    /// <summary>The point of sale (ivi) and the customer screen (iwl), used through their own controls.</summary>
    public partial class JobTests
    {
        /// <summary>
        /// Point of sale (ivi): its Load stops at a hidden string, but its invoice date still acts: a date picked from
        /// the opened calendar starts editing the invoice, which, with no invoice shown, asks to add one.
        /// </summary>
        [Fact]
        public void PosInvoiceDatePickedFromItsCalendarStartsTheEdit()
        {
            int asked = -1;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "ivi")).PerformClick();
                    Application.DoEvents();
                    errors.Clear();
                    dialogs.Clear();
                    DateTimePicker date = (DateTimePicker)Field(main.MdiChildren.Single(), "atvv");
                    typeof(DateTimePicker).GetMethod("OnDropDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(date, new object[] { EventArgs.Empty });
                    date.Value = date.Value.AddDays(1);
                    Application.DoEvents();
                    asked = dialogs.Count;
                    errors.Clear();
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.True(asked > 0, "Picking a date from the calendar did not start the edit.");
        }
        /// <summary>
        /// Point of sale (ivi): coming back to its window from another screen gives the toolbar back the point of sale's own
        /// state (its Activated runs its page's step), not the other screen's. Its Load stops at a hidden string before it
        /// enables anything, so its own state is all disabled.
        /// </summary>
        [Fact]
        public void PosWindowActivatedAgainShowsItsToolbar()
        {
            LorveNiaEnum.RefreshToolbarText other = LorveNiaEnum.RefreshToolbarText.DisableAll, back = LorveNiaEnum.RefreshToolbarText.DisableAll;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "ivi")).PerformClick();
                    Application.DoEvents();
                    Form pos = main.MdiChildren.Single();
                    errors.Clear();
                    ((BarItem)Field(main, "iwx")).PerformClick();
                    Application.DoEvents();
                    other = FrmMain.pTbrRefresh;
                    pos.Activate();
                    Application.DoEvents();
                    back = FrmMain.pTbrRefresh;
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.NotEqual(LorveNiaEnum.RefreshToolbarText.DisableAll, other);
            Assert.Equal(LorveNiaEnum.RefreshToolbarText.DisableAll, back);
        }
    }
}
