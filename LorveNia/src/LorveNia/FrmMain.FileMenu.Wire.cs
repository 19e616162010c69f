// Wires the ItemClick handlers of FrmMain.FileMenu.cs to the items whose fields they use (see FrmMain.Items.cs).
using DevExpress.XtraBars;

namespace LorveNia
{
	public partial class FrmMain
	{
		/// <summary>
		/// Implements the partial method that InitializeComponent calls after it has created every
		/// item, so each field used here already holds an item. If this body were removed, the call
		/// would compile to nothing and these items would raise ItemClick with no handler.
		/// </summary>
		partial void WireFileMenu()
		{
			// bbiLanguageChinese and bbiLanguageEnglish are BarCheckItem fields rather than
			// BarButtonItem, but they raise the same ItemClick event.
			this.bbiLanguageChinese.ItemClick += new ItemClickEventHandler(this.LanguageChinese_ItemClick);
			this.bbiLanguageEnglish.ItemClick += new ItemClickEventHandler(this.LanguageEnglish_ItemClick);
			this.bbiNewCompany.ItemClick += new ItemClickEventHandler(this.NewCompany_ItemClick);
			this.bbiReceiptCancel.ItemClick += new ItemClickEventHandler(this.ReceiptCancel_ItemClick);
			this.bbiCheckOutCancel.ItemClick += new ItemClickEventHandler(this.CheckOutCancel_ItemClick);
			// Closing takes a CancelEventHandler, so FrmMain_Closing can keep the window open by
			// setting e.Cancel. Exit's Close call passes through this handler too.
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmMain_Closing);
			// bbiLanguageEnglish already got LanguageEnglish_ItemClick above. With this second
			// subscription, each click runs both handlers: LanguageEnglish_ItemClick first, then
			// LanguageSetting_ItemClick.
			this.bbiLanguageEnglish.ItemClick += new ItemClickEventHandler(this.LanguageSetting_ItemClick);
			this.bbiFileChangeCode.ItemClick += new ItemClickEventHandler(this.FileChangeCode_ItemClick);
			this.bbiImportExcel.ItemClick += new ItemClickEventHandler(this.ImportExcel_ItemClick);
			this.bbiAccUpdate.ItemClick += new ItemClickEventHandler(this.AccUpdate_ItemClick);
			this.bbiSelectCompany.ItemClick += new ItemClickEventHandler(this.SelectCompany_ItemClick);
			this.bbiCheckBoxReceive.ItemClick += new ItemClickEventHandler(this.CheckBoxReceive_ItemClick);
			this.bbiReportManagement.ItemClick += new ItemClickEventHandler(this.ReportManagement_ItemClick);
			this.bbiRawPrint.ItemClick += new ItemClickEventHandler(this.RawPrint_ItemClick);
			this.bbiReceiptCancelRT.ItemClick += new ItemClickEventHandler(this.ReceiptCancelRT_ItemClick);
			this.bbiDepositCancel.ItemClick += new ItemClickEventHandler(this.DepositCancel_ItemClick);
			this.bbiCheckOutCancelRT.ItemClick += new ItemClickEventHandler(this.CheckOutCancelRT_ItemClick);
			this.bbiUserSetting.ItemClick += new ItemClickEventHandler(this.UserSetting_ItemClick);
			this.bbiReceiptNoteRT.ItemClick += new ItemClickEventHandler(this.ReceiptNoteRT_ItemClick);
			this.bbiCheckOutNoteRT.ItemClick += new ItemClickEventHandler(this.CheckOutNoteRT_ItemClick);
			this.bbiBillingManage.ItemClick += new ItemClickEventHandler(this.BillingManage_ItemClick);
			this.bbiReceiptNote.ItemClick += new ItemClickEventHandler(this.ReceiptNote_ItemClick);
			this.bbiCheckOutNote.ItemClick += new ItemClickEventHandler(this.CheckOutNote_ItemClick);
		}
	}
}
