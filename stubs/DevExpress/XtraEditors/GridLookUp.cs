// Stand-in for DevExpress.XtraEditors GridLookUpEdit (DevExpress is not to be had here): keeps the
// popup View (an XtraGrid GridView) among its settings, but its drop-down is the LookUpEdit's plain
// list by DisplayMember; the View is not shown.
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraEditors.Repository
{
	public class RepositoryItemGridLookUpEditBase : RepositoryItemLookUpEditBase
	{
		GridView view;
		public GridView View { get { return view ?? (view = new GridView()); } set { view = value; } }
		public bool AutoComplete { get; set; }
		protected override BaseEdit CreateEditorCore() { return new GridLookUpEdit(); }
	}

	public class RepositoryItemGridLookUpEdit : RepositoryItemGridLookUpEditBase { }
}

namespace DevExpress.XtraEditors
{
	public class GridLookUpEdit : LookUpEditBase
	{
		protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemGridLookUpEdit(); }
		public new RepositoryItemGridLookUpEdit Properties { get { return (RepositoryItemGridLookUpEdit)base.Properties; } }
	}
}
