using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraTab;
using DevExpress.XtraEditors.Controls;
using Xunit;
using System.ComponentModel;

namespace LorveNia.Tests
{
    /// <summary>The sales and purchase screens, used through their own controls.</summary>
    public partial class JobTests
    {
        /// <summary>
        /// Customer history (bbiCustomerHis) and vendor history (bbiVendorHis): the search lists the invoices of the picked period in the pivot's
        /// view, and their lines that are not voided in the detail grid; a voided sales invoice and one outside the period
        /// are not listed. A double click on a customer's cell of the pivot lists that cell's invoices in the popup.
        /// </summary>
        [Fact]
        public void CustomerHistoryListsTheInvoicesOfThePeriod()
        {
            string[] sales = null, salesLines = null, purchases = null, purchaseLines = null, drilled = null;
            object pivotSource = null, salesView = null;
            DateTime day = new DateTime(2031, 3, 10);
            RunSta(() =>
            {
                Connect();
                try
                {
                    Sql("INSERT INTO Sales (InvoiceNo, InvoiceDate, Void, CustomerCode, ShortName, Total) VALUES ('T-S1', ?, false, 'T-C1', 'T Customer', 100)", day.AddHours(15));
                    Sql("INSERT INTO Sales (InvoiceNo, InvoiceDate, Void, CustomerCode, ShortName, Total) VALUES ('T-S2', ?, true, 'T-C1', 'T Customer', 50)", day);
                    Sql("INSERT INTO Sales (InvoiceNo, InvoiceDate, Void, CustomerCode, ShortName, Total) VALUES ('T-S3', ?, false, 'T-C1', 'T Customer', 70)", day.AddDays(1));
                    Sql("INSERT INTO SalesDetail (InvoiceNo, Void, ItemCode, Qty) VALUES ('T-S1', false, 'T-I1', 2)");
                    Sql("INSERT INTO SalesDetail (InvoiceNo, Void, ItemCode, Qty) VALUES ('T-S1', true, 'T-I2', 3)");
                    Sql("INSERT INTO Purchase (InvoiceNo, InvoiceDate, Void, VendorCode, ShortName, Total) VALUES ('T-P1', ?, false, 'T-V1', 'T Vendor', 80)", day);
                    Sql("INSERT INTO PurchaseDetail (InvoiceNo, Void, ItemCode, Qty) VALUES ('T-P1', false, 'T-I1', 4)");
                    foreach (string item in new[] { "bbiCustomerHis", "bbiVendorHis" })
                    {
                        FrmMain main = ShowMain();
                        try
                        {
                            ((BarItem)Field(main, item)).PerformClick();
                            Application.DoEvents();
                            Form screen = main.MdiChildren.Single();
                            ((DateTimePicker)Field(screen, "dateTimePickerFrom")).Value = day;
                            ((DateTimePicker)Field(screen, "dateTimePickerTo")).Value = day;
                            ((Button)Field(screen, "buttonRefresh")).PerformClick();
                            Application.DoEvents();
                            DataView headers = (DataView)Field(screen, "salesViewRprt");
                            string[] numbers = headers.Cast<DataRowView>().Select(r => r["InvoiceNo"].ToString()).Where(n => n.StartsWith("T-")).OrderBy(n => n).ToArray();
                            pivotSource = ((Control)Field(screen, "pivotGridControl1")).GetType().GetProperty("DataSource").GetValue(Field(screen, "pivotGridControl1"));
                            salesView = headers;
                            if (item == "bbiCustomerHis")
                            {
                                sales = numbers;
                                salesLines = ((DataView)Field(screen, "salesPurchaseDetail2")).Cast<DataRowView>().Where(r => r["InvoiceNo"].ToString() == "T-S1").Select(r => r["ItemCode"].ToString()).ToArray();
                                // A double click on the customer's cell (focused first) drills down to its invoices in the popup.
                                var pivot = (DevExpress.XtraPivotGrid.PivotGridControl)Field(screen, "pivotGridControl1");
                                for (int r = 0; r < pivot.Cells.RowCount; r++)
                                    for (int c = 0; c < pivot.Cells.ColumnCount; c++)
                                    {
                                        var cell = pivot.Cells.GetCellInfo(c, r);
                                        if (cell == null || cell.CreateDrillDownDataSource().RowCount != 1 || cell.CreateDrillDownDataSource().GetValue(0, "InvoiceNo").ToString() != "T-S1" || drilled != null)
                                            continue;
                                        pivot.Cells.FocusedCell = new System.Drawing.Point(c, r);
                                        DataGridView grid = pivot.Controls.OfType<DataGridView>().Single();
                                        typeof(DataGridView).GetMethod("OnCellDoubleClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                                            .Invoke(grid, new object[] { new DataGridViewCellEventArgs(grid.CurrentCell.ColumnIndex, grid.CurrentCell.RowIndex) });
                                        Application.DoEvents();
                                        drilled = ((DataView)Field(screen, "reportViewRprt")).Cast<DataRowView>().Select(v => v["CustomerCode"] + " " + v["Name"] + " " + Convert.ToDecimal(v["Credit"]).ToString("0")).ToArray();
                                    }
                            }
                            else
                            {
                                purchases = numbers;
                                purchaseLines = ((DataView)Field(screen, "purchaseSalesDetail2")).Cast<DataRowView>().Where(r => r["InvoiceNo"].ToString() == "T-P1").Select(r => r["ItemCode"].ToString()).ToArray();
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
                    Sql("DELETE FROM SalesDetail WHERE InvoiceNo LIKE 'T-%'");
                    Sql("DELETE FROM Sales WHERE InvoiceNo LIKE 'T-%'");
                    Sql("DELETE FROM PurchaseDetail WHERE InvoiceNo LIKE 'T-%'");
                    Sql("DELETE FROM Purchase WHERE InvoiceNo LIKE 'T-%'");
                }
            });
            Assert.Equal(new[] { "T-S1" }, sales);
            Assert.Equal(new[] { "T-I1" }, salesLines);
            Assert.Equal(new[] { "T-C1 T Customer 100" }, drilled);
            Assert.Equal(new[] { "T-P1" }, purchases);
            Assert.Equal(new[] { "T-I1" }, purchaseLines);
            Assert.Same(salesView, pivotSource);
        }

        /// <summary>
        /// Purchase return cost changes (barButtonPurchaseRTCSC): Refresh lists the cost-change lines (TaxTypeId 'TC', not voided) of the picked
        /// dates on both tabs; the first tab's Delete, once confirmed (and not when declined), removes the lines of the typed number and user, and
        /// leaves another user's.
        /// </summary>
        [Fact]
        public void CostChangesListAndDeleteByNumberAndUser()
        {
            string[] listed = null, listedC = null;
            string keptOnNo = null;
            DataTable left = null;
            DateTime day = new DateTime(2031, 5, 20);
            RunSta(() =>
            {
                Connect();
                try
                {
                    string insert = "INSERT INTO PurchaseRetCS (InventoryId, UserIdentity, TaxDate, TaxTypeId, VoidAc, SalesID, PurchaseAmount, TaxAmount) VALUES (?, ?, ?, ?, ?, ?, 10, 1)";
                    Sql(insert, "T-N1", "T-U1", day.AddHours(9), "TC", false, "T-A");
                    Sql(insert, "T-N1", "T-U2", day, "TC", false, "T-B");
                    Sql(insert, "T-N2", "T-U1", day, "TC", true, "T-C");
                    Sql(insert, "T-N2", "T-U1", day, "XX", false, "T-D");
                    Sql(insert, "T-N2", "T-U1", day.AddDays(1).AddHours(10), "TC", false, "T-E");
                    Sql("INSERT INTO PurchaseRetCSCDetail (InventoryIdR, UserIdentity) VALUES ('T-N1', 'T-U1'), ('T-N1', 'T-U2')");
                    FrmMain main = ShowMain();
                    EventHandler yes = (s, e) =>
                    {
                        foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                            f.DialogResult = DialogResult.Yes;
                    };
                    try
                    {
                        ((BarItem)Field(main, "barButtonPurchaseRTCSC")).PerformClick();
                        Application.DoEvents();
                        Form screen = main.MdiChildren.Single();
                        ((DateTimePicker)Field(screen, "dtpStartDate")).Value = day;
                        ((DateTimePicker)Field(screen, "dtpEndDate")).Value = day;
                        ((Button)Field(screen, "btnRefresh")).PerformClick();
                        Application.DoEvents();
                        listed = ((DataView)Field(screen, "dvTaxDataR")).Cast<DataRowView>().Select(r => r["InventoryId"].ToString()).Where(n => n.StartsWith("T-")).OrderBy(n => n).ToArray();
                        listedC = ((DataView)Field(screen, "dvPurchaseR")).Cast<DataRowView>().Select(r => r["DriverId"].ToString()).Where(n => n.StartsWith("T-")).OrderBy(n => n).ToArray();
                        ((TextBox)Field(screen, "txtNumberCS")).Text = "T-N1";
                        ((TextBox)Field(screen, "txtUserCS")).Text = "T-U1";
                        // Declined (the dialog closed without Yes): nothing is removed.
                        ((Button)Field(screen, "btnDeleteCS")).PerformClick();
                        Application.DoEvents();
                        keptOnNo = Query("SELECT count(*) FROM PurchaseRetCS WHERE InventoryId = 'T-N1'").Rows[0][0].ToString();
                        Application.Idle -= CloseDialogs;
                        Application.Idle += yes;
                        ((Button)Field(screen, "btnDeleteCS")).PerformClick();
                        Application.DoEvents();
                    }
                    finally
                    {
                        Application.Idle -= yes;
                        CloseAll(main);
                    }
                    left = Query("SELECT InventoryId || '/' || UserIdentity FROM PurchaseRetCS WHERE InventoryId = 'T-N1' UNION ALL SELECT 'D ' || InventoryIdR || '/' || UserIdentity FROM PurchaseRetCSCDetail WHERE InventoryIdR = 'T-N1' ORDER BY 1");
                }
                finally
                {
                    Sql("DELETE FROM PurchaseRetCS WHERE InventoryId LIKE 'T-%'");
                    Sql("DELETE FROM PurchaseRetCSCDetail WHERE InventoryIdR LIKE 'T-%'");
                }
            });
            Assert.Equal(new[] { "T-A", "T-B" }, listed);
            Assert.Equal(new[] { "T-A", "T-B" }, listedC);
            Assert.Equal("2", keptOnNo);
            Assert.Equal(new[] { "D T-N1/T-U2", "T-N1/T-U2" }, left.Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToArray());
        }

        /// <summary>
        /// Purchase debit/credit note (barButtonPurchaseDC): the toolbar's Restore takes the lines grid out of use, clears the note's remark and
        /// zeroes the designer's total strip (ResetForm), and New puts the lines grid back in use (Record_Add), as
        /// FrmSalesDCNote's cancel and add do. (The Load first stops at a hidden string; the window stays and its toolbar still
        /// acts on it.)
        /// </summary>
        [Fact]
        public void PurchaseNoteRestoreLocksTheLinesAndNewOpensThem()
        {
            string[] totals = { "lblSubtotalValue", "lblDiscountValue", "lblTaxValue", "lblTotalValue" };
            string[] shown = null;
            bool afterRestore = true, afterNew = false;
            string remark = null;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "barButtonPurchaseDC")).PerformClick();
                    Application.DoEvents();
                    errors.Clear();
                    Form screen = main.MdiChildren.Single();
                    Control lines = (Control)Field(screen, "grdInvoiceDetail");
                    ((TextBox)Field(screen, "tbxRemark")).Text = "T-remark";
                    foreach (string n in totals) ((Label)Field(screen, n)).Text = "T-12.50";
                    ((BarItem)Field(main, "rBBToolRestore")).PerformClick();
                    Application.DoEvents();
                    afterRestore = lines.Enabled;
                    remark = ((TextBox)Field(screen, "tbxRemark")).Text;
                    shown = totals.Select(n => ((Label)Field(screen, n)).Text).ToArray();
                    ((BarItem)Field(main, "rBBToolAdd")).PerformClick();
                    Application.DoEvents();
                    afterNew = lines.Enabled;
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.False(afterRestore);
            Assert.Equal("", remark);
            Assert.Equal(new[] { "0", "0", "0", "0" }, shown);
            Assert.True(afterNew);
        }

        /// <summary>
        /// Sales invoice only (bbiSalesInvoiceOnly): a change of the customer combo starts the edit of the record once the user has touched
        /// the header (the document date's list opened), and not before. (The Load first stops at a hidden string; the
        /// window stays and its controls still act.)
        /// </summary>
        [Fact]
        public void InvoiceOnlyCustomerChangeStartsTheEditAfterTheUsersTouch()
        {
            bool beforeTouch = true, afterTouch = false;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "bbiSalesInvoiceOnly")).PerformClick();
                    Application.DoEvents();
                    errors.Clear();
                    Form screen = main.MdiChildren.Single();
                    DataTable buyers = ((dsCommon)Field(screen, "dsCommon1")).Buyer;
                    foreach (string no in new[] { "T-B1", "T-B2", "T-B3" })
                    {
                        DataRow row = buyers.NewRow();
                        row["BuyerNo"] = no;
                        row["Name"] = "T " + no;
                        buyers.Rows.Add(row);
                    }
                    // A record to edit: the edit step (.2's RecordChanged) acts only on one, as FrmSalesInvoiceOnlyC's DataChanged.
                    DataView sales = (DataView)Field(screen, "dvSales");
                    sales.Table.Rows.Add(sales.Table.NewRow());
                    ComboBox buyer = (ComboBox)Field(screen, "CbBuyer");
                    buyer.SelectedIndex = 1;
                    Application.DoEvents();
                    beforeTouch = (bool)Field(screen, "aqlu");
                    typeof(DateTimePicker).GetMethod("OnDropDown", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(Field(screen, "ETDtDoc"), new object[] { EventArgs.Empty });
                    buyer.SelectedIndex = 2;
                    Application.DoEvents();
                    afterTouch = (bool)Field(screen, "aqlu");
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.False(beforeTouch);
            Assert.True(afterTouch);
        }

        /// <summary>
        /// Sales invoice only (bbiSalesInvoiceOnly): the button beside the customer combo asks FrmMain for the customer module while the
        /// combo takes input (as FrmSalesDemoCS's button in that place), so the customer screen opens as a debtor's; with
        /// the combo locked it does nothing.
        /// </summary>
        [Fact]
        public void InvoiceOnlyCustomerButtonAsksForTheDebtorScreen()
        {
            bool locked = true, open = false;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "bbiSalesInvoiceOnly")).PerformClick();
                    Application.DoEvents();
                    errors.Clear();
                    Form screen = main.MdiChildren.Single();
                    Button button = (Button)Field(screen, "BtCancelM");
                    FrmMain.pbIsDebtor = false;
                    ((Control)Field(screen, "CbBuyer")).Enabled = false;
                    button.PerformClick();
                    locked = FrmMain.pbIsDebtor;
                    ((Control)Field(screen, "CbBuyer")).Enabled = true;
                    button.PerformClick();
                    open = FrmMain.pbIsDebtor;
                }
                finally
                {
                    FrmMain.pbIsDebtor = false;
                    CloseAll(main);
                }
            });
            Assert.False(locked);
            Assert.True(open);
        }

        /// <summary>
        /// The screens whose constructors set the skin colour after LoadLabel, as their twins' do, and FrmBankBilling, whose
        /// designer's BackColorChanged handler is its toolbar step: FrmMain's first toolbar command (Restore, rBBToolRestore) reaches
        /// the screen's toolbar step, which gives the window its colour back, so the next command reaches it too (before,
        /// the window stayed AliceBlue and no command reached the step).
        /// </summary>
        [Theory]
        [InlineData("bbiSalesInvoiceOnly")]
        [InlineData("bbiSalesInvoiceOS")]
        [InlineData("bbiSalesInvoiceHistory")]
        [InlineData("bbiSalesInvoicePos")]
        [InlineData("bbiReceiptNote")]
        [InlineData("barCustomer")]
        [InlineData("bbiBillingManage")]
        public void FirstToolbarCommandReachesTheScreen(string item)
        {
            bool enabled = false;
            Color after = Color.Empty;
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
                    BarItem restore = (BarItem)Field(main, "rBBToolRestore");
                    enabled = restore.Enabled;
                    restore.PerformClick();
                    Application.DoEvents();
                    after = screen.BackColor;
                    errors.Clear();
                    dialogs.Clear();
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.True(enabled);
            Assert.NotEqual(Color.AliceBlue, after);
        }

        /// <summary>
        /// Sales debit/credit note (bbiSalesDCNote): New (rBBToolAdd) turns the lines' tab control back to its first page, the note's lines,
        /// and clears the totals under the lines (the tax shows 0), as FrmPurchaseDCNote's New does. (The Load first stops
        /// at a hidden string; the window stays and its toolbar still acts.)
        /// </summary>
        [Fact]
        public void SalesNoteNewShowsTheFirstLinesPageAndClearsTheTotals()
        {
            int page = -1;
            string tax = null;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "bbiSalesDCNote")).PerformClick();
                    Application.DoEvents();
                    errors.Clear();
                    Form screen = main.MdiChildren.Single();
                    XtraTabControl tabs = (XtraTabControl)Field(screen, "xtraTabControl2");
                    tabs.SelectedTabPageIndex = 1;
                    ((Label)Field(screen, "lblTotalValue3")).Text = "T-9";
                    ((BarItem)Field(main, "rBBToolAdd")).PerformClick();
                    Application.DoEvents();
                    page = tabs.SelectedTabPageIndex;
                    tax = ((Label)Field(screen, "lblTotalValue3")).Text;
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.Equal(0, page);
            Assert.Equal(0.ToString(FrmMain.pszNumberF), tax);
        }

        /// <summary>
        /// Sales invoice cancellation (bbiSalesInvoiceCancelForm1): choosing the header page (a click on the tab control) shows the header's
        /// amount boxes as amounts, as the purchase twin's FormatNumbers does. (The Load first stops at a hidden
        /// string; the window stays and its controls still act.)
        /// </summary>
        [Fact]
        public void SalesCancellationHeaderPageShowsItsAmountBoxesAsAmounts()
        {
            string[] shown = null;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "bbiSalesInvoiceCancelForm1")).PerformClick();
                    Application.DoEvents();
                    errors.Clear();
                    Form screen = main.MdiChildren.Single();
                    ((TextBox)Field(screen, "tbHeader4")).Text = "1234.5";
                    ((TextBox)Field(screen, "tbHeader7")).Text = "T-x";
                    TabControl tabs = (TabControl)Field(screen, "tcDetail");
                    tabs.SelectedIndex = 1;
                    Raise(tabs, "OnClick", EventArgs.Empty);
                    Application.DoEvents();
                    shown = new[] { "tbHeader4", "tbHeader7" }.Select(n => ((TextBox)Field(screen, n)).Text).ToArray();
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.Equal(new[] { 1234.5.ToString("###,##0.00"), 0.0.ToString("###,##0.00") }, shown);
        }
            /// <summary>
        /// Purchase cancellation (barButtonPurchaseCAN): the toolbar's Restore (rBBToolRestore) clears the number box, the title box and the
        /// totals row, as the sales twin's Restore does. (The Load first stops at a hidden string; the window stays and
        /// its toolbar still acts.)
        /// </summary>
        [Fact]
        public void PurchaseCancellationRestoreClearsTheNumberAndTotals()
        {
            string[] shown = null;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "barButtonPurchaseCAN")).PerformClick();
                    Application.DoEvents();
                    errors.Clear();
                    Form screen = main.MdiChildren.Single();
                    ((TextBox)Field(screen, "textBox1")).Text = "T-1";
                    ((TextBox)Field(screen, "textBox20")).Text = "T-title";
                    ((Label)Field(screen, "label25")).Text = "T-9";
                    ((BarItem)Field(main, "rBBToolRestore")).PerformClick();
                    Application.DoEvents();
                    shown = new[] { ((TextBox)Field(screen, "textBox1")).Text, ((TextBox)Field(screen, "textBox20")).Text, ((Label)Field(screen, "label25")).Text };
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.Equal(new[] { "", "", 0.0.ToString("#,##0.00") }, shown);
        }

        /// <summary>
        /// Sales invoice OS (bbiSalesInvoiceOS, FrmSalesInvoiceOS): its Load stops at a hidden report type, but a click on the Other page
        /// totals the invoice (.2's CalculateDetail) into the totals row under the lines and formats the page's amount
        /// boxes (.2's CheckAmount): with no lines every amount shows as zero, in place of the designer's sample text.
        /// </summary>
        [Fact]
        public void SalesInvoiceOSOtherPageTotalsAndFormatsTheAmounts()
        {
            string[] totals = null, amounts = null;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "bbiSalesInvoiceOS")).PerformClick();
                    Application.DoEvents();
                    errors.Clear();
                    Form screen = main.MdiChildren.Single(f => f.GetType().Name == "FrmSalesInvoiceOS");
                    TabControl pages = (TabControl)Field(screen, "TabControl1");
                    pages.SelectedIndex = 1;
                    Raise(pages, "OnClick", EventArgs.Empty);
                    Application.DoEvents();
                    totals = new[] { "Deposit", "FinalTotal", "TotalGrid", "TotalReturnGrid" }.Select(n => ((Label)Field(screen, n)).Text).ToArray();
                    amounts = new[] { "txtGross", "txtOldInvNo1", "TxtTax4Amt", "TxtTax3Amt", "BankChargeCharges1", "PaymentTypeAdd" }.Select(n => ((TextBox)Field(screen, n)).Text).ToArray();
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.Equal(new[] { ".00", ".00", ".00", ".00" }, totals);
            Assert.Equal(Enumerable.Repeat(".00", 6), amounts);
        }

        /// <summary>
        /// Sales invoice (barButtonSalesInvoiceC): New (rBBToolAdd) empties the shown invoice's name list and zeroes its totals, the boxes
        /// .9's ClearSalesAmount empties (agi, aie, aib, aid, aic), as FrmSalesInvoice's New (NewRecord) and ClearSalesAmount's
        /// twin (ClearTotals) empty the same list and totals; the item tabs return to their first page.
        /// </summary>
        [Fact]
        public void SalesInvoiceNewClearsTheShownTotalsAndNames()
        {
            string total = null, discount = null, tax = null;
            int names = -1, page = -1;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "barButtonSalesInvoiceC")).PerformClick();
                    Application.DoEvents();
                    // The Load stops at a hidden string; the window stays and its toolbar acts.
                    errors.Clear();
                    Form screen = main.MdiChildren.Single();
                    TextBox aic = (TextBox)Field(screen, "aic"), aid = (TextBox)Field(screen, "aid"), aib = (TextBox)Field(screen, "aib");
                    ListBox agi = (ListBox)Field(screen, "agi");
                    DevExpress.XtraTab.XtraTabControl aif = (DevExpress.XtraTab.XtraTabControl)Field(screen, "aif");
                    aic.Text = "112.00";
                    aid.Text = "12.00";
                    aib.Text = "5.00";
                    agi.Items.Add("T-Old name");
                    aif.SelectedTabPageIndex = 1;
                    ((BarItem)Field(main, "rBBToolAdd")).PerformClick();
                    Application.DoEvents();
                    total = aic.Text;
                    tax = aid.Text;
                    discount = aib.Text;
                    names = agi.Items.Count;
                    page = aif.SelectedTabPageIndex;
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.Equal(0, names);
            Assert.Equal(0d, double.Parse(total));
            Assert.Equal(0d, double.Parse(tax));
            Assert.Equal(0d, double.Parse(discount));
            Assert.Equal(0, page);
        }
        /// <summary>
        /// Sales invoice only (bbiSalesInvoiceOnlyC): a click on the record box (buttonEdit1) opens the record lookup (.7's ButtonEdit1_ButtonClick,
        /// ReceiveData: the popup over popupGrid), as FrmSalesInvoiceOnly's designer wires its record box TxtBranch's Click.
        /// </summary>
        [Fact]
        public void SalesInvoiceOnlyRecordBoxOpensTheLookup()
        {
            bool shown = false;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "bbiSalesInvoiceOnlyC")).PerformClick();
                    Application.DoEvents();
                    // The Load stops at a hidden string; the window stays and its controls act.
                    errors.Clear();
                    Form screen = main.MdiChildren.Single();
                    Control box = (Control)Field(screen, "buttonEdit1");
                    Raise(box, "OnClick", EventArgs.Empty);
                    Application.DoEvents();
                    shown = ((ToolStripDropDown)Field(screen, "popup")).Visible;
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.True(shown);
        }

        /// <summary>
        /// Sales invoice (barButtonSalesInvoice): while a new invoice is entered (rBBToolAdd), a change of the payment date (bik, after the invoice date) sets the
        /// posting date (bko) to its day: .20's Key_Enter, wired on bik's ValueChanged as FrmSalesInvoiceC's designer
        /// wires its twin dtPayment_ValueChanged on afv, with its pickers the twin's (grcvdate bik, gayear_id bko).
        /// </summary>
        [Fact]
        public void SalesInvoicePaymentDateSetsThePostingDate()
        {
            DateTime posting = DateTime.MinValue;
            bool adding = false;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "barButtonSalesInvoice")).PerformClick();
                    Application.DoEvents();
                    // The Load stops at a hidden worksheet name; the window stays and its toolbar acts.
                    errors.Clear();
                    Form screen = main.MdiChildren[0];
                    ((BarItem)Field(main, "rBBToolAdd")).PerformClick();
                    Application.DoEvents();
                    adding = (bool)Field(screen, "bbu");
                    ((DateTimePicker)Field(screen, "bik")).Value = DateTime.Today.AddDays(5).AddHours(10);
                    Application.DoEvents();
                    posting = ((DateTimePicker)Field(screen, "bko")).Value;
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.True(adding);
            Assert.Equal(DateTime.Today.AddDays(5), posting);
        }

        /// <summary>
        /// Purchase order (bbiPurchaseOrder): its Load stops at a hidden string, but the toolbar reaches the screen through
        /// its BackColorChanged handler: Add (rBBToolAdd) adds an order row, Restore (rBBToolRestore) drops it, and a later activation of the
        /// window does not run the last command again, so Add still acts after it.
        /// </summary>
        [Fact]
        public void PurchaseOrderToolbarAddsAndRestores()
        {
            int before = -1, added = -1, restored = -1, addedAgain = -1;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "bbiPurchaseOrder")).PerformClick();
                    Application.DoEvents();
                    errors.Clear();
                    Form screen = main.MdiChildren.Single();
                    DataView orders = (DataView)Field(screen, "afal");
                    before = orders.Count;
                    ((BarItem)Field(main, "rBBToolAdd")).PerformClick();
                    Application.DoEvents();
                    added = orders.Count;
                    ((BarItem)Field(main, "rBBToolRestore")).PerformClick();
                    Application.DoEvents();
                    restored = orders.Count;
                    typeof(Form).GetMethod("OnActivated", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(screen, new object[] { EventArgs.Empty });
                    ((BarItem)Field(main, "rBBToolAdd")).PerformClick();
                    Application.DoEvents();
                    addedAgain = orders.Count;
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.Equal(before + 1, added);
            Assert.Equal(before, restored);
            Assert.Equal(before + 1, addedAgain);
        }

        /// <summary>
        /// Purchase order (bbiPurchaseOrder): a toolbar move away from a new order that has a line asks whether to save it
        /// first (AskSaveChanges, run by the moves and Add as FrmSalesOrder's same toolbar step runs its question).
        /// </summary>
        [Fact]
        public void PurchaseOrderMoveAsksToSaveTheNewOrder()
        {
            string[] asked = null;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "bbiPurchaseOrder")).PerformClick();
                    Application.DoEvents();
                    Form screen = main.MdiChildren.Single();
                    ((BarItem)Field(main, "rBBToolAdd")).PerformClick();
                    Application.DoEvents();
                    ((DataView)Field(screen, "aewx")).AddNew().EndEdit();
                    dialogs.Clear();
                    ((BarItem)Field(main, "rBBToolMoveFirst")).PerformClick();
                    Application.DoEvents();
                    asked = dialogs.ToArray();
                    errors.Clear();
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.Equal("MessageBoxForm Yes|No", asked.FirstOrDefault());
        }

        /// <summary>
        /// Purchase orders RG1 (bbiPurchaceRG1) and RG1C (bbiPurchaceRG1C): their Loads stop at a hidden string, but the
        /// toolbar reaches each screen through its BackColorChanged handler (its toolbar step, as FrmPurchaseOrder's): Add
        /// (rBBToolAdd) adds an order row and Restore (rBBToolRestore) drops it.
        /// </summary>
        [Theory]
        [InlineData("bbiPurchaceRG1", "abqh")]
        [InlineData("bbiPurchaceRG1C", "adzz")]
        public void PurchaseOrderRG1ToolbarAddsAndRestores(string item, string ordersView)
        {
            int before = -1, added = -1, restored = -1;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, item)).PerformClick();
                    Application.DoEvents();
                    errors.Clear();
                    DataView orders = (DataView)Field(main.MdiChildren.Single(), ordersView);
                    before = orders.Count;
                    ((BarItem)Field(main, "rBBToolAdd")).PerformClick();
                    Application.DoEvents();
                    added = orders.Count;
                    ((BarItem)Field(main, "rBBToolRestore")).PerformClick();
                    Application.DoEvents();
                    restored = orders.Count;
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.Equal(before + 1, added);
            Assert.Equal(before, restored);
        }

        /// <summary>
        /// Sales demo (barSalesDemo): the toolbar's Add (rBBToolAdd) puts the focus in the number box (the designer's cboType), and Enter
        /// there moves on to the next field, as the number box's KeyPress does on a new record.
        /// </summary>
        [Fact]
        public void SalesDemoNewRecordEnterInTheNumberBoxMovesOn()
        {
            bool focusedOnAdd = false, focusedAfterEnter = true;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "barSalesDemo")).PerformClick();
                    Application.DoEvents();
                    errors.Clear();
                    Form screen = main.MdiChildren.Single();
                    ComboBox number = (ComboBox)Field(screen, "cboType");
                    ((BarItem)Field(main, "rBBToolAdd")).PerformClick();
                    Application.DoEvents();
                    focusedOnAdd = number.Focused;
                    Raise(number, "OnKeyPress", new KeyPressEventArgs('\r'));
                    Application.DoEvents();
                    focusedAfterEnter = number.Focused;
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.True(focusedOnAdd);
            Assert.False(focusedAfterEnter);
        }

        /// <summary>
        /// Sales return (bbiSalesReturn): its Load stops at a hidden string, but the toolbar reaches the screen through its
        /// BackColorChanged handler (ToolBar_ButtonClick): Add (rBBToolAdd) adds a return header to the header list (dataView3, the
        /// designer's Sales list, as FrmSalesRTCS's ajzt) and Restore (rBBToolRestore) drops it, with no error box.
        /// </summary>
        [Fact]
        public void SalesReturnToolbarAddsAndRestores()
        {
            int before = -1, added = -1, restored = -1;
            string[] boxes = null;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "bbiSalesReturn")).PerformClick();
                    Application.DoEvents();
                    errors.Clear();
                    dialogs.Clear();
                    DataView returns = (DataView)Field(main.MdiChildren.Single(), "dataView3");
                    before = returns.Count;
                    ((BarItem)Field(main, "rBBToolAdd")).PerformClick();
                    Application.DoEvents();
                    added = returns.Count;
                    ((BarItem)Field(main, "rBBToolRestore")).PerformClick();
                    Application.DoEvents();
                    restored = returns.Count;
                    boxes = dialogs.ToArray();
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.Empty(boxes);
            Assert.Equal(before + 1, added);
            Assert.Equal(before, restored);
        }
    

        /// <summary>
        /// Point of sale (bbiSalesInvoicePos): its Load stops at a hidden string, but its invoice date still acts: a date picked from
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
                    ((BarItem)Field(main, "bbiSalesInvoicePos")).PerformClick();
                    Application.DoEvents();
                    errors.Clear();
                    dialogs.Clear();
                    DateTimePicker date = (DateTimePicker)Field(main.MdiChildren.Single(), "dtpInvoiceDate");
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
        /// <summary>
        /// Point of sale (bbiSalesInvoicePos): coming back to its window from another screen gives the toolbar back the point of sale's own
        /// state (its Activated runs its page's step), not the other screen's. Its Load stops at a hidden string before it
        /// enables anything, so its own state is all disabled.
        /// </summary>
        [Fact]
        public void PosWindowActivatedAgainShowsItsToolbar()
        {
            LorveNiaEnum.RefreshToolbarText other = LorveNiaEnum.RefreshToolbarText.DisableAll, back = LorveNiaEnum.RefreshToolbarText.DisableAll;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "bbiSalesInvoicePos")).PerformClick();
                    Application.DoEvents();
                    Form pos = main.MdiChildren.Single();
                    errors.Clear();
                    ((BarItem)Field(main, "bbiMiscCategory")).PerformClick();
                    Application.DoEvents();
                    other = FrmMain.pTbrRefresh;
                    pos.Activate();
                    Application.DoEvents();
                    back = FrmMain.pTbrRefresh;
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.NotEqual(LorveNiaEnum.RefreshToolbarText.DisableAll, other);
            Assert.Equal(LorveNiaEnum.RefreshToolbarText.DisableAll, back);
        }
    

        /// <summary>
        /// Purchase order OS (barButtonPurchaseOS): choosing the Header page (a click on the tab control) makes the totals again, and
        /// they show in the totals row under the lines (the designer's labels), as the twin FrmSalesInvoiceOS's page
        /// shows its CalculateDetail. (The Load first stops at a hidden string; the window stays and its controls
        /// still act.)
        /// </summary>
        [Fact]
        public void PurchaseOrderOSHeaderPageShowsTheTotalsInTheTotalsRow()
        {
            string[] shown = null;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "barButtonPurchaseOS")).PerformClick();
                    Application.DoEvents();
                    errors.Clear();
                    Form screen = main.MdiChildren.Single();
                    DataTable lines = ((dsInventory)Field(screen, "_dsInventory")).PurchaseDetail;
                    DataRow line = lines.NewRow();
                    line["Number"] = "T-OS4";
                    line["Quantity"] = 5.0;
                    line["Amount"] = 2.0;
                    lines.Rows.Add(line);
                    TabControl tabs = (TabControl)Field(screen, "tabControl");
                    tabs.SelectedIndex = 1;
                    Raise(tabs, "OnClick", EventArgs.Empty);
                    Application.DoEvents();
                    shown = new[] { "labTerm", "invoiceNoLabel" }.Select(n => ((Label)Field(screen, n)).Text).ToArray();
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.Equal(new[] { 0.0.ToString("F"), 3.0.ToString("F") }, shown);
        }

        /// <summary>
        /// Purchase order history (barButtonPurchaseOrderHis): the toolbar's Restore (rBBToolRestore) puts the Info and Deliver groups' amount boxes back
        /// into the amount format, an unreadable entry as zero (FormatAmountBoxes, the twin FrmSalesInvoiceHis's hen at the same places).
        /// </summary>
        [Fact]
        public void PurchaseOrderHisRestoreFormatsTheAmountBoxes()
        {
            string[] boxes = { "txtCost", "txtGrossWeight", "txtCurrency", "txtTradeTerm", "txtDeliveryNo", "txtDeliveryDate" };
            string[] shown = null;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "barButtonPurchaseOrderHis")).PerformClick();
                    Application.DoEvents();
                    errors.Clear();
                    Form screen = main.MdiChildren.Single();
                    foreach (string n in boxes) ((TextBox)Field(screen, n)).Text = "T-x";
                    ((BarItem)Field(main, "rBBToolRestore")).PerformClick();
                    Application.DoEvents();
                    shown = boxes.Select(n => ((TextBox)Field(screen, n)).Text).ToArray();
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.Equal(Enumerable.Repeat(0.0.ToString(""), 6).ToArray(), shown);
        }
    

        /// <summary>
        /// Sales return CS (bbiSalesDemoReturnCS): its Load stops at the given SQL, but once shown its Shown step (DetailTabPageShow, FrmPurchaseRT's
        /// TabControl_GotFocus line for line) shows the main tab and puts the focus in the number list (the designer's ajzk).
        /// </summary>
        [Fact]
        public void SalesReturnCSShownFocusesTheNumberList()
        {
            bool tabVisible = false, numberFocused = false;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "bbiSalesDemoReturnCS")).PerformClick();
                    Application.DoEvents();
                    errors.Clear();
                    Form screen = main.MdiChildren.Single();
                    tabVisible = ((TabControl)Field(screen, "ajzg")).Visible;
                    numberFocused = ((ComboBox)Field(screen, "ajzk")).Focused;
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.True(tabVisible);
            Assert.True(numberFocused);
        }
            /// <summary>
        /// Purchase return (bbiPurchaseRT): on a new return (toolbar Add, rBBToolAdd) a change of the document date (dtpDocumentDate) sets the due
        /// date (dtpDueDate) from it and the vendor's credit days, the designer's DocumentDate_Changed (.7's DocDateChanged) on the date's ValueChanged.
        /// </summary>
        [Fact]
        public void PurchaseReturnDocumentDateSetsTheDueDate()
        {
            System.DateTime due = System.DateTime.MinValue, day = new System.DateTime(2026, 3, 1);
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "bbiPurchaseRT")).PerformClick();
                    Application.DoEvents();
                    errors.Clear();
                    Form screen = main.MdiChildren.Single();
                    ((BarItem)Field(main, "rBBToolAdd")).PerformClick();
                    Application.DoEvents();
                    ((DateTimePicker)Field(screen, "dtpDocumentDate")).Value = day;
                    Application.DoEvents();
                    due = ((DateTimePicker)Field(screen, "dtpDueDate")).Value;
                    ((BarItem)Field(main, "rBBToolRestore")).PerformClick();
                    Application.DoEvents();
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.Equal(day, due.Date);
        }
    

        /// <summary>
        /// Sales invoice only (bbiSalesInvoiceOnly): a key typed in a header box puts the record in edit (.3's Field_KeyPress:
        /// FreeParticulars, .2's RecordChanged, pbAddNew), and then a change of the document date (ETDtDoc) moves
        /// the due date (ETDtPay) with it (.8's InvoiceDate_ValueChanged, which reads the same flag as aqlu), as
        /// FrmSalesInvoiceOnlyC keeps one flag (auhz) for both steps. The record is a row of the screen's own list.
        /// </summary>
        [Fact]
        public void SalesInvoiceOnlyHeaderEditLetsTheDateMoveTheDueDate()
        {
            DateTime due = DateTime.MinValue, before = DateTime.MinValue;
            DateTime date = DateTime.Today.AddDays(9);
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "bbiSalesInvoiceOnly")).PerformClick();
                    Application.DoEvents();
                    Form screen = main.MdiChildren.Single();
                    DataView sales = (DataView)Field(screen, "dvSales");
                    sales.Table.Rows.Add(sales.Table.NewRow());
                    Application.DoEvents();
                    // The Load stops at a hidden report list name; the window stays and its controls act.
                    errors.Clear();
                    DateTimePicker doc = (DateTimePicker)Field(screen, "ETDtDoc");
                    DateTimePicker pay = (DateTimePicker)Field(screen, "ETDtPay");
                    doc.Value = DateTime.Today.AddDays(3);
                    before = pay.Value;
                    Control reference = (Control)Field(screen, "TxRef");
                    Raise(reference, "OnKeyPress", new KeyPressEventArgs('a'));
                    doc.Value = date;
                    Application.DoEvents();
                    due = pay.Value;
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.NotEqual(date, before);
            Assert.Equal(date, due);
        }

        /// <summary>
        /// Sales invoice with the consignment option (bbiSalesDemo opens FrmSalesDemoCS): FrmMain's first toolbar command reaches the
        /// screen's toolbar step, as the twins' constructors set the skin colour that arms the step's toggle; New (rBBToolAdd) adds
        /// a document to the header list and dates it with the working date. (The Load first stops at a hidden string.)
        /// </summary>
        [Fact]
        public void SalesDemoCSNewFromTheToolbarAddsADocument()
        {
            int before = -1, after = -1;
            DateTime date = DateTime.MinValue;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                bool consignment = FrmMain.pbIsConsignmentNT;
                try
                {
                    FrmMain.pbIsConsignmentNT = true;
                    ((BarItem)Field(main, "bbiSalesDemo")).PerformClick();
                    Application.DoEvents();
                    errors.Clear();
                    Form screen = main.MdiChildren.Single();
                    DataView headers = (DataView)Field(screen, "pnb");
                    before = headers.Count;
                    ((BarItem)Field(main, "rBBToolAdd")).PerformClick();
                    Application.DoEvents();
                    after = headers.Count;
                    date = ((DateTimePicker)Field(screen, "ptc")).Value;
                }
                finally
                {
                    FrmMain.pbIsConsignmentNT = consignment;
                    CloseAll(main);
                }
            });
            Assert.Equal(before + 1, after);
            Assert.Equal(FrmMain.pdDate, date);
        }

        /// <summary>
        /// Sales invoice with the consignment option (bbiSalesDemo): after the button beside the customer lookup has asked FrmMain
        /// for the customer screen, the window's next activation reloads its customer list (a row that is not in the
        /// database is gone), as FrmSalesInvoice's activation reloads its buyers after its button of that place.
        /// </summary>
        [Fact]
        public void SalesDemoCSReloadsTheCustomersAfterTheCustomerButton()
        {
            bool before = false, after = true;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                bool consignment = FrmMain.pbIsConsignmentNT;
                try
                {
                    FrmMain.pbIsConsignmentNT = true;
                    ((BarItem)Field(main, "bbiSalesDemo")).PerformClick();
                    Application.DoEvents();
                    errors.Clear();
                    Form screen = main.MdiChildren.Single();
                    DataTable buyers = ((dsCommon)Field(screen, "pmv")).Buyer;
                    DataRow row = buyers.NewRow();
                    foreach (DataColumn c in buyers.Columns)
                        if (!c.AllowDBNull && c.DataType == typeof(string)) row[c] = "T-DemoCS5";
                    buyers.Rows.Add(row);
                    var activated = typeof(Form).GetMethod("OnActivated", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                    activated.Invoke(screen, new object[] { EventArgs.Empty });
                    before = buyers.Rows.Cast<DataRow>().Contains(row);
                    ((Control)Field(screen, "psx")).Enabled = true;
                    ((Button)Field(screen, "psy")).PerformClick();
                    activated.Invoke(screen, new object[] { EventArgs.Empty });
                    after = buyers.Rows.Cast<DataRow>().Contains(row);
                }
                finally
                {
                    FrmMain.pbIsConsignmentNT = consignment;
                    FrmMain.pbIsDebtor = false;
                    CloseAll(main);
                }
            });
            Assert.True(before);
            Assert.False(after);
        }
    

        /// <summary>
        /// Sales demo return (bbiSalesDemoReturn) where consignment stock in NT may be edited (pbIsConsignmentNT): FrmSalesDemoSELMEZA opens;
        /// its Load stops at a hidden string, but the button beside the remark box (button1, FrmSalesRTCS's akcm) runs
        /// ToggleRemark_Click, which shows the remark box (textBox18) or the address list (listBox1) in turn.
        /// </summary>
        [Fact]
        public void SalesDemoSELMEZARemarkButtonSwapsRemarkAndAddressList()
        {
            bool[] remark = new bool[2], list = new bool[2];
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                bool consignment = FrmMain.pbIsConsignmentNT;
                FrmMain.pbIsConsignmentNT = true;
                try
                {
                    ((BarItem)Field(main, "bbiSalesDemoReturn")).PerformClick();
                    Application.DoEvents();
                    errors.Clear();
                    Form screen = main.MdiChildren.Single(f => f is FrmSalesDemoSELMEZA);
                    Button toggle = (Button)Field(screen, "button1");
                    for (int i = 0; i < 2; i++)
                    {
                        toggle.PerformClick();
                        Application.DoEvents();
                        remark[i] = ((Control)Field(screen, "textBox18")).Visible;
                        list[i] = ((Control)Field(screen, "listBox1")).Visible;
                    }
                }
                finally
                {
                    FrmMain.pbIsConsignmentNT = consignment;
                    CloseAll(main);
                }
            });
            Assert.Equal(new[] { false, true }, remark);
            Assert.Equal(new[] { true, false }, list);
        }
    

        /// <summary>
        /// Purchase analysis (barButtonPurchaseCC, FrmPurchaseCC): a report link of the main menu whose load fails (here the given T-SQL of
        /// DisplayHeader, which PostgreSQL can't run) says so in a message; the error had been swallowed, and the report
        /// stood empty as if the period had no rows.
        /// </summary>
        [Fact]
        public void PurchaseAnalysisReportLoadShowsItsError()
        {
            string[] shown = null;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "barButtonPurchaseCC")).PerformClick();
                    Application.DoEvents();
                    errors.Clear();
                    dialogs.Clear();
                    Form screen = main.MdiChildren.Single();
                    LinkLabel link = ((Control)Field(screen, "navbarControl1")).Controls.OfType<LinkLabel>().First();
                    typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
                    Application.DoEvents();
                    shown = dialogs.ToArray();
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.Contains(shown, d => d.StartsWith("MessageBoxForm"));
        }
    

        /// <summary>
        /// Opens a sales screen with its ribbon item, adds a line to its lines view and enters a code in the line's item
        /// lookup (the repository item's ProcessNewValue, which takes the editor's value). Gives back the error the entry
        /// threw (or null), the dialogs it showed and the line's values of the named columns.
        /// </summary>
        static Tuple<Exception, string[], object[]> EnterItemCode(string item, string lookup, string lines, string code, params string[] columns)
        {
            Exception thrown = null;
            string[] shown = null;
            object[] values = null;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, item)).PerformClick();
                    Application.DoEvents();
                    errors.Clear();
                    dialogs.Clear();
                    Form screen = main.MdiChildren.Single();
                    DataView view = (DataView)Field(screen, lines);
                    view.AddNew().EndEdit();
                    screen.BindingContext[view].Position = view.Count - 1;
                    CustomGridLookUpEdit editor = new CustomGridLookUpEdit();
                    editor.EditValue = code;
                    object repository = Field(screen, lookup);
                    try
                    {
                        repository.GetType().GetMethod("RaiseProcessNewValue", BindingFlags.NonPublic | BindingFlags.Instance)
                            .Invoke(repository, new object[] { editor, new ProcessNewValueEventArgs(code) });
                    }
                    catch (TargetInvocationException e)
                    {
                        thrown = e.InnerException;
                    }
                    Application.DoEvents();
                    shown = dialogs.ToArray();
                    values = columns.Select(c => view[view.Count - 1][c]).ToArray();
                }
                finally
                {
                    CloseAll(main);
                }
            });
            return Tuple.Create(thrown, shown, values);
        }

        /// <summary>
        /// Sales order (bbiSalesOrder): a scanned code of 21 to 25 characters is too short for the composite layout (item, lot,
        /// date); it is looked up as it is, and refused as an unknown item, where its split threw out of the entry.
        /// </summary>
        [Fact]
        public void SalesOrderShortScannedCodeIsLookedUpAsItIs()
        {
            var result = EnterItemCode("bbiSalesOrder", "repositoryItemCustomGridLookUpEdit1", "dataView1", "T-0123456789012345678", "ItemID");
            Assert.Null(result.Item1);
            Assert.Single(result.Item2);
            Assert.Equal(DBNull.Value, result.Item3[0]);
        }

        /// <summary>
        /// Sales demo (barSalesDemo): the same short code in the item lookup of the demo's lines is looked up as it is.
        /// </summary>
        [Fact]
        public void SalesDemoShortScannedCodeIsLookedUpAsItIs()
        {
            var result = EnterItemCode("barSalesDemo", "RepositoryItemCustomGridLookUpEdit1", "RequisitionDetailBindingSource", "T-0123456789012345678");
            Assert.Null(result.Item1);
            Assert.Single(result.Item2);
        }

        /// <summary>
        /// Sales order (bbiSalesOrder): a composite scan whose last six characters are not a delivery date is refused with the
        /// not-found message before the line is changed; it had written the item and description and then thrown.
        /// </summary>
        [Fact]
        public void SalesOrderScanWithNoDateLeavesTheLine()
        {
            var result = EnterItemCode("bbiSalesOrder", "repositoryItemCustomGridLookUpEdit1", "dataView1", "T-0123456789012345678901234XXXXXX", "ItemID", "Description");
            Assert.Null(result.Item1);
            Assert.Single(result.Item2);
            Assert.Equal(new object[] { DBNull.Value, DBNull.Value }, result.Item3);
        }

        /// <summary>
        /// Sales demo return with consignment stock in NT (bbiSalesDemoReturn, FrmSalesDemoSELMEZA): on a new document (toolbar Add, rBBToolAdd),
        /// leaving the exchange-rate box typed empty keeps the rate; it had thrown out of the box's Validated handler.
        /// </summary>
        [Fact]
        public void SalesDemoSELMEZARateBoxLeftEmptyKeepsTheRate()
        {
            Exception thrown = null;
            object rate = null;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                bool consignment = FrmMain.pbIsConsignmentNT;
                FrmMain.pbIsConsignmentNT = true;
                try
                {
                    ((BarItem)Field(main, "bbiSalesDemoReturn")).PerformClick();
                    Application.DoEvents();
                    errors.Clear();
                    Form screen = main.MdiChildren.Single();
                    ((BarItem)Field(main, "rBBToolAdd")).PerformClick();
                    Application.DoEvents();
                    TextBox box = (TextBox)Field(screen, "textBox17");
                    Raise(box, "OnKeyPress", new KeyPressEventArgs('x'));
                    box.Text = "";
                    try
                    {
                        Raise(box, "OnValidated", EventArgs.Empty);
                    }
                    catch (TargetInvocationException e)
                    {
                        thrown = e.InnerException;
                    }
                    rate = Field(screen, "doubleValue11");
                }
                finally
                {
                    FrmMain.pbIsConsignmentNT = consignment;
                    CloseAll(main);
                }
            });
            Assert.Null(thrown);
            Assert.Equal(1.0, rate);
        }
    

        /// <summary>
        /// Purchase return (bbiPurchaseRT): the box whose Enter and Leave run txtDisPerc1_Enter/_Leave (aarb) takes the
        /// focus and gives it up with text that is no number, as the date it shows, without its handlers failing.
        /// </summary>
        [Fact]
        public void PurchaseReturnDiscountBoxTakesTextThatIsNoNumber()
        {
            bool entered = false;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "bbiPurchaseRT")).PerformClick();
                    Application.DoEvents();
                    errors.Clear();
                    Form screen = main.MdiChildren.Single();
                    ((TabControl)Field(screen, "tabMain")).SelectedTab = (TabPage)Field(screen, "aaqc");
                    Application.DoEvents();
                    TextBox box = (TextBox)Field(screen, "aarb");
                    box.Text = "";
                    box.Focus();
                    Application.DoEvents();
                    entered = box.Focused;
                    ((Control)Field(screen, "cboPurchaseNo")).Focus();
                    Application.DoEvents();
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.True(entered);
        }
    

        /// <summary>
        /// Purchase return (bbiPurchaseRT): on a new return (rBBToolAdd), the amount box (aaqz) that the user clears and leaves
        /// stays empty (.6's AmountTextBox_Leave on its Validated), where decimal.Parse of the empty text threw in the handler.
        /// </summary>
        [Fact]
        public void PurchaseReturnAmountBoxLeftEmptyStaysEmpty()
        {
            string shown = null;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "bbiPurchaseRT")).PerformClick();
                    Application.DoEvents();
                    errors.Clear();
                    Form screen = main.MdiChildren.Single();
                    ((BarItem)Field(main, "rBBToolAdd")).PerformClick();
                    Application.DoEvents();
                    TextBox box = (TextBox)Field(screen, "aaqz");
                    box.Text = "";
                    Raise(box, "OnValidated", EventArgs.Empty);
                    shown = box.Text;
                    ((BarItem)Field(main, "rBBToolRestore")).PerformClick();
                    Application.DoEvents();
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.Equal("", shown);
        }
    

        /// <summary>
        /// Sales consignment history (barSalesCSHis): "Authorised only" (Chk_Auth) keeps the lines whose GroupCode is 'default', with
        /// no error (a filter written N'default' is not one a DataView reads).
        /// </summary>
        [Fact]
        public void SalesConsignmentHistoryAuthorisedOnlyKeepsTheDefaultGroup()
        {
            int all = -1, kept = -1;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "barSalesCSHis")).PerformClick();
                    Application.DoEvents();
                    errors.Clear();
                    Form screen = main.MdiChildren.Single();
                    DataView lines = (DataView)Field(screen, "DtView");
                    lines.Table.Clear();
                    foreach (string group in new[] { "default", "T-other" })
                    {
                        DataRow line = lines.Table.NewRow();
                        line["GroupCode"] = group;
                        lines.Table.Rows.Add(line);
                    }
                    all = lines.Count;
                    ((CheckBox)Field(screen, "Chk_Auth")).Checked = true;
                    Application.DoEvents();
                    kept = lines.Count;
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.Equal(2, all);
            Assert.Equal(1, kept);
        }

        /// <summary>
        /// Sales debit/credit note (bbiSalesDCNote): on a new note (rBBToolAdd), a number box (txtUser5) that the user clears and leaves stays
        /// empty, with no error, and a number typed there is shown in the number format.
        /// </summary>
        [Fact]
        public void SalesNoteNumberBoxLeftEmptyStaysEmpty()
        {
            string cleared = null, typed = null;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "bbiSalesDCNote")).PerformClick();
                    Application.DoEvents();
                    errors.Clear();
                    Form screen = main.MdiChildren.Single();
                    ((BarItem)Field(main, "rBBToolAdd")).PerformClick();
                    Application.DoEvents();
                    TextBox box = (TextBox)Field(screen, "txtUser5");
                    MethodInfo validated = typeof(Control).GetMethod("OnValidated", BindingFlags.NonPublic | BindingFlags.Instance);
                    box.Text = "";
                    validated.Invoke(box, new object[] { EventArgs.Empty });
                    cleared = box.Text;
                    box.Text = "12.5";
                    validated.Invoke(box, new object[] { EventArgs.Empty });
                    typed = box.Text;
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.Equal("", cleared);
            Assert.Equal(12.5m.ToString(FrmMain.pszNumberF), typed);
        }
    

        /// <summary>
        /// Runs step on the box named box of a new document (toolbar Add, rBBToolAdd) of bbiSalesDemo's screen; gives back what a handler
        /// threw and the values of the named fields after it.
        /// </summary>
        static Tuple<Exception, object[]> OnNewSalesDemoCS(string box, Action<TextBox> step, params string[] fields)
        {
            Exception thrown = null;
            object[] values = null;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                bool consignment = FrmMain.pbIsConsignmentNT;
                FrmMain.pbIsConsignmentNT = true;
                try
                {
                    ((BarItem)Field(main, "bbiSalesDemo")).PerformClick();
                    Application.DoEvents();
                    errors.Clear();
                    Form screen = main.MdiChildren.Single();
                    ((BarItem)Field(main, "rBBToolAdd")).PerformClick();
                    Application.DoEvents();
                    try
                    {
                        step((TextBox)Field(screen, box));
                    }
                    catch (TargetInvocationException e)
                    {
                        thrown = e.InnerException;
                    }
                    values = fields.Select(f => Field(screen, f)).ToArray();
                }
                finally
                {
                    FrmMain.pbIsConsignmentNT = consignment;
                    CloseAll(main);
                }
            });
            return Tuple.Create(thrown, values);
        }

        static void Raise(Control control, string name, EventArgs e)
        {
            typeof(Control).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
        }

        /// <summary>
        /// The header discount box (pnn) of a new document, entered, cleared and left: its Leave and Validated handlers
        /// leave the text as typed, where double.Parse and decimal.Parse threw out of them.
        /// </summary>
        [Fact]
        public void SalesDemoCSDiscountBoxLeftEmptyKeepsItsText()
        {
            string text = null;
            var result = OnNewSalesDemoCS("pnn", box =>
            {
                Raise(box, "OnEnter", EventArgs.Empty);
                Raise(box, "OnKeyPress", new KeyPressEventArgs('x'));
                box.Text = "";
                Raise(box, "OnLeave", EventArgs.Empty);
                Raise(box, "OnValidated", EventArgs.Empty);
                text = box.Text;
            });
            Assert.Null(result.Item1);
            Assert.Equal("", text);
        }

        /// <summary>
        /// The balance box of a new document (poy, whose first change after a key press sets the rate pks), left empty:
        /// the rate is kept, where double.Parse threw out of its Validated handler.
        /// </summary>
        [Fact]
        public void SalesDemoCSBalanceBoxLeftEmptyKeepsTheRate()
        {
            object before = null;
            var result = OnNewSalesDemoCS("poy", box =>
            {
                before = Field(box.FindForm(), "pks");
                Raise(box, "OnKeyPress", new KeyPressEventArgs('x'));
                box.Text = "";
                Raise(box, "OnValidated", EventArgs.Empty);
            }, "pks");
            Assert.Null(result.Item1);
            Assert.Equal(before, result.Item2[0]);
        }
    

        /// <summary>
        /// Sales demo return with consignment stock in NT (bbiSalesDemoReturn, FrmSalesDemoSELMEZA): the discount rate box (textBox6)
        /// entered and left typed empty keeps the lines as they are; its Leave handler had thrown on the text that is no number.
        /// </summary>
        [Fact]
        public void SalesDemoSELMEZADiscountRateBoxLeftEmptyDoesNotThrow()
        {
            Exception thrown = null;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                bool consignment = FrmMain.pbIsConsignmentNT;
                FrmMain.pbIsConsignmentNT = true;
                try
                {
                    ((BarItem)Field(main, "bbiSalesDemoReturn")).PerformClick();
                    Application.DoEvents();
                    errors.Clear();
                    Form screen = main.MdiChildren.Single();
                    TextBox box = (TextBox)Field(screen, "textBox6");
                    box.Text = "5";
                    Raise(box, "OnEnter", EventArgs.Empty);
                    box.Text = "";
                    try
                    {
                        Raise(box, "OnLeave", EventArgs.Empty);
                    }
                    catch (TargetInvocationException e)
                    {
                        thrown = e.InnerException;
                    }
                }
                finally
                {
                    FrmMain.pbIsConsignmentNT = consignment;
                    CloseAll(main);
                }
            });
            Assert.Null(thrown);
        }
    


        /// <summary>
        /// Sales invoice (barButtonSalesInvoiceC): on a new invoice (rBBToolAdd), a rate box (agc) that the user clears and leaves keeps the rate
        /// the invoice had (.9's txtExchangeRate_Validated), where double.Parse of the empty text threw in the handler.
        /// </summary>
        [Fact]
        public void SalesInvoiceRateBoxLeftEmptyKeepsTheRate()
        {
            object rate = null;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "barButtonSalesInvoiceC")).PerformClick();
                    Application.DoEvents();
                    // The Load stops at a hidden string; the window stays and its toolbar acts.
                    errors.Clear();
                    Form screen = main.MdiChildren.Single();
                    ((BarItem)Field(main, "rBBToolAdd")).PerformClick();
                    Application.DoEvents();
                    TextBox agc = (TextBox)Field(screen, "agc");
                    agc.Text = "";
                    Raise(agc, "OnKeyPress", new KeyPressEventArgs('\b'));
                    Raise(agc, "OnValidated", EventArgs.Empty);
                    rate = Field(screen, "abq");
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.Equal(1d, rate);
        }

        /// <summary>
        /// Sales invoice (barButtonSalesInvoiceC): on a new invoice (rBBToolAdd), an amount box (aev) that the user clears and leaves stays empty
        /// (.9's editBox_LostFocus), where decimal.Parse of the empty text threw in the handler.
        /// </summary>
        [Fact]
        public void SalesInvoiceAmountBoxLeftEmptyStaysEmpty()
        {
            string shown = null;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "barButtonSalesInvoiceC")).PerformClick();
                    Application.DoEvents();
                    errors.Clear();
                    Form screen = main.MdiChildren.Single();
                    ((BarItem)Field(main, "rBBToolAdd")).PerformClick();
                    Application.DoEvents();
                    TextBox aev = (TextBox)Field(screen, "aev");
                    aev.Text = "";
                    Raise(aev, "OnValidated", EventArgs.Empty);
                    shown = aev.Text;
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.Equal("", shown);
        }
    

        /// <summary>
        /// Sales order (bbiSalesOrder): the exchange-rate box (tbForeignRate, textBox6) of a new order (toolbar Add, rBBToolAdd), entered, cleared and left keeps
        /// its text; its Enter, Leave and Validated handlers threw on the empty text (double.Parse and decimal.Parse).
        /// </summary>
        [Fact]
        public void SalesOrderRateBoxLeftEmptyKeepsItsText()
        {
            Exception thrown = null;
            string text = null;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "bbiSalesOrder")).PerformClick();
                    Application.DoEvents();
                    errors.Clear();
                    Form screen = main.MdiChildren.Single();
                    ((BarItem)Field(main, "rBBToolAdd")).PerformClick();
                    Application.DoEvents();
                    TextBox box = (TextBox)Field(screen, "textBox6");
                    box.Text = "";
                    try
                    {
                        Raise(box, "OnEnter", EventArgs.Empty);
                        Raise(box, "OnLeave", EventArgs.Empty);
                        Raise(box, "OnValidated", EventArgs.Empty);
                    }
                    catch (TargetInvocationException e)
                    {
                        thrown = e.InnerException;
                    }
                    text = box.Text;
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.Null(thrown);
            Assert.Equal("", text);
        }

        /// <summary>
        /// Sales order (bbiSalesOrder): a composite scan whose last six characters are a ddMMyy date puts that date on the line as its
        /// delivery date; every such scan had been refused as not found.
        /// </summary>
        [Fact]
        public void SalesOrderScanWithADateSetsTheDeliveryDate()
        {
            bool nextLine = FrmMain.pbIsPOSNextLine;
            // The line stays the last one: no new line is added after the scan.
            FrmMain.pbIsPOSNextLine = false;
            try
            {
                var result = EnterItemCode("bbiSalesOrder", "repositoryItemCustomGridLookUpEdit1", "dataView1", "T-0123456789012345678901234150326", "DeliverDate");
                Assert.Null(result.Item1);
                Assert.Equal(new DateTime(2026, 3, 15), result.Item3[0]);
            }
            finally
            {
                FrmMain.pbIsPOSNextLine = nextLine;
            }
        }
    

        /// <summary>
        /// Opens the screen of ribbon item screenItem, adds a document (toolbar Add, rBBToolAdd) and runs step on the box named box;
        /// gives back what a handler threw and the value of the named field after it.
        /// </summary>
        static Tuple<Exception, object> OnNewSalesReturn(string screenItem, string box, Action<TextBox> step, string field)
        {
            Exception thrown = null;
            object value = null;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, screenItem)).PerformClick();
                    Application.DoEvents();
                    errors.Clear();
                    Form screen = main.MdiChildren.Single();
                    ((BarItem)Field(main, "rBBToolAdd")).PerformClick();
                    Application.DoEvents();
                    try
                    {
                        step((TextBox)Field(screen, box));
                    }
                    catch (TargetInvocationException e)
                    {
                        thrown = e.InnerException;
                    }
                    value = Field(screen, field);
                    ((BarItem)Field(main, "rBBToolRestore")).PerformClick();
                    Application.DoEvents();
                }
                finally
                {
                    CloseAll(main);
                }
            });
            return Tuple.Create(thrown, value);
        }

        /// <summary>
        /// The sales return's rate box (gbz), typed into, cleared and left: its Validated handler (ExchangeRate_Validated) keeps the rate fxi (field rate),
        /// where double.Parse threw out of it.
        /// </summary>
        [Fact]
        public void SalesReturnRateBoxLeftEmptyKeepsTheRate()
        {
            object before = null;
            var result = OnNewSalesReturn("bbiSalesReturn", "gbz", box =>
            {
                before = Field(box.FindForm(), "rate");
                Raise(box, "OnKeyPress", new KeyPressEventArgs('x'));
                box.Text = "";
                Raise(box, "OnValidated", EventArgs.Empty);
            }, "rate");
            Assert.Null(result.Item1);
            Assert.Equal(before, result.Item2);
        }

        /// <summary>
        /// The sales return CS's discount box (akag) of a new document, empty, entered and left: its Enter and Leave handlers
        /// (DetailFieldsGetFocus, DetailFieldsLostFocus) take the empty box as 0, where double.Parse threw out of them.
        /// </summary>
        [Fact]
        public void SalesReturnCSDiscountBoxLeftEmptyDoesNotThrow()
        {
            var result = OnNewSalesReturn("bbiSalesDemoReturnCS", "akag", box =>
            {
                box.Text = "";
                Raise(box, "OnEnter", EventArgs.Empty);
                Raise(box, "OnLeave", EventArgs.Empty);
            }, "oldValue");
            Assert.Null(result.Item1);
            Assert.Equal(0.0, result.Item2);
        }

        /// <summary>
        /// Sales invoice only (bbiSalesInvoiceOnly): a double click in the record lookup that the record box (TxtBranch) opens, with no
        /// record focused there, closes the lookup (.8's SelectLookupRecord), where ToString of the empty cell value threw.
        /// </summary>
        [Fact]
        public void SalesInvoiceOnlyLookupPickWithNoRecordClosesTheLookup()
        {
            bool opened = false, open = true;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "bbiSalesInvoiceOnly")).PerformClick();
                    Application.DoEvents();
                    // The Load stops at a hidden string; the window stays and its controls act.
                    errors.Clear();
                    Form screen = main.MdiChildren.Single();
                    Raise((Control)Field(screen, "TxtBranch"), "OnClick", EventArgs.Empty);
                    Application.DoEvents();
                    ToolStripDropDown lookup = (ToolStripDropDown)Field(screen, "aqlt");
                    opened = lookup.Visible;
                    Raise((Control)Field(Field(screen, "aqls"), "gridControl1"), "OnDoubleClick", EventArgs.Empty);
                    Application.DoEvents();
                    open = lookup.Visible;
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.True(opened);
            Assert.False(open);
        }

        /// <summary>
        /// Sales invoice only (bbiSalesInvoiceOnlyC): a double click in the record lookup that the record box (buttonEdit1) opens, with no
        /// record focused there, closes the lookup (.7's GridViewOpen), where ToString of the empty cell value threw.
        /// </summary>
        [Fact]
        public void SalesInvoiceOnlyCLookupPickWithNoRecordClosesTheLookup()
        {
            bool opened = false, open = true;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "bbiSalesInvoiceOnlyC")).PerformClick();
                    Application.DoEvents();
                    errors.Clear();
                    Form screen = main.MdiChildren.Single();
                    Raise((Control)Field(screen, "buttonEdit1"), "OnClick", EventArgs.Empty);
                    Application.DoEvents();
                    ToolStripDropDown lookup = (ToolStripDropDown)Field(screen, "popup");
                    opened = lookup.Visible;
                    Raise((Control)Field(Field(screen, "popupGrid"), "gridControl1"), "OnDoubleClick", EventArgs.Empty);
                    Application.DoEvents();
                    open = lookup.Visible;
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.True(opened);
            Assert.False(open);
        }

        /// <summary>
        /// Sales invoice only (bbiSalesInvoiceOnlyC): an amount typed in an amount box (textBox2) is shown grouped by spaces when the second
        /// page is clicked (.5's FormatAmounts), and keeps its value when the page is clicked again, where the grouped text
        /// did not parse and became 0.00.
        /// </summary>
        [Fact]
        public void SalesInvoiceOnlyCAmountKeepsItsValueWhenShownAgain()
        {
            string first = null, second = null;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "bbiSalesInvoiceOnlyC")).PerformClick();
                    Application.DoEvents();
                    errors.Clear();
                    Form screen = main.MdiChildren.Single();
                    TabControl pages = (TabControl)Field(screen, "tabControl");
                    pages.SelectedIndex = 1;
                    Application.DoEvents();
                    TextBox amount = (TextBox)Field(screen, "textBox2");
                    amount.Text = "1234567.5";
                    Raise(pages, "OnClick", EventArgs.Empty);
                    first = amount.Text;
                    Raise(pages, "OnClick", EventArgs.Empty);
                    second = amount.Text;
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.Equal("1 234 567.50", first.Trim());
            Assert.Equal(first, second);
        }

        /// <summary>
        /// Sales order (bbiSalesOrder): on a new order (toolbar Add, rBBToolAdd), the invoice city box of the Information page (tbInvCity,
        /// tbInvCity) writes the order's InvCity and leaves its InvCountry; it was bound to InvCountry and overwrote it.
        /// </summary>
        [Fact]
        public void SalesOrderCityBoxWritesTheCityNotTheCountry()
        {
            object city = null, country = null;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "bbiSalesOrder")).PerformClick();
                    Application.DoEvents();
                    errors.Clear();
                    Form screen = main.MdiChildren.Single();
                    ((BarItem)Field(main, "rBBToolAdd")).PerformClick();
                    Application.DoEvents();
                    ((TabControl)Field(screen, "tabControl1")).SelectedTab = (TabPage)Field(screen, "tabPage2");
                    Application.DoEvents();
                    TextBox box = (TextBox)Field(screen, "textBox14");
                    box.Text = "T-City";
                    Raise(box, "OnValidating", new CancelEventArgs());
                    DataView orders = (DataView)Field(screen, "dataView3");
                    screen.BindingContext[orders].EndCurrentEdit();
                    DataRowView order = (DataRowView)screen.BindingContext[orders].Current;
                    city = order["InvCity"];
                    country = order["InvCountry"];
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.Equal("T-City", city);
            Assert.Equal(DBNull.Value, country);
        }

        /// <summary>
        /// Sales order (bbiSalesOrder): a double click on the number search list (the number box's click opens it) when the list
        /// shows no order leaves the current order; the list's empty focused cell threw out of the handler.
        /// </summary>
        [Fact]
        public void SalesOrderSearchListWithNoRowKeepsTheScreen()
        {
            Exception thrown = null;
            RunSta(() =>
            {
                Connect();
                FrmMain main = ShowMain();
                try
                {
                    ((BarItem)Field(main, "bbiSalesOrder")).PerformClick();
                    Application.DoEvents();
                    errors.Clear();
                    Form screen = main.MdiChildren.Single();
                    Raise((Control)Field(screen, "buttonEdit1"), "OnClick", EventArgs.Empty);
                    Application.DoEvents();
                    try
                    {
                        Raise((Control)Field(Field(screen, "orderPopupGrid"), "gridControl1"), "OnDoubleClick", EventArgs.Empty);
                    }
                    catch (TargetInvocationException e)
                    {
                        thrown = e.InnerException;
                    }
                    Application.DoEvents();
                }
                finally
                {
                    CloseAll(main);
                }
            });
            Assert.Null(thrown);
        }
    }
}
