// Wires the ItemClick handlers of FrmMain.DefaultsMenu.cs to the items whose fields they use (see FrmMain.Items.cs).
using DevExpress.XtraBars;

namespace LorveNia
{
	public partial class FrmMain
	{
		partial void WireDefaultsMenu()
		{
			this.barCompany.ItemClick += new ItemClickEventHandler(this.BarCompanyClick);
			this.barFont.ItemClick += new ItemClickEventHandler(this.BarFontClick);
			this.barLabel.ItemClick += new ItemClickEventHandler(this.BarLabelClick);
		}
	}
}
