using DevExpress.XtraEditors;

namespace LorveNia
{
    /// <summary>The lookup editor the entry screens use to pick a currency, a country, an account or a payee.</summary>
    public class AccLookUpEdit : LookUpEdit
    {
    }
}
