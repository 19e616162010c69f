/*
 * Posts the cash entries that belong to the currently selected record. AllocateEntries narrows
 * cashEntriesView to that record, optionally scales each nonzero amount by a rate factor from
 * MainForm, and sends it through PostAmount or PostTwoAmounts together with two fields of the same
 * record. Both posting commands are enlisted in MainForm.Transaction before anything is posted.
 * PostingAction carries an owner form and a flag so that ShowGridLater can be invoked later
 * through Run.
 */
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
    private void AllocateEntries()
    {
        int rowIndex, position;
        double amount = 0d, secondaryAmount = 0d;
        string accountCode = "";
        // The binding position selects the one record whose entries are allocated; every posting
        // in the loop reuses its fields.
        position = this.BindingContext[recordsView].Position;

        // Enlisting the commands first keeps every posting from this call inside the shared
        // transaction.
        postAmountCommand.Transaction = MainForm.Transaction;
        postTwoAmountsCommand.Transaction = MainForm.Transaction;

        // Replaces any earlier filter, so the loop sees only entries matching the current record's
        // key value.
        this.cashEntriesView.RowFilter = StringTable.Lookup(1107996) + recordsView[position][StringTable.Lookup(356719)].ToString() + StringTable.Lookup(675629);
        for (int i = 0; i < cashEntriesView.Count; i++)
        {
            try
            {
                // A value that cannot be cast to double, such as a null cell, counts as 0, and the
                // entry is then skipped.
                amount = (double)cashEntriesView[i][StringTable.Lookup(24908)];
            }
            catch { amount = 0d; }

            accountCode = cashEntriesView[i][StringTable.Lookup(24433)].ToString();
            if (amount != 0d)
            {
                double rate = 0d;
                // The rate is looked up only when this flag column is true.
                if ((bool)cashEntriesView[i][StringTable.Lookup(101172)])
                {
                    rate = MainForm.GetRateFactor((string)cashEntriesView[i][StringTable.Lookup(24433)], (string)cashEntriesView[i][StringTable.Lookup(101158)]); // Buscar la tasa de cambio en la moneda
                }

                // A rate of 0 or below leaves the amount unscaled; for example, 100 with a rate of
                // 1.5 becomes 150.
                if (rate > 0d)
                { 
                    amount *= rate; 
                }
                // Entries with either of these two type values post a pair of amounts; all others
                // post a single amount.
                if (cashEntriesView[i][StringTable.Lookup(101182)].ToString().Trim() == StringTable.Lookup(817730) || cashEntriesView[i][StringTable.Lookup(101182)].ToString().Trim() == StringTable.Lookup(721462))
                {
                    try
                    {
                        secondaryAmount = (double)cashEntriesView[i][StringTable.Lookup(100266)];
                    }
                    catch { secondaryAmount = 0d; }

                    // The filter is cleared so Find searches every account row; when no row
                    // matches, it returns -1 and nothing is posted for this entry.
                    accountsView.RowFilter = "";
                    rowIndex = accountsView.Find(accountCode);
                    if (rowIndex != -1)
                    {
                        // When the entry's currency column matches the account's, the converted
                        // amount goes first; otherwise the two amounts swap places.
                        if (cashEntriesView[i][StringTable.Lookup(101158)].ToString().Trim() == accountsView[rowIndex][StringTable.Lookup(101158)].ToString().Trim())
                        {
                            PostTwoAmounts(amount, secondaryAmount, accountCode,
                                recordsView[position][StringTable.Lookup(356240)].ToString(),
                                recordsView[position][StringTable.Lookup(356231)].ToString());
                        }
                        else
                        {
                            PostTwoAmounts(secondaryAmount, amount, accountCode,
                                recordsView[position][StringTable.Lookup(356240)].ToString(),
                                recordsView[position][StringTable.Lookup(356231)].ToString());
                        }
                    }
                }
                else
                {
                    PostAmount(amount, accountCode,
                        recordsView[position][StringTable.Lookup(356240)].ToString(), 
                        recordsView[position][StringTable.Lookup(356231)].ToString());
                }
            }
        }
    }

    /// <summary>
    /// Captures the owner and flag so that the ShowGridLater call can be run later without
    /// arguments.
    /// </summary>
    private sealed class PostingAction
    {
        public LedgerAllocator Owner;
        public bool Value;

        public PostingAction()
        {
        }

        /// <summary>
        /// Owner must be set before Run is called.
        /// </summary>
        internal void Run()
        {
            Owner.ShowGridLater(Value);
        }
    }
}
