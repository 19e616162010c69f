/*
 * Handles the main MDI form's ribbon menu clicks. Most handlers open a child window as an MDI
 * child and give it its own tab page in MainTabs. They disable the button that opened it, add one
 * to OpenTabCount and select the new tab. Other handlers arrange the MDI layout, recolour the
 * active child while setting BusyMode, show dialogs, or run the logout and exit flows. On exit, a
 * user with AccessLevel 1 can trigger a once-a-day zip backup of the database file. The backup's
 * last path and date are kept in ACD_SET_BACKUP through QueryScalarText and UpsertSetting. Those
 * two methods share the form's single Command object and open and close ConnectionSettings around
 * each call.
 */
using System;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

public partial class MainForm : System.Windows.Forms.Form
{

    #region Variable
    /// <summary>
    /// Opens SalesReportWindow in a new tab. This order of steps recurs in the tab-opening handlers
    /// below. BusyMode and the wait cursor are set first. The form is parented to this MDI
    /// container and the button is disabled. The form takes the button caption as its text, and the
    /// tab copies that text. The tab is attached to MainTabs before the form is given it as
    /// OwnerTabPage. The form is shown last, after its tab exists and is selected.
    /// </summary>
    private void OnSalesReportClick(object e, DevExpress.XtraBars.ItemClickEventArgs m)
    {
        BusyMode = MenuCommands.ViewMode2.FormLevel;
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
        // Typed as BaseForm rather than Form so that OwnerTabs and OwnerTabPage can be assigned.
        BaseForm x = new SalesReportWindow();
        x.MdiParent = this;
        // Disabling the button right after creating the form keeps a second click from opening a
        // duplicate window and tab.
        this.CommandButton09.Enabled = false;
        x.Text = this.CommandButton09.Caption;
        x.OwnerTabs = this.MainTabs;
        System.Windows.Forms.TabPage y = new System.Windows.Forms.TabPage();
        y.Parent = this.MainTabs;
        y.Text = x.Text;
        y.Show();
        x.OwnerTabPage = y;
        // Each handler that creates a tab adds exactly one here. Handlers that open a bare form,
        // without a tab, leave the count alone.
        OpenTabCount = OpenTabCount + 1;
        this.MainTabs.SelectedTab = y;
        x.Show();

    }
    /// <summary>
    /// Opens StockReportWindow in a new tab. It follows the same steps as the sales report handler,
    /// but keys off CommandButton19.
    /// </summary>
    private void OnStockReportClick(object e, DevExpress.XtraBars.ItemClickEventArgs m)
    {
        BusyMode = MenuCommands.ViewMode2.FormLevel;
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
        BaseForm x = new StockReportWindow();
        x.MdiParent = this;
        this.CommandButton19.Enabled = false;
        x.Text = this.CommandButton19.Caption;
        x.OwnerTabs = this.MainTabs;
        System.Windows.Forms.TabPage y = new System.Windows.Forms.TabPage();
        y.Parent = this.MainTabs;
        y.Text = x.Text;
        y.Show();
        x.OwnerTabPage = y;
        OpenTabCount = OpenTabCount + 1;
        this.MainTabs.SelectedTab = y;
        x.Show();
    }
    /// <summary>
    /// Opens InvoiceWindow with LastViewKind 22. OnInvoiceListClick builds the same window class
    /// with 23. The value and the button are the only differences between the two.
    /// </summary>
    private void OnInvoiceClick(object e, DevExpress.XtraBars.ItemClickEventArgs m)
    {
        BusyMode = MenuCommands.ViewMode2.FormLevel;
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
        BaseForm x = new InvoiceWindow();
        x.MdiParent = this;
        this.CommandButton10.Enabled = false;
        // Set before the window is constructed and shown, so the window sees 22 by the time it
        // runs.
        LastViewKind = 22;
        x.Text = this.CommandButton10.Caption;
        x.OwnerTabs = this.MainTabs;
        System.Windows.Forms.TabPage y = new System.Windows.Forms.TabPage();
        y.Parent = this.MainTabs;
        y.Text = x.Text;
        y.Show();
        x.OwnerTabPage = y;
        OpenTabCount = OpenTabCount + 1;
        this.MainTabs.SelectedTab = y;
        x.Show();

    }
    /// <summary>
    /// Second entry point to InvoiceWindow. LastViewKind is 23 here, and CommandButton11 supplies
    /// the disabled state and the caption.
    /// </summary>
    private void OnInvoiceListClick(object e, DevExpress.XtraBars.ItemClickEventArgs m)
    {
        BusyMode = MenuCommands.ViewMode2.FormLevel;
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
        BaseForm x = new InvoiceWindow();
        x.MdiParent = this;
        this.CommandButton11.Enabled = false;
        LastViewKind = 23;
        x.Text = this.CommandButton11.Caption;
        x.OwnerTabs = this.MainTabs;
        System.Windows.Forms.TabPage y = new System.Windows.Forms.TabPage();
        y.Parent = this.MainTabs;
        y.Text = x.Text;
        y.Show();
        x.OwnerTabPage = y;
        OpenTabCount = OpenTabCount + 1;
        this.MainTabs.SelectedTab = y;
        x.Show();

    }

