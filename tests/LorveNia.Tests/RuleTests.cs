using System;
using System.Data;
using Xunit;

namespace LorveNia.Tests
{
    /// <summary>Rules of FrmMain that the documents' jobs rest on.</summary>
    public class RuleTests
    {
        /// <summary>
        /// GetAccountPeriod: a date falls in the period whose DateBegin..DateEnd holds it, its last day included
        /// whatever the time; a locked period or a date outside every period gives 0.
        /// </summary>
        [Fact]
        public void AccountPeriodOfADate()
        {
            DataTable periods = new DataTable();
            periods.Columns.Add("AccPeriod", typeof(int));
            periods.Columns.Add("DateBegin", typeof(DateTime));
            periods.Columns.Add("DateEnd", typeof(DateTime));
            periods.Columns.Add("IsLocked", typeof(bool));
            periods.Rows.Add(1, new DateTime(2026, 1, 1), new DateTime(2026, 1, 31), false);
            periods.Rows.Add(2, new DateTime(2026, 2, 1), new DateTime(2026, 2, 28), true);
            periods.Rows.Add(3, new DateTime(2026, 3, 1), new DateTime(2026, 3, 31), DBNull.Value);
            FrmMain.dvPeriodAC = new DataView(periods);

            Assert.Equal(1, FrmMain.GetAccountPeriod(new DateTime(2026, 1, 31, 18, 30, 0)));
            Assert.Equal(3, FrmMain.GetAccountPeriod(new DateTime(2026, 3, 1)));
            Assert.Equal(0, FrmMain.GetAccountPeriod(new DateTime(2026, 2, 10)));
            Assert.Equal(0, FrmMain.GetAccountPeriod(new DateTime(2026, 4, 1)));
        }
    }
}
