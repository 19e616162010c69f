// Wires the ItemClick handlers of FrmMain.SkinGallery.cs to the items whose fields they use (see FrmMain.Items.cs).
using DevExpress.XtraBars;

namespace LorveNia
{
	public partial class FrmMain
	{
		partial void WireSkinGallery()
		{
			this.barSalesCSHis.ItemClick += new ItemClickEventHandler(this.barSalesCSHis_ItemClick);
			this.barSalesDemoRT.ItemClick += new ItemClickEventHandler(this.barSalesDemoRT_ItemClick);
			this.barSalesDemo.ItemClick += new ItemClickEventHandler(this.barSalesDemo_ItemClick);
			this.barAccTaxThai.ItemClick += new ItemClickEventHandler(this.barAccTaxThai_ItemClick);
		}
	}
}
