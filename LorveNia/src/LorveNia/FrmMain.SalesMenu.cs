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
/// Unlike most handlers, the three cancel handlers and the demo handlers nest the work inside the
/// connection check instead of returning early. The effect is the same.
/// </summary>
private void SalesInvoiceCancelSOButton_ItemClick(object sender, ItemClickEventArgs e) {
	if (ConnectionExists()) {
		jbu.Enabled = false;
		pToolBar = LorveNiaEnum.TableMovementText.SalesInvoice;
		Cursor.Current = Cursors.WaitCursor;
		// FrmSalesInvoiceCanSO is set up with piFormNo = 4.
		piFormNo = 4;
		MDIForm mDIForm = new FrmSalesInvoiceCanSO();
		mDIForm.MdiParent = this;
		mDIForm.Text = jbu.Caption;
		mDIForm.TabCtrl = irx;
		TabPage tabPage = new TabPage();
		tabPage.Parent = irx;
		tabPage.Text = mDIForm.Text;
		tabPage.Show();
		mDIForm.TabPag = tabPage;
		childCount++;
		irx.SelectedTab = tabPage;
		mDIForm.Show();
	}
}
private void SalesInvoiceExtendDateButton_ItemClick(object sender, ItemClickEventArgs e) {
	if (!ConnectionExists()) {
		return;
	}
	ivn.Enabled = false;
	pToolBar = LorveNiaEnum.TableMovementText.SalesInvoice;
	Cursor.Current = Cursors.WaitCursor;
	piFormNo = 1;
	MDIForm mDIForm = new FrmSalesInvoiceExtendDate();
	mDIForm.MdiParent = this;
	mDIForm.Text = ivn.Caption;
	mDIForm.TabCtrl = irx;
	TabPage tabPage = new TabPage();
	tabPage.Parent = irx;
	tabPage.Text = mDIForm.Text;
	tabPage.Show();
	mDIForm.TabPag = tabPage;
	childCount++;
	irx.SelectedTab = tabPage;
	mDIForm.Show();
}
private void SalesPackButton_ItemClick(object sender, ItemClickEventArgs e) {
	if (!ConnectionExists()) {
		return;
	}
	ivo.Enabled = false;
	pToolBar = LorveNiaEnum.TableMovementText.SalesInvoice;
	Cursor.Current = Cursors.WaitCursor;
	MDIForm mDIForm = new FrmSalesPack();
	mDIForm.MdiParent = this;
	mDIForm.Text = ivo.Caption;
	mDIForm.TabCtrl = irx;
	TabPage tabPage = new TabPage();
	tabPage.Parent = irx;
	tabPage.Text = mDIForm.Text;
	tabPage.Show();
	mDIForm.TabPag = tabPage;
	childCount++;
	irx.SelectedTab = tabPage;
	mDIForm.Show();
}
/// <summary>
/// The two report buttons open different classes, FrmSalesReportsM and FrmSalesReports, and neither
/// assigns piFormNo.
/// </summary>
private void SalesReportsMButton_ItemClick(object sender, ItemClickEventArgs e) {
	if (!ConnectionExists()) {
		return;
	}
	ivb.Enabled = false;
	pToolBar = LorveNiaEnum.TableMovementText.SalesInvoice;
	Cursor.Current = Cursors.WaitCursor;
	MDIForm mDIForm = new FrmSalesReportsM();
	mDIForm.MdiParent = this;
	mDIForm.Text = ivb.Caption;
	mDIForm.TabCtrl = irx;
	TabPage tabPage = new TabPage();
	tabPage.Parent = irx;
	tabPage.Text = mDIForm.Text;
	tabPage.Show();
	mDIForm.TabPag = tabPage;
	childCount++;
	irx.SelectedTab = tabPage;
	mDIForm.Show();
}
private void SalesReportsButton_ItemClick(object sender, ItemClickEventArgs e) {
	if (!ConnectionExists()) {
		return;
	}
	ivc.Enabled = false;
	pToolBar = LorveNiaEnum.TableMovementText.SalesInvoice;
	Cursor.Current = Cursors.WaitCursor;
	MDIForm mDIForm = new FrmSalesReports();
	mDIForm.MdiParent = this;
	mDIForm.Text = ivc.Caption;
	mDIForm.TabCtrl = irx;
	TabPage tabPage = new TabPage();
	tabPage.Parent = irx;
	tabPage.Text = mDIForm.Text;
	tabPage.Show();
	mDIForm.TabPag = tabPage;
	childCount++;
	irx.SelectedTab = tabPage;
	mDIForm.Show();
}
private void SalesCCButton_ItemClick(object sender, ItemClickEventArgs e) {
	if (!ConnectionExists()) {
		return;
	}
	ivd.Enabled = false;
	pToolBar = LorveNiaEnum.TableMovementText.SalesInvoice;
	Cursor.Current = Cursors.WaitCursor;
	MDIForm mDIForm = new FrmSalesCC();
	mDIForm.MdiParent = this;
	mDIForm.Text = ivd.Caption;
	mDIForm.TabCtrl = irx;
	TabPage tabPage = new TabPage();
	tabPage.Parent = irx;
	tabPage.Text = mDIForm.Text;
	tabPage.Show();
	mDIForm.TabPag = tabPage;
	childCount++;
	irx.SelectedTab = tabPage;
	mDIForm.Show();
}
private void BankDepositButton_ItemClick(object sender, ItemClickEventArgs e) {
	if (!ConnectionExists()) {
		return;
	}
	// Opening a bank deposit disables two buttons, ivm and ivy. The window title is still taken
	// from ivm.
	ivm.Enabled = false;
	ivy.Enabled = false;
	pToolBar = LorveNiaEnum.TableMovementText.SalesInvoice;
	Cursor.Current = Cursors.WaitCursor;
	piFormNo = 2;
	MDIForm mDIForm = new FrmBankDeposit();
	mDIForm.MdiParent = this;
	mDIForm.Text = ivm.Caption;
	mDIForm.TabCtrl = irx;
	TabPage tabPage = new TabPage();
	tabPage.Parent = irx;
	tabPage.Text = mDIForm.Text;
	tabPage.Show();
	mDIForm.TabPag = tabPage;
	childCount++;
	irx.SelectedTab = tabPage;
	mDIForm.Show();
}
private void SalesInvoiceHistoryButton_ItemClick(object sender, ItemClickEventArgs e) {
	if (!ConnectionExists()) {
		return;
	}
	iuy.Enabled = false;
	pToolBar = LorveNiaEnum.TableMovementText.SalesInvoice;
	Cursor.Current = Cursors.WaitCursor;
	MDIForm mDIForm = new FrmSalesInvoiceHis();
	mDIForm.MdiParent = this;
	mDIForm.Text = iuy.Caption;
	mDIForm.TabCtrl = irx;
	TabPage tabPage = new TabPage();
	tabPage.Parent = irx;
	tabPage.Text = mDIForm.Text;
	tabPage.Show();
	mDIForm.TabPag = tabPage;
	childCount++;
	irx.SelectedTab = tabPage;
	mDIForm.Show();
}
/// <summary>
/// Handlers that never assign piFormNo leave whatever value the previous handler set.
/// </summary>
private void SalesInvoiceOnlyButton_ItemClick(object sender, ItemClickEventArgs e) {
	if (!ConnectionExists()) {
		return;
	}
	iut.Enabled = false;
	pToolBar = LorveNiaEnum.TableMovementText.SalesInvoice;
	Cursor.Current = Cursors.WaitCursor;
	MDIForm mDIForm = new FrmSalesInvoiceOnly();
	mDIForm.MdiParent = this;
	mDIForm.Text = iut.Caption;
	mDIForm.TabCtrl = irx;
	TabPage tabPage = new TabPage();
	tabPage.Parent = irx;
	tabPage.Text = mDIForm.Text;
	tabPage.Show();
	mDIForm.TabPag = tabPage;
	childCount++;
	irx.SelectedTab = tabPage;
	mDIForm.Show();
}
private void SalesInvoiceOnlyCButton_ItemClick(object sender, ItemClickEventArgs e) {
	if (!ConnectionExists()) {
		return;
	}
	jbo.Enabled = false;
	pToolBar = LorveNiaEnum.TableMovementText.SalesInvoice;
	Cursor.Current = Cursors.WaitCursor;
	MDIForm mDIForm = new FrmSalesInvoiceOnlyC();
	mDIForm.MdiParent = this;
	mDIForm.Text = jbo.Caption;
	mDIForm.TabCtrl = irx;
	TabPage tabPage = new TabPage();
	tabPage.Parent = irx;
	tabPage.Text = mDIForm.Text;
	tabPage.Show();
	mDIForm.TabPag = tabPage;
	childCount++;
	irx.SelectedTab = tabPage;
	mDIForm.Show();
}
private void SalesInvoiceCancelForm1Button_ItemClick(object sender, ItemClickEventArgs e) {
	if (ConnectionExists()) {
		ivj.Enabled = false;
		pToolBar = LorveNiaEnum.TableMovementText.SalesInvoice;
		Cursor.Current = Cursors.WaitCursor;
		// The three cancel buttons all open FrmSalesInvoiceCan. Only piFormNo differs between
		// them: 1, 2 or 3.
		piFormNo = 1;
		MDIForm mDIForm = new FrmSalesInvoiceCan();
		mDIForm.MdiParent = this;
		mDIForm.Text = ivj.Caption;
		mDIForm.TabCtrl = irx;
		TabPage tabPage = new TabPage();
		tabPage.Parent = irx;
		tabPage.Text = mDIForm.Text;
		tabPage.Show();
		mDIForm.TabPag = tabPage;
		childCount++;
		irx.SelectedTab = tabPage;
		mDIForm.Show();
	}
}
private void SalesInvoiceCancelForm2Button_ItemClick(object sender, ItemClickEventArgs e) {
	if (ConnectionExists()) {
		ivk.Enabled = false;
		pToolBar = LorveNiaEnum.TableMovementText.SalesInvoice;
		Cursor.Current = Cursors.WaitCursor;
		// This is the second cancel variant, the same form class with piFormNo = 2.
		piFormNo = 2;
		MDIForm mDIForm = new FrmSalesInvoiceCan();
		mDIForm.MdiParent = this;
		mDIForm.Text = ivk.Caption;
		mDIForm.TabCtrl = irx;
		TabPage tabPage = new TabPage();
		tabPage.Parent = irx;
		tabPage.Text = mDIForm.Text;
		tabPage.Show();
		mDIForm.TabPag = tabPage;
		childCount++;
		irx.SelectedTab = tabPage;
		mDIForm.Show();
	}
}
private void SalesInvoiceCancelForm3Button_ItemClick(object sender, ItemClickEventArgs e) {
	if (ConnectionExists()) {
		ivl.Enabled = false;
		pToolBar = LorveNiaEnum.TableMovementText.SalesInvoice;
		Cursor.Current = Cursors.WaitCursor;
		// This is the third cancel variant, the same form class with piFormNo = 3.
		piFormNo = 3;
		MDIForm mDIForm = new FrmSalesInvoiceCan();
		mDIForm.MdiParent = this;
		mDIForm.Text = ivl.Caption;
		mDIForm.TabCtrl = irx;
		TabPage tabPage = new TabPage();
		tabPage.Parent = irx;
		tabPage.Text = mDIForm.Text;
		tabPage.Show();
		mDIForm.TabPag = tabPage;
		childCount++;
		irx.SelectedTab = tabPage;
		mDIForm.Show();
	}
}
private void SalesInvoiceOSButton_ItemClick(object sender, ItemClickEventArgs e) {
	if (!ConnectionExists()) {
		return;
	}
	iux.Enabled = false;
	pToolBar = LorveNiaEnum.TableMovementText.SalesInvoice;
	Cursor.Current = Cursors.WaitCursor;
	MDIForm mDIForm = new FrmSalesInvoiceOS();
	mDIForm.MdiParent = this;
	mDIForm.Text = iux.Caption;
	mDIForm.TabCtrl = irx;
	TabPage tabPage = new TabPage();
	tabPage.Parent = irx;
	tabPage.Text = mDIForm.Text;
	tabPage.Show();
	mDIForm.TabPag = tabPage;
	childCount++;
	irx.SelectedTab = tabPage;
	mDIForm.Show();
}
private void SalesDCNoteButton_ItemClick(object sender, ItemClickEventArgs e) {
	if (!ConnectionExists()) {
		return;
	}
	iva.Enabled = false;
	pToolBar = LorveNiaEnum.TableMovementText.SalesInvoice;
	Cursor.Current = Cursors.WaitCursor;
	MDIForm mDIForm = new FrmSalesDCNote();
	mDIForm.MdiParent = this;
	mDIForm.Text = iva.Caption;
	mDIForm.TabCtrl = irx;
	TabPage tabPage = new TabPage();
	tabPage.Parent = irx;
	tabPage.Text = mDIForm.Text;
	tabPage.Show();
	mDIForm.TabPag = tabPage;
	childCount++;
	irx.SelectedTab = tabPage;
	mDIForm.Show();
}
        /// <summary>
        /// Every handler below follows the same order. It returns early if there is no connection,
        /// disables its own button, sets the shared fields, builds the child window, then adds a
        /// tab for it in irx. The tab is selected before the child is shown.
        /// </summary>
        private void SalesInvoiceCButton_ItemClick(object sender, ItemClickEventArgs e) {
	// Nothing is disabled or created until the connection check passes, so a failed check leaves
	// the menu and tabs unchanged.
	if (!ConnectionExists()) {
		return;
	}
	// This button is disabled here and nothing in this method enables it again, so a second click
	// cannot open a duplicate window while this one is up.
	jbn.Enabled = false;
	pToolBar = LorveNiaEnum.TableMovementText.SalesInvoice;
	// Cursor.Current is the WinForms wait cursor. It reverts on its own once the message loop runs
	// again, so no reset is needed here.
	Cursor.Current = Cursors.WaitCursor;
	MDIForm mDIForm = new FrmSalesInvoiceC();
	// MdiParent must be set before Show, or the form opens as a separate top-level window instead
	// of inside this frame.
	mDIForm.MdiParent = this;
	// Here piFormNo is assigned after the child is constructed. In the other handlers it is
	// assigned before construction, so a constructor that reads it sees the new value.
	piFormNo = 2;
	mDIForm.Text = jbn.Caption;
	// The child receives both the tab control and its own tab page, so it can reach the tab that
	// mirrors it.
	mDIForm.TabCtrl = irx;
	TabPage tabPage = new TabPage();
	// Setting Parent adds the page to irx. It must be in irx before irx.SelectedTab can point at
	// it.
	tabPage.Parent = irx;
	// The tab caption is copied from the window title, which itself comes from the button caption.
	tabPage.Text = mDIForm.Text;
	tabPage.Show();
	mDIForm.TabPag = tabPage;
	// childCount goes up by one for each child opened through these handlers.
	childCount++;
	irx.SelectedTab = tabPage;
	mDIForm.Show();
}
private void SalesOrderButton_ItemClick(object sender, ItemClickEventArgs e) {
	if (!ConnectionExists()) {
		return;
	}
	iuw.Enabled = false;
	pToolBar = LorveNiaEnum.TableMovementText.SalesInvoice;
	Cursor.Current = Cursors.WaitCursor;
	MDIForm mDIForm = new FrmSalesOrder();
	mDIForm.MdiParent = this;
	mDIForm.Text = iuw.Caption;
	mDIForm.TabCtrl = irx;
	TabPage tabPage = new TabPage();
	tabPage.Parent = irx;
	tabPage.Text = mDIForm.Text;
	tabPage.Show();
	mDIForm.TabPag = tabPage;
	childCount++;
	irx.SelectedTab = tabPage;
	mDIForm.Show();
}

