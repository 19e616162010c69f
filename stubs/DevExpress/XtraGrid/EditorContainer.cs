// Stand-in for DevExpress.XtraEditors.Container.EditorContainer and DevExpress.XtraPrinting.IPrintable
// (DevExpress is not to be had here), as FrmPeriodBFPurchase and FrmSalesInvoiceHis use them: a grid is
// cast to EditorContainer to reach its repository items, and given as the IPrintable component of a
// printable link. Both are interfaces that the grid stand-in implements; they add no behaviour.
namespace DevExpress.XtraEditors.Container
{
	public interface EditorContainer
	{
		DevExpress.XtraEditors.Repository.RepositoryItemCollection RepositoryItems { get; }
	}
}

namespace DevExpress.XtraPrinting
{
	public interface IPrintable : System.ComponentModel.IComponent
	{
	}
}

namespace DevExpress.XtraGrid
{
	public partial class GridControl : DevExpress.XtraEditors.Container.EditorContainer, DevExpress.XtraPrinting.IPrintable
	{
	}
}
