// Stand-in for the DevExpress.XtraGrid view option sets (not to be had here): plain settings; the
// ones a DataGridView has (editable, read-only, add/delete rows, new-row position, multi-select,
// column headers, indicator, auto width, auto row height) are applied to the main view's grid.
// The rest are kept and do nothing.
using System;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Views.Base
{
	/// <summary>
	/// Option sets for grid views that only hold values. Setters backed by a field go through Set,
	/// which stores the value and then calls OptionsChanged on the view, if one was given, even
	/// when the value has not changed. Auto-properties are stored without telling the view.
	/// </summary>
	public abstract class ViewBaseOptions
	{
		protected readonly ColumnView View;
		protected ViewBaseOptions(ColumnView view) { View = view; }
		protected void Set<T>(ref T field, T value) { field = value; if (View != null) View.OptionsChanged(); }
	}
	public class ColumnViewOptionsBehavior : ViewBaseOptions
	{
		bool editable = true, readOnly; DefaultBoolean allowAdd = DefaultBoolean.Default, allowDelete = DefaultBoolean.Default;
		public ColumnViewOptionsBehavior(ColumnView view) : base(view) { }
		public bool Editable { get { return editable; } set { Set(ref editable, value); } }
		public bool ReadOnly { get { return readOnly; } set { Set(ref readOnly, value); } }
		public DefaultBoolean AllowAddRows { get { return allowAdd; } set { Set(ref allowAdd, value); } }
		public DefaultBoolean AllowDeleteRows { get { return allowDelete; } set { Set(ref allowDelete, value); } }
		public CacheRowValuesMode CacheValuesOnRowUpdating { get; set; }
		public bool AllowIncrementalSearch { get; set; }
		public DefaultBoolean PopulateServiceColumns { get; set; }
	}

	public class ColumnViewOptionsView : ViewBaseOptions
	{
		bool showHeaders = true, autoWidth = true, autoHeight, evenRow;
		NewItemRowPosition newRow;
		public ColumnViewOptionsView(ColumnView view) : base(view) { }
		public bool ShowColumnHeaders { get { return showHeaders; } set { Set(ref showHeaders, value); } }
		public bool ColumnAutoWidth { get { return autoWidth; } set { Set(ref autoWidth, value); } }
		public bool RowAutoHeight { get { return autoHeight; } set { Set(ref autoHeight, value); } }
		public bool EnableAppearanceEvenRow { get { return evenRow; } set { Set(ref evenRow, value); } }
		public NewItemRowPosition NewItemRowPosition { get { return newRow; } set { Set(ref newRow, value); } }
		public bool ShowGroupPanel { get; set; } = true;
		public bool ShowFooter { get; set; }
		public ShowButtonModeEnum ShowButtonMode { get; set; }
		public GroupFooterShowMode GroupFooterShowMode { get; set; }
		public bool GroupFieldsInCustomizationWindow { get; set; }
	}
	public class ColumnViewOptionsSelection : ViewBaseOptions
	{
		bool multiSelect;
		public ColumnViewOptionsSelection(ColumnView view) : base(view) { }
		public bool MultiSelect { get { return multiSelect; } set { Set(ref multiSelect, value); } }
		public bool EnableAppearanceFocusedRow { get; set; } = true;
		public bool EnableAppearanceFocusedCell { get; set; } = true;
	}
	public class ColumnViewOptionsFilter : ViewBaseOptions
	{
		public ColumnViewOptionsFilter(ColumnView view) : base(view) { }
		public bool AllowFilterEditor { get; set; } = true;
		public bool AllowFilter { get; set; } = true;
		public bool ShowAllTableValuesInFilterPopup { get; set; }
	}
}

namespace DevExpress.XtraGrid.Views.Grid
{
	using DevExpress.XtraGrid.Views.Base;
	public enum NewItemRowPosition { None, Top, Bottom }
	public enum GroupFooterShowMode { Hidden, VisibleIfExpanded, VisibleAlways }
	public enum DrawFocusRectStyle { None, RowFocus, CellFocus, RowFullFocus }

	public class GridOptionsNavigation : ViewBaseOptions
	{
		public GridOptionsNavigation(ColumnView view) : base(view) { }
		public bool EnterMoveNextColumn { get; set; }
		public bool AutoFocusNewRow { get; set; }
	}
	public class GridOptionsCustomization : ViewBaseOptions
	{
		public GridOptionsCustomization(ColumnView view) : base(view) { }
		public bool AllowSort { get; set; } = true;
		public bool AllowGroup { get; set; } = true;
		public bool AllowFilter { get; set; } = true;
		public bool AllowRowSizing { get; set; }
		public bool AllowEdit { get; set; } = true;
		public bool AllowExpand { get; set; } = true;
	}
	public class GridOptionsDetail : ViewBaseOptions
	{
		public GridOptionsDetail(ColumnView view) : base(view) { }
		public bool ShowDetailTabs { get; set; } = true;
	}
	public class GridOptionsMenu : ViewBaseOptions
	{
		public GridOptionsMenu(ColumnView view) : base(view) { }
		public bool EnableGroupPanelMenu { get; set; } = true;
	}
	public class GridOptionsPrint : ViewBaseOptions
	{
		public GridOptionsPrint(ColumnView view) : base(view) { }
		public bool PrintDetails { get; set; }
		public bool ExpandAllDetails { get; set; }
		public bool PrintPreview { get; set; }
	}
	/// <summary>Kept; layouts are not versioned.</summary>
	public class GridOptionsLayout : ViewBaseOptions
	{
		public GridOptionsLayout(ColumnView view) : base(view) { }
		public string LayoutVersion { get; set; }
	}
}
