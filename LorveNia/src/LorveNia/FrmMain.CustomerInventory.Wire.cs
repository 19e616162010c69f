// Wires the ItemClick handlers of FrmMain.CustomerInventory.cs to the items whose fields they use (see FrmMain.Items.cs).
using DevExpress.XtraBars;

namespace LorveNia
{
	public partial class FrmMain
	{
		/// <summary>
		/// Each call adds one more subscription per item, so a second call would add every handler
		/// again and a single click would then run it twice. Each line pairs a bar item with the
		/// handler that carries the same item name, so bbiInventoryBar and bbiInventoryBarcode,
		/// though alike, reach different handlers.
		/// </summary>
		partial void WireCustomerInventory()
		{
			// ItemClick fires when the user clicks the item, and in this list no handler is
			// attached to more than one item.
			this.bbiBankDepositCan.ItemClick += new ItemClickEventHandler(this.bbiBankDepositCan_ItemClick);
			this.bbiBankCashFlow.ItemClick += new ItemClickEventHandler(this.bbiBankCashFlow_ItemClick);
			this.bbiBankChangeDuedate.ItemClick += new ItemClickEventHandler(this.bbiBankChangeDuedate_ItemClick);
			this.bbiCustomerHis.ItemClick += new ItemClickEventHandler(this.bbiCustomerHis_ItemClick);
			this.bbiVendorHis.ItemClick += new ItemClickEventHandler(this.bbiVendorHis_ItemClick);
			this.bbiCustomerAging.ItemClick += new ItemClickEventHandler(this.bbiCustomerAging_ItemClick);
			this.bbiVendorAging.ItemClick += new ItemClickEventHandler(this.bbiVendorAging_ItemClick);
			this.bbiCustomerReports.ItemClick += new ItemClickEventHandler(this.bbiCustomerReports_ItemClick);
			this.bbiVendorReports.ItemClick += new ItemClickEventHandler(this.bbiVendorReports_ItemClick);
			this.bbiInventory.ItemClick += new ItemClickEventHandler(this.bbiInventory_ItemClick);
			this.bbiInventoryEQ.ItemClick += new ItemClickEventHandler(this.bbiInventoryEQ_ItemClick);
			this.bbiInventoryAdj.ItemClick += new ItemClickEventHandler(this.bbiInventoryAdj_ItemClick);
			this.bbiInventoryBar.ItemClick += new ItemClickEventHandler(this.bbiInventoryBar_ItemClick);
			this.bbiInventoryPriceG.ItemClick += new ItemClickEventHandler(this.bbiInventoryPriceG_ItemClick);
			this.bbiInventoryBarcode.ItemClick += new ItemClickEventHandler(this.bbiInventoryBarcode_ItemClick);
			this.bbiInventoryPricePOS1.ItemClick += new ItemClickEventHandler(this.bbiInventoryPricePOS1_ItemClick);
			this.bbiInventoryBud.ItemClick += new ItemClickEventHandler(this.bbiInventoryBud_ItemClick);
			this.bbiInventoryReports.ItemClick += new ItemClickEventHandler(this.bbiInventoryReports_ItemClick);
			this.bbiInventoryDis.ItemClick += new ItemClickEventHandler(this.bbiInventoryDis_ItemClick);
			this.bbiInventoryReportsM.ItemClick += new ItemClickEventHandler(this.bbiInventoryReportsM_ItemClick);
			this.bbiInventoryTR.ItemClick += new ItemClickEventHandler(this.bbiInventoryTR_ItemClick);
			// bbiBankWithdrawalRT and bbiBankDepositRT are bank items listed after the inventory
			// ones. The order of these lines has no effect, since each event gets a single handler
			// here.
			this.bbiBankWithdrawalRT.ItemClick += new ItemClickEventHandler(this.bbiBankWithdrawalRT_ItemClick);
			this.bbiBankDepositRT.ItemClick += new ItemClickEventHandler(this.bbiBankDepositRT_ItemClick);
		}
	}
}
