// Handlers of FrmMain.13.cs that open screens which do not compile yet, apart from that piece so that it
// comes in without them; they go back to it as their screens come in.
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
    public partial class FrmMain
    {
		partial void Wire13Screens()
		{
			this.jbn.ItemClick += new ItemClickEventHandler(this.SalesInvoiceCButton_ItemClick);
			this.iuz.ItemClick += new ItemClickEventHandler(this.SalesReturnButton_ItemClick);
			this.iuw.ItemClick += new ItemClickEventHandler(this.SalesOrderButton_ItemClick);
			this.ivi.ItemClick += new ItemClickEventHandler(this.SalesInvoicePosButton_ItemClick);
			this.ive.ItemClick += new ItemClickEventHandler(this.SalesDemoButton_ItemClick);
			this.ivf.ItemClick += new ItemClickEventHandler(this.SalesDemoReturnButton_ItemClick);
			this.ivh.ItemClick += new ItemClickEventHandler(this.SalesDemoReturnCSButton_ItemClick);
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
