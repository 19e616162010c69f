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
    }
}
