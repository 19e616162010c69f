/*
 * Drives the main window's ribbon commands through the handlers FrmMain already wires, and checks
 * what they show or write in the database. Each test hands its work to RunSta, which runs it on an
 * STA thread and rethrows its failure on the test thread. Inside the job the order is fixed:
 * Connect fills FrmMain's static connection fields, ShowMain builds and shows the main window with
 * its own Load removed, the item's PerformClick runs the command, and CloseAll in a finally block
 * tears everything down. While a job runs, static Application.Idle and ThreadException handlers
 * close any modal dialog and record it in dialogs, and keep handler exceptions in errors; CloseAll
 * rethrows the first of those errors. Tests that need data seed rows over ODBC and delete them
 * again afterwards, so a run leaves the database as it found it.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Microsoft.Win32;
using Xunit;

namespace LorveNia.Tests
{
    /// <summary>
    /// The jobs of the main window's ribbon, run through FrmMain's own handlers (the item's
    /// PerformClick) against the database that LorveNia/db/setup.sh sets up, behind the licence
    /// check: the connection is set up as jbz sets it. Under Xvfb (xvfb-run -a dotnet test).
    /// </summary>
    [Collection("WinForms")]
    public partial class JobTests
    {
        /// <summary>Log In (rBBActLogIn): the login dialog lists the users and shows the locations of the database.</summary>
        [Fact]
        public void LogInShowsTheUsersAndLocationsOfTheDatabase()
        {
            // Captured by the lambda and read after the thread ends; users stays null if the login
            // dialog never became visible, which the first assert reports.
            string[] users = null, locations = null;
            // RunSta returns the names of the forms still open only when the job is still running
            // after a minute; otherwise it returns an empty string.
            string openForms = RunSta(() =>
            {
                // Sets FrmMain's static connection fields before any window is built.
                Connect();
                using (FrmMain main = new FrmMain())
                {
                    // Declared as null first so that the lambda can refer to itself and
                    // unsubscribe.
                    EventHandler idle = null;
                    idle = (s, e) =>
                    {
                        // Idle keeps firing while the ribbon handler runs, so this returns until a
                        // visible login dialog exists.
                        FrmLogin login = Application.OpenForms.OfType<FrmLogin>().FirstOrDefault(f => f.Visible);
                        if (login == null)
                            return;
                        // Unsubscribed before anything else, so the later idle events raised while
                        // the dialog closes do not read the dialog a second time.
                        Application.Idle -= idle;
                        // Takes Employee_Id from each row of the private dsCommon1 data set that
                        // the dialog filled.
                        users = ((DataSet)Field(login, "dsCommon1")).Tables["Employee"].Rows.Cast<DataRow>().Select(r => r["Employee_Id"].ToString()).ToArray();
                        ComboBox cboLocation = (ComboBox)Field(login, "cboLocation");
                        // GetItemText applies the combo's display settings, so the texts the user
                        // sees are compared, not the bound objects.
                        locations = cboLocation.Items.Cast<object>().Select(i => cboLocation.GetItemText(i)).ToArray();
                        // Closing the dialog lets PerformClick return, so the using block can
                        // dispose the main window.
                        login.Close();
                    };
                    // Subscribed before the click, because the dialog has to be read while the
                    // command's handler is still running.
                    Application.Idle += idle;
                    ((BarItem)Field(main, "rBBActLogIn")).PerformClick();
                }
            });
            // The message includes the forms RunSta found still open, which explains a timeout.
            Assert.True(users != null, "The login dialog did not come up. Open forms: " + openForms);
            Assert.Contains("E001", users);
            Assert.Contains("Main Store", locations);
        }

        /// <summary>
        /// A ribbon command opens its screen through FrmMain's own handler: the screen is built, loads from the
        /// database and shows as an MDI child of the main window (or as the dialog the command shows).
        /// </summary>
        [Theory]
        [InlineData("bbiMiscCategory", "FrmMiscellaneous")]
        [InlineData("barButtonItemAccPeriodSetup", "FrmAccPeriod")]
        [InlineData("bbiInventoryDis", "FrmInventoryDis")]
        [InlineData("bbiBankWithdrawalRT", "FrmBankDepositRT")]
        [InlineData("barButtonItemInventoryCommittee", "FrmInventoryCom")]
        [InlineData("bbiCustomerHis", "FrmCustomerHis")]
        [InlineData("bbiBankChangeDuedate", "FrmBankChangeDuedate")]
        [InlineData("bbiReportManagement", "FrmBankReportsM")]
        [InlineData("bbiInventoryPriceG", "FrmInventoryPriceG")]
        [InlineData("barButtonPurchaseRTCSC", "FrmPurchaseRTCSC")]
        [InlineData("barButtonItemMiscDepX", "FrmMiscellaneousX")]
        [InlineData("bbiBankDeposit", "FrmBankDeposit")]
        [InlineData("barButtonPurchaseOrderHis", "FrmPurchaseOrderHis")]
        [InlineData("rBBComInAD", "FrmInventoryAdjBF")]
        [InlineData("barTaxType", "FrmTaxRates")]
        [InlineData("bbiSelectCompany", "FrmFilePassword")]
        [InlineData("bbiAccUpdate", "FrmFileUpdateDB")]
        [InlineData("barButtonSOExtendOD", "FrmSalesInvoiceExtendDate")]
        [InlineData("bbiRepairNotRepair", "FrmRepairEQ")]
        [InlineData("barButtonPurchaseCC", "FrmPurchaseCC")]
        [InlineData("bbiSalesCC", "FrmSalesCC")]
        [InlineData("bbiInventoryAging", "FrmInventoryAging")]
        [InlineData("bbiFileChangeCode", "FrmFileChangeCode")]
        [InlineData("barCustomerDef", "FrmCustomerDef")]
        [InlineData("barZipCode", "FrmZipCode")]
        [InlineData("bbiInventoryEQ", "FrmInventoryEQ")]
        [InlineData("bbiCurrency", "FrmCurrency")]
        [InlineData("barButtonViedo", "FrmVideo")]
        [InlineData("bbiRepairCheckEQ", "FrmRepairCH")]
        [InlineData("bbiRepairOrigin", "FrmRepairRC")]
        [InlineData("bbiRepairService", "FrmRepairSV")]
        [InlineData("rBBtnSetting", "FrmFileSetCompany")]
        [InlineData("bbiInventoryReports", "FrmInventoryReports")]
        [InlineData("bbiBankDeposit2", "FrmBankDeposit")]
        [InlineData("bbiSalesInvoiceExtendDate", "FrmSalesInvoiceExtendDate")]
        [InlineData("bbiBankDepositRT", "FrmBankDepositRT")]
        [InlineData("bbiReceiptCancel", "FrmBankPayRecCan")]
        [InlineData("bbiCheckOutCancel", "FrmBankPayRecCan")]
        [InlineData("barCompany", "FrmCompany")]
        [InlineData("barLabel", "FrmLabel")]
        [InlineData("barGSTRate", "FrmTaxRates")]
        [InlineData("barCSTRate", "FrmTaxRates")]
        [InlineData("barAuthorityRate", "FrmTaxRates")]
        [InlineData("bbiMiscBrand", "FrmMiscellaneous")]
        [InlineData("bbiMiscColor", "FrmMiscellaneous")]
        [InlineData("bbiMiscSize", "FrmMiscellaneous")]
        [InlineData("bbiMiscUnit", "FrmMiscellaneous")]
        [InlineData("barButtonItemPRTrailer", "FrmMiscellaneous")]
        [InlineData("bbiMiscTransport", "FrmMiscellaneous")]
        [InlineData("bbiMiscStockTransact", "FrmMiscellaneous")]
        [InlineData("barMisc", "FrmMiscellaneous")]
        [InlineData("bbiMiscPE", "FrmMiscellaneous")]
        [InlineData("bbiMiscPressRelease", "FrmMiscellaneous")]
        [InlineData("bbiVendorHis", "FrmCustomerHis")]
        [InlineData("bbiInventoryPricePOS1", "FrmInventoryPricePOS1")]
        [InlineData("bbiInventoryBar", "FrmInventoryBar")]
        [InlineData("bbiSalesInvoiceCancelSO", "FrmSalesInvoiceCanSO")]
        public void CommandOpensItsScreen(string item, string screen)
        {
            // Assigned inside the job; if the job throws, RunSta rethrows and the assert is never
            // reached.
            string[] opened = null;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, item)).PerformClick();
                    // Runs pending messages, so the screen finishes loading and the idle handler
                    // that records and closes dialogs gets its turn.
                    Application.DoEvents();
                    // MDI child type names, followed by the dialogs entries, each of which is a
                    // type name, a space and its controls' texts joined by "|".
                    opened = main.MdiChildren.Select(f => f.GetType().Name).Concat(dialogs).ToArray();
                }
                finally
                {
                    // In a finally block, so a failing command still disposes its windows and
                    // unhooks the static handlers before the next test uses them.
                    CloseAll(main);
                }
            });
            // Asserted on the test thread, after the STA thread has ended.
            Assert.Contains(screen, opened);
        }

        /// <summary>
        /// Repairs not yet repaired (bbiRepairNotRepair): the screen lists the repair lines due in the period that are still in
        /// the shop (LorveNiaSQL.gsSqlSelect1, _REFTYPE 'W').
        /// </summary>
        [Fact]
        public void RepairListShowsTheRepairsDueAndNotFinished()
        {
            DataRow[] rows = null;
            RunSta(() =>
            {
                Connect();
                // The shared connection is opened on demand before the raw commands run.
                if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                    FrmMain.ConnectionStd.Open();
                // Old T-R1 rows are removed first, detail before header, so a run that was cut
                // short cannot leave a second copy behind.
                using (var cmd = new System.Data.Odbc.OdbcCommand("DELETE FROM RepairDetail WHERE RepairNo = 'T-R1'", FrmMain.ConnectionStd))
                {
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = "DELETE FROM RepairInformation WHERE RepairNo = 'T-R1'";
                    cmd.ExecuteNonQuery();
                    // ODBC binds the ? markers by position, so the parameters must be added in the
                    // same order as the markers: date, then due date.
                    cmd.CommandText = "INSERT INTO RepairInformation (RepairNo, Date, DueDate, CustomerCode) VALUES ('T-R1', ?, ?, 'C01')";
                    // The repair was taken in three days ago and is due at noon today.
                    cmd.Parameters.AddWithValue("Date", DateTime.Today.AddDays(-3));
                    cmd.Parameters.AddWithValue("DueDate", DateTime.Today.AddHours(12));
                    cmd.ExecuteNonQuery();
                    // The next INSERT has no markers, so the parameters left over from the last
                    // statement are cleared.
                    cmd.Parameters.Clear();
                    cmd.CommandText = "INSERT INTO RepairDetail (RepairNo, Name, Qty, Price, Amount) VALUES ('T-R1', 'Pump', 1, 50, 50)";
                    cmd.ExecuteNonQuery();
                }
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "bbiRepairNotRepair")).PerformClick();
                    Application.DoEvents();
                    // Single() throws unless the command opened exactly one MDI child.
                    DataSet repairs = (DataSet)Field(main.MdiChildren.Single(), "dsSEInventory");
                    // In the screen's table the repair number is the SOrderNoField column, so the
                    // test row is found through it.
                    rows = repairs.Tables["RepairDetail"].Select("SOrderNoField = 'T-R1'");
                }
                finally
                {
                    CloseAll(main);
                    // The seeded rows are deleted after the windows close; Sql reopens the
                    // connection if it is closed.
                    Sql("DELETE FROM RepairDetail WHERE RepairNo = 'T-R1'");
                    Sql("DELETE FROM RepairInformation WHERE RepairNo = 'T-R1'");
                }
            });
            // Exactly one line for T-R1, of reference type W, carrying the detail name Pump.
            Assert.Single(rows);
            Assert.Equal("W", rows[0]["_REFTYPE"].ToString());
            Assert.Equal("Pump", rows[0]["SampCodeField"].ToString());
        }

        /// <summary>
        /// Kit disassembly (bbiInventoryDis): its Load reads the kits (LorveNiaEnum.SQLMasterKit), the inventory and the item sets into the
        /// data set that its kit lookup and grids show (dsInventory1).
        /// </summary>
        [Fact]
        public void KitDisassemblyLoadsTheKits()
        {
            DataRow[] rows = null;
            RunSta(() =>
            {
                Connect();
                if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                    FrmMain.ConnectionStd.Open();
                // INSERT … SELECT … WHERE NOT EXISTS adds the kit only when T-K1 is absent, so a
                // leftover row from an earlier run is not duplicated.
                using (var cmd = new System.Data.Odbc.OdbcCommand("INSERT INTO InventoryKitDis (RefNo, Name, Qty) SELECT 'T-K1', 'Gift box', 2 WHERE NOT EXISTS (SELECT 1 FROM InventoryKitDis WHERE RefNo = 'T-K1')", FrmMain.ConnectionStd))
                    cmd.ExecuteNonQuery();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "bbiInventoryDis")).PerformClick();
                    Application.DoEvents();
                    // The screen's private dsInventory1 holds what its Load read.
                    DataSet inventory = (DataSet)Field(main.MdiChildren.Single(), "dsInventory1");
                    rows = inventory.Tables["InventoryKitDis"].Select("RefNo = 'T-K1'");
                }
                finally
                {
                    CloseAll(main);
                    // The seeded kit is removed whether or not the screen opened.
                    Sql("DELETE FROM InventoryKitDis WHERE RefNo = 'T-K1'");
                }
            });
            Assert.Single(rows);
            Assert.Equal("Gift box", rows[0]["Name"].ToString());
        }

        /// <summary>Currency (bbiCurrency): the currency list shows the currencies of the table currency.</summary>
        [Fact]
        public void CurrencyListsTheCurrencies()
        {
            string[] codes = null;
            RunSta(() =>
            {
                Connect();
                if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                    FrmMain.ConnectionStd.Open();
                // The same conditional insert is used, so THB is added only when it is missing.
                using (var cmd = new System.Data.Odbc.OdbcCommand("INSERT INTO currency (curr_code, curr_symbol, curr_name) SELECT 'THB', 'B', 'Thai Baht' WHERE NOT EXISTS (SELECT 1 FROM currency WHERE curr_code = 'THB')", FrmMain.ConnectionStd))
                    cmd.ExecuteNonQuery();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "bbiCurrency")).PerformClick();
                    Application.DoEvents();
                    ComboBox currencies = (ComboBox)Field(main.MdiChildren.Single(), "cboCurrency");
                    // The combo's DataSource is enumerated as MiscTable objects, and each one
                    // becomes its code and description joined by a space, e.g. "THB Thai Baht".
                    codes = ((System.Collections.IEnumerable)currencies.DataSource).Cast<MiscTable>().Select(c => c.Code + " " + c.Description).ToArray();
                }
                finally
                {
                    CloseAll(main);
                    // The currency is removed after the windows close.
                    Sql("DELETE FROM currency WHERE curr_code = 'THB'");
                }
            });
            Assert.Contains("THB Thai Baht", codes);
        }

        /// <summary>
        /// Inventory budget (bbiInventoryBud): the tree lists the function codes of misc_type (type 'function3').
        /// </summary>
        [Fact]
        public void InventoryBudgetListsTheFunctionCodes()
        {
            string[] nodes = null;
            RunSta(() =>
            {
                Connect();
                if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                    FrmMain.ConnectionStd.Open();
                // Adds function code F1 under type function3 only when it does not already exist.
                using (var cmd = new System.Data.Odbc.OdbcCommand("INSERT INTO misc_type (type, code, description, description_ch) SELECT 'function3', 'F1', 'Sales', 'Sales' WHERE NOT EXISTS (SELECT 1 FROM misc_type WHERE type = 'function3' AND code = 'F1')", FrmMain.ConnectionStd))
                    cmd.ExecuteNonQuery();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "bbiInventoryBud")).PerformClick();
                    Application.DoEvents();
                    TreeView tree = (TreeView)Field(main.MdiChildren.Single(), "tvPelmeDex");
                    // Only top-level nodes are read; each gives its Tag and Text joined by a
                    // space, so code F1 with text Sales becomes "F1 Sales".
                    nodes = tree.Nodes.Cast<TreeNode>().Select(n => n.Tag + " " + n.Text).ToArray();
                }
                finally
                {
                    CloseAll(main);
                    Sql("DELETE FROM misc_type WHERE type = 'function3' AND code = 'F1'");
                }
            });
            Assert.Contains("F1 Sales", nodes);
        }

        /// <summary>
        /// Period setup (barButtonItemAccPeriodSetup): a new start date of the accounting year, saved with the toolbar's Save (rBBToolSave), is
        /// written to PeriodDetail and the twelve accounting periods (AccPeriod) follow it.
        /// </summary>
        [Fact]
        public void PeriodSetupSavesTheYearAndItsPeriods()
        {
            // Created outside the job, so the rows loaded on the STA thread are still there for
            // the asserts.
            DataTable periods = new DataTable(), year = new DataTable();
            RunSta(() =>
            {
                Connect();
                if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                    FrmMain.ConnectionStd.Open();
                // The stored start is reset to 2026-01-01 before the screen loads, so the
                // 2027-04-01 read back afterwards can only have come from the save.
                using (var cmd = new System.Data.Odbc.OdbcCommand("UPDATE PeriodDetail SET DateStart = ?, TimeStamp = NULL WHERE YearPeriod = 'Accounting Period'", FrmMain.ConnectionStd))
                {
                    cmd.Parameters.AddWithValue("DateStart", new DateTime(2026, 1, 1));
                    cmd.ExecuteNonQuery();
                }
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "barButtonItemAccPeriodSetup")).PerformClick();
                    // MdiChildren is read right after the click with no DoEvents, so the screen
                    // must already exist when PerformClick returns.
                    Form screen = main.MdiChildren.Single();
                    DateTimePicker begin = (DateTimePicker)Field(screen, "dtBeginDate");
                    // The picker is given focus before its value changes, as it would have when a
                    // user types a date.
                    begin.Focus();
                    begin.Value = new DateTime(2027, 4, 1);
                    ((BarItem)Field(main, "rBBToolSave")).PerformClick();
                    // Lets the save's pending messages run before the windows are closed.
                    Application.DoEvents();
                }
                finally
                {
                    CloseAll(main);
                }
                // Reopened if closed, so the results can be read after the windows are gone.
                if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                    FrmMain.ConnectionStd.Open();
                // Ordered by AccPeriod, so row 0 is the first period and row 11 the twelfth.
                using (var cmd = new System.Data.Odbc.OdbcCommand("SELECT * FROM AccPeriod ORDER BY AccPeriod", FrmMain.ConnectionStd))
                {
                    periods.Load(cmd.ExecuteReader());
                    // The same command is reused with new text for the second read.
                    cmd.CommandText = "SELECT DateStart FROM PeriodDetail WHERE YearPeriod = 'Accounting Period'";
                    year.Load(cmd.ExecuteReader());
                }
            });
            // Worked numbers: twelve monthly periods starting 2027-04-01 end with the month that
            // begins 2028-03-01, so the last DateEnd is 2028-03-31.
            Assert.Equal(new DateTime(2027, 4, 1), (DateTime)year.Rows[0][0]);
            Assert.Equal(12, periods.Rows.Count);
            Assert.Equal(new DateTime(2027, 4, 1), (DateTime)periods.Rows[0]["DateBegin"]);
            Assert.Equal(new DateTime(2028, 3, 31), (DateTime)periods.Rows[11]["DateEnd"]);
        }

        /// <summary>
        /// Year-end update (barButtonItemYearEnd): its Load reads the periods of PeriodDetail in the order of their begin date and takes the first
        /// period's begin date as the year's start and the thirteenth's as the next year's.
        /// </summary>
        [Fact]
        public void YearEndLoadsTheYearsPeriods()
        {
            int count = 0;
            DateTime start = DateTime.MinValue, finish = DateTime.MinValue;
            RunSta(() =>
            {
                Connect();
                if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                    FrmMain.ConnectionStd.Open();
                // Rows under the test year name T-YE, which the finally block deletes.
                using (var cmd = new System.Data.Odbc.OdbcCommand("INSERT INTO PeriodDetail (YearPeriod, begin_date, end_date, period_year) VALUES ('T-YE', ?, ?, ?)", FrmMain.ConnectionStd))
                {
                    // Thirteen months starting 2031-01-01: i = 0 gives 2031-01-01 to 2031-01-31,
                    // and i = 12 gives 2032-01-01 to 2032-01-31, with the end one day before the
                    // next begin.
                    for (int i = 0; i < 13; i++)
                    {
                        DateTime begin = new DateTime(2031, 1, 1).AddMonths(i);
                        cmd.Parameters.Clear();
                        cmd.Parameters.AddWithValue("begin_date", begin);
                        cmd.Parameters.AddWithValue("end_date", begin.AddMonths(1).AddDays(-1));
                        cmd.Parameters.AddWithValue("period_year", begin.Year);
                        cmd.ExecuteNonQuery();
                    }
                }
                // Null until ShowMain succeeds, so the finally block closes windows only when
                // there are some to close.
                FrmMain main = null;
                try
                {
                    // Inside the try, unlike the other tests, so the seeded periods are deleted
                    // even when ShowMain fails.
                    main = ShowMain();
                    ((BarItem)Field(main, "barButtonItemYearEnd")).PerformClick();
                    Application.DoEvents();
                    Form screen = main.MdiChildren.Single();
                    // Counts only the T-YE rows in the screen's view, so other rows in
                    // PeriodDetail do not change the count.
                    count = ((DataView)Field(screen, "dvwPeriodDetail")).Cast<DataRowView>().Count(r => r["YearPeriod"].ToString() == "T-YE");
                    // The expected values are the first seeded begin date, 2031-01-01, and the
                    // thirteenth, 2032-01-01.
                    start = (DateTime)Field(screen, "pdStart");
                    finish = (DateTime)Field(screen, "pdFinish");
                }
                finally
                {
                    if (main != null)
                        CloseAll(main);
                    if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                        FrmMain.ConnectionStd.Open();
                    // The connection is reopened if needed before all T-YE rows are deleted.
                    using (var cmd = new System.Data.Odbc.OdbcCommand("DELETE FROM PeriodDetail WHERE YearPeriod = 'T-YE'", FrmMain.ConnectionStd))
                        cmd.ExecuteNonQuery();
                }
            });
            Assert.Equal(13, count);
            Assert.Equal(new DateTime(2031, 1, 1), start);
            Assert.Equal(new DateTime(2032, 1, 1), finish);
        }

        /// <summary>
        /// Bank deposit (bbiBankDeposit): a new deposit taken back with the toolbar's Restore (rBBToolRestore) asks the main window for
        /// the toolbar state that the screen's Load set, not for one with every button disabled.
        /// </summary>
        [Fact]
        public void BankDepositRestoreGivesBackTheToolbar()
        {
            // Each value takes a copy of the static FrmMain.pTbrRefresh at one step; DisableAll is
            // only their starting value.
            LorveNiaEnum.RefreshToolbarText loaded = LorveNiaEnum.RefreshToolbarText.DisableAll, adding = loaded, restored = loaded;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "bbiBankDeposit")).PerformClick();
                    Application.DoEvents();
                    // The toolbar state as the deposit screen's Load left it.
                    loaded = FrmMain.pTbrRefresh;
                    ((BarItem)Field(main, "rBBToolAdd")).PerformClick();
                    Application.DoEvents();
                    // The state after Add puts the screen into entry of a new deposit.
                    adding = FrmMain.pTbrRefresh;
                    ((BarItem)Field(main, "rBBToolRestore")).PerformClick();
                    Application.DoEvents();
                    // The state after Restore takes the new deposit back, which must equal the
                    // state after loading.
                    restored = FrmMain.pTbrRefresh;
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.Equal(LorveNiaEnum.RefreshToolbarText.EnableAllExceptSaveEditRestoreWithPrintAttach, loaded);
            Assert.Equal(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore, adding);
            Assert.Equal(loaded, restored);
        }

        /// <summary>
        /// The connection as jbz sets it: the values of HKCU\Software\Agape\&lt;pszApplication&gt;\Connection\&lt;pszDatabase&gt;,
        /// the shared ODBC connection string of ConnectionStringStd, and the settings file (coConfig).
        /// </summary>
        static void Connect()
        {
            // The key path is built from FrmMain's application and database names under the
            // current user's hive.
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\Agape\" + FrmMain.pszApplication + @"\Connection\" + FrmMain.pszDatabase))
            {
                // Missing string values fall back to ""; Port keeps whatever FrmMain.psPort
                // already holds.
                FrmMain.psServer = key.GetValue("ServerName", "") as string;
                FrmMain.psPort = key.GetValue("Port", FrmMain.psPort) as string;
                FrmMain.psFile = key.GetValue("DatabaseNameDSNFile", "") as string;
                FrmMain.psUserID = key.GetValue("UserId", "") as string;
                // The password is stored in its encrypted form and passed through
                // FrmMain.DecryptString.
                FrmMain.psPassword = FrmMain.DecryptString(key.GetValue("Password", "").ToString());
                // Database must hold a numeric string, otherwise int.Parse throws.
                FrmMain.piDatabase = int.Parse(key.GetValue("Database", "") as string);
                // The value counts as true only when it is exactly "Yes".
                FrmMain.pbTrusted = key.GetValue("Trusted Connection", "") as string == "Yes";
            }
            FrmMain.pfFont = new System.Drawing.Font("Arial Unicode MS", 9f);
            // Called only for its effect; its return value is not kept.
            new ConnectionStringStd().ConnectionString();
            FrmMain.pDbfactory = new DbFactoryClass().GetDbFactory();
            DbProviderClass provider = new DbProviderClass();
            // Three separate connections from the same provider, one for each static slot.
            FrmMain.ConnectionDb = provider.GetConnection();
            FrmMain.ConnectionDb1 = provider.GetConnection();
            FrmMain.ConnectionDb2 = provider.GetConnection();
            // Both directories are relative to the current directory, and CreateDirectory does
            // nothing when they already exist.
            Directory.CreateDirectory("Config");
            Directory.CreateDirectory("User");
            FrmMain.coConfig = new Config();
            FrmMain.coConfig.cfgFile = @"Config\State.xml";
        }

        /// <summary>Runs a statement on the shared connection, the values taken as its parameters in order.</summary>
        static void Sql(string text, params object[] values)
        {
            // Opens the shared connection on demand, like every other direct query in this class.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();
            using (var cmd = new System.Data.Odbc.OdbcCommand(text, FrmMain.ConnectionStd))
            {
                foreach (object v in values)
                    cmd.Parameters.AddWithValue("p" + cmd.Parameters.Count, v);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>The rows a query gives on the shared connection, the values taken as its parameters in order.</summary>
        static DataTable Query(string text, params object[] values)
        {
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();
            DataTable table = new DataTable();
            using (var cmd = new System.Data.Odbc.OdbcCommand(text, FrmMain.ConnectionStd))
            {
                foreach (object v in values)
                    cmd.Parameters.AddWithValue("p" + cmd.Parameters.Count, v);
                // Load takes its columns from the reader's schema.
                table.Load(cmd.ExecuteReader());
            }
            return table;
        }

        /// <summary>
        /// The main window shown as it is once jbz has connected and the licence check has passed: jbz itself
        /// (its Load) does not run, so that the screens' own Load runs as MDI children of a visible window.
        /// </summary>
        static FrmMain ShowMain()
        {
            // Both lists are static and shared by every test, so what an earlier job collected is
            // cleared first.
            errors.Clear();
            dialogs.Clear();
            // Each subscription is removed again in CloseAll, so every ShowMain must be paired
            // with a CloseAll.
            Application.ThreadException += KeepError;
            Application.Idle += CloseDialogs;
            // The constructor wires jbz to Load.
            FrmMain main = new FrmMain();
            // CreateDelegate builds a delegate with the same target and method as the one the form
            // subscribed, and delegates with equal target and method compare equal, so -= removes
            // it. jbz must be a private instance method with an EventHandler signature.
            main.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), main, typeof(FrmMain).GetMethod("jbz", BindingFlags.NonPublic | BindingFlags.Instance));
            // jbz's skin colours and views of its tables (set before the check), and the codes it loads once the check has passed.
            typeof(FrmMain).GetMethod("ApplySkinColors", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, null);
            // The static views below are built over tables of the main window's own dsCommon1 data
            // set.
            DataSet irt = (DataSet)Field(main, "dsCommon1");
            // Empty filter, sorted by ID, over current rows only.
            FrmMain.dataView1 = new DataView(irt.Tables["FormLabel"], "", "ID", DataViewRowState.CurrentRows);
            FrmMain.dvAccount = new DataView(irt.Tables["AccInformation"], "", "Type", DataViewRowState.CurrentRows);
            FrmMain.dvControlAC = new DataView(irt.Tables["ControlDef"], "", "ID", DataViewRowState.CurrentRows);
            FrmMain.dvPeriodAC = new DataView(irt.Tables["AccPeriod"]);
            FrmMain.dvCurrencyRate = new DataView(irt.Tables["CurrencyTable"]);
            FrmMain.dvInventoryBarcode = new DataView(irt.Tables["InventoryBarcode"], "", "Barcode", DataViewRowState.CurrentRows);
            FrmMain.dvItemSet = new DataView(irt.Tables["InventoryManyUnits"]);
            FrmMain.dvMiscTable = new DataView(irt.Tables["MiscTable"]);
            // Loads the misc codes once the views exist.
            FrmMain.LoadMiscTable();
            // The working date that the login (FrmLogin, after the check) sets from its date picker: today.
            FrmMain.pdDate = DateTime.Today;
            // Shown so that screens opened by commands have a visible MDI parent.
            main.Show();
            return main;
        }

        /// <summary>Closes every window the job left, without their closing handlers (exit prompt, saving the layout).</summary>
        static void CloseAll(FrmMain main)
        {
            // ToArray snapshots OpenForms, because disposing a form removes it from the collection
            // during the loop; the main window is disposed last.
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != main).ToArray())
                Quiet(f).Dispose();
            Quiet(main).Dispose();
            // Unhooked before any rethrow, so a failing job does not leave handlers that would act
            // on the next test's windows.
            Application.ThreadException -= KeepError;
            Application.Idle -= CloseDialogs;
            // Only the first error is rethrown, as the inner exception; any later ones are
            // dropped.
            if (errors.Count > 0)
                throw new Exception("A window's handler failed.", errors[0]);
        }

        /// <summary>An exception in a window's handler, which Mono's Windows Forms would answer by closing every window.</summary>
        static readonly System.Collections.Generic.List<Exception> errors = new System.Collections.Generic.List<Exception>();
        /// <summary>
        /// While a ThreadException handler is attached, exceptions from message-loop handlers go
        /// here instead of the default handling.
        /// </summary>
        static void KeepError(object sender, ThreadExceptionEventArgs e) { errors.Add(e.Exception); }

        /// <summary>The dialogs that came up (and were closed) while the job ran.</summary>
        static readonly System.Collections.Generic.List<string> dialogs = new System.Collections.Generic.List<string>();
        /// <summary>
        /// Runs on every Idle, closing each modal form it finds. The login tests build FrmMain
        /// without ShowMain, so their dialog is left to their own idle handlers.
        /// </summary>
        static void CloseDialogs(object sender, EventArgs e)
        {
            // Snapshot taken before closing, since Close changes OpenForms.
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
            {
                // For example, a FrmX whose two controls read Yes and No is recorded as "FrmX
                // Yes|No".
                dialogs.Add(f.GetType().Name + " " + string.Join("|", f.Controls.Cast<Control>().Select(c => c.Text)));
                // Closing handlers are stripped first, so a prompt raised while closing cannot
                // block the job.
                Quiet(f).Close();
            }
        }

        /// <summary>The form without its Closing/Closed handlers (Mono's Form keeps them under these keys).</summary>
        static Form Quiet(Form form)
        {
            // Component keeps its event handlers in the non-public Events list, reached here
            // through reflection.
            var events = (System.ComponentModel.EventHandlerList)typeof(System.ComponentModel.Component).GetProperty("Events", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            // Form stores each closing event under a private static key object; setting that entry
            // to null drops every handler subscribed to it.
            foreach (string key in new[] { "ClosingEvent", "FormClosingEvent", "ClosedEvent", "FormClosedEvent" })
                events[typeof(Form).GetField(key, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)] = null;
            return form;
        }

        /// <summary>
        /// Reads an instance field, public or not, by name from the runtime type. Private fields
        /// declared on a base class are not found, and an unknown name makes GetField return null,
        /// so the following GetValue throws.
        /// </summary>
        static object Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>Runs the job on an STA thread; gives back the forms left open if it does not end in a minute.</summary>
        static string RunSta(Action job)
        {
            // Set on the STA thread and read after Join.
            Exception error = null;
            // The exception is caught inside the thread so it can be rethrown on the test thread;
            // an exception left unhandled on a thread would end the process.
            Thread thread = new Thread(() => { try { job(); } catch (Exception e) { error = e; } });
            // Windows Forms needs a single-threaded apartment, and the state must be set before
            // Start.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            string open = "";
            // Waits up to 60 seconds; on timeout the thread keeps running and only the titles of
            // the open forms are collected.
            if (!thread.Join(60000))
                open = string.Join(", ", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + " '" + f.Text + "'"));
            // Checked even after a timeout, and wrapped so that the job's own exception becomes
            // the inner exception.
            if (error != null)
                throw new Exception("The job failed.", error);
            return open;
        }
    

        /// <summary>
        /// Log In (rBBActLogIn) with one user in Employee (as the database that setup.sh makes holds E001 only): a wrong
        /// password of that user is refused with a message and the dialog stays, as with more users.
        /// </summary>
        [Fact]
        public void LogInWithTheOnlyUserRefusesAWrongPassword()
        {
            // Texts of the modal boxes other than the login dialog that came up while logging in.
            var refused = new System.Collections.Generic.List<string>();
            bool stayed = false, loggedIn = true;
            RunSta(() =>
            {
                Connect();
                // Removes a leftover test user before inserting it again.
                Sql("DELETE FROM Employee WHERE Employee_Id = 'M38-U1'");
                Sql("INSERT INTO Employee (Employee_Id, Employee_Password, Position_Id, Is_Cost, Is_Discount, Is_Price, Is_Hide_Price) VALUES ('M38-U1', ?, 'P01', true, false, true, false)",
                    new EncryptDecrypt().Encrypt("m38-secret"));
                // Saved and restored in finally, because a login that goes through can change it.
                string psTitle = FrmMain.psTitle;
                try
                {
                    using (FrmMain main = new FrmMain())
                    {
                        // Idle keeps firing while the OK handler runs, so the flag makes sure the
                        // credentials are entered only once.
                        bool typed = false;
                        EventHandler idle = null;
                        idle = (s, e) =>
                        {
                            // Any modal form that is not the login dialog is treated as the
                            // refusal message; it is recorded and closed, and the login is handled
                            // on a later idle.
                            Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && !(f is FrmLogin));
                            if (box != null)
                            {
                                refused.Add(MessageText(box));
                                box.Close();
                                return;
                            }
                            FrmLogin login = Application.OpenForms.OfType<FrmLogin>().FirstOrDefault(f => f.Visible);
                            if (login == null || typed)
                                return;
                            typed = true;
                            // The users that the dialog read, narrowed to the one user of such a database.
                            ((DataView)Field(login, "DataViewSearch")).RowFilter = "Employee_Id = 'M38-U1'";
                            ((TextBox)Field(login, "txtComputer")).Text = "M38-U1";
                            ((TextBox)Field(login, "txtPassword")).Text = "wrong";
                            ((Button)Field(login, "btnOK")).PerformClick();
                            // If the OK handler had disposed the dialog, the wrong password would
                            // have been accepted.
                            stayed = !login.IsDisposed;
                            // pbOK is cleared before the click, so true here can only mean the OK
                            // handler set it.
                            loggedIn = FrmMain.pbOK;
                            Application.Idle -= idle;
                            // Closed only if still open, so that PerformClick can return.
                            if (stayed)
                                login.Close();
                        };
                        Application.Idle += idle;
                        // Cleared so that a value left by earlier code cannot pass as a login.
                        FrmMain.pbOK = false;
                        try
                        {
                            ((BarItem)Field(main, "rBBActLogIn")).PerformClick();
                        }
                        catch (System.Data.Odbc.OdbcException)
                        {
                            // A login that passes goes on to the user's rights (GetFormRole), whose given SQL ("Exec ...")
                            // PostgreSQL can't run; the asserts below tell what the dialog did.
                        }
                    }
                }
                finally
                {
                    // Static state is put back even when the job fails.
                    FrmMain.psTitle = psTitle;
                    FrmMain.pbOK = false;
                    Sql("DELETE FROM Employee WHERE Employee_Id = 'M38-U1'");
                }
            });
            // The login was not accepted, the dialog stayed open, and exactly one message came up
            // with the text Exceed Login.
            Assert.False(loggedIn);
            Assert.True(stayed);
            Assert.Equal(new[] { "Exceed Login" }, refused);
        }
    }
}
