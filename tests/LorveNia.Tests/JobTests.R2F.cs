using System;
using System.Data;
using System.Linq;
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
    }
}