    /// <summary>
    /// Opens CustomerWindow in a tab. Its title comes from a LookupString key rather than from a
    /// button caption.
    /// </summary>
    private void OnCustomerClick(object e, DevExpress.XtraBars.ItemClickEventArgs m)
    {
        BusyMode = MenuCommands.ViewMode2.FormLevel;
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
        BaseForm x = new CustomerWindow();
        x.MdiParent = this;
        this.CommandButton21.Enabled = false;
        x.Text = LookupString("tsi 535");
        x.OwnerTabs = this.MainTabs;
        System.Windows.Forms.TabPage y = new System.Windows.Forms.TabPage();
        y.Parent = this.MainTabs;
        y.Text = x.Text;
        y.Show();
        x.OwnerTabPage = y;
        OpenTabCount = OpenTabCount + 1;
        this.MainTabs.SelectedTab = y;
        x.Show();

    }
    /// <summary>
    /// Opens SupplierWindow in a tab. barButtonItem262 is the button that gets disabled, and the
    /// title comes from LookupString.
    /// </summary>
    private void OnSupplierClick(object e, DevExpress.XtraBars.ItemClickEventArgs m)
    {

        BusyMode = MenuCommands.ViewMode2.FormLevel;
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
        BaseForm x = new SupplierWindow();
        x.MdiParent = this;
        this.barButtonItem262.Enabled = false;
        x.Text = LookupString("ssi 5Q");
        x.OwnerTabs = this.MainTabs;
        System.Windows.Forms.TabPage y = new System.Windows.Forms.TabPage();
        y.Parent = this.MainTabs;
        y.Text = x.Text;
        y.Show();
        x.OwnerTabPage = y;
        OpenTabCount = OpenTabCount + 1;
        this.MainTabs.SelectedTab = y;
        x.Show();

    }
    /// <summary>
    /// Opens InventoryRecalcForm only when ConfirmCloseActiveChild returns false. It is a plain
    /// Form with no tab, so OpenTabCount does not change.
    /// </summary>
    private void OpenInventoryRecalcForm(object e, DevExpress.XtraBars.ItemClickEventArgs m)
    {
        if (!ConfirmCloseActiveChild())
        {
            BusyMode = MenuCommands.ViewMode2.FormLevel;
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            System.Windows.Forms.Form x = new InventoryRecalcForm();
            x.MdiParent = this;
            this.barButtonItem258.Enabled = false;
            x.Text = this.barButtonItem258.Caption;
            x.Show();
        }

    }
    /// <summary>
    /// Opens ChildPage03 in a tab with LastViewKind 2. Unlike most handlers, it disables the button
    /// before setting BusyMode.
    /// </summary>
    private void OpenChildPage03Second(object e, DevExpress.XtraBars.ItemClickEventArgs m)
    {

        this.barButtonItem265.Enabled = false;
        BusyMode = MenuCommands.ViewMode2.FormLevel;
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
        LastViewKind = 2;
        BaseForm x = new ChildPage03();
        x.MdiParent = this;
        x.Text = this.barButtonItem265.Caption;
        x.OwnerTabs = this.MainTabs;
        System.Windows.Forms.TabPage y = new System.Windows.Forms.TabPage();
        y.Parent = this.MainTabs;
        y.Text = x.Text;
        y.Show();
        x.OwnerTabPage = y;
        OpenTabCount = OpenTabCount + 1;
        this.MainTabs.SelectedTab = y;
        x.Show();

    }
    /// <summary>
    /// Opens InventoryWindow in a tab, titled from LookupString.
    /// </summary>
    private void OnInventoryClick(object e, DevExpress.XtraBars.ItemClickEventArgs m)
    {

        BusyMode = MenuCommands.ViewMode2.FormLevel;
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
        BaseForm x = new InventoryWindow();
        x.MdiParent = this;
        this.barButtonItem261.Enabled = false;
        x.Text = LookupString("GI 9EC");
        x.OwnerTabs = this.MainTabs;
        System.Windows.Forms.TabPage y = new System.Windows.Forms.TabPage();
        y.Parent = this.MainTabs;
        y.Text = x.Text;
        y.Show();
        x.OwnerTabPage = y;
        OpenTabCount = OpenTabCount + 1;
        this.MainTabs.SelectedTab = y;
        x.Show();

    }
    /// <summary>
    /// Opens BackupWindow with LastViewKind 1. OpenBackupWindowSecond opens the same class with
    /// LastViewKind 2, a different button and a different second title key.
    /// </summary>
    private void OpenBackupWindow(object e, DevExpress.XtraBars.ItemClickEventArgs m)
    {

        BusyMode = MenuCommands.ViewMode2.FormLevel;
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
        LastViewKind = 1;
        BaseForm x = new BackupWindow();
        x.MdiParent = this;
        this.barButtonItem304.Enabled = false;
        // The title is two looked-up strings joined by one space. The first key is shared with the
        // second backup handler.
        x.Text = LookupString("IB HE") + " " + LookupString("IA");
        x.OwnerTabs = this.MainTabs;
        System.Windows.Forms.TabPage y = new System.Windows.Forms.TabPage();
        y.Parent = this.MainTabs;
        y.Text = x.Text;
        y.Show();
        x.OwnerTabPage = y;
        OpenTabCount = OpenTabCount + 1;
        this.MainTabs.SelectedTab = y;
        x.Show();

    }
    /// <summary>
    /// Second BackupWindow entry point. LastViewKind is 2 and barButtonItem305 is disabled.
    /// </summary>
    private void OpenBackupWindowSecond(object e, DevExpress.XtraBars.ItemClickEventArgs m)
    {

        BusyMode = MenuCommands.ViewMode2.FormLevel;
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
        LastViewKind = 2;
        BaseForm x = new BackupWindow();
        x.MdiParent = this;
        this.barButtonItem305.Enabled = false;
        x.Text = LookupString("IB HE") + " " + LookupString("HH");
        x.OwnerTabs = this.MainTabs;
        System.Windows.Forms.TabPage y = new System.Windows.Forms.TabPage();
        y.Parent = this.MainTabs;
        y.Text = x.Text;
        y.Show();
        x.OwnerTabPage = y;
        OpenTabCount = OpenTabCount + 1;
        this.MainTabs.SelectedTab = y;
        x.Show();

    }
    /// <summary>
    /// Opens PaymentWindow in a tab, titled from LookupString.
    /// </summary>
    private void OnPaymentClick(object e, DevExpress.XtraBars.ItemClickEventArgs m)
    {

        BusyMode = MenuCommands.ViewMode2.FormLevel;
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
        BaseForm x = new PaymentWindow();
        x.MdiParent = this;
        this.barButtonItem267.Enabled = false;
        x.Text = LookupString("NB");
        x.OwnerTabs = this.MainTabs;
        System.Windows.Forms.TabPage y = new System.Windows.Forms.TabPage();
        y.Parent = this.MainTabs;
        y.Text = x.Text;
        y.Show();
        x.OwnerTabPage = y;
        OpenTabCount = OpenTabCount + 1;
        this.MainTabs.SelectedTab = y;
        x.Show();

    }
    /// <summary>
    /// Opens CodeEntryForm in a tab, titled from LookupString.
    /// </summary>
    private void OpenCodeEntryForm(object e, DevExpress.XtraBars.ItemClickEventArgs m)
    {
        BusyMode = MenuCommands.ViewMode2.FormLevel;
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
        BaseForm x = new CodeEntryForm();
        x.MdiParent = this;
        this.barButtonItem269.Enabled = false;
        x.Text = LookupString("FA");
        x.OwnerTabs = this.MainTabs;
        System.Windows.Forms.TabPage y = new System.Windows.Forms.TabPage();
        y.Parent = this.MainTabs;
        y.Text = x.Text;
        y.Show();
        x.OwnerTabPage = y;
        OpenTabCount = OpenTabCount + 1;
        this.MainTabs.SelectedTab = y;
        x.Show();

    }
    /// <summary>
    /// Opens the ArchiveWindow from the LorveNia namespace in a tab. The button is disabled before
    /// the form is constructed.
    /// </summary>
    private void OnArchiveClick(object e, DevExpress.XtraBars.ItemClickEventArgs m)
    {
        BusyMode = MenuCommands.ViewMode2.FormLevel;
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
        this.barButtonItem328.Enabled = false;
        BaseForm x = new LorveNia.ArchiveWindow();
        x.MdiParent = this;
        x.Text = this.barButtonItem328.Caption;
        x.OwnerTabs = this.MainTabs;
        System.Windows.Forms.TabPage y = new System.Windows.Forms.TabPage();
        y.Parent = this.MainTabs;
        y.Text = x.Text;
        y.Show();
        x.OwnerTabPage = y;
        OpenTabCount = OpenTabCount + 1;
        this.MainTabs.SelectedTab = y;
        x.Show();
    }
    /// <summary>
    /// Each of the three layout handlers calls LayoutMdi and then sets the three check items so
    /// that exactly one of them, the matching one, is checked.
    /// </summary>
    private void OnCascadeClick(object e, DevExpress.XtraBars.ItemClickEventArgs m)
    {
        this.LayoutMdi(System.Windows.Forms.MdiLayout.Cascade);
        this.barCheckItem251.Checked = true;
        this.barCheckItem252.Checked = false;
        this.barCheckItem253.Checked = false;
    }
    private void OnTileHorizontalClick(object e, DevExpress.XtraBars.ItemClickEventArgs m)
    {
        this.LayoutMdi(System.Windows.Forms.MdiLayout.TileHorizontal);
        this.barCheckItem251.Checked = false;
        this.barCheckItem252.Checked = true;
        this.barCheckItem253.Checked = false;
    }
    private void OnTileVerticalClick(object e, DevExpress.XtraBars.ItemClickEventArgs m)
    {
        this.LayoutMdi(System.Windows.Forms.MdiLayout.TileVertical);
        this.barCheckItem251.Checked = false;
        this.barCheckItem252.Checked = false;
        this.barCheckItem253.Checked = true;
    }
    /// <summary>
    /// The about form is shown non-modally. The button is disabled only around the Show call, so it
    /// is enabled again when this handler returns.
    /// </summary>
    private void OnAboutClick(object e, DevExpress.XtraBars.ItemClickEventArgs m)
    {
        System.Windows.Forms.Form x = new LocalizedAboutForm();
        this.barButtonItem249.Enabled = false;
        x.Show();
        this.barButtonItem249.Enabled = true;
    }
    /// <summary>
    /// Opens ServerUrl through the shell. If Process.Start throws, for example on an empty or
    /// unusable value, it opens a fixed address instead. A failure in that second call is not
    /// caught.
    /// </summary>
    private void OnWebsiteClick(object e, DevExpress.XtraBars.ItemClickEventArgs m)
    {
        try
        {
            System.Diagnostics.Process.Start(ServerUrl);
        }
        catch
        {
            System.Diagnostics.Process.Start("www.software-vendor.example");
        }

    }
    /// <summary>
    /// Shows a modal dialog whose type depends on isRegistered: LocalizedAboutForm when registered,
    /// ProductInfoForm otherwise.
    /// </summary>
    private void OnLoginClick(object e, DevExpress.XtraBars.ItemClickEventArgs m)
    {
        System.Windows.Forms.Form x;
        if (this.isRegistered == true)
        {
            x = new LocalizedAboutForm();
        }
        else
        {
            x = new ProductInfoForm();
        }
        x.ShowDialog();

    }

