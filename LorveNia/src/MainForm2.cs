/*
 * Prepares a data-entry form when it loads, localizes its texts, and finishes deferred work once
 * it is shown. OnFormLoad reads location, partner and item rows over the form's own connection and
 * settings over the shared primary connection. It fills many lookup lists and binds them, or
 * shallow copies of them, to combos and grid editors, then sets up view mode, layout, tab pages
 * and edit access while stepping the splash progress up. ApplyLocalizedText sets labels, column
 * captions and tooltips, and several of those are copied from controls set earlier in the same
 * method. OnFormShown does a one-time resize, shows the tab control and reloads data when those
 * were flagged.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;

public partial class MainForm2 : BaseForm
{
    #region Incarcare formular
    /// <summary>
    /// Runs the whole load sequence in a fixed order: styling, periods, grid and filter setup,
    /// database reads, lookup lists and bindings, distinct-value combos, then layout, tabs and
    /// access. The form connection is open from the first query until the items load, and every
    /// reader on it is closed or consumed before the next command runs on the same connection.
    /// </summary>
    private void OnFormLoad(object sender, System.EventArgs e)
    {
        // A new connection starts closed and is opened further down, just before the first query;
        // dataCommand is bound to it and reused for every read on this connection.
        dataConnection = dbFactory.CreateConnection();
        // IndexOf returns -1 when the code is absent, so checkBox5 is hidden if either module code
        // appears in EnabledModules. The single | on booleans evaluates both lookups every time,
        // with the same result as || here.
        if (MainForm.EnabledModules.IndexOf(StringTable.Lookup(914640)) != -1
            | MainForm.EnabledModules.IndexOf(StringTable.Lookup(357521)) != -1)
        {
            checkBox5.Visible = false;
        }
        // The filter helper is bound to gridViewItems before InitializeGrids and InitializeFilters
        // run below.
        dataProvider = new LorveNia.GridViewFilterHelper(gridViewItems);
        dataCommand = dbFactory.CreateCommand();
        dataCommand.Connection = dataConnection;

        // Both detail grids get identical colors and fonts and share one data source, itemsSource,
        // so both show the same rows.
        detailGrid1.View.Appearance.EvenRow.BackColor = MainForm.BackColorAlt;
        detailGrid1.View.Appearance.GroupPanel.Font = MainForm.DefaultFont;
        detailGrid1.View.Appearance.HeaderPanel.Font = MainForm.DefaultFont;
        detailGrid1.View.Appearance.Row.Font = MainForm.DefaultFont;
        detailGrid1.Grid.DataSource = itemsSource;
        MainForm.SetGridFonts(detailGrid1.View);
        detailGrid2.View.Appearance.EvenRow.BackColor = MainForm.BackColorAlt;
        detailGrid2.View.Appearance.GroupPanel.Font = MainForm.DefaultFont;
        detailGrid2.View.Appearance.HeaderPanel.Font = MainForm.DefaultFont;
        detailGrid2.View.Appearance.Row.Font = MainForm.DefaultFont;
        detailGrid2.Grid.DataSource = itemsSource;
        MainForm.SetGridFonts(detailGrid2.View);
        // The same font setup is applied to ten grid views, including ones on tabs that are not
        // shown at first.
        MainForm.SetGridFonts(gridViewItems);
        MainForm.SetGridFonts(gridViewMovements);
        MainForm.SetGridFonts(gridViewEntries);
        MainForm.SetGridFonts(gridViewBalances);
        MainForm.SetGridFonts(gridViewSummary);
        MainForm.SetGridFonts(gridViewRecipes);
        MainForm.SetGridFonts(gridViewSets);
        MainForm.SetGridFonts(gridViewComponents);
        MainForm.SetGridFonts(gridViewPriceList);
        MainForm.SetGridFonts(gridViewHistory);

        // lookupFilter gets one leading entry; lookupLocations below starts with the same key and
        // text.
        lookupFilter.Add(new LorveNia.MiscTable(StringTable.Lookup(349389), MainForm.LookupString(StringTable.Lookup(681632))));
        auxiliaryCommand.Connection = MainForm.ConnectionPrimary;

        // One period helper is reused: StartDate is read after processing the first key and
        // EndDate after processing the second, so each value comes from its own Process call.
        LorveNia.GetPeriodSE period = new LorveNia.GetPeriodSE();
        period.Process(StringTable.Lookup(687596));
        periodStart = period.StartDate;
        dateTimePicker3.Value = period.StartDate;
        dateTimePicker5.Value = period.StartDate;
        period.Process(StringTable.Lookup(672103));
        dateTimePickerEnd.Value = period.EndDate;
        dateTimePicker6.Value = period.EndDate;
        // Taking .Date drops the time of day, so the three From/To picker pairs hold midnight
        // values copied from pickers 5 and 6.
        dateTimePickerFrom1.Value = dateTimePicker5.Value.Date;
        dateTimePicker8.Value = dateTimePicker6.Value.Date;
        dateTimePickerFrom2.Value = dateTimePicker5.Value.Date;
        dateTimePickerTo2.Value = dateTimePicker6.Value.Date;
        dateTimePickerFrom3.Value = dateTimePicker5.Value.Date;
        dateTimePickerTo3.Value = dateTimePicker6.Value.Date;

        // The splash progress is raised in steps (20, 30, 40, 50, 75, 85, 90), and each step is
        // followed by Refresh so the new value is drawn while loading blocks the UI thread.
        LorveNia.FrmSplash.piProgress = 20;
        progressSplash.Refresh();
        // Grids and filters are set up before any data is read into them.
        InitializeGrids();
        InitializeFilters();

        // The connection is opened only if it is closed, which it is here because it was just
        // created.
        if (dataConnection.State == ConnectionState.Closed)
        {
            dataConnection.Open();
        }
        dataCommand.CommandText = StringTable.Lookup(914653);
        // The leading entry is added before the query, so it stays first in the list whatever the
        // query returns.
        lookupLocations.Add(new LorveNia.MiscTable(StringTable.Lookup(349389), MainForm.LookupString(StringTable.Lookup(681632))));
        DbDataReader reader = dataCommand.ExecuteReader();
        while (reader.Read())
        {
            // The (string) cast on column 0 throws for a DBNull or a non-string value, and the
            // empty catch skips that row. Column 1 goes through ToString, so a null there still
            // yields an entry.
            try
            {
                lookupLocations.Add(new LorveNia.MiscTable((string)reader[0], reader[1].ToString()));
            }
            catch
            {
            }
        }
        // The reader is closed before dataCommand runs another query on the same connection.
        reader.Close();

        LorveNia.FrmSplash.piProgress = 30;
        progressSplash.Refresh();
        dataCommand.CommandText = StringTable.Lookup(802725);
        reader = dataCommand.ExecuteReader();
        while (reader.Read())
        {
            try
            {
                // Both columns are cast to string here, so a null in either one drops that partner
                // row.
                lookupPartners.Add(new LorveNia.MiscTable((string)reader[0], (string)reader[1]));
            }
            catch
            {
            }
        }
        reader.Close();

        // The partner query text depends on the database type, and the same test picks the items
        // sort order further down.
        if (MainForm.DatabaseType == StringTable.Lookup(681669))
        {
            dataCommand.CommandText = StringTable.Lookup(914866);
        }
        else
        {
            dataCommand.CommandText = StringTable.Lookup(914094);
        }
        // A failing partner-table load is swallowed silently and leaves PartnersTable with
        // whatever it held before.
        try
        {
            mainDataSet.PartnersTable.Load(dataCommand.ExecuteReader());
        }
        catch
        {
        }

        LorveNia.FrmSplash.piProgress = 40;
        progressSplash.Refresh();
        // Settings come over the shared primary connection, which is opened here only if it is
        // closed.
        if (MainForm.ConnectionPrimary.State == ConnectionState.Closed)
        {
            MainForm.ConnectionPrimary.Open();
        }
        primaryCommand.CommandText = StringTable.Lookup(914357);
        try
        {
            settingsDataSet.SettingsTable.Load(primaryCommand.ExecuteReader());
        }
        catch (SystemException ex)
        {
            MessageBox.Show(ex.Message);
        }
        MainForm.ConnectionPrimary.Close();

        // The sort string is chosen by database type before any item rows are loaded.
        if (MainForm.DatabaseType == StringTable.Lookup(681669))
        {
            itemsView.Sort = StringTable.Lookup(28831);
        }
        else
        {
            itemsView.Sort = StringTable.Lookup(226467);
        }

        // Each FillLookup call fills its list from the source named by its key.
        FillLookup(StringTable.Lookup(914384), lookupTypes);
        FillLookup(StringTable.Lookup(752647), lookupKinds);
        FillLookup(StringTable.Lookup(845208), lookupStatus);
        FillLookup(StringTable.Lookup(706098), lookupModes);
        FillLookup(StringTable.Lookup(698000), lookupCategories);
        FillLookup(StringTable.Lookup(864540), lookupGroups);
        FillLookup(StringTable.Lookup(752642), lookupAccounts);
        // Units and the alternate units come from the same key, giving two separate lists with the
        // same content, so comboBox5 and comboBox9 keep independent positions.
        FillLookup(StringTable.Lookup(674221), lookupUnits);
        FillLookup(StringTable.Lookup(674221), lookupUnitsAlt);
        FillLookup(StringTable.Lookup(812688), lookupTaxes);
        FillLookup(StringTable.Lookup(914389), lookupOptions1);
        FillLookup(StringTable.Lookup(914390), lookupOptions2);
        FillLookup(StringTable.Lookup(914395), lookupOptions3);
        // An extra category is added after the fill, with the same string used as both key and
        // text.
        lookupCategories.Add(new LorveNia.MiscTable(StringTable.Lookup(356156), StringTable.Lookup(356156)));

        DataSet reportData;
        LorveNia.DataSetHelper reportFiller;
        DataTable distinctTable;
        // When the localized column caption is empty, the column list is filled from the lookup
        // source. Otherwise twelve fixed entries are built and columnsHeader is composed, and
        // columnsHeader is only set on that branch.
        if (string.IsNullOrEmpty(MainForm.LookupString(StringTable.Lookup(914396))))
        {
            FillLookup(StringTable.Lookup(864824), lookupColumns);
        }
        else
        {
            lookupColumns.Add(new LorveNia.MiscTable(StringTable.Lookup(687596), MainForm.LookupString(StringTable.Lookup(914396))));
            lookupColumns.Add(new LorveNia.MiscTable(StringTable.Lookup(675816), MainForm.LookupString(StringTable.Lookup(913442))));
            lookupColumns.Add(new LorveNia.MiscTable(StringTable.Lookup(707129), MainForm.LookupString(StringTable.Lookup(913448))));
            lookupColumns.Add(new LorveNia.MiscTable(StringTable.Lookup(707131), MainForm.LookupString(StringTable.Lookup(913454))));
            lookupColumns.Add(new LorveNia.MiscTable(StringTable.Lookup(707075), MainForm.LookupString(StringTable.Lookup(913460))));
            lookupColumns.Add(new LorveNia.MiscTable(StringTable.Lookup(707083), MainForm.LookupString(StringTable.Lookup(913466))));
            lookupColumns.Add(new LorveNia.MiscTable(StringTable.Lookup(817730), MainForm.LookupString(StringTable.Lookup(913408))));
            lookupColumns.Add(new LorveNia.MiscTable(StringTable.Lookup(817739), MainForm.LookupString(StringTable.Lookup(913414))));
            lookupColumns.Add(new LorveNia.MiscTable(StringTable.Lookup(817744), MainForm.LookupString(StringTable.Lookup(913420))));
            lookupColumns.Add(new LorveNia.MiscTable(StringTable.Lookup(864472), MainForm.LookupString(StringTable.Lookup(913426))));
            lookupColumns.Add(new LorveNia.MiscTable(StringTable.Lookup(864477), MainForm.LookupString(StringTable.Lookup(913432))));
            lookupColumns.Add(new LorveNia.MiscTable(StringTable.Lookup(721462), MainForm.LookupString(StringTable.Lookup(913438))));
            // With s = StringTable.Lookup(675823) and F the localized separator text, separator is
            // s + F + s.
            string separator = StringTable.Lookup(675823) + MainForm.LookupString(StringTable.Lookup(913508)) + StringTable.Lookup(675823);
            // columnsHeader = A + s + B + s + C + separator + D + separator + E, where A to E are
            // five localized captions. The first two joins use the plain s and the last two use
            // the wider separator.
            columnsHeader = MainForm.LookupString(StringTable.Lookup(869908))
                + StringTable.Lookup(675823) + MainForm.LookupString(StringTable.Lookup(913514))
                + StringTable.Lookup(675823) + MainForm.LookupString(StringTable.Lookup(913454))
                + separator + MainForm.LookupString(StringTable.Lookup(913420))
                + separator + MainForm.LookupString(StringTable.Lookup(913432));
        }
        // This second extra category is added on both branches, after the column lookup is
        // decided.
        lookupCategories.Add(new LorveNia.MiscTable(StringTable.Lookup(224869), MainForm.LookupString(StringTable.Lookup(869859))));

        // ArrayList.Clone is a shallow copy: each clone is a separate list object holding the same
        // MiscTable items, so a control bound to a copy keeps its own binding position and list
        // membership. categoriesCopy is taken after both extra categories are added, so it holds
        // them too.
        lookupColumnsCopy = (ArrayList)lookupColumns.Clone();
        accountsCopy1 = (ArrayList)lookupAccounts.Clone();
        accountsCopy2 = (ArrayList)lookupAccounts.Clone();
        accountsCopy3 = (ArrayList)lookupAccounts.Clone();
        accountsCopy4 = (ArrayList)lookupAccounts.Clone();
        accountsCopy5 = (ArrayList)lookupAccounts.Clone();
        unitsCopy1 = (ArrayList)lookupUnits.Clone();
        unitsCopy2 = (ArrayList)lookupUnits.Clone();
        unitsCopy3 = (ArrayList)lookupUnits.Clone();
        unitsCopy4 = (ArrayList)lookupUnits.Clone();
        // These two unit editors share the original lookupUnits list, while comboBox6 gets its own
        // copy below.
        TextLookUpEditUM.DataSource = lookupUnits;
        lookupEditUnit2.DataSource = lookupUnits;
        categoriesCopy = (ArrayList)lookupCategories.Clone();
        groupsCopy = (ArrayList)lookupGroups.Clone();
        // Both detail grids share the same category and group copies, and those copies are
        // separate from the lists behind comboBox2 and comboBox3.
        detailGrid1.CategoryLookup.DataSource = categoriesCopy;
        detailGrid1.GroupLookup.DataSource = groupsCopy;
        detailGrid2.CategoryLookup.DataSource = categoriesCopy;
        detailGrid2.GroupLookup.DataSource = groupsCopy;

        // The combos are bound only after every list is complete, so each binding sees the final
        // contents.
        comboBox2.DataSource = lookupCategories;
        comboBox3.DataSource = lookupGroups;
        comboBox4.DataSource = lookupAccounts;
        comboBox5.DataSource = lookupUnits;
        comboBox6.DataSource = unitsCopy1;
        comboBox7.DataSource = lookupTypes;
        comboBox8.DataSource = lookupKinds;
        comboBox9.DataSource = lookupUnitsAlt;
        comboPartner.DataSource = lookupPartners;
        comboColumns.DataSource = lookupColumns;
        comboFilter.DataSource = lookupFilter;
        comboLocation.DataSource = lookupLocations;
        comboMode.DataSource = lookupModes;
        comboStatus.DataSource = lookupStatus;
        comboOption3.DataSource = lookupOptions3;

        // Display modes are a fixed list of five entries with built-in texts and are not read from
        // the database.
        lookupDisplayModes.Add(new LorveNia.MiscTable(StringTable.Lookup(349389), StringTable.Lookup(816684)));
        lookupDisplayModes.Add(new LorveNia.MiscTable(StringTable.Lookup(687596), StringTable.Lookup(816692)));
        lookupDisplayModes.Add(new LorveNia.MiscTable(StringTable.Lookup(675816), StringTable.Lookup(816699)));
        lookupDisplayModes.Add(new LorveNia.MiscTable(StringTable.Lookup(707129), StringTable.Lookup(864479)));
        lookupDisplayModes.Add(new LorveNia.MiscTable(StringTable.Lookup(707131), StringTable.Lookup(913520)));
        comboDisplayMode.DataSource = lookupDisplayModes;

        // lookupEditAccount5 and lookupEditAccount6 share accountsCopy5, and lookupEditAccount
        // uses accountsCopy1.
        lookupEditAccount.DataSource = accountsCopy1;
        lookupEditTax.DataSource = lookupTaxes;
        lookupEditOption1.DataSource = lookupOptions1;
        lookupEditOption2.DataSource = lookupOptions2;
        lookupEditAccount5.DataSource = accountsCopy5;
        lookupEditUnit3.DataSource = lookupUnits;
        lookupEditUnit4.DataSource = lookupUnits;
        lookupEditUnit5.DataSource = lookupUnits;
        lookupEditUnit6.DataSource = lookupUnits;
        lookupEditCategory.DataSource = categoriesCopy;
        repositoryItemLookUpEdit4.DataSource = groupsCopy;
        lookupEditAccount6.DataSource = accountsCopy5;
        lookupEditColumns.DataSource = lookupColumnsCopy;
        // The period list is filled before comboBox20 is bound to it.
        FillPeriodList();
        comboBox20.DataSource = lookupPeriods;

        LorveNia.FrmSplash.piProgress = 50;
        progressSplash.Refresh();
        // Access level 1 selects a different item query from every other level.
        if (MainForm.AccessLevel == 1)
        {
            dataCommand.CommandText = StringTable.Lookup(913531);
        }
        else
        {
            dataCommand.CommandText = StringTable.Lookup(912169);
        }
        // An item-load error is shown to the user, and loading continues with whatever rows
        // ItemsTable holds.
        try
        {
            mainDataSet.ItemsTable.Load(dataCommand.ExecuteReader());
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message);
        }
        // This closes the form connection; everything after this point works on data already in
        // memory.
        dataConnection.Close();

        reportData = new DataSet();
        // The helper takes reportData by ref, and its distinct results are read back as
        // distinctTable.
        reportFiller = new LorveNia.DataSetHelper(ref reportData);
        distinctTable = new DataTable();
        distinctTable = reportFiller.SelectDistinct(StringTable.Lookup(357521),
            mainDataSet.NamedTables[StringTable.Lookup(357521)], StringTable.Lookup(355597));
        // Each distinct value is added as text; DBNull.ToString gives an empty string, so a null
        // value shows as an empty item.
        for (int i = 0; i < distinctTable.Rows.Count; i++)
        {
            comboFirstValues.Items.Add(distinctTable.Rows[i][StringTable.Lookup(355597)].ToString());
        }
        // Both distinct passes use the same table name, so the first table in reportData is
        // removed between the two passes.
        reportData.Tables.RemoveAt(0);
        distinctTable = reportFiller.SelectDistinct(StringTable.Lookup(357521),
            mainDataSet.NamedTables[StringTable.Lookup(357521)], StringTable.Lookup(354401));
        for (int i = 0; i < distinctTable.Rows.Count; i++)
        {
            comboSecondValues.Items.Add(distinctTable.Rows[i][StringTable.Lookup(354401)].ToString());
        }

        // A temporary row filter picks the rows whose values go into comboBox37. The empty filter
        // set afterwards shows all rows in accountsView again.
        accountsView.RowFilter = StringTable.Lookup(910822);
        for (int i = 0; i < accountsView.Count; i++)
        {
            comboBox37.Items.Add(accountsView[i][StringTable.Lookup(24433)].ToString());
        }
        accountsView.RowFilter = "";

        // The 75 and 85 steps are drawn one after the other with no work between them.
        LorveNia.FrmSplash.piProgress = 75;
        progressSplash.Refresh();
        LorveNia.FrmSplash.piProgress = 85;
        progressSplash.Refresh();
        panel1.BringToFront();
        // The form's and checkBox3's back colors are stored in fields before SetViewMode and
        // UpdateControls run.
        savedBackColor = this.BackColor;
        savedCheckBackColor = checkBox3.BackColor;
        // The form always opens in the Items view mode.
        currentViewMode = MenuCommands.ViewMode.Items;
        SetViewMode(currentViewMode);
        LorveNia.FrmSplash.piProgress = 90;
        progressSplash.Refresh();
        UpdateControls(true);
        // The search text is captured after UpdateControls(true), so it records the text as the
        // form first shows it.
        initialSearchText = buttonEdit1.Text;
        // The splash is disposed here, and no progress update follows.
        progressSplash.Dispose();
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        RestoreLayout();
        // The size handler is attached after RestoreLayout, so size changes made by restoring the
        // layout do not reach OnFormSizeChanged through this subscription.
        this.SizeChanged += new EventHandler(OnFormSizeChanged);
        layoutHelper.Attach(this);
        // The layout key is the form's current Text plus a fixed suffix, so the stored layout is
        // tied to the window title.
        layoutHelper.LoadLayout(this.Text + StringTable.Lookup(805450), layoutSettings);
        SetEditMode(false);

        // Every tab from the last to the first is selected in turn, ending on the first, so each
        // page is shown once during loading. SuspendLayout and ResumeLayout batch the layout
        // passes this causes.
        mainTabControl.SuspendLayout();
        mainTabControl.SelectedIndex = 6;
        mainTabControl.SelectedIndex = 5;
        mainTabControl.SelectedIndex = 4;
        mainTabControl.SelectedIndex = 3;
        mainTabControl.SelectedIndex = 2;
        mainTabControl.SelectedIndex = 1;
        mainTabControl.SelectedIndex = 0;
        mainTabControl.ResumeLayout();
        // In this mode the resize runs here during load; OnFormShown runs its deferred resize only
        // when IsEncrypted is false.
        if (MainForm.IsEncrypted)
        {
            OnFormSizeChanged(this, new EventArgs());
        }
        gridViewBalances.OptionsView.ShowGroupPanel = false;
        // isLoading is cleared only after all setup above, just before the access check and
        // FinishLoading.
        isLoading = false;
        if (!MainForm.HasWriteAccess)
        {
            DisableEditing();
        }
        FinishLoading();
    }

    /// <summary>
    /// Turns off eight controls for users without write access: the type and kind combos (comboBox7
    /// and comboBox8), the mode and status combos, and four buttons. Those four buttons share one
    /// tooltip text set in ApplyLocalizedText.
    /// </summary>
    private void DisableEditing()
    {
        comboBox7.Enabled = false;
        comboBox8.Enabled = false;
        comboMode.Enabled = false;
        comboStatus.Enabled = false;
        button32.Enabled = false;
        buttonOptions1.Enabled = false;
        button34.Enabled = false;
        buttonOptions3.Enabled = false;
    }
    #endregion

    #region Personalizare interfata utilizator
    /// <summary>
    /// Sets every visible text from localized strings. Many captions are copied from controls set
    /// earlier in this method, so moving a statement above its source would copy the designer text
    /// instead. ApplyTheme runs last, after all texts are in place.
    /// </summary>
    public void ApplyLocalizedText()
    {
        tabPage1.Text = MainForm.LookupString(StringTable.Lookup(910842));
        tabPage2.Text = MainForm.LookupString(StringTable.Lookup(745467));
        groupBoxPeriod.Text = MainForm.LookupString(StringTable.Lookup(810275));
        labelStart.Text = MainForm.LookupString(StringTable.Lookup(665651));
        labelEnd.Text = MainForm.LookupString(StringTable.Lookup(665657));
        labelDocument.Text = MainForm.LookupString(StringTable.Lookup(910784));
        labelWarehouse.Text = MainForm.LookupString(StringTable.Lookup(706052));
        // If the localized search label is empty, a built-in fallback text is used instead.
        string text = MainForm.LookupString(StringTable.Lookup(790107));
        if (string.IsNullOrEmpty(text))
        {
            text = StringTable.Lookup(910790);
        }
        labelSearch.Text = text;
        labelComponents.Text = MainForm.LookupString(StringTable.Lookup(910806));
        // If this localized text is empty, label1A keeps the text it already had, and
        // colFieldPrices and colFieldList later copy that text.
        text = MainForm.LookupString(StringTable.Lookup(869902));
        if (!string.IsNullOrEmpty(text))
        {
            label1A.Text = text;
        }

        label1.Text = MainForm.LookupString(StringTable.Lookup(910812));
        label2.Text = MainForm.LookupString(StringTable.Lookup(909858));
        label3.Text = MainForm.LookupString(StringTable.Lookup(909864));
        label4.Text = MainForm.LookupString(StringTable.Lookup(801543));
        label5.Text = MainForm.LookupString(StringTable.Lookup(869936));
        label6.Text = MainForm.LookupString(StringTable.Lookup(801483));
        label7.Text = MainForm.LookupString(StringTable.Lookup(909870));
        label8.Text = MainForm.LookupString(StringTable.Lookup(706190));
        label9.Text = MainForm.LookupString(StringTable.Lookup(781999));
        label10.Text = MainForm.LookupString(StringTable.Lookup(909876));
        label11.Text = MainForm.LookupString(StringTable.Lookup(869896));
        label12.Text = MainForm.LookupString(StringTable.Lookup(870015));
        label13.Text = MainForm.LookupString(StringTable.Lookup(869957));
        label14.Text = MainForm.LookupString(StringTable.Lookup(869948));
        label15.Text = MainForm.LookupString(StringTable.Lookup(909882));
        label16.Text = MainForm.LookupString(StringTable.Lookup(707179));
        label17.Text = MainForm.LookupString(StringTable.Lookup(869890));
        label18.Text = MainForm.LookupString(StringTable.Lookup(869985));
        label19.Text = MainForm.LookupString(StringTable.Lookup(909824));
        label20.Text = MainForm.LookupString(StringTable.Lookup(909830));
        label21.Text = MainForm.LookupString(StringTable.Lookup(869908));
        label23.Text = MainForm.LookupString(StringTable.Lookup(909836));
        label24.Text = MainForm.LookupString(StringTable.Lookup(909842));
        labelPrice.Text = MainForm.LookupString(StringTable.Lookup(909848));
        label26.Text = MainForm.LookupString(StringTable.Lookup(869975));
        labelDiscount.Text = MainForm.LookupString(StringTable.Lookup(869823));
        label30.Text = MainForm.LookupString(StringTable.Lookup(909854));
        label31.Text = MainForm.LookupString(StringTable.Lookup(909924));
        label38.Text = MainForm.LookupString(StringTable.Lookup(909930));
        label44.Text = MainForm.LookupString(StringTable.Lookup(909936));
        label45.Text = MainForm.LookupString(StringTable.Lookup(869942));
        label46.Text = MainForm.LookupString(StringTable.Lookup(687425));
        label47.Text = MainForm.LookupString(StringTable.Lookup(687431));
        label48.Text = MainForm.LookupString(StringTable.Lookup(909942));
        label49.Text = MainForm.LookupString(StringTable.Lookup(718263));
        labelDisplay.Text = MainForm.LookupString(StringTable.Lookup(909948));
        label51.Text = MainForm.LookupString(StringTable.Lookup(909890));
        label52.Text = MainForm.LookupString(StringTable.Lookup(909896));
        label53.Text = MainForm.LookupString(StringTable.Lookup(815872));
        label54.Text = MainForm.LookupString(StringTable.Lookup(869969));
        label55.Text = MainForm.LookupString(StringTable.Lookup(909902));
        labelOption.Text = MainForm.LookupString(StringTable.Lookup(909908));
        label57.Text = MainForm.LookupString(StringTable.Lookup(909914));
        label58.Text = MainForm.LookupString(StringTable.Lookup(909984));
        label59.Text = MainForm.LookupString(StringTable.Lookup(909990));
        // label22 and labelTo must be set here before the lines below copy them into the other
        // From/To labels and labelFrom3.
        label22.Text = MainForm.LookupString(StringTable.Lookup(687425));
        labelTo.Text = MainForm.LookupString(StringTable.Lookup(687431));
        label61.Text = label22.Text;
        label62.Text = labelTo.Text;
        label63.Text = MainForm.LookupString(StringTable.Lookup(869963));
        label64.Text = label22.Text;
        label65.Text = labelTo.Text;
        labelTotals.Text = MainForm.LookupString(StringTable.Lookup(909996));
        label67.Text = MainForm.LookupString(StringTable.Lookup(910002));
        labelFrom3.Text = label22.Text;
        label69.Text = labelTo.Text;
        checkBox2.Text = MainForm.LookupString(StringTable.Lookup(910008));
        checkBox4.Text = MainForm.LookupString(StringTable.Lookup(910014));
        checkBox5.Text = MainForm.LookupString(StringTable.Lookup(909956));
        checkBox6.Text = MainForm.LookupString(StringTable.Lookup(909962));
        // checkBox7's text is the localized string followed by a fixed suffix.
        checkBox7.Text = MainForm.LookupString(StringTable.Lookup(790090)) + StringTable.Lookup(790096);
        label32.Text = MainForm.LookupString(StringTable.Lookup(666096));
        label33.Text = label32.Text;
        labelName2.Text = label32.Text;
        labelQuantity.Text = MainForm.LookupString(StringTable.Lookup(909968));
        label36.Text = MainForm.LookupString(StringTable.Lookup(909974));
        labelValue.Text = MainForm.LookupString(StringTable.Lookup(909980));
        button7.Text = MainForm.LookupString(StringTable.Lookup(910050));
        checkBox10.Text = MainForm.LookupString(StringTable.Lookup(910056));

        colItemCode.Caption = MainForm.LookupString(StringTable.Lookup(869991));
        colItemName.Caption = MainForm.LookupString(StringTable.Lookup(870003));
        colNote.Caption = MainForm.LookupString(StringTable.Lookup(869908));
        // colChecked reuses checkBox6's text, which was set above.
        colChecked.Caption = checkBox6.Text;
        colCodeHistory.Caption = MainForm.LookupString(StringTable.Lookup(666090));
        colDescriptionHistory.Caption = MainForm.LookupString(StringTable.Lookup(781999));
        colQuantityHistory.Caption = MainForm.LookupString(StringTable.Lookup(671238));
        // The main grid captions are copied from labels set earlier, and the summary columns
        // further down copy these main captions in turn.
        colCategoryMain.Caption = label4.Text;
        colGroupMain.Caption = label5.Text;
        colCodeMain.Caption = MainForm.LookupString(StringTable.Lookup(666090));
        colNameMain.Caption = label32.Text;
        colStockMain.Caption = label14.Text;
        colExtraMain.Caption = MainForm.LookupString(StringTable.Lookup(869890));
        colStatusMain.Caption = MainForm.LookupString(StringTable.Lookup(910062));
        colUnitPrices.Caption = MainForm.LookupString(StringTable.Lookup(666102));
        colFieldPrices.Caption = label1A.Text;
        colField11.Caption = label11.Text;
        colNotesPrices.Caption = label45.Text;
        colField6.Caption = label6.Text;
        colField12.Caption = label12.Text;
        colField13.Caption = label13.Text;
        colField63.Caption = label63.Text;
        colField54.Caption = label54.Text;
        colField26.Caption = label26.Text;
        colTypeRecipes.Caption = MainForm.LookupString(StringTable.Lookup(801483));
        colStockRecipes.Caption = label14.Text;
        colAmountRecipes.Caption = MainForm.LookupString(StringTable.Lookup(801529));
        colComponent.Caption = MainForm.LookupString(StringTable.Lookup(910068));
        colDescriptionComponents.Caption = label9.Text;
        colAccountComponents.Caption = MainForm.LookupString(StringTable.Lookup(810133));
        colFromComponents.Caption = MainForm.LookupString(StringTable.Lookup(687425));
        colToComponents.Caption = MainForm.LookupString(StringTable.Lookup(687431));
        colUnitList.Caption = MainForm.LookupString(StringTable.Lookup(666102));
        colQuantityList.Caption = MainForm.LookupString(StringTable.Lookup(671238));
        colPriceList.Caption = MainForm.LookupString(StringTable.Lookup(671244));
        colFieldList.Caption = label1A.Text;
        colDebit.Caption = MainForm.LookupString(StringTable.Lookup(801571));
        colCredit.Caption = MainForm.LookupString(StringTable.Lookup(801477));

        checkBox1.Text = MainForm.LookupString(StringTable.Lookup(910074));
        button4.Text = MainForm.LookupString(StringTable.Lookup(706112));
        button13.Text = MainForm.LookupString(StringTable.Lookup(910016));
        button8.Text = MainForm.LookupString(StringTable.Lookup(706112));
        buttonRecalculate.Text = MainForm.LookupString(StringTable.Lookup(910022));
        button6.Text = MainForm.LookupString(StringTable.Lookup(910028));
        // button12 and buttonShow2 copy button8's text, which uses the same key as button4.
        button12.Text = button8.Text;
        buttonShow2.Text = button8.Text;
        buttonExport.Text = MainForm.LookupString(StringTable.Lookup(810293));
        buttonClose.Text = MainForm.LookupString(StringTable.Lookup(707605));

        toolTipMain.SetToolTip(label1, MainForm.LookupString(StringTable.Lookup(910034)));
        toolTipMain.SetToolTip(label2, MainForm.LookupString(StringTable.Lookup(910040)));
        toolTipMain.SetToolTip(label3, MainForm.LookupString(StringTable.Lookup(910040)));
        toolTipMain.SetToolTip(comboPartner, MainForm.LookupString(StringTable.Lookup(910046)));
        toolTipMain.SetToolTip(button13, MainForm.LookupString(StringTable.Lookup(910116)));
        toolTipMain.SetToolTip(button1, MainForm.LookupString(StringTable.Lookup(910122)));
        toolTipMain.SetToolTip(button2, MainForm.LookupString(StringTable.Lookup(910128)));
        toolTipMain.SetToolTip(button3, MainForm.LookupString(StringTable.Lookup(910134)));
        toolTipMain.SetToolTip(buttonRecalculate, MainForm.LookupString(StringTable.Lookup(910140)));
        toolTipMain.SetToolTip(button6, MainForm.LookupString(StringTable.Lookup(910082)));
        toolTipMain.SetToolTip(label6, MainForm.LookupString(StringTable.Lookup(910088)));
        toolTipMain.SetToolTip(label7, MainForm.LookupString(StringTable.Lookup(910094)));
        toolTipMain.SetToolTip(label8, MainForm.LookupString(StringTable.Lookup(910100)));
        toolTipMain.SetToolTip(label9, MainForm.LookupString(StringTable.Lookup(910106)));
        toolTipMain.SetToolTip(label10, MainForm.LookupString(StringTable.Lookup(910176)));
        toolTipMain.SetToolTip(label11, MainForm.LookupString(StringTable.Lookup(910182)));
        toolTipMain.SetToolTip(label13, MainForm.LookupString(StringTable.Lookup(910188)));
        toolTipMain.SetToolTip(label14, MainForm.LookupString(StringTable.Lookup(910194)));
        toolTipMain.SetToolTip(label23, MainForm.LookupString(StringTable.Lookup(910200)));
        toolTipMain.SetToolTip(controlReport, MainForm.LookupString(StringTable.Lookup(910206)));
        // One tooltip text, with a built-in fallback when the localized string is empty, is shared
        // by the nine buttons below.
        text = MainForm.LookupString(StringTable.Lookup(745361));
        if (string.IsNullOrEmpty(text))
        {
            text = StringTable.Lookup(810233);
        }
        toolTipMain.SetToolTip(button24, text);
        toolTipMain.SetToolTip(button29, text);
        toolTipMain.SetToolTip(button30, text);
        toolTipMain.SetToolTip(buttonOptions2, text);
        toolTipMain.SetToolTip(button32, text);
        toolTipMain.SetToolTip(buttonOptions1, text);
        toolTipMain.SetToolTip(button34, text);
        toolTipMain.SetToolTip(buttonOptions3, text);
        toolTipMain.SetToolTip(buttonOptions4, text);

        gridViewRecipes.ViewCaption = MainForm.LookupString(StringTable.Lookup(910148));
        gridViewComponents.ViewCaption = MainForm.LookupString(StringTable.Lookup(910806));
        gridViewHistory.ViewCaption = MainForm.LookupString(StringTable.Lookup(910154));
        colSetName.Caption = MainForm.LookupString(StringTable.Lookup(910160));
        colSetRange.Caption = MainForm.LookupString(StringTable.Lookup(910166));
        colSetType.Caption = MainForm.LookupString(StringTable.Lookup(801483));
        colSetQuantity.Caption = MainForm.LookupString(StringTable.Lookup(671238));
        labelComponentType.Text = colSetType.Caption;
        // The range label is the set-name caption, a fixed joiner, then the range caption.
        labelComponentRange.Text = colSetName.Caption + StringTable.Lookup(675500) + colSetRange.Caption;

        colDate.Caption = MainForm.LookupString(StringTable.Lookup(706178));
        colNumber.Caption = MainForm.LookupString(StringTable.Lookup(706184));
        colDocument.Caption = MainForm.LookupString(StringTable.Lookup(801501));
        colPartner.Caption = MainForm.LookupString(StringTable.Lookup(910172));
        colAccount.Caption = MainForm.LookupString(StringTable.Lookup(801535));
        colPrice.Caption = MainForm.LookupString(StringTable.Lookup(671244));
        colValue.Caption = MainForm.LookupString(StringTable.Lookup(671250));
        colVat.Caption = MainForm.LookupString(StringTable.Lookup(745317));
        colTotal.Caption = MainForm.LookupString(StringTable.Lookup(801523));
        colDebitMovements.Caption = MainForm.LookupString(StringTable.Lookup(801571));
        colCreditMovements.Caption = MainForm.LookupString(StringTable.Lookup(801477));
        colUnit.Caption = MainForm.LookupString(StringTable.Lookup(666102));
        colWarehouse.Caption = MainForm.LookupString(StringTable.Lookup(707179));
        colItemCode.Caption = MainForm.LookupString(StringTable.Lookup(869991));
        colItemName.Caption = MainForm.LookupString(StringTable.Lookup(870003));
        colField10.Caption = MainForm.LookupString(StringTable.Lookup(909876));
        colDetails.Caption = MainForm.LookupString(StringTable.Lookup(910242));

        colEntryDate.Caption = MainForm.LookupString(StringTable.Lookup(672202));
        colEntryNumber.Caption = MainForm.LookupString(StringTable.Lookup(672208));
        colEntryType.Caption = MainForm.LookupString(StringTable.Lookup(681467));
        colEntryQuantity.Caption = MainForm.LookupString(StringTable.Lookup(671238));
        // The entry columns reuse the movement captions set just above, so these lines must come
        // after them.
        colEntryPrice.Caption = colPrice.Caption;
        colEntryValue.Caption = colValue.Caption;
        colEntryVat.Caption = colVat.Caption;
        colEntryTotal.Caption = colTotal.Caption;
        colEntryUnit.Caption = MainForm.LookupString(StringTable.Lookup(666102));
        colEntryDebit.Caption = colDebitMovements.Caption;
        colEntryCredit.Caption = colCreditMovements.Caption;
        colEntryStatus.Caption = MainForm.LookupString(StringTable.Lookup(681415));

        colBalanceCode.Caption = MainForm.LookupString(StringTable.Lookup(681409));
        colBalanceDate.Caption = MainForm.LookupString(StringTable.Lookup(672224));
        colBalanceType.Caption = MainForm.LookupString(StringTable.Lookup(681433));
        // colBalanceDocument copies labelDocument's text, which was set at the top of this method.
        colBalanceDocument.Caption = labelDocument.Text;
        colBalanceQuantity.Caption = colEntryQuantity.Caption;
        colBalanceField10.Caption = MainForm.LookupString(StringTable.Lookup(909876));
        colBalanceAccount.Caption = MainForm.LookupString(StringTable.Lookup(801535));
        colBalancePrice.Caption = MainForm.LookupString(StringTable.Lookup(671244));

        colSummaryCode.Caption = colCodeMain.Caption;
        colSummaryName.Caption = colNameMain.Caption;
        colSummaryStock.Caption = colStockMain.Caption;
        colSummaryCategory.Caption = colCategoryMain.Caption;
        colSummaryGroup.Caption = colGroupMain.Caption;

        // Indexing Columns[0] and Columns[1] requires at least two columns in lookupEditAccount;
        // the six editors below copy both captions from it.
        lookupEditAccount.Columns[0].Caption = MainForm.LookupString(StringTable.Lookup(680538));
        lookupEditAccount.Columns[1].Caption = MainForm.LookupString(StringTable.Lookup(680608));
        lookupEditAccount.AppearanceDropDown.Font = MainForm.DefaultFont;
        lookupEditOption1.Columns[0].Caption = lookupEditAccount.Columns[0].Caption;
        lookupEditOption1.Columns[1].Caption = lookupEditAccount.Columns[1].Caption;
        lookupEditOption1.AppearanceDropDown.Font = MainForm.DefaultFont;
        lookupEditOption2.Columns[0].Caption = lookupEditAccount.Columns[0].Caption;
        lookupEditOption2.Columns[1].Caption = lookupEditAccount.Columns[1].Caption;
        lookupEditOption2.AppearanceDropDown.Font = MainForm.DefaultFont;
        lookupEditAccount5.Columns[0].Caption = lookupEditAccount.Columns[0].Caption;
        lookupEditAccount5.Columns[1].Caption = lookupEditAccount.Columns[1].Caption;
        lookupEditAccount5.AppearanceDropDown.Font = MainForm.DefaultFont;
        lookupEditTax.Columns[0].Caption = lookupEditAccount.Columns[0].Caption;
        lookupEditTax.Columns[1].Caption = lookupEditAccount.Columns[1].Caption;
        lookupEditTax.AppearanceDropDown.Font = MainForm.DefaultFont;
        lookupEditAccount7.Columns[0].Caption = lookupEditAccount.Columns[0].Caption;
        lookupEditAccount7.Columns[1].Caption = lookupEditAccount.Columns[1].Caption;
        lookupEditAccount7.AppearanceDropDown.Font = MainForm.DefaultFont;
        // The unit editor lookupEditUnit5 also takes the account editor's column captions.
        lookupEditUnit5.Columns[0].Caption = lookupEditAccount.Columns[0].Caption;
        lookupEditUnit5.Columns[1].Caption = lookupEditAccount.Columns[1].Caption;
        lookupEditUnit5.AppearanceDropDown.Font = MainForm.DefaultFont;

        // detailGrid2 copies five captions from detailGrid1; only detailGrid1 gets a notes caption
        // here.
        detailGrid1.ColumnCode.Caption = MainForm.LookupString(StringTable.Lookup(666090));
        detailGrid1.ColumnName.Caption = MainForm.LookupString(StringTable.Lookup(666096));
        detailGrid1.ColumnDetails.Caption = MainForm.LookupString(StringTable.Lookup(910248));
        detailGrid1.ColumnCategory.Caption = MainForm.LookupString(StringTable.Lookup(801543));
        detailGrid1.ColumnGroup.Caption = MainForm.LookupString(StringTable.Lookup(869936));
        detailGrid1.ColumnNotes.Caption = MainForm.LookupString(StringTable.Lookup(869942));
        detailGrid2.ColumnCode.Caption = detailGrid1.ColumnCode.Caption;
        detailGrid2.ColumnName.Caption = detailGrid1.ColumnName.Caption;
        detailGrid2.ColumnDetails.Caption = detailGrid1.ColumnDetails.Caption;
        detailGrid2.ColumnCategory.Caption = detailGrid1.ColumnCategory.Caption;
        detailGrid2.ColumnGroup.Caption = detailGrid1.ColumnGroup.Caption;

        // The lookup column captions use the same keys as lookupEditAccount's, and lookupEditUnit2
        // copies them from TextLookUpEditUM.
        TextLookUpEditUM.Columns[0].Caption = MainForm.LookupString(StringTable.Lookup(680538));
        TextLookUpEditUM.Columns[1].Caption = MainForm.LookupString(StringTable.Lookup(680608));
        TextLookUpEditUM.AppearanceDropDown.Font = MainForm.DefaultFont;
        lookupEditUnit2.Columns[0].Caption = TextLookUpEditUM.Columns[0].Caption;
        lookupEditUnit2.Columns[1].Caption = TextLookUpEditUM.Columns[1].Caption;
        lookupEditUnit2.AppearanceDropDown.Font = MainForm.DefaultFont;

        // The theme is applied after all texts, passing the captionColumns and valueColumns
        // fields.
        layoutHelper.ApplyTheme(this, captionColumns, valueColumns);
    }
    #endregion

    /// <summary>
    /// Handles the first display of the form. The toolbar is refreshed first, then the deferred
    /// steps run in order: resize, showing the tab control, then reloading data.
    /// </summary>
    private void OnFormShown(object sender, System.EventArgs e)
    {
        RefreshToolbar(sender, e);
        // pendingResize is cleared before the handler runs, so the resize happens once. When
        // IsEncrypted is true the resize was already done during load.
        if (pendingResize && !MainForm.IsEncrypted)
        {
            pendingResize = false;
            OnFormSizeChanged(sender, e);
        }
        // The tab control is made visible only if it is hidden; a visible one is left as it is.
        if (!mainTabControl.Visible)
        {
            mainTabControl.Visible = true;
        }
        // reloadRequested is not cleared here, so the reload runs on each Shown event for as long
        // as the flag stays set.
        if (reloadRequested)
        {
            ReloadData();
        }
    }
}
