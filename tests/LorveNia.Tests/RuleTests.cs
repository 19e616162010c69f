using System;
using System.Data;
using System.Windows.Forms;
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
    
        /// <summary>
        /// A screen's controls keep their places when it is sized again: ControlsSizeSave records each control's
        /// place, on a tab page too, in the form ControlsSizeGet reads back.
        /// </summary>
        [Fact]
        public void ControlsOnATabPageKeepTheirPlaces()
        {
            FrmMain.pfFont = new System.Drawing.Font("Arial Unicode MS", 9f);
            FrmMain.piDatabase = 4;
            FrmMain.pDbfactory = new DbFactoryClass().GetDbFactory();
            using (Form form = new Form { Width = 400, Height = 300 })
            {
                TabControl tabs = new TabControl { Left = 0, Top = 0, Width = 380, Height = 250 };
                TabPage page = new TabPage();
                TextBox text = new TextBox { Left = 40, Top = 30, Width = 100 };
                page.Controls.Add(text);
                tabs.TabPages.Add(page);
                form.Controls.Add(tabs);
                GeneralPurpose purpose = new GeneralPurpose();

                purpose.ControlsSizeSave(form, form.Width, form.Height);
                purpose.ControlsSizeGet(form, form.Width, form.Height);

                Assert.Equal(40, text.Left);
                Assert.Equal(100, text.Width);
            }
        }
    }
}
