/*
 * Fills in form members that may still be null once the designer has run. Each word-named field
 * keeps the value it already has. If it has none, it takes its short-named counterpart or, for the
 * help provider and the grid columns, a new instance. The listed lookup editors then get a
 * Code/Description column pair, show Description and store Code.
 */
namespace LorveNia
{
    using System.Data;
    using System.Windows.Forms;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid.Columns;

    public partial class FrmSalesDemo
    {
        /// <summary>
        /// Creates the word-named objects that the constructor and ProcessCmdKey use and that
        /// InitializeComponent does not create.
        /// </summary>
        private void InitializeItems()
        {
            // There are two fallbacks: an existing helpProvider is kept, then HelpProvider1 is
            // tried, and a new HelpProvider is made only when both are null, so this field is
            // never null afterwards.
            helpProvider = helpProvider ?? HelpProvider1 ?? new HelpProvider();
            // This and the next five lines each keep the current value if it is set; when both the
            // field and its short-named counterpart are null, the field stays null.
            tabControl = tabControl ?? argq;
            comboBox1 = comboBox1 ?? argu;
            dataView1 = dataView1 ?? ardx;
            dataView3 = dataView3 ?? arha;
            checkBox1 = checkBox1 ?? arhk;
            dataView7 = dataView7 ?? arhg;
            // These columns are created but are not added to any view here, so a reference through
            // these fields is at least not null.
            gridColumn11 = gridColumn11 ?? new GridColumn();
            gridColumn14 = gridColumn14 ?? new GridColumn();
            gridColumn17 = gridColumn17 ?? new GridColumn();
            gridColumn21 = gridColumn21 ?? new GridColumn();
            gridColumn22 = gridColumn22 ?? new GridColumn();
            gridColumn23 = gridColumn23 ?? new GridColumn();
            gridColumn30 = gridColumn30 ?? new GridColumn();
            gridColumn37 = gridColumn37 ?? new GridColumn();
            // The code/description lists (MiscTable items) that LoadLabel captions by column.
            foreach (RepositoryItemLookUpEdit edit in new[] { arjj, arjl, arjm, arjn, arkg, arki, arkk, arkw, arky })
            {
                // Each call adds both columns again, so running InitializeItems twice would give
                // every editor two Code and two Description columns.
                edit.Columns.AddRange(new[] { new LookUpColumnInfo("Code", "Code"), new LookUpColumnInfo("Description", "Description") });
                // The editor shows Description but writes Code to the bound field.
                edit.DisplayMember = "Description";
                edit.ValueMember = "Code";
            }
        }
    }
}
