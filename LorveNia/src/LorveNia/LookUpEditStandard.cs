using DevExpress.XtraEditors;

namespace LorveNia
{
    /// <summary>The lookup editor the packing screen uses to pick a sales order.</summary>
    public class LookUpEditStandard : LookUpEdit
    {
    }
}
