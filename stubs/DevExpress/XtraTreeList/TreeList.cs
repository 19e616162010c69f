// Stand-in for DevExpress.XtraTreeList (not to be had here): TreeList is a Windows Forms TreeView
// that builds its nodes from its DataSource (rows nested by KeyFieldName/ParentFieldName) and shows
// each node as the display texts of its visible columns side by side. Nodes give back the row's
// values; the selection is marked in the highlight colours. It does not draw column headers,
// footers, skins or in-place editors, and does not filter or sort.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;

namespace DevExpress.XtraTreeList.Columns
{
	public class TreeListColumn
	{
		public string Caption { get; set; } = "";
		public string FieldName { get; set; } = "";
		public System.Drawing.StringAlignment ImageAlignment { get; set; }
		public string Name { get; set; }
		/// <summary>
		/// Visible and VisibleIndex are separate values in this stub, while XtraTreeList links
		/// them. A column counts as shown when either is set, and one with Visible true and
		/// VisibleIndex -1 sorts ahead of the others.
		/// </summary>
		public bool Visible { get; set; }
		public int VisibleIndex { get; set; } = -1;
		public int Width { get; set; } = 75;
		public FormatInfo Format { get; } = new FormatInfo();
		public TreeList TreeList { get; internal set; }
	}

	public class TreeListColumnCollection : List<TreeListColumn>
	{
		readonly TreeList owner;
		internal TreeListColumnCollection(TreeList owner) { this.owner = owner; }
		/// <summary>
		/// Only AddRange sets each column's TreeList here; columns added through the inherited Add
		/// keep a null TreeList, unlike XtraTreeList, where adding a column in any way attaches it
		/// to the tree list.
		/// </summary>
		public new void AddRange(IEnumerable<TreeListColumn> columns) { foreach (var c in columns) { c.TreeList = owner; Add(c); } }
		public TreeListColumn ColumnByFieldName(string fieldName) { return Find(c => c.FieldName == fieldName); }
		public TreeListColumn this[string fieldName] { get { return ColumnByFieldName(fieldName); } }
	}
}

namespace DevExpress.XtraTreeList.Nodes
{
	public class TreeListNode : TreeNode
	{
		internal object Row;
		internal readonly TreeList Owner;
		internal TreeListNode(TreeList owner, object row) { Owner = owner; Row = row; }

		public TreeList TreeList { get { return Owner; } }
		public TreeListNode ParentNode { get { return Parent as TreeListNode; } }
		public new TreeListNodes Nodes { get { return new TreeListNodes(base.Nodes); } }
		public bool Expanded { get { return IsExpanded; } set { if (value) Expand(); else Collapse(); } }

		/// <summary>The value of column (a TreeListColumn, a field name or a column index) in the node's row.</summary>
		public object GetValue(object column) { return Owner.GetRowValue(Row, column); }
	}

	public class TreeListNodes : IEnumerable
	{
		readonly TreeNodeCollection nodes;
		internal TreeListNodes(TreeNodeCollection nodes) { this.nodes = nodes; }
		public int Count { get { return nodes.Count; } }
		public TreeListNode this[int index] { get { return (TreeListNode)nodes[index]; } }
		public IEnumerator GetEnumerator() { return nodes.GetEnumerator(); }
	}
}

namespace DevExpress.XtraTreeList.Nodes.Operations
{
	/// <summary>Something done to each node that TreeListNodesIterator visits.</summary>
	public abstract class TreeListOperation
	{
		public abstract void Execute(TreeListNode node);
	}

	public class TreeListNodesIterator
	{
		/// <summary>Runs operation on each of nodes and all nodes below them, parents first.</summary>
		public void DoLocalOperation(TreeListOperation operation, TreeListNodes nodes)
		{
			foreach (TreeListNode n in nodes)
			{
				operation.Execute(n);
				DoLocalOperation(operation, n.Nodes);
			}
		}
	}
}

namespace DevExpress.XtraTreeList
{
	public class TreeListAppearanceCollection
	{
		public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
		public AppearanceObject Row { get; } = new AppearanceObject();
		public AppearanceObject FooterPanel { get; } = new AppearanceObject();
		public AppearanceObject GroupFooter { get; } = new AppearanceObject();
	}

	public class TreeListOptionsBehavior
	{
		public bool Editable { get; set; } = true;
		public bool PopulateServiceColumns { get; set; }
	}

