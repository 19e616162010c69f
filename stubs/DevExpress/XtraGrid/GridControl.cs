// Stand-in for DevExpress.XtraGrid (not to be had here): GridControl is a UserControl hosting a
// DataGridView that shows the rows of its DataSource (DataTable, DataView, DataSet+DataMember,
// BindingSource, IList) through its MainView. Only the main view is shown: detail levels, grouping,
// the group panel, footers, the embedded navigator and skins are not drawn; printing and export
// do nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Repository;

namespace DevExpress.XtraGrid
{
	public partial class GridControl : UserControl, ISupportInitialize
	{
		internal const int InvalidRowHandle = int.MinValue, NewItemRowHandle = int.MinValue + 1;
		internal readonly DataGridView Grid = new BoundGrid();
		object dataSource; string dataMember = "";
		BaseView mainView;
		int initCount;

		public GridControl()
		{
			Grid.Dock = DockStyle.Fill;
			Grid.AutoGenerateColumns = false;
			Grid.AllowUserToAddRows = false;
			Grid.AllowUserToDeleteRows = false;
			Grid.RowHeadersWidth = 24;
			Grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			Grid.MultiSelect = false;
			Grid.BackgroundColor = SystemColors.Window;
			Controls.Add(Grid);
			ViewCollection = new ViewRepositoryCollection(this);
			LevelTree = new GridLevelNode { Grid = this };
			Grid.MouseDown += (s, e) => OnMouseDown(e);
			Grid.MouseUp += (s, e) => OnMouseUp(e);
			Grid.MouseMove += (s, e) => OnMouseMove(e);
			Grid.Click += (s, e) => OnClick(e);
			Grid.DoubleClick += (s, e) => OnDoubleClick(e);
			Grid.KeyDown += (s, e) => OnKeyDown(e);
			Grid.KeyUp += (s, e) => OnKeyUp(e);
			Grid.KeyPress += (s, e) => OnKeyPress(e);
			Grid.Enter += (s, e) => OnEnter(e);
			Grid.Leave += (s, e) => OnLeave(e);
			Grid.DragEnter += (s, e) => OnDragEnter(e);
			Grid.DragOver += (s, e) => OnDragOver(e);
			Grid.DragDrop += (s, e) => OnDragDrop(e);
			Grid.AllowDrop = false;
		}

		public override bool AllowDrop { get { return base.AllowDrop; } set { base.AllowDrop = value; Grid.AllowDrop = value; } }
		public override ContextMenuStrip ContextMenuStrip { get { return base.ContextMenuStrip; } set { base.ContextMenuStrip = value; Grid.ContextMenuStrip = value; } }

		[DefaultValue(null)]
		public object DataSource
		{
			get { return dataSource; }
			set { dataSource = value; RebindViews(); }
		}
		[DefaultValue("")]
		public string DataMember
		{
			get { return dataMember; }
			set { dataMember = value ?? ""; RebindViews(); }
		}
		public BaseView MainView
		{
			get { return mainView; }
			set
			{
				if (mainView == value) return;
				if (mainView != null) mainView.Detach();
				mainView = value;
				if (value != null) { value.GridControl = this; if (!ViewCollection.Contains(value)) ViewCollection.Add(value); if (initCount == 0) value.Attach(); }
			}
		}
		public BaseView DefaultView { get { return mainView; } }
		public BaseView FocusedView { get { return mainView; } set { } }
		public ViewRepositoryCollection ViewCollection { get; private set; }
		public BaseView[] Views { get { var a = new BaseView[ViewCollection.Count]; ViewCollection.CopyTo(a, 0); return a; } }
		public GridLevelNode LevelTree { get; private set; }

		/// <summary>The list the views show: DataSource with DataMember resolved, as a BindingSource.</summary>
		internal object ResolvedSource { get { return dataSource; } }

		void RebindViews()
		{
			if (initCount > 0) return;
			foreach (BaseView v in ViewCollection) v.OnDataSourceChanged();
		}
		public void BeginInit() { initCount++; }
		/// <summary>Between BeginInit and EndInit the views bind once, at EndInit, to the columns the designer gave them.</summary>
		internal bool Initializing { get { return initCount > 0; } }
		public void EndInit()
		{
			if (initCount > 0 && --initCount == 0)
			{
				if (mainView != null) mainView.Attach();
				RebindViews();
			}
		}
		public void BeginUpdate() { Grid.SuspendLayout(); }
		public void EndUpdate() { Grid.ResumeLayout(); Grid.Invalidate(); }
		public void RefreshDataSource() { foreach (BaseView v in ViewCollection) v.RefreshData(); }
		public void ForceInitialize() { if (mainView != null && mainView.Attached == false) mainView.Attach(); }
		public void ShowPrintPreview() { }
		public void Print() { }
		public void ExportToXls(string filePath) { }
		public void ExportToXls(System.IO.Stream stream, DevExpress.XtraPrinting.XlsExportOptions options) { }
		public void ExportToPdf(string filePath) { }
		public void ExportToHtml(string filePath) { }
		public void ExportToText(string filePath) { }
		public void ExportToRtf(string filePath) { }
		public void ExportToMht(string filePath) { }
		public BaseView GetViewAt(Point p) { return mainView; }
		public new Point PointToClient(Point p) { return Grid.PointToClient(p); }
		public new DragDropEffects DoDragDrop(object data, DragDropEffects allowed) { return Grid.DoDragDrop(data, allowed); }
		public override void Refresh() { base.Refresh(); Grid.Invalidate(); }
	}

