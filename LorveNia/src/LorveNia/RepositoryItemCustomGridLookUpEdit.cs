using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace LorveNia
{
    /// <summary>The in-cell settings of a CustomGridLookUpEdit: the grid cells edit with one.</summary>
    public class RepositoryItemCustomGridLookUpEdit : RepositoryItemGridLookUpEdit
    {
        readonly RepositoryItemCollection repositoryItems = new RepositoryItemCollection();

        /// <summary>The in-cell editors of the popup grid's columns.</summary>
        public RepositoryItemCollection RepositoryItems { get { return repositoryItems; } }

        protected override BaseEdit CreateEditorCore()
        {
            return new CustomGridLookUpEdit();
        }
    }
}
