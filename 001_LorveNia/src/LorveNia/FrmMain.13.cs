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
}
}
