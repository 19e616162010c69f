// Wires the ItemClick handlers of FrmMain.SalesMenu.cs to the items whose fields they use (see FrmMain.Items.cs).
using DevExpress.XtraBars;

namespace LorveNia
{
	public partial class FrmMain
	{
		/// <summary>
		/// Unlike the other wiring methods, the handler names here drop the bbi prefix and end in
		/// Button_ItemClick. For example, bbiSalesOrder goes to SalesOrderButton_ItemClick. Every
		/// item is distinct, so line order doesn't matter. Calling the method again would subscribe
		/// each handler a second time.
		/// </summary>
		partial void WireSalesMenu()
		{
			this.bbiSalesInvoiceCancelSO.ItemClick += new ItemClickEventHandler(this.SalesInvoiceCancelSOButton_ItemClick);
			this.bbiSalesInvoiceExtendDate.ItemClick += new ItemClickEventHandler(this.SalesInvoiceExtendDateButton_ItemClick);
			this.bbiSalesPack.ItemClick += new ItemClickEventHandler(this.SalesPackButton_ItemClick);
			this.bbiSalesReportsM.ItemClick += new ItemClickEventHandler(this.SalesReportsMButton_ItemClick);
			this.bbiSalesReports.ItemClick += new ItemClickEventHandler(this.SalesReportsButton_ItemClick);
			this.bbiSalesCC.ItemClick += new ItemClickEventHandler(this.SalesCCButton_ItemClick);
			// This is the only item that breaks the stripped-prefix rule: bbiBankDeposit2 also
			// loses its trailing 2 and goes to BankDepositButton_ItemClick.
			this.bbiBankDeposit2.ItemClick += new ItemClickEventHandler(this.BankDepositButton_ItemClick);
			this.bbiSalesInvoiceHistory.ItemClick += new ItemClickEventHandler(this.SalesInvoiceHistoryButton_ItemClick);
			this.bbiSalesInvoiceOnly.ItemClick += new ItemClickEventHandler(this.SalesInvoiceOnlyButton_ItemClick);
			this.bbiSalesInvoiceOnlyC.ItemClick += new ItemClickEventHandler(this.SalesInvoiceOnlyCButton_ItemClick);
			// Each of the three CancelForm items gets its own handler rather than sharing one, so
			// a change to one form's behaviour goes into its own handler.
			this.bbiSalesInvoiceCancelForm1.ItemClick += new ItemClickEventHandler(this.SalesInvoiceCancelForm1Button_ItemClick);
			this.bbiSalesInvoiceCancelForm2.ItemClick += new ItemClickEventHandler(this.SalesInvoiceCancelForm2Button_ItemClick);
			this.bbiSalesInvoiceCancelForm3.ItemClick += new ItemClickEventHandler(this.SalesInvoiceCancelForm3Button_ItemClick);
			this.bbiSalesInvoiceOS.ItemClick += new ItemClickEventHandler(this.SalesInvoiceOSButton_ItemClick);
			this.bbiSalesDCNote.ItemClick += new ItemClickEventHandler(this.SalesDCNoteButton_ItemClick);
			this.bbiSalesInvoiceC.ItemClick += new ItemClickEventHandler(this.SalesInvoiceCButton_ItemClick);
			this.bbiSalesOrder.ItemClick += new ItemClickEventHandler(this.SalesOrderButton_ItemClick);
			this.bbiSalesReturn.ItemClick += new ItemClickEventHandler(this.SalesReturnButton_ItemClick);
			this.bbiSalesDemo.ItemClick += new ItemClickEventHandler(this.SalesDemoButton_ItemClick);
			this.bbiSalesInvoicePos.ItemClick += new ItemClickEventHandler(this.SalesInvoicePosButton_ItemClick);
			this.bbiSalesDemoReturn.ItemClick += new ItemClickEventHandler(this.SalesDemoReturnButton_ItemClick);
			this.bbiSalesDemoReturnCS.ItemClick += new ItemClickEventHandler(this.SalesDemoReturnCSButton_ItemClick);
		}
	}
}
