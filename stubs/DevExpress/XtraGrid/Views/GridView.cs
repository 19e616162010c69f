// Stand-in for DevExpress.XtraGrid.Views.Grid (not to be had here): GridView shows its rows in the
// grid's DataGridView and raises RowCellStyle (cell formatting), CustomDrawCell and
// CustomDrawColumnHeader (cell painting), TopRowChanged (scrolling), CustomSummaryCalculate (when a
// summary value is asked for) and the hit info of a point. No grouping, group panel, footer or
// preview rows are drawn.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
	/// <summary>
	/// GridView hooks the DataGridView's formatting, painting, scroll, value-change, data-error and
	/// header-click events while attached and turns them into its own events, cell appearances and
	/// column sort orders. The event-args and view-info types carry row handles, columns and cell
	/// bounds read from the DataGridView. The library's RowVisibleState also has a Partially
	/// member; this one has only Hidden and Visible.
	/// </summary>
	public enum RowVisibleState { Hidden, Visible }

	public partial class GridView : ColumnView
	{
		public GridView()
		{
			GroupSummary = new GridGroupSummaryItemCollection();
			OptionsNavigation = new GridOptionsNavigation(this);
			OptionsCustomization = new GridOptionsCustomization(this);
			OptionsDetail = new GridOptionsDetail(this);
			OptionsMenu = new GridOptionsMenu(this);
			OptionsPrint = new GridOptionsPrint(this);
			OptionsLayout = new GridOptionsLayout(this);
			Appearance = new GridViewAppearances();
			foreach (var a in new[] { Appearance.Row, Appearance.HeaderPanel, Appearance.FocusedRow, Appearance.SelectedRow, Appearance.EvenRow }) a.Changed += ApplyAppearance;
		}
		public GridView(GridControl grid) : this() { GridControl = grid; }

		public GridGroupSummaryItemCollection GroupSummary { get; private set; }
		public StyleFormatConditionCollection FormatConditions { get; } = new StyleFormatConditionCollection();
		/// <summary>
		/// Rules added here are kept but never applied, since only FormatConditions take part in
		/// cell formatting, whereas the library applies both.
		/// </summary>
		public GridFormatRuleCollection FormatRules { get; } = new GridFormatRuleCollection();
		public GridOptionsNavigation OptionsNavigation { get; private set; }
		public GridOptionsCustomization OptionsCustomization { get; private set; }
		public GridOptionsDetail OptionsDetail { get; private set; }
		public GridOptionsMenu OptionsMenu { get; private set; }
		public GridOptionsPrint OptionsPrint { get; private set; }
		public GridOptionsLayout OptionsLayout { get; private set; }
		public GridViewAppearances Appearance { get; private set; }
		/// <summary>
		/// Gives the very Appearance object here; in the library it is a separate set of
		/// appearances merged for painting.
		/// </summary>
		public GridViewAppearances PaintAppearance { get { return Appearance; } }
		/// <summary>
		/// GroupPanelText, VertScrollVisibility, NewItemRowText, FocusRectStyle and
		/// GroupFooterShowMode are only stored here, while the library applies them to what it
		/// draws and to its scroll bars.
		/// </summary>
		public string GroupPanelText { get; set; }
		public ScrollVisibility VertScrollVisibility { get; set; } = ScrollVisibility.Auto;
		public string NewItemRowText { get; set; }
		public DrawFocusRectStyle FocusRectStyle { get; set; }
		public GroupFooterShowMode GroupFooterShowMode { get; set; }
		/// <summary>
		/// Always 0 here, as no column can be grouped; the library counts the grouped columns.
		/// </summary>
		public int GroupCount { get { return 0; } }

		public event RowCellStyleEventHandler RowCellStyle;
		public event RowCellCustomDrawEventHandler CustomDrawCell;
		public event ColumnHeaderCustomDrawEventHandler CustomDrawColumnHeader;
		public event CustomSummaryEventHandler CustomSummaryCalculate;
		public event EventHandler TopRowChanged;
		internal void RaiseCustomSummary(CustomSummaryEventArgs e) { if (CustomSummaryCalculate != null) CustomSummaryCalculate(this, e); }

		public int TopRowIndex
		{
			get { return Attached ? Grid.FirstDisplayedScrollingRowIndex : 0; }
			set { if (Attached && value >= 0 && value < Grid.Rows.Count) Grid.FirstDisplayedScrollingRowIndex = value; }
		}
		public void MakeRowVisible(int rowHandle) { MakeRowVisible(rowHandle, false); }
		/// <summary>
		/// invalidate is ignored here; the library repaints the row when it is true.
		/// </summary>
		public void MakeRowVisible(int rowHandle, bool invalidate)
		{
			if (Attached && rowHandle >= 0 && rowHandle < Grid.Rows.Count && !Grid.Rows[rowHandle].Displayed) Grid.FirstDisplayedScrollingRowIndex = rowHandle;
		}
		public RowVisibleState IsRowVisible(int rowHandle) { return Attached && rowHandle >= 0 && rowHandle < Grid.Rows.Count && Grid.Rows[rowHandle].Displayed ? RowVisibleState.Visible : RowVisibleState.Hidden; }
		/// <summary>
		/// Empty body here, where the library expands every group row.
		/// </summary>
		public void ExpandAllGroups() { }
		internal void BestFitColumns() { foreach (GridColumn c in VisibleColumns) c.BestFit(); }
		public override DevExpress.XtraGrid.Views.Base.ViewInfo.BaseViewInfo GetViewInfo() { return new GridViewInfo(this); }
		public void SelectCell(int rowHandle, GridColumn column) { FocusedRowHandle = rowHandle; FocusedColumn = column; }
		/// <summary>
		/// Only repaints here; the library recalculates its total summaries, whereas these
		/// summaries are reckoned each time SummaryValue is read.
		/// </summary>
		public void UpdateTotalSummary() { Invalidate(); }
		/// <summary>
		/// Always true here, as no detail views exist; the library checks the row's details.
		/// </summary>
		public bool IsMasterRowEmpty(int rowHandle) { return true; }
		void ApplyAppearance(object sender, EventArgs e) { if (Attached) ApplyAppearance(Grid); }
		void ApplyAppearance(DataGridView g)
		{
			var a = Appearance;
			if (a.Row.Options.UseFont) g.DefaultCellStyle.Font = a.Row.Font;
			if (a.Row.Options.UseBackColor && !a.Row.BackColor.IsEmpty) g.DefaultCellStyle.BackColor = a.Row.BackColor;
			if (a.Row.Options.UseForeColor && !a.Row.ForeColor.IsEmpty) g.DefaultCellStyle.ForeColor = a.Row.ForeColor;
			if (a.HeaderPanel.Options.UseFont) g.ColumnHeadersDefaultCellStyle.Font = a.HeaderPanel.Font;
			var f = OptionsSelection.EnableAppearanceFocusedRow && a.FocusedRow.Options.UseBackColor && !a.FocusedRow.BackColor.IsEmpty ? a.FocusedRow : a.SelectedRow;
			g.DefaultCellStyle.SelectionBackColor = f.BackColor; g.DefaultCellStyle.SelectionForeColor = f.GetForeColor();
			if (OptionsView.EnableAppearanceEvenRow && a.EvenRow.Options.UseBackColor) g.AlternatingRowsDefaultCellStyle.BackColor = a.EvenRow.BackColor;
		}

		public GridHitInfo CalcHitInfo(int x, int y) { return CalcHitInfo(new Point(x, y)); }
		public GridHitInfo CalcHitInfo(Point pt)
		{
			var hi = new GridHitInfo { View = this, HitPoint = pt };
			if (!Attached) return hi;
			var ht = Grid.HitTest(pt.X, pt.Y);
			GridColumn col = ht.ColumnIndex >= 0 ? Grid.Columns[ht.ColumnIndex].Tag as GridColumn : null;
			switch (ht.Type)
			{
				case DataGridViewHitTestType.Cell:
					bool isNew = Grid.Rows[ht.RowIndex].IsNewRow;
					hi.Set(isNew ? GridControl.NewItemRowHandle : ht.RowIndex, col, GridHitTest.RowCell); break;
				case DataGridViewHitTestType.RowHeader:
					hi.Set(Grid.Rows[ht.RowIndex].IsNewRow ? GridControl.NewItemRowHandle : ht.RowIndex, null, GridHitTest.RowIndicator); break;
				case DataGridViewHitTestType.ColumnHeader: hi.Set(GridControl.InvalidRowHandle, col, GridHitTest.Column); break;
				case DataGridViewHitTestType.TopLeftHeader: hi.Set(GridControl.InvalidRowHandle, null, GridHitTest.ColumnPanel); break;
				// Every other hit type reports EmptyRow here, while the library tells apart places
				// such as the scroll bars.
				default: hi.Set(GridControl.InvalidRowHandle, null, GridHitTest.EmptyRow); break;
			}
			return hi;
		}

		internal override void HookGrid(DataGridView g, bool on)
		{
			if (on)
			{
				g.CellFormatting += OnCellFormatting; g.CellPainting += OnCellPainting; g.Scroll += OnScroll;
				g.CellValueChanged += OnCellValueChanged; g.DataError += OnDataError; g.ColumnHeaderMouseClick += OnHeaderClick;
			}
			else
			{
				g.CellFormatting -= OnCellFormatting; g.CellPainting -= OnCellPainting; g.Scroll -= OnScroll;
				g.CellValueChanged -= OnCellValueChanged; g.DataError -= OnDataError; g.ColumnHeaderMouseClick -= OnHeaderClick;
			}
		}
		internal override void ApplyOptions(DataGridView g)
		{
			base.ApplyOptions(g);
			if (!OptionsCustomization.AllowSort) foreach (DataGridViewColumn c in g.Columns) c.SortMode = DataGridViewColumnSortMode.NotSortable;
			g.AllowUserToResizeRows = OptionsCustomization.AllowRowSizing;
			ApplyAppearance(g);
		}

		void OnScroll(object s, ScrollEventArgs e) { if (e.ScrollOrientation == ScrollOrientation.VerticalScroll && TopRowChanged != null) TopRowChanged(this, EventArgs.Empty); }
		void OnDataError(object s, DataGridViewDataErrorEventArgs e) { e.ThrowException = false; }
		void OnHeaderClick(object s, DataGridViewCellMouseEventArgs e)
		{
			// The DataGridView sorts the list itself; keep the columns' SortOrder in step.
			var c = Grid.Columns[e.ColumnIndex].Tag as GridColumn;
			if (c == null || Grid.SortedColumn == null) return;
			foreach (GridColumn o in Columns) if (o != c) o.SortOrderQuiet(ColumnSortOrder.None, -1);
			c.SortOrderQuiet(Grid.SortOrder == SortOrder.Descending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending, 0);
		}
		void OnCellValueChanged(object s, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
			var dc = Grid.Columns[e.ColumnIndex];
			var c = dc.Tag as GridColumn;
			if (c != null && string.IsNullOrEmpty(dc.DataPropertyName) && e.RowIndex < Source.Count)
				c.SetUnboundValue(Source[e.RowIndex], Grid[e.ColumnIndex, e.RowIndex].Value);
		}
		int HandleOf(int rowIndex) { return rowIndex >= 0 && rowIndex < Grid.Rows.Count && Grid.Rows[rowIndex].IsNewRow ? GridControl.NewItemRowHandle : rowIndex; }

		void OnCellFormatting(object s, DataGridViewCellFormattingEventArgs e)
		{
			if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
			var dc = Grid.Columns[e.ColumnIndex];
			var c = dc.Tag as GridColumn;
			if (c == null) return;
			if (string.IsNullOrEmpty(dc.DataPropertyName) && e.RowIndex < Source.Count) e.Value = c.GetUnboundValue(Source[e.RowIndex]);
			if (!(dc is DataGridViewCheckBoxColumn) && !(dc is DataGridViewComboBoxColumn))
			{
				string text = e.Value == null || e.Value is DBNull ? "" : c.FormatDisplayText(e.Value);
				text = c.EditDisplayText(e.Value, text);
				e.Value = text; e.FormattingApplied = true;
			}
			var app = new AppearanceObject();
			app.Assign(c.AppearanceCell);
			foreach (StyleFormatCondition f in FormatConditions)
				if (f.Column != null && (f.ApplyToRow || f.Column == c) && e.RowIndex < Source.Count && f.Matches(GetRowCellValue(e.RowIndex, f.Column)))
					app.Combine(f.Appearance);
			if (RowCellStyle != null)
				RowCellStyle(this, new RowCellStyleEventArgs(HandleOf(e.RowIndex), c, app));
			if (app.Options.UseBackColor && !app.BackColor.IsEmpty) e.CellStyle.BackColor = app.BackColor;
			if (app.Options.UseForeColor && !app.ForeColor.IsEmpty) e.CellStyle.ForeColor = app.ForeColor;
			if (app.Options.UseFont) e.CellStyle.Font = app.Font;
			var h = app.TextOptions.HAlignment;
			if (h != HorzAlignment.Default) e.CellStyle.Alignment = h == HorzAlignment.Far ? DataGridViewContentAlignment.MiddleRight : h == HorzAlignment.Center ? DataGridViewContentAlignment.MiddleCenter : DataGridViewContentAlignment.MiddleLeft;
		}

		void OnCellPainting(object s, DataGridViewCellPaintingEventArgs e)
		{
			if (e.ColumnIndex < 0) return;
			var c = Grid.Columns[e.ColumnIndex].Tag as GridColumn;
			var cache = new GraphicsCache(e.Graphics);
			var app = new AppearanceObject();
			app.BackColor = e.CellStyle.BackColor; app.ForeColor = e.CellStyle.ForeColor; app.Font = e.CellStyle.Font;
			if (e.RowIndex < 0)
			{
				if (CustomDrawColumnHeader == null) return;
				var he = new ColumnHeaderCustomDrawEventArgs(cache, e.CellBounds, app, c) { DefaultPaint = () => e.Paint(e.ClipBounds, DataGridViewPaintParts.All), BackgroundPaint = () => e.Paint(e.ClipBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.Border) };
				CustomDrawColumnHeader(this, he);
				e.Handled = he.Handled;
				return;
			}
			if (CustomDrawCell == null || c == null) return;
			string text = Convert.ToString(e.FormattedValue);
			var ce = new RowCellCustomDrawEventArgs(cache, e.CellBounds, app, HandleOf(e.RowIndex), c, text);
			CustomDrawCell(this, ce);
			if (ce.Handled) { e.Handled = true; return; }
			if (app.BackColor != e.CellStyle.BackColor) e.CellStyle.BackColor = e.CellStyle.SelectionBackColor == app.BackColor ? e.CellStyle.BackColor : app.BackColor;
			if (app.ForeColor != e.CellStyle.ForeColor) e.CellStyle.ForeColor = app.ForeColor;
			if (app.Options.UseFont && app.Font != e.CellStyle.Font) e.CellStyle.Font = app.Font;
			if (ce.DisplayText != text)
			{
				e.Paint(e.ClipBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.Border | DataGridViewPaintParts.SelectionBackground);
				bool sel = (e.State & DataGridViewElementStates.Selected) != 0;
				TextRenderer.DrawText(e.Graphics, ce.DisplayText, e.CellStyle.Font, e.CellBounds, sel ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
				e.Handled = true;
			}
		}
	}

	public class GridViewAppearances
	{
		public AppearanceObject Row { get; } = new AppearanceObject();
		public AppearanceObject EvenRow { get; } = new AppearanceObject();
		public AppearanceObject FocusedRow { get; } = new AppearanceObject();
		public AppearanceObject SelectedRow { get; } = new AppearanceObject { BackColor = SystemColors.Highlight, ForeColor = SystemColors.HighlightText };
		public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
		public AppearanceObject FooterPanel { get; } = new AppearanceObject();
		public AppearanceObject GroupPanel { get; } = new AppearanceObject();
		public AppearanceObject GroupRow { get; } = new AppearanceObject();
		public AppearanceObject GroupFooter { get; } = new AppearanceObject();
		public AppearanceObject Empty { get; } = new AppearanceObject();
		public AppearanceObject ViewCaption { get; } = new AppearanceObject();
		public AppearanceObject Preview { get; } = new AppearanceObject();
	}

	public class RowCellStyleEventArgs : EventArgs
	{
		public RowCellStyleEventArgs(int rowHandle, GridColumn column, AppearanceObject appearance)
		{ RowHandle = rowHandle; Column = column; Appearance = appearance; }
		public int RowHandle { get; private set; }
		public GridColumn Column { get; private set; }
		public AppearanceObject Appearance { get; private set; }
	}
	public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);

	public class ColumnHeaderCustomDrawEventArgs : EventArgs
	{
		public ColumnHeaderCustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, GridColumn column)
		{ Cache = cache; Bounds = bounds; Appearance = appearance; Column = column; }
		public GraphicsCache Cache { get; private set; }
		public Graphics Graphics { get { return Cache.Graphics; } }
		public Rectangle Bounds { get; private set; }
		public AppearanceObject Appearance { get; private set; }
		public GridColumn Column { get; private set; }
		public bool Handled { get; set; }
		internal Action DefaultPaint, BackgroundPaint;
		public DevExpress.XtraGrid.Drawing.GridColumnInfoArgs Info { get { return info ?? (info = new DevExpress.XtraGrid.Drawing.GridColumnInfoArgs(this)); } }
		DevExpress.XtraGrid.Drawing.GridColumnInfoArgs info;
		public DevExpress.XtraGrid.Drawing.ColumnHeaderPainter Painter { get { return new DevExpress.XtraGrid.Drawing.ColumnHeaderPainter(); } }
	}
	public delegate void ColumnHeaderCustomDrawEventHandler(object sender, ColumnHeaderCustomDrawEventArgs e);

}

