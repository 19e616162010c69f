// Wires the ItemClick handlers of FrmMain.Toolbar.cs to the items whose fields they use (see FrmMain.Items.cs).
using DevExpress.XtraBars;

namespace LorveNia
{
	public partial class FrmMain
	{
		/// <summary>
		/// Subscribes 28 bar items, each to the handler named as the item plus _ItemClick,
		/// including the rBBtool spelling of the previous and next items. As with the other wiring
		/// methods, each += appends, so a second call would run each handler twice per click.
		/// </summary>
		partial void WireToolbar()
		{
			this.rBBToolPrint.ItemClick += new ItemClickEventHandler(this.rBBToolPrint_ItemClick);
			this.rBBToolPreview.ItemClick += new ItemClickEventHandler(this.rBBToolPreview_ItemClick);
			this.rBBToolRecurringSave.ItemClick += new ItemClickEventHandler(this.rBBToolRecurringSave_ItemClick);
			this.rBBToolRecurringUse.ItemClick += new ItemClickEventHandler(this.rBBToolRecurringUse_ItemClick);
			this.rBBToolReportDelete.ItemClick += new ItemClickEventHandler(this.rBBToolReportDelete_ItemClick);
			this.rBBToolReportEdit.ItemClick += new ItemClickEventHandler(this.rBBToolReportEdit_ItemClick);
			this.rBBToolExcel.ItemClick += new ItemClickEventHandler(this.rBBToolExcel_ItemClick);
			this.rBBToolAttach.ItemClick += new ItemClickEventHandler(this.rBBToolAttach_ItemClick);
			// The four move items (first, previous, next, last) are wired independently, each to
			// its own handler; no line here links one to another.
			this.rBBToolMoveFirst.ItemClick += new ItemClickEventHandler(this.rBBToolMoveFirst_ItemClick);
			this.rBBtoolMovePrevious.ItemClick += new ItemClickEventHandler(this.rBBtoolMovePrevious_ItemClick);
			this.rBBtoolMoveNext.ItemClick += new ItemClickEventHandler(this.rBBtoolMoveNext_ItemClick);
			this.rBBToolMoveLast.ItemClick += new ItemClickEventHandler(this.rBBToolMoveLast_ItemClick);
			// Add, Restore, Save and Delete are plain subscriptions that set nothing about enabled
			// state; a disabled bar item raises no ItemClick, so these handlers run only while
			// their items are enabled.
			this.rBBToolAdd.ItemClick += new ItemClickEventHandler(this.rBBToolAdd_ItemClick);
			this.rBBToolRestore.ItemClick += new ItemClickEventHandler(this.rBBToolRestore_ItemClick);
			this.rBBToolSave.ItemClick += new ItemClickEventHandler(this.rBBToolSave_ItemClick);
			this.rBBToolDelete.ItemClick += new ItemClickEventHandler(this.rBBToolDelete_ItemClick);
			this.rBBExit.ItemClick += new ItemClickEventHandler(this.rBBExit_ItemClick);
			this.rBBActLogIn.ItemClick += new ItemClickEventHandler(this.rBBActLogIn_ItemClick);
			this.rBBtnSetting.ItemClick += new ItemClickEventHandler(this.rBBtnSetting_ItemClick);
			this.rBBComCascade.ItemClick += new ItemClickEventHandler(this.rBBComCascade_ItemClick);
			this.rBBComTileH.ItemClick += new ItemClickEventHandler(this.rBBComTileH_ItemClick);
			this.rBBComTileV.ItemClick += new ItemClickEventHandler(this.rBBComTileV_ItemClick);
			this.rBBRepair.ItemClick += new ItemClickEventHandler(this.rBBRepair_ItemClick);
			this.rBBtBackup.ItemClick += new ItemClickEventHandler(this.rBBtBackup_ItemClick);
			this.rBBRestore.ItemClick += new ItemClickEventHandler(this.rBBRestore_ItemClick);
			this.rBBComInAD.ItemClick += new ItemClickEventHandler(this.rBBComInAD_ItemClick);
			this.rBBComCalcul.ItemClick += new ItemClickEventHandler(this.rBBComCalcul_ItemClick);
			this.rBBComIQ.ItemClick += new ItemClickEventHandler(this.rBBComIQ_ItemClick);
		}
	}
}
