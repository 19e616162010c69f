using DevExpress.XtraEditors;

namespace LorveNia
{
    /// <summary>The lookup editor the repair screen uses to pick a customer.</summary>
    public class RepositoryItemGotFocusLookUpEdit : LookUpEdit
    {
    }
}