	/// <summary>
	/// The DataGridView that shows the rows. Mono's DataGridView follows its list's position onto its new-item row
	/// and takes that for the user entering the row (it adds a list row of its own). The list is there before the
	/// user: when the list adds a row itself (AddNew on the list or a currency manager of it), its position reaches
	/// the row before the grid has taken it (the grid added a second row and failed, NullReferenceException); when
	/// it is emptied (a reset, the grid's DataSource set to null), its position stays past its end (IndexOutOfRange).
	/// Here the first move waits until the grid has taken the list's row, which then becomes the current row, as on
	/// Windows; the second, with no list row there, is not made.
	/// </summary>
	sealed class BoundGrid : DataGridView
	{
		protected override bool SetCurrentCellAddressCore(int columnIndex, int rowIndex, bool setAnchorCellAddress, bool validateCurrentCell, bool throughMouseClick)
		{
			var list = DataSource as IList;
			var manager = list == null || BindingContext == null ? null : BindingContext[DataSource, DataMember] as CurrencyManager;
			if (manager == null || rowIndex < 0 || rowIndex != NewRowIndex || manager.Position != rowIndex)
				return base.SetCurrentCellAddressCore(columnIndex, rowIndex, setAnchorCellAddress, validateCurrentCell, throughMouseClick);
			if (rowIndex >= list.Count) return false;
			// The manager tells the grid of the row (ItemAdded) after the move: then the grid has it before its new-item row.
			ListChangedEventHandler taken = null;
			taken = (s, e) =>
			{
				manager.ListChanged -= taken;
				if (rowIndex < Rows.Count && rowIndex != NewRowIndex && manager.Position == rowIndex)
					try { CurrentCell = this[columnIndex, rowIndex]; } catch (InvalidOperationException) { }
			};
			manager.ListChanged += taken;
			return false;
		}
	}

	/// <summary>A level of the grid's tree of views (detail levels are kept, not shown).</summary>
	public class GridLevelNode
	{
		public GridLevelNode() { Nodes = new GridLevelNodeCollection(this); }
		public string RelationName { get; set; }
		public BaseView LevelTemplate { get; set; }
		public GridLevelNodeCollection Nodes { get; private set; }
		public GridLevelNode Parent { get; internal set; }
		internal GridControl Grid { get; set; }
	}
	public class GridLevelNodeCollection : CollectionBase
	{
		readonly GridLevelNode owner;
		internal GridLevelNodeCollection(GridLevelNode owner) { this.owner = owner; }
		public GridLevelNode this[int index] { get { return (GridLevelNode)List[index]; } }
		public GridLevelNode this[string relationName] { get { foreach (GridLevelNode n in List) if (n.RelationName == relationName) return n; return null; } }
		public GridLevelNode Add(string relationName, BaseView template) { var n = new GridLevelNode { RelationName = relationName, LevelTemplate = template }; Add(n); return n; }
		public int Add(GridLevelNode node) { node.Parent = owner; return List.Add(node); }
		public void AddRange(GridLevelNode[] nodes) { foreach (var n in nodes) Add(n); }
	}
}

namespace DevExpress.XtraGrid.Repository
{
	using DevExpress.XtraGrid.Views.Base;
	public class ViewRepositoryCollection : CollectionBase
	{
		readonly GridControl owner;
		internal ViewRepositoryCollection(GridControl owner) { this.owner = owner; }
		public BaseView this[int index] { get { return (BaseView)List[index]; } }
		public int Add(BaseView view) { int i = List.IndexOf(view); if (i < 0) i = List.Add(view); view.GridControl = owner; return i; }
		public void AddRange(BaseView[] views) { foreach (var v in views) if (!Contains(v)) Add(v); }
		public bool Contains(BaseView view) { return List.Contains(view); }
		public void Remove(BaseView view) { List.Remove(view); }
		public void CopyTo(BaseView[] a, int index) { List.CopyTo(a, index); }
	}

}
