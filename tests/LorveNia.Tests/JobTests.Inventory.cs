using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using Xunit;

namespace LorveNia.Tests
{
    /// <summary>The inventory screens' jobs, run through FrmMain's ribbon and the screens' own controls.</summary>
    public partial class JobTests
    {
        /// <summary>
        /// Commission (barButtonItemInventoryCommittee): on the default commission page, Try works out the commission of a sample amount from the scheme's
        /// bands (FirstMoney, FirstMoney1, ...) and their rates; with a fixed rate the first band that reaches the amount
        /// gives the rate of the whole amount, and above the last band its rate goes on.
        /// </summary>
        [Fact]
        public void CommissionTryUsesTheSchemesBands()
        {
            var commissions = new System.Collections.Generic.Dictionary<string, string>();
            RunSta(() =>
            {
                Connect();
                Sql("DELETE FROM CommissionScheme WHERE ItemCode = 'T'");
                Sql("INSERT INTO CommissionScheme (ItemCode, Checked, Fixed, UseLimit, FirstMoney, FirstRate, FirstMoney1, FirstRate1, SalesUnitCom, PurchaseUnitCom) VALUES ('T', 1, 1, 0, 1000, 2, 5000, 3, 0, 0)");
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "barButtonItemInventoryCommittee")).PerformClick();
                    Application.DoEvents();
                    Form screen = main.MdiChildren.Single();
                    ((TabControl)Field(screen, "tabInventoryCom")).SelectedIndex = 1;
                    Application.DoEvents();
                    foreach (string amount in new[] { "500", "3000", "9000" })
                    {
                        ((TextBox)Field(screen, "txtTryAmount")).Text = amount;
                        ((Button)Field(screen, "btnTry")).PerformClick();
                        commissions[amount] = ((TextBox)Field(screen, "txtTryCommission")).Text;
                    }
                }
                finally
                {
                    CloseAll(main);
                    Sql("DELETE FROM CommissionScheme WHERE ItemCode = 'T'");
                }
            });
            Assert.Equal("10.00", commissions["500"]);
            Assert.Equal("90.00", commissions["3000"]);
            Assert.Equal("270.00", commissions["9000"]);
        }

        /// <summary>
        /// Inventory aging (bbiInventoryAging): the stock lines of InventoryIMView are put in the age range of their initial
        /// date, counted back from the working date by the company's days (ia1..ia3): under 30 days, 30-59, 60-89, 90 and more;
        /// the summary page lists each document once (two lines of T-A10), in the same range; a double click on a document's
        /// total under a range shows the stock lines behind it.
        /// </summary>
        [Fact]
        public void InventoryAgingPutsTheLinesInTheirAgeRange()
        {
            DataRow[] rows = null, summary = null;
            double[] drilled = null;
            RunSta(() =>
            {
                Connect();
                Sql("DELETE FROM InventoryIMView WHERE por_Number LIKE 'T-A%'");
                Sql("INSERT INTO Company (ia1, ia2, ia3, ia4) SELECT 30, 60, 90, -1 WHERE NOT EXISTS (SELECT 1 FROM Company WHERE ia4 = -1)");
                foreach (int days in new[] { 10, 10, 45, 75, 200 })
                    Sql("INSERT INTO InventoryIMView (ITE_CIN, POR_Status, POR_Surplus, POR_Shortage, por_Number, por_TotalPriceHome, por_InitialDate) VALUES (1, false, false, false, 'T-A" + days + "', 100, CURRENT_DATE - " + days + ")");
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "bbiInventoryAging")).PerformClick();
                    Application.DoEvents();
                    DataView stock = (DataView)Field(main.MdiChildren.Single(), "dvInventory");
                    rows = stock.Table.Select("por_Number LIKE 'T-A%'", "por_Number");
                    summary = ((DataView)Field(main.MdiChildren.Single(), "dvSummary")).Table.Select("por_Number LIKE 'T-A%'", "por_Number");
                    DataGridView pivot = ((Control)Field(main.MdiChildren.Single(), "pivotGridControl1")).Controls.OfType<DataGridView>().Single();
                    int row = pivot.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[1].FormattedValue.ToString() == "T-A10").Index;
                    int column = pivot.Columns.Cast<DataGridViewColumn>().Single(c => c.HeaderText.StartsWith("(0-29 ")).Index;
                    pivot.CurrentCell = pivot[column, row];
                    typeof(DataGridView).GetMethod("OnCellDoubleClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(pivot, new object[] { new DataGridViewCellEventArgs(column, row) });
                    drilled = ((DataView)Field(main.MdiChildren.Single(), "dvDrillDown")).Cast<DataRowView>().Select(r => (double)r["por_TotalPriceHome"]).ToArray();
                }
                finally
                {
                    CloseAll(main);
                    Sql("DELETE FROM InventoryIMView WHERE por_Number LIKE 'T-A%'");
                    Sql("DELETE FROM Company WHERE ia4 = -1");
                }
            });
            Assert.Equal(new[] { "T-A10", "T-A10", "T-A200", "T-A45", "T-A75" }, rows.Select(r => r["por_Number"].ToString()).ToArray());
            Assert.Equal(new[] { "T-A10", "T-A200", "T-A45", "T-A75" }, summary.Select(r => r["por_Number"].ToString()).ToArray());
            Assert.Equal(new[] { 100.0, 100.0 }, drilled);
            foreach (DataRow[] lines in new[] { rows.Skip(1).ToArray(), summary })
            {
                Assert.StartsWith("(0-29 ", lines[0]["por_CompanyID"].ToString());
                Assert.StartsWith("(90 ", lines[1]["por_CompanyID"].ToString());
                Assert.StartsWith("(30-59 ", lines[2]["por_CompanyID"].ToString());
                Assert.StartsWith("(60-89 ", lines[3]["por_CompanyID"].ToString());
            }
        }

        /// <summary>
        /// Inventory aging (bbiInventoryAging), requisitions page: the search lists the requisition lines dated from the first
        /// date to the end of the last day, and none outside.
        /// </summary>
        [Fact]
        public void InventoryAgingSearchListsTheRequisitionsOfThePeriod()
        {
            string[] numbers = null;
            RunSta(() =>
            {
                Connect();
                Sql("DELETE FROM requisitiondetail WHERE ren_Number LIKE 'T-Q%'");
                Sql("INSERT INTO requisitiondetail (ren_CIN, ren_Date, ren_Number) VALUES (1, '2031-03-01 00:00', 'T-Q1'), (1, '2031-03-31 18:00', 'T-Q2'), (1, '2031-02-28 23:00', 'T-Q3'), (1, '2031-04-01 00:30', 'T-Q4')");
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "bbiInventoryAging")).PerformClick();
                    Application.DoEvents();
                    Form screen = main.MdiChildren.Single();
                    ((TabControl)Field(screen, "tabControl1")).SelectedIndex = 2;
                    Application.DoEvents();
                    ((DateTimePicker)Field(screen, "rdtSDYearsInit")).Value = new DateTime(2031, 3, 1);
                    ((DateTimePicker)Field(screen, "rdtSDYearEnd")).Value = new DateTime(2031, 3, 31);
                    ((Button)Field(screen, "btnSMove")).PerformClick();
                    numbers = ((DataView)Field(screen, "dvRequisition")).Cast<DataRowView>().Select(r => r["ren_Number"].ToString()).Where(n => n.StartsWith("T-Q")).OrderBy(n => n).ToArray();
                }
                finally
                {
                    CloseAll(main);
                    Sql("DELETE FROM requisitiondetail WHERE ren_Number LIKE 'T-Q%'");
                }
            });
            Assert.Equal(new[] { "T-Q1", "T-Q2" }, numbers);
        }

        /// <summary>
        /// Repairs (bbiRepairNotRepair): Modify lists the repairs due in the chosen range, to the end of its last day: one still
        /// in the shop under the repairs not finished (_REFTYPE 'W'), one finished under those returned ('C'), none due outside.
        /// </summary>
        [Fact]
        public void RepairListFollowsTheChosenDueDates()
        {
            DataRow[] listed = null, waiting = null, returned = null;
            RunSta(() =>
            {
                Connect();
                Sql("DELETE FROM RepairDetail WHERE RepairNo LIKE 'T-RM%'");
                Sql("DELETE FROM RepairInformation WHERE RepairNo LIKE 'T-RM%'");
                Sql("INSERT INTO RepairInformation (RepairNo, Date, DueDate, CustomerCode, FinishDate) VALUES " +
                    "('T-RM1', '2031-05-01', '2031-05-10 16:00', 'C01', NULL), ('T-RM2', '2031-05-01', '2031-05-20', 'C01', '2031-05-18'), " +
                    "('T-RM3', '2031-05-01', '2031-05-21 09:00', 'C01', NULL)");
                Sql("INSERT INTO RepairDetail (RepairNo, Name, Qty, Price, Amount) VALUES ('T-RM1', 'Pump', 1, 50, 50), ('T-RM2', 'Fan', 2, 10, 20), ('T-RM3', 'Valve', 1, 5, 5)");
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "bbiRepairNotRepair")).PerformClick();
                    Application.DoEvents();
                    Form screen = main.MdiChildren.Single();
                    ((DateTimePicker)Field(screen, "dtpDueDateFrom")).Value = new DateTime(2031, 5, 10);
                    ((DateTimePicker)Field(screen, "dtpDueDateTo")).Value = new DateTime(2031, 5, 20);
                    ((Button)Field(screen, "btnModify")).PerformClick();
                    listed = ((DataSet)Field(screen, "dsSEInventory")).Tables["RepairDetail"].Select("SOrderNoField LIKE 'T-RM%'", "SOrderNoField");
                    waiting = ((DataView)Field(screen, "RepairDetailAX")).Cast<DataRowView>().Select(r => r.Row).Where(r => r["SOrderNoField"].ToString().StartsWith("T-RM")).ToArray();
                    returned = ((DataView)Field(screen, "RepairReceive")).Cast<DataRowView>().Select(r => r.Row).Where(r => r["SOrderNoField"].ToString().StartsWith("T-RM")).ToArray();
                }
                finally
                {
                    CloseAll(main);
                    Sql("DELETE FROM RepairDetail WHERE RepairNo LIKE 'T-RM%'");
                    Sql("DELETE FROM RepairInformation WHERE RepairNo LIKE 'T-RM%'");
                }
            });
            Assert.Equal(new[] { "T-RM1", "T-RM2" }, listed.Select(r => r["SOrderNoField"].ToString()).ToArray());
            Assert.Equal("Pump", Assert.Single(waiting)["SampCodeField"].ToString());
            Assert.Equal("Fan", Assert.Single(returned)["SampCodeField"].ToString());
        }

        /// <summary>
        /// Price adjustments (bbiInventoryPriceG), list page: the search (btAutomaticEntry) lists the adjustments that take effect from the
        /// first date to the end of the last day, and none outside.
        /// </summary>
        [Fact]
        public void PriceAdjustmentSearchListsTheAdjustmentsOfThePeriod()
        {
            string[] items = null;
            RunSta(() =>
            {
                Connect();
                Sql("DELETE FROM tblInventoryAdj WHERE InventoryItemID LIKE 'T-PA%'");
                Sql("INSERT INTO tblInventoryAdj (CompanyID, InventoryLocationID, InventoryItemID, AdjustedUnitCost, EffectivePeriodFrom) VALUES " +
                    "('ALL', 'ALL', 'T-PA1', 6.5, '2031-06-01'), ('ALL', 'ALL', 'T-PA2', 7, '2031-06-30 15:00'), ('ALL', 'ALL', 'T-PA3', 8, '2031-05-31'), ('ALL', 'ALL', 'T-PA4', 9, '2031-07-01')");
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "bbiInventoryPriceG")).PerformClick();
                    Application.DoEvents();
                    Form screen = main.MdiChildren.Single();
                    ((TabControl)Field(screen, "tabControl1")).SelectedIndex = 1;
                    Application.DoEvents();
                    ((DateTimePicker)Field(screen, "dtpEffectivePeriodFrom")).Value = new DateTime(2031, 6, 1);
                    ((DateTimePicker)Field(screen, "dtpEffectivePeriodTo")).Value = new DateTime(2031, 6, 30);
                    ((Button)Field(screen, "btAutomaticEntry")).PerformClick();
                    items = ((DataView)Field(screen, "dvInventoryAdj1")).Cast<DataRowView>().Select(r => r["InventoryItemID"].ToString()).Where(i => i.StartsWith("T-PA")).OrderBy(i => i).ToArray();
                }
                finally
                {
                    CloseAll(main);
                    Sql("DELETE FROM tblInventoryAdj WHERE InventoryItemID LIKE 'T-PA%'");
                }
            });
            Assert.Equal(new[] { "T-PA1", "T-PA2" }, items);
        }

        /// <summary>
        /// Price adjustments (bbiInventoryPriceG): on a listed adjustment, Get stock (btGetStock) reads the item's quantity and unit cost at
        /// its company and location (tblStockAtLocation), and the new average unit cost and the difference follow the typed new
        /// quantity, new unit cost and adjusted cost: 10 at 5.00 and 5 at 8.00 give 6.00, and 6.50 is 0.50 above it.
        /// </summary>
        [Fact]
        public void PriceAdjustmentWorksOutTheNewAverageCost()
        {
            double[] values = null;
            RunSta(() =>
            {
                Connect();
                Sql("DELETE FROM tblStockAtLocation WHERE InventoryItemID = 'T-PG1'");
                Sql("DELETE FROM tblInventoryAdj WHERE InventoryItemID = 'T-PG1'");
                Sql("INSERT INTO tblStockAtLocation (CompanyID, InventoryLocationID, InventoryItemID, Description, Description2, QuantityOnHand, AverageUnitCost) VALUES ('ALL', 'ALL', 'T-PG1', 'Test item', 'Test item', 10, 5)");
                Sql("INSERT INTO tblInventoryAdj (CompanyID, InventoryLocationID, InventoryItemID, InventoryControl, SalesTypeID, EffectivePeriodFrom, EffectivePeriodTo, Date) VALUES ('ALL', 'ALL', 'T-PG1', 0, '', CURRENT_DATE, CURRENT_DATE + 3650, CURRENT_DATE + 7300)");
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "bbiInventoryPriceG")).PerformClick();
                    Application.DoEvents();
                    Form screen = main.MdiChildren.Single();
                    ((Button)Field(screen, "btGetStock")).PerformClick();
                    foreach (var typed in new[] { new[] { "tbNewQuantity", "5" }, new[] { "tbNewUnitCost", "8" }, new[] { "tbAdjustedUnitCost", "6.5" } })
                    {
                        TextBox box = (TextBox)Field(screen, typed[0]);
                        box.Focus();
                        box.Text = typed[1];
                        typeof(Control).GetMethod("OnValidated", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(box, new object[] { EventArgs.Empty });
                    }
                    values = new[] { "tbInventoryQuantity", "tbUnitCost", "tbNewAverageUnitCost", "tbDifference" }.Select(n => double.Parse(((TextBox)Field(screen, n)).Text)).ToArray();
                }
                finally
                {
                    CloseAll(main);
                    Sql("DELETE FROM tblStockAtLocation WHERE InventoryItemID = 'T-PG1'");
                    Sql("DELETE FROM tblInventoryAdj WHERE InventoryItemID = 'T-PG1'");
                }
            });
            Assert.Equal(new[] { 10.0, 5.0, 6.0, 0.5 }, values);
        }

        /// <summary>
        /// Commission (barButtonItemInventoryCommittee), the scheme's limits: with UseLimit on they bound the sale amount (under the lower limit earns
        /// nothing, over the upper one counts as the upper one); with it off they bound the commission (under the lower limit
        /// nothing, over the upper one cut to it).
        /// </summary>
        [Fact]
        public void CommissionTryKeepsToTheSchemesLimits()
        {
            var commissions = new System.Collections.Generic.List<string>();
            RunSta(() =>
            {
                Connect();
                try
                {
                    foreach (string limits in new[] { "UseLimit = 1, SalesUnitCom = 1000, PurchaseUnitCom = 5000", "UseLimit = 0, SalesUnitCom = 20, PurchaseUnitCom = 100" })
                    {
                        Sql("DELETE FROM CommissionScheme WHERE ItemCode = 'T'");
                        Sql("INSERT INTO CommissionScheme (ItemCode, Checked, Fixed, FirstMoney, FirstRate, FirstMoney1, FirstRate1) VALUES ('T', 1, 1, 1000, 2, 5000, 3)");
                        Sql("UPDATE CommissionScheme SET " + limits + " WHERE ItemCode = 'T'");
                        FrmMain main = ShowMain();
                        try
                        {
                            ((BarItem)Field(main, "barButtonItemInventoryCommittee")).PerformClick();
                            Application.DoEvents();
                            Form screen = main.MdiChildren.Single();
                            ((TabControl)Field(screen, "tabInventoryCom")).SelectedIndex = 1;
                            Application.DoEvents();
                            foreach (string amount in new[] { "500", "9000" })
                            {
                                ((TextBox)Field(screen, "txtTryAmount")).Text = amount;
                                ((Button)Field(screen, "btnTry")).PerformClick();
                                commissions.Add(((TextBox)Field(screen, "txtTryCommission")).Text);
                            }
                        }
                        finally
                        {
                            CloseAll(main);
                        }
                    }
                }
                finally
                {
                    Sql("DELETE FROM CommissionScheme WHERE ItemCode = 'T'");
                }
            });
            Assert.Equal(new[] { "0.00", "150.00", "0.00", "100.00" }, commissions);
        }

        /// <summary>
        /// Commission (barButtonItemInventoryCommittee), the scheme's save: a band typed below the band before it (FirstMoney1 under FirstMoney) is
        /// refused with a message, and the scheme stays in its edit (the toolbar keeps Save and Restore).
        /// </summary>
        [Fact]
        public void CommissionSchemeSaveRefusesBandsOutOfOrder()
        {
            int shown = 0;
            LorveNiaEnum.RefreshToolbarText editing = LorveNiaEnum.RefreshToolbarText.DisableAll, saved = editing;
            RunSta(() =>
            {
                Connect();
                Sql("DELETE FROM CommissionScheme WHERE ItemCode = 'T'");
                Sql("INSERT INTO CommissionScheme (ItemCode, Checked, Fixed, UseLimit, FirstMoney, FirstRate, FirstMoney1, FirstRate1) VALUES ('T', 1, 1, 0, 1000, 2, 5000, 3)");
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "barButtonItemInventoryCommittee")).PerformClick();
                    Application.DoEvents();
                    Form screen = main.MdiChildren.Single();
                    ((TabControl)Field(screen, "tabInventoryCom")).SelectedIndex = 1;
                    Application.DoEvents();
                    TextBox band = (TextBox)Field(screen, "txtDefaultFixFirstMoney1");
                    band.Focus();
                    typeof(Control).GetMethod("OnKeyPress", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(band, new object[] { new KeyPressEventArgs('5') });
                    band.Text = "500";
                    editing = FrmMain.pTbrRefresh;
                    ((BarItem)Field(main, "rBBToolSave")).PerformClick();
                    Application.DoEvents();
                    saved = FrmMain.pTbrRefresh;
                    shown = dialogs.Count;
                }
                finally
                {
                    CloseAll(main);
                    Sql("DELETE FROM CommissionScheme WHERE ItemCode = 'T'");
                }
            });
            Assert.Equal(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveEditRestore, editing);
            Assert.Equal(1, shown);
            Assert.Equal(editing, saved);
        }

        /// <summary>
        /// Kit disassembly (bbiInventoryDis): the main window's toolbar reaches the screen through its BackColorChanged (ToolBarButtonClick):
        /// New opens a kit for entry (only Save and Restore stay), Restore gives the browse toolbar back: the screen browses
        /// the kits it loaded, so the test keeps one of its own (an empty list leaves every button off, ShowRecord).
        /// </summary>
        [Fact]
        public void KitDisassemblyToolbarNewAndRestore()
        {
            LorveNiaEnum.RefreshToolbarText adding = LorveNiaEnum.RefreshToolbarText.DisableAll, restored = adding;
            RunSta(() =>
            {
                Connect();
                Sql("INSERT INTO InventoryKitDis (RefNo, Name, Qty) VALUES (?, ?, ?)", "T-K2", "Gift box", 1);
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "bbiInventoryDis")).PerformClick();
                    Application.DoEvents();
                    ((BarItem)Field(main, "rBBToolAdd")).PerformClick();
                    Application.DoEvents();
                    adding = FrmMain.pTbrRefresh;
                    ((BarItem)Field(main, "rBBToolRestore")).PerformClick();
                    Application.DoEvents();
                    restored = FrmMain.pTbrRefresh;
                }
                finally
                {
                    CloseAll(main);
                    Sql("DELETE FROM InventoryKitDis WHERE RefNo = ?", "T-K2");
                }
            });
            Assert.Equal(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore, adding);
            Assert.Equal(LorveNiaEnum.RefreshToolbarText.EnableAllExceptSaveRestoreRecurring, restored);
        }

        /// <summary>
        /// Kit disassembly (bbiInventoryDis): the Load dates the entry with the working date (DtpTrnDate, which the save posts with) and
        /// starts the kit log's range (DtpYearEndTrn) at the business period's start.
        /// </summary>
        [Fact]
        public void KitDisassemblyLoadDatesTheEntryAndTheLog()
        {
            DateTime entry = DateTime.MinValue, logFrom = entry;
            GetPeriodSE period = new GetPeriodSE();
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    period.Process(LorveNiaEnum.ApplicationModule.Business.ToString());
                    ((BarItem)Field(main, "bbiInventoryDis")).PerformClick();
                    Application.DoEvents();
                    Form screen = main.MdiChildren[0];
                    entry = ((DateTimePicker)Field(screen, "DtpTrnDate")).Value;
                    logFrom = ((DateTimePicker)Field(screen, "DtpYearEndTrn")).Value;
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.Equal(DateTime.Today, entry);
            Assert.Equal(period.StartDate, logFrom);
        }

        /// <summary>
        /// Stock adjustment (bbiInventoryAdj): on a listed adjustment, a key typed in an amount box starts the entry (.5's ClearEntry): the
        /// quantity, cost and amount boxes are emptied for it and the toolbar goes down to save and restore.
        /// </summary>
        [Fact]
        public void StockAdjustmentKeyStartsTheEntryWithEmptyAmounts()
        {
            string[] boxes = null;
            LorveNiaEnum.RefreshToolbarText toolbar = LorveNiaEnum.RefreshToolbarText.DisableAll;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "bbiInventoryAdj")).PerformClick();
                    Application.DoEvents();
                    errors.Clear();
                    Form screen = main.MdiChildren.Single();
                    DataView adjustments = (DataView)Field(screen, "dvInventoryAdjDetailGrid");
                    adjustments.Table.Rows.Add(adjustments.Table.NewRow());
                    foreach (string name in new[] { "txtADis", "txtAmount", "txtTotal" })
                        ((TextBox)Field(screen, name)).Text = "12";
                    TextBox tax = (TextBox)Field(screen, "txtTaxAmt");
                    typeof(Control).GetMethod("OnKeyPress", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(tax, new object[] { new KeyPressEventArgs('5') });
                    boxes = new[] { "txtADis", "txtAmount", "txtTotal" }.Select(n => ((TextBox)Field(screen, n)).Text).ToArray();
                    toolbar = FrmMain.pTbrRefresh;
                    adjustments.Table.Clear();
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.Equal(new[] { "", "", "" }, boxes);
            Assert.Equal(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore, toolbar);
        }

        /// <summary>
        /// Purchase order adjustment (barButtonPurchaseAdj): on the entry tab (the tab control that the toolbar's Delete asks), Delete asks
        /// before it removes the current line of the entry's lines grid (.4's DeleteDetailRow): answered No (the dialog
        /// closed), the line stays; answered Yes, it goes.
        /// </summary>
        [Fact]
        public void PurchaseAdjustmentDeleteOnTheEntryTabAsksFirst()
        {
            int kept = -1, left = -1;
            string[] asked = null;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "barButtonPurchaseAdj")).PerformClick();
                    Application.DoEvents();
                    errors.Clear();
                    dialogs.Clear();
                    Form screen = main.MdiChildren.Single();
                    DataView lines = (DataView)Field(screen, "dvPurchaseDetail");
                    lines.Table.Rows.Add(lines.Table.NewRow());
                    ((BarItem)Field(main, "rBBToolDelete")).PerformClick();
                    Application.DoEvents();
                    asked = dialogs.ToArray();
                    kept = lines.Count;
                    Application.Idle -= CloseDialogs;
                    Application.Idle += AnswerYes;
                    ((BarItem)Field(main, "rBBToolDelete")).PerformClick();
                    Application.DoEvents();
                    left = lines.Count;
                    lines.Table.Clear();
                }
                finally
                {
                    Application.Idle -= AnswerYes;
                    Application.Idle -= CloseDialogs;
                    Application.Idle += CloseDialogs;
                    CloseAll(main);
                }
            });
            Assert.Equal(new[] { "MessageBoxForm Yes|No" }, asked);
            Assert.Equal(1, kept);
            Assert.Equal(0, left);
        }

        /// <summary>
        /// Inventory reports (bbiInventoryReportsM): FrmMain's first toolbar command reaches the screen's toolbar step, as the twin report
        /// screens' do: Excel exports the report grid into a workbook window.
        /// </summary>
        [Fact]
        public void InventoryReportsFirstToolbarExcelOpensTheWorkbook()
        {
            string[] forms = null;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "bbiInventoryReportsM")).PerformClick();
                    Application.DoEvents();
                    errors.Clear();
                    ((BarItem)Field(main, "rBBToolExcel")).PerformClick();
                    Application.DoEvents();
                    forms = Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name).ToArray();
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.Contains("WorkbookDesigner", forms);
        }

        /// <summary>
        /// Item master (bbiInventory): the free-text option (aldt) lets the text box (aldu) take input only while it is ticked
        /// (.7's chkEnableText_CheckedChanged on its own box). The Load first stops at given SQL; the window stays.
        /// </summary>
        [Fact]
        public void InventoryFreeTextOptionEnablesTheTextBox()
        {
            bool ticked = false, unticked = true;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "bbiInventory")).PerformClick();
                    Application.DoEvents();
                    errors.Clear();
                    Form screen = main.MdiChildren.Single();
                    CheckBox option = (CheckBox)Field(screen, "aldt");
                    Control text = (Control)Field(screen, "aldu");
                    option.Checked = true;
                    ticked = text.Enabled;
                    option.Checked = false;
                    unticked = text.Enabled;
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.True(ticked);
            Assert.False(unticked);
        }

        /// <summary>
        /// Inventory aging (bbiInventoryAging): Preview on the summary tab shows the summary pivot, where a document's two
        /// equal lines count once, not the stock pivot, which sums both.
        /// </summary>
        [Fact]
        public void InventoryAgingPreviewOfTheSummaryTabShowsTheSummary()
        {
            string summary = null, stock = null;
            string[] shown = null;
            RunSta(() =>
            {
                Connect();
                Sql("DELETE FROM InventoryIMView WHERE por_Number = 'T-P1'");
                Sql("INSERT INTO InventoryIMView (ITE_CIN, POR_Status, POR_Surplus, POR_Shortage, por_Number, por_TotalPriceHome, por_InitialDate) VALUES (1, false, false, false, 'T-P1', 100, CURRENT_DATE - 10), (1, false, false, false, 'T-P1', 100, CURRENT_DATE - 10)");
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "bbiInventoryAging")).PerformClick();
                    Application.DoEvents();
                    Form screen = main.MdiChildren.Single();
                    Func<string, string> line = name => ((Control)Field(screen, name)).Controls.OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>()
                        .Select(r => string.Join("\t", r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)))).Single(l => l.Contains("T-P1"));
                    summary = line("pivotGridControl2");
                    stock = line("pivotGridControl1");
                    ((TabControl)Field(screen, "tabControl1")).SelectedIndex = 1;
                    Application.DoEvents();
                    Form[] before = Application.OpenForms.Cast<Form>().ToArray();
                    ((BarItem)Field(main, "rBBToolPreview")).PerformClick();
                    Application.DoEvents();
                    shown = Application.OpenForms.Cast<Form>().Except(before).SelectMany(f => f.Controls.OfType<TextBox>()).SelectMany(t => t.Lines).ToArray();
                }
                finally
                {
                    CloseAll(main);
                    Sql("DELETE FROM InventoryIMView WHERE por_Number = 'T-P1'");
                }
            });
            Assert.NotEqual(stock, summary);
            Assert.Contains(summary, shown);
        }
    

        /// <summary>
        /// Inventory budget (bbiInventoryBud) while misc_type holds no function code (type 'function3'): the tree has no node, and the
        /// screen opens with it empty (its Load expanded the first node, which is not there, and stopped).
        /// </summary>
        [Fact]
        public void InventoryBudgetOpensWithNoFunctionCodes()
        {
            string[] opened = null;
            int codes = -1, nodes = -1;
            RunSta(() =>
            {
                Connect();
                codes = Query("SELECT code FROM misc_type WHERE type = 'function3'").Rows.Count;
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "bbiInventoryBud")).PerformClick();
                    Application.DoEvents();
                    opened = main.MdiChildren.Select(f => f.GetType().Name).ToArray();
                    nodes = ((TreeView)Field(main.MdiChildren.Single(), "tvPelmeDex")).Nodes.Count;
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.Contains("FrmInventoryBud", opened);
            if (codes == 0)
                Assert.Equal(0, nodes);
        }

        /// <summary>
        /// Inventory budget (bbiInventoryBud) with a budget row under a function, kind1 and kind2 of misc_type: the tree's
        /// kind2 node takes the kind2 code's caption (FrmInventoryBud's three-key CommonCode looked up three values in the
        /// view sorted by CODE alone, which threw and stopped the screen's Load).
        /// </summary>
        [Fact]
        public void InventoryBudgetTreeNamesTheKind2()
        {
            string kind2 = null;
            RunSta(() =>
            {
                Connect();
                bool created = Rows("SELECT COUNT(*) FROM information_schema.tables WHERE table_name = 'inventory_budget_view'")[0] == "0";
                Sql("CREATE TABLE IF NOT EXISTS inventory_budget_view (function_code1 varchar(25), function_code2 varchar(25), kind1 varchar(25), kind2 varchar(25), stock_id varchar(25), description varchar(100))");
                Sql("INSERT INTO inventory_budget_view VALUES ('T-F', 'T-F2', 'T-K1', 'T-K2', 'T-S', 'T stock')");
                Sql("INSERT INTO misc_type VALUES ('function3', 'T-F', 'T function', 'T function'), ('function_code', 'T-K1', 'T kind one', 'T kind one'), ('kind2', 'T-K2', 'T kind two', 'T kind two')");
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "bbiInventoryBud")).PerformClick();
                    Application.DoEvents();
                    TreeView tree = (TreeView)Field(main.MdiChildren.Single(), "tvPelmeDex");
                    kind2 = tree.Nodes.Cast<TreeNode>().Single(n => n.Text == "T function").Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).SingleOrDefault();
                }
                finally
                {
                    CloseAll(main);
                    Sql("DELETE FROM misc_type WHERE code IN ('T-F', 'T-K1', 'T-K2')");
                    Sql(created ? "DROP TABLE inventory_budget_view" : "DELETE FROM inventory_budget_view WHERE stock_id = 'T-S'");
                }
            });
            Assert.Equal("T kind two", kind2);
        }
    

        /// <summary>
        /// Requisition (bbiInventoryReq): the lines grid's name column (gridColumn17, FrmInventoryReq.Designer.cs) neither shows the
        /// line's item code nor writes what is typed in it over the item code (ProductNum). The Load stops at the hidden strings of
        /// its combos (README); the grid and its lines are the designer's.
        /// </summary>
        [Fact]
        public void RequisitionNameColumnLeavesTheItemCode()
        {
            string shown = null, code = null;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "bbiInventoryReq")).PerformClick();
                    Application.DoEvents();
                    errors.Clear();
                    Form screen = main.MdiChildren.Single();
                    DataView lines = (DataView)Field(screen, "_dvwView");
                    DataRow line = lines.Table.NewRow();
                    line["ProductNum"] = "T-RQ1";
                    lines.Table.Rows.Add(line);
                    Control grid = (Control)Field(screen, "gridControl2");
                    grid.Visible = true;
                    Application.DoEvents();
                    DataGridView cells = grid.Controls.OfType<DataGridView>().Single();
                    GridColumn name = (GridColumn)Field(screen, "gridColumn17");
                    DataGridViewCell cell = cells.Rows[0].Cells.Cast<DataGridViewCell>().Single(c => c.OwningColumn.Tag == name);
                    shown = Convert.ToString(cell.FormattedValue);
                    cells.CurrentCell = cell;
                    if (cells.BeginEdit(true))
                    {
                        cells.EditingControl.Text = "Widget";
                        cells.EndEdit();
                    }
                    code = line["ProductNum"].ToString();
                    lines.Table.Clear();
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.NotEqual("T-RQ1", shown);
            Assert.Equal("T-RQ1", code);
        }
    

        /// <summary>
        /// Commission (barButtonItemInventoryCommittee), Try with a tiered scheme (Fixed off): each band's width runs from the band before it, so bands
        /// 1000 at 2% and 5000 at 3% on 3000 give 1000*2% + 2000*3% = 80.00 (the fit was tested against the next band's
        /// width, 4000, and gave 3000*2% = 60.00).
        /// </summary>
        [Fact]
        public void CommissionTryChargesEachTieredBandFromTheBandBefore()
        {
            string commission = null;
            RunSta(() =>
            {
                Connect();
                Sql("DELETE FROM CommissionScheme WHERE ItemCode = 'T'");
                Sql("INSERT INTO CommissionScheme (ItemCode, Checked, Fixed, UseLimit, FirstMoney, FirstRate, FirstMoney1, FirstRate1, SalesUnitCom, PurchaseUnitCom) VALUES ('T', 1, 0, 0, 1000, 2, 5000, 3, 0, 0)");
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "barButtonItemInventoryCommittee")).PerformClick();
                    Application.DoEvents();
                    Form screen = main.MdiChildren.Single();
                    ((TabControl)Field(screen, "tabInventoryCom")).SelectedIndex = 1;
                    Application.DoEvents();
                    ((TextBox)Field(screen, "txtTryAmount")).Text = "3000";
                    ((Button)Field(screen, "btnTry")).PerformClick();
                    commission = ((TextBox)Field(screen, "txtTryCommission")).Text;
                }
                finally
                {
                    CloseAll(main);
                    Sql("DELETE FROM CommissionScheme WHERE ItemCode = 'T'");
                }
            });
            Assert.Equal("80.00", commission);
        }
    

        /// <summary>
        /// Repairs not yet repaired (bbiRepairNotRepair): the Load lists the repairs due in the period that were finished too
        /// (LorveNiaSQL.gsSqlSelect2, _REFTYPE 'C'), as the range's Modify button does, not only those still in the shop.
        /// </summary>
        [Fact]
        public void RepairListShowsTheFinishedRepairsDueAtLoad()
        {
            DataRow[] rows = null;
            RunSta(() =>
            {
                Connect();
                Sql("DELETE FROM RepairDetail WHERE RepairNo = 'T-RG2-C'");
                Sql("DELETE FROM RepairInformation WHERE RepairNo = 'T-RG2-C'");
                Sql("INSERT INTO RepairInformation (RepairNo, Date, DueDate, CustomerCode, FinishDate) VALUES ('T-RG2-C', ?, ?, 'C01', ?)",
                    DateTime.Today.AddDays(-3), DateTime.Today.AddHours(12), DateTime.Today.AddDays(-1));
                Sql("INSERT INTO RepairDetail (RepairNo, Name, Qty, Price, Amount) VALUES ('T-RG2-C', 'Valve', 1, 30, 30)");
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "bbiRepairNotRepair")).PerformClick();
                    Application.DoEvents();
                    DataSet repairs = (DataSet)Field(main.MdiChildren.Single(), "dsSEInventory");
                    rows = repairs.Tables["RepairDetail"].Select("SOrderNoField = 'T-RG2-C'");
                }
                finally
                {
                    CloseAll(main);
                    Sql("DELETE FROM RepairDetail WHERE RepairNo = 'T-RG2-C'");
                    Sql("DELETE FROM RepairInformation WHERE RepairNo = 'T-RG2-C'");
                }
            });
            Assert.Single(rows);
            Assert.Equal("C", rows[0]["_REFTYPE"].ToString());
            Assert.Equal("Valve", rows[0]["SampCodeField"].ToString());
        }

        /// <summary>
        /// Opens the screen of a ribbon item, clicks the box that opens its lookup list, double-clicks the list and tells
        /// whether the list was open before and after.
        /// </summary>
        static bool[] PickFromEmptyLookup(string item, string box, string list, Func<Form, Control> grid)
        {
            bool opened = false, open = true;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, item)).PerformClick();
                    Application.DoEvents();
                    errors.Clear();
                    Form screen = main.MdiChildren.Single();
                    Raise((Control)Field(screen, box), "OnClick", EventArgs.Empty);
                    Application.DoEvents();
                    ToolStripDropDown lookup = (ToolStripDropDown)Field(screen, list);
                    opened = lookup.Visible;
                    Raise(grid(screen), "OnDoubleClick", EventArgs.Empty);
                    Application.DoEvents();
                    open = lookup.Visible;
                }
                finally
                {
                    CloseAll(main);
                }
            });
            return new[] { opened, open };
        }

        /// <summary>
        /// Stock adjustment (bbiInventoryAdj): a double click in the reference list that the reference box opens, while the list shows
        /// no reference, closes the list (FrmInventoryAdj.Adds' SelectFromPopup), where ToString of the empty cell threw.
        /// </summary>
        [Fact]
        public void StockAdjustmentReferenceListWithNoRowCloses()
        {
            bool[] seen = PickFromEmptyLookup("bbiInventoryAdj", "buttonEdit", "poPopup",
                screen => (Control)Field(Field(screen, "pdgProdCat"), "GrdPopupDataGrid"));
            Assert.Equal(new[] { true, false }, seen);
        }

        /// <summary>
        /// Inventory kit (bbiInventoryKit): a double click in the item list that the kit box opens, while the list shows no
        /// item, closes the list (FrmInventoryKit.Events's ReclassItemEsc), where ToString of the empty cell threw.
        /// </summary>
        [Fact]
        public void InventoryKitItemListWithNoRowCloses()
        {
            bool[] seen = PickFromEmptyLookup("bbiInventoryKit", "btxtKitItemNo", "popupProdCat",
                screen => (Control)Field(Field(screen, "popupDataGridProdCat"), "GrdPopupDataGrid"));
            Assert.Equal(new[] { true, false }, seen);
        }

        /// <summary>
        /// Two inventory loaders at once, as two screens start them on their own threads: while one reads, the other
        /// (GetInventorySIx) runs its load and closes its connection, and the first one's reading goes on.
        /// </summary>
        [Fact]
        public void AnInventoryLoaderLeavesAnotherLoadersReadingWhole()
        {
            Connect();
            GeneralPurpose loading = new GeneralPurpose();
            // The connection the stock and sales commands start on, as another loader reads on it.
            System.Data.Common.DbConnection connection = FrmMain.ConnectionDb1;
            connection.Open();
            try
            {
                using (System.Data.Common.DbCommand command = connection.CreateCommand())
                {
                    command.CommandText = "SELECT 1 UNION ALL SELECT 2";
                    using (System.Data.Common.DbDataReader reader = command.ExecuteReader())
                    {
                        Assert.True(reader.Read());
                        loading.GetInventorySIx(new DataTable());
                        Assert.False(reader.IsClosed, "The other load closed this one's connection under it.");
                        Assert.True(reader.Read());
                    }
                }
            }
            finally
            {
                connection.Close();
            }
        }
    }
}
