// Stand-in for the DevExpress.XtraGrid members that use the editors' repository (not to be had
// here): a column's ColumnEdit gives the cell text (a lookup shows its display member) and a
// lookup with a list becomes a drop-down column in the grid; the grid keeps its repository items
// and look and feel. No in-place DevExpress editors: cells are edited by the DataGridView.
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraGrid.Columns
{
	public partial class GridColumn
	{
		RepositoryItem columnEdit;
		public RepositoryItem ColumnEdit
		{
			get { return columnEdit; }
			set
			{
				if (columnEdit != null) columnEdit.PropertiesChanged -= OnEditChanged;
				columnEdit = value;
				if (value != null) value.PropertiesChanged += OnEditChanged;
				Changed();
			}
		}
		void OnEditChanged(object sender, System.EventArgs e) { if (columnEdit is RepositoryItemLookUpEditBase) Changed(); }
		internal string EditDisplayText(object value, string text)
		{
			if (columnEdit == null || columnEdit is RepositoryItemCheckEdit || columnEdit is RepositoryItemPictureEdit) return text;
			return DisplayFormat.IsEmpty ? columnEdit.GetDisplayText(value) : text;
		}
		/// <summary>A drop-down column for a lookup with a list, else null.</summary>
		internal DataGridViewColumn CreateLookupColumn()
		{
			var lk = columnEdit as RepositoryItemLookUpEditBase;
			if (lk == null || lk.DataSource == null || string.IsNullOrEmpty(lk.ValueMember) || string.IsNullOrEmpty(lk.DisplayMember)) return null;
			return new DataGridViewComboBoxColumn { DataSource = lk.DataSource, ValueMember = lk.ValueMember, DisplayMember = lk.DisplayMember, DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing, FlatStyle = FlatStyle.Flat };
		}
	}
}

namespace DevExpress.XtraGrid
{
	public partial class GridControl
	{
		readonly RepositoryItemCollection repositoryItems = new RepositoryItemCollection();
		UserLookAndFeel lookAndFeel;
		readonly GridControlNavigator navigator = new GridControlNavigator();
		public RepositoryItemCollection RepositoryItems { get { return repositoryItems; } }
		public UserLookAndFeel LookAndFeel { get { return lookAndFeel ?? (lookAndFeel = new UserLookAndFeel(this)); } }
		public GridControlNavigator EmbeddedNavigator { get { return navigator; } }
	}
	/// <summary>The embedded navigator: kept, not shown.</summary>
	public class GridControlNavigator
	{
		public string Name { get; set; }
		public Padding Margin { get; set; }
		public bool Visible { get; set; }
	}
}

namespace DevExpress.XtraGrid.Views.Base
{
	public partial class ColumnView
	{
		/// <summary>No DevExpress editor is ever active: cells are edited by the DataGridView.</summary>
		public BaseEdit ActiveEditor { get { return null; } }
	}
}
