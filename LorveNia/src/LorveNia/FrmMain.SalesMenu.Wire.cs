// Wires the ItemClick handlers of FrmMain.SalesMenu.cs to the items whose fields they use (see FrmMain.Items.cs).
using DevExpress.XtraBars;

namespace LorveNia
{
	public partial class FrmMain
	{
		partial void WireSalesMenu()
		{
			this.jbu.ItemClick += new ItemClickEventHandler(this.SalesInvoiceCancelSOButton_ItemClick);
			this.ivn.ItemClick += new ItemClickEventHandler(this.SalesInvoiceExtendDateButton_ItemClick);
			this.ivo.ItemClick += new ItemClickEventHandler(this.SalesPackButton_ItemClick);
			this.ivb.ItemClick += new ItemClickEventHandler(this.SalesReportsMButton_ItemClick);
			this.ivc.ItemClick += new ItemClickEventHandler(this.SalesReportsButton_ItemClick);
			this.ivd.ItemClick += new ItemClickEventHandler(this.SalesCCButton_ItemClick);
			this.ivm.ItemClick += new ItemClickEventHandler(this.BankDepositButton_ItemClick);
			this.iuy.ItemClick += new ItemClickEventHandler(this.SalesInvoiceHistoryButton_ItemClick);
			this.iut.ItemClick += new ItemClickEventHandler(this.SalesInvoiceOnlyButton_ItemClick);
			this.jbo.ItemClick += new ItemClickEventHandler(this.SalesInvoiceOnlyCButton_ItemClick);
			this.ivj.ItemClick += new ItemClickEventHandler(this.SalesInvoiceCancelForm1Button_ItemClick);
			this.ivk.ItemClick += new ItemClickEventHandler(this.SalesInvoiceCancelForm2Button_ItemClick);
			this.ivl.ItemClick += new ItemClickEventHandler(this.SalesInvoiceCancelForm3Button_ItemClick);
			this.iux.ItemClick += new ItemClickEventHandler(this.SalesInvoiceOSButton_ItemClick);
			this.iva.ItemClick += new ItemClickEventHandler(this.SalesDCNoteButton_ItemClick);
			this.jbn.ItemClick += new ItemClickEventHandler(this.SalesInvoiceCButton_ItemClick);
			this.iuw.ItemClick += new ItemClickEventHandler(this.SalesOrderButton_ItemClick);
			this.iuz.ItemClick += new ItemClickEventHandler(this.SalesReturnButton_ItemClick);
			this.ive.ItemClick += new ItemClickEventHandler(this.SalesDemoButton_ItemClick);
			this.ivi.ItemClick += new ItemClickEventHandler(this.SalesInvoicePosButton_ItemClick);
			this.ivf.ItemClick += new ItemClickEventHandler(this.SalesDemoReturnButton_ItemClick);
			this.ivh.ItemClick += new ItemClickEventHandler(this.SalesDemoReturnCSButton_ItemClick);
		}
	}
}
