// Wires the ItemClick handlers of FrmMain.FileMenu.cs to the items whose fields they use (see FrmMain.Items.cs).
using DevExpress.XtraBars;

namespace LorveNia
{
	public partial class FrmMain
	{
		partial void WireFileMenu()
		{
			this.isu.ItemClick += new ItemClickEventHandler(this.LanguageChinese_ItemClick);
			this.isv.ItemClick += new ItemClickEventHandler(this.LanguageEnglish_ItemClick);
			this.isx.ItemClick += new ItemClickEventHandler(this.NewCompany_ItemClick);
			this.iwf.ItemClick += new ItemClickEventHandler(this.ReceiptCancel_ItemClick);
			this.iwi.ItemClick += new ItemClickEventHandler(this.CheckOutCancel_ItemClick);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmMain_Closing);
			this.isv.ItemClick += new ItemClickEventHandler(this.LanguageSetting_ItemClick);
			this.itc.ItemClick += new ItemClickEventHandler(this.FileChangeCode_ItemClick);
			this.jan.ItemClick += new ItemClickEventHandler(this.ImportExcel_ItemClick);
			this.jbd.ItemClick += new ItemClickEventHandler(this.AccUpdate_ItemClick);
			this.ivp.ItemClick += new ItemClickEventHandler(this.SelectCompany_ItemClick);
			this.iwb.ItemClick += new ItemClickEventHandler(this.CheckBoxReceive_ItemClick);
			this.iwc.ItemClick += new ItemClickEventHandler(this.ReportManagement_ItemClick);
			this.iwd.ItemClick += new ItemClickEventHandler(this.RawPrint_ItemClick);
			this.iwg.ItemClick += new ItemClickEventHandler(this.ReceiptCancelRT_ItemClick);
			this.iwh.ItemClick += new ItemClickEventHandler(this.DepositCancel_ItemClick);
			this.iwj.ItemClick += new ItemClickEventHandler(this.CheckOutCancelRT_ItemClick);
			this.itb.ItemClick += new ItemClickEventHandler(this.UserSetting_ItemClick);
			this.ivt.ItemClick += new ItemClickEventHandler(this.ReceiptNoteRT_ItemClick);
			this.ivx.ItemClick += new ItemClickEventHandler(this.CheckOutNoteRT_ItemClick);
			this.iwa.ItemClick += new ItemClickEventHandler(this.BillingManage_ItemClick);
			this.ivs.ItemClick += new ItemClickEventHandler(this.ReceiptNote_ItemClick);
			this.ivw.ItemClick += new ItemClickEventHandler(this.CheckOutNote_ItemClick);
		}
	}
}