namespace DevExpress.XtraGrid.Views.Base
{
	using DevExpress.XtraGrid.Columns;
	public class RowCellCustomDrawEventArgs : EventArgs
	{
		public RowCellCustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, int rowHandle, GridColumn column, string displayText)
		{ Cache = cache; Bounds = bounds; Appearance = appearance; RowHandle = rowHandle; Column = column; DisplayText = displayText; }
		public GraphicsCache Cache { get; private set; }
		public Graphics Graphics { get { return Cache.Graphics; } }
		public Rectangle Bounds { get; private set; }
		public AppearanceObject Appearance { get; private set; }
		public int RowHandle { get; private set; }
		public GridColumn Column { get; private set; }
		public string DisplayText { get; set; }
		public bool Handled { get; set; }
		public object Cell { get { return new DevExpress.XtraGrid.Views.Grid.ViewInfo.GridCellInfo { Bounds = Bounds, RowHandle = RowHandle, Column = Column }; } }
	}
	public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);
	public class CellValueChangedEventArgs : EventArgs
	{
		public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value) { RowHandle = rowHandle; Column = column; Value = value; }
		public int RowHandle { get; private set; }
		public GridColumn Column { get; private set; }
		public object Value { get; private set; }
	}
	public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Base.ViewInfo
{
	public class BaseViewInfo
	{
		readonly DevExpress.XtraGrid.Views.Base.BaseView view;
		public BaseViewInfo(DevExpress.XtraGrid.Views.Base.BaseView view) { this.view = view; }
		public DevExpress.XtraGrid.Views.Base.BaseView View { get { return view; } }
		public bool IsReady { get { return view.GridControl != null && view.GridControl.IsHandleCreated && view.GridControl.MainView == view; } }
	}
}

