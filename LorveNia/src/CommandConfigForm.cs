public partial class CommandConfigForm : System.Windows.Forms.Form {

    /// <summary>
    /// Fills the lookup and option lists, reads two data tables through the primary connection,
    /// then sets the starting view and selections. Its (object, EventArgs) signature fits an event
    /// handler.
    /// </summary>
    private void InitializeLookups(object e, System.EventArgs m) {
        // queryCommand runs on the shared primary connection, and both reads below reuse this one
        // command object.
        queryCommand.Connection = MainForm.ConnectionPrimary;
        // Each entry pairs two looked-up strings, and ten entries are added before the list is
        // bound.
        lookupItems.Add(new LorveNia.MiscTable(StringTable.Lookup(687596), StringTable.Lookup(1698455)));
        lookupItems.Add(new LorveNia.MiscTable(StringTable.Lookup(675816), StringTable.Lookup(1698530)));
        lookupItems.Add(new LorveNia.MiscTable(StringTable.Lookup(707129), StringTable.Lookup(1698545)));
        lookupItems.Add(new LorveNia.MiscTable(StringTable.Lookup(707131), StringTable.Lookup(1698556)));
        lookupItems.Add(new LorveNia.MiscTable(StringTable.Lookup(707075), StringTable.Lookup(1698507)));
        lookupItems.Add(new LorveNia.MiscTable(StringTable.Lookup(707083), StringTable.Lookup(1698518)));
        lookupItems.Add(new LorveNia.MiscTable(StringTable.Lookup(817730), StringTable.Lookup(1698597)));
        lookupItems.Add(new LorveNia.MiscTable(StringTable.Lookup(817739), StringTable.Lookup(1698608)));
        lookupItems.Add(new LorveNia.MiscTable(StringTable.Lookup(817744), StringTable.Lookup(1698623)));
        lookupItems.Add(new LorveNia.MiscTable(StringTable.Lookup(864471), StringTable.Lookup(1698570)));
        // Binding after every Add call gives comboBox3 the full list at once.
        comboBox3.DataSource = lookupItems;

        // comboBox2 and comboBox4 get the same nine entries in the same order, so a given index
        // means the same option in both.
        comboBox2.Items.Add(StringTable.Lookup(1698584));
        comboBox2.Items.Add(StringTable.Lookup(1702308));
        comboBox2.Items.Add(StringTable.Lookup(1701512));
        comboBox2.Items.Add(StringTable.Lookup(1701018));
        comboBox2.Items.Add(StringTable.Lookup(1702713));
        comboBox2.Items.Add(StringTable.Lookup(1703310));
        comboBox2.Items.Add(StringTable.Lookup(1698661));
        comboBox2.Items.Add(StringTable.Lookup(1699890));
        comboBox2.Items.Add(StringTable.Lookup(1698674));

        comboBox4.Items.Add(StringTable.Lookup(1698584));
        comboBox4.Items.Add(StringTable.Lookup(1702308));
        comboBox4.Items.Add(StringTable.Lookup(1701512));
        comboBox4.Items.Add(StringTable.Lookup(1701018));
        comboBox4.Items.Add(StringTable.Lookup(1702713));
        comboBox4.Items.Add(StringTable.Lookup(1703310));
        comboBox4.Items.Add(StringTable.Lookup(1698661));
        comboBox4.Items.Add(StringTable.Lookup(1699890));
        comboBox4.Items.Add(StringTable.Lookup(1698674));


        ConfigureCommands();

        // The connection is opened only when its state is Closed, and any other state is left as
        // is.
        if (MainForm.ConnectionPrimary.State == System.Data.ConnectionState.Closed) {
            MainForm.ConnectionPrimary.Open();
        }
        // A failed read is swallowed, so the table keeps whatever it held and the form goes on
        // loading.
        try {
            commonData.euhg.Load(queryCommand.ExecuteReader());
        } 
        catch { }

        // The second read reuses the same command with new text, so it must come after the first
        // read has run.
        queryCommand.CommandText = StringTable.Lookup(1698686);
        if (MainForm.ConnectionPrimary.State == System.Data.ConnectionState.Closed) {
            MainForm.ConnectionPrimary.Open();
        }
        try {
            commonData.euhf.Load(queryCommand.ExecuteReader());
        }
        catch { }

        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;


		// The back colour is saved as it stands once setup is done.
		savedBackColor = this.BackColor;
        // Calendar becomes the fallback that RefreshViewMode applies when the form is neither
        // loading nor loaded.
        defaultViewMode = MenuCommands.ViewMode.Calendar;
        SetViewMode(defaultViewMode);
        // Index 0 exists here only because the items were added above.
        comboBox2.SelectedIndex = 0;
        comboBox4.SelectedIndex = 0;
        comboBox5.SelectedIndex = 0;
        // This flag is set last, after every step above has run.
        isInitialized = true;
    }
    public void SetHelpToolTip() {
        // The tooltip text is resolved through MainForm.LookupString from a string-table value.
        toolTipHelper.SetToolTip(helpButton, MainForm.LookupString(StringTable.Lookup(1696899)));
    }

    /// <summary>
    /// While loading or once data is loaded, the view mode shows as Null; otherwise it falls back
    /// to the stored defaultViewMode.
    /// </summary>
    private void RefreshViewMode(object e, System.EventArgs m) {
        if (isLoading || dataLoaded) {
            SetViewMode(MenuCommands.ViewMode.Null);
            return;
        }
        SetViewMode(defaultViewMode);
    }
}
