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
		}
	}
}
