using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using System.Globalization;
using System.Threading;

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

        /// <summary>
        /// A group box on a split container's panel: ControlsSizeSave records the places of the controls in it and
        /// ControlsSizeGet scales them with the form, as it scales the box itself.
        /// </summary>
        [Fact]
        public void ControlsInAGroupBoxOnASplitPanelScaleWithTheForm()
        {
            FrmMain.pfFont = new System.Drawing.Font("Arial Unicode MS", 9f);
            FrmMain.piDatabase = 4;
            FrmMain.pDbfactory = new DbFactoryClass().GetDbFactory();
            using (Form form = new Form { Width = 400, Height = 300 })
            {
                DevExpress.XtraEditors.SplitContainerControl split = new DevExpress.XtraEditors.SplitContainerControl { Left = 0, Top = 0, Width = 380, Height = 250 };
                GroupBox box = new GroupBox { Left = 10, Top = 10, Width = 80, Height = 100 };
                TextBox text = new TextBox { Left = 20, Top = 30, Width = 50 };
                box.Controls.Add(text);
                split.Panel1.Controls.Add(box);
                form.Controls.Add(split);
                GeneralPurpose purpose = new GeneralPurpose();

                purpose.ControlsSizeSave(form, form.Width, form.Height);
                purpose.ControlsSizeGet(form, form.Width / 2, form.Height / 2);

                Assert.Equal(20, box.Left);
                Assert.Equal(40, text.Left);
                Assert.Equal(100, text.Width);
            }
        }

        /// <summary>
        /// stringDateTimeNow writes the date as year/month/day with two-digit month and day, under a culture whose
        /// short date is month/day/year without leading zeros too.
        /// </summary>
        [Fact]
        public void TheDateTextIsYearMonthDayUnderAnyCulture()
        {
            CultureInfo oldCulture = Thread.CurrentThread.CurrentCulture;
            try
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                string text = new StringDateTimeNow().stringDateTimeNow(new DateTime(2026, 3, 5, 14, 7, 0));
                Assert.StartsWith("2026/03/05 ", text);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = oldCulture;
            }
        }

        /// <summary>
        /// UpdateGroupAC1 sums each posting account into its group row; a posting account that has no group row
        /// (warned about) adds nothing, and the accounts after it are still summed.
        /// </summary>
        [Fact]
        public void AnAccountWithoutAGroupRowLeavesTheRollUpWhole()
        {
            string[] amounts = { "Debit", "Credit", "Debit_Y", "Credit_Y", "Balance_Y", "Balance_P" };
            DataTable balances = new DataTable("AccBalance");
            balances.Columns.Add("Account_ID");
            balances.Columns.Add("Group_Flag", typeof(int));
            balances.Columns.Add("Brief");
            foreach (string c in amounts)
                balances.Columns.Add(c, typeof(double));
            for (int j = 1; j <= 12; j++)
            {
                balances.Columns.Add("Debit_P" + j, typeof(double));
                balances.Columns.Add("Credit_P" + j, typeof(double));
            }
            AddBalance(balances, "200", 0, 7);
            AddBalance(balances, "100", 0, 10);
            AddBalance(balances, "100", 1, 0);
            UpdateAccount update = new UpdateAccount(new DataView(balances));
            // The account rows as the roll-up reads them (the columns that loading AccBalance gives its copy).
            DataTable copy = ((dsAccount)typeof(UpdateAccount).GetField("ds", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(update)).AccBalance;
            foreach (DataColumn c in balances.Columns)
                if (!copy.Columns.Contains(c.ColumnName))
                    copy.Columns.Add(c.ColumnName, c.DataType);

            var shown = new System.Collections.Generic.List<string>();
            EventHandler close = (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                {
                    shown.Add(string.Join("|", f.Controls.Cast<Control>().Select(c => c.Text)));
                    f.Close();
                }
            };
            Application.Idle += close;
            try
            {
                update.UpdateGroupAC1();
            }
            finally
            {
                Application.Idle -= close;
            }

            DataRow group = copy.Select("Group_Flag = '1'").Single();
            Assert.Equal(10.0, group["Debit"]);
            Assert.Equal(10.0, group["Debit_Y"]);
            Assert.Equal(10.0, group["Debit_P1"]);
            Assert.Single(shown);
        }

        /// <summary>
        /// Database type 2 with Windows authentication (the chooser's trusted box): the shared factory makes the
        /// connection that DbProviderClass's Trusted_Connection string is for.
        /// </summary>
        [Fact]
        public void ATrustedDatabaseOfType2GetsItsConnection()
        {
            int database = FrmMain.piDatabase;
            bool trusted = FrmMain.pbTrusted;
            string server = FrmMain.psServer, file = FrmMain.psFile;
            System.Data.Common.DbProviderFactory factory = FrmMain.pDbfactory;
            try
            {
                FrmMain.piDatabase = 2;
                FrmMain.pbTrusted = true;
                FrmMain.psServer = "accounts-server";
                FrmMain.psFile = "accounts";
                FrmMain.pDbfactory = new DbFactoryClass().GetDbFactory();
                using (System.Data.Common.DbConnection connection = new DbProviderClass().GetConnection())
                    Assert.Contains("Trusted_Connection=yes", connection.ConnectionString);
            }
            finally
            {
                FrmMain.piDatabase = database;
                FrmMain.pbTrusted = trusted;
                FrmMain.psServer = server;
                FrmMain.psFile = file;
                FrmMain.pDbfactory = factory;
            }
        }

        static void AddBalance(DataTable balances, string account, int groupFlag, double debit)
        {
            DataRow row = balances.NewRow();
            row["Account_ID"] = account;
            row["Group_Flag"] = groupFlag;
            row["Brief"] = "Asset";
            foreach (DataColumn c in balances.Columns)
                if (c.DataType == typeof(double))
                    row[c] = 0.0;
            row["Debit"] = debit;
            row["Debit_Y"] = debit;
            row["Debit_P1"] = debit;
            balances.Rows.Add(row);
        }
    }

    /// <summary>Rules of GeneralPurpose that the documents' printouts rest on: an amount spelled in words.</summary>
    public class AmountInWordsTests
    {
        /// <summary>
        /// StrNumber spells an amount with the words of the label table (FormLabel, through GetWord): the whole part,
        /// word 1100, the decimals and word 1101; in English a thousands group of zeros adds no thousand, and a
        /// thousand million keeps its million; in the other languages ten million keeps its million.
        /// </summary>
        [Fact]
        public void AnAmountIsSpelledWithItsScaleWords()
        {
            Assert.Equal("One million Baht", Spell("En", "en-US", "1000000"));
            Assert.Equal("One thousand million Baht", Spell("En", "en-US", "1000000000"));
            Assert.Equal("Tenmillion Baht", Spell("TH", "en-GB", "10000000"));
        }

        /// <summary>StrNumber under a culture whose decimal separator is a comma spells the decimals as in any other.</summary>
        [Fact]
        public void AnAmountWithDecimalsIsSpelledUnderACommaCulture()
        {
            Assert.Equal("One thousand two hundred thirty four Baht fifty Satang", Spell("En", "de-DE", "1234,5"));
        }

        static string Spell(string language, string culture, string amount)
        {
            DataTable labels = new DataTable("FormLabel");
            labels.Columns.Add("ID");
            labels.Columns.Add("MsgText");
            labels.Columns.Add("MsgTextEN");
            string[] units = { "one", "two", "three", "four", "five", "six", "seven", "eight", "nine" };
            string[] tens = { "ten", "twenty", "thirty", "forty", "fifty", "sixty", "seventy", "eighty", "ninety" };
            for (int i = 0; i < 9; i++)
            {
                labels.Rows.Add("value" + (i + 1), "", units[i]);
                labels.Rows.Add("value0" + (i + 1) + "0", "", tens[i]);
            }
            labels.Rows.Add("1100", "", "Baht");
            labels.Rows.Add("1101", "", "Satang");
            labels.Rows.Add("1103", "", "hundred");
            labels.Rows.Add("1105", "", "million");
            labels.Rows.Add("1106", "", "thousand");
            FrmMain.piDatabase = 4;
            FrmMain.pDbfactory = new DbFactoryClass().GetDbFactory();
            DataView words = FrmMain.dataView1;
            string oldLanguage = FrmMain.psLanguage;
            CultureInfo oldCulture = Thread.CurrentThread.CurrentCulture;
            try
            {
                FrmMain.dataView1 = new DataView(labels, "", "ID", DataViewRowState.CurrentRows);
                FrmMain.psLanguage = language;
                Thread.CurrentThread.CurrentCulture = new CultureInfo(culture);
                string spelled = new GeneralPurpose().StrNumber(amount);
                return string.Join(" ", spelled.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = oldCulture;
                FrmMain.psLanguage = oldLanguage;
                FrmMain.dataView1 = words;
            }
        }
    }
}
