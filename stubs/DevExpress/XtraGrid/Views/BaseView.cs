// Stand-in for DevExpress.XtraGrid.Views.Base (not to be had here): BaseView and ColumnView keep
// the columns and do the data work over a BindingSource on the grid's DataSource (row handle =
// position in the bound list in view order; sort and filter go to the list, e.g. the DataView).
// The main view shows its rows in the grid's DataGridView and raises its events from it. Not done:
// grouping, detail views, server mode, appearance skins; layouts keep only column order, widths,
// visibility and sorting.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
	/// <summary>
	/// BaseView turns the DataGridView's input events into its own while attached and holds layout
	/// work back under its init and update counters. ColumnView rebuilds the DataGridView's columns
	/// from its visible GridColumns, reads and writes cells through the BindingSource's property
	/// descriptors, and hands sort orders and the filter string to that source's Sort and Filter.
	/// </summary>
	public enum ShowButtonModeEnum { Default, ShowAlways, ShowForFocusedRow, ShowForFocusedCell, ShowOnlyInEditor }
	public enum ScrollVisibility { Never, Always, Auto }

	public abstract partial class BaseView : Component, ISupportInitialize
	{
		GridControl grid;
		int initCount, updateCount;
		internal bool Attached;

		public string Name { get; set; }
		public object Tag { get; set; }
		public string ViewCaption { get; set; }
		public GridControl GridControl
		{
			get { return grid; }
			set { if (grid == value) return; grid = value; if (grid != null && !grid.ViewCollection.Contains(this)) grid.ViewCollection.Add(this); if (grid == null || !grid.Initializing) OnDataSourceChanged(); }
		}
		internal bool IsMain { get { return grid != null && grid.MainView == this; } }
		internal DataGridView Grid { get { return grid == null ? null : grid.Grid; } }
		protected bool Updating { get { return initCount > 0 || updateCount > 0; } }

		public event EventHandler Click, DoubleClick, LostFocus;
		public event KeyEventHandler KeyDown;
		public event KeyPressEventHandler KeyPress;
		public event MouseEventHandler MouseDown, MouseUp, MouseMove;

		public virtual void BeginInit() { initCount++; }
		public virtual void EndInit() { if (initCount > 0 && --initCount == 0) LayoutChanged(); }
		public void BeginUpdate() { updateCount++; }
		public void EndUpdate() { if (updateCount > 0 && --updateCount == 0) LayoutChanged(); }
		internal void BeginSort() { BeginUpdate(); }
		internal void EndSort() { EndUpdate(); }

		internal virtual void OnDataSourceChanged() { }
		internal virtual void Attach()
		{
			if (Attached || grid == null) return;
			Attached = true;
			var g = grid.Grid;
			g.Click += OnGridClick; g.DoubleClick += OnGridDoubleClick; g.KeyDown += OnGridKeyDown;
			g.KeyPress += OnGridKeyPress; g.MouseDown += OnGridMouseDown; g.MouseUp += OnGridMouseUp; g.MouseMove += OnGridMouseMove;
			g.LostFocus += OnGridLostFocus;
			HookGrid(g, true);
			OnDataSourceChanged();
		}
		internal virtual void Detach()
		{
			if (!Attached) return;
			Attached = false;
			var g = grid.Grid;
			g.Click -= OnGridClick; g.DoubleClick -= OnGridDoubleClick; g.KeyDown -= OnGridKeyDown;
			g.KeyPress -= OnGridKeyPress; g.MouseDown -= OnGridMouseDown; g.MouseUp -= OnGridMouseUp; g.MouseMove -= OnGridMouseMove;
			g.LostFocus -= OnGridLostFocus;
			HookGrid(g, false);
		}
		internal virtual void HookGrid(DataGridView g, bool on) { }
		void OnGridClick(object s, EventArgs e) { if (Click != null) Click(this, e); }
		void OnGridDoubleClick(object s, EventArgs e) { if (DoubleClick != null) DoubleClick(this, e); }
		void OnGridKeyDown(object s, KeyEventArgs e) { if (KeyDown != null) KeyDown(this, e); }
		void OnGridKeyPress(object s, KeyPressEventArgs e) { if (KeyPress != null) KeyPress(this, e); }
		void OnGridMouseDown(object s, MouseEventArgs e) { if (MouseDown != null) MouseDown(this, e); }
		void OnGridMouseUp(object s, MouseEventArgs e) { if (MouseUp != null) MouseUp(this, e); OnMouseUpInternal(e); }
		void OnGridMouseMove(object s, MouseEventArgs e) { if (MouseMove != null) MouseMove(this, e); }
		void OnGridLostFocus(object s, EventArgs e) { if (LostFocus != null) LostFocus(this, e); }
		internal virtual void OnMouseUpInternal(MouseEventArgs e) { }

		public virtual void RefreshData() { }
		internal virtual void LayoutChanged() { }
		internal void Invalidate() { if (Attached) Grid.Invalidate(); }
		public bool Focus() { return IsMain && Grid.Focus(); }
		public virtual bool PostEditor() { return true; }
		public virtual void CloseEditor() { }
		public virtual bool UpdateCurrentRow() { return true; }
		public virtual ViewInfo.BaseViewInfo GetViewInfo() { return new ViewInfo.BaseViewInfo(this); }

		// Layouts: column field names with visibility, order, width and sort, one per line.
		public virtual void SaveLayoutToStream(Stream stream) { var w = new StreamWriter(stream); w.Write(SaveLayout()); w.Flush(); }
		/// <summary>
		/// The text read here, and the text the registry methods keep, is this view's own format of
		/// one pipe-separated line per column, not the XML the library writes, so a layout the
		/// library saved is not read back.
		/// </summary>
		public virtual void RestoreLayoutFromStream(Stream stream) { RestoreLayout(new StreamReader(stream).ReadToEnd()); }
		public void SaveLayoutToRegistry(string path)
		{
			using (var k = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(RegPath(path))) k.SetValue("Layout", SaveLayout());
		}
		public void RestoreLayoutFromRegistry(string path)
		{
			using (var k = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(RegPath(path)))
				if (k != null) RestoreLayout(k.GetValue("Layout") as string);
		}
		static string RegPath(string p) { p = (p ?? "").Trim('\\'); return p.StartsWith("HKEY_CURRENT_USER\\", StringComparison.OrdinalIgnoreCase) ? p.Substring(18) : p; }
		internal virtual string SaveLayout() { return ""; }
		internal virtual void RestoreLayout(string text) { }
	}

	public partial class ColumnView : BaseView
	{
		internal readonly BindingSource Source = new BindingSource();
		string filter = "";
		bool building, autoColumns, resyncPosted, resyncing;
		/// <summary>
		/// Mono's DataGridView can miss a row change of a DataView; rebind when its row count is off. The rebind's own
		/// reset posts no further resync (a list with a row pending from AddNew keeps the count off, and it looped).
		/// </summary>
		void Resync()
		{
			resyncPosted = false;
			if (!Attached || Grid.IsCurrentCellInEditMode) return;
			int rows = Grid.Rows.Count - (Grid.AllowUserToAddRows ? 1 : 0);
			if (rows == Source.Count) return;
			int pos = Source.Position;
			resyncing = true;
			try { Source.ResetBindings(false); }
			finally { resyncing = false; }
			if (pos >= 0 && pos < Source.Count) Source.Position = pos;
		}

		public ColumnView()
		{
			Columns = new GridColumnCollection(this);
			SortInfo = new GridColumnSortInfoCollection(this);
			OptionsBehavior = new ColumnViewOptionsBehavior(this);
			OptionsSelection = new ColumnViewOptionsSelection(this);
			OptionsFilter = new ColumnViewOptionsFilter(this);
			OptionsView = CreateOptionsView();
			Source.ListChanged += (s, e) =>
			{
				if (e.ListChangedType == ListChangedType.PropertyDescriptorChanged || e.ListChangedType == ListChangedType.Reset && Columns.Count == 0) BuildColumns();
				else if (Attached && !resyncPosted && !resyncing && Grid.IsHandleCreated) { resyncPosted = true; Grid.BeginInvoke((MethodInvoker)Resync); }
			};
		}
		internal virtual ColumnViewOptionsView CreateOptionsView() { return new ColumnViewOptionsView(this); }

		public GridColumnCollection Columns { get; private set; }
		public GridColumnSortInfoCollection SortInfo { get; private set; }
		public ColumnViewOptionsBehavior OptionsBehavior { get; private set; }
		public ColumnViewOptionsSelection OptionsSelection { get; private set; }
		public ColumnViewOptionsFilter OptionsFilter { get; private set; }
		public ColumnViewOptionsView OptionsView { get; private set; }
		public object DataSource { get { return Source.List; } }
		public GridColumnReadOnlyCollection VisibleColumns { get { return new GridColumnReadOnlyCollection(Columns.Cast<GridColumn>().Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ThenByDescending(c => c.Stamp)); } }

		internal override void OnDataSourceChanged()
		{
			var g = GridControl;
			object ds = g == null ? null : g.DataSource;
			// The grid shows a DataView's rows under the view's own RowFilter, which Mono's BindingSource clears when it
			// takes the view: a view still in its designer's init phase is taken once it has ended it, and its filter is kept.
			var view = ds as DataView;
			if (view != null && !view.IsInitialized) { view.Initialized += (s, e) => OnDataSourceChanged(); return; }
			string viewFilter = view == null ? null : view.RowFilter;
			try
			{
				Source.DataMember = "";
				Source.DataSource = ds;
				if (!string.IsNullOrEmpty(g.DataMember)) Source.DataMember = g.DataMember;
			}
			catch (ArgumentException) { }
			if (view != null && view.RowFilter != viewFilter) view.RowFilter = viewFilter;
			if (autoColumns) { BeginUpdate(); Columns.Clear(); EndUpdate(); }
			if (ds != null && Columns.Count == 0 && IsMain) { PopulateColumns(); autoColumns = true; }
			ApplySortAndFilter();
			BuildColumns();
		}
		internal void PopulateColumns()
		{
			autoColumns = false;
			BeginUpdate();
			foreach (PropertyDescriptor p in Source.GetItemProperties(null))
				if (Columns[p.Name] == null) Columns.AddVisible(p.Name, p.Name);
			EndUpdate();
		}
		internal override void LayoutChanged() { if (!Updating) { ApplySortAndFilter(); BuildColumns(); } }

		/// <summary>Shows the visible columns in the DataGridView (main view only).</summary>
		internal void BuildColumns()
		{
			if (!Attached || Updating || building) return;
			building = true;
			var g = Grid;
			try
			{
				var props = Source.GetItemProperties(null);
				if (g.DataSource != Source) g.DataSource = Source;
				g.Columns.Clear();
				int vi = 0;
				foreach (GridColumn c in VisibleColumns)
				{
					c.SetVisibleIndexQuiet(vi++);
					var p = string.IsNullOrEmpty(c.FieldName) ? null : props.Find(c.FieldName, true);
					DataGridViewColumn dc = p != null && (p.PropertyType == typeof(bool) || p.PropertyType == typeof(bool?)) ? new DataGridViewCheckBoxColumn() : p != null ? c.CreateLookupColumn() : null;
					if (dc == null) dc = new DataGridViewTextBoxColumn();
					if (p != null) dc.DataPropertyName = p.Name;
					dc.Name = c.Name ?? c.FieldName;
					dc.HeaderText = c.OptionsColumn.ShowCaption ? c.GetCaption() : "";
					dc.Tag = c;
					if (c.Width > 0) dc.Width = c.Width;
					dc.ReadOnly = !c.OptionsColumn.AllowEdit || c.OptionsColumn.ReadOnly || p == null || p.IsReadOnly;
					dc.SortMode = c.OptionsColumn.CanSort ? DataGridViewColumnSortMode.Automatic : DataGridViewColumnSortMode.NotSortable;
					if (c.Fixed == FixedStyle.Left) dc.Frozen = true;
					c.GridColumnUI = dc;
					g.Columns.Add(dc);
				}
				ApplyOptions(g);
			}
			finally { building = false; }
		}
		internal virtual void ApplyOptions(DataGridView g)
		{
			bool editable = OptionsBehavior.Editable && !OptionsBehavior.ReadOnly;
			g.ReadOnly = !editable;
			g.AllowUserToDeleteRows = editable && OptionsBehavior.AllowDeleteRows != DevExpress.Utils.DefaultBoolean.False;
			g.MultiSelect = OptionsSelection.MultiSelect;
			var ov = OptionsView;
			g.AllowUserToAddRows = editable && ov.NewItemRowPosition != DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.None && OptionsBehavior.AllowAddRows != DevExpress.Utils.DefaultBoolean.False;
			g.ColumnHeadersVisible = ov.ShowColumnHeaders;
			// A DataGridView refuses to fill its width while a column is frozen (a fixed column).
			bool frozen = g.Columns.Cast<DataGridViewColumn>().Any(c => c.Visible && c.Frozen);
			g.AutoSizeColumnsMode = ov.ColumnAutoWidth && !frozen ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
			g.AutoSizeRowsMode = ov.RowAutoHeight ? DataGridViewAutoSizeRowsMode.AllCells : DataGridViewAutoSizeRowsMode.None;
			g.AlternatingRowsDefaultCellStyle.BackColor = ov.EnableAppearanceEvenRow ? Color.FromArgb(240, 240, 248) : Color.Empty;
		}
		internal void OptionsChanged() { if (Attached && !Updating && !building) ApplyOptions(Grid); }

		// --- rows ------------------------------------------------------------------------------
		public int RowCount { get { return Source.Count; } }
		public int DataRowCount { get { return Source.Count; } }
		internal bool IsDataRow(int rowHandle) { return rowHandle >= 0 && rowHandle < Source.Count; }
		/// <summary>
		/// Always false here, where the library gives true for the negative handles of group rows.
		/// </summary>
		public virtual bool IsGroupRow(int rowHandle) { return false; }
		object NewItem { get { var v = Source.Current as DataRowView; return v != null && v.IsNew ? v : null; } }

		public int FocusedRowHandle
		{
			get { if (Source.Count == 0) return GridControl.InvalidRowHandle; return NewItem != null ? GridControl.NewItemRowHandle : Source.Position; }
			// Setting NewItemRowHandle does nothing here, whereas the library moves focus to the
			// new item row.
			set
			{
				if (value == GridControl.NewItemRowHandle || value < 0 || value >= Source.Count) return;
				Source.Position = value;
				if (Attached && Grid.CurrentRow != null && Grid.CurrentRow.Index != value && value < Grid.Rows.Count)
				{
					int col = Grid.CurrentCell != null ? Grid.CurrentCell.ColumnIndex : FirstVisibleCell();
					if (col >= 0) try { Grid.CurrentCell = Grid[col, value]; } catch (InvalidOperationException) { }
				}
			}
		}
		int FirstVisibleCell() { foreach (DataGridViewColumn c in Grid.Columns) if (c.Visible) return c.Index; return -1; }

		public object GetRow(int rowHandle)
		{
			if (rowHandle == GridControl.NewItemRowHandle) return NewItem;
			return rowHandle >= 0 && rowHandle < Source.Count ? Source[rowHandle] : null;
		}
		public DataRow GetDataRow(int rowHandle) { var v = GetRow(rowHandle) as DataRowView; return v == null ? null : v.Row; }
		public DataRow GetFocusedDataRow() { return GetDataRow(FocusedRowHandle); }


		public int LocateByValue(string fieldName, object value)
		{
			for (int i = 0; i < Source.Count; i++) if (Equals(GetRowCellValue(i, fieldName), value)) return i;
			return GridControl.InvalidRowHandle;
		}
		public int LocateByValue(int startRowHandle, GridColumn column, object value)
		{
			for (int i = Math.Max(0, startRowHandle); i < Source.Count; i++) if (Equals(GetRowCellValue(i, column), value)) return i;
			return GridControl.InvalidRowHandle;
		}

		PropertyDescriptor Prop(string fieldName) { return string.IsNullOrEmpty(fieldName) ? null : Source.GetItemProperties(null).Find(fieldName, true); }
		public object GetRowCellValue(int rowHandle, string fieldName)
		{
			object row = GetRow(rowHandle);
			if (row == null) return null;
			var p = Prop(fieldName);
			if (p != null) return p.GetValue(row);
			var c = Columns[fieldName];
			return c == null ? null : c.GetUnboundValue(row);
		}
		public object GetRowCellValue(int rowHandle, GridColumn column) { return column == null ? null : GetRowCellValue(rowHandle, column.FieldName); }
		public object GetFocusedRowCellValue(string fieldName) { return GetRowCellValue(FocusedRowHandle, fieldName); }
		public object GetFocusedRowCellValue(GridColumn column) { return GetRowCellValue(FocusedRowHandle, column); }
		internal string GetRowCellDisplayText(int rowHandle, GridColumn column) { return column == null ? "" : column.FormatDisplayText(GetRowCellValue(rowHandle, column)); }
		internal string GetRowCellDisplayText(int rowHandle, string fieldName) { var c = Columns[fieldName]; return c != null ? GetRowCellDisplayText(rowHandle, c) : Convert.ToString(GetRowCellValue(rowHandle, fieldName)); }
		public string GetFocusedRowCellDisplayText(GridColumn column) { return GetRowCellDisplayText(FocusedRowHandle, column); }
		public string GetFocusedRowCellDisplayText(string fieldName) { return GetRowCellDisplayText(FocusedRowHandle, fieldName); }
		internal object GetFocusedValue() { return GetFocusedRowCellValue(FocusedColumn); }

		public void SetRowCellValue(int rowHandle, string fieldName, object value)
		{
			object row = GetRow(rowHandle);
			if (row == null) return;
			var p = Prop(fieldName);
			var c = Columns[fieldName];
			if (p != null)
			{
				if (value == null && p.PropertyType.IsValueType && row is DataRowView) value = DBNull.Value;
				p.SetValue(row, value);
			}
			else if (c != null) c.SetUnboundValue(row, value);
			else return;
			if (Attached) Grid.InvalidateRow(rowHandle >= 0 && rowHandle < Grid.Rows.Count ? rowHandle : Math.Max(0, Grid.Rows.Count - 1));
			if (CellValueChanged != null) CellValueChanged(this, new CellValueChangedEventArgs(rowHandle, c, value));
		}
		/// <summary>Raised after a cell's value is set.</summary>
		public event CellValueChangedEventHandler CellValueChanged;
		public void SetRowCellValue(int rowHandle, GridColumn column, object value) { if (column != null) SetRowCellValue(rowHandle, column.FieldName, value); }
		public void SetFocusedRowCellValue(string fieldName, object value) { SetRowCellValue(FocusedRowHandle, fieldName, value); }
		public void SetFocusedRowCellValue(GridColumn column, object value) { SetRowCellValue(FocusedRowHandle, column, value); }

		// --- focus, editor ---------------------------------------------------------------------
		public GridColumn FocusedColumn
		{
			get { return Attached && Grid.CurrentCell != null ? Grid.Columns[Grid.CurrentCell.ColumnIndex].Tag as GridColumn : null; }
			set
			{
				if (!Attached || value == null || value.GridColumnUI == null || value.GridColumnUI.DataGridView != Grid || Grid.CurrentCell == null) return;
				try { Grid.CurrentCell = Grid[value.GridColumnUI.Index, Grid.CurrentCell.RowIndex]; } catch (InvalidOperationException) { }
			}
		}
		public object EditingValue
		{
			get
			{
				if (!Attached || Grid.CurrentCell == null) return null;
				if (!Grid.IsCurrentCellInEditMode) return GetFocusedValue();
				object v = Grid.CurrentCell.EditedFormattedValue;
				var c = FocusedColumn;
				var p = c == null ? null : Prop(c.FieldName);
				if (p == null || v == null || p.PropertyType.IsInstanceOfType(v)) return v;
				try
				{
					var t = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
					return v is string && ((string)v).Length == 0 ? null : Convert.ChangeType(v, t);
				}
				catch (FormatException) { return v; }
			}
			set { if (Attached && Grid.CurrentCell != null) { Grid.BeginEdit(false); Grid.CurrentCell.Value = value; } }
		}
		public override bool PostEditor() { if (Attached && Grid.IsCurrentCellInEditMode) return Grid.CommitEdit(DataGridViewDataErrorContexts.Commit); return true; }
		public override void CloseEditor() { if (Attached && Grid.IsCurrentCellInEditMode) { Grid.CommitEdit(DataGridViewDataErrorContexts.Commit); Grid.EndEdit(); } }
		public override bool UpdateCurrentRow()
		{
			CloseEditor();
			try { Source.EndEdit(); Resync(); return true; }
			catch (Exception ex) when (ex is DataException || ex is ArgumentException || ex is InvalidCastException) { MessageBox.Show(ex.Message); return false; }
		}

		// --- moving, selecting, adding, deleting -----------------------------------------------
		public void MoveFirst() { FocusedRowHandle = 0; }
		public void MoveLast() { FocusedRowHandle = Source.Count - 1; }
		public void MoveNext() { if (FocusedRowHandle + 1 < Source.Count) FocusedRowHandle = FocusedRowHandle + 1; }
		public void SelectRow(int rowHandle) { if (Attached && rowHandle >= 0 && rowHandle < Grid.Rows.Count) Grid.Rows[rowHandle].Selected = true; }
		public void ClearSelection() { if (Attached) Grid.ClearSelection(); }
		public void SelectAll() { if (Attached) Grid.SelectAll(); }

		public void DeleteRow(int rowHandle)
		{
			if (rowHandle == GridControl.NewItemRowHandle) { Source.CancelEdit(); return; }
			if (IsDataRow(rowHandle)) { Source.RemoveAt(rowHandle); Resync(); }
		}
		/// <summary>
		/// No InitNewRow event is raised here, as the library does for a row it adds.
		/// </summary>
		public void AddNewRow()
		{
			CloseEditor();
			int i = Source.IndexOf(Source.AddNew());
			if (i >= 0 && Source.Position != i) Source.Position = i;
		}

		// --- sort and filter -------------------------------------------------------------------
		public string ActiveFilterString
		{
			get { return filter; }
			set { filter = value ?? ""; ApplySortAndFilter(); }
		}
		public DevExpress.Data.Filtering.CriteriaOperator ActiveFilterCriteria
		{
			// Always null here, unlike the library, which gives the criteria of the active filter;
			// the setter keeps only the criteria's string form.
			get { return null; }
			set { ActiveFilterString = DevExpress.Data.Filtering.CriteriaOperator.ToString(value); }
		}
		internal void ClearSorting() { BeginUpdate(); foreach (GridColumn c in Columns) c.SortOrder = ColumnSortOrder.None; EndUpdate(); ApplySortAndFilter(); }
		internal void ApplySortAndFilter()
		{
			if (Updating || Source.DataSource == null) return;
			var sorted = Columns.Cast<GridColumn>().Where(c => c.SortOrder != ColumnSortOrder.None && Prop(c.FieldName) != null).OrderBy(c => c.SortIndex).ToList();
			try
			{
				string sort = string.Join(", ", sorted.Select(c => c.FieldName + (c.SortOrder == ColumnSortOrder.Descending ? " DESC" : " ASC")));
				if (Source.SupportsSorting && sorted.Count > 0 && Source.Sort != sort) Source.Sort = sort;
			}
			catch (ArgumentException) { }
			try
			{
				if (Source.SupportsFiltering && (Source.Filter ?? "") != filter) Source.Filter = filter.Length == 0 ? null : filter;
			}
			catch (Exception ex) when (ex is EvaluateException || ex is SyntaxErrorException || ex is ArgumentException || ex is IndexOutOfRangeException) { }
		}
		public override void RefreshData() { Source.ResetBindings(false); if (Attached) Grid.Invalidate(); }

		// --- layout ----------------------------------------------------------------------------
		internal override string SaveLayout()
		{
			SyncFromGrid();
			return string.Join("\n", Columns.Cast<GridColumn>().Select(c => string.Join("|", c.FieldName, c.Visible ? "1" : "0", c.VisibleIndex, c.Width, (int)c.SortOrder, c.SortIndex)));
		}
		internal override void RestoreLayout(string text)
		{
			if (string.IsNullOrEmpty(text)) return;
			BeginUpdate();
			foreach (var line in text.Split('\n'))
			{
				var f = line.Split('|');
				GridColumn c = f.Length == 6 ? Columns[f[0]] : null;
				if (c == null) continue;
				c.Visible = f[1] == "1"; c.VisibleIndex = int.Parse(f[2]); c.Width = int.Parse(f[3]);
				c.SortOrder = (ColumnSortOrder)int.Parse(f[4]); c.SortIndex = int.Parse(f[5]);
			}
			EndUpdate();
			ApplySortAndFilter();
		}
		/// <summary>Takes back widths and order the user changed in the DataGridView.</summary>
		internal void SyncFromGrid()
		{
			if (!Attached) return;
			foreach (DataGridViewColumn dc in Grid.Columns)
			{
				var c = dc.Tag as GridColumn;
				if (c != null) { c.SetWidthQuiet(dc.Width); c.SetVisibleIndexQuiet(dc.DisplayIndex); }
			}
		}
	}
}
