using DevExpress.XtraEditors;

namespace LorveNia
{
    /// <summary>The lookup editor the entry screens use to pick a currency, a country, an account or a payee.</summary>
    public class AccLookUpEdit : LookUpEdit
    {
        /// <summary>The editor's settings (its list, columns and drop-down appearance), as FrmPeriodBFSales names them.</summary>
        public DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit LookUpEdit { get { return Properties; } }
    }
}
