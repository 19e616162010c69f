/*
 * Copies an inventory entry between bound views and the database. SaveEntry inserts every
 * linesView line and then every movementsView row through two reused ODBC commands. All of these
 * inserts run on MainForm.Transaction, and each command carries MainForm.StartTime. ReloadEntry
 * empties the three views, reads entries on MainForm.ConnectionPrimary, and moves to the entry
 * named in buttonEdit1 if entriesView has rows. AddValueLines adds lines seeded from movementsView
 * by filtering it once per value and then clearing the filter, while PostedUpdate keeps a form and
 * a flag for a later ShowGridLater call.
 */
using System;
using System.Windows.Forms;
using System.Data;
using LorveNia;
using System.Data.Odbc;

public partial class InventoryForm2 : BaseForm
{
    /// <summary>
    /// Writes the entry to the database on the shared MainForm.Transaction: first one row per linesView
    /// line, then one row per movementsView row. Commands run only while writeEnabled is true. A failing row is
    /// passed to HandleWriteError and the loop moves on, so the remaining rows are still attempted.
    /// </summary>
    private void SaveEntry()
    {
        // The transaction is set once before the loop, so each line insert in it runs inside
        // MainForm.Transaction rather than on its own.
        insertLineCommand.Transaction = MainForm.Transaction;
        // The same command object serves every line: each parameter is overwritten on each pass,
        // so no value is left over from the previous line.
        for (int i = 0; i < linesView.Count; i++)
        {
            // Company code comes from MainForm rather than from the line, so every inserted line
            // carries the same value here, and the next parameter is always false.
            insertLineCommand.Parameters[StringTable.Lookup(30458)].Value = MainForm.CompanyCode;
            insertLineCommand.Parameters[StringTable.Lookup(27580)].Value = false;
            insertLineCommand.Parameters[StringTable.Lookup(355795)].Value = linesView[i][StringTable.Lookup(355795)];
            insertLineCommand.Parameters[StringTable.Lookup(29260)].Value = linesView[i][StringTable.Lookup(29260)];
            insertLineCommand.Parameters[StringTable.Lookup(24194)].Value = linesView[i][StringTable.Lookup(24194)];
            insertLineCommand.Parameters[StringTable.Lookup(29191)].Value = linesView[i][StringTable.Lookup(29191)];
            insertLineCommand.Parameters[StringTable.Lookup(29185)].Value = linesView[i][StringTable.Lookup(29185)];
            insertLineCommand.Parameters[StringTable.Lookup(26167)].Value = linesView[i][StringTable.Lookup(26167)];
            insertLineCommand.Parameters[StringTable.Lookup(29567)].Value = linesView[i][StringTable.Lookup(29567)];
            insertLineCommand.Parameters[StringTable.Lookup(24248)].Value = linesView[i][StringTable.Lookup(24248)];
            insertLineCommand.Parameters[StringTable.Lookup(27644)].Value = linesView[i][StringTable.Lookup(27644)];
            insertLineCommand.Parameters[StringTable.Lookup(355806)].Value = linesView[i][StringTable.Lookup(355806)];
            insertLineCommand.Parameters[StringTable.Lookup(220006)].Value = linesView[i][StringTable.Lookup(220006)];
            insertLineCommand.Parameters[StringTable.Lookup(356330)].Value = linesView[i][StringTable.Lookup(356330)];
            insertLineCommand.Parameters[StringTable.Lookup(29443)].Value = linesView[i][StringTable.Lookup(29443)];
            insertLineCommand.Parameters[StringTable.Lookup(24381)].Value = linesView[i][StringTable.Lookup(24381)];
            insertLineCommand.Parameters[StringTable.Lookup(354859)].Value = linesView[i][StringTable.Lookup(354859)];
            insertLineCommand.Parameters[StringTable.Lookup(24337)].Value = linesView[i][StringTable.Lookup(24337)];
            // CompanyCode fills a second parameter as well, and the two following values also come
            // from MainForm, so they match across all lines of one save.
            insertLineCommand.Parameters[StringTable.Lookup(958723)].Value = MainForm.CompanyCode;
            insertLineCommand.Parameters[StringTable.Lookup(958731)].Value = MainForm.ekew;
            insertLineCommand.Parameters[StringTable.Lookup(30411)].Value = MainForm.StartTime;

            try
            {
                // When writeEnabled is false the parameters are still filled but nothing is sent,
                // so the loop has no effect on the database.
                if (writeEnabled)
                {
                    insertLineCommand.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                // Only the exception message reaches HandleWriteError; the transaction is not
                // touched here, and the loop continues with the next line.
                HandleWriteError(ex.Message);
            }
        }

        // Movement rows join the same transaction as the lines written just above.
        insertMovementCommand.Transaction = MainForm.Transaction;
        // movementsView rows are written from last to first.
        for (int i = movementsView.Count - 1; i >= 0; i--)
        {
            insertMovementCommand.Parameters[StringTable.Lookup(30458)].Value = MainForm.CompanyCode;
            insertMovementCommand.Parameters[StringTable.Lookup(29684)].Value = movementsView[i][StringTable.Lookup(29684)];
            insertMovementCommand.Parameters[StringTable.Lookup(28831)].Value = movementsView[i][StringTable.Lookup(28831)];
            insertMovementCommand.Parameters[StringTable.Lookup(24433)].Value = movementsView[i][StringTable.Lookup(24433)];
            insertMovementCommand.Parameters[StringTable.Lookup(100259)].Value = movementsView[i][StringTable.Lookup(100259)];
            insertMovementCommand.Parameters[StringTable.Lookup(26167)].Value = movementsView[i][StringTable.Lookup(26167)];
            insertMovementCommand.Parameters[StringTable.Lookup(25507)].Value = movementsView[i][StringTable.Lookup(25507)];
            insertMovementCommand.Parameters[StringTable.Lookup(24248)].Value = movementsView[i][StringTable.Lookup(24248)];
            insertMovementCommand.Parameters[StringTable.Lookup(27644)].Value = movementsView[i][StringTable.Lookup(27644)];
            // This parameter is the constant false for every movement row, not a value taken from
            // the row.
            insertMovementCommand.Parameters[StringTable.Lookup(29443)].Value = false;
            insertMovementCommand.Parameters[StringTable.Lookup(24908)].Value = movementsView[i][StringTable.Lookup(24908)];
            insertMovementCommand.Parameters[StringTable.Lookup(100266)].Value = movementsView[i][StringTable.Lookup(100266)];
            insertMovementCommand.Parameters[StringTable.Lookup(24381)].Value = movementsView[i][StringTable.Lookup(24381)];
            insertMovementCommand.Parameters[StringTable.Lookup(101172)].Value = movementsView[i][StringTable.Lookup(101172)];
            insertMovementCommand.Parameters[StringTable.Lookup(101158)].Value = movementsView[i][StringTable.Lookup(101158)];
            insertMovementCommand.Parameters[StringTable.Lookup(101182)].Value = movementsView[i][StringTable.Lookup(101182)];
            insertMovementCommand.Parameters[StringTable.Lookup(219552)].Value = movementsView[i][StringTable.Lookup(219552)];
            insertMovementCommand.Parameters[StringTable.Lookup(100286)].Value = movementsView[i][StringTable.Lookup(29684)];
            insertMovementCommand.Parameters[StringTable.Lookup(100164)].Value = movementsView[i][StringTable.Lookup(100164)];
            insertMovementCommand.Parameters[StringTable.Lookup(101724)].Value = movementsView[i][StringTable.Lookup(101724)];
            insertMovementCommand.Parameters[StringTable.Lookup(100253)].Value = movementsView[i][StringTable.Lookup(100253)];
            insertMovementCommand.Parameters[StringTable.Lookup(100232)].Value = movementsView[i][StringTable.Lookup(100232)];
            insertMovementCommand.Parameters[StringTable.Lookup(29567)].Value = movementsView[i][StringTable.Lookup(29567)];
            insertMovementCommand.Parameters[StringTable.Lookup(29185)].Value = movementsView[i][StringTable.Lookup(29185)];
            // MainForm.StartTime is also used for the lines, so all rows written in one call share
            // the same value.
            insertMovementCommand.Parameters[StringTable.Lookup(30411)].Value = MainForm.StartTime;

            try
            {
                if (writeEnabled)
                {
                    insertMovementCommand.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                HandleWriteError(ex.Message);
            }
        }
    }

    /// <summary>
    /// Clears the entry, movement and line views, loads entries through selectEntriesCommand on the
    /// primary connection, then re-enables the grid and moves to the entry whose key is in
    /// buttonEdit1.Text.
    /// </summary>
    private void ReloadEntry()
    {
        try
        {
            // Each clear has its own try block, so if one table cannot be cleared, the remaining
            // ones are still cleared.
            entriesView.Table.Clear();
        }
        catch
        {
        }

        try
        {
            movementsView.Table.Clear();
        }
        catch
        {
        }

        try
        {
            linesView.Table.Clear();
        }
        catch
        {
        }

        // The connection is opened only if it is Closed; if it is in any other state, it is left
        // as it is.
        if (MainForm.ConnectionPrimary.State == ConnectionState.Closed)
        {
            MainForm.ConnectionPrimary.Open();
        }

        try
        {
            // An exception from ExecuteReader or Load is caught and ignored, so the method still
            // closes the connection and checks entriesView.Count.
            inventoryData.favs.Load(selectEntriesCommand.ExecuteReader());
        }
        catch
        {
        }

        // The connection is closed in every case, including when it was already open on entry.
        MainForm.ConnectionPrimary.Close();

        // The display is refreshed only when entriesView has rows after the reload. With an empty result,
        // the cleared views are left as they are.
        if (entriesView.Count > 0)
        {
            // The grid is enabled before MoveToEntry, so the move happens on an active grid.
            SetGridEnabled(true);
            MoveToEntry(buttonEdit1.Text);
        }
    }

    /// <summary>
    /// Adds one linesView line per value in lineValues. Each new line is seeded from the first movementsView row that
    /// matches that value.
    /// </summary>
    private void AddValueLines()
    {
        MainForm.BaseDate.AddDays(360);
        // With an empty lineValues no lines are added, and only the filter reset below runs.
        for (int i = 0; i < lineValues.Count; i++)
        {
            // The filter narrows movementsView to rows matching lineValues[i], and movementsView[0] below is the first
            // match. If there is no match, indexing movementsView[0] throws.
            movementsView.RowFilter = StringTable.Lookup(1113356) + lineValues[i].ToString() + StringTable.Lookup(675629);
            // Adding through the BindingContext makes the new row Current, and currentLine keeps a
            // reference to it after the method returns.
            this.BindingContext[linesView].AddNew();
            currentLine = (DataRowView)this.BindingContext[linesView].Current;
            // Six columns are copied from the first matching movement row; other columns of the
            // new line keep their defaults unless set below.
            currentLine[StringTable.Lookup(27644)] = movementsView[0][StringTable.Lookup(27644)];
            currentLine[StringTable.Lookup(24248)] = movementsView[0][StringTable.Lookup(24248)];
            currentLine[StringTable.Lookup(24194)] = movementsView[0][StringTable.Lookup(24194)];
            currentLine[StringTable.Lookup(29191)] = movementsView[0][StringTable.Lookup(29191)];
            currentLine[StringTable.Lookup(29185)] = movementsView[0][StringTable.Lookup(29185)];
            currentLine[StringTable.Lookup(29567)] = movementsView[0][StringTable.Lookup(29567)];
            // The checked state of radioButton1 decides which of the two stored strings this
            // column receives.
            if (radioButton1.Checked)
            {
                currentLine[StringTable.Lookup(220006)] = StringTable.Lookup(687596);
            }
            else
            {
                currentLine[StringTable.Lookup(220006)] = StringTable.Lookup(675816);
            }
            // The value stored here depends on whether viewKind equals 1.
            if (viewKind == 1)
            {
                currentLine[StringTable.Lookup(24381)] = StringTable.Lookup(886078);
            }
            else
            {
                currentLine[StringTable.Lookup(24381)] = StringTable.Lookup(845179);
            }
            // Every new line starts with this column set to false, whichever radio button or
            // viewKind applies.
            currentLine[StringTable.Lookup(29443)] = false;
        }
        // The filter is reset so that later code sees every movementsView row again.
        movementsView.RowFilter = "";
    }

    /// <summary>
    /// Holds an owner form and a flag so that ShowGridLater can be invoked later with that flag.
    /// </summary>
    private sealed class PostedUpdate
    {
        /// <summary>
        /// owner must be set before ApplyUpdate runs, since ApplyUpdate dereferences it.
        /// </summary>
        public InventoryForm2 owner;
        /// <summary>
        /// flag is passed unchanged to ShowGridLater.
        /// </summary>
        public bool flag;

        /// <summary>
        /// The constructor sets nothing, so both fields are filled in after construction.
        /// </summary>
        public PostedUpdate()
        {
        }

        /// <summary>
        /// ApplyUpdate takes no arguments, so the call can be queued as a parameterless method
        /// while the form and flag travel in the object.
        /// </summary>
        internal void ApplyUpdate()
        {
            owner.ShowGridLater(flag);
        }
    }
}