	/// <summary>The selected nodes, shown in the highlight colours.</summary>
	public class TreeListMultiSelection : IEnumerable
	{
		readonly List<TreeListNode> list = new List<TreeListNode>();
		public int Count { get { return list.Count; } }
		public TreeListNode this[int index] { get { return list[index]; } }
		public void Add(TreeListNode node)
		{
			if (node == null || list.Contains(node)) return;
			list.Add(node);
			node.BackColor = SystemColors.Highlight;
			node.ForeColor = SystemColors.HighlightText;
		}
		public void Clear()
		{
			foreach (var n in list) { n.BackColor = Color.Empty; n.ForeColor = Color.Empty; }
			list.Clear();
		}
		public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
	}

	public class TreeList : TreeView, ISupportInitialize
	{
		object dataSource;
		string dataMember = "";
		IBindingList bound;
		bool init, pending;
		PropertyDescriptorCollection props;

		public TreeList()
		{
			Columns = new TreeListColumnCollection(this);
			HideSelection = false;
		}

		public TreeListColumnCollection Columns { get; }
		public TreeListAppearanceCollection Appearance { get; } = new TreeListAppearanceCollection();
		public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
		public TreeListMultiSelection Selection { get; } = new TreeListMultiSelection();
		public TreeListNodesIterator NodesIterator { get; } = new TreeListNodesIterator();
		public new TreeListNodes Nodes { get { return new TreeListNodes(base.Nodes); } }
		public string KeyFieldName { get; set; } = "ID";
		public string ParentFieldName { get; set; } = "ParentID";

		public object DataSource { get { return dataSource; } set { dataSource = value; Bind(); } }
		public string DataMember { get { return dataMember; } set { dataMember = value ?? ""; Bind(); } }

		public void BeginInit() { init = true; }
		public void EndInit() { init = false; Bind(); }

		void Bind()
		{
			if (init) return;
			if (bound != null) bound.ListChanged -= OnListChanged;
			bound = dataSource == null ? null : ListBindingHelper.GetList(dataSource, dataMember) as IBindingList;
			if (bound != null) bound.ListChanged += OnListChanged;
			LoadNodes();
		}

		void OnListChanged(object sender, ListChangedEventArgs e)
		{
			if (!IsHandleCreated) { LoadNodes(); return; }
			if (pending) return;
			pending = true;
			BeginInvoke((Action)delegate { pending = false; LoadNodes(); });
		}

		/// <summary>Makes the nodes from the rows: a row whose parent field holds another row's key goes below it.</summary>
		void LoadNodes()
		{
			Selection.Clear();
			base.Nodes.Clear();
			var list = dataSource == null ? null : ListBindingHelper.GetList(dataSource, dataMember) as IList;
			if (list == null) return;
			props = ListBindingHelper.GetListItemProperties(list);
			PropertyDescriptor key = props.Find(KeyFieldName, true), parent = props.Find(ParentFieldName, true);
			var byKey = new Dictionary<object, TreeListNode>();
			var all = new List<TreeListNode>();
			foreach (var row in list)
			{
				var n = new TreeListNode(this, row) { Text = NodeText(row) };
				all.Add(n);
				var k = key?.GetValue(row);
				if (k != null && k != DBNull.Value && !byKey.ContainsKey(k)) byKey[k] = n;
			}
			BeginUpdate();
			foreach (var n in all)
			{
				var p = parent?.GetValue(n.Row);
				TreeListNode pn;
				if (p != null && byKey.TryGetValue(p, out pn) && pn != n) ((TreeNode)pn).Nodes.Add(n);
				else base.Nodes.Add(n);
			}
			EndUpdate();
		}

		string NodeText(object row)
		{
			var cols = Columns.FindAll(c => c.Visible || c.VisibleIndex >= 0);
			cols.Sort((a, b) => a.VisibleIndex.CompareTo(b.VisibleIndex));
			var texts = new List<string>();
			foreach (var c in cols)
			{
				var v = GetRowValue(row, c);
				texts.Add(v == null || v == DBNull.Value ? "" : c.Format.GetDisplayText(v));
			}
			return string.Join("   ", texts);
		}

		internal object GetRowValue(object row, object column)
		{
			string field = column is TreeListColumn ? ((TreeListColumn)column).FieldName
				: column is int ? ((int)column < Columns.Count ? Columns[(int)column].FieldName : null)
				: column as string;
			var p = field == null || props == null ? null : props.Find(field, true);
			return p?.GetValue(row);
		}
	}
}
