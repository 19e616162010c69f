// Stand-in for DevExpress.XtraGrid.Menu and the grid's PopupMenuShowing (not to be had here): a right
// click in the main view raises PopupMenuShowing with the menu of what was hit (a column header:
// the column menu; a row: the row menu; the top-left corner, standing for the group panel the
// DataGridView lacks: the group panel menu), then shows the menu as a ContextMenuStrip. Menu items
// do their work where the DataGridView can (sort, hide, best fit, copy, add and delete rows);
// grouping items do nothing.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Menu
{
	using DevExpress.XtraGrid.Views.Grid;
	public class GridViewMenu : DXPopupMenu
	{
		public GridViewMenu(GridView view) { View = view; }
		public GridView View { get; private set; }
		protected DXMenuItem Add(GridStringId id, EventHandler click) { return Add(GridLocalizer.Active.GetLocalizedString(id), click); }
		protected DXMenuItem Add(string caption, EventHandler click) { var i = new DXMenuItem(caption, click); Items.Add(i); return i; }
		public virtual void Init(object info) { }
	}
	class GridViewColumnMenu : GridViewMenu
	{
		public GridViewColumnMenu(GridView view) : base(view) { }
		GridColumn Column;
		public override void Init(object info)
		{
			Column = info as GridColumn;
			var c = Column;
			bool sort = c != null && c.OptionsColumn.CanSort && View.OptionsCustomization.AllowSort;
			Add(GridStringId.MenuColumnSortAscending, (s, e) => Sort(ColumnSortOrder.Ascending)).Enabled = sort;
			Add(GridStringId.MenuColumnSortDescending, (s, e) => Sort(ColumnSortOrder.Descending)).Enabled = sort;
			Add(GridStringId.MenuColumnClearSorting, (s, e) => View.ClearSorting()).Enabled = sort;
			Add(GridStringId.MenuColumnGroup, null).BeginGroup = true;
			Add(GridStringId.MenuGroupPanelShow, (s, e) => View.OptionsView.ShowGroupPanel = !View.OptionsView.ShowGroupPanel);
			Add(GridStringId.MenuColumnRemoveColumn, (s, e) => { if (c != null) c.Visible = false; }).BeginGroup = true;
			// Column Chooser has no handler in this stub and does nothing when clicked, unlike
			// DevExpress, where this item opens the column customization form.
			Add(GridStringId.MenuColumnColumnCustomization, null);
			Add(GridStringId.MenuColumnBestFit, (s, e) => { if (c != null) c.BestFit(); }).BeginGroup = true;
			Add(GridStringId.MenuColumnBestFitAllColumns, (s, e) => View.BestFitColumns());
		}
		void Sort(ColumnSortOrder order)
		{
			if (Column == null) return;
			View.BeginSort();
			foreach (GridColumn o in View.Columns) if (o != Column) o.SortOrder = ColumnSortOrder.None;
			View.EndSort();
			Column.SortOrder = order;
		}
	}
	public class GridViewGroupPanelMenu : GridViewMenu
	{
		public GridViewGroupPanelMenu(GridView view) : base(view) { }
		public override void Init(object info)
		{
			Add(GridStringId.MenuGroupPanelFullExpand, null);
			Add(GridStringId.MenuGroupPanelFullCollapse, null);
			Add(GridStringId.MenuGroupPanelClearGrouping, null).BeginGroup = true;
			Add(GridStringId.MenuGroupPanelHide, (s, e) => View.OptionsView.ShowGroupPanel = false);
		}
	}
	/// <summary>The row menu: copy, select all, best fit, add row, delete row.</summary>
	class GridViewRowMenu : GridViewMenu
	{
		public GridViewRowMenu(GridView view) : base(view) { }
		public override void Init(object info)
		{
			var g = View.GridControl.Grid;
			bool editable = View.OptionsBehavior.Editable && !View.OptionsBehavior.ReadOnly;
			Add("Copy", (s, e) => { var d = g.GetClipboardContent(); if (d != null) Clipboard.SetDataObject(d); });
			Add("Select All", (s, e) => g.SelectAll()).Enabled = View.OptionsSelection.MultiSelect;
			Add(GridStringId.MenuColumnBestFitAllColumns, (s, e) => View.BestFitColumns());
			Add("Add New Row", (s, e) => View.AddNewRow()).Enabled = editable;
			Add("Delete Row", (s, e) => View.DeleteRow(View.FocusedRowHandle)).Enabled = editable;
		}
	}
}

namespace DevExpress.XtraGrid.Views.Grid
{
	public enum GridMenuType { User, Summary, Column, Group, Row, AutoFilter }

	public class PopupMenuShowingEventArgs : EventArgs
	{
		public PopupMenuShowingEventArgs(GridMenuType menuType, GridViewMenu menu, GridHitInfo hitInfo, Point point, bool allow)
		{ MenuType = menuType; Menu = menu; HitInfo = hitInfo; Point = point; Allow = allow; }
		public GridMenuType MenuType { get; private set; }
		public GridViewMenu Menu { get; set; }
		public GridHitInfo HitInfo { get; private set; }
		public Point Point { get; private set; }
		public bool Allow { get; set; }
	}
	public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

	public partial class GridView
	{
		public event PopupMenuShowingEventHandler PopupMenuShowing;
		internal override void OnMouseUpInternal(MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Right || GridControl.ContextMenuStrip != null) return;
			var hi = CalcHitInfo(e.Location);
			GridMenuType type; GridViewMenu menu; object info = null;
			switch (hi.HitTest)
			{
				case GridHitTest.Column: type = GridMenuType.Column; menu = new GridViewColumnMenu(this); info = hi.Column; break;
				case GridHitTest.ColumnPanel: type = GridMenuType.Group; menu = new GridViewGroupPanelMenu(this); break;
				case GridHitTest.RowCell: case GridHitTest.RowIndicator:
					type = GridMenuType.Row; menu = new GridViewRowMenu(this);
					if (hi.RowHandle >= 0) FocusedRowHandle = hi.RowHandle;
					break;
				default: type = GridMenuType.User; menu = new GridViewMenu(this); break;
			}
			menu.Init(info);
			bool allow = type != GridMenuType.Group || OptionsMenu.EnableGroupPanelMenu;
			var args = new PopupMenuShowingEventArgs(type, menu, hi, e.Location, allow);
			if (PopupMenuShowing != null) PopupMenuShowing(this, args);
			if (args.Allow && args.Menu != null && args.Menu.Items.Count > 0) args.Menu.ShowPopup(Grid, e.Location);
		}
	}
}
