/*
 * Loads the form's data tables and lists from two database connections, keeps a resource settings
 * file in step with the chosen database path, reads one settings row into form fields, and resets
 * the menu when no MDI child has a caption. LoadAllTables first runs one parameterised ODBC query
 * on ConnectionPrimary, then opens a second connection from DbProviderClass and reuses a single
 * command for every later query, closing it at the end. SyncResourceFile reads four keys from the
 * file at SettingsFilePath, rewrites the file with those values plus a path entry, then always
 * calls ConfigLoader.LoadConfig. LoadSettings needs Command to be usable with an open connection
 * before it runs.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Data.Odbc;
using System.Resources;
using System.Windows.Forms;

public partial class MainForm : Form
{
    private void LoadAllTables()
    {
        // ODBC binds parameters by position, not by name, so the order of the two Add calls must
        // match the order of the placeholders in the query text.
        OdbcCommand objCommand = new OdbcCommand();
        objCommand.Connection = ConnectionPrimary;

        objCommand.CommandText = StringTable.Lookup(1678851);

        // The two values bound here span 61 days, from 60 days before BaseDate to the day after
        // it.
        objCommand.Parameters.Add(StringTable.Lookup(1679030), OdbcType.DateTime).Value = BaseDate.AddDays(-60);
        objCommand.Parameters.Add(StringTable.Lookup(1678983), OdbcType.DateTime).Value = BaseDate.AddDays(1);

        if (ConnectionPrimary.State == ConnectionState.Closed)
        {
            ConnectionPrimary.Open();
        }

        try
        {
            // If the query or the load throws, t_VAT_HeadMono keeps whatever rows it had and the
            // method continues.
            CommonData.t_VAT_HeadMono.Load(objCommand.ExecuteReader());
        }
        catch
        {
        }

        ConnectionPrimary.Close();

        new LorveNia.DbFactoryClass();
        LorveNia.DbProviderClass dsCon = new LorveNia.DbProviderClass();
        LorveNia.DbFactoryClass tbCon = new LorveNia.DbFactoryClass();

        // Only the factory from tbCon is kept in ProviderFactory, but the connection and command
        // below come from dsCon.
        ProviderFactory = tbCon.GetDbFactory();


        DbConnection objConn = dsCon.GetConnection();
        DbCommand objCmd = dsCon.GetCommand();
        objCmd.Connection = objConn;

        objCmd.CommandText = StringTable.Lookup(1678996);

        objConn.Open();

        try
        {
            CommonData.t_CUST.Load(objCmd.ExecuteReader());
        }
        catch
        {
        }

        objCmd.CommandText = StringTable.Lookup(1679138);

        try
        {
            CommonData.t_SUPP.Load(objCmd.ExecuteReader());
        }
        catch
        {
        }

        // SelectedCode is joined straight into the query text between two fixed fragments.
        objCmd.CommandText = StringTable.Lookup(1679212) + SelectedCode + StringTable.Lookup(1679285);

        try
        {
            CommonData.t_PRODUCT.Load(objCmd.ExecuteReader());
        }
        catch
        {
        }

        objCmd.CommandText = StringTable.Lookup(1679238);

        try
        {
            CommonData.t_PG.Load(objCmd.ExecuteReader());
        }
        catch
        {
            // If loading t_PG throws, a non-query command runs and the same select is retried
            // once. A second failure is ignored, but an exception from ExecuteNonQuery itself is
            // not caught here.
            objCmd.CommandText = StringTable.Lookup(1679302);
            objCmd.ExecuteNonQuery();
            objCmd.CommandText = StringTable.Lookup(1679238);
            try
            {
                CommonData.t_PG.Load(objCmd.ExecuteReader());
            }
            catch
            {
            }
        }

        if (eker == StringTable.Lookup(681669))
        {
            objCmd.CommandText = StringTable.Lookup(914866);
        }
        else
        {
            objCmd.CommandText = StringTable.Lookup(914094);
        }

        try
        {
            CommonData.t_PG_Sec.Load(objCmd.ExecuteReader());
        }
        catch
        {
        }

        objCmd.CommandText = StringTable.Lookup(1678392);

        try
        {
            CommonData.t_VAT.Load(objCmd.ExecuteReader());
        }
        catch
        {
        }

        objCmd.CommandText = StringTable.Lookup(1678423) + SelectedCode;
        try
        {
            // ExecuteScalar's result goes through ToString and double.Parse with the current
            // culture. A null result, DBNull, or text that will not parse all land in the catch
            // and give 0.
            BalanceTotal = double.Parse(objCmd.ExecuteScalar().ToString());
        }
        catch
        {
            BalanceTotal = 0;
        }

        objCmd.CommandText = StringTable.Lookup(1678470);
        // ExecuteReader is outside any try here, so a failing query ends the whole method instead
        // of being skipped like the table loads above.
        DbDataReader objRd = objCmd.ExecuteReader();
        while (objRd.Read())
        {
            try
            {
                // Column 0 is cast to string and column 1 is read with GetString, so a row with
                // DBNull in either column throws. Only that row is skipped, and reading continues.
                ekem.Add(new LorveNia.MiscTable((string)objRd[0], objRd.GetString(1)));
            }
            catch
            {
            }
        }
        // The reader must be closed before objCmd runs another query, because many providers allow
        // only one open reader per connection.
        objRd.Close();

        if (eker == StringTable.Lookup(681669))
        {
            objCmd.CommandText = StringTable.Lookup(1678580);
        }
        else
        {
            objCmd.CommandText = StringTable.Lookup(1678595);
        }
        objRd = objCmd.ExecuteReader();
        while (objRd.Read())
        {
            try
            {
                // Rows from this query are appended to ekem after the rows from the first list
                // query. Neither ekem nor eken is cleared in this method, so each call adds to
                // what is already there.
                ekem.Add(new LorveNia.MiscTable((string)objRd[0], objRd.GetString(1)));
            }
            catch
            {
            }
        }
        objRd.Close();

        objCmd.CommandText = StringTable.Lookup(1678664);
        objRd = objCmd.ExecuteReader();
        while (objRd.Read())
        {
            try
            {
                eken.Add(new LorveNia.MiscTable((string)objRd[0], objRd.GetString(1)));
            }
            catch
            {
            }
        }
        objRd.Close();

        objCmd.CommandText = StringTable.Lookup(1678780);

        try
        {
            CommonData.t_Other.Load(objCmd.ExecuteReader());
        }
        catch
        {
        }
        objConn.Close();
    }

    private void SyncResourceFile()
    {
        string fileExt;
        string resourceValue1 = string.Empty;
        string resourceValue2 = string.Empty;
        string resourceValue3 = string.Empty;
        string resourceValue4 = string.Empty;
        // Only the four matching keys keep their values; every other key in the file is lost when
        // it is rewritten below. If the file is missing or cannot be read, the four values stay
        // empty and are written back empty.
        try
        {
            IResourceReader reader = new ResourceReader(SettingsFilePath);
            IDictionaryEnumerator enumerator = reader.GetEnumerator();
            while (enumerator.MoveNext())
            {
                if (enumerator.Key.ToString() == StringTable.Lookup(862463))
                {
                    resourceValue1 = (string)enumerator.Value;
                }
                if (enumerator.Key.ToString() == StringTable.Lookup(862419))
                {
                    resourceValue2 = (string)enumerator.Value;
                }
                if (enumerator.Key.ToString() == StringTable.Lookup(861370))
                {
                    resourceValue3 = (string)enumerator.Value;
                }
                if (enumerator.Key.ToString() == StringTable.Lookup(861315))
                {
                    resourceValue4 = (string)enumerator.Value;
                }
            }
            reader.Close();
        }
        catch
        {
        }
        // When ekin is true, no dialog is shown and the path is built from
        // Application.StartupPath.
        if (ekin)
        {
            DatabasePath = Application.StartupPath + StringTable.Lookup(1677981);
            // ResourceWriter replaces the whole file, which is why the four values read above are
            // added again alongside the path entry.
            ResourceWriter writer = new ResourceWriter(SettingsFilePath);
            writer.AddResource(StringTable.Lookup(862408), Application.StartupPath + StringTable.Lookup(1677981));
            writer.AddResource(StringTable.Lookup(862463), resourceValue1);
            writer.AddResource(StringTable.Lookup(862419), resourceValue2);
            writer.AddResource(StringTable.Lookup(861370), resourceValue3);
            writer.AddResource(StringTable.Lookup(861315), resourceValue4);
            // The resource file is only generated on Close, so the file stays incomplete until
            // this call.
            writer.Close();
        }
        else
        {
            OpenFileDialog.Title = StringTable.Lookup(862139);
            OpenFileDialog.RestoreDirectory = true;
            OpenFileDialog.FileName = Application.StartupPath + StringTable.Lookup(861323);
            OpenFileDialog.Filter = StringTable.Lookup(862517);
            if (OpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                fileExt = OpenFileDialog.FileName;
                int extIndex = fileExt.LastIndexOf(StringTable.Lookup(686613));
                // This takes four characters starting at the last match of the lookup string. For
                // a 20-character name with the match at index 16, Substring(16, 4) gives the last
                // four characters. With the match at index 18, 18 + 4 exceeds 20, so the result is
                // empty and the file is rejected.
                fileExt = extIndex >= 0 && extIndex + 4 <= fileExt.Length ? fileExt.Substring(extIndex, 4) : string.Empty;
                // The non-short-circuit & evaluates both sides. Only the chosen extension is
                // upper-cased, so its case does not matter.
                if (OpenFileDialog.FileName != string.Empty & fileExt.ToUpper() == StringTable.Lookup(862488))
                {
                    DatabasePath = OpenFileDialog.FileName;
                    ResourceWriter writer = new ResourceWriter(SettingsFilePath);
                    writer.AddResource(StringTable.Lookup(862408), OpenFileDialog.FileName);
                    writer.AddResource(StringTable.Lookup(862463), resourceValue1);
                    writer.AddResource(StringTable.Lookup(862419), resourceValue2);
                    writer.AddResource(StringTable.Lookup(861370), resourceValue3);
                    writer.AddResource(StringTable.Lookup(861315), resourceValue4);
                    writer.Close();
                }
            }
            else
            {
                // IsDirty is cleared only on cancel. A chosen file with the wrong extension leaves
                // IsDirty as it was and leaves the settings file unchanged.
                IsDirty = false;
            }
            OpenFileDialog.Dispose();
        }
        // LoadConfig runs on every path, including a cancelled dialog and a failed read.
        ConfigLoader configLoader = new ConfigLoader();
        configLoader.LoadConfig();
    }

    private void LoadSettings()
    {
        IsDirty = true;
        bool isConfigured = false;
        Command.CommandText = StringTable.Lookup(1678058);
        DbDataReader objRd = Command.ExecuteReader();
        // Only the first row of the result is read.
        if (objRd.Read())
        {
            // Each try block stops at its first failing column, so earlier fields in that block
            // keep their new values and later ones keep their old ones. For example, if the
            // UseTaxRounding column is DBNull, isConfigured and UseBarcodes are set but the three
            // fields after it are not.
            try
            {
                // isConfigured is read first, so a failure here leaves it false and the setup
                // dialog opens at the end.
                isConfigured = (bool)objRd[StringTable.Lookup(226717)];
                UseBarcodes = (bool)objRd[StringTable.Lookup(225896)];
                UseTaxRounding = (bool)objRd[StringTable.Lookup(27548)];
                ShowPrices = (bool)objRd[StringTable.Lookup(225850)];
                EnableAuditLog = (bool)objRd[StringTable.Lookup(226151)];
                EnablePrinting = (bool)objRd[StringTable.Lookup(226160)];
            }
            catch
            {
            }
            try
            {
                isRegistered = (bool)objRd[StringTable.Lookup(225834)];
            }
            catch
            {
            }
            try
            {
                DecimalPlaces = int.Parse(objRd[StringTable.Lookup(226808)].ToString());
                ekic = int.Parse(objRd[StringTable.Lookup(100161)].ToString());
                SlotsPerRow = int.Parse(objRd[StringTable.Lookup(225814)].ToString());
                CompanyName = objRd[StringTable.Lookup(28455)].ToString().Trim();
                CompanyAddress = objRd[StringTable.Lookup(27263)].ToString().Trim();
            }
            catch
            {
            }
            try
            {
                // All five arrays are written at indexes 0 to 6, so each must hold at least seven
                // elements. Otherwise the catch skips the rest of the block, including ReportTitle
                // and FilterText.
                ColumnHeaders[0] = objRd[StringTable.Lookup(100128)].ToString().Trim();
                ColumnHeaders[1] = objRd[StringTable.Lookup(100029)].ToString().Trim();
                ColumnHeaders[2] = objRd[StringTable.Lookup(99975)].ToString().Trim();
                ColumnHeaders[3] = objRd[StringTable.Lookup(99985)].ToString().Trim();
                ColumnHeaders[4] = objRd[StringTable.Lookup(100048)].ToString().Trim();
                ColumnHeaders[5] = objRd[StringTable.Lookup(100057)].ToString().Trim();
                ColumnHeaders[6] = objRd[StringTable.Lookup(100035)].ToString().Trim();
                ColumnFormats[0] = objRd[StringTable.Lookup(225917)].ToString().Trim();
                ColumnFormats[1] = objRd[StringTable.Lookup(226697)].ToString().Trim();
                ColumnFormats[2] = objRd[StringTable.Lookup(226707)].ToString().Trim();
                ColumnFormats[3] = objRd[StringTable.Lookup(226786)].ToString().Trim();
                ColumnFormats[4] = objRd[StringTable.Lookup(225891)].ToString().Trim();
                ColumnFormats[5] = objRd[StringTable.Lookup(225906)].ToString().Trim();
                ColumnFormats[6] = objRd[StringTable.Lookup(225796)].ToString().Trim();
                ColumnWidths[0] = objRd[StringTable.Lookup(100134)].ToString().Trim();
                ColumnWidths[1] = objRd[StringTable.Lookup(225859)].ToString().Trim();
                ColumnWidths[2] = objRd[StringTable.Lookup(225869)].ToString().Trim();
                ColumnWidths[3] = objRd[StringTable.Lookup(225879)].ToString().Trim();
                ColumnWidths[4] = objRd[StringTable.Lookup(225885)].ToString().Trim();
                ColumnWidths[5] = objRd[StringTable.Lookup(225954)].ToString().Trim();
                ColumnWidths[6] = objRd[StringTable.Lookup(225965)].ToString().Trim();
                ColumnAlignments[0] = objRd[StringTable.Lookup(225927)].ToString().Trim();
                ColumnAlignments[1] = objRd[StringTable.Lookup(225933)].ToString().Trim();
                ColumnAlignments[2] = objRd[StringTable.Lookup(225943)].ToString().Trim();
                ColumnAlignments[3] = objRd[StringTable.Lookup(226017)].ToString().Trim();
                ColumnAlignments[4] = objRd[StringTable.Lookup(226023)].ToString().Trim();
                ColumnAlignments[5] = objRd[StringTable.Lookup(226028)].ToString().Trim();
                ColumnAlignments[6] = objRd[StringTable.Lookup(226039)].ToString().Trim();
                ColumnCaptions[0] = objRd[StringTable.Lookup(226001)].ToString().Trim();
                ColumnCaptions[1] = objRd[StringTable.Lookup(226007)].ToString().Trim();
                ColumnCaptions[2] = objRd[StringTable.Lookup(226081)].ToString().Trim();
                ColumnCaptions[3] = objRd[StringTable.Lookup(226091)].ToString().Trim();
                ColumnCaptions[4] = objRd[StringTable.Lookup(226097)].ToString().Trim();
                ColumnCaptions[5] = objRd[StringTable.Lookup(226102)].ToString().Trim();
                ColumnCaptions[6] = objRd[StringTable.Lookup(226049)].ToString().Trim();
                ReportTitle = objRd[StringTable.Lookup(100092)].ToString().Trim();
                FilterText = objRd[StringTable.Lookup(29616)].ToString().Trim();
            }
            catch
            {
            }
        }
        objRd.Close();
        // With no row, or a first block that failed on isConfigured, SetupDialog is shown modally
        // and this method waits until it closes.
        if (!isConfigured)
        {
            SetupDialog setupDialog = new SetupDialog();
            setupDialog.ShowDialog();
        }
    }

    private void OnMdiChildChanged(object sender, System.EventArgs e)
    {
        string FileName = string.Empty;
        // With no active MDI child, ActiveMdiChild is null and the read throws. FileName then
        // stays empty, so the menu is reset to None, just as it is for a child with an empty
        // caption.
        try
        {
            FileName = ActiveMdiChild.Text;
        }
        catch
        {
        }
        if (FileName == string.Empty)
        {
            this.ApplyModeMenuState(MenuCommands.ViewMode.None);
        }
    }

}
