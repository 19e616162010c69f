using DevExpress.XtraEditors;

namespace LorveNia
{
    /// <summary>The lookup editor the screens use to pick a customer, an account or an employee.</summary>
    public class bk : LookUpEdit
    {
    }
}
