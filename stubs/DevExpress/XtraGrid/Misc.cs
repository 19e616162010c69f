// Stand-in for DevExpress.XtraGrid localization, style format conditions and the namespaces the
// program names only in using lines (not to be had here). GridLocalizer gives plain English
// captions for the strings the grid menus use. A StyleFormatCondition colours the cells (or rows)
// whose column value meets it; a GridFormatRule is kept and not applied.
using System;
using System.Collections;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Localization
{
	public enum GridStringId
	{
		GroupPanelText, MenuColumnSortAscending, MenuColumnSortDescending, MenuColumnClearSorting, MenuColumnGroup,
		MenuColumnUnGroup, MenuGroupPanelShow, MenuGroupPanelHide, MenuColumnRemoveColumn, MenuColumnColumnCustomization,
		MenuColumnBestFit, MenuColumnBestFitAllColumns, MenuColumnFilterEditor, MenuGroupPanelFullExpand,
		MenuGroupPanelFullCollapse, MenuGroupPanelClearGrouping, MenuFooterSum, MenuFooterMin, MenuFooterMax,
		MenuFooterCount, MenuFooterAverage, MenuFooterNone, GridNewRowText, FilterPanelCustomizeButton
	}
	public class GridLocalizer
	{
		static GridLocalizer active = new GridLocalizer();
		public static GridLocalizer Active { get { return active; } set { active = value ?? new GridLocalizer(); } }
		public virtual string Language { get { return "English"; } }
		public virtual string GetLocalizedString(GridStringId id)
		{
			switch (id)
			{
				case GridStringId.GroupPanelText: return "Drag a column header here to group by that column";
				case GridStringId.MenuColumnSortAscending: return "Sort Ascending";
				case GridStringId.MenuColumnSortDescending: return "Sort Descending";
				case GridStringId.MenuColumnClearSorting: return "Clear Sorting";
				case GridStringId.MenuColumnGroup: return "Group By This Column";
				case GridStringId.MenuGroupPanelShow: return "Show Group By Box";
				case GridStringId.MenuGroupPanelHide: return "Hide Group By Box";
				case GridStringId.MenuColumnRemoveColumn: return "Hide This Column";
				case GridStringId.MenuColumnColumnCustomization: return "Column Chooser";
				case GridStringId.MenuColumnBestFit: return "Best Fit";
				case GridStringId.MenuColumnBestFitAllColumns: return "Best Fit (all columns)";
				case GridStringId.MenuGroupPanelFullExpand: return "Full Expand";
				case GridStringId.MenuGroupPanelFullCollapse: return "Full Collapse";
				case GridStringId.MenuGroupPanelClearGrouping: return "Clear Grouping";
				// Ids with no case here, such as the footer summary ids or GridNewRowText, give
				// the enum name itself as the caption in this stub, unlike DevExpress, whose
				// localizer has English text for each id.
				default: return id.ToString();
			}
		}
	}
}

namespace DevExpress.XtraGrid
{
	public enum FormatConditionEnum { None, Equal, NotEqual, Between, NotBetween, Less, Greater, GreaterOrEqual, LessOrEqual, Expression }

	public class StyleFormatCondition
	{
		public StyleFormatCondition() { Appearance = new AppearanceObject(); }
		public StyleFormatCondition(FormatConditionEnum condition, GridColumn column, object tag, object value1) : this()
		{ Condition = condition; Column = column; Tag = tag; Value1 = value1; }
		public AppearanceObject Appearance { get; private set; }
		public bool ApplyToRow { get; set; }
		public GridColumn Column { get; set; }
		public FormatConditionEnum Condition { get; set; }
		public object Value1 { get; set; }
		public object Value2 { get; set; }
		public object Tag { get; set; }
		public bool Enabled { get; set; } = true;
		internal bool Matches(object v)
		{
			// An Expression condition never matches in this stub, so it colours nothing, unlike
			// DevExpress, which evaluates the condition's expression for each row.
			if (!Enabled || Condition == FormatConditionEnum.None || Condition == FormatConditionEnum.Expression) return false;
			int c;
			try
			{
				if (v == null || v is DBNull || Value1 == null) c = (v == null || v is DBNull) == (Value1 == null) ? 0 : 1;
				else c = Comparer.Default.Compare(Convert.ChangeType(v, Value1.GetType()), Value1);
			}
			catch (Exception ex) when (ex is InvalidCastException || ex is FormatException || ex is ArgumentException) { return false; }
			switch (Condition)
			{
				case FormatConditionEnum.Equal: return c == 0;
				case FormatConditionEnum.NotEqual: return c != 0;
				case FormatConditionEnum.Less: return c < 0;
				case FormatConditionEnum.Greater: return c > 0;
				case FormatConditionEnum.LessOrEqual: return c <= 0;
				case FormatConditionEnum.GreaterOrEqual: return c >= 0;
				default:
					bool inside = c >= 0 && Value2 != null && Comparer.Default.Compare(Convert.ChangeType(v, Value2.GetType()), Value2) <= 0;
					return Condition == FormatConditionEnum.Between ? inside : !inside;
			}
		}
	}
	public class StyleFormatConditionCollection : CollectionBase
	{
		public StyleFormatCondition this[int index] { get { return (StyleFormatCondition)List[index]; } }
		public int Add(StyleFormatCondition condition) { return List.Add(condition); }
		public void AddRange(StyleFormatCondition[] conditions) { foreach (var c in conditions) Add(c); }
	}
	/// <summary>Kept, not applied.</summary>
	public class GridFormatRule
	{
		public string Name { get; set; }
		public GridColumn Column { get; set; }
		public bool ApplyToRow { get; set; }
		public object Rule { get; set; }
		public bool Enabled { get; set; } = true;
	}
	public class GridFormatRuleCollection : CollectionBase
	{
		public GridFormatRule this[int index] { get { return (GridFormatRule)List[index]; } }
		public int Add(GridFormatRule rule) { return List.Add(rule); }
	}
}

// Namespaces the program names only in using lines.
namespace DevExpress.XtraGrid.Design { internal class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Blending { internal class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Printing { internal class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Scrolling { internal class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Registrator { internal class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Locations { internal class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Editors.Repository { internal class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Drawing { internal class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Columns.Implementation { internal class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Views.Printing { internal class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Views.Group { internal class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Views.Band { internal class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Views.Grid.Handler { internal class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Views.Grid.Drawing { internal class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Views.BandedGrid.Drawing { internal class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Views.BandedGrid.ViewInfo { internal class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Views.Card.ViewInfo { internal class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Views.Layout.ViewInfo { internal class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Views.Layout.Customization { internal class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Views.BandedGrid { internal class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Views.Card { internal class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Views.Layout { internal class NamespaceMarker { } }
