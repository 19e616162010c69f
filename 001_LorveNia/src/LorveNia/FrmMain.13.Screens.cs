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
			this.ivf.ItemClick += new ItemClickEventHandler(this.SalesDemoReturnButton_ItemClick);
			this.ivh.ItemClick += new ItemClickEventHandler(this.SalesDemoReturnCSButton_ItemClick);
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
