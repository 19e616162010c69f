// Stand-in for DevExpress.XtraPivotGrid (not to be had here): a plain pivot table. The control
// holds its fields (FieldName, Area, AreaIndex, Caption, GroupInterval, Visible) and DataSource and
// sums (or counts, averages...) the data-area fields over the source rows for each pair of row and
// column values; it shows the table in a DataGridView, with grand totals where the options ask.
// Cell clicks give the cell's value, bounds and the source rows behind it (drill-down); as a chart
// data source it gives one record (Series, Arguments, Values) per cell. It does not draw field
// headers, subtotals, expand/collapse (FieldValueExpanded/Collapsed are never raised), filtering,
// field customization or OLAP; layouts are not saved; export writes plain text (Xls, Xlsx, Text,
// Csv: tab-separated) or an HTML table (Html, Mht) and nothing for Pdf/Rtf.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraPivotGrid.Data;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraPivotGrid
{
	/// <summary>
	/// Groups the source rows by the row-field and column-field key arrays, with KeyComparer giving
	/// order, equality and hashes, and fills the cells array with one CellData for each row key,
	/// column key and data field; grand-total keys are null. Show2 then copies the cell texts into
	/// the inner DataGridView after the frozen row-field columns. PivotGridCells, the cell event
	/// args, the summary source and the chart records all read that array, so they reflect the last
	/// RefreshData. Refreshes asked for between BeginInit or BeginUpdate and the matching end call
	/// are skipped, and run once at the last end call.
	/// </summary>
	public enum PivotArea { RowArea, ColumnArea, FilterArea, DataArea }
	public enum PivotGroupInterval { Default, Date, DateDay, DateDayOfWeek, DateDayOfYear, DateWeekOfMonth, DateWeekOfYear, DateMonth, DateQuarter, DateYear, YearAge, MonthAge, WeekAge, DayAge, Alphabetical, Numeric, Custom, Hour, Minute, DateMonthYear, DateQuarterYear }
	public enum PivotTotalsVisibility { AutomaticTotals, CustomTotals, None }
	public enum PivotSummaryType { Count, Sum, Min, Max, Average, StdDev, StdDevp, Var, Varp, Custom }
	public enum PivotSortOrder { Ascending, Descending }
	public enum PivotShowButtonModeEnum { Default, ShowAlways, ShowForFocusedRow, ShowForFocusedCell, ShowOnlyInEditor }

	public class PivotGridFieldOptions { public bool AllowEdit { get; set; } = true; }
	public class PivotGridFieldAppearances
	{
		public AppearanceObject Header { get; } = new AppearanceObject();
		public AppearanceObject Value { get; } = new AppearanceObject();
		public AppearanceObject ValueTotal { get; } = new AppearanceObject();
		public AppearanceObject Cell { get; } = new AppearanceObject();
	}

	public class PivotGridFieldBase : Component
	{
		bool visible = true;
		internal PivotGridControl Owner;
		public string Name { get; set; }
		public string FieldName { get; set; }
		public string UnboundFieldName { get; set; }
		public string Caption { get; set; }
		public PivotArea Area { get; set; }
		public int AreaIndex { get; set; }
		public bool Visible { get => visible; set { visible = value; Owner?.RefreshData(); } }
		public PivotGroupInterval GroupInterval { get; set; }
		public PivotSummaryType SummaryType { get; set; } = PivotSummaryType.Sum;
		public PivotTotalsVisibility TotalsVisibility { get; set; }
		/// <summary>
		/// SortOrder and RunningTotal are kept but never read here: keys always sort ascending and
		/// cells never accumulate. DevExpress sorts each field's values in its SortOrder and can
		/// show running totals.
		/// </summary>
		public PivotSortOrder SortOrder { get; set; }
		public bool RunningTotal { get; set; }
		/// <summary>
		/// Width is kept but not applied to any column of the table here, unlike DevExpress, where
		/// it sets the field's width in the grid.
		/// </summary>
		public int Width { get; set; } = 100;
		public FormatInfo CellFormat { get; } = new FormatInfo();
		public FormatInfo TotalCellFormat { get; } = new FormatInfo();
		public FormatInfo ValueFormat { get; } = new FormatInfo();
		public int Index => Owner == null ? -1 : Owner.Fields.IndexOf((PivotGridField)this);
		internal string Key => string.IsNullOrEmpty(Name) ? FieldName : Name;
		public override string ToString() => Caption ?? FieldName ?? Name ?? "";

		/// <summary>The source value grouped by GroupInterval.</summary>
		internal object GroupValue(object v)
		{
			if (v == null || v is DBNull || GroupInterval == PivotGroupInterval.Default || !(v is DateTime d)) return v is DBNull ? null : v;
			switch (GroupInterval)
			{
				case PivotGroupInterval.Date: return d.Date;
				case PivotGroupInterval.DateDay: return d.Day;
				case PivotGroupInterval.DateDayOfWeek: return (int)d.DayOfWeek;
				case PivotGroupInterval.DateDayOfYear: return d.DayOfYear;
				case PivotGroupInterval.DateWeekOfMonth: return (d.Day + (int)new DateTime(d.Year, d.Month, 1).DayOfWeek - 1) / 7 + 1;
				case PivotGroupInterval.DateWeekOfYear: return CultureInfo.CurrentCulture.Calendar.GetWeekOfYear(d, CalendarWeekRule.FirstDay, DayOfWeek.Sunday);
				case PivotGroupInterval.DateMonth: return d.Month;
				case PivotGroupInterval.DateQuarter: return (d.Month - 1) / 3 + 1;
				case PivotGroupInterval.DateYear: return d.Year;
				case PivotGroupInterval.DateMonthYear: return new DateTime(d.Year, d.Month, 1);
				case PivotGroupInterval.DateQuarterYear: return new DateTime(d.Year, (d.Month - 1) / 3 * 3 + 1, 1);
				case PivotGroupInterval.Hour: return d.Hour;
				// Minute, Numeric, Alphabetical, Custom and the age intervals reach this case and
				// keep the raw value, and values that are not DateTime are never grouped.
				// DevExpress groups these as well, for instance Alphabetical by first letter.
				default: return v;
			}
		}
		internal string ValueText(object v)
		{
			if (v == null) return "";
			if (GroupInterval == PivotGroupInterval.DateMonth && v is int m && m >= 1 && m <= 12) return CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(m);
			if (GroupInterval == PivotGroupInterval.DateQuarter) return "Qtr " + v;
			if (GroupInterval == PivotGroupInterval.Date && v is DateTime d && ValueFormat.IsEmpty) return d.ToShortDateString();
			return ValueFormat.GetDisplayText(v);
		}
	}
	public class PivotGridField : PivotGridFieldBase
	{
		public PivotGridField() { }
		public PivotGridField(string fieldName, PivotArea area) { FieldName = fieldName; Area = area; }
		public PivotGridFieldOptions Options { get; } = new PivotGridFieldOptions();
		public PivotGridFieldAppearances Appearance { get; } = new PivotGridFieldAppearances();
	}

	public class PivotGridFieldCollection : CollectionBase
	{
		readonly PivotGridControl owner;
		internal PivotGridFieldCollection(PivotGridControl owner) { this.owner = owner; }
		public PivotGridField this[int index] => (PivotGridField)List[index];
		public PivotGridField this[string fieldName] => List.Cast<PivotGridField>().FirstOrDefault(f => f.FieldName == fieldName) ?? List.Cast<PivotGridField>().FirstOrDefault(f => f.Name == fieldName);
		public int Add(PivotGridField f) { f.Owner = owner; int i = List.Add(f); owner.RefreshData(); return i; }
		public PivotGridField Add(string fieldName, PivotArea area) { var f = new PivotGridField(fieldName, area); Add(f); return f; }
		public void AddRange(PivotGridField[] fields) { foreach (var f in fields) { f.Owner = owner; List.Add(f); } owner.RefreshData(); }
		public void Remove(PivotGridField f) { List.Remove(f); owner.RefreshData(); }
		public int IndexOf(PivotGridField f) => List.IndexOf(f);
		protected override void OnClearComplete() { owner.RefreshData(); }
	}

	public class PivotGridOptionsView
	{
		public bool ShowDataHeaders { get; set; } = true;
		public bool ShowFilterHeaders { get; set; } = true;
		public bool ShowColumnHeaders { get; set; } = true;
		public bool ShowRowGrandTotals { get; set; } = true;
		public bool ShowColumnGrandTotals { get; set; } = true;
		public bool ShowColumnGrandTotalHeader { get; set; } = true;
		public bool GroupFieldsInCustomizationWindow { get; set; } = true;
		public PivotShowButtonModeEnum ShowButtonMode { get; set; }
	}
	public class PivotGridOptionsCustomization { public bool AllowEdit { get; set; } = true; public bool AllowExpand { get; set; } = true; public bool AllowFilter { get; set; } = true; public bool AllowSort { get; set; } = true; }
	public class PivotGridOptionsChartDataSource : PivotGridOptionsChartDataSourceBase { }
	public class PivotGridAppearances
	{
		/// <summary>
		/// Of these appearances only Cell's font is applied here, to every cell of the table,
		/// whereas DevExpress paints each kind of cell and header with its own appearance.
		/// </summary>
		public AppearanceObject Cell { get; } = new AppearanceObject();
		public AppearanceObject ColumnHeaderArea { get; } = new AppearanceObject();
		public AppearanceObject CustomTotalCell { get; } = new AppearanceObject();
		public AppearanceObject DataHeaderArea { get; } = new AppearanceObject();
		public AppearanceObject FieldHeader { get; } = new AppearanceObject();
		public AppearanceObject FieldValue { get; } = new AppearanceObject();
		public AppearanceObject GrandTotalCell { get; } = new AppearanceObject();
		public AppearanceObject HeaderArea { get; } = new AppearanceObject();
		public AppearanceObject RowHeaderArea { get; } = new AppearanceObject();
		public AppearanceObject TotalCell { get; } = new AppearanceObject();
		public AppearanceObject FocusedCell { get; } = new AppearanceObject();
		public AppearanceObject SelectedCell { get; } = new AppearanceObject();
	}

	/// <summary>The source rows behind one cell; items are the source list's own items.</summary>
	public class PivotDrillDownDataSource : IList, ITypedList
	{
		readonly IList rows; readonly PropertyDescriptorCollection props;
		internal PivotDrillDownDataSource(IList rows, PropertyDescriptorCollection props) { this.rows = rows; this.props = props; }
		public int RowCount => rows.Count;
		public object this[int index] { get => rows[index]; set => throw new NotSupportedException(); }
		public object GetValue(int row, string fieldName) => props.Find(fieldName, true)?.GetValue(rows[row]);
		public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors) => props;
		public string GetListName(PropertyDescriptor[] listAccessors) => "";
		public int Count => rows.Count;
		public bool IsReadOnly => true;
		public bool IsFixedSize => true;
		public object SyncRoot => this;
		public bool IsSynchronized => false;
		public int Add(object value) => throw new NotSupportedException();
		public void Clear() => throw new NotSupportedException();
		public bool Contains(object value) => rows.Contains(value);
		public int IndexOf(object value) => rows.IndexOf(value);
		public void Insert(int index, object value) => throw new NotSupportedException();
		public void Remove(object value) => throw new NotSupportedException();
		public void RemoveAt(int index) => throw new NotSupportedException();
		public void CopyTo(Array array, int index) => rows.CopyTo(array, index);
		public IEnumerator GetEnumerator() => rows.GetEnumerator();
	}

	/// <summary>A list of records with named values (summary and chart data sources).</summary>
	public class PivotRecordList : IList, ITypedList
	{
		internal readonly List<object[]> Records = new List<object[]>();
		readonly PropertyDescriptorCollection props;
		internal PivotRecordList(string[] names, Type[] types) { props = new PropertyDescriptorCollection(names.Select((n, i) => (PropertyDescriptor)new RecordProperty(n, i, types[i])).ToArray()); }
		public int RowCount => Records.Count;
		public object this[int index] { get => Records[index]; set => throw new NotSupportedException(); }
		public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors) => props;
		public string GetListName(PropertyDescriptor[] listAccessors) => "";
		public int Count => Records.Count;
		public bool IsReadOnly => true;
		public bool IsFixedSize => true;
		public object SyncRoot => this;
		public bool IsSynchronized => false;
		public int Add(object value) => throw new NotSupportedException();
		public void Clear() => throw new NotSupportedException();
		public bool Contains(object value) => Records.Contains(value as object[]);
		public int IndexOf(object value) => Records.IndexOf(value as object[]);
		public void Insert(int index, object value) => throw new NotSupportedException();
		public void Remove(object value) => throw new NotSupportedException();
		public void RemoveAt(int index) => throw new NotSupportedException();
		public void CopyTo(Array array, int index) => ((ICollection)Records).CopyTo(array, index);
		public IEnumerator GetEnumerator() => Records.GetEnumerator();
		class RecordProperty : PropertyDescriptor
		{
			readonly int index; readonly Type type;
			public RecordProperty(string name, int index, Type type) : base(name, null) { this.index = index; this.type = type ?? typeof(object); }
			public override Type ComponentType => typeof(object[]);
			public override bool IsReadOnly => true;
			public override Type PropertyType => type;
			public override bool CanResetValue(object component) => false;
			public override object GetValue(object component) => ((object[])component)[index];
			public override void ResetValue(object component) { }
			public override void SetValue(object component, object value) { }
			public override bool ShouldSerializeValue(object component) => false;
		}
	}
	public class PivotSummaryDataSource : PivotRecordList { internal PivotSummaryDataSource(string[] n, Type[] t) : base(n, t) { } }

	public class PivotCellBaseEventArgs : EventArgs
	{
		internal readonly PivotGridControl Owner; internal readonly PivotGridControl.CellData Data;
		internal PivotCellBaseEventArgs(PivotGridControl owner, PivotGridControl.CellData data) { Owner = owner; Data = data; }
		public object Value => Data.Value;
		public string DisplayText => Data.Text;
		public PivotDrillDownDataSource CreateDrillDownDataSource() => new PivotDrillDownDataSource(Data.Rows, Owner.SourceProperties);
	}
	public class PivotCellEventArgs : PivotCellBaseEventArgs
	{
		internal PivotCellEventArgs(PivotGridControl owner, PivotGridControl.CellData data) : base(owner, data) { }
		public Rectangle Bounds => Owner.CellBounds(Data);
		public bool Focused => Owner.Cells.FocusedCell == new Point(Data.Col, Data.Row);
		public bool Selected => Owner.Cells.Selection.Contains(Data.Col, Data.Row);
	}
	public delegate void PivotCellEventHandler(object sender, PivotCellEventArgs e);
	public class PivotFieldValueEventArgs : EventArgs
	{
		public PivotFieldValueEventArgs(PivotGridField field, object value) { Field = field; Value = value; }
		public PivotGridField Field { get; }
		public object Value { get; }
	}
	public delegate void PivotFieldValueEventHandler(object sender, PivotFieldValueEventArgs e);

	/// <summary>Cells of the table: X is the data column, Y the data row (totals included).</summary>
	public class PivotGridCells
	{
		readonly PivotGridControl owner;
		internal PivotGridCells(PivotGridControl owner) { this.owner = owner; }
		public int ColumnCount => owner.ColCount;
		public int RowCount => owner.RowCount;
		public Point FocusedCell { get => owner.Focused2; set => owner.Focus2(value); }
		public Rectangle Selection { get => owner.SelectionRect; set => owner.Select2(value); }
		public PivotCellEventArgs GetCellInfo(int columnIndex, int rowIndex) => owner.Cell(columnIndex, rowIndex) is PivotGridControl.CellData d ? new PivotCellEventArgs(owner, d) : null;
		public PivotCellEventArgs GetFocusedCellInfo() => GetCellInfo(FocusedCell.X, FocusedCell.Y);
	}

	/// <summary>The pivot table in a DataGridView (see the file header for what it does not do).</summary>
	public class PivotGridControl : UserControl, ISupportInitialize, IList, ITypedList
	{
		internal class CellData { public int Col, Row; public object[] RowKey, ColKey; public PivotGridField DataField; public object Value; public string Text; public IList Rows; }
		readonly DataGridView view = new DataGridView
		{
			Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, AllowUserToResizeRows = false,
			RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.CellSelect, AutoGenerateColumns = false
		};
		object dataSource; string dataMember; int lockCount; bool selecting;
		IList source = new object[0];
		internal PropertyDescriptorCollection SourceProperties = new PropertyDescriptorCollection(null);
		List<object[]> rowKeys = new List<object[]>(), colKeys = new List<object[]>();
		PivotGridField[] rowFields = new PivotGridField[0], colFields = new PivotGridField[0], dataFields = new PivotGridField[0];
		CellData[,] cells = new CellData[0, 0];

		public PivotGridControl()
		{
			Fields = new PivotGridFieldCollection(this);
			Cells = new PivotGridCells(this);
			Controls.Add(view);
			view.CellClick += (s, e) => RaiseCell(CellClick, e.ColumnIndex, e.RowIndex);
			view.CellDoubleClick += (s, e) => RaiseCell(CellDoubleClick, e.ColumnIndex, e.RowIndex);
			view.SelectionChanged += (s, e) => { chartCache = null; if (!selecting) CellSelectionChanged?.Invoke(this, EventArgs.Empty); };
		}
		public PivotGridFieldCollection Fields { get; }
		public PivotGridCells Cells { get; }
		public PivotGridOptionsView OptionsView { get; } = new PivotGridOptionsView();
		public PivotGridOptionsCustomization OptionsCustomization { get; } = new PivotGridOptionsCustomization();
		public PivotGridOptionsChartDataSource OptionsChartDataSource { get; } = new PivotGridOptionsChartDataSource();
		public PivotGridAppearances Appearance { get; } = new PivotGridAppearances();
		public object DataSource { get => dataSource; set { dataSource = value; RefreshData(); } }
		public string DataMember { get => dataMember; set { dataMember = value; RefreshData(); } }
		public event PivotCellEventHandler CellClick;
		public event PivotCellEventHandler CellDoubleClick;
		public event EventHandler CellSelectionChanged;
		public event PivotFieldValueEventHandler FieldValueExpanded;
		public event PivotFieldValueEventHandler FieldValueCollapsed;

		/// <summary>True while the table inside has the focus.</summary>
		public new bool Focused => ContainsFocus;
		protected override void OnContextMenuStripChanged(EventArgs e) { base.OnContextMenuStripChanged(e); view.ContextMenuStrip = ContextMenuStrip; }
		public void BeginInit() { lockCount++; }
		public void EndInit() { if (--lockCount <= 0) { lockCount = 0; RefreshData(); } }
		public void BeginUpdate() { BeginInit(); }
		public void EndUpdate() { EndInit(); }
		public void BestFit() { view.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells); }
		/// <summary>Layouts are not kept (see file header).</summary>
		public void SaveLayoutToRegistry(string path) { }
		/// <summary>
		/// Leaves the fields as they are, whereas DevExpress applies the layout saved under the
		/// given registry path.
		/// </summary>
		public void RestoreLayoutFromRegistry(string path) { }

		static PivotGridField[] AreaFields(IEnumerable<PivotGridField> fields, PivotArea area) => fields.Where(f => f.Visible && f.Area == area).OrderBy(f => f.AreaIndex).ToArray();
		sealed class KeyComparer : IComparer<object[]>, IEqualityComparer<object[]>
		{
			public int Compare(object[] a, object[] b)
			{
				for (int i = 0; i < a.Length; i++)
				{
					if (a[i] == null || b[i] == null) { int n = (a[i] == null ? 0 : 1) - (b[i] == null ? 0 : 1); if (n != 0) return n; continue; }
					int c = a[i] is IComparable x && a[i].GetType() == b[i].GetType() ? x.CompareTo(b[i]) : string.Compare(a[i].ToString(), b[i].ToString(), StringComparison.CurrentCulture);
					if (c != 0) return c;
				}
				return 0;
			}
			public bool Equals(object[] a, object[] b) => Compare(a, b) == 0;
			public int GetHashCode(object[] k) => k.Aggregate(17, (h, v) => h * 31 + (v?.GetHashCode() ?? 0));
		}
		object[] Key(object row, PivotGridField[] fields) => fields.Select(f => f.GroupValue(SourceProperties.Find(f.FieldName ?? "", true)?.GetValue(row))).ToArray();

		/// <summary>Recomputes the table from the data source and the visible fields.</summary>
		public void RefreshData()
		{
			if (lockCount > 0) return;
			chartCache = null;
			try { source = dataSource == null ? new object[0] : (ListBindingHelper.GetList(dataSource, dataMember) as IList ?? new object[0]); }
			catch (ArgumentException) { source = ListBindingHelper.GetList(dataSource) as IList ?? new object[0]; }
			SourceProperties = ListBindingHelper.GetListItemProperties(source);
			var all = Fields.Cast<PivotGridField>().ToList();
			rowFields = AreaFields(all, PivotArea.RowArea); colFields = AreaFields(all, PivotArea.ColumnArea); dataFields = AreaFields(all, PivotArea.DataArea);
			var cmp = new KeyComparer();
			var byCell = new Dictionary<object[], Dictionary<object[], List<object>>>(cmp);
			foreach (object r in source)
			{
				var rk = Key(r, rowFields); var ck = Key(r, colFields);
				if (!byCell.TryGetValue(rk, out var cols)) byCell[rk] = cols = new Dictionary<object[], List<object>>(cmp);
				if (!cols.TryGetValue(ck, out var list)) cols[ck] = list = new List<object>();
				list.Add(r);
			}
			rowKeys = byCell.Keys.OrderBy(k => k, cmp).ToList();
			colKeys = byCell.Values.SelectMany(c => c.Keys).Distinct(cmp).OrderBy(k => k, cmp).ToList();
			var rk2 = new List<object[]>(rowKeys); if (OptionsView.ShowRowGrandTotals && rowKeys.Count > 0) rk2.Add(null);
			var ck2 = new List<object[]>(colKeys); if (OptionsView.ShowColumnGrandTotals && colKeys.Count > 0 && colFields.Length > 0) ck2.Add(null);
			int nd = Math.Max(1, dataFields.Length);
			cells = new CellData[ck2.Count * nd, rk2.Count];
			for (int y = 0; y < rk2.Count; y++)
				for (int x = 0; x < ck2.Count; x++)
					for (int d = 0; d < nd; d++)
					{
						var rows = new List<object>();
						foreach (var rk in rk2[y] == null ? rowKeys : new List<object[]> { rk2[y] })
							if (byCell.TryGetValue(rk, out var cols))
								foreach (var c in cols) if (ck2[x] == null || cmp.Equals(c.Key, ck2[x])) rows.AddRange(c.Value);
						var df = dataFields.Length > 0 ? dataFields[d] : null;
						var cd = new CellData { Col = x * nd + d, Row = y, RowKey = rk2[y], ColKey = ck2[x], DataField = df, Rows = rows };
						cd.Value = df == null ? null : Summary(df, rows);
						var fmt = (rk2[y] == null || ck2[x] == null) && df?.TotalCellFormat.IsEmpty == false ? df.TotalCellFormat : df?.CellFormat;
						cd.Text = fmt == null ? "" : fmt.GetDisplayText(cd.Value);
						cells[cd.Col, y] = cd;
					}
			Show2(rk2, ck2, nd);
		}
		object Summary(PivotGridField f, List<object> rows)
		{
			var p = SourceProperties.Find(f.FieldName ?? "", true);
			var vals = p == null ? new List<object>() : rows.Select(r => p.GetValue(r)).Where(v => v != null && !(v is DBNull)).ToList();
			if (f.SummaryType == PivotSummaryType.Count) return vals.Count;
			if (vals.Count == 0) return null;
			if (f.SummaryType == PivotSummaryType.Min) return vals.Min();
			if (f.SummaryType == PivotSummaryType.Max) return vals.Max();
			decimal[] nums;
			try { nums = vals.Select(v => Convert.ToDecimal(v, CultureInfo.InvariantCulture)).ToArray(); } catch (Exception) { return null; }
			// StdDev, StdDevp, Var, Varp and Custom all fall through to the sum here. DevExpress
			// computes the deviation or variance for those types and leaves Custom to its
			// custom-summary event.
			return f.SummaryType == PivotSummaryType.Average ? nums.Average() : nums.Sum();
		}
		/// <summary>
		/// The grand-total caption is fixed text here and is not taken from
		/// PivotGridLocalizer.Active, as it is in DevExpress.
		/// </summary>
		string KeyText(PivotGridField[] fields, object[] key) => key == null ? "Grand Total" : string.Join(" | ", fields.Select((f, i) => f.ValueText(key[i])));
		void Show2(List<object[]> rk2, List<object[]> ck2, int nd)
		{
			selecting = true;
			view.Columns.Clear(); view.Rows.Clear();
			if (Appearance.Cell.Options.UseFont) view.DefaultCellStyle.Font = Appearance.Cell.Font;
			for (int i = 0; i < rowFields.Length; i++) { view.Columns.Add("r" + i, rowFields[i].ToString()); view.Columns[i].Frozen = true; view.Columns[i].DefaultCellStyle.BackColor = SystemColors.Control; }
			foreach (var ck in ck2)
				for (int d = 0; d < nd; d++)
				{
					string h = KeyText(colFields, ck); if (dataFields.Length > 1 || h == "") h = (h == "" ? "" : h + " | ") + (dataFields.Length > 0 ? dataFields[d].ToString() : "");
					int c = view.Columns.Add("c" + view.Columns.Count, h);
					view.Columns[c].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
				}
			foreach (DataGridViewColumn c in view.Columns) c.SortMode = DataGridViewColumnSortMode.NotSortable;
			for (int y = 0; y < rk2.Count; y++)
			{
				var vals = new object[view.Columns.Count];
				for (int i = 0; i < rowFields.Length; i++) vals[i] = rk2[y] == null ? (i == 0 ? "Grand Total" : "") : rowFields[i].ValueText(rk2[y][i]);
				for (int x = 0; x < cells.GetLength(0); x++) vals[rowFields.Length + x] = cells[x, y].Text;
				view.Rows.Add(vals);
			}
			selecting = false;
		}
		internal int ColCount => cells.GetLength(0);
		internal int RowCount => cells.GetLength(1);
		internal CellData Cell(int x, int y) => x >= 0 && y >= 0 && x < ColCount && y < RowCount ? cells[x, y] : null;
		void RaiseCell(PivotCellEventHandler h, int col, int row) { var d = Cell(col - rowFields.Length, row); if (h != null && d != null) h(this, new PivotCellEventArgs(this, d)); }
		internal Rectangle CellBounds(CellData d) { var r = view.GetCellDisplayRectangle(d.Col + rowFields.Length, d.Row, false); r.Offset(view.Location); return r; }
		internal Point Focused2 => view.CurrentCell == null || view.CurrentCell.ColumnIndex < rowFields.Length ? new Point(-1, -1) : new Point(view.CurrentCell.ColumnIndex - rowFields.Length, view.CurrentCell.RowIndex);
		internal void Focus2(Point p) { if (Cell(p.X, p.Y) != null) view.CurrentCell = view[p.X + rowFields.Length, p.Y]; }
		internal Rectangle SelectionRect
		{
			get
			{
				var sel = view.SelectedCells.Cast<DataGridViewCell>().Where(c => c.ColumnIndex >= rowFields.Length).ToList();
				if (sel.Count == 0) return Rectangle.Empty;
				int x0 = sel.Min(c => c.ColumnIndex) - rowFields.Length, y0 = sel.Min(c => c.RowIndex);
				return Rectangle.FromLTRB(x0, y0, sel.Max(c => c.ColumnIndex) - rowFields.Length + 1, sel.Max(c => c.RowIndex) + 1);
			}
		}
		internal void Select2(Rectangle r)
		{
			view.ClearSelection();
			for (int y = r.Top; y < r.Bottom; y++) for (int x = r.Left; x < r.Right; x++) if (Cell(x, y) != null) view[x + rowFields.Length, y].Selected = true;
			CellSelectionChanged?.Invoke(this, EventArgs.Empty);
		}
		public PivotDrillDownDataSource CreateDrillDownDataSource() => new PivotDrillDownDataSource(source, SourceProperties);

		/// <summary>One record per (row values, column values) cell: the row and column field values, then the data values.</summary>
		public PivotSummaryDataSource CreateSummaryDataSource()
		{
			var fs = rowFields.Concat(colFields).Concat(dataFields).ToArray();
			var s = new PivotSummaryDataSource(fs.Select(f => f.Key).ToArray(), fs.Select(f => Array.IndexOf(dataFields, f) >= 0 ? typeof(decimal) : typeof(object)).ToArray());
			int nd = Math.Max(1, dataFields.Length);
			for (int y = 0; y < RowCount; y++)
				for (int x = 0; x < ColCount; x += nd)
				{
					var c = cells[x, y]; if (c.RowKey == null || c.ColKey == null) continue;
					s.Records.Add(c.RowKey.Concat(c.ColKey).Concat(Enumerable.Range(0, dataFields.Length).Select(d => cells[x + d, y].Value)).ToArray());
				}
			return s;
		}
		PivotRecordList chartCache;
		PivotRecordList ChartData() => chartCache ?? (chartCache = BuildChartData());
		PivotRecordList BuildChartData()
		{
			var o = OptionsChartDataSource;
			var list = new PivotRecordList(new[] { "Series", "Arguments", "Values" }, new[] { typeof(string), typeof(string), typeof(decimal) });
			var sel = SelectionRect;
			for (int y = 0; y < RowCount; y++)
				for (int x = 0; x < ColCount; x++)
				{
					var c = cells[x, y];
					if (o.SelectionOnly && !sel.IsEmpty && !sel.Contains(x, y)) continue;
					if (c.RowKey == null && !o.ProvideRowGrandTotals || c.ColKey == null && !o.ProvideColumnGrandTotals) continue;
					string rt = KeyText(rowFields, c.RowKey), ct = KeyText(colFields, c.ColKey);
					if (dataFields.Length > 1) ct = (ct == "" ? "" : ct + " | ") + c.DataField;
					list.Records.Add(o.ProvideDataByColumns ? new object[] { ct, rt, c.Value } : new object[] { rt, ct, c.Value });
				}
			return list;
		}
		/// <summary>Each reading of the chart data source starts here, so the records are rebuilt with the current options.</summary>
		PropertyDescriptorCollection ITypedList.GetItemProperties(PropertyDescriptor[] listAccessors) { chartCache = null; return ChartData().GetItemProperties(null); }
		string ITypedList.GetListName(PropertyDescriptor[] listAccessors) => "";
		object IList.this[int index] { get => ChartData()[index]; set => throw new NotSupportedException(); }
		int ICollection.Count => ChartData().Count;
		bool IList.IsReadOnly => true;
		bool IList.IsFixedSize => true;
		object ICollection.SyncRoot => this;
		bool ICollection.IsSynchronized => false;
		int IList.Add(object value) => throw new NotSupportedException();
		void IList.Clear() => throw new NotSupportedException();
		bool IList.Contains(object value) => false;
		int IList.IndexOf(object value) => -1;
		void IList.Insert(int index, object value) => throw new NotSupportedException();
		void IList.Remove(object value) => throw new NotSupportedException();
		void IList.RemoveAt(int index) => throw new NotSupportedException();
		void ICollection.CopyTo(Array array, int index) => ((ICollection)ChartData()).CopyTo(array, index);
		IEnumerator IEnumerable.GetEnumerator() => ChartData().GetEnumerator();

		IEnumerable<string[]> TableLines()
		{
			yield return view.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText).ToArray();
			foreach (DataGridViewRow r in view.Rows) yield return r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)).ToArray();
		}
		internal IEnumerable<string> TableText() => TableLines().Select(l => string.Join("\t", l));
		void WriteText(Stream stream)
		{
			long start = stream.CanSeek ? stream.Position : 0;
			var w = new StreamWriter(stream, new UTF8Encoding(false));
			foreach (var l in TableLines()) w.WriteLine(string.Join("\t", l.Select(s => (s ?? "").Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n"))));
			w.Flush();
			if (stream.CanSeek) stream.Position = start;
		}
		void WriteHtml(string path)
		{
			var sb = new StringBuilder("<html><body><table border=\"1\">");
			foreach (var l in TableLines()) sb.Append("<tr>").Append(string.Concat(l.Select(s => "<td>" + System.Net.WebUtility.HtmlEncode(s) + "</td>"))).Append("</tr>");
			File.WriteAllText(path, sb.Append("</table></body></html>").ToString());
		}
		/// <summary>Writes the table as tab-separated text; the stream is left at the start of what was written.</summary>
		public void ExportToXls(Stream stream, XlsExportOptions options) { WriteText(stream); }
		public void ExportToXls(Stream stream) { WriteText(stream); }
		public void ExportToXls(string path) { using (var s = File.Create(path)) WriteText(s); }
		/// <summary>
		/// The options are not read here. DevExpress writes an Excel workbook and uses the options
		/// for it, not tab-separated text.
		/// </summary>
		public void ExportToXls(string path, XlsExportOptions options) { ExportToXls(path); }
		public void ExportToText(string path) { ExportToXls(path); }
		public void ExportToHtml(string path) { WriteHtml(path); }
		/// <summary>
		/// Writes the same plain HTML file as ExportToHtml, whereas DevExpress writes an MHT web
		/// archive.
		/// </summary>
		public void ExportToMht(string path) { WriteHtml(path); }
		/// <summary>Does nothing (no renderer).</summary>
		public void ExportToPdf(string path) { }
		/// <summary>
		/// Writes no file here, unlike DevExpress, which exports the table as an RTF document.
		/// </summary>
		public void ExportToRtf(string path) { }
		/// <summary>
		/// Opens no window here, whereas DevExpress shows a print preview of the pivot table.
		/// </summary>
		public void ShowPrintPreview() { }
		/// <summary>
		/// Sends nothing to a printer here, unlike DevExpress, which prints the pivot table.
		/// </summary>
		public void Print() { }
	}
}
