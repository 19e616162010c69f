using System;
using System.Data.Odbc;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraPivotGrid.Data;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraReports.Extensions;
using ICSharpCode.SharpZipLib.Zip;
using JRO;

public partial class LedgerAllocator : BaseForm
{
    /// <summary>
    /// Posts every cash entry linked to the current record, all under the shared database
    /// transaction, so a failure can be rolled back as a unit.
    /// </summary>
    private void AllocateEntries()
    {
        int rowIndex, position;
        double amount = 0d, secondaryAmount = 0d;
        string accountCode = "";
        position = this.BindingContext[dicc].Position;

        // Both commands must join the open transaction before any posting runs, or their writes
        // would fall outside it.
        dhyo.Transaction = MainForm.Transaction;
        dhyq.Transaction = MainForm.Transaction;

        this.difx.RowFilter = StringTable.Lookup(1107996) + dicc[position][StringTable.Lookup(356719)].ToString() + StringTable.Lookup(675629);
        for (int i = 0; i < difx.Count; i++)
        {
            try
            {
                // A null or non-double value throws on the cast and is treated as zero, so that
                // entry is skipped.
                amount = (double)difx[i][StringTable.Lookup(24908)];
            }
            catch { amount = 0d; }

            accountCode = difx[i][StringTable.Lookup(24433)].ToString();
            if (amount != 0d)
            {
                double rate = 0d;
                // Without the conversion flag, or with a non-positive factor, the amount stays in
                // its own currency.
                if ((bool)difx[i][StringTable.Lookup(101172)])
                {
                    rate = MainForm.GetRateFactor((string)difx[i][StringTable.Lookup(24433)], (string)difx[i][StringTable.Lookup(101158)]); // Buscar la tasa de cambio en la moneda
                }

                if (rate > 0d)
                { 
                    amount *= rate; 
                }
                if (difx[i][StringTable.Lookup(101182)].ToString().Trim() == StringTable.Lookup(817730) || difx[i][StringTable.Lookup(101182)].ToString().Trim() == StringTable.Lookup(721462))
                {
                    try
                    {
                        secondaryAmount = (double)difx[i][StringTable.Lookup(100266)];
                    }
                    catch { secondaryAmount = 0d; }

                    dibv.RowFilter = "";
                    // An account not found here is silently skipped, with nothing posted for the
                    // entry.
                    rowIndex = dibv.Find(accountCode);
                    if (rowIndex != -1)
                    {
                        // When the entry's currency matches the found row's, the two amounts go in
                        // this order; otherwise they are swapped.
                        if (difx[i][StringTable.Lookup(101158)].ToString().Trim() == dibv[rowIndex][StringTable.Lookup(101158)].ToString().Trim())
                        {
                            dijd(amount, secondaryAmount, accountCode,
                                dicc[position][StringTable.Lookup(356240)].ToString(),
                                dicc[position][StringTable.Lookup(356231)].ToString());
                        }
                        else
                        {
                            dijd(secondaryAmount, amount, accountCode,
                                dicc[position][StringTable.Lookup(356240)].ToString(),
                                dicc[position][StringTable.Lookup(356231)].ToString());
                        }
                    }
                }
                else
                {
                    // All other types post only the single amount, with no secondary value.
                    dijc(amount, accountCode,
                        dicc[position][StringTable.Lookup(356240)].ToString(), 
                        dicc[position][StringTable.Lookup(356231)].ToString());
                }
            }
        }
    }

    private sealed class PostingAction
    {
        public LedgerAllocator Owner;
        public bool Value;

        public PostingAction()
        {
        }

        internal void Run()
        {
            Owner.dikc(Value);
        }
    }
}
