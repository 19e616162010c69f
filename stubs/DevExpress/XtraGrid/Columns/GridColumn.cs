// Stand-in for DevExpress.XtraGrid.Columns (not to be had here): a GridColumn keeps its field name,
// caption, visibility and order, width, options, formats, sorting and summary, and tells its view to
// show the change. Unbound columns keep values set through the view per row; unbound expressions
// are not evaluated. No grouping, no column filters.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
	public enum FixedStyle { None, Left, Right }

	public partial class GridColumn
	{
		string caption = "", fieldName = "";
		bool visible; int visibleIndex = -1, width = 75;
		ColumnSortOrder sortOrder; int sortIndex = -1;
		internal int Stamp;
		static int stamps;
		readonly Dictionary<object, object> unbound = new Dictionary<object, object>();
		internal System.Windows.Forms.DataGridViewColumn GridColumnUI;

		public GridColumn()
		{
			OptionsColumn = new OptionsColumn(this);
			OptionsFilter = new OptionsColumnFilter();
			DisplayFormat = new FormatInfo();
			GroupFormat = new FormatInfo();
			AppearanceCell = new AppearanceObject();
			AppearanceHeader = new AppearanceObject();
			Summary = new GridColumnSummaryItemCollection(this);
		}
		public GridColumn(string fieldName) : this() { FieldName = fieldName; }

		public string Name { get; set; }
		public object Tag { get; set; }
		public string ToolTip { get; set; }
		public ColumnView View { get; internal set; }
		public string Caption { get { return caption; } set { caption = value ?? ""; Changed(); } }
		public string FieldName { get { return fieldName; } set { fieldName = value ?? ""; Changed(); } }
		internal string GetCaption() { return caption.Length > 0 ? caption : fieldName; }
		public bool Visible
		{
			get { return visible; }
			set
			{
				if (visible == value) return;
				visible = value;
				if (!value) visibleIndex = -1;
				else if (visibleIndex < 0) { visibleIndex = View == null ? 0 : View.Columns.Cast<GridColumn>().Count(c => c.visible && c != this); Stamp = ++stamps; }
				Changed();
			}
		}
		public int VisibleIndex
		{
			get { return visibleIndex; }
			set { visibleIndex = value < 0 ? -1 : value; visible = value >= 0; Stamp = ++stamps; Changed(); }
		}
		public int Width { get { return width; } set { width = value; Changed(); } }
		public FixedStyle Fixed { get; set; }
		public StringAlignment ImageAlignment { get; set; }
		public int ImageIndex { get; set; } = -1;
		public ShowButtonModeEnum ShowButtonMode { get; set; }
		public OptionsColumn OptionsColumn { get; private set; }
		public OptionsColumnFilter OptionsFilter { get; private set; }
		public FormatInfo DisplayFormat { get; private set; }
		public FormatInfo GroupFormat { get; private set; }
		public AppearanceObject AppearanceCell { get; private set; }
		public AppearanceObject AppearanceHeader { get; private set; }
		/// <summary>
		/// GroupIndex is only stored in this stub, unlike XtraGrid, where a value of 0 or more
		/// groups the view by this column.
		/// </summary>
		public int GroupIndex { get; set; } = -1;
		public ColumnSortOrder SortOrder
		{
			get { return sortOrder; }
			set
			{
				sortOrder = value;
				if (value == ColumnSortOrder.None) sortIndex = -1;
				else if (sortIndex < 0) sortIndex = View == null ? 0 : View.Columns.Cast<GridColumn>().Count(c => c.sortOrder != ColumnSortOrder.None && c != this);
				if (View != null) View.ApplySortAndFilter();
			}
		}
		internal int SortIndex { get { return sortIndex; } set { sortIndex = value; if (value < 0) sortOrder = ColumnSortOrder.None; if (View != null) View.ApplySortAndFilter(); } }
		public GridColumnSummaryItemCollection Summary { get; private set; }
		public GridColumnSummaryItem SummaryItem
		{
			get { if (Summary.Count == 0) Summary.Add(new GridColumnSummaryItem()); return Summary[0]; }
		}
		public void BestFit() { if (GridColumnUI != null && GridColumnUI.DataGridView != null) { GridColumnUI.Width = GridColumnUI.GetPreferredWidth(System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells, true); width = GridColumnUI.Width; } }

		internal void Changed() { if (View != null) View.LayoutChanged(); }
		internal void SortOrderQuiet(ColumnSortOrder order, int index) { sortOrder = order; sortIndex = index; }
		internal void SetWidthQuiet(int w) { width = w; }
		internal void SetVisibleIndexQuiet(int i) { visibleIndex = i; }
		internal string FormatDisplayText(object value) { return DisplayFormat.GetDisplayText(value); }
		static object Key(object row) { var v = row as DataRowView; return v != null ? v.Row : row; }
		internal object GetUnboundValue(object row) { object v; return unbound.TryGetValue(Key(row), out v) ? v : null; }
		internal void SetUnboundValue(object row, object value) { unbound[Key(row)] = value; }
		public override string ToString() { return GetCaption(); }
	}

	public class OptionsColumn
	{
		readonly GridColumn col;
		bool allowEdit = true, readOnly, showCaption = true; DefaultBoolean allowSort = DefaultBoolean.Default;
		internal OptionsColumn(GridColumn col) { this.col = col; }
		public bool AllowEdit { get { return allowEdit; } set { allowEdit = value; col.Changed(); } }
		public bool ReadOnly { get { return readOnly; } set { readOnly = value; col.Changed(); } }
		public DefaultBoolean AllowSort { get { return allowSort; } set { allowSort = value; col.Changed(); } }
		internal bool CanSort { get { return allowSort != DefaultBoolean.False; } }
		public bool ShowCaption { get { return showCaption; } set { showCaption = value; col.Changed(); } }
		public bool AllowFocus { get; set; } = true;
		public DefaultBoolean AllowGroup { get; set; } = DefaultBoolean.Default;
		public bool FixedWidth { get; set; }
		public bool ShowInCustomizationForm { get; set; } = true;
		public bool TabStop { get; set; } = true;
		public bool AllowIncrementalSearch { get; set; } = true;
	}
	public class OptionsColumnFilter
	{
		public bool AllowFilter { get; set; } = true;
		public bool AllowAutoFilter { get; set; } = true;
		public bool ImmediateUpdateAutoFilter { get; set; } = true;
		public bool ShowAllTableValuesInFilterPopup { get; set; }
	}

	public class GridColumnCollection : CollectionBase, IEnumerable<GridColumn>
	{
		readonly ColumnView view;
		internal GridColumnCollection(ColumnView view) { this.view = view; }
		public ColumnView View { get { return view; } }
		public GridColumn this[int index] { get { return (GridColumn)List[index]; } }
		public GridColumn this[string fieldName]
		{
			get { foreach (GridColumn c in List) if (string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase)) return c; return null; }
		}
		public GridColumn ColumnByFieldName(string fieldName) { return this[fieldName]; }
		public GridColumn Add() { var c = new GridColumn(); Add(c); return c; }
		public int Add(GridColumn column) { return List.Add(column); }
		internal GridColumn AddField(string fieldName) { var c = new GridColumn(fieldName); Add(c); return c; }
		internal GridColumn AddVisible(string fieldName) { var c = AddField(fieldName); c.Visible = true; return c; }
		internal GridColumn AddVisible(string fieldName, string caption) { var c = AddVisible(fieldName); c.Caption = caption; return c; }
		public void AddRange(GridColumn[] columns) { view.BeginUpdate(); foreach (var c in columns) Add(c); view.EndUpdate(); }
		public void Remove(GridColumn column) { List.Remove(column); }
		public bool Contains(GridColumn column) { return List.Contains(column); }
		public int IndexOf(GridColumn column) { return List.IndexOf(column); }
		protected override void OnInsertComplete(int index, object value) { ((GridColumn)value).View = view; view.LayoutChanged(); }
		protected override void OnRemoveComplete(int index, object value) { ((GridColumn)value).View = null; view.LayoutChanged(); }
		protected override void OnClearComplete() { view.LayoutChanged(); }
		IEnumerator<GridColumn> IEnumerable<GridColumn>.GetEnumerator() { foreach (GridColumn c in List) yield return c; }
	}
	public class GridColumnReadOnlyCollection : ReadOnlyCollectionBase, IEnumerable<GridColumn>
	{
		internal GridColumnReadOnlyCollection(IEnumerable<GridColumn> cols) { foreach (var c in cols) InnerList.Add(c); }
		public GridColumn this[int index] { get { return (GridColumn)InnerList[index]; } }
		public GridColumn this[string fieldName] { get { foreach (GridColumn c in InnerList) if (c.FieldName == fieldName) return c; return null; } }
		IEnumerator<GridColumn> IEnumerable<GridColumn>.GetEnumerator() { foreach (GridColumn c in InnerList) yield return c; }
	}

	public class GridColumnSortInfo
	{
		public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder) { Column = column; SortOrder = sortOrder; }
		public GridColumn Column { get; private set; }
		public ColumnSortOrder SortOrder { get; private set; }
	}
	public class GridColumnSortInfoCollection : CollectionBase
	{
		readonly ColumnView view;
		internal GridColumnSortInfoCollection(ColumnView view) { this.view = view; }
		public GridColumnSortInfo this[int index] { get { return (GridColumnSortInfo)List[index]; } }
		public int Add(GridColumnSortInfo info) { int i = List.Add(info); info.Column.SortOrder = info.SortOrder; info.Column.SortIndex = i; return i; }
		public void AddRange(GridColumnSortInfo[] infos) { foreach (var s in infos) Add(s); }
		
	}
}
