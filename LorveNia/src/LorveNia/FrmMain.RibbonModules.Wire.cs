// Wires the ItemClick handlers of FrmMain.RibbonModules.cs to the items whose fields they use (see FrmMain.Items.cs).
using DevExpress.XtraBars;

namespace LorveNia
{
	public partial class FrmMain
	{
		partial void WireRibbonModules()
		{
			this.bbiChangeRibbonFont.ItemClick += new ItemClickEventHandler(this.ChangeRibbonFont);
			this.bbiResetSettings.ItemClick += new ItemClickEventHandler(this.ResetSettings);
		}
	}
}