namespace DevExpress.XtraGrid.Drawing
{
	using DevExpress.XtraGrid.Views.Grid;
	/// <summary>A column header's paint request; InnerElements stands for the caption (cleared: not drawn).</summary>
	public class GridColumnInfoArgs : StyleObjectInfoArgs
	{
		internal readonly ColumnHeaderCustomDrawEventArgs Args;
		internal GridColumnInfoArgs(ColumnHeaderCustomDrawEventArgs e) : base(e.Cache, e.Bounds, e.Appearance) { Args = e; InnerElements = new System.Collections.ArrayList { e.Column }; }
		public System.Collections.ArrayList InnerElements { get; private set; }
		public DevExpress.XtraGrid.Columns.GridColumn Column { get { return Args.Column; } }
	}
	/// <summary>Paints a header's background and border; the caption only when InnerElements were not cleared.</summary>
	public class ColumnHeaderPainter
	{
		public void DrawObject(ObjectInfoArgs info)
		{
			var a = info as GridColumnInfoArgs;
			if (a == null) return;
			var paint = a.InnerElements.Count == 0 ? a.Args.BackgroundPaint : a.Args.DefaultPaint;
			if (paint != null) paint();
		}
	}
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
	using DevExpress.XtraGrid.Columns;
	/// <summary>
	/// Internal here, and GridHitInfo.HitTest with it, where the library makes both public; callers
	/// outside get only InRow and InColumn.
	/// </summary>
	enum GridHitTest { None, Column, ColumnEdge, ColumnPanel, RowCell, RowIndicator, RowEdge, Row, GroupPanel, GroupPanelColumn, Footer, RowFooter, EmptyRow, VScrollBar, HScrollBar, ColumnFilterButton, ColumnButton, MasterTabPageHeader, Band }

