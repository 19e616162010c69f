/*
 * Drives the setup screens through the main window's ribbon and toolbar and checks what they show
 * and what they write to the database. Each test seeds its own rows with Sql, using code prefixes
 * such as 'T-', 'M38-', 'T42-' and 'T48-', and then does its work inside RunSta. There it opens
 * the main window, clicks bar items, sets controls fetched with Field, and copies results into
 * locals declared outside the lambda. A finally block closes the windows and deletes the seeded
 * rows, and the asserts run after RunSta returns. AnswerYes and the static answered flag are
 * shared by the tests that hook it on Application.Idle to answer Yes/No questions.
 */
using System.Collections;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace LorveNia.Tests
{
    /// <summary>The setup screens' jobs (code tables, currency rates), run from the main window's ribbon and toolbar.</summary>
    // [Collection("WinForms")] stands on the class in JobTests.cs (a second one on a piece is a duplicate).
    public partial class JobTests
    {
        /// <summary>
        /// Currency (bbiCurrency): New (rBBToolAdd) on a date without rates gives one row for each currency; the rates typed in the grid
        /// and saved with the toolbar (rBBToolSave) are written to currency_rate; New on the same date reads them back, a changed
        /// rate saved again updates its row, and the rate list (btnList) shows the currency's rates of the period.
        /// </summary>
        [Fact]
        public void CurrencyRatesAreSavedEditedAndListed()
        {
            // The single rate date that the seed queries, the cleanup and the list window all use.
            // The list spans one day either side of it, so only this date's rate can fall inside
            // the window.
            DateTime day = new DateTime(2031, 6, 1);
            // These tables are created outside the lambda and filled with Merge, so the query
            // results outlive the STA run and can be asserted afterwards.
            DataTable saved = new DataTable(), edited = new DataTable();
            // Both stay null if the run stops before they are set, and the asserts then fail
            // instead of passing on stale values.
            string[] newRows = null, listed = null;
            RunSta(() =>
            {
                Connect();
                // The NOT EXISTS guard keeps the insert from failing or duplicating the row when
                // an earlier run left T-C1 behind.
                Sql("INSERT INTO currency (curr_code, curr_symbol, curr_name) SELECT 'T-C1', 'T', 'Test coin' WHERE NOT EXISTS (SELECT 1 FROM currency WHERE curr_code = 'T-C1')");
                // Stays null if ShowMain throws, so the finally closes windows only when a main
                // window exists.
                FrmMain main = null;
                try
                {
                    main = ShowMain();
                    ((BarItem)Field(main, "bbiCurrency")).PerformClick();
                    Application.DoEvents();
                    // Single throws unless the click opened exactly one MDI child, so a missing or
                    // extra screen fails here.
                    Form screen = main.MdiChildren.Single();
                    ((DateTimePicker)Field(screen, "dtpDate")).Value = day;
                    ((BarItem)Field(main, "rBBToolAdd")).PerformClick();
                    DataView rates = (DataView)Field(screen, "dvCurrency");
                    GridView grid = (GridView)Field(screen, "gvCurrencyData");
                    // Each grid row after New becomes 'Code Description'. The seeded currency must
                    // appear among them for the later lookups to work.
                    newRows = rates.Cast<DataRowView>().Select(r => r["Code"] + " " + r["Description"]).ToArray();
                    // The view position is used as the grid row handle, which relies on the grid
                    // listing rows in the view's order. It is -1 if the seeded currency is
                    // missing.
                    int row = Array.IndexOf(newRows, "T-C1 Test coin");
                    // The row is focused before its cells are set, as a user selects a row before
                    // typing into it.
                    grid.FocusedRowHandle = row;
                    // The two values set here are a rate and its inverse (2.5 × 0.4 = 1), and the
                    // asserts expect both back unchanged from currency_rate.
                    grid.SetRowCellValue(row, "curr_rate", 2.5m);
                    grid.SetRowCellValue(row, "inv_curr_rate", 0.4m);
                    ((BarItem)Field(main, "rBBToolSave")).PerformClick();
                    // The code and date filter returns only the seeded currency's row for this
                    // date, so one row is expected after the first save.
                    saved.Merge(Query("SELECT curr_rate, inv_curr_rate FROM currency_rate WHERE code = 'T-C1' AND effec_date = '2031-06-01'"));

                    ((BarItem)Field(main, "rBBToolAdd")).PerformClick();
                    // The second New re-reads the date's stored rates, so the row is looked up
                    // again by its code rather than by the earlier index.
                    row = rates.Cast<DataRowView>().ToList().FindIndex(r => r["Code"].ToString() == "T-C1");
                    grid.FocusedRowHandle = row;
                    // A rate of 3 and an inverse of 0.3333 replace the first pair. The save must
                    // update the existing row, which is why edited must still hold a single row.
                    grid.SetRowCellValue(row, "curr_rate", 3m);
                    grid.SetRowCellValue(row, "inv_curr_rate", 0.3333m);
                    ((BarItem)Field(main, "rBBToolSave")).PerformClick();
                    // If this second save had inserted a row instead of updating, this query would
                    // return two rows and the Single assert on edited would fail.
                    edited.Merge(Query("SELECT curr_rate, inv_curr_rate FROM currency_rate WHERE code = 'T-C1' AND effec_date = '2031-06-01'"));

                    ((TabControl)Field(screen, "tbcMaintenance")).SelectedIndex = 1;
                    ComboBox currency = (ComboBox)Field(screen, "cboCurrency");
                    // SelectedValue selects the entry whose value member equals the currency code,
                    // which is what the list is filtered by.
                    currency.SelectedValue = "T-C1";
                    ((DateTimePicker)Field(screen, "dtpFrom")).Value = day.AddDays(-1);
                    ((DateTimePicker)Field(screen, "dtpTo")).Value = day.AddDays(1);
                    ((Button)Field(screen, "btnList")).PerformClick();
                    // Each listed row becomes 'yyyy-MM-dd rate'. Because the first save was
                    // updated in place, only one row, carrying the edited rate of 3, should fall
                    // in the window.
                    listed = ((DataView)Field(screen, "dvCurrencyList")).Cast<DataRowView>()
                        .Select(r => ((DateTime)r["effec_date"]).ToString("yyyy-MM-dd") + " " + Convert.ToDecimal(r["curr_rate"])).ToArray();
                }
                finally
                {
                    // Cleanup runs even when a step above throws. It closes any open windows
                    // first, then removes the rates of the test date, then the test currency.
                    if (main != null)
                        CloseAll(main);
                    Sql("DELETE FROM currency_rate WHERE effec_date = '2031-06-01'");
                    Sql("DELETE FROM currency WHERE curr_code = 'T-C1'");
                }
            });
            Assert.Contains("T-C1 Test coin", newRows);
            // The first save wrote exactly one row for the seeded currency and date.
            Assert.Single(saved.Rows);
            Assert.Equal(2.5m, Convert.ToDecimal(saved.Rows[0]["curr_rate"]));
            Assert.Equal(0.4m, Convert.ToDecimal(saved.Rows[0]["inv_curr_rate"]));
            // A second row here would mean the edit was inserted rather than updated.
            Assert.Single(edited.Rows);
            Assert.Equal(3m, Convert.ToDecimal(edited.Rows[0]["curr_rate"]));
            Assert.Equal(new[] { "2031-06-01 3" }, listed);
        }

        /// <summary>
        /// Currency (bbiCurrency): rates typed after New and taken back with Restore (rBBToolRestore) are not written, the grid shows the
        /// stored rates of the date again (none), and the date can be changed again.
        /// </summary>
        [Fact]
        public void CurrencyRestoreDropsTheTypedRates()
        {
            // shownRows starts at -1 so that a run stopping before Restore cannot pass the assert
            // that expects zero.
            int typedRows = 0, shownRows = -1;
            // Starts at -1 for the same reason, so it must be set by the count query to pass.
            long stored = -1;
            bool dateEnabled = false;
            RunSta(() =>
            {
                Connect();
                // This test uses its own currency code and date, so its rows don't mix with those
                // of the other currency tests.
                Sql("INSERT INTO currency (curr_code, curr_symbol, curr_name) SELECT 'T-C2', 'T', 'Test coin 2' WHERE NOT EXISTS (SELECT 1 FROM currency WHERE curr_code = 'T-C2')");
                FrmMain main = null;
                try
                {
                    main = ShowMain();
                    ((BarItem)Field(main, "bbiCurrency")).PerformClick();
                    Application.DoEvents();
                    Form screen = main.MdiChildren.Single();
                    // The picker is kept so its Enabled state can be checked after Restore.
                    DateTimePicker date = (DateTimePicker)Field(screen, "dtpDate");
                    date.Value = new DateTime(2031, 7, 1);
                    ((BarItem)Field(main, "rBBToolAdd")).PerformClick();
                    DataView rates = (DataView)Field(screen, "dvCurrency");
                    GridView grid = (GridView)Field(screen, "gvCurrencyData");
                    // FindIndex returns -1 when the seeded code is not among the rows New
                    // produced.
                    int row = rates.Cast<DataRowView>().ToList().FindIndex(r => r["Code"].ToString() == "T-C2");
                    grid.FocusedRowHandle = row;
                    grid.SetRowCellValue(row, "curr_rate", 9m);
                    // Counted before Restore: the rows that New produced for the date, one per
                    // currency. At least one must be present.
                    typedRows = rates.Count;
                    ((BarItem)Field(main, "rBBToolRestore")).PerformClick();
                    // After Restore the view shows the date's stored rates. None were saved for
                    // this date, so the expected count is 0.
                    shownRows = rates.Count;
                    dateEnabled = date.Enabled;
                    DataTable count = new DataTable();
                    // COUNT(*) over the date's rows. Zero means the typed rate of 9 never reached
                    // currency_rate.
                    count.Merge(Query("SELECT COUNT(*) FROM currency_rate WHERE effec_date = '2031-07-01'"));
                    // Convert.ToInt64 accepts whichever integer type the provider returns for
                    // COUNT(*).
                    stored = Convert.ToInt64(count.Rows[0][0]);
                }
                finally
                {
                    if (main != null)
                        CloseAll(main);
                    Sql("DELETE FROM currency_rate WHERE effec_date = '2031-07-01'");
                    Sql("DELETE FROM currency WHERE curr_code = 'T-C2'");
                }
            });
            // Guards that New actually produced rows, so the zero after Restore means something.
            Assert.True(typedRows > 0);
            Assert.Equal(0, shownRows);
            Assert.True(dateEnabled);
            Assert.Equal(0, stored);
        }

        /// <summary>
        /// Miscellaneous codes, categories (bbiMiscCategory): the screen lists the codes of its type (Misc_data_tb_acc, Misc_type
        /// 'Category'); the toolbar's Next (rBBtoolMoveNext) moves from the code chosen in the code box to the next one, and the code
        /// deleted with the toolbar (rBBToolDelete, answered Yes) is removed from the table and from the list.
        /// </summary>
        [Fact]
        public void MiscellaneousCodesAreListedBrowsedAndDeleted()
        {
            string[] listed = null, left = null, stored = null;
            string moved = null;
            RunSta(() =>
            {
                Connect();
                // Removes leftovers from earlier runs first, so the filtered arrays below hold
                // only this test's codes.
                Sql("DELETE FROM Misc_data_tb_acc WHERE Misc_no LIKE 'T-%'");
                // Two Category codes and one Color code are seeded. The Color code must be neither
                // listed nor deleted, which shows that the screen keeps to its own type.
                Sql("INSERT INTO Misc_data_tb_acc (Misc_no, Misc_name, Misc_type) VALUES ('T-M1', 'Tools', 'Category'), ('T-M2', 'Toys', 'Category'), ('T-M3', 'Red', 'Color')");
                FrmMain main = null;
                // AnswerYes runs on each idle pass, so it can answer the delete's Yes/No box while
                // that box waits for input. It is removed in finally so it cannot answer questions
                // in other tests.
                Application.Idle += AnswerYes;
                try
                {
                    main = ShowMain();
                    ((BarItem)Field(main, "bbiMiscCategory")).PerformClick();
                    Application.DoEvents();
                    Form screen = main.MdiChildren.Single();
                    DataView codes = (DataView)Field(screen, "miscView");
                    // Filtering to the 'T-' prefix ignores any other codes of the type. The
                    // expected order is T-M1 and then T-M2.
                    listed = codes.Cast<DataRowView>().Select(r => r["Misc_no"] + " " + r["Misc_name"]).Where(c => c.StartsWith("T-")).ToArray();
                    ComboBox code = (ComboBox)Field(screen, "txtMiscNo");
                    // FindStringExact gives the index of the T-M1 entry, and selecting that index
                    // loads the code onto the screen.
                    code.SelectedIndex = code.FindStringExact("T-M1");
                    ((BarItem)Field(main, "rBBtoolMoveNext")).PerformClick();
                    // After Next, the code box and the name box should show T-M2 Toys. This is the
                    // record that the following Delete removes.
                    moved = code.Text + " " + ((TextBox)Field(screen, "txtMiscName")).Text;
                    ((BarItem)Field(main, "rBBToolDelete")).PerformClick();
                    // Pumping messages lets the question box show and be answered Yes before the
                    // list is read.
                    Application.DoEvents();
                    // Reads the screen's list after the delete. Only T-M1 should remain of the
                    // Category codes.
                    left = codes.Cast<DataRowView>().Select(r => r["Misc_no"].ToString()).Where(c => c.StartsWith("T-")).ToArray();
                    DataTable rows = new DataTable();
                    rows.Merge(Query("SELECT Misc_no FROM Misc_data_tb_acc WHERE Misc_no LIKE 'T-%' ORDER BY Misc_no"));
                    // The table keeps T-M1 and the Color code T-M3. The ORDER BY in the query
                    // fixes this order for the assert.
                    stored = rows.Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToArray();
                }
                finally
                {
                    Application.Idle -= AnswerYes;
                    if (main != null)
                        CloseAll(main);
                    Sql("DELETE FROM Misc_data_tb_acc WHERE Misc_no LIKE 'T-%'");
                }
            });
            Assert.Equal(new[] { "T-M1 Tools", "T-M2 Toys" }, listed);
            Assert.Equal("T-M2 Toys", moved);
            Assert.Equal(new[] { "T-M1" }, left);
            Assert.Equal(new[] { "T-M1", "T-M3" }, stored);
        }

        /// <summary>
        /// Miscellaneous codes, the checks of a record: a new code that the type already holds is refused (its entry is
        /// cleared), and the last unit (bbiMiscUnit) can't be deleted, only changed: it stays in the table.
        /// </summary>
        [Fact]
        public void MiscellaneousRefusesAnExistingCodeAndKeepsTheLastUnit()
        {
            string entry = null;
            int units = 0;
            // Both flags start false, so each has to be proven by what the screen did.
            bool refusedDuplicate = false, refusedDelete = false;
            RunSta(() =>
            {
                Connect();
                Sql("DELETE FROM Misc_data_tb_acc WHERE Misc_no LIKE 'T-%'");
                // A single Unit code is seeded, so deleting it would remove the type's last unit.
                Sql("INSERT INTO Misc_data_tb_acc (Misc_no, Misc_name, Misc_type) VALUES ('T-U1', 'Piece', 'Unit')");
                FrmMain main = null;
                // AnswerYes is hooked so that any question asked by the delete would be answered
                // and recorded in answered. The test expects no question to be asked.
                Application.Idle += AnswerYes;
                try
                {
                    main = ShowMain();
                    ((BarItem)Field(main, "bbiMiscUnit")).PerformClick();
                    Application.DoEvents();
                    Form screen = main.MdiChildren.Single();
                    ComboBox code = (ComboBox)Field(screen, "txtMiscNo");
                    ((BarItem)Field(main, "rBBToolAdd")).PerformClick();
                    // After New, the code of an existing unit is typed into the code box.
                    code.Text = "T-U1";
                    ((TextBox)Field(screen, "txtMiscName")).Focus();
                    // Moving focus to the name box and pumping messages lets the code box's leave
                    // handling run its check on the typed code.
                    Application.DoEvents();
                    // The refused entry is expected to be cleared, leaving an empty string.
                    entry = code.Text;
                    // Exactly one message must have been shown for the refusal.
                    refusedDuplicate = dialogs.Count == 1;
                    ((BarItem)Field(main, "rBBToolRestore")).PerformClick();
                    // Clearing dialogs and answered here means the delete is judged only by what
                    // it shows itself.
                    dialogs.Clear();
                    answered = false;
                    code.SelectedIndex = code.FindStringExact("T-U1");
                    ((BarItem)Field(main, "rBBToolDelete")).PerformClick();
                    Application.DoEvents();
                    // A refusal means one message and no answered question. If the screen had
                    // asked Yes/No first, AnswerYes would have set answered.
                    refusedDelete = dialogs.Count == 1 && !answered;
                    DataTable rows = new DataTable();
                    rows.Merge(Query("SELECT Misc_no FROM Misc_data_tb_acc WHERE Misc_no = 'T-U1'"));
                    // The unit row must still exist after the refused delete.
                    units = rows.Rows.Count;
                }
                finally
                {
                    Application.Idle -= AnswerYes;
                    if (main != null)
                        CloseAll(main);
                    Sql("DELETE FROM Misc_data_tb_acc WHERE Misc_no LIKE 'T-%'");
                }
            });
            Assert.Equal("", entry);
            Assert.True(refusedDuplicate, "No message refused the existing code.");
            Assert.True(refusedDelete, "The delete of the last unit was not refused before its question.");
            Assert.Equal(1, units);
        }

        /// <summary>
        /// Customer definitions (barCustomerDef): the screen shows the first definition of CustomerDef (by name); a name typed over it
        /// puts the screen in edit, and Restore (rBBToolRestore) takes the typed name back and shows the amounts formatted.
        /// </summary>
        [Fact]
        public void CustomerDefinitionRestoreTakesBackATypedChange()
        {
            // Each of these is read inside the lambda and asserted after RunSta returns.
            string shown = null, typed = null, restored = null, amount = null;
            RunSta(() =>
            {
                Connect();
                Sql("DELETE FROM CustomerDef WHERE cust_no LIKE 'T-%'");
                // The '0 ' at the start of the name makes it sort ahead of names that begin with a
                // letter, so it is the definition shown first. customer_id holds '1234.5' so the
                // formatting of the amount can be checked.
                Sql("INSERT INTO CustomerDef (cust_no, customer_id, ac1name1, ac1address2) VALUES ('T-D1', '1234.5', '0 T-Definition', 'Street 1')");
                FrmMain main = null;
                try
                {
                    main = ShowMain();
                    ((BarItem)Field(main, "barCustomerDef")).PerformClick();
                    Application.DoEvents();
                    Form screen = main.MdiChildren.Single();
                    TextBox name = (TextBox)Field(screen, "txtAc1Name1");
                    shown = name.Text;
                    // Setting Text does not raise KeyPress, so OnKeyPress is invoked through
                    // reflection to raise the key event that a typed character would.
                    name.Focus();
                    typeof(Control).GetMethod("OnKeyPress", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(name, new object[] { new KeyPressEventArgs('X') });
                    name.Text = "X";
                    // pTbrRefresh is expected to read DisableAllExceptSaveRestore once the
                    // keypress has put the screen into edit.
                    typed = name.Text + " " + FrmMain.pTbrRefresh;
                    ((BarItem)Field(main, "rBBToolRestore")).PerformClick();
                    // Restore should put back the stored name, discarding the typed "X".
                    restored = name.Text;
                    // The amount box shows customer_id after formatting.
                    amount = ((TextBox)Field(screen, "txtCustomer_id")).Text;
                }
                finally
                {
                    if (main != null)
                        CloseAll(main);
                    Sql("DELETE FROM CustomerDef WHERE cust_no LIKE 'T-%'");
                }
            });
            Assert.Equal("0 T-Definition", shown);
            Assert.Equal("X DisableAllExceptSaveRestore", typed);
            Assert.Equal("0 T-Definition", restored);
            // The expected text uses the same format under the current culture. For example,
            // 1234.5 with "##,##0.00" gives "1,234.50" under en-US.
            Assert.Equal(1234.5.ToString("##,##0.00"), amount);
        }

        /// <summary>
        /// Customer definitions (barCustomerDef): a name typed over the first definition and saved with the toolbar's Save (rBBToolSave)
        /// is written to that definition's row, whose other columns keep their values, and the other definition is left as it was.
        /// </summary>
        [Fact]
        public void CustomerDefinitionSaveWritesTheTypedName()
        {
            // Filled in the finally block after the windows are closed, so it reflects whatever
            // the save wrote.
            DataTable rows = null;
            RunSta(() =>
            {
                Connect();
                // '_' matches any single character, so the pattern matches both '0 T-…' and '1
                // T-…' names.
                Sql("DELETE FROM CustomerDef WHERE ac1name1 LIKE '_ T-%'");
                // Every optional column is filled here so the assert can show that the save kept
                // them.
                Sql("INSERT INTO CustomerDef (cust_no, customer_id, ac1name1, ac1address2, ac1address3, ac1address4, ac1address5, cr_limit, taxtypes_id, first_ip) " +
                    "VALUES ('T-D3', '10', '0 T-Definition', '1', '2', '3', '4', 500, 'T-TX', 'T-IP')");
                // A second definition, named '1 T-Other', sorts after the first. It must come
                // through the save unchanged.
                Sql("INSERT INTO CustomerDef (cust_no, customer_id, ac1name1, first_ip) VALUES ('T-D4', '20', '1 T-Other', 'T-IP2')");
                FrmMain main = null;
                try
                {
                    main = ShowMain();
                    ((BarItem)Field(main, "barCustomerDef")).PerformClick();
                    Application.DoEvents();
                    TextBox name = (TextBox)Field(main.MdiChildren.Single(), "txtAc1Name1");
                    name.Focus();
                    typeof(Control).GetMethod("OnKeyPress", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(name, new object[] { new KeyPressEventArgs('X') });
                    // The new name keeps the '0 ' start so that the delete and query pattern still
                    // match the row after the rename.
                    name.Text = "0 T-Renamed";
                    ((BarItem)Field(main, "rBBToolSave")).PerformClick();
                    Application.DoEvents();
                }
                finally
                {
                    if (main != null)
                        CloseAll(main);
                    // ORDER BY first_ip puts 'T-IP' before 'T-IP2', which fixes the order the
                    // assert expects.
                    rows = Query("SELECT ac1name1, customer_id, cr_limit, taxtypes_id, first_ip FROM CustomerDef WHERE ac1name1 LIKE '_ T-%' ORDER BY first_ip");
                    Sql("DELETE FROM CustomerDef WHERE ac1name1 LIKE '_ T-%'");
                }
            });
            // Each row becomes 'name|id|limit|tax|ip'. For example, the id '10' is parsed to 10,
            // the limit 500 formats with "0" as "500", and the null columns of the other row give
            // empty fields.
            Assert.Equal(new[] { "0 T-Renamed|10|500|T-TX|T-IP", "1 T-Other|20|||T-IP2" },
                rows.Rows.Cast<DataRow>().Select(r => r[0] + "|" + double.Parse(r[1].ToString()) + "|" + (r[2] is DBNull ? "" : ((decimal)r[2]).ToString("0")) + "|" + r[3] + "|" + r[4]).ToArray());
        }

        /// <summary>Whether AnswerYes answered a question (a Yes/No message box) since the job began.</summary>
        static bool answered;

        /// <summary>Answers Yes to a question (a message box with a Yes button), before CloseDialogs closes it.</summary>
        static void AnswerYes(object sender, EventArgs e)
        {
            // A modal form with a button labelled Yes counts as a question, and OK-only messages
            // are left open. ToArray takes a snapshot because closing a form changes
            // Application.OpenForms.
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Controls.OfType<Button>().Any(b => b.Text == "Yes")).ToArray())
            {
                // Records that a question was answered, so a test can tell whether one was asked
                // at all.
                answered = true;
                // Setting DialogResult on a modal form closes it and returns Yes to the code that
                // showed it.
                f.DialogResult = DialogResult.Yes;
            }
        }

        /// <summary>
        /// Period setup (barButtonItemAccPeriodSetup): a period that another user saved after the screen loaded it (a newer TimeStamp in
        /// PeriodDetail) is not overwritten by this user's save; the save is refused with a message.
        /// </summary>
        [Fact]
        public void PeriodSetupSaveKeepsAPeriodAnotherUserSaved()
        {
            string[] stored = null;
            // Starts at -1 so that a run stopping before the save cannot pass the assert that
            // expects one message.
            int messages = -1;
            RunSta(() =>
            {
                Connect();
                Sql("DELETE FROM PeriodDetail WHERE YearPeriod = 'T-Period'");
                // The ? placeholders are bound in order: the start date, the end date, and the
                // TimeStamp of the first user's save.
                Sql("INSERT INTO PeriodDetail (PeriodDetail_id, YearPeriod, DateStart, DateEnd, USERID, TimeStamp) VALUES (9901, 'T-Period', ?, ?, 'E001', ?)",
                    new DateTime(2030, 1, 1), new DateTime(2030, 12, 31), new DateTime(2030, 1, 1, 10, 0, 0));
                FrmMain main = null;
                try
                {
                    main = ShowMain();
                    ((BarItem)Field(main, "barButtonItemAccPeriodSetup")).PerformClick();
                    Form screen = main.MdiChildren.Single();
                    ComboBox period = (ComboBox)Field(screen, "cboPeriod");
                    // Selecting the period loads it, together with its TimeStamp, onto the screen
                    // before the other user's change below.
                    period.SelectedIndex = period.FindStringExact("T-Period");
                    // Stands in for another user's save after the screen loaded the period. It
                    // sets a later start date, a different USERID and a newer TimeStamp.
                    Sql("UPDATE PeriodDetail SET DateStart = ?, USERID = 'E002', TimeStamp = ? WHERE PeriodDetail_id = 9901",
                        new DateTime(2030, 2, 1), new DateTime(2030, 1, 2, 11, 0, 0));
                    DateTimePicker begin = (DateTimePicker)Field(screen, "dtBeginDate");
                    // Focusing the picker before setting its value lets the screen treat the
                    // change as an edit.
                    begin.Focus();
                    begin.Value = new DateTime(2030, 5, 1);
                    ((BarItem)Field(main, "rBBToolSave")).PerformClick();
                    Application.DoEvents();
                    // The save is expected to show exactly one message, the refusal.
                    messages = dialogs.Count;
                }
                finally
                {
                    if (main != null)
                        CloseAll(main);
                    // Read after the windows close, so any write from the save has finished.
                    stored = Rows("SELECT DateStart FROM PeriodDetail WHERE PeriodDetail_id = 9901");
                    Sql("DELETE FROM PeriodDetail WHERE YearPeriod = 'T-Period'");
                }
            });
            // The stored start must still be the other user's date, not the date this user typed.
            Assert.Equal(new DateTime(2030, 2, 1), DateTime.Parse(stored.Single()));
            Assert.Equal(1, messages);
        }

        /// <summary>
        /// Period setup (barButtonItemAccPeriodSetup): a date saved with Save (rBBToolSave), changed again and taken back with Restore (rBBToolRestore) goes back to
        /// the saved date in the period list (the grid's rows, dvPeriodDetail), not to the one the screen loaded.
        /// </summary>
        [Fact]
        public void PeriodSetupRestoreAfterASaveGoesBackToTheSavedDate()
        {
            // MinValue can never equal the expected date, so a run that stops early fails the
            // assert.
            DateTime shown = DateTime.MinValue;
            RunSta(() =>
            {
                Connect();
                Sql("DELETE FROM PeriodDetail WHERE YearPeriod = 'T-Period'");
                // No TimeStamp is seeded, so nothing else changes the row between the load and the
                // save.
                Sql("INSERT INTO PeriodDetail (PeriodDetail_id, YearPeriod, DateStart, DateEnd) VALUES (9901, 'T-Period', ?, ?)",
                    new DateTime(2030, 1, 1), new DateTime(2030, 12, 31));
                FrmMain main = null;
                try
                {
                    main = ShowMain();
                    ((BarItem)Field(main, "barButtonItemAccPeriodSetup")).PerformClick();
                    Form screen = main.MdiChildren.Single();
                    ComboBox period = (ComboBox)Field(screen, "cboPeriod");
                    period.SelectedIndex = period.FindStringExact("T-Period");
                    DateTimePicker begin = (DateTimePicker)Field(screen, "dtBeginDate");
                    begin.Focus();
                    // This first change is saved, so it becomes the value that Restore should
                    // return to.
                    begin.Value = new DateTime(2030, 4, 1);
                    ((BarItem)Field(main, "rBBToolSave")).PerformClick();
                    Application.DoEvents();
                    begin.Focus();
                    // This second change is left unsaved and then taken back with Restore.
                    begin.Value = new DateTime(2030, 7, 1);
                    ((BarItem)Field(main, "rBBToolRestore")).PerformClick();
                    Application.DoEvents();
                    // Reads the period's row in the grid's source view. It should hold the saved
                    // date, not the loaded date or the last typed one.
                    shown = (DateTime)((DataView)Field(screen, "dvPeriodDetail")).Cast<DataRowView>().Single(r => r["YearPeriod"].ToString() == "T-Period")["DateStart"];
                }
                finally
                {
                    if (main != null)
                        CloseAll(main);
                    Sql("DELETE FROM PeriodDetail WHERE YearPeriod = 'T-Period'");
                }
            });
            Assert.Equal(new DateTime(2030, 4, 1), shown);
        }

        /// <summary>
        /// Currency (bbiCurrency): rates typed after New (rBBToolAdd) are not dropped when the screen is closed unsaved: the screen asks
        /// whether to save them, and Yes writes them to currency_rate.
        /// </summary>
        [Fact]
        public void CurrencyCloseAsksToSaveTheTypedRates()
        {
            string[] stored = null;
            RunSta(() =>
            {
                Connect();
                Sql("INSERT INTO currency (curr_code, curr_symbol, curr_name) SELECT 'T-C3', 'T', 'Test coin 3' WHERE NOT EXISTS (SELECT 1 FROM currency WHERE curr_code = 'T-C3')");
                FrmMain main = null;
                // AnswerYes answers the save question that closing the screen should ask.
                Application.Idle += AnswerYes;
                try
                {
                    main = ShowMain();
                    ((BarItem)Field(main, "bbiCurrency")).PerformClick();
                    Application.DoEvents();
                    Form screen = main.MdiChildren.Single();
                    ((DateTimePicker)Field(screen, "dtpDate")).Value = new DateTime(2031, 8, 1);
                    ((BarItem)Field(main, "rBBToolAdd")).PerformClick();
                    DataView rates = (DataView)Field(screen, "dvCurrency");
                    GridView grid = (GridView)Field(screen, "gvCurrencyData");
                    int row = rates.Cast<DataRowView>().ToList().FindIndex(r => r["Code"].ToString() == "T-C3");
                    grid.FocusedRowHandle = row;
                    // The rate of 4 is typed and left unsaved before the close.
                    grid.SetRowCellValue(row, "curr_rate", 4m);
                    // Closing with unsaved rates should ask whether to save them. DoEvents lets
                    // AnswerYes answer Yes.
                    screen.Close();
                    Application.DoEvents();
                }
                finally
                {
                    Application.Idle -= AnswerYes;
                    if (main != null)
                        CloseAll(main);
                    // Read after CloseAll, so the save triggered by the Yes answer has completed.
                    stored = Rows("SELECT curr_rate FROM currency_rate WHERE code = 'T-C3' AND effec_date = '2031-08-01'");
                    Sql("DELETE FROM currency_rate WHERE effec_date = '2031-08-01'");
                    Sql("DELETE FROM currency WHERE curr_code = 'T-C3'");
                }
            });
            Assert.Equal(4m, Convert.ToDecimal(stored.Single()));
        }

        /// <summary>
        /// Calculator (rBBComCalcul): the sign key on a box emptied by Clear Entry gives a minus instead of failing, and a digit
        /// typed after Memory Recall starts a new number.
        /// </summary>
        [Fact]
        public void CalculatorSignOnAnEmptyBoxAndDigitAfterRecall()
        {
            string signed = null, typed = null;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "rBBComCalcul")).PerformClick();
                    // The calculator is looked up among the open forms rather than the MDI
                    // children, and exactly one must be open.
                    Form calculator = Application.OpenForms.OfType<FrmCalculator>().Single();
                    TextBox box = (TextBox)Field(calculator, "txtInput");
                    // Clicks one of the calculator's buttons, given the name of the field that
                    // holds it.
                    Action<string> press = name => ((Button)Field(calculator, name)).PerformClick();
                    // Sequence traced: 5, then sign gives -5, then Clear Entry empties the box,
                    // and sign on the empty box should give "-".
                    press("btn5");
                    press("btnSign");
                    press("btnClearEntry");
                    press("btnSign");
                    signed = box.Text;
                    // Sequence traced: 7 is stored to memory, Clear All empties the box, Memory
                    // Recall shows 7, and 8 should then start a new number, "8", not "78".
                    press("btnClearAll");
                    press("btn7");
                    press("btnMemoryStore");
                    press("btnClearAll");
                    press("btnMemoryRecall");
                    press("btn8");
                    typed = box.Text;
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.Equal("-", signed);
            Assert.Equal("8", typed);
        }

        /// <summary>
        /// Customer definitions (barCustomerDef): the area combo lists the areas (Areas) and has the definition's area chosen.
        /// </summary>
        [Fact]
        public void CustomerDefinitionShowsItsArea()
        {
            string area = null;
            RunSta(() =>
            {
                Connect();
                // Old rows are removed first so that the inserts below do not collide with
                // leftovers.
                Sql("DELETE FROM CustomerDef WHERE cust_no LIKE 'T-%'");
                Sql("DELETE FROM Areas WHERE area_id = 'T-A1'");
                Sql("DELETE FROM CustomerTermsType WHERE CustomerTermsType_id = 'T-TT1'");
                Sql("INSERT INTO Areas (area_id, title) VALUES ('T-A1', 'T-North')");
                Sql("INSERT INTO CustomerTermsType (CustomerTermsType_id, title) VALUES ('T-TT1', 'T-Cash')");
                // The definition refers to the seeded area and the seeded terms type, so its area
                // can be chosen from the combo.
                Sql("INSERT INTO CustomerDef (cust_no, ac1name1, area_id, CustomerTermsType_id) VALUES ('T-D2', '0 T-Definition', 'T-A1', 'T-TT1')");
                FrmMain main = null;
                try
                {
                    main = ShowMain();
                    ((BarItem)Field(main, "barCustomerDef")).PerformClick();
                    Application.DoEvents();
                    // The as cast yields null when SelectedValue is not a string, which fails the
                    // assert rather than throwing.
                    area = ((ComboBox)Field(main.MdiChildren.Single(), "cmbArea_id")).SelectedValue as string;
                }
                finally
                {
                    if (main != null)
                        CloseAll(main);
                    Sql("DELETE FROM CustomerDef WHERE cust_no LIKE 'T-%'");
                    Sql("DELETE FROM Areas WHERE area_id = 'T-A1'");
                    Sql("DELETE FROM CustomerTermsType WHERE CustomerTermsType_id = 'T-TT1'");
                }
            });
            Assert.Equal("T-A1", area);
        }

        /// <summary>
        /// Employees (barEmployee): in a language other than Thai the department list shows the English names of Department_Info.
        /// (The Load then stops at the given SQL of Misc_Table, [Set], which PostgreSQL can't run.)
        /// </summary>
        [Fact]
        public void EmployeeListsTheDepartmentsInEnglish()
        {
            string[] departments = null;
            RunSta(() =>
            {
                Connect();
                Sql("DELETE FROM Department_Info WHERE Serial_Number = 'T-D9'");
                Sql("INSERT INTO Department_Info (Serial_Number, Department_Name_THAI, Department_Name_ENGLISH, Status) VALUES ('T-D9', 'T-Thai', 'T-Sales', 0)");
                // psLanguage is static and shared, so its value is kept here and put back in
                // finally.
                string language = FrmMain.psLanguage;
                FrmMain main = null;
                try
                {
                    // Set before ShowMain so that the screen opens in English.
                    FrmMain.psLanguage = "ENGLISH";
                    main = ShowMain();
                    ((BarItem)Field(main, "barEmployee")).PerformClick();
                    Application.DoEvents();
                    // departmentItems holds MiscTable entries, each read here as 'Code
                    // Description'.
                    departments = ((ArrayList)Field(main.MdiChildren.Single(), "departmentItems")).Cast<MiscTable>().Select(m => m.Code + " " + m.Description).ToArray();
                    // Clears the errors collected while the Load ran, after the departments have
                    // been read.
                    errors.Clear();
                }
                finally
                {
                    FrmMain.psLanguage = language;
                    if (main != null)
                        CloseAll(main);
                    Sql("DELETE FROM Department_Info WHERE Serial_Number = 'T-D9'");
                }
            });
            Assert.Contains("T-D9 T-Sales", departments);
        }
    

        /// <summary>
        /// Miscellaneous codes, categories (bbiMiscCategory): a new code typed after New (rBBToolAdd) and saved (rBBToolSave) is stored under the
        /// screen's whole type name ('Category'), with its name.
        /// </summary>
        [Fact]
        public void MiscellaneousSaveStoresANewCodeUnderItsType()
        {
            string[] stored = null;
            RunSta(() =>
            {
                Connect();
                // Removes any M38- rows so that the query reads only the code saved here.
                Sql("DELETE FROM Misc_data_tb_acc WHERE Misc_no LIKE 'M38-%'");
                FrmMain main = null;
                try
                {
                    main = ShowMain();
                    ((BarItem)Field(main, "bbiMiscCategory")).PerformClick();
                    Application.DoEvents();
                    Form screen = main.MdiChildren.Single();
                    ((BarItem)Field(main, "rBBToolAdd")).PerformClick();
                    ((ComboBox)Field(screen, "txtMiscNo")).Text = "M38-S1";
                    TextBox name = (TextBox)Field(screen, "txtMiscName");
                    // Focusing the name box before typing lets the code box's leave handling run
                    // first.
                    name.Focus();
                    name.Text = "Saw";
                    ((BarItem)Field(main, "rBBToolSave")).PerformClick();
                    Application.DoEvents();
                    // || joins the columns, so the expected value 'Category Saw' shows both the
                    // full type name and the name.
                    stored = Rows("SELECT Misc_type || ' ' || Misc_name FROM Misc_data_tb_acc WHERE Misc_no = 'M38-S1'");
                }
                finally
                {
                    if (main != null)
                        CloseAll(main);
                    Sql("DELETE FROM Misc_data_tb_acc WHERE Misc_no LIKE 'M38-%'");
                }
            });
            Assert.Equal(new[] { "Category Saw" }, stored);
        }

        /// <summary>Miscellaneous codes, categories (bbiMiscCategory): a name typed over a listed code and saved (rBBToolSave) is stored.</summary>
        [Fact]
        public void MiscellaneousSaveStoresAChangedName()
        {
            string[] stored = null;
            RunSta(() =>
            {
                Connect();
                Sql("DELETE FROM Misc_data_tb_acc WHERE Misc_no LIKE 'M38-%'");
                Sql("INSERT INTO Misc_data_tb_acc (Misc_no, Misc_name, Misc_type) VALUES ('M38-S2', 'Saw', 'Category')");
                FrmMain main = null;
                try
                {
                    main = ShowMain();
                    ((BarItem)Field(main, "bbiMiscCategory")).PerformClick();
                    Application.DoEvents();
                    Form screen = main.MdiChildren.Single();
                    ComboBox code = (ComboBox)Field(screen, "txtMiscNo");
                    // Selecting the listed code loads its record before the name is changed.
                    code.SelectedIndex = code.FindStringExact("M38-S2");
                    TextBox name = (TextBox)Field(screen, "txtMiscName");
                    name.Focus();
                    name.Text = "Drill";
                    ((BarItem)Field(main, "rBBToolSave")).PerformClick();
                    Application.DoEvents();
                    // Expected 'Category Drill': the type is kept and the name is changed.
                    stored = Rows("SELECT Misc_type || ' ' || Misc_name FROM Misc_data_tb_acc WHERE Misc_no = 'M38-S2'");
                }
                finally
                {
                    if (main != null)
                        CloseAll(main);
                    Sql("DELETE FROM Misc_data_tb_acc WHERE Misc_no LIKE 'M38-%'");
                }
            });
            Assert.Equal(new[] { "Category Drill" }, stored);
        }

        /// <summary>
        /// Zip codes (barZipCode): the browse tree lists the countries of tlb_Country (its one column) and, under the country
        /// that a state's number points to, the states of tlb_StateMaster by name; choosing a state, or its country, lists
        /// the zip codes of that state.
        /// </summary>
        [Fact]
        public void ZipCodeTreeListsTheCountriesAndTheirStates()
        {
            string[] countries = null, states = null;
            // Both counts start at -1, so the asserts fail if the run returns early.
            int byState = -1, byCountry = -1;
            RunSta(() =>
            {
                Connect();
                Sql("DELETE FROM tlb_Country WHERE cntname LIKE 'T42-%'");
                Sql("DELETE FROM tlb_StateMaster WHERE ct_state LIKE 'T42-%'");
                // The seeded country and its state are matched by state number '1', which places
                // the state under the country in the tree.
                Sql("INSERT INTO tlb_Country (cntname, cntarab) VALUES ('T42-Land', 'T42-Land')");
                Sql("INSERT INTO tlb_StateMaster (state_code, ct_state, ct_state_arab) VALUES ('1', 'T42-State', 'T42-State')");
                FrmMain main = null;
                try
                {
                    main = ShowMain();
                    ((BarItem)Field(main, "barZipCode")).PerformClick();
                    Application.DoEvents();
                    Form screen = main.MdiChildren.Single();
                    TreeView tree = (TreeView)Field(screen, "tvwZipCode");
                    // Top-level nodes are the countries.
                    countries = tree.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
                    // Child nodes are the states, flattened across all countries.
                    states = tree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).Select(n => n.Text).ToArray();
                    // The zip list's own select stops at DBO.F_ZipName under PostgreSQL: one zip code of the state, as it would load.
                    System.Data.DataView zips = (System.Data.DataView)Field(screen, "DataView1");
                    // A zip row for state number '1' is added straight to the table behind the
                    // view.
                    System.Data.DataRow zip = zips.Table.NewRow();
                    zip["state_code"] = "1";
                    zips.Table.Rows.Add(zip);
                    TreeNode state = tree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).FirstOrDefault(n => n.Text == "T42-State");
                    // With no state node, the counts stay at -1 and the asserts after RunSta fail.
                    if (state == null)
                        return;
                    ((TabControl)Field(screen, "tabCtrl")).SelectedIndex = 1;
                    // The tab switch is processed before nodes are chosen.
                    Application.DoEvents();
                    // Choosing the state should filter the zip list to that state's one row.
                    tree.SelectedNode = state;
                    byState = zips.Count;
                    // Choosing the state's country should list the same single zip code.
                    tree.SelectedNode = state.Parent;
                    byCountry = zips.Count;
                }
                finally
                {
                    if (main != null)
                        CloseAll(main);
                    Sql("DELETE FROM tlb_Country WHERE cntname LIKE 'T42-%'");
                    Sql("DELETE FROM tlb_StateMaster WHERE ct_state LIKE 'T42-%'");
                }
            });
            Assert.Contains("T42-Land", countries);
            Assert.Contains("T42-State", states);
            Assert.Equal(1, byState);
            Assert.Equal(1, byCountry);
        }

        /// <summary>
        /// Zip codes (barZipCode): a new zip code typed after New (rBBToolAdd), with its city and its Arabic city, and saved with the
        /// toolbar's Save (rBBToolSave) is written to tlb_Zipcode, each value in its own column, with no message.
        /// </summary>
        [Fact]
        public void ZipCodeSaveWritesANewZipCode()
        {
            string[] stored = null, shown = null;
            RunSta(() =>
            {
                Connect();
                // Removes leftovers from earlier runs, so exactly one T48- row is expected after
                // the save.
                Sql("DELETE FROM tlb_Zipcode WHERE zip_code LIKE 'T48-%'");
                FrmMain main = null;
                try
                {
                    main = ShowMain();
                    ((BarItem)Field(main, "barZipCode")).PerformClick();
                    Application.DoEvents();
                    Form screen = main.MdiChildren.Single();
                    ((BarItem)Field(main, "rBBToolAdd")).PerformClick();
                    ((ComboBox)Field(screen, "cboZipCode")).Text = "T48-Z1";
                    TextBox city = (TextBox)Field(screen, "txtCity");
                    city.Focus();
                    // Pumping messages lets the zip code box's leave handling run before the city
                    // is typed.
                    Application.DoEvents();
                    city.Text = "T48-City";
                    TextBox arabic = (TextBox)Field(screen, "txtCityArabic");
                    arabic.Focus();
                    arabic.Text = "T48-Arab";
                    // Cleared so that only messages shown by the save are collected.
                    dialogs.Clear();
                    ((BarItem)Field(main, "rBBToolSave")).PerformClick();
                    Application.DoEvents();
                    shown = dialogs.ToArray();
                    // ct_state and ct_state_arab are the columns expected to hold the city and the
                    // Arabic city.
                    stored = Rows("SELECT zip_code || '|' || ct_state || '|' || ct_state_arab FROM tlb_Zipcode WHERE zip_code LIKE 'T48-%'");
                }
                finally
                {
                    if (main != null)
                        CloseAll(main);
                    Sql("DELETE FROM tlb_Zipcode WHERE zip_code LIKE 'T48-%'");
                }
            });
            Assert.Equal(new[] { "T48-Z1|T48-City|T48-Arab" }, stored);
            // A successful save is expected to show no message.
            Assert.Empty(shown);
        }

        /// <summary>
        /// Tax rates, first kind (barTaxType, Tax_Type SC): the toolbar's Delete (rBBToolDelete) is refused with a message, as the screen
        /// keeps that kind's rows (change only); it does not ask whether to delete.
        /// </summary>
        [Fact]
        public void TaxRatesOfTheFirstKindAreNotDeleted()
        {
            string[] asked = null;
            RunSta(() =>
            {
                Connect();
                // ShowMain is called outside the try, so the finally needs no null check.
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "barTaxType")).PerformClick();
                    Application.DoEvents();
                    // Cleared after the screen opens, so only the delete's messages are collected.
                    dialogs.Clear();
                    ((BarItem)Field(main, "rBBToolDelete")).PerformClick();
                    Application.DoEvents();
                    asked = dialogs.ToArray();
                }
                finally
                {
                    CloseAll(main);
                }
            });
            // Exactly one OK message, with no Yes/No question before it.
            Assert.Equal(new[] { "MessageBoxForm OK" }, asked);
        }
    }
}
