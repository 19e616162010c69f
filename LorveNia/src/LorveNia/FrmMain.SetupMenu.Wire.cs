// Wires the ItemClick handlers of FrmMain.SetupMenu.cs to the items whose fields they use (see FrmMain.Items.cs).
using DevExpress.XtraBars;

namespace LorveNia
{
	public partial class FrmMain
	{
		/// <summary>
		/// Subscribes 24 bar items that mix the bbi and barButtonItem prefixes; each handler name
		/// is the item name plus _ItemClick. Like the other wiring methods it appends to the event
		/// lists, so it belongs in a single call per form.
		/// </summary>
		partial void WireSetupMenu()
		{
			// bbiMiscCategory_ItemClick is also reached through OpenMiscCategory below, so a
			// change to it affects both a click and that call.
			this.bbiMiscCategory.ItemClick += new ItemClickEventHandler(this.bbiMiscCategory_ItemClick);
			this.bbiMiscPressRelease.ItemClick += new ItemClickEventHandler(this.bbiMiscPressRelease_ItemClick);
			this.bbiMiscUnit.ItemClick += new ItemClickEventHandler(this.bbiMiscUnit_ItemClick);
			this.bbiMiscTransport.ItemClick += new ItemClickEventHandler(this.bbiMiscTransport_ItemClick);
			this.bbiMiscellaneousDep.ItemClick += new ItemClickEventHandler(this.bbiMiscellaneousDep_ItemClick);
			this.barButtonItemDepT.ItemClick += new ItemClickEventHandler(this.barButtonItemDepT_ItemClick);
			this.barButtonItemPRTrailer.ItemClick += new ItemClickEventHandler(this.barButtonItemPRTrailer_ItemClick);
			this.bbiMiscBrand.ItemClick += new ItemClickEventHandler(this.bbiMiscBrand_ItemClick);
			this.bbiMiscPE.ItemClick += new ItemClickEventHandler(this.bbiMiscPE_ItemClick);
			this.bbiMiscStockTransact.ItemClick += new ItemClickEventHandler(this.bbiMiscStockTransact_ItemClick);
			this.barButtonItemBudPRCCost.ItemClick += new ItemClickEventHandler(this.barButtonItemBudPRCCost_ItemClick);
			this.bbiCurrency.ItemClick += new ItemClickEventHandler(this.bbiCurrency_ItemClick);
			this.barButtonItemMiscDepX.ItemClick += new ItemClickEventHandler(this.barButtonItemMiscDepX_ItemClick);
			this.barButtonItemInventoryCommittee.ItemClick += new ItemClickEventHandler(this.barButtonItemInventoryCommittee_ItemClick);
			this.bbiMiscColor.ItemClick += new ItemClickEventHandler(this.bbiMiscColor_ItemClick);
			this.bbiMiscSize.ItemClick += new ItemClickEventHandler(this.bbiMiscSize_ItemClick);
			this.barButtonItemiVolProdDis.ItemClick += new ItemClickEventHandler(this.barButtonItemiVolProdDis_ItemClick);
			this.barButtonItemAccPeriodSetup.ItemClick += new ItemClickEventHandler(this.barButtonItemAccPeriodSetup_ItemClick);
			this.barButtonItemInvCostItemAna.ItemClick += new ItemClickEventHandler(this.barButtonItemInvCostItemAna_ItemClick);
			this.barButtonItemiInvComRe.ItemClick += new ItemClickEventHandler(this.barButtonItemiInvComRe_ItemClick);
			this.barButtonItemiPeriodBFCustomerC.ItemClick += new ItemClickEventHandler(this.barButtonItemiPeriodBFCustomerC_ItemClick);
			this.barButtonItemiPeriodBFCustomerS.ItemClick += new ItemClickEventHandler(this.barButtonItemiPeriodBFCustomerS_ItemClick);
			this.barButtonItemYearEnd.ItemClick += new ItemClickEventHandler(this.barButtonItemYearEnd_ItemClick);
			this.barButtonItemiPeriodBFSales.ItemClick += new ItemClickEventHandler(this.barButtonItemiPeriodBFSales_ItemClick);
		}

		// The Show steps of FrmMain.RibbonModules.cs open a module through these names: the handlers of the same items.
		partial void OpenMiscCategory(object sender, ItemClickEventArgs e) { bbiMiscCategory_ItemClick(sender, e); }
		/// <summary>
		/// Each Open method passes sender and e through unchanged. The handler therefore sees
		/// whatever sender and arguments its caller gave, which need not be its own item, and a
		/// handler that reads e.Item must allow for that.
		/// </summary>
		partial void OpenMiscUnit(object sender, ItemClickEventArgs e) { bbiMiscUnit_ItemClick(sender, e); }
		partial void OpenPRTrailer(object sender, ItemClickEventArgs e) { barButtonItemPRTrailer_ItemClick(sender, e); }
		partial void OpenMiscBrand(object sender, ItemClickEventArgs e) { bbiMiscBrand_ItemClick(sender, e); }
		partial void OpenMiscStockTransact(object sender, ItemClickEventArgs e) { bbiMiscStockTransact_ItemClick(sender, e); }
		/// <summary>
		/// Only six of the wired handlers have an Open forwarder. A partial void method with no
		/// body makes every call to it do nothing, so another Open name works only if it gets a
		/// body like these.
		/// </summary>
		partial void OpenMiscDepX(object sender, ItemClickEventArgs e) { barButtonItemMiscDepX_ItemClick(sender, e); }
	}
}
