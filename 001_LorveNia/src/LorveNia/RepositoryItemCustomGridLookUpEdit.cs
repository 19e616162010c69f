using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace LorveNia
{
    /// <summary>The in-cell settings of a CustomGridLookUpEdit: the grid cells edit with one.</summary>
    public class RepositoryItemCustomGridLookUpEdit : RepositoryItemGridLookUpEdit
    {
        protected override BaseEdit CreateEditorCore()
        {
            return new CustomGridLookUpEdit();
        }
    }
}
