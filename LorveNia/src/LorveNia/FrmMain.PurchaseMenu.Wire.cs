// Wires the ItemClick handlers of FrmMain.PurchaseMenu.cs to the items whose fields they use (see FrmMain.Items.cs).
using DevExpress.XtraBars;

namespace LorveNia
{
	public partial class FrmMain
	{
		partial void WirePurchaseMenu()
		{
			this.ito.ItemClick += new ItemClickEventHandler(this.barButtonPurchaseCC_ItemClick);
			this.itm.ItemClick += new ItemClickEventHandler(this.barButtonPurchaseReportsM_ItemClick);
			this.itn.ItemClick += new ItemClickEventHandler(this.barButtonPurchaseReports_ItemClick);
			this.itu.ItemClick += new ItemClickEventHandler(this.barButtonPurchaseCSHis_ItemClick);
			this.itw.ItemClick += new ItemClickEventHandler(this.barButtonPurchaseRTCSC_ItemClick);
			this.itv.ItemClick += new ItemClickEventHandler(this.barButtonPurchaseRTCS_ItemClick);
			this.barButtonHelpContent.ItemClick += new ItemClickEventHandler(this.barButtonHelpContent_ItemClick);
			this.barButtonHelpAbout.ItemClick += new ItemClickEventHandler(this.barButtonHelpAbout_ItemClick);
			this.barButtonExit.ItemClick += new ItemClickEventHandler(this.barButtonExit_ItemClick);
			this.itx.ItemClick += new ItemClickEventHandler(this.barButtonSOExtendOD_ItemClick);
			this.jay.ItemClick += new ItemClickEventHandler(this.barButtonViedo_ItemClick);
			this.irx.Click += new System.EventHandler(this.tabControl1_Click);
			this.irx.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tabControl1_MouseDown);
			this.iti.ItemClick += new ItemClickEventHandler(this.barButtonPurchaseOrderHis_ItemClick);
			this.itl.ItemClick += new ItemClickEventHandler(this.barButtonPurchaseAdj_ItemClick);
			this.itp.ItemClick += new ItemClickEventHandler(this.barButtonPurchaseCAN_ItemClick);
			this.itq.ItemClick += new ItemClickEventHandler(this.barButtonPurchaseCAN2_ItemClick);
			this.itr.ItemClick += new ItemClickEventHandler(this.barButtonPurchaseCAN3_ItemClick);
			this.itk.ItemClick += new ItemClickEventHandler(this.barButtonPurchaseDC_ItemClick);
			this.ith.ItemClick += new ItemClickEventHandler(this.barButtonPurchaseOS_ItemClick);
			this.jbm.ItemClick += new ItemClickEventHandler(this.barButtonSalesInvoiceC_ItemClick);
			this.iur.ItemClick += new ItemClickEventHandler(this.barButtonSalesInvoice_ItemClick);
			this.iuq.ItemClick += new ItemClickEventHandler(this.barButtonSalesClosed_ItemClick);
			this.ius.ItemClick += new ItemClickEventHandler(this.barButtonSalesInvoice3_ItemClick);
			this.its.ItemClick += new ItemClickEventHandler(this.barButtonPurchaseRG_ItemClick);
			this.itt.ItemClick += new ItemClickEventHandler(this.barButtonPurchaseRT_ItemClick);
		}
	}
}
