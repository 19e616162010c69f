// Wires the ItemClick handlers of FrmMain.PurchaseMenu.cs to the items whose fields they use (see FrmMain.Items.cs).
using DevExpress.XtraBars;

namespace LorveNia
{
	public partial class FrmMain
	{
		/// <summary>
		/// Subscribes one handler to each of 24 bar items, plus two events of tabControl1; each
		/// handler name is the item name with _ItemClick appended. Each += adds to the event's
		/// list, so running this method a second time would make every click run its handler twice.
		/// Every line targets a different item, so the order of the lines doesn't matter.
		/// </summary>
		partial void WirePurchaseMenu()
		{
			// A DevExpress bar item raises ItemClick from any of its links, so one subscription
			// per item covers every place where the item is shown.
			this.barButtonPurchaseCC.ItemClick += new ItemClickEventHandler(this.barButtonPurchaseCC_ItemClick);
			this.barButtonPurchaseReportsM.ItemClick += new ItemClickEventHandler(this.barButtonPurchaseReportsM_ItemClick);
			this.barButtonPurchaseReports.ItemClick += new ItemClickEventHandler(this.barButtonPurchaseReports_ItemClick);
			this.barButtonPurchaseCSHis.ItemClick += new ItemClickEventHandler(this.barButtonPurchaseCSHis_ItemClick);
			this.barButtonPurchaseRTCSC.ItemClick += new ItemClickEventHandler(this.barButtonPurchaseRTCSC_ItemClick);
			this.barButtonPurchaseRTCS.ItemClick += new ItemClickEventHandler(this.barButtonPurchaseRTCS_ItemClick);
			this.barButtonHelpContent.ItemClick += new ItemClickEventHandler(this.barButtonHelpContent_ItemClick);
			this.barButtonHelpAbout.ItemClick += new ItemClickEventHandler(this.barButtonHelpAbout_ItemClick);
			this.barButtonExit.ItemClick += new ItemClickEventHandler(this.barButtonExit_ItemClick);
			this.barButtonSOExtendOD.ItemClick += new ItemClickEventHandler(this.barButtonSOExtendOD_ItemClick);
			this.barButtonViedo.ItemClick += new ItemClickEventHandler(this.barButtonViedo_ItemClick);
			// tabControl1 is a Windows Forms control, not a bar item, so Click takes the standard
			// EventHandler rather than ItemClickEventHandler.
			this.tabControl1.Click += new System.EventHandler(this.tabControl1_Click);
			// MouseDown is raised before Click for the same press, so tabControl1_MouseDown runs
			// first and gets the mouse button and location, which the EventArgs type of Click does
			// not expose.
			this.tabControl1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tabControl1_MouseDown);
			this.barButtonPurchaseOrderHis.ItemClick += new ItemClickEventHandler(this.barButtonPurchaseOrderHis_ItemClick);
			this.barButtonPurchaseAdj.ItemClick += new ItemClickEventHandler(this.barButtonPurchaseAdj_ItemClick);
			this.barButtonPurchaseCAN.ItemClick += new ItemClickEventHandler(this.barButtonPurchaseCAN_ItemClick);
			this.barButtonPurchaseCAN2.ItemClick += new ItemClickEventHandler(this.barButtonPurchaseCAN2_ItemClick);
			this.barButtonPurchaseCAN3.ItemClick += new ItemClickEventHandler(this.barButtonPurchaseCAN3_ItemClick);
			this.barButtonPurchaseDC.ItemClick += new ItemClickEventHandler(this.barButtonPurchaseDC_ItemClick);
			this.barButtonPurchaseOS.ItemClick += new ItemClickEventHandler(this.barButtonPurchaseOS_ItemClick);
			// barButtonSalesInvoiceC and the two lines after it are wired here with their own
			// handlers; they are separate items from the bbiSales items that the sales menu wires.
			this.barButtonSalesInvoiceC.ItemClick += new ItemClickEventHandler(this.barButtonSalesInvoiceC_ItemClick);
			this.barButtonSalesInvoice.ItemClick += new ItemClickEventHandler(this.barButtonSalesInvoice_ItemClick);
			this.barButtonSalesClosed.ItemClick += new ItemClickEventHandler(this.barButtonSalesClosed_ItemClick);
			this.barButtonSalesInvoice3.ItemClick += new ItemClickEventHandler(this.barButtonSalesInvoice3_ItemClick);
			this.barButtonPurchaseRG.ItemClick += new ItemClickEventHandler(this.barButtonPurchaseRG_ItemClick);
			this.barButtonPurchaseRT.ItemClick += new ItemClickEventHandler(this.barButtonPurchaseRT_ItemClick);
		}
	}
}
