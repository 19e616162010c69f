// Wires the ItemClick handlers of FrmMain.RepairPurchase.cs to the items whose fields they use (see FrmMain.Items.cs).
using DevExpress.XtraBars;

namespace LorveNia
{
	public partial class FrmMain
	{
		/// <summary>
		/// Attaches one ItemClick handler to each of 23 bar items, named as the item plus
		/// _ItemClick. Each += appends to the event's list, so this must run only once per form, or
		/// each click would fire its handler repeatedly.
		/// </summary>
		partial void WireRepairPurchase()
		{
			this.bbiRepairOrigin.ItemClick += new ItemClickEventHandler(this.bbiRepairOrigin_ItemClick);
			this.bbiRepairService.ItemClick += new ItemClickEventHandler(this.bbiRepairService_ItemClick);
			this.bbiRepairReturn.ItemClick += new ItemClickEventHandler(this.bbiRepairReturn_ItemClick);
			this.bbiRepairExpense.ItemClick += new ItemClickEventHandler(this.bbiRepairExpense_ItemClick);
			this.bbiRepairNotRepair.ItemClick += new ItemClickEventHandler(this.bbiRepairNotRepair_ItemClick);
			this.bbiRepairCheckEQ.ItemClick += new ItemClickEventHandler(this.bbiRepairCheckEQ_ItemClick);
			this.bbiInventoryAging.ItemClick += new ItemClickEventHandler(this.bbiInventoryAging_ItemClick);
			this.bbiInventoryMoveFG.ItemClick += new ItemClickEventHandler(this.bbiInventoryMoveFG_ItemClick);
			this.bbiPurchaseReq.ItemClick += new ItemClickEventHandler(this.bbiPurchaseReq_ItemClick);
			this.bbiPurchaseReqOS.ItemClick += new ItemClickEventHandler(this.bbiPurchaseReqOS_ItemClick);
			this.bbiPurchaseCanPO.ItemClick += new ItemClickEventHandler(this.bbiPurchaseCanPO_ItemClick);
			this.bbiInventoryKit.ItemClick += new ItemClickEventHandler(this.bbiInventoryKit_ItemClick);
			// bbiBankDeposit has its own handler; the sales menu wires a separate item,
			// bbiBankDeposit2, to BankDepositButton_ItemClick.
			this.bbiBankDeposit.ItemClick += new ItemClickEventHandler(this.bbiBankDeposit_ItemClick);
			// The Purchace spelling is part of both the field name and the handler name, so
			// renaming only one side breaks this line at build time.
			this.bbiPurchaceRG2.ItemClick += new ItemClickEventHandler(this.bbiPurchaceRG2_ItemClick);
			this.bbiPurchaceRG2C.ItemClick += new ItemClickEventHandler(this.bbiPurchaceRG2C_ItemClick);
			this.bbiInventoryReq.ItemClick += new ItemClickEventHandler(this.bbiInventoryReq_ItemClick);
			this.bbiInventoryReqMC.ItemClick += new ItemClickEventHandler(this.bbiInventoryReqMC_ItemClick);
			this.bbiPurchaseOrder.ItemClick += new ItemClickEventHandler(this.bbiPurchaseOrder_ItemClick);
			this.bbiPurchaseRT.ItemClick += new ItemClickEventHandler(this.bbiPurchaseRT_ItemClick);
			this.bbiPurchaceRG1.ItemClick += new ItemClickEventHandler(this.bbiPurchaceRG1_ItemClick);
			this.bbiPurchaceRG1M.ItemClick += new ItemClickEventHandler(this.bbiPurchaceRG1M_ItemClick);
			this.bbiPurchaceRG1C.ItemClick += new ItemClickEventHandler(this.bbiPurchaceRG1C_ItemClick);
			this.bbiPurchaceRG1CM.ItemClick += new ItemClickEventHandler(this.bbiPurchaceRG1CM_ItemClick);
		}
	}
}
