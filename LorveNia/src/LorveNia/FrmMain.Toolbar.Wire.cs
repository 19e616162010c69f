// Wires the ItemClick handlers of FrmMain.Toolbar.cs to the items whose fields they use (see FrmMain.Items.cs).
using DevExpress.XtraBars;

namespace LorveNia
{
	public partial class FrmMain
	{
		partial void WireToolbar()
		{
			this.isp.ItemClick += new ItemClickEventHandler(this.rBBToolPrint_ItemClick);
			this.isq.ItemClick += new ItemClickEventHandler(this.rBBToolPreview_ItemClick);
			this.isn.ItemClick += new ItemClickEventHandler(this.rBBToolRecurringSave_ItemClick);
			this.iso.ItemClick += new ItemClickEventHandler(this.rBBToolRecurringUse_ItemClick);
			this.iss.ItemClick += new ItemClickEventHandler(this.rBBToolReportDelete_ItemClick);
			this.isr.ItemClick += new ItemClickEventHandler(this.rBBToolReportEdit_ItemClick);
			this.jbb.ItemClick += new ItemClickEventHandler(this.rBBToolExcel_ItemClick);
			this.jbe.ItemClick += new ItemClickEventHandler(this.rBBToolAttach_ItemClick);
			this.isj.ItemClick += new ItemClickEventHandler(this.rBBToolMoveFirst_ItemClick);
			this.isk.ItemClick += new ItemClickEventHandler(this.rBBtoolMovePrevious_ItemClick);
			this.isl.ItemClick += new ItemClickEventHandler(this.rBBtoolMoveNext_ItemClick);
			this.ism.ItemClick += new ItemClickEventHandler(this.rBBToolMoveLast_ItemClick);
			this.ise.ItemClick += new ItemClickEventHandler(this.rBBToolAdd_ItemClick);
			this.isf.ItemClick += new ItemClickEventHandler(this.rBBToolRestore_ItemClick);
			this.isg.ItemClick += new ItemClickEventHandler(this.rBBToolSave_ItemClick);
			this.ish.ItemClick += new ItemClickEventHandler(this.rBBToolDelete_ItemClick);
			this.rBBExit.ItemClick += new ItemClickEventHandler(this.rBBExit_ItemClick);
			this.rBBActLogIn.ItemClick += new ItemClickEventHandler(this.rBBActLogIn_ItemClick);
			this.isw.ItemClick += new ItemClickEventHandler(this.rBBtnSetting_ItemClick);
			this.rBBComCascade.ItemClick += new ItemClickEventHandler(this.rBBComCascade_ItemClick);
			this.rBBComTileH.ItemClick += new ItemClickEventHandler(this.rBBComTileH_ItemClick);
			this.rBBComTileV.ItemClick += new ItemClickEventHandler(this.rBBComTileV_ItemClick);
			this.rBBRepair.ItemClick += new ItemClickEventHandler(this.rBBRepair_ItemClick);
			this.isy.ItemClick += new ItemClickEventHandler(this.rBBtBackup_ItemClick);
			this.isz.ItemClick += new ItemClickEventHandler(this.rBBRestore_ItemClick);
			this.jbh.ItemClick += new ItemClickEventHandler(this.rBBComInAD_ItemClick);
			this.ixo.ItemClick += new ItemClickEventHandler(this.rBBComCalcul_ItemClick);
			this.ixy.ItemClick += new ItemClickEventHandler(this.rBBComIQ_ItemClick);
		}
	}
}