	public class GridHitInfo
	{
		public GridView View { get; internal set; }
		public Point HitPoint { get; internal set; }
		internal GridHitTest HitTest { get; private set; }
		public int RowHandle { get; private set; } = GridControl.InvalidRowHandle;
		public GridColumn Column { get; private set; }
		internal void Set(int rowHandle, GridColumn column, GridHitTest hitTest) { RowHandle = rowHandle; Column = column; HitTest = hitTest; }
		public bool InRow { get { return HitTest == GridHitTest.RowCell || HitTest == GridHitTest.RowIndicator || HitTest == GridHitTest.Row; } }
		public bool InColumn { get { return HitTest == GridHitTest.Column; } }
	}

	/// <summary>The view's layout as far as the DataGridView knows it.</summary>
	public class GridViewInfo : DevExpress.XtraGrid.Views.Base.ViewInfo.BaseViewInfo
	{
		readonly GridView view;
		internal GridViewInfo(GridView view) : base(view) { this.view = view; }
		public new GridView View { get { return view; } }
		/// <summary>The cell's place on screen, or null when it is not shown.</summary>
		public GridCellInfo GetGridCellInfo(int rowHandle, GridColumn column)
		{
			if (!IsReady || column == null || column.GridColumnUI == null || column.GridColumnUI.DataGridView == null) return null;
			int row = rowHandle == GridControl.NewItemRowHandle ? view.GridControl.Grid.Rows.Count - 1 : rowHandle;
			if (row < 0 || row >= view.GridControl.Grid.Rows.Count) return null;
			var r = view.GridControl.Grid.GetCellDisplayRectangle(column.GridColumnUI.Index, row, false);
			return r.IsEmpty ? null : new GridCellInfo { Bounds = r, RowHandle = rowHandle, Column = column };
		}
		public GridCellInfo GetGridCellInfo(GridHitInfo hitInfo) { return hitInfo == null ? null : GetGridCellInfo(hitInfo.RowHandle, hitInfo.Column); }
	}
	public class GridCellInfo
	{
		public Rectangle Bounds { get; set; }
		public Rectangle CellButtonRect { get; set; }
		public int RowHandle { get; set; }
		public GridColumn Column { get; set; }
	}
}
