using System;
using System.Windows.Forms;
using System.Data;
using LorveNia;
using System.Data.Odbc;

public partial class InventoryForm2 : BaseForm
{
    /// <summary>
    /// Writes the entry to the database on the shared MainForm.Transaction: first one row per dhpl
    /// line, then one row per dhpk row. Commands run only while dhgt is true. A failing row is
    /// passed to dhtu and the loop moves on, so the remaining rows are still attempted.
    /// </summary>
    private void dhxk()
    {
        // The command must be enlisted in the shared transaction before it runs, because it
        // executes on that transaction's connection.
        dhdp.Transaction = MainForm.Transaction;
        for (int i = 0; i < dhpl.Count; i++)
        {
            // Every parameter is set again on each pass, because the same command object is reused
            // for every row.
            dhdp.Parameters[StringTable.Lookup(30458)].Value = MainForm.CompanyCode;
            dhdp.Parameters[StringTable.Lookup(27580)].Value = false;
            dhdp.Parameters[StringTable.Lookup(355795)].Value = dhpl[i][StringTable.Lookup(355795)];
            dhdp.Parameters[StringTable.Lookup(29260)].Value = dhpl[i][StringTable.Lookup(29260)];
            dhdp.Parameters[StringTable.Lookup(24194)].Value = dhpl[i][StringTable.Lookup(24194)];
            dhdp.Parameters[StringTable.Lookup(29191)].Value = dhpl[i][StringTable.Lookup(29191)];
            dhdp.Parameters[StringTable.Lookup(29185)].Value = dhpl[i][StringTable.Lookup(29185)];
            dhdp.Parameters[StringTable.Lookup(26167)].Value = dhpl[i][StringTable.Lookup(26167)];
            dhdp.Parameters[StringTable.Lookup(29567)].Value = dhpl[i][StringTable.Lookup(29567)];
            dhdp.Parameters[StringTable.Lookup(24248)].Value = dhpl[i][StringTable.Lookup(24248)];
            dhdp.Parameters[StringTable.Lookup(27644)].Value = dhpl[i][StringTable.Lookup(27644)];
            dhdp.Parameters[StringTable.Lookup(355806)].Value = dhpl[i][StringTable.Lookup(355806)];
            dhdp.Parameters[StringTable.Lookup(220006)].Value = dhpl[i][StringTable.Lookup(220006)];
            dhdp.Parameters[StringTable.Lookup(356330)].Value = dhpl[i][StringTable.Lookup(356330)];
            dhdp.Parameters[StringTable.Lookup(29443)].Value = dhpl[i][StringTable.Lookup(29443)];
            dhdp.Parameters[StringTable.Lookup(24381)].Value = dhpl[i][StringTable.Lookup(24381)];
            dhdp.Parameters[StringTable.Lookup(354859)].Value = dhpl[i][StringTable.Lookup(354859)];
            dhdp.Parameters[StringTable.Lookup(24337)].Value = dhpl[i][StringTable.Lookup(24337)];
            dhdp.Parameters[StringTable.Lookup(958723)].Value = MainForm.CompanyCode;
            dhdp.Parameters[StringTable.Lookup(958731)].Value = MainForm.ekew;
            dhdp.Parameters[StringTable.Lookup(30411)].Value = MainForm.StartTime;

            try
            {
                if (dhgt)
                {
                    dhdp.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                dhtu(ex.Message);
            }
        }

        dhdd.Transaction = MainForm.Transaction;
        // dhpk rows are written from last to first.
        for (int i = dhpk.Count - 1; i >= 0; i--)
        {
            dhdd.Parameters[StringTable.Lookup(30458)].Value = MainForm.CompanyCode;
            dhdd.Parameters[StringTable.Lookup(29684)].Value = dhpk[i][StringTable.Lookup(29684)];
            dhdd.Parameters[StringTable.Lookup(28831)].Value = dhpk[i][StringTable.Lookup(28831)];
            dhdd.Parameters[StringTable.Lookup(24433)].Value = dhpk[i][StringTable.Lookup(24433)];
            dhdd.Parameters[StringTable.Lookup(100259)].Value = dhpk[i][StringTable.Lookup(100259)];
            dhdd.Parameters[StringTable.Lookup(26167)].Value = dhpk[i][StringTable.Lookup(26167)];
            dhdd.Parameters[StringTable.Lookup(25507)].Value = dhpk[i][StringTable.Lookup(25507)];
            dhdd.Parameters[StringTable.Lookup(24248)].Value = dhpk[i][StringTable.Lookup(24248)];
            dhdd.Parameters[StringTable.Lookup(27644)].Value = dhpk[i][StringTable.Lookup(27644)];
            // This flag is always written as false for movement rows, whatever the row holds.
            dhdd.Parameters[StringTable.Lookup(29443)].Value = false;
            dhdd.Parameters[StringTable.Lookup(24908)].Value = dhpk[i][StringTable.Lookup(24908)];
            dhdd.Parameters[StringTable.Lookup(100266)].Value = dhpk[i][StringTable.Lookup(100266)];
            dhdd.Parameters[StringTable.Lookup(24381)].Value = dhpk[i][StringTable.Lookup(24381)];
            dhdd.Parameters[StringTable.Lookup(101172)].Value = dhpk[i][StringTable.Lookup(101172)];
            dhdd.Parameters[StringTable.Lookup(101158)].Value = dhpk[i][StringTable.Lookup(101158)];
            dhdd.Parameters[StringTable.Lookup(101182)].Value = dhpk[i][StringTable.Lookup(101182)];
            dhdd.Parameters[StringTable.Lookup(219552)].Value = dhpk[i][StringTable.Lookup(219552)];
            dhdd.Parameters[StringTable.Lookup(100286)].Value = dhpk[i][StringTable.Lookup(29684)];
            dhdd.Parameters[StringTable.Lookup(100164)].Value = dhpk[i][StringTable.Lookup(100164)];
            dhdd.Parameters[StringTable.Lookup(101724)].Value = dhpk[i][StringTable.Lookup(101724)];
            dhdd.Parameters[StringTable.Lookup(100253)].Value = dhpk[i][StringTable.Lookup(100253)];
            dhdd.Parameters[StringTable.Lookup(100232)].Value = dhpk[i][StringTable.Lookup(100232)];
            dhdd.Parameters[StringTable.Lookup(29567)].Value = dhpk[i][StringTable.Lookup(29567)];
            dhdd.Parameters[StringTable.Lookup(29185)].Value = dhpk[i][StringTable.Lookup(29185)];
            dhdd.Parameters[StringTable.Lookup(30411)].Value = MainForm.StartTime;

            try
            {
                if (dhgt)
                {
                    dhdd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                dhtu(ex.Message);
            }
        }
    }

    /// <summary>
    /// Reloads the entry. The three views are emptied first so that rows from the previous entry
    /// never mix with the reloaded data.
    /// </summary>
    private void dhxl()
    {
        try
        {
            dhjd.Table.Clear();
        }
        catch
        {
        }

        try
        {
            dhpk.Table.Clear();
        }
        catch
        {
        }

        try
        {
            dhpl.Table.Clear();
        }
        catch
        {
        }

        // The connection is opened only when closed, so an already open state does not throw. It
        // is closed again after the load.
        if (MainForm.ConnectionPrimary.State == ConnectionState.Closed)
        {
            MainForm.ConnectionPrimary.Open();
        }

        try
        {
            // The reader is passed straight to Load, which consumes it while the connection is
            // still open.
            dhjg.favs.Load(dhdh.ExecuteReader());
        }
        catch
        {
        }

        MainForm.ConnectionPrimary.Close();

        // The display is refreshed only when dhjd has rows after the reload. With an empty result,
        // the cleared views are left as they are.
        if (dhjd.Count > 0)
        {
            dhuq(true);
            dhrk(buttonEdit1.Text);
        }
    }

    /// <summary>
    /// Adds one dhpl line per value in dhpv. Each new line is seeded from the first dhpk row that
    /// matches that value.
    /// </summary>
    private void dhxm()
    {
        MainForm.BaseDate.AddDays(360);
        for (int i = 0; i < dhpv.Count; i++)
        {
            // The filter narrows dhpk to rows matching dhpv[i], and dhpk[0] below is the first
            // match. If there is no match, indexing dhpk[0] throws.
            dhpk.RowFilter = StringTable.Lookup(1113356) + dhpv[i].ToString() + StringTable.Lookup(675629);
            // AddNew through the BindingContext makes the new row current, so Current on the next
            // line returns it.
            this.BindingContext[dhpl].AddNew();
            dhgc = (DataRowView)this.BindingContext[dhpl].Current;
            dhgc[StringTable.Lookup(27644)] = dhpk[0][StringTable.Lookup(27644)];
            dhgc[StringTable.Lookup(24248)] = dhpk[0][StringTable.Lookup(24248)];
            dhgc[StringTable.Lookup(24194)] = dhpk[0][StringTable.Lookup(24194)];
            dhgc[StringTable.Lookup(29191)] = dhpk[0][StringTable.Lookup(29191)];
            dhgc[StringTable.Lookup(29185)] = dhpk[0][StringTable.Lookup(29185)];
            dhgc[StringTable.Lookup(29567)] = dhpk[0][StringTable.Lookup(29567)];
            // The value stored here depends only on which radio button is checked.
            if (radioButton1.Checked)
            {
                dhgc[StringTable.Lookup(220006)] = StringTable.Lookup(687596);
            }
            else
            {
                dhgc[StringTable.Lookup(220006)] = StringTable.Lookup(675816);
            }
            // The value stored here depends on whether dhhj equals 1.
            if (dhhj == 1)
            {
                dhgc[StringTable.Lookup(24381)] = StringTable.Lookup(886078);
            }
            else
            {
                dhgc[StringTable.Lookup(24381)] = StringTable.Lookup(845179);
            }
            dhgc[StringTable.Lookup(29443)] = false;
        }
        // The filter is reset so that later code sees every dhpk row again.
        dhpk.RowFilter = "";
    }

    /// <summary>
    /// Holds an owner form and a flag so that dhul can be invoked later with that flag.
    /// </summary>
    private sealed class PostedUpdate
    {
        public InventoryForm2 owner;
        public bool flag;

        public PostedUpdate()
        {
        }

        internal void ApplyUpdate()
        {
            owner.dhul(flag);
        }
    }
}
