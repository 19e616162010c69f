using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace LorveNia
{
    /// <summary>
    /// A grid lookup editor whose view (a CustomGridView) gets the text the user types, as its
    /// SearchText.
    /// </summary>
    public class CustomGridLookUpEdit : GridLookUpEdit
    {
        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemCustomGridLookUpEdit();
        }

        protected override void OnTextCommitted(string text)
        {
            CustomGridView view = Properties.View as CustomGridView;
            if (view != null)
            {
                view.SearchText = text;
            }
            base.OnTextCommitted(text);
        }
    }
}
