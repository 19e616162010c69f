using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Xunit;

namespace LorveNia.Tests
{
    /// <summary>The bank deposit screen's steps on its designer's controls.</summary>
    public partial class JobTests
    {
        /// <summary>
        /// Bank deposit (bbiBankDeposit): its Load sets the listing pages' date ranges, the ones their reloads read, from the
        /// first accounting period's begin to today, in the search page's and the detail page's start and end pickers.
        /// </summary>
        [Fact]
        public void BankDepositLoadSetsTheListingRangesFromTheFirstPeriod()
        {
            DateTime begin = new DateTime(DateTime.Today.Year, 1, 1);
            DateTime searchStart = DateTime.MinValue, searchEnd = searchStart, detailStart = searchStart, detailEnd = searchStart;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                DataView periods = FrmMain.dvPeriodAC;
                try
                {
                    DataTable table = new DataTable();
                    table.Columns.Add("AccPeriod", typeof(int));
                    table.Columns.Add("DateBegin", typeof(DateTime));
                    table.Columns.Add("DateEnd", typeof(DateTime));
                    table.Rows.Add(1, begin, begin.AddMonths(1).AddDays(-1));
                    FrmMain.dvPeriodAC = new DataView(table);
                    ((BarItem)Field(main, "bbiBankDeposit")).PerformClick();
                    Application.DoEvents();
                    Form screen = main.MdiChildren.Single();
                    searchStart = ((DateTimePicker)Field(screen, "dateSearchStart")).Value;
                    searchEnd = ((DateTimePicker)Field(screen, "dateSearchEnd")).Value;
                    detailStart = ((DateTimePicker)Field(screen, "dateDetailStart")).Value;
                    detailEnd = ((DateTimePicker)Field(screen, "dateDetailEnd")).Value;
                }
                finally
                {
                    FrmMain.dvPeriodAC = periods;
                    CloseAll(main);
                }
            });
            Assert.Equal(begin, searchStart);
            Assert.Equal(DateTime.Today, searchEnd.Date);
            Assert.Equal(begin, detailStart);
            Assert.Equal(DateTime.Today, detailEnd);
        }

        /// <summary>
        /// Bank deposit (bbiBankDeposit): a key typed into the document date while a new deposit is added (ise) leaves it in
        /// adding, with the toolbar for Save and Restore; it does not start editing the deposit as it does while browsing.
        /// </summary>
        [Fact]
        public void BankDepositKeyInTheDateWhileAddingKeepsAdding()
        {
            LorveNiaEnum.RefreshToolbarText adding = LorveNiaEnum.RefreshToolbarText.DisableAll, typed = adding;
            bool editing = true;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "bbiBankDeposit")).PerformClick();
                    Application.DoEvents();
                    Form screen = main.MdiChildren.Single();
                    ((BarItem)Field(main, "ise")).PerformClick();
                    Application.DoEvents();
                    adding = FrmMain.pTbrRefresh;
                    Control date = (Control)Field(screen, "dateDocument");
                    typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(date, new object[] { new KeyPressEventArgs('1') });
                    Application.DoEvents();
                    typed = FrmMain.pTbrRefresh;
                    editing = (bool)Field(screen, "bIsEditing");
                    ((BarItem)Field(main, "isf")).PerformClick();
                    Application.DoEvents();
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.Equal(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore, adding);
            Assert.Equal(adding, typed);
            Assert.False(editing);
        }
    }
}