    /// <summary>
    /// Delegates entirely to CheckForUpdates.
    /// </summary>
    private void OnReconnectClick(object e, DevExpress.XtraBars.ItemClickEventArgs m)
    {
        this.CheckForUpdates();
    }
    /// <summary>
    /// Opens ProfileWindow in a tab. It sets no wait cursor and disables no button, so repeated
    /// clicks open further tabs. The tab text is set before the tab is attached to MainTabs.
    /// </summary>
    private void OnProfileClick(object e, DevExpress.XtraBars.ItemClickEventArgs m)
    {
        BusyMode = MenuCommands.ViewMode2.FormLevel;
        BaseForm x = new ProfileWindow();
        x.MdiParent = this;
        x.Text = this.barButtonItem320.Caption;
        x.OwnerTabs = this.MainTabs;
        System.Windows.Forms.TabPage y = new System.Windows.Forms.TabPage();
        y.Text = x.Text;
        y.Parent = this.MainTabs;
        y.Show();
        x.OwnerTabPage = y;
        this.OpenTabCount = this.OpenTabCount + 1;
        this.MainTabs.SelectedTab = y;
        x.Show();
    }
    /// <summary>
    /// Sets the back colour of the active MDI child and does nothing when no child is active. If
    /// the assignment throws, it tries Transaction.Rollback, swallows any failure of that rollback,
    /// and then shows the original exception's message.
    /// </summary>
    private void ApplyBackColor(System.Drawing.Color e)
    {
        if (this.ActiveMdiChild != null)
        {
            try
            {
                this.ActiveMdiChild.BackColor = e;
            }
            catch (Exception m)
            {
                try
                {
                    Transaction.Rollback();
                }
                catch
                {

                }
                System.Windows.Forms.MessageBox.Show(m.Message.ToString(), MessageCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);

            }
        }
    }
    /// <summary>
    /// The theme handlers share one pattern. Each acts only while its own bar item is enabled, sets
    /// BusyMode to its own ViewMode2 value and applies AliceBlue. Only the gating item and the
    /// BusyMode value differ between them.
    /// </summary>
    private void OnTheme0Click(object e, DevExpress.XtraBars.ItemClickEventArgs m)
    {
        if (this.bbiExit.Enabled == true)
        {
            BusyMode = MenuCommands.ViewMode2.FormGroup;
            this.ApplyBackColor(System.Drawing.Color.AliceBlue);
        }
    }
    private void OnTheme1Click(object e, DevExpress.XtraBars.ItemClickEventArgs m)
    {
        if (this.bbiNewTransaction.Enabled == true)
        {
            BusyMode = MenuCommands.ViewMode2.FormDaily;
            this.ApplyBackColor(System.Drawing.Color.AliceBlue);
        }
    }
    private void OnTheme2Click(object e, DevExpress.XtraBars.ItemClickEventArgs m)
    {
        if (this.bbiCopyTransaction.Enabled == true)
        {
            BusyMode = MenuCommands.ViewMode2.FormAccount;
            this.ApplyBackColor(System.Drawing.Color.AliceBlue);
        }
    }
    private void OnTheme3Click(object e, DevExpress.XtraBars.ItemClickEventArgs m)
    {
        if (this.bbiAddNew.Enabled == true)
        {
            BusyMode = MenuCommands.ViewMode2.FormRight;
            this.ApplyBackColor(System.Drawing.Color.AliceBlue);
        }
    }
    private void OnTheme4Click(object e, DevExpress.XtraBars.ItemClickEventArgs m)
    {
        if (this.bbiNew.Enabled == true)
        {
            BusyMode = MenuCommands.ViewMode2.FormCustomer;
            this.ApplyBackColor(System.Drawing.Color.AliceBlue);
        }
    }
    private void OnTheme5Click(object e, DevExpress.XtraBars.ItemClickEventArgs m)
    {
        if (this.bbiEdit.Enabled == true)
        {
            BusyMode = MenuCommands.ViewMode2.FormSupplier;
            this.ApplyBackColor(System.Drawing.Color.AliceBlue);
        }
    }
    private void OnTheme6Click(object e, DevExpress.XtraBars.ItemClickEventArgs m)
    {
        if (this.bbiSave.Enabled == true)
        {
            BusyMode = MenuCommands.ViewMode2.FormMaterial;
            this.ApplyBackColor(System.Drawing.Color.AliceBlue);
        }
    }

