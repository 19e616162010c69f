// Wires the ItemClick handlers of FrmMain.SetupMenu.cs to the items whose fields they use (see FrmMain.Items.cs).
using DevExpress.XtraBars;

namespace LorveNia
{
	public partial class FrmMain
	{
		partial void WireSetupMenu()
		{
			this.iwx.ItemClick += new ItemClickEventHandler(this.barButtonItem38_ItemClick);
			this.jbg.ItemClick += new ItemClickEventHandler(this.barButtonItem130_ItemClick);
			this.ixc.ItemClick += new ItemClickEventHandler(this.barButtonItem6_ItemClick);
			this.ixg.ItemClick += new ItemClickEventHandler(this.barButtonItem8_ItemClick);
			this.ixf.ItemClick += new ItemClickEventHandler(this.barButtonItem7_ItemClick);
			this.ixd.ItemClick += new ItemClickEventHandler(this.barButtonItemDepT_ItemClick);
			this.ixe.ItemClick += new ItemClickEventHandler(this.barButtonItemPRTrailer_ItemClick);
			this.iwy.ItemClick += new ItemClickEventHandler(this.barButtonItem28_ItemClick);
			this.ixl.ItemClick += new ItemClickEventHandler(this.barButtonItem23_ItemClick);
			this.ixh.ItemClick += new ItemClickEventHandler(this.barButtonItem26_ItemClick);
			this.ixi.ItemClick += new ItemClickEventHandler(this.barButtonItemBudPRCCost_ItemClick);
			this.jbs.ItemClick += new ItemClickEventHandler(this.barButtonItem3_ItemClick);
			this.iwz.ItemClick += new ItemClickEventHandler(this.barButtonItemMiscDepX_ItemClick);
			this.ixk.ItemClick += new ItemClickEventHandler(this.barButtonItemInventoryCommittee_ItemClick);
			this.ixa.ItemClick += new ItemClickEventHandler(this.barButtonItem22_ItemClick);
			this.ixb.ItemClick += new ItemClickEventHandler(this.barButtonItem24_ItemClick);
			this.ixm.ItemClick += new ItemClickEventHandler(this.barButtonItemiVolProdDis_ItemClick);
			this.ixv.ItemClick += new ItemClickEventHandler(this.barButtonItemAccPeriodSetup_ItemClick);
			this.ixw.ItemClick += new ItemClickEventHandler(this.barButtonItemInvCostItemAna_ItemClick);
			this.ixu.ItemClick += new ItemClickEventHandler(this.barButtonItemiInvComRe_ItemClick);
			this.jaf.ItemClick += new ItemClickEventHandler(this.barButtonItemiPeriodBFCustomerC_ItemClick);
			this.jag.ItemClick += new ItemClickEventHandler(this.barButtonItemiPeriodBFCustomerS_ItemClick);
			this.ixt.ItemClick += new ItemClickEventHandler(this.barButtonItemYearEnd_ItemClick);
			this.ixx.ItemClick += new ItemClickEventHandler(this.barButtonItemiPeriodBFSales_ItemClick);
		}

		// OpenModuleN (FrmMain.RibbonModules.cs) opens a module through these names: the handlers of the same items.
		partial void jcu(object sender, ItemClickEventArgs e) { barButtonItem38_ItemClick(sender, e); }
		partial void jcw(object sender, ItemClickEventArgs e) { barButtonItem6_ItemClick(sender, e); }
		partial void jda(object sender, ItemClickEventArgs e) { barButtonItemPRTrailer_ItemClick(sender, e); }
		partial void jdb(object sender, ItemClickEventArgs e) { barButtonItem28_ItemClick(sender, e); }
		partial void jdd(object sender, ItemClickEventArgs e) { barButtonItem26_ItemClick(sender, e); }
		partial void jdg(object sender, ItemClickEventArgs e) { barButtonItemMiscDepX_ItemClick(sender, e); }
	}
}
