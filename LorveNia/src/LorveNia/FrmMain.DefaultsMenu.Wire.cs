// Wires the ItemClick handlers of FrmMain.DefaultsMenu.cs to the items whose fields they use (see FrmMain.Items.cs).
using DevExpress.XtraBars;

namespace LorveNia
{
	public partial class FrmMain
	{
		partial void WireDefaultsMenu()
		{
			this.iwn.ItemClick += new ItemClickEventHandler(this.BarCompanyClick);
			this.iwp.ItemClick += new ItemClickEventHandler(this.BarFontClick);
			this.iwq.ItemClick += new ItemClickEventHandler(this.BarLabelClick);
		}
	}
}
