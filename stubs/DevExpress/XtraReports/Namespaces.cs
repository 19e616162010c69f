// Stand-in for DevExpress.XtraReports (not to be had here): IReport, which XtraReport implements,
// and the sub-namespaces the code names only in using lines (Design, Native, Extensions,
// UI.PivotGrid, Gauges, Wizards3), which hold nothing the code calls.
namespace DevExpress.XtraReports
{
	public interface IReport : DevExpress.XtraPrinting.ILink
	{
		DevExpress.XtraPrinting.PrintingSystem PrintingSystem { get; }
	}
}
namespace DevExpress.XtraReports.Design { internal class Placeholder { } }
namespace DevExpress.XtraReports.Native { internal class Placeholder { } }
namespace DevExpress.XtraReports.Extensions { internal class Placeholder { } }
namespace DevExpress.XtraReports.UI.PivotGrid { internal class Placeholder { } }
namespace DevExpress.XtraReports.Gauges { internal class Placeholder { } }
namespace DevExpress.XtraReports.Wizards3 { internal class Placeholder { } }
