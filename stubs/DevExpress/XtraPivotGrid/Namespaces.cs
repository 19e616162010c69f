// Stand-in for DevExpress.XtraPivotGrid.Data, .Localization, .Customization, .Selection, .Store,
// .Printing (not to be had here): chart-data-source options and the localizer hook. The localizer's
// strings are not shown anywhere (the plain pivot grid draws no field list).
namespace DevExpress.XtraPivotGrid.Data
{
	public class PivotGridOptionsChartDataSourceBase
	{
		public bool ProvideDataByColumns { get; set; } = true;
		public bool SelectionOnly { get; set; } = true;
		public bool ProvideColumnGrandTotals { get; set; }
		public bool ProvideRowGrandTotals { get; set; }
	}
}
namespace DevExpress.XtraPivotGrid.Localization
{
	public enum PivotGridStringId { FieldListReset, FieldListDisplayData, GrandTotal, Total }
	public class PivotGridLocalizer
	{
		static PivotGridLocalizer active = new PivotGridLocalizer();
		public static PivotGridLocalizer Active { get => active; set => active = value ?? new PivotGridLocalizer(); }
		public virtual string GetLocalizedString(PivotGridStringId id) => id.ToString();
	}
}
namespace DevExpress.XtraPivotGrid.Customization { internal class Placeholder { } }
namespace DevExpress.XtraPivotGrid.Selection { internal class Placeholder { } }
namespace DevExpress.XtraPivotGrid.Store { internal class Placeholder { } }
namespace DevExpress.XtraPivotGrid.Printing { internal class Placeholder { } }
