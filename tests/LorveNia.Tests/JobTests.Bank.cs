/*
 * Drives the bank deposit, bank deposit return and bank report screens end to end through the main
 * window. Each test opens the main window with ShowMain, clicks a ribbon item fetched by its field
 * name, and pumps the message loop with Application.DoEvents so the click's handlers and the new
 * screen's Load run. It then reads the screen's controls, views or FrmMain's static toolbar state
 * through Field. Tests that insert rows give them codes starting with 'T-' and delete them with
 * the same LIKE 'T-%' both before inserting and in finally. Results are copied into locals
 * declared outside RunSta's body and asserted only after it returns.
 */
using System.Collections;
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace LorveNia.Tests
{
    /// <summary>The bank screens' jobs (deposit, deposit return, bank reports), run from the ribbon as JobTests does.</summary>
    public partial class JobTests
    {
        /// <summary>
        /// Bank deposit return (bbiBankWithdrawalRT): the toolbar's Add (rBBToolAdd) starts a new entry (a new header row, the toolbar for
        /// Save and Restore), and its Restore (rBBToolRestore) drops that row and gives back the toolbar the Load set.
        /// </summary>
        [Fact]
        public void BankDepositReturnAddsAndRestoresThroughTheToolbar()
        {
            // Every state starts as DisableAll, which none of the expected values equals, so a
            // step that never ran cannot pass the first assert.
            LorveNiaEnum.RefreshToolbarText loaded = LorveNiaEnum.RefreshToolbarText.DisableAll, adding = loaded, restored = loaded;
            // The -1 markers cannot match a real count, so before + 1 == added only holds when
            // both counts were read.
            int before = -1, added = -1, after = -1;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "bbiBankWithdrawalRT")).PerformClick();
                    // Without this pump the MDI child and its Load have not run yet, and
                    // MdiChildren would still be empty.
                    Application.DoEvents();
                    // Single throws on zero or on more than one child, so this also checks that
                    // the click opened exactly one screen.
                    Form screen = main.MdiChildren.Single();
                    // The header DataView is counted at each step, so the asserts see the row that
                    // Add puts in and Restore takes out.
                    DataView headers = (DataView)Field(screen, "dvHeader");
                    // pTbrRefresh is a static on FrmMain that the screen sets, and it is read
                    // after each click to see which toolbar set that step left.
                    loaded = FrmMain.pTbrRefresh;
                    before = headers.Count;
                    ((BarItem)Field(main, "rBBToolAdd")).PerformClick();
                    Application.DoEvents();
                    adding = FrmMain.pTbrRefresh;
                    // Add should leave one more header row than Load did. For example, before 3
                    // gives added 4.
                    added = headers.Count;
                    ((BarItem)Field(main, "rBBToolRestore")).PerformClick();
                    Application.DoEvents();
                    restored = FrmMain.pTbrRefresh;
                    after = headers.Count;
                }
                finally
                {
                    // CloseAll runs in finally so a failing step does not leave the main window
                    // and its child open for the next test.
                    CloseAll(main);
                }
            });
            Assert.Equal(LorveNiaEnum.RefreshToolbarText.EnableAllExceptSaveEditRestoreWithPrint, loaded);
            Assert.Equal(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore, adding);
            Assert.Equal(before + 1, added);
            Assert.Equal(loaded, restored);
            Assert.Equal(before, after);
        }

        /// <summary>
        /// Bank deposit return (bbiBankWithdrawalRT): its Load fills the tax and currency lists from MiscTable's rows of their main types
        /// (PBSTTax, CurrencyCode), so the tax combo offers the tax codes.
        /// </summary>
        [Fact]
        public void BankDepositReturnListsTheTaxCodes()
        {
            // The list stays null unless the combo was read, and Assert.Contains then fails on the
            // null collection.
            string[] taxes = null;
            RunSta(() =>
            {
                Connect();
                // The delete runs before the insert so rows left by an interrupted run do not
                // duplicate the test rows.
                Sql("DELETE FROM MiscTable WHERE Code LIKE 'T-%'");
                // One row per main type: the tax row must appear in the combo, and the currency
                // row checks that the lists are kept apart.
                Sql("INSERT INTO MiscTable (MainType, Code, Description) VALUES ('PBSTTax', 'T-TX', 'Test tax'), ('CurrencyCode', 'T-CU', 'Test currency')");
                // main stays null if ShowMain throws, so finally closes windows only when they
                // were opened but still clears the inserted rows.
                FrmMain main = null;
                try
                {
                    main = ShowMain();
                    ((BarItem)Field(main, "bbiBankWithdrawalRT")).PerformClick();
                    Application.DoEvents();
                    // The screen field named usr is read as a ComboBox, and its items are what the
                    // assert checks.
                    ComboBox tax = (ComboBox)Field(main.MdiChildren.Single(), "usr");
                    // GetItemText returns each item's displayed text, so the asserts compare
                    // descriptions rather than codes.
                    taxes = tax.Items.Cast<object>().Select(i => tax.GetItemText(i)).ToArray();
                }
                finally
                {
                    if (main != null)
                        CloseAll(main);
                    // The cleanup repeats the opening delete so the test rows do not outlive the
                    // test even when a step throws.
                    Sql("DELETE FROM MiscTable WHERE Code LIKE 'T-%'");
                }
            });
            Assert.Contains("Test tax", taxes);
            // The currency description must be absent, which shows that only PBSTTax rows feed the
            // tax combo.
            Assert.DoesNotContain("Test currency", taxes);
        }

        /// <summary>
        /// Bank reports (bbiReportManagement): the report by bank process type (cbType 4, process type '0') lists the bank books of BANK_R1
        /// that are posted, active and of that type, dated from the start date to the whole end date.
        /// </summary>
        [Fact]
        public void BankReportListsThePostedBankBooksOfTheType()
        {
            string[] listed = null;
            RunSta(() =>
            {
                Connect();
                // jbz's false literal for PostgreSQL (piDatabase 4), which the report's SQL puts in its text.
                FrmMain.pszFalse = "False";
                // Earlier 'T-' bank books are cleared first, so the report lists only the four
                // rows inserted next.
                Sql("DELETE FROM BANK_R1 WHERE BKR_ID LIKE 'T-%'");
                // T-B1 passes every filter and is stamped late on the end day, which needs the end
                // date taken as a whole day. T-B2 is not posted, T-B3 has process type '1' and
                // T-B4 falls after the end date, so each fails one filter.
                Sql("INSERT INTO BANK_R1 (BKR_ID, CHR_CODE, BBH_NAME, PLM_COST, BKR_PROCTYPE, BKR_ACTIVE, BKR_POST, BKR_INAC, DAT_DATE) VALUES " +
                    "('T-B1', 'CH1', 'Main branch', 120.5, '0', false, true, false, '2031-03-31 17:45'), " +
                    "('T-B2', 'CH1', 'Main branch', 80, '0', false, false, false, '2031-03-10'), " +
                    "('T-B3', 'CH1', 'Main branch', 70, '1', false, true, false, '2031-03-10'), " +
                    "('T-B4', 'CH1', 'Main branch', 60, '0', false, true, false, '2031-04-01')");
                // main is null until ShowMain returns, and the check in finally relies on that.
                FrmMain main = null;
                try
                {
                    main = ShowMain();
                    ((BarItem)Field(main, "bbiReportManagement")).PerformClick();
                    Application.DoEvents();
                    Form screen = main.MdiChildren.Single();
                    ((DateTimePicker)Field(screen, "dpStartDate")).Value = new DateTime(2031, 3, 1);
                    ((DateTimePicker)Field(screen, "dpEndDate")).Value = new DateTime(2031, 3, 31);
                    ((ComboBox)Field(screen, "cbType")).SelectedIndex = 4;
                    // The pump lets the handlers for the picker and combo changes reload the
                    // report grid before it is read.
                    Application.DoEvents();
                    // gcMain's MainView is cast to GridView so rows can be read by handle and
                    // field name.
                    GridView view = (GridView)((DevExpress.XtraGrid.GridControl)Field(screen, "gcMain")).MainView;
                    // The invariant "0.00" format turns 120.5 into "120.50" whatever the machine's
                    // culture.
                    listed = Enumerable.Range(0, view.RowCount).Select(i => view.GetRowCellValue(i, "BKR_ID") + " " + view.GetRowCellValue(i, "BBH_NAME") + " " +
                        Convert.ToDecimal(view.GetRowCellValue(i, "PLM_COST")).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture)).ToArray();
                }
                finally
                {
                    if (main != null)
                        CloseAll(main);
                    Sql("DELETE FROM BANK_R1 WHERE BKR_ID LIKE 'T-%'");
                }
            });
            // The single expected entry is T-B1, so any of the other three rows being listed fails
            // the test.
            Assert.Equal(new[] { "T-B1 Main branch 120.50" }, listed);
        }

        /// <summary>
        /// Bank reports (bbiReportManagement): the report by entry date (cbType 0) lists the period's posted receipts of active customers
        /// (DEBTOR type '0') with the name of their code (MISC_TABLE), in the order of their period; the payments (type '1')
        /// go to the report's other table.
        /// </summary>
        [Fact]
        public void BankReportByDateListsThePeriodsReceipts()
        {
            string[] receipts = null, payments = null;
            RunSta(() =>
            {
                Connect();
                FrmMain.pszFalse = "False";
                // Clearing first removes 'T-' rows in all five tables, so the sums and lists below
                // see only this test's data.
                CleanDebtors();
                // The customer is inserted active and not inactive, which the report filters on.
                Sql("INSERT INTO Customer (CST_CODE, CST_NAME, CST_INAC, CST_ACTIVE) VALUES ('T-C1', 'Test customer', false, true)");
                // Two MISC_TABLE codes give the names Transfer and Cash that the report joins to
                // each debtor row.
                Sql("INSERT INTO MISC_TABLE (PLM_CODE, PLM_NAME, PLM_INAC) VALUES ('T-P1', 'Transfer', false), ('T-P2', 'Cash', false)");
                // Rows one and two are posted receipts dated in the range, with 300 and 200. Row
                // three is not posted, row four is dated after the end, and row five is a type '1'
                // payment of cost 50.
                Sql("INSERT INTO DEBTOR (CST_CODE, PLM_CODE, DEA_PERIOD, PLM_SUEB, PLM_COST, DEA_TYPE, DEA_ACTIVE, DEA_POST, DAT_DATE) VALUES " +
                    "('T-C1', 'T-P1', '2031-03', 300, 0, '0', false, true, '2031-03-20'), " +
                    "('T-C1', 'T-P2', '2031-02', 200, 0, '0', false, true, '2031-03-02'), " +
                    "('T-C1', 'T-P1', '2031-03', 100, 0, '0', false, false, '2031-03-21'), " +
                    "('T-C1', 'T-P1', '2031-04', 400, 0, '0', false, true, '2031-04-02'), " +
                    "('T-C1', 'T-P2', '2031-03', 0, 50, '1', false, true, '2031-03-22')");
                FrmMain main = null;
                try
                {
                    main = ShowMain();
                    ((BarItem)Field(main, "bbiReportManagement")).PerformClick();
                    Application.DoEvents();
                    Form screen = main.MdiChildren.Single();
                    ((DateTimePicker)Field(screen, "dpStartDate")).Value = new DateTime(2031, 3, 1);
                    ((DateTimePicker)Field(screen, "dpEndDate")).Value = new DateTime(2031, 3, 31);
                    ((ComboBox)Field(screen, "cbType")).SelectedIndex = 0;
                    Application.DoEvents();
                    GridView view = (GridView)((DevExpress.XtraGrid.GridControl)Field(screen, "gcMain")).MainView;
                    // Rows are filtered on CST_CODE 'T-C1' so other debtors already in the
                    // database do not change the list.
                    receipts = Enumerable.Range(0, view.RowCount).Where(i => view.GetRowCellValue(i, "CST_CODE").ToString() == "T-C1")
                        .Select(i => view.GetRowCellValue(i, "DEA_PERIOD") + " " + view.GetRowCellValue(i, "PLM_NAME") + " " + Convert.ToDecimal(view.GetRowCellValue(i, "PLM_SUEB")).ToString("0", System.Globalization.CultureInfo.InvariantCulture)).ToArray();
                    // The payments side is read from the screen's dsCommon data set, in its
                    // TaxData table.
                    DataTable other = ((dsCommon)Field(screen, "commonData")).TaxData;
                    // DataTable.Select takes a filter expression, and each matching row becomes
                    // its name followed by its cost.
                    payments = other.Select("CST_CODE = 'T-C1'").Select(r => r["PLM_NAME"] + " " + Convert.ToDecimal(r["PLM_COST"]).ToString("0", System.Globalization.CultureInfo.InvariantCulture)).ToArray();
                }
                finally
                {
                    if (main != null)
                        CloseAll(main);
                    CleanDebtors();
                }
            });
            // The expected order puts the earlier period first, with the 200 Cash receipt ahead of
            // the 300 Transfer one.
            Assert.Equal(new[] { "2031-02 Cash 200", "2031-03 Transfer 300" }, receipts);
            // Only the type '1' row lands in the other table, with its cost of 50 under the Cash
            // name.
            Assert.Equal(new[] { "Cash 50" }, payments);
        }

        /// <summary>
        /// Bank reports (bbiReportManagement): the expense summary (cbType 14) lists each customer's posted invoices of the period as one
        /// total (RefType 1) and each posted credit note as a negative amount (RefType 3).
        /// </summary>
        [Fact]
        public void BankExpenseSummaryTotalsTheInvoicesAndCreditNotes()
        {
            string[] listed = null;
            RunSta(() =>
            {
                Connect();
                FrmMain.pszFalse = "False";
                CleanDebtors();
                Sql("INSERT INTO Customer (CST_CODE, CST_NAME, CST_INAC, CST_ACTIVE) VALUES ('T-C1', 'Test customer', false, true)");
                // Invoices of 100 and 40 are posted and inside the range, the 40 on the end day
                // with a time part, so they should total 140. The 500 invoice is unposted and the
                // 700 one falls after the end.
                Sql("INSERT INTO INVOICE (CST_CODE, PLM_COST, INV_ACTIVE, INV_POST, DAT_DATE) VALUES " +
                    "('T-C1', 100, 0, 1, '2031-03-05'), ('T-C1', 40, 0, 1, '2031-03-31 09:00'), ('T-C1', 500, 0, 0, '2031-03-06'), ('T-C1', 700, 0, 1, '2031-04-01')");
                // Only the posted 15 credit note counts, and it is expected as -15. The 90 note is
                // not posted.
                Sql("INSERT INTO CREDIT_NOTE (CST_CODE, PLM_COST, CTN_ACTIVE, CTN_POST, DAT_DATE) VALUES " +
                    "('T-C1', 15, false, true, '2031-03-10'), ('T-C1', 90, false, false, '2031-03-11')");
                FrmMain main = null;
                try
                {
                    main = ShowMain();
                    ((BarItem)Field(main, "bbiReportManagement")).PerformClick();
                    Application.DoEvents();
                    Form screen = main.MdiChildren.Single();
                    ((DateTimePicker)Field(screen, "dpStartDate")).Value = new DateTime(2031, 3, 1);
                    ((DateTimePicker)Field(screen, "dpEndDate")).Value = new DateTime(2031, 3, 31);
                    ((ComboBox)Field(screen, "cbType")).SelectedIndex = 14;
                    Application.DoEvents();
                    GridView view = (GridView)((DevExpress.XtraGrid.GridControl)Field(screen, "gcMain")).MainView;
                    // Each row becomes its RefType, customer name and cost, which separates the
                    // invoice total from the credit note.
                    listed = Enumerable.Range(0, view.RowCount).Where(i => view.GetRowCellValue(i, "CST_CODE").ToString() == "T-C1")
                        .Select(i => view.GetRowCellValue(i, "RefType") + " " + view.GetRowCellValue(i, "CST_NAME") + " " + Convert.ToDecimal(view.GetRowCellValue(i, "PLM_COST")).ToString("0", System.Globalization.CultureInfo.InvariantCulture)).ToArray();
                }
                finally
                {
                    if (main != null)
                        CloseAll(main);
                    CleanDebtors();
                }
            });
            // 100 + 40 gives the 140 invoice total under RefType 1, and the credit note appears
            // once as -15 under RefType 3.
            Assert.Equal(new[] { "1 Test customer 140", "3 Test customer -15" }, listed);
        }

        /// <summary>
        /// Customer rows are deleted last, after the tables whose rows carry a customer code.
        /// </summary>
        static void CleanDebtors()
        {
            Sql("DELETE FROM DEBTOR WHERE CST_CODE LIKE 'T-%'");
            Sql("DELETE FROM MISC_TABLE WHERE PLM_CODE LIKE 'T-%'");
            Sql("DELETE FROM INVOICE WHERE CST_CODE LIKE 'T-%'");
            Sql("DELETE FROM CREDIT_NOTE WHERE CST_CODE LIKE 'T-%'");
            Sql("DELETE FROM Customer WHERE CST_CODE LIKE 'T-%'");
        }

        /// <summary>
        /// Bank deposit (bbiBankDeposit): its Load sets the listing pages' date ranges, the ones their reloads read, from the
        /// first accounting period's begin to today, in the search page's and the detail page's start and end pickers.
        /// </summary>
        [Fact]
        public void BankDepositLoadSetsTheListingRangesFromTheFirstPeriod()
        {
            // The period starts on the first day of the current year, so the expected start of
            // each range is known before the screen opens.
            DateTime begin = new DateTime(DateTime.Today.Year, 1, 1);
            // MinValue markers make a picker that was never read fail its assert.
            DateTime searchStart = DateTime.MinValue, searchEnd = searchStart, detailStart = searchStart, detailEnd = searchStart;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                // The static period view is saved here because the test swaps it out, and finally
                // puts it back for later tests.
                DataView periods = FrmMain.dvPeriodAC;
                try
                {
                    DataTable table = new DataTable();
                    table.Columns.Add("AccPeriod", typeof(int));
                    table.Columns.Add("DateBegin", typeof(DateTime));
                    table.Columns.Add("DateEnd", typeof(DateTime));
                    table.Rows.Add(1, begin, begin.AddMonths(1).AddDays(-1));
                    // The view is replaced before the click, because the screen reads it during
                    // its Load.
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
                    // Restoring the shared static view keeps other tests from seeing this one-row
                    // table.
                    FrmMain.dvPeriodAC = periods;
                    CloseAll(main);
                }
            });
            Assert.Equal(begin, searchStart);
            // The search end is compared by its date only, because it may carry a time of day.
            Assert.Equal(DateTime.Today, searchEnd.Date);
            Assert.Equal(begin, detailStart);
            // The detail end is compared as a whole value, so it must be today with no time part.
            Assert.Equal(DateTime.Today, detailEnd);
        }

        /// <summary>
        /// Bank deposit (bbiBankDeposit): a key typed into the document date while a new deposit is added (rBBToolAdd) leaves it in
        /// adding, with the toolbar for Save and Restore; it does not start editing the deposit as it does while browsing.
        /// </summary>
        [Fact]
        public void BankDepositKeyInTheDateWhileAddingKeepsAdding()
        {
            LorveNiaEnum.RefreshToolbarText adding = LorveNiaEnum.RefreshToolbarText.DisableAll, typed = adding;
            // editing starts true, so Assert.False passes only when bIsEditing was actually read
            // as false.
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
                    ((BarItem)Field(main, "rBBToolAdd")).PerformClick();
                    Application.DoEvents();
                    adding = FrmMain.pTbrRefresh;
                    // The date box is handled as a plain Control, because OnKeyPress is declared
                    // on Control.
                    Control date = (Control)Field(screen, "dateDocument");
                    // OnKeyPress is protected, so it is called by reflection. That raises the
                    // control's KeyPress handlers with '1' as a typed key would, without needing
                    // focus or real input.
                    typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(date, new object[] { new KeyPressEventArgs('1') });
                    Application.DoEvents();
                    typed = FrmMain.pTbrRefresh;
                    // bIsEditing is the screen's own flag, cast from the object that Field
                    // returns.
                    editing = (bool)Field(screen, "bIsEditing");
                    ((BarItem)Field(main, "rBBToolRestore")).PerformClick();
                    // Restore is pumped so the added entry is dropped before CloseAll closes the
                    // screen.
                    Application.DoEvents();
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.Equal(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore, adding);
            // The key press must leave the toolbar exactly as Add set it.
            Assert.Equal(adding, typed);
            Assert.False(editing);
        }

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
                    ((BarItem)Field(main, "bbiBankWithdrawalRT")).PerformClick();
                    Application.DoEvents();
                    // The screen's own TabControl1 is driven directly instead of clicking its
                    // tabs.
                    TabControl tabs = (TabControl)Field(main.MdiChildren.Single(), "TabControl1");
                    loaded = FrmMain.pTbrRefresh;
                    // Changing SelectedIndex in code raises the same change handling as a click on
                    // the second page.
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
            // On the list page the toolbar state is DisableAll, with nothing enabled.
            Assert.Equal(LorveNiaEnum.RefreshToolbarText.DisableAll, list);
            // Going back to the first page must restore the Load toolbar, not leave the list
            // page's state behind.
            Assert.Equal(loaded, entry);
        }

        /// <summary>The toolbar's Add (rBBToolAdd) starts the new entry on the working date in the screen's date box.</summary>
        [Fact]
        public void BankDepositReturnAddStartsOnTheWorkingDate()
        {
            // The two markers differ, so the assert fails unless both the working date and the
            // shown date were read.
            DateTime shown = DateTime.MinValue, working = DateTime.MaxValue;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "bbiBankWithdrawalRT")).PerformClick();
                    Application.DoEvents();
                    DateTimePicker date = (DateTimePicker)Field(main.MdiChildren.Single(), "dtBNK_DATE");
                    // pdDate is the program's working date, and only its date part is compared.
                    working = FrmMain.pdDate.Date;
                    // Moving the picker three days back makes sure that Add really resets it to
                    // the working date.
                    date.Value = working.AddDays(-3);
                    ((BarItem)Field(main, "rBBToolAdd")).PerformClick();
                    Application.DoEvents();
                    // .Date drops any time part that Add may set, so only the day is compared.
                    shown = date.Value.Date;
                    ((BarItem)Field(main, "rBBToolRestore")).PerformClick();
                    Application.DoEvents();
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.Equal(working, shown);
        }

        /// <summary>
        /// Bank deposit (bbiBankDeposit): the toolbar's New (rBBToolAdd) starts the deposit's lines with one blank line in the
        /// designer's entry grid (AddNewRecord's AddNew on its view), which becomes the grid's focused row; Restore (rBBToolRestore)
        /// takes it out again.
        /// </summary>
        [Fact]
        public void BankDepositNewGivesTheEntryGridABlankLine()
        {
            int before = -1, added = -1, focused = -1, restored = -1;
            // Detached is the fallback when no row is focused, and the Added assert then fails.
            DataRowState state = DataRowState.Detached;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "bbiBankDeposit")).PerformClick();
                    Application.DoEvents();
                    GridView entry = (GridView)Field(main.MdiChildren.Single(), "gridViewEntry");
                    before = entry.RowCount;
                    ((BarItem)Field(main, "rBBToolAdd")).PerformClick();
                    Application.DoEvents();
                    added = entry.RowCount;
                    focused = entry.FocusedRowHandle;
                    // GetFocusedDataRow can return null, and the ?. with ?? keeps Detached in that
                    // case.
                    state = entry.GetFocusedDataRow()?.RowState ?? DataRowState.Detached;
                    ((BarItem)Field(main, "rBBToolRestore")).PerformClick();
                    Application.DoEvents();
                    restored = entry.RowCount;
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.Equal(1, added);
            // Handle 0 is the grid's first data row, so the new blank line is the one focused.
            Assert.Equal(0, focused);
            // A row added to the table and not yet accepted has the Added state.
            Assert.Equal(DataRowState.Added, state);
            // Restore should bring the row count back to its value before New, taking the blank
            // line out.
            Assert.Equal(before, restored);
        }

        /// <summary>
        /// Bank deposit (bbiBankDeposit): a vendor's deposit with no tax type or rate loads with the others; the tax combo
        /// lists it with an empty code next to a taxed one.
        /// </summary>
        [Fact]
        public void BankDepositLoadsADepositWithNoTax()
        {
            string[] taxes = null;
            RunSta(() =>
            {
                Connect();
                // Earlier test vendors and purchases are removed first so the combo lists only
                // these two deposits, plus any real ones.
                CleanDeposits();
                Sql("INSERT INTO tbl_Vendor (VendId, ContactOnly) VALUES ('T-V1', 'Taxed vendor'), ('T-V2', 'Untaxed vendor')");
                // T-V1's purchase carries tax type VAT at rate 7, while T-V2's has NULL tax id,
                // type and rate.
                Sql("INSERT INTO tbl_Purchase (VendId, TaxId, PINo, PInoType, TaxType1, TaxRate1) VALUES " +
                    "('T-V1', 'T-X', '0', 'DPS', 'VAT', '7'), ('T-V2', NULL, '0', 'DPS', NULL, NULL)");
                FrmMain main = null;
                try
                {
                    main = ShowMain();
                    ((BarItem)Field(main, "bbiBankDeposit")).PerformClick();
                    Application.DoEvents();
                    // The screen field named ambt is read as the tax ComboBox.
                    ComboBox tax = (ComboBox)Field(main.MdiChildren.Single(), "ambt");
                    // The combo's DataSource is enumerated as MiscTable items, each turned into
                    // its Code and Description joined by "/".
                    taxes = ((IEnumerable)tax.DataSource).Cast<MiscTable>().Select(t => t.Code + "/" + t.Description).ToArray();
                }
                finally
                {
                    if (main != null)
                        CloseAll(main);
                    CleanDeposits();
                }
            });
            // "VAT/7" is T-V1's tax type and rate as code and description.
            Assert.Contains("VAT/7", taxes);
            // "/" is an item whose code and description are both empty, the entry for the deposit
            // with no tax.
            Assert.Contains("/", taxes);
        }

        /// <summary>
        /// Purchases are deleted before vendors, so no purchase is left naming a vendor that was
        /// already removed.
        /// </summary>
        static void CleanDeposits()
        {
            Sql("DELETE FROM tbl_Purchase WHERE VendId LIKE 'T-%'");
            Sql("DELETE FROM tbl_Vendor WHERE VendId LIKE 'T-%'");
        }

        /// <summary>
        /// Bank deposit return (bbiBankWithdrawalRT): the lines grid's footers sum their own columns, Amount the base amounts
        /// (Amount_TRANBL) and FC Amount the foreign-currency ones (Amount_TRAN).
        /// </summary>
        [Fact]
        public void BankDepositReturnFootersSumTheirOwnColumns()
        {
            object amount = null, foreign = null;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "bbiBankWithdrawalRT")).PerformClick();
                    Application.DoEvents();
                    Form screen = main.MdiChildren.Single();
                    // The lines are added to the DataView's table directly, without going through
                    // the grid's editor.
                    DataTable lines = ((DataView)Field(screen, "dvBankRTD")).Table;
                    // Two lines give base amounts 100 + 70 = 170 and foreign amounts 3 + 2 = 5.
                    foreach (double[] line in new[] { new[] { 100.0, 3.0 }, new[] { 70.0, 2.0 } })
                    {
                        DataRow row = lines.NewRow();
                        row["Amount_TRANBL"] = line[0];
                        row["Amount_TRAN"] = line[1];
                        lines.Rows.Add(row);
                    }
                    // The pump lets the grid pick up the new rows and recompute its footer
                    // summaries before they are read.
                    Application.DoEvents();
                    amount = ((GridColumn)Field(screen, "gcAmount")).SummaryItem.SummaryValue;
                    // The FC Amount footer sits on the column field named gcTaxOption, and its
                    // summary should total Amount_TRAN.
                    foreign = ((GridColumn)Field(screen, "gcTaxOption")).SummaryItem.SummaryValue;
                }
                finally
                {
                    CloseAll(main);
                }
            });
            // Doubles go in, but the summaries are expected to be decimals, so 170m and 5m are
            // compared.
            Assert.Equal(170m, amount);
            Assert.Equal(5m, foreign);
        }
    }
}
