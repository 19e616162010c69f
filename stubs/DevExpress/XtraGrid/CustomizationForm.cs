// Stand-in for DevExpress.XtraGrid (not to be had here): a member that the purchase screens
// (FrmPurchaseAdj, FrmPurchaseOrderHis) set. The customization form bounds are kept, not used.
namespace DevExpress.XtraGrid.Views.Grid
{
	public partial class GridView
	{
		public System.Drawing.Rectangle CustomizationFormBounds { get; set; }
	}
}
