// Stand-in for DevExpress.XtraPrinting.Control, .Preview, .Drawing, .Native, .Link, .Design (not
// to be had here): PrintControl is an empty panel (no document is rendered); PrintPreviewFormEx is
// a plain window; PreviewBar and PrintBarManager hold their settings and show nothing; the other
// namespaces hold nothing the code calls.
using System.Windows.Forms;
using DevExpress.XtraPrinting.Control;

namespace DevExpress.XtraPrinting.Control
{
	public class PrintControl : Panel
	{
		public bool IsMetric { get; set; }
		public PrintingSystem PrintingSystem { get; set; }
	}
}
namespace DevExpress.XtraPrinting.Preview
{
	/// <summary>A preview toolbar's settings; no bar is shown (DevExpress.XtraBars has no Bar to derive from here).</summary>
	public class PreviewBar : System.ComponentModel.Component
	{
		public string BarName { get; set; }
		public string Text { get; set; }
		public int DockCol { get; set; }
		public int DockRow { get; set; }
		public DevExpress.XtraBars.BarDockStyle DockStyle { get; set; }
		public PreviewBarOptions OptionsBar { get; } = new PreviewBarOptions();
	}
	public class PreviewBarOptions { public bool MultiLine { get; set; } public bool UseWholeRow { get; set; } }
	public class PrintBarManager : System.ComponentModel.Component { public PrintControl PrintControl { get; set; } }
	public class PrintPreviewFormEx : Form
	{
		public PrintingSystem PrintingSystem { get; set; }
	}
}
namespace DevExpress.XtraPrinting.Drawing { internal class Placeholder { } }
namespace DevExpress.XtraPrinting.Native { internal class Placeholder { } }
namespace DevExpress.XtraPrinting.Link { internal class Placeholder { } }
namespace DevExpress.XtraPrinting.Design { internal class Placeholder { } }
