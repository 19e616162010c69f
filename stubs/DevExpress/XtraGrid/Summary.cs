// Stand-in for DevExpress.XtraGrid summary items (not to be had here): a column summary computes
// its value (Sum, Min, Max, Count, Average, or Custom through the view's CustomSummaryCalculate)
// over the view's rows when asked. Group summaries are kept but not computed (no grouping).
using System;
using System.Collections;
using System.Linq;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
	/// <summary>
	/// Column summary items get their column only when added through a
	/// GridColumnSummaryItemCollection, which sets Column; an item with no column, and any base or
	/// group item, always gives null for SummaryValue.
	/// </summary>
	public class GridSummaryItem
	{
		public GridSummaryItem() { }
		public GridSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat)
		{ SummaryType = summaryType; FieldName = fieldName; DisplayFormat = displayFormat; }
		public SummaryItemType SummaryType { get; set; } = SummaryItemType.None;
		public string FieldName { get; set; } = "";
		public string DisplayFormat { get; set; } = "";
		public object Tag { get; set; }
		public virtual object SummaryValue { get { return null; } }

	}
	public class GridColumnSummaryItem : GridSummaryItem
	{
		public GridColumnSummaryItem() { }
		public GridColumnSummaryItem(SummaryItemType summaryType) { SummaryType = summaryType; }
		public GridColumnSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat) : base(summaryType, fieldName, displayFormat) { }
		public GridColumnSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat, object tag) : base(summaryType, fieldName, displayFormat) { Tag = tag; }
		internal GridColumn Column;
		public override object SummaryValue
		{
			get
			{
				var view = Column == null ? null : Column.View as GridView;
				if (view == null || SummaryType == SummaryItemType.None) return null;
				string fld = string.IsNullOrEmpty(FieldName) ? Column.FieldName : FieldName;
				int n = view.DataRowCount;
				if (SummaryType == SummaryItemType.Custom)
				{
					var start = new CustomSummaryEventArgs(GridControl.InvalidRowHandle, null, this, CustomSummaryProcess.Start);
					view.RaiseCustomSummary(start);
					object total = start.TotalValue;
					for (int i = 0; i < n; i++)
					{
						var e = new CustomSummaryEventArgs(i, view.GetRowCellValue(i, fld), this, CustomSummaryProcess.Calculate) { TotalValue = total };
						view.RaiseCustomSummary(e);
						total = e.TotalValue;
					}
					var fin = new CustomSummaryEventArgs(GridControl.InvalidRowHandle, null, this, CustomSummaryProcess.Finalize) { TotalValue = total };
					view.RaiseCustomSummary(fin);
					return fin.TotalValue;
				}
				var values = Enumerable.Range(0, n).Select(i => view.GetRowCellValue(i, fld)).Where(v => v != null && !(v is DBNull)).ToList();
				if (SummaryType == SummaryItemType.Count) return values.Count;
				if (values.Count == 0) return SummaryType == SummaryItemType.Sum ? (object)0m : null;
				if (SummaryType == SummaryItemType.Min) return values.Min();
				if (SummaryType == SummaryItemType.Max) return values.Max();
				decimal sum = values.Sum(v => Convert.ToDecimal(v));
				return SummaryType == SummaryItemType.Sum ? sum : sum / values.Count;
			}
		}
	}
	public class GridGroupSummaryItem : GridSummaryItem
	{
		public GridGroupSummaryItem() { }
		/// <summary>
		/// showInGroupColumnFooter is dropped here, where the library keeps it as the item's
		/// ShowInGroupColumnFooter.
		/// </summary>
		public GridGroupSummaryItem(SummaryItemType summaryType, string fieldName, GridColumn showInGroupColumnFooter, string displayFormat) : base(summaryType, fieldName, displayFormat)
		{ }
	}

	public class GridSummaryItemCollection : CollectionBase
	{
		public GridSummaryItem this[int index] { get { return (GridSummaryItem)List[index]; } }
		public virtual int Add(GridSummaryItem item) { return List.Add(item); }
		public void AddRange(GridSummaryItem[] items) { foreach (var i in items) Add(i); }
		public void Remove(GridSummaryItem item) { List.Remove(item); }
	}
	public class GridGroupSummaryItemCollection : GridSummaryItemCollection
	{
		public new GridGroupSummaryItem this[int index] { get { return (GridGroupSummaryItem)List[index]; } }
	}
	public class GridColumnSummaryItemCollection : GridSummaryItemCollection
	{
		readonly GridColumn column;
		internal GridColumnSummaryItemCollection(GridColumn column) { this.column = column; }
		public new GridColumnSummaryItem this[int index] { get { return (GridColumnSummaryItem)List[index]; } }
		public override int Add(GridSummaryItem item) { var c = item as GridColumnSummaryItem; if (c != null) c.Column = column; return base.Add(item); }
	}
}
