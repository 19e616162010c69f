// Stand-in for DevExpress.XtraGrid (not to be had here): members that the purchase screens of
// helper h4 call and the stand-ins lack. Customization form bounds are kept, not used.
namespace DevExpress.XtraGrid.Views.Grid
{
	public partial class GridView
	{
		public System.Drawing.Rectangle CustomizationFormBounds { get; set; }
	}
}