    private void OnTheme8Click(object e, DevExpress.XtraBars.ItemClickEventArgs m)
    {
        if (this.bbiCancel.Enabled == true)
        {
            BusyMode = MenuCommands.ViewMode2.FormDepartment;
            this.ApplyBackColor(System.Drawing.Color.AliceBlue);
        }
    }

    #endregion Variable

    #region Backup
    /// <summary>
    /// Exit works in two stages. With a child window open, a click saves UI settings and closes
    /// only that child. With no child open, the user must confirm. Then settings are saved,
    /// connections are closed, an optional daily backup runs for AccessLevel 1, and the application
    /// exits.
    /// </summary>
    private void OnExitClick(object e, DevExpress.XtraBars.ItemClickEventArgs m)
    {

        // Captured once. Both the confirmation prompt and the choice between closing the child and
        // exiting depend on this value.
        System.Windows.Forms.Form x = this.ActiveMdiChild;

        // The prompt appears only when no child is open. Button2 is the default, so pressing Enter
        // answers No and cancels.
        if (x == null)
        {
            string y = "";
            y = LookupString("sii 30");
            // When LookupString gives null or an empty string, the message falls back to a
            // StringTable entry.
            if (string.IsNullOrEmpty(y))
            {
                y = StringTable.Lookup(1674498);

            }
            if (System.Windows.Forms.MessageBox.Show(y, MessageCaption, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
            {
                return;
            }
        }
        // These ribbon and skin settings are saved on every path that gets past the prompt,
        // including the one that only closes a child.
        Settings.SetValue("DefaultStyle", this.LookAndFeel.LookAndFeel.SkinName);
        Settings.SetValue("CurrentTab", this.Ribbon.SelectedPage.Name);
        Settings.SetValue("ToolbarLocation", this.Ribbon.ToolbarLocation.ToString());
        Settings.SetValue("Minimize", this.Ribbon.Minimized.ToString());
        this.Ribbon.Toolbar.SaveLayoutToRegistry("xi.xml");
        // When a child was open, the handler ends after closing it and the application keeps
        // running. Only a later click with no child open reaches the shutdown branch.
        if (x != null)
        {
            try
            {
                x.Close();

            }
            catch
            {

            }

        }
        else
        {
            // Activity is logged for every access level except 1.
            if (AccessLevel != 1)
            {
                this.LogUserActivity();
            }
            int separatorIndex = 0;
            // Each connection is closed only if it is open, so it does not matter which of them
            // were in use.
            if (this.ConnectionSettings.State == System.Data.ConnectionState.Open)
            {
                this.ConnectionSettings.Close();
            }
            if (ConnectionSecondary.State == System.Data.ConnectionState.Open)
            {
                ConnectionSecondary.Close();
            }
            if (ConnectionThird.State == System.Data.ConnectionState.Open)
            {
                ConnectionThird.Close();
            }
            // Only AccessLevel 1 reaches the backup logic. For other levels the handler goes
            // straight to Application.Exit.
            if (AccessLevel == 1)
            {
                string st = "0";
                this.Command.CommandText = "SELECT COUNT(*) FROM ACD_SET_EXPORT_PATH";
                if (ConnectionPrimary.State != System.Data.ConnectionState.Open)
                {
                    ConnectionPrimary.Open();
                }
                try
                {
                    // If the count query throws, st keeps its initial "0", so the backup branch
                    // still runs.
                    st = this.Command.ExecuteScalar().ToString();
                }
                catch
                {

                }
                ConnectionPrimary.Close();
                // The backup runs only when the count comes back as exactly "0".
                if (st == "0")
                {

                    ProgressBar.Visible = true;
                    ProgressBar.Value = 30;
                    this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                    // Defaults to yesterday. If the stored date is missing or unparseable, the
                    // comparison below still finds it earlier than today and a backup is made.
                    System.DateTime lastBackupDate = System.DateTime.Today.AddDays(-1);
                    try
                    {
                        // QueryScalarText returns an empty string when no row exists.
                        // DateTime.Parse then throws and the yesterday default stays.
                        lastBackupDate = System.DateTime.Parse(this.QueryScalarText("SBHN", "2004-09-09"));
                    }
                    catch
                    {

                    }
                    ProgressBar.Value = 50;
                    string dpath = "";
                    string fname = "";


                    string dfoldi = "";
                    string fullPath = "";
                    // Splits DatabasePath at the last looked-up separator. If the separator sits
                    // at index 10, dpath gets characters 0 to 10, separator included, and fname
                    // gets the rest. If no separator is found, the index is -1, so dpath is empty
                    // and fname is the whole path.
                    separatorIndex = DatabasePath.LastIndexOf(StringTable.Lookup(873191));
                    dpath = DatabasePath.Substring(0, separatorIndex + 1);
                    fname = DatabasePath.Substring(separatorIndex + 1, DatabasePath.Length - separatorIndex - 1);
                    // "backup" is appended directly after the trailing separator. The default
                    // backup folder is therefore a sibling of the database file.
                    dpath = dpath + "backup";


                    // Reads the full path of the last recorded backup and trims it to its folder,
                    // keeping the trailing separator. When that folder exists it replaces the
                    // default folder. Otherwise the default folder is created, and CreateDirectory
                    // does nothing if that folder already exists.
                    dfoldi = this.QueryScalarText("SBHN", "primary");
                    dfoldi = dfoldi.Substring(0, dfoldi.LastIndexOf(StringTable.Lookup(873191)) + 1);
                    if (System.IO.Directory.Exists(dfoldi))
                    {
                        dpath = dfoldi;
                    }
                    else
                    {
                        System.IO.Directory.CreateDirectory(dpath);
                    }



                    string sm = "";
                    // Month and day are zero-padded to two digits, so month 3 becomes "03" and day
                    // 12 stays "12". The file name then sorts in date order, which the retention
                    // step depends on.
                    if (System.DateTime.Now.Month < 10)
                    {
                        sm = "0" + System.DateTime.Now.Month.ToString();
                    }
                    else
                    {
                        sm = System.DateTime.Now.Month.ToString();
                    }
                    string sd = "";
                    if (System.DateTime.Now.Day < 10)
                    {
                        sd = "0" + System.DateTime.Now.Day.ToString();
                    }
                    else
                    {
                        sd = System.DateTime.Now.Day.ToString();
                    }
                    // The name is the folder, a looked-up prefix, then year, month and day, then
                    // ".zip". Two backups on the same day would target the same file.
                    fullPath = dpath + StringTable.Lookup(873193) + System.DateTime.Now.Year.ToString() + sm + sd + ".zip";


                    ExtraStatusLabel.Text = "Back up to : " + fullPath;

                    // A backup is made only when the stored date is before today. Today's date is
                    // written after the zip, so this path makes at most one backup per day.
                    if (System.DateTime.Compare(lastBackupDate, System.DateTime.Today) < 0)
                    {

                        if (System.IO.Directory.Exists(dfoldi))
                        {

                            // Retention keeps the 14 zips that sort last and deletes the rest.
                            // The names end in year, month and day, so with a common prefix the
                            // oldest sort first. Pruning happens before the new zip is written, so
                            // the folder can hold 15 files afterwards. It runs only when the
                            // stored backup folder exists.
                            System.Collections.Generic.List<string> myarray = new System.Collections.Generic.List<string>(System.IO.Directory.GetFiles(dpath, "*.zip"));
                            myarray.Sort();
                            for (int i = 0; i < myarray.Count - 14; i++)
                            {
                                System.IO.File.Delete(myarray[i].ToString());
                            }
                        }
                        ProgressBar.Value = 50;
                        // Lets the UI repaint the progress bar before the blocking file copy and
                        // compression.
                        System.Windows.Forms.Application.DoEvents();

                        // BackupDatabaseToZip reports its own errors and returns normally. The two
                        // settings below are therefore written whether or not the zip succeeded.
                        this.BackupDatabaseToZip(fullPath, fname);
                        this.UpsertSetting("SBHN", "primary", fullPath);
                        // The date is stored with ToShortDateString and read back with
                        // DateTime.Parse at the top of this branch, so both use the current
                        // culture's short date format.
                        this.UpsertSetting("SBHN", "2004-09-09", System.DateTime.Today.ToShortDateString());
                        ProgressBar.Value = 100;
                        ProgressBar.Visible = false;
                    }
                }
                // The cursor is reset whether or not a backup ran.
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }

            System.Windows.Forms.Application.Exit();
        }
    }

    /// <summary>
    /// Doubles each single quote so the value can sit inside a quoted SQL literal, for example it's
    /// becomes it''s. Null becomes an empty string instead of throwing.
    /// </summary>
    private static string EscapeSqlText(string value)
    {
        if (value == null)
        {
            return "";
        }
        return value.Replace("'", "''");
    }

    /// <summary>
    /// Reads VALUE for the row matching both keys. It rebinds the shared Command to
    /// ConnectionSettings, which stays bound after the call. It opens the connection if needed and
    /// always closes it afterwards. With no matching row, ExecuteScalar gives null and the ToString
    /// call throws. That exception, like any query failure, is swallowed, so the method returns an
    /// empty string.
    /// </summary>
    private string QueryScalarText(string e, string m)
    {
        this.Command.Connection = this.ConnectionSettings;
        this.Command.CommandText = "SELECT VALUE FROM ACD_SET_BACKUP WHERE KEY1 ='" + EscapeSqlText(e) + "' AND KEY2 ='" + EscapeSqlText(m) + "'";
        string x = "";
        if (this.ConnectionSettings.State != System.Data.ConnectionState.Open)
        {
            this.ConnectionSettings.Open();
        }
        try
        {
            x = this.Command.ExecuteScalar().ToString();
        }
        catch
        {

        }
        this.ConnectionSettings.Close();
        return x;
    }
    /// <summary>
    /// Writes VALUE for the row matching the two keys, inserting the row if the update matched
    /// nothing. Like QueryScalarText, it leaves Command bound to ConnectionSettings and closes that
    /// connection at the end.
    /// </summary>
    private void UpsertSetting(string e, string m, string x)
    {
        this.Command.Connection = this.ConnectionSettings;
        this.Command.CommandText = "UPDATE ACD_SET_BACKUP SET VALUE='" + EscapeSqlText(x) + "' WHERE KEY1 ='" + EscapeSqlText(e) + "' AND KEY2 ='" + EscapeSqlText(m) + "'";
        // Starts at -1, so an UPDATE that throws does not trigger the INSERT. Only an UPDATE that
        // runs and matches zero rows leads to an insert.
        int y = -1;
        if (this.ConnectionSettings.State != System.Data.ConnectionState.Open)
        {
            this.ConnectionSettings.Open();
        }
        try
        {
            y = this.Command.ExecuteNonQuery();
        }
        catch
        {


        }
        if (y == 0)
        {
            // New rows get the server's current time in MDATE, 0 in CYCLEID and 'FILE' in SSOURCE.
            // An insert failure is shown to the user and not rethrown.
            this.Command.CommandText = "INSERT INTO ACD_SET_BACKUP(VALUE, KEY1,KEY2, MDATE, CYCLEID,SSOURCE) VALUES('" + EscapeSqlText(x) + "', '" + EscapeSqlText(e) + "', '" + EscapeSqlText(m) + "', GETDATE(), 0,'FILE')";
            try
            {
                this.Command.ExecuteNonQuery();
            }
            catch (SystemException by)
            {
                System.Windows.Forms.MessageBox.Show(by.Message);
            }
        }
        this.ConnectionSettings.Close();
    }
    #endregion Backup
    #region VariableLast

    /// <summary>
    /// Same theme pattern as above, gated on bbiCommonBrowserPrev and setting FormTranRefIn.
    /// </summary>
    private void OnTheme11Click(object e, DevExpress.XtraBars.ItemClickEventArgs m)
    {

        if (this.bbiCommonBrowserPrev.Enabled == true)
        {
            BusyMode = MenuCommands.ViewMode2.FormTranRefIn;
            this.ApplyBackColor(System.Drawing.Color.AliceBlue);
        }
    }
    private void OnTheme13Click(object e, DevExpress.XtraBars.ItemClickEventArgs m)
    {
        if (this.bbiCommonBrowserNext.Enabled == true)
        {
            BusyMode = MenuCommands.ViewMode2.FormFund;
            this.ApplyBackColor(System.Drawing.Color.AliceBlue);
        }

    }
    private void OnTheme9Click(object e, DevExpress.XtraBars.ItemClickEventArgs m)
    {
        if (this.bbiBrowseTransaction.Enabled == true)
        {
            BusyMode = MenuCommands.ViewMode2.FormPartial;
            this.ApplyBackColor(System.Drawing.Color.AliceBlue);
        }
    }
    private void OnTheme10Click(object e, DevExpress.XtraBars.ItemClickEventArgs m)
    {
        if (this.bbiCommonBrowserFirst.Enabled == true)
        {
            BusyMode = MenuCommands.ViewMode2.FormSection;
            this.ApplyBackColor(System.Drawing.Color.AliceBlue);
        }
    }
    private void OnTheme15Click(object e, DevExpress.XtraBars.ItemClickEventArgs m)
    {
        if (this.bbiDebitNote.Enabled == true)
        {
            BusyMode = MenuCommands.ViewMode2.FormForwarder;
            this.ApplyBackColor(System.Drawing.Color.AliceBlue);
        }

    }
    private void OnTheme14Click(object e, DevExpress.XtraBars.ItemClickEventArgs m)
    {
        if (this.bbiCommonBrowserLast.Enabled == true)
        {
            BusyMode = MenuCommands.ViewMode2.FormTransport;
            this.ApplyBackColor(System.Drawing.Color.AliceBlue);
        }

    }
    private void OnTheme16Click(object e, DevExpress.XtraBars.ItemClickEventArgs m)
    {
        if (this.barButtonItem323.Enabled == true)
        {
            BusyMode = MenuCommands.ViewMode2.FormEmployee;
            this.ApplyBackColor(System.Drawing.Color.AliceBlue);
        }
    }
    private void OnTheme17Click(object e, DevExpress.XtraBars.ItemClickEventArgs m)
    {
        if (this.barButtonItem325.Enabled == true)
        {
            BusyMode = MenuCommands.ViewMode2.FormEmployeeLevel;
            this.ApplyBackColor(System.Drawing.Color.AliceBlue);
        }
    }
    /// <summary>
    /// Logout does nothing while the active child's Name is one of the four listed values.
    /// Otherwise it closes the child and ignores any error from Close, logs activity for
    /// non-level-1 users and shows ConfirmDialog modally. IsDirty, read after the dialog closes,
    /// then decides between rebuilding the ribbon and exiting the application.
    /// </summary>
    private void OnLogoutClick(object e, DevExpress.XtraBars.ItemClickEventArgs m)
    {

        System.Windows.Forms.Form x = this.ActiveMdiChild;
        if (x != null)
        {
            // The non-short-circuit | evaluates all four comparisons. Here that gives the same
            // result as ||.
            if (x.Name == "azq" | x.Name == "azn" | x.Name == "azm" | x.Name == "dc")
            {
                return;
            }
        }
        if (x != null)
        {
            try
            {
                x.Close();
            }
            catch
            {

            }
        }
        if (AccessLevel != 1)
        {
            this.LogUserActivity();
        }
        System.Windows.Forms.Form y = new ConfirmDialog();
        try
        {
            y.ShowDialog();
        }
        catch
        {

        }
        if (IsDirty == true)
        {

            // Every ribbon item, group and page is made visible first, so ApplyMenuPermissions
            // starts from a fully visible ribbon instead of from the previous user's state.
            foreach (DevExpress.XtraBars.BarItem item in this.Ribbon.Items)
            {
                item.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            }
            foreach (DevExpress.XtraBars.Ribbon.RibbonPage page in this.Ribbon.Pages)
            {
                foreach (DevExpress.XtraBars.Ribbon.RibbonPageGroup group in page.Groups)
                {
                    group.Visible = true;
                }
                page.Visible = true;
            }
            ApplyMenuPermissions();
            this.Ribbon.Refresh();
        }
        else
        {
            System.Windows.Forms.Application.Exit();
        }
    }

    /// <summary>
    /// The outcome depends on isRegistered and IsPreviewOnly. Registered users get ClientWindow as
    /// a bare MDI child, with no tab. Otherwise preview-only mode shows ImportDialog modally and
    /// disposes it. The remaining case shows SearchDialog modally, owned by this form.
    /// </summary>
    private void OnOptionsClick(object e, DevExpress.XtraBars.ItemClickEventArgs m)
    {
        BusyMode = MenuCommands.ViewMode2.FormLevel;
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
        if (this.isRegistered == true)
        {
            System.Windows.Forms.Form x = new ClientWindow();
            x.MdiParent = this;
            x.Text = this.bbiPrevFailure.Caption;
            x.Show();
        }
        else
        {
            if (IsPreviewOnly == true)
            {
                using (ImportDialog f = new ImportDialog())
                {
                    f.ShowDialog();
                }
            }
            else
            {
                SearchDialog f = new SearchDialog();
                if (string.IsNullOrEmpty(defaultTitle))
                {
                    // The checkbox is hidden when defaultTitle is null or empty.
                    f.checkBox2.Visible = false;
                }
                f.OpenedFromMenu = true;
                f.Text = this.bbiPrevFailure.Caption;
                f.ShowDialog(this);
            }
        }
    }
    /// <summary>
    /// The non-short-circuit &amp; means WarnIfChildOpen runs even when AccessLevel is not 1. The
    /// window opens only when it returns false and the level is 1. NoteWindow gets no tab, and
    /// OpenTabCount does not change.
    /// </summary>
    private void OpenNoteWindow(object e, DevExpress.XtraBars.ItemClickEventArgs m)
    {
        if (this.WarnIfChildOpen() == false & AccessLevel == 1)
        {
            BusyMode = MenuCommands.ViewMode2.FormLevel;
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            System.Windows.Forms.Form x = new NoteWindow();
            x.MdiParent = this;
            this.bbiUpdDashboard.Enabled = false;
            x.Text = LookupString("IA NB");
            x.Show();
        }
    }
    /// <summary>
    /// Zips the database file into the archive at path e as a single entry named m. The file is
    /// opened with FileShare.ReadWrite, so it can be read while other handles hold it, and its
    /// whole content is read into one buffer. Exceptions are shown in a message box and not
    /// rethrown, so callers continue either way.
    /// </summary>
    private void BackupDatabaseToZip(string e, string m)
    {
        try
        {
            ICSharpCode.SharpZipLib.Zip.ZipOutputStream s = new ICSharpCode.SharpZipLib.Zip.ZipOutputStream(System.IO.File.Create(e));
            System.IO.FileStream fs = new System.IO.FileStream(DatabasePath, System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite, System.IO.FileShare.ReadWrite);
            byte[] buffer = new byte[fs.Length];
            fs.Read(buffer, 0, (int)fs.Length);
            fs.Close();
            ICSharpCode.SharpZipLib.Zip.ZipEntry entry = new ICSharpCode.SharpZipLib.Zip.ZipEntry(m);
            s.PutNextEntry(entry);
            s.Write(buffer, 0, buffer.Length);
            s.Close();

        }
        catch (Exception x)
        {
            System.Windows.Forms.MessageBox.Show(x.Message.ToString(), MessageCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
        }
    }
    /// <summary>
    /// Same gate as OpenNoteWindow: WarnIfChildOpen must return false and AccessLevel must be 1. It
    /// opens ContactWindow without a tab and disables bbiOptions.
    /// </summary>
    private void OnContactClick(object e, DevExpress.XtraBars.ItemClickEventArgs m)
    {
        if (this.WarnIfChildOpen() == false & AccessLevel == 1)
        {
            BusyMode = MenuCommands.ViewMode2.FormLevel;
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            System.Windows.Forms.Form x = new ContactWindow();
            x.MdiParent = this;
            this.bbiOptions.Enabled = false;
            x.Text = LookupString("IA NT");
            x.Show();
        }
    }
    /// <summary>
    /// For AccessLevel 1 with no child open, closes both connections if they are open, runs
    /// CompactDatabaseFile, then reopens both. If the compaction throws, the reopen lines are
    /// skipped and the connections stay closed.
    /// </summary>
    private void OnRefreshConnectionsClick(object e, DevExpress.XtraBars.ItemClickEventArgs m)
    {
        if (this.WarnIfChildOpen() == false & AccessLevel == 1)
        {
            if (ConnectionPrimary.State == System.Data.ConnectionState.Open)
            {
                ConnectionPrimary.Close();
            }
            if (this.ConnectionSettings.State == System.Data.ConnectionState.Open)
            {
                this.ConnectionSettings.Close();
            }
            this.CompactDatabaseFile();
            ConnectionPrimary.Open();
            this.ConnectionSettings.Open();
        }
    }
    #endregion VariableLast


}
