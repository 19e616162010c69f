/*
 * Opens the sales windows of FrmMain as MDI children, each tied to its own page in tabControl1, in
 * answer to DevExpress bar-button clicks. Each handler first calls ConnectionExists and does
 * nothing when it returns false. Otherwise it disables the clicked button, stores SalesInvoice in
 * the shared pToolBar field and, in many handlers, writes the shared piFormNo field. It then
 * creates the child form and hands it the tab control and a new tab page titled with the button
 * caption. pToolBar is always written before the child is created, and childCount rises by one for
 * each window opened. Three demo handlers pick between two child classes by pbIsConsignmentNT.
 */
using System.Windows.Forms;
using Microsoft.Win32;
using SpreadsheetGear;
using System.Diagnostics.Eventing.Reader;
using DevExpress.XtraBars;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Preview;
using DevExpress.XtraReports.UI;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using System.Data.SqlClient;
using System.Data.OleDb;
namespace LorveNia
{
    public partial class FrmMain : Form
    {
/// <summary>
/// ConnectionExists gates the whole body; on false nothing changes, the button stays enabled, no
/// shared field is written and no tab is added.
/// </summary>
private void SalesInvoiceCancelSOButton_ItemClick(object sender, ItemClickEventArgs e) {
	if (ConnectionExists()) {
		// Disabling the button first stops a second click from creating another copy of this
		// window while it is open.
		bbiSalesInvoiceCancelSO.Enabled = false;
		pToolBar = LorveNiaEnum.TableMovementText.SalesInvoice;
		// The wait cursor is set before the child's constructor runs so it shows during form
		// construction; Cursor.Current only lasts until the application next processes messages.
		Cursor.Current = Cursors.WaitCursor;
		// This cancel window writes 4, while the three buttons that open FrmSalesInvoiceCan write
		// 1, 2 and 3.
		piFormNo = 4;
		MDIForm mDIForm = new FrmSalesInvoiceCanSO();
		// MdiParent must be set before Show so the form opens inside FrmMain rather than as a
		// separate top-level window.
		mDIForm.MdiParent = this;
		mDIForm.Text = bbiSalesInvoiceCancelSO.Caption;
		// The child gets a reference to the shared tab control here; its own page can only be
		// handed over once that page exists a few lines down.
		mDIForm.TabCtrl = tabControl1;
		TabPage tabPage = new TabPage();
		tabPage.Parent = tabControl1;
		tabPage.Text = mDIForm.Text;
		tabPage.Show();
		mDIForm.TabPag = tabPage;
		// childCount goes up once per opened window, after the page is linked and before Show;
		// nothing in these handlers lowers it.
		childCount++;
		tabControl1.SelectedTab = tabPage;
		mDIForm.Show();
	}
}
private void SalesInvoiceExtendDateButton_ItemClick(object sender, ItemClickEventArgs e) {
	if (!ConnectionExists()) {
		return;
	}
	bbiSalesInvoiceExtendDate.Enabled = false;
	pToolBar = LorveNiaEnum.TableMovementText.SalesInvoice;
	Cursor.Current = Cursors.WaitCursor;
	// The value 1 is also used by Cancel Form 1 and Sales Return, so piFormNo alone does not
	// identify the window; the child class does.
	piFormNo = 1;
	MDIForm mDIForm = new FrmSalesInvoiceExtendDate();
	mDIForm.MdiParent = this;
	mDIForm.Text = bbiSalesInvoiceExtendDate.Caption;
	mDIForm.TabCtrl = tabControl1;
	TabPage tabPage = new TabPage();
	tabPage.Parent = tabControl1;
	tabPage.Text = mDIForm.Text;
	tabPage.Show();
	mDIForm.TabPag = tabPage;
	childCount++;
	tabControl1.SelectedTab = tabPage;
	mDIForm.Show();
}
private void SalesPackButton_ItemClick(object sender, ItemClickEventArgs e) {
	if (!ConnectionExists()) {
		return;
	}
	// No piFormNo is written here, so the field keeps whatever the last handler stored; opening
	// Cancel Form 3 and then this window leaves it at 3.
	bbiSalesPack.Enabled = false;
	pToolBar = LorveNiaEnum.TableMovementText.SalesInvoice;
	Cursor.Current = Cursors.WaitCursor;
	MDIForm mDIForm = new FrmSalesPack();
	mDIForm.MdiParent = this;
	// The caption goes into the form's Text and is then copied to the tab, so window and tab carry
	// the same title as the button at click time.
	mDIForm.Text = bbiSalesPack.Caption;
	mDIForm.TabCtrl = tabControl1;
	TabPage tabPage = new TabPage();
	tabPage.Parent = tabControl1;
	tabPage.Text = mDIForm.Text;
	tabPage.Show();
	mDIForm.TabPag = tabPage;
	childCount++;
	tabControl1.SelectedTab = tabPage;
	mDIForm.Show();
}
private void SalesReportsMButton_ItemClick(object sender, ItemClickEventArgs e) {
	if (!ConnectionExists()) {
		return;
	}
	bbiSalesReportsM.Enabled = false;
	pToolBar = LorveNiaEnum.TableMovementText.SalesInvoice;
	Cursor.Current = Cursors.WaitCursor;
	// FrmSalesReportsM and the next handler's FrmSalesReports open through identical steps; only
	// the class and the button differ.
	MDIForm mDIForm = new FrmSalesReportsM();
	mDIForm.MdiParent = this;
	mDIForm.Text = bbiSalesReportsM.Caption;
	mDIForm.TabCtrl = tabControl1;
	TabPage tabPage = new TabPage();
	tabPage.Parent = tabControl1;
	tabPage.Text = mDIForm.Text;
	tabPage.Show();
	mDIForm.TabPag = tabPage;
	childCount++;
	tabControl1.SelectedTab = tabPage;
	mDIForm.Show();
}
private void SalesReportsButton_ItemClick(object sender, ItemClickEventArgs e) {
	if (!ConnectionExists()) {
		return;
	}
	bbiSalesReports.Enabled = false;
	pToolBar = LorveNiaEnum.TableMovementText.SalesInvoice;
	Cursor.Current = Cursors.WaitCursor;
	MDIForm mDIForm = new FrmSalesReports();
	mDIForm.MdiParent = this;
	mDIForm.Text = bbiSalesReports.Caption;
	mDIForm.TabCtrl = tabControl1;
	TabPage tabPage = new TabPage();
	tabPage.Parent = tabControl1;
	tabPage.Text = mDIForm.Text;
	tabPage.Show();
	mDIForm.TabPag = tabPage;
	childCount++;
	tabControl1.SelectedTab = tabPage;
	mDIForm.Show();
}
private void SalesCCButton_ItemClick(object sender, ItemClickEventArgs e) {
	if (!ConnectionExists()) {
		return;
	}
	bbiSalesCC.Enabled = false;
	// pToolBar holds SalesInvoice here as well, the same value for reports, deposits, orders and
	// invoices alike.
	pToolBar = LorveNiaEnum.TableMovementText.SalesInvoice;
	Cursor.Current = Cursors.WaitCursor;
	MDIForm mDIForm = new FrmSalesCC();
	mDIForm.MdiParent = this;
	mDIForm.Text = bbiSalesCC.Caption;
	mDIForm.TabCtrl = tabControl1;
	TabPage tabPage = new TabPage();
	tabPage.Parent = tabControl1;
	tabPage.Text = mDIForm.Text;
	tabPage.Show();
	mDIForm.TabPag = tabPage;
	childCount++;
	tabControl1.SelectedTab = tabPage;
	mDIForm.Show();
}
private void BankDepositButton_ItemClick(object sender, ItemClickEventArgs e) {
	if (!ConnectionExists()) {
		return;
	}
	// Opening a bank deposit disables two buttons, bbiBankDeposit2 and ivy. The window title is still taken
	// from bbiBankDeposit2.
	bbiBankDeposit2.Enabled = false;
	ivy.Enabled = false;
	pToolBar = LorveNiaEnum.TableMovementText.SalesInvoice;
	Cursor.Current = Cursors.WaitCursor;
	// The value 2 is shared with the InvoiceC button, Cancel Form 2 and the demo-return button
	// when pbIsConsignmentNT is false.
	piFormNo = 2;
	MDIForm mDIForm = new FrmBankDeposit();
	mDIForm.MdiParent = this;
	mDIForm.Text = bbiBankDeposit2.Caption;
	mDIForm.TabCtrl = tabControl1;
	TabPage tabPage = new TabPage();
	tabPage.Parent = tabControl1;
	tabPage.Text = mDIForm.Text;
	tabPage.Show();
	mDIForm.TabPag = tabPage;
	childCount++;
	tabControl1.SelectedTab = tabPage;
	mDIForm.Show();
}
private void SalesInvoiceHistoryButton_ItemClick(object sender, ItemClickEventArgs e) {
	if (!ConnectionExists()) {
		return;
	}
	bbiSalesInvoiceHistory.Enabled = false;
	pToolBar = LorveNiaEnum.TableMovementText.SalesInvoice;
	Cursor.Current = Cursors.WaitCursor;
	// The history window writes no piFormNo, so the earlier value stays in the field.
	MDIForm mDIForm = new FrmSalesInvoiceHis();
	mDIForm.MdiParent = this;
	mDIForm.Text = bbiSalesInvoiceHistory.Caption;
	mDIForm.TabCtrl = tabControl1;
	TabPage tabPage = new TabPage();
	tabPage.Parent = tabControl1;
	tabPage.Text = mDIForm.Text;
	tabPage.Show();
	mDIForm.TabPag = tabPage;
	childCount++;
	tabControl1.SelectedTab = tabPage;
	mDIForm.Show();
}
private void SalesInvoiceOnlyButton_ItemClick(object sender, ItemClickEventArgs e) {
	if (!ConnectionExists()) {
		return;
	}
	bbiSalesInvoiceOnly.Enabled = false;
	pToolBar = LorveNiaEnum.TableMovementText.SalesInvoice;
	Cursor.Current = Cursors.WaitCursor;
	// This handler and the next one are the same except for the child class and the button they
	// disable and take the caption from.
	MDIForm mDIForm = new FrmSalesInvoiceOnly();
	mDIForm.MdiParent = this;
	mDIForm.Text = bbiSalesInvoiceOnly.Caption;
	mDIForm.TabCtrl = tabControl1;
	TabPage tabPage = new TabPage();
	tabPage.Parent = tabControl1;
	tabPage.Text = mDIForm.Text;
	tabPage.Show();
	mDIForm.TabPag = tabPage;
	childCount++;
	tabControl1.SelectedTab = tabPage;
	mDIForm.Show();
}
private void SalesInvoiceOnlyCButton_ItemClick(object sender, ItemClickEventArgs e) {
	if (!ConnectionExists()) {
		return;
	}
	bbiSalesInvoiceOnlyC.Enabled = false;
	pToolBar = LorveNiaEnum.TableMovementText.SalesInvoice;
	Cursor.Current = Cursors.WaitCursor;
	MDIForm mDIForm = new FrmSalesInvoiceOnlyC();
	mDIForm.MdiParent = this;
	mDIForm.Text = bbiSalesInvoiceOnlyC.Caption;
	mDIForm.TabCtrl = tabControl1;
	TabPage tabPage = new TabPage();
	tabPage.Parent = tabControl1;
	tabPage.Text = mDIForm.Text;
	tabPage.Show();
	mDIForm.TabPag = tabPage;
	childCount++;
	tabControl1.SelectedTab = tabPage;
	mDIForm.Show();
}
private void SalesInvoiceCancelForm1Button_ItemClick(object sender, ItemClickEventArgs e) {
	if (ConnectionExists()) {
		bbiSalesInvoiceCancelForm1.Enabled = false;
		pToolBar = LorveNiaEnum.TableMovementText.SalesInvoice;
		Cursor.Current = Cursors.WaitCursor;
		piFormNo = 1;
		// FrmSalesInvoiceCan is shared by three buttons; only piFormNo and the caption differ.
		// Clicking Cancel Form 2 gives piFormNo 2, a title from bbiSalesInvoiceCancelForm2, and
		// disables only that button, so the other two can still open their own copies of the same
		// class.
		MDIForm mDIForm = new FrmSalesInvoiceCan();
		mDIForm.MdiParent = this;
		mDIForm.Text = bbiSalesInvoiceCancelForm1.Caption;
		mDIForm.TabCtrl = tabControl1;
		TabPage tabPage = new TabPage();
		tabPage.Parent = tabControl1;
		tabPage.Text = mDIForm.Text;
		tabPage.Show();
		mDIForm.TabPag = tabPage;
		childCount++;
		tabControl1.SelectedTab = tabPage;
		mDIForm.Show();
	}
}
private void SalesInvoiceCancelForm2Button_ItemClick(object sender, ItemClickEventArgs e) {
	if (ConnectionExists()) {
		bbiSalesInvoiceCancelForm2.Enabled = false;
		pToolBar = LorveNiaEnum.TableMovementText.SalesInvoice;
		Cursor.Current = Cursors.WaitCursor;
		piFormNo = 2;
		MDIForm mDIForm = new FrmSalesInvoiceCan();
		mDIForm.MdiParent = this;
		mDIForm.Text = bbiSalesInvoiceCancelForm2.Caption;
		mDIForm.TabCtrl = tabControl1;
		TabPage tabPage = new TabPage();
		tabPage.Parent = tabControl1;
		tabPage.Text = mDIForm.Text;
		tabPage.Show();
		mDIForm.TabPag = tabPage;
		childCount++;
		tabControl1.SelectedTab = tabPage;
		mDIForm.Show();
	}
}
private void SalesInvoiceCancelForm3Button_ItemClick(object sender, ItemClickEventArgs e) {
	if (ConnectionExists()) {
		bbiSalesInvoiceCancelForm3.Enabled = false;
		pToolBar = LorveNiaEnum.TableMovementText.SalesInvoice;
		Cursor.Current = Cursors.WaitCursor;
		piFormNo = 3;
		MDIForm mDIForm = new FrmSalesInvoiceCan();
		mDIForm.MdiParent = this;
		mDIForm.Text = bbiSalesInvoiceCancelForm3.Caption;
		mDIForm.TabCtrl = tabControl1;
		TabPage tabPage = new TabPage();
		tabPage.Parent = tabControl1;
		tabPage.Text = mDIForm.Text;
		tabPage.Show();
		mDIForm.TabPag = tabPage;
		childCount++;
		tabControl1.SelectedTab = tabPage;
		mDIForm.Show();
	}
}
private void SalesInvoiceOSButton_ItemClick(object sender, ItemClickEventArgs e) {
	if (!ConnectionExists()) {
		return;
	}
	bbiSalesInvoiceOS.Enabled = false;
	pToolBar = LorveNiaEnum.TableMovementText.SalesInvoice;
	Cursor.Current = Cursors.WaitCursor;
	// Like the other windows that skip piFormNo, this one is created with the value left by the
	// last handler that set it.
	MDIForm mDIForm = new FrmSalesInvoiceOS();
	mDIForm.MdiParent = this;
	mDIForm.Text = bbiSalesInvoiceOS.Caption;
	mDIForm.TabCtrl = tabControl1;
	TabPage tabPage = new TabPage();
	tabPage.Parent = tabControl1;
	tabPage.Text = mDIForm.Text;
	tabPage.Show();
	mDIForm.TabPag = tabPage;
	childCount++;
	tabControl1.SelectedTab = tabPage;
	mDIForm.Show();
}
private void SalesDCNoteButton_ItemClick(object sender, ItemClickEventArgs e) {
	if (!ConnectionExists()) {
		return;
	}
	bbiSalesDCNote.Enabled = false;
	pToolBar = LorveNiaEnum.TableMovementText.SalesInvoice;
	Cursor.Current = Cursors.WaitCursor;
	// The same tab-and-child steps run here with no branching and no piFormNo write.
	MDIForm mDIForm = new FrmSalesDCNote();
	mDIForm.MdiParent = this;
	mDIForm.Text = bbiSalesDCNote.Caption;
	mDIForm.TabCtrl = tabControl1;
	TabPage tabPage = new TabPage();
	tabPage.Parent = tabControl1;
	tabPage.Text = mDIForm.Text;
	tabPage.Show();
	mDIForm.TabPag = tabPage;
	childCount++;
	tabControl1.SelectedTab = tabPage;
	mDIForm.Show();
}
        /// <summary>
        /// Every handler below follows the same order. It returns early if there is no connection,
        /// disables its own button, sets the shared fields, builds the child window, then adds a
        /// tab for it in tabControl1. The tab is selected before the child is shown.
        /// </summary>
        private void SalesInvoiceCButton_ItemClick(object sender, ItemClickEventArgs e) {
	if (!ConnectionExists()) {
		return;
	}
	bbiSalesInvoiceC.Enabled = false;
	pToolBar = LorveNiaEnum.TableMovementText.SalesInvoice;
	Cursor.Current = Cursors.WaitCursor;
	MDIForm mDIForm = new FrmSalesInvoiceC();
	mDIForm.MdiParent = this;
	piFormNo = 2;
	mDIForm.Text = bbiSalesInvoiceC.Caption;
	mDIForm.TabCtrl = tabControl1;
	TabPage tabPage = new TabPage();
	// Setting Parent adds the page to tabControl1. It must be in tabControl1 before tabControl1.SelectedTab can point at
	// it.
	tabPage.Parent = tabControl1;
	tabPage.Text = mDIForm.Text;
	tabPage.Show();
	mDIForm.TabPag = tabPage;
	childCount++;
	tabControl1.SelectedTab = tabPage;
	mDIForm.Show();
}
private void SalesOrderButton_ItemClick(object sender, ItemClickEventArgs e) {
	if (!ConnectionExists()) {
		return;
	}
	bbiSalesOrder.Enabled = false;
	pToolBar = LorveNiaEnum.TableMovementText.SalesInvoice;
	Cursor.Current = Cursors.WaitCursor;
	// The order window leaves piFormNo untouched.
	MDIForm mDIForm = new FrmSalesOrder();
	mDIForm.MdiParent = this;
	mDIForm.Text = bbiSalesOrder.Caption;
	mDIForm.TabCtrl = tabControl1;
	TabPage tabPage = new TabPage();
	tabPage.Parent = tabControl1;
	tabPage.Text = mDIForm.Text;
	tabPage.Show();
	mDIForm.TabPag = tabPage;
	childCount++;
	tabControl1.SelectedTab = tabPage;
	mDIForm.Show();
}

private void SalesReturnButton_ItemClick(object sender, ItemClickEventArgs e) {
	if (!ConnectionExists()) {
		return;
	}
	bbiSalesReturn.Enabled = false;
	pToolBar = LorveNiaEnum.TableMovementText.SalesInvoice;
	Cursor.Current = Cursors.WaitCursor;
	// FrmSalesRT opens with 1 here; the demo-return handler opens the same class with 2 when
	// pbIsConsignmentNT is false.
	piFormNo = 1;
	MDIForm mDIForm = new FrmSalesRT();
	mDIForm.MdiParent = this;
	mDIForm.Text = bbiSalesReturn.Caption;
	mDIForm.TabCtrl = tabControl1;
	TabPage tabPage = new TabPage();
	tabPage.Parent = tabControl1;
	tabPage.Text = mDIForm.Text;
	tabPage.Show();
	mDIForm.TabPag = tabPage;
	childCount++;
	tabControl1.SelectedTab = tabPage;
	mDIForm.Show();
}

private void SalesDemoButton_ItemClick(object sender, ItemClickEventArgs e) {
	if (ConnectionExists()) {
		bbiSalesDemo.Enabled = false;
		pToolBar = LorveNiaEnum.TableMovementText.SalesInvoice;
		Cursor.Current = Cursors.WaitCursor;
		// The variable is declared without a value; both branches assign it, so the shared setup
		// below can use it on either path.
		MDIForm mDIForm;
		// When pbIsConsignmentNT is true, FrmSalesDemoCS opens and piFormNo keeps its earlier
		// value; when false, FrmSalesInvoice opens with piFormNo set to 5.
		if (pbIsConsignmentNT) {
			mDIForm = new FrmSalesDemoCS();
		} else {
			piFormNo = 5;
			mDIForm = new FrmSalesInvoice();
		}
		mDIForm.MdiParent = this;
		// The caption comes from bbiSalesDemo whichever class was chosen, so the title does not
		// show the branch taken.
		mDIForm.Text = bbiSalesDemo.Caption;
		mDIForm.TabCtrl = tabControl1;
		TabPage tabPage = new TabPage();
		tabPage.Parent = tabControl1;
		tabPage.Text = mDIForm.Text;
		tabPage.Show();
		mDIForm.TabPag = tabPage;
		childCount++;
		tabControl1.SelectedTab = tabPage;
		mDIForm.Show();
	}
}
private void SalesInvoicePosButton_ItemClick(object sender, ItemClickEventArgs e) {
	if (!ConnectionExists()) {
		return;
	}
	bbiSalesInvoicePos.Enabled = false;
	pToolBar = LorveNiaEnum.TableMovementText.SalesInvoice;
	Cursor.Current = Cursors.WaitCursor;
	// Writing 0 here means a value left by an earlier handler, for example 5 after the demo button
	// with pbIsConsignmentNT false, is replaced before the POS window is created.
	piFormNo = 0;
	MDIForm mDIForm = new FrmSalesInvoicePOS();
	mDIForm.MdiParent = this;
	mDIForm.Text = bbiSalesInvoicePos.Caption;
	mDIForm.TabCtrl = tabControl1;
	TabPage tabPage = new TabPage();
	tabPage.Parent = tabControl1;
	tabPage.Text = mDIForm.Text;
	tabPage.Show();
	mDIForm.TabPag = tabPage;
	childCount++;
	tabControl1.SelectedTab = tabPage;
	mDIForm.Show();
}

private void SalesDemoReturnButton_ItemClick(object sender, ItemClickEventArgs e) {
	if (ConnectionExists()) {
		bbiSalesDemoReturn.Enabled = false;
		pToolBar = LorveNiaEnum.TableMovementText.SalesInvoice;
		Cursor.Current = Cursors.WaitCursor;
		MDIForm mDIForm;
		// When pbIsConsignmentNT is true, FrmSalesDemoSELMEZA opens with piFormNo = 1. Otherwise
		// FrmSalesRT opens with piFormNo = 2.
		if (pbIsConsignmentNT) {
			piFormNo = 1;
			mDIForm = new FrmSalesDemoSELMEZA();
		} else {
			piFormNo = 2;
			mDIForm = new FrmSalesRT();
		}
		mDIForm.MdiParent = this;
		// The title comes from bbiSalesDemoReturn on both branches.
		mDIForm.Text = bbiSalesDemoReturn.Caption;
		mDIForm.TabCtrl = tabControl1;
		TabPage tabPage = new TabPage();
		tabPage.Parent = tabControl1;
		tabPage.Text = mDIForm.Text;
		tabPage.Show();
		mDIForm.TabPag = tabPage;
		childCount++;
		tabControl1.SelectedTab = tabPage;
		mDIForm.Show();
	}
}

private void SalesDemoReturnCSButton_ItemClick(object sender, ItemClickEventArgs e) {
	if (ConnectionExists()) {
		bbiSalesDemoReturnCS.Enabled = false;
		pToolBar = LorveNiaEnum.TableMovementText.SalesInvoice;
		Cursor.Current = Cursors.WaitCursor;
		MDIForm mDIForm;
		// When pbIsConsignmentNT is true, FrmSalesDemoSELMEZA opens with piFormNo = 2, which
		// distinguishes it from the demo-return button's value of 1. When it is false,
		// FrmSalesRTCS opens without touching piFormNo.
		if (pbIsConsignmentNT) {
			piFormNo = 2;
			mDIForm = new FrmSalesDemoSELMEZA();
		} else {
			// FrmSalesRTCS opens with piFormNo as last left; after the demo-return button with
			// pbIsConsignmentNT false it would still hold 2.
			mDIForm = new FrmSalesRTCS();
		}
		mDIForm.MdiParent = this;
		// The caption comes from bbiSalesDemoReturnCS on both branches, and only that button is
		// disabled, so the plain demo-return button stays usable.
		mDIForm.Text = bbiSalesDemoReturnCS.Caption;
		mDIForm.TabCtrl = tabControl1;
		TabPage tabPage = new TabPage();
		tabPage.Parent = tabControl1;
		tabPage.Text = mDIForm.Text;
		tabPage.Show();
		mDIForm.TabPag = tabPage;
		childCount++;
		tabControl1.SelectedTab = tabPage;
		mDIForm.Show();
	}
}
}
}