private void SalesReturnButton_ItemClick(object sender, ItemClickEventArgs e) {
	if (!ConnectionExists()) {
		return;
	}
	iuz.Enabled = false;
	pToolBar = LorveNiaEnum.TableMovementText.SalesInvoice;
	Cursor.Current = Cursors.WaitCursor;
	// piFormNo is assigned before FrmSalesRT is created. The demo-return handler also creates
	// FrmSalesRT, but with piFormNo = 2.
	piFormNo = 1;
	MDIForm mDIForm = new FrmSalesRT();
	mDIForm.MdiParent = this;
	mDIForm.Text = iuz.Caption;
	mDIForm.TabCtrl = irx;
	TabPage tabPage = new TabPage();
	tabPage.Parent = irx;
	tabPage.Text = mDIForm.Text;
	tabPage.Show();
	mDIForm.TabPag = tabPage;
	childCount++;
	irx.SelectedTab = tabPage;
	mDIForm.Show();
}

private void SalesDemoButton_ItemClick(object sender, ItemClickEventArgs e) {
	if (ConnectionExists()) {
		ive.Enabled = false;
		pToolBar = LorveNiaEnum.TableMovementText.SalesInvoice;
		Cursor.Current = Cursors.WaitCursor;
		MDIForm mDIForm;
		// pbIsConsignmentNT picks the window class. When it is true, FrmSalesDemoCS opens and
		// piFormNo keeps its earlier value. When it is false, FrmSalesInvoice opens with piFormNo
		// = 5.
		if (pbIsConsignmentNT) {
			mDIForm = new FrmSalesDemoCS();
		} else {
			piFormNo = 5;
			mDIForm = new FrmSalesInvoice();
		}
		// Both branches end up as an MDIForm, so the shared tab setup below applies to either
		// class.
		mDIForm.MdiParent = this;
		mDIForm.Text = ive.Caption;
		mDIForm.TabCtrl = irx;
		TabPage tabPage = new TabPage();
		tabPage.Parent = irx;
		tabPage.Text = mDIForm.Text;
		tabPage.Show();
		mDIForm.TabPag = tabPage;
		childCount++;
		irx.SelectedTab = tabPage;
		mDIForm.Show();
	}
}
private void SalesInvoicePosButton_ItemClick(object sender, ItemClickEventArgs e) {
	if (!ConnectionExists()) {
		return;
	}
	ivi.Enabled = false;
	pToolBar = LorveNiaEnum.TableMovementText.SalesInvoice;
	Cursor.Current = Cursors.WaitCursor;
	piFormNo = 0;
	MDIForm mDIForm = new FrmSalesInvoicePOS();
	mDIForm.MdiParent = this;
	mDIForm.Text = ivi.Caption;
	mDIForm.TabCtrl = irx;
	TabPage tabPage = new TabPage();
	tabPage.Parent = irx;
	tabPage.Text = mDIForm.Text;
	tabPage.Show();
	mDIForm.TabPag = tabPage;
	childCount++;
	irx.SelectedTab = tabPage;
	mDIForm.Show();
}

private void SalesDemoReturnButton_ItemClick(object sender, ItemClickEventArgs e) {
	if (ConnectionExists()) {
		ivf.Enabled = false;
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
		mDIForm.Text = ivf.Caption;
		mDIForm.TabCtrl = irx;
		TabPage tabPage = new TabPage();
		tabPage.Parent = irx;
		tabPage.Text = mDIForm.Text;
		tabPage.Show();
		mDIForm.TabPag = tabPage;
		childCount++;
		irx.SelectedTab = tabPage;
		mDIForm.Show();
	}
}

private void SalesDemoReturnCSButton_ItemClick(object sender, ItemClickEventArgs e) {
	if (ConnectionExists()) {
		ivh.Enabled = false;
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
			mDIForm = new FrmSalesRTCS();
		}
		mDIForm.MdiParent = this;
		mDIForm.Text = ivh.Caption;
		mDIForm.TabCtrl = irx;
		TabPage tabPage = new TabPage();
		tabPage.Parent = irx;
		tabPage.Text = mDIForm.Text;
		tabPage.Show();
		mDIForm.TabPag = tabPage;
		childCount++;
		irx.SelectedTab = tabPage;
		mDIForm.Show();
	}
}
}
}
