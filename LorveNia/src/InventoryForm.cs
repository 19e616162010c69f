/// <summary>
/// A stock-count form. The first tab shows the rows read into StockCount in a grid where only the
/// count column can be edited. The second tab picks a saved report layout and a code range to
/// print. Rows are loaded through the shared primary connection, written back one row at a time
/// inside a single transaction, and then reloaded. isModified and hasEdits track pending edits so
/// that closing can prompt to save or discard. Toolbar commands arrive as pairs of BackColorChanged
/// events and are dispatched on MainForm.BusyMode.
/// </summary>
public class InventoryForm : BaseForm {
    System.Windows.Forms.HelpProvider helpProvider;
    LorveNia.dsInventory inventoryData;
    DevExpress.XtraGrid.Views.Grid.GridView gridView;
    DevExpress.XtraGrid.GridControl gridControl;
    DevExpress.XtraGrid.Columns.GridColumn colCount;
    DevExpress.XtraGrid.Columns.GridColumn colCode;
    DevExpress.XtraGrid.Columns.GridColumn colName;
    System.Windows.Forms.TabControl tabControl;
    System.Windows.Forms.TabPage tabPage1;
    System.Windows.Forms.TabPage tabPage2;
    DevExpress.XtraEditors.Repository.RepositoryItemTextEdit countTextEdit;
    System.Windows.Forms.Label label2;
    System.Windows.Forms.Label label1;
    System.Windows.Forms.ComboBox comboBox4;
    /// <summary>
    /// fromItemView and toItemView both view StockCount sorted by CODE, so item index 0 is the
    /// lowest code and Count - 1 is the highest.
    /// </summary>
    System.Data.DataView fromItemView;
    System.Data.DataView toItemView;
    /// <summary>
    /// Sorted by COUNT so that Find can search on a count value during validation.
    /// </summary>
    System.Data.DataView countSortView;
    DevExpress.XtraEditors.LookUpEdit fromItemLookUp;
    DevExpress.XtraEditors.LookUpEdit toItemLookUp;
    /// <summary>
    /// Unsorted view of StockCount that the grid binds to; PrintReport also filters it by code
    /// range while printing.
    /// </summary>
    System.Data.DataView countView;
    System.ComponentModel.Container components;
    /// <summary>
    /// Holds the answer to the latest question dialog; the save prompt and the delete-report prompt
    /// both overwrite it.
    /// </summary>
    System.Windows.Forms.DialogResult promptResult;
    /// <summary>
    /// The color captured on load, which BackColorChanged restores after each command signal.
    /// </summary>
    System.Drawing.Color formBackColor;
    int initialHeight;
    int initialWidth;
    /// <summary>
    /// Set by the first edit and cleared by reload or save; while it is set, ConfirmPendingChanges
    /// asks before saving.
    /// </summary>
    bool isModified;
    /// <summary>
    /// Toggles on each BackColorChanged event, so only every second event runs a command.
    /// </summary>
    bool colorChangeArmed;
    bool hasEdits;
    /// <summary>
    /// Cleared by HandleUpdateError, which stops the remaining row updates and skips the commit.
    /// </summary>
    bool updateSucceeded;
    bool printDirect;
    System.Collections.ArrayList reportList = new System.Collections.ArrayList();
    /// <summary>
    /// A second list for the combo to bind to while reportList is cleared and refilled.
    /// </summary>
    System.Collections.ArrayList reportListCopy = new System.Collections.ArrayList();
    MenuCommands.ViewMode viewMode;
    StockReport report = new StockReport();
    System.Data.Odbc.OdbcCommand selectCommand = new System.Data.Odbc.OdbcCommand();
    System.Data.Odbc.OdbcCommand updateCommand = new System.Data.Odbc.OdbcCommand();
    AmountFormatter formatter = new AmountFormatter();
    /// <summary>
    /// Width and height are recorded after the layout and captions are applied. They serve as the
    /// base size for later resize, size-saving and language-layout calls.
    /// </summary>
    public InventoryForm() {
        InitializeComponent();
        LocalizeCaptions();
        BackColor = MainForm.ControlDarkColor;
        initialWidth = Width;
        initialHeight = Height;
        helpProvider.HelpNamespace = MainForm.HelpFilePath;
    }
    protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    /// <summary>
    /// Three views share the StockCount table with different sorts: countView for the grid, the two
    /// CODE-sorted views for the range lookups, and a COUNT-sorted view for Find. Only colCount is
    /// editable, through countTextEdit, whose events drive the edit tracking.
    /// </summary>
    void InitializeComponent() {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InventoryForm));
        this.helpProvider = new System.Windows.Forms.HelpProvider();
        this.gridControl = new DevExpress.XtraGrid.GridControl();
        this.countView = new System.Data.DataView();
        this.inventoryData = new LorveNia.dsInventory();
        this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.colCode = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colCount = new DevExpress.XtraGrid.Columns.GridColumn();
        this.countTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.tabControl = new System.Windows.Forms.TabControl();
        this.tabPage1 = new System.Windows.Forms.TabPage();
        this.tabPage2 = new System.Windows.Forms.TabPage();
        this.toItemLookUp = new DevExpress.XtraEditors.LookUpEdit();
        this.toItemView = new System.Data.DataView();
        this.fromItemLookUp = new DevExpress.XtraEditors.LookUpEdit();
        this.fromItemView = new System.Data.DataView();
        this.label2 = new System.Windows.Forms.Label();
        this.label1 = new System.Windows.Forms.Label();
        this.comboBox4 = new System.Windows.Forms.ComboBox();
        this.countSortView = new System.Data.DataView();
        ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.countView)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.inventoryData)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.countTextEdit)).BeginInit();
        this.tabControl.SuspendLayout();
        this.tabPage1.SuspendLayout();
        this.tabPage2.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.toItemLookUp.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.toItemView)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.fromItemLookUp.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.fromItemView)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.countSortView)).BeginInit();
        this.SuspendLayout();
        this.gridControl.DataSource = this.countView;
        this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
        this.gridControl.Location = new System.Drawing.Point(3, 3);
        this.gridControl.MainView = this.gridView;
        this.gridControl.Name = "gridControl1";
        this.gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[]{
            this.countTextEdit});
        this.gridControl.Size = new System.Drawing.Size(483, 396);
        this.gridControl.TabIndex = 1;
        this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[]{
            this.gridView});
        this.countView.Table = this.inventoryData.StockCount;
        this.inventoryData.DataSetName = "dsInventory";
        this.inventoryData.Locale = new System.Globalization.CultureInfo("ko-KR");
        this.inventoryData.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
        this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[]{
            this.colCode,
            this.colName,
            this.colCount});
        this.gridView.GridControl = this.gridControl;
        this.gridView.Name = "gridView1";
        this.gridView.OptionsView.ShowGroupPanel = false;
        this.colCode.Caption = "코  드";
        this.colCode.FieldName = "CODE";
        this.colCode.Name = "COL_CODE";
        this.colCode.OptionsColumn.AllowEdit = false;
        this.colCode.Visible = true;
        this.colCode.VisibleIndex = 0;
        this.colCode.Width = 125;
        this.colName.Caption = "품  명";
        this.colName.FieldName = "NAME";
        this.colName.Name = "COL_NAME";
        this.colName.OptionsColumn.AllowEdit = false;
        this.colName.Visible = true;
        this.colName.VisibleIndex = 1;
        this.colName.Width = 189;
        this.colCount.Caption = "실사수량";
        this.colCount.ColumnEdit = this.countTextEdit;
        this.colCount.FieldName = "COUNT";
        this.colCount.Name = "COL_AC_QTY";
        this.colCount.Visible = true;
        this.colCount.VisibleIndex = 2;
        this.colCount.Width = 148;
        this.countTextEdit.AutoHeight = false;
        this.countTextEdit.Name = "substitutionsTextEdit";
        this.countTextEdit.EditValueChanged += new System.EventHandler(this.CountTextEdit_EditValueChanged);
        this.countTextEdit.Validating += new System.ComponentModel.CancelEventHandler(this.CountTextEdit_Validating);
        this.tabControl.Controls.Add(this.tabPage1);
        this.tabControl.Controls.Add(this.tabPage2);
        this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tabControl.Location = new System.Drawing.Point(0, 0);
        this.tabControl.Name = "tabControl1";
        this.tabControl.SelectedIndex = 0;
        this.tabControl.Size = new System.Drawing.Size(497, 433);
        this.tabControl.TabIndex = 2;
        this.tabControl.SelectedIndexChanged += new System.EventHandler(this.TabControl_SelectedIndexChanged);
        this.tabPage1.Controls.Add(this.gridControl);
        this.tabPage1.Location = new System.Drawing.Point(4, 27);
        this.tabPage1.Name = "tabPage1";
        this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
        this.tabPage1.Size = new System.Drawing.Size(489, 402);
        this.tabPage1.TabIndex = 0;
        this.tabPage1.Text = "tabPage1";
        this.tabPage1.UseVisualStyleBackColor = true;
        this.tabPage2.Controls.Add(this.toItemLookUp);
        this.tabPage2.Controls.Add(this.fromItemLookUp);
        this.tabPage2.Controls.Add(this.label2);
        this.tabPage2.Controls.Add(this.label1);
        this.tabPage2.Controls.Add(this.comboBox4);
        this.tabPage2.Location = new System.Drawing.Point(4, 25);
        this.tabPage2.Name = "tabPage2";
        this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
        this.tabPage2.Size = new System.Drawing.Size(489, 404);
        this.tabPage2.TabIndex = 1;
        this.tabPage2.Text = "tabPage2";
        this.tabPage2.UseVisualStyleBackColor = true;
        this.toItemLookUp.Location = new System.Drawing.Point(299, 127);
        this.toItemLookUp.Name = "lookUpEdit_ToItem";
        this.toItemLookUp.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFit;
        this.toItemLookUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]{
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.toItemLookUp.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[]{
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CODE", "CODE"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("NAME", 80, "NAME"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("COUNT", "COUNT")});
        this.toItemLookUp.Properties.DataSource = this.toItemView;
        this.toItemLookUp.Properties.DisplayMember = "CODE";
        this.toItemLookUp.Properties.NullText = "";
        this.toItemLookUp.Properties.ValueMember = "CODE";
        this.toItemLookUp.Size = new System.Drawing.Size(175, 22);
        this.toItemLookUp.TabIndex = 31;
        this.toItemView.Sort = "CODE";
        this.toItemView.Table = this.inventoryData.StockCount;
        this.fromItemLookUp.Location = new System.Drawing.Point(299, 91);
        this.fromItemLookUp.Name = "lookUpEdit_FromItem";
        this.fromItemLookUp.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFit;
        this.fromItemLookUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]{
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.fromItemLookUp.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[]{
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CODE", "CODE"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("NAME", 80, "NAME"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("COUNT", "COUNT")});
        this.fromItemLookUp.Properties.DataSource = this.fromItemView;
        this.fromItemLookUp.Properties.DisplayMember = "CODE";
        this.fromItemLookUp.Properties.NullText = "";
        this.fromItemLookUp.Properties.ValueMember = "CODE";
        this.fromItemLookUp.Size = new System.Drawing.Size(175, 22);
        this.fromItemLookUp.TabIndex = 30;
        this.fromItemView.Sort = "CODE";
        this.fromItemView.Table = this.inventoryData.StockCount;
        this.label2.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
        this.label2.Location = new System.Drawing.Point(119, 127);
        this.label2.Name = "label4";
        this.label2.Size = new System.Drawing.Size(173, 22);
        this.label2.TabIndex = 29;
        this.label2.Text = "조회 도착 코드";
        this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.label1.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
        this.label1.Location = new System.Drawing.Point(119, 91);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(173, 23);
        this.label1.TabIndex = 28;
        this.label1.Text = "조회 출발 코드";
        this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.comboBox4.DisplayMember = "NAME";
        this.comboBox4.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
        this.comboBox4.ItemHeight = 18;
        this.comboBox4.Location = new System.Drawing.Point(171, 34);
        this.comboBox4.Name = "comboBox4";
        this.comboBox4.Size = new System.Drawing.Size(303, 26);
        this.comboBox4.TabIndex = 23;
        this.comboBox4.Text = "comboBox4";
        this.comboBox4.ValueMember = "CODE";
        this.countSortView.Sort = "COUNT";
        this.countSortView.Table = this.inventoryData.StockCount;
        this.AutoScaleBaseSize = new System.Drawing.Size(7, 19);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
        this.BackColor = System.Drawing.SystemColors.ControlLightLight;
        this.ClientSize = new System.Drawing.Size(497, 433);
        this.Controls.Add(this.tabControl);
        this.DoubleBuffered = true;
        this.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
        this.helpProvider.SetHelpKeyword(this, "Main_inventory_recording1.htm");
        this.helpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$Icon")));
        this.Name = "CalleZo실동_녹색";
        this.helpProvider.SetShowHelp(this, true);
        this.Text = "CalleZo실동_녹색";
        this.Load += new System.EventHandler(this.InventoryForm_Load);
        this.Activated += new System.EventHandler(this.InventoryForm_Activated);
        this.Enter += new System.EventHandler(this.InventoryForm_Activated);
        this.Closing += new System.ComponentModel.CancelEventHandler(this.InventoryForm_Closing);
        this.BackColorChanged += new System.EventHandler(this.InventoryForm_BackColorChanged);
        ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.countView)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.inventoryData)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.countTextEdit)).EndInit();
        this.tabControl.ResumeLayout(false);
        this.tabPage1.ResumeLayout(false);
        this.tabPage2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.toItemLookUp.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.toItemView)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.fromItemLookUp.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.fromItemView)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.countSortView)).EndInit();
        this.ResumeLayout(false);
    }
    /// <summary>
    /// The order matters here. The report list is loaded and cloned before the combo binds to it,
    /// and both commands exist before LoadData runs. SizeChanged is subscribed only at the end and
    /// is then called once by hand to lay out the controls.
    /// </summary>
    private void InventoryForm_Load(object sender, System.EventArgs e) {
        formatter.LoadReportList("INVWCD", reportList);
        reportListCopy = (System.Collections.ArrayList)(reportList.Clone());
        comboBox4.DataSource = reportList;
        MainForm.SetGridFonts(gridView);
        selectCommand.Connection = MainForm.ConnectionPrimary;
        // COUNT is selected as the literal 0, so every load or reload shows all counts as zero,
        // whatever was saved before.
        selectCommand.CommandText = "SELECT WCODE AS CODE, WNAME1 AS NAME, 0 AS COUNT FROM XZQFAYF FO" +
            "R UPDATE OF COUNT";
        PrepareUpdateCommand();
        LoadData();
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        formBackColor = BackColor;
        viewMode = MenuCommands.ViewMode.Query;
        SetMenuState(viewMode);
        SizeChanged += new System.EventHandler(InventoryForm_SizeChanged);
        formatter.ApplyAppearance(this);
        InventoryForm_SizeChanged(this, new System.EventArgs());
    }
    public void LocalizeCaptions() {
        tabPage1.Text = MainForm.LookupString("조회하기{F4}");
        tabPage2.Text = MainForm.LookupString("출력하기{F6}");
        label1.Text = MainForm.LookupString("조회 출발 코드");
        label2.Text = MainForm.LookupString("조회 도착 코드");
        colCode.Caption = MainForm.LookupString("코  드");
        colName.Caption = MainForm.LookupString("품  명");
        colCount.Caption = MainForm.LookupString("실사수량");
        // Each lookup's columns are in the order CODE, NAME, COUNT, so indices 0 to 2 reuse the
        // grid captions.
        fromItemLookUp.Properties.Columns[0].Caption = colCode.Caption;
        fromItemLookUp.Properties.Columns[1].Caption = colName.Caption;
        fromItemLookUp.Properties.Columns[2].Caption = colCount.Caption;
        toItemLookUp.Properties.Columns[0].Caption = colCode.Caption;
        toItemLookUp.Properties.Columns[1].Caption = colName.Caption;
        toItemLookUp.Properties.Columns[2].Caption = colCount.Caption;
        formatter.ApplyLanguageLayout(this, initialWidth, initialHeight);
    }
    /// <summary>
    /// The grid is detached while the table is cleared and refilled, and reattached afterwards. If
    /// the reader throws, the exception is swallowed and the table stays empty.
    /// </summary>
    void LoadData() {
        hasEdits = false;
        gridControl.DataSource = null;
        try {
            if (countView.Count > 0) countView.Table.Clear();
        } catch {
        }
        if (MainForm.ConnectionPrimary.State == System.Data.ConnectionState.Closed) MainForm.ConnectionPrimary.Open();
        try {
            inventoryData.StockCount.Load(selectCommand.ExecuteReader());
        } catch {
        }
        MainForm.ConnectionPrimary.Close();
        // AcceptChanges marks the loaded rows as Unchanged, so only later edits count as changes.
        countView.Table.AcceptChanges();
        gridControl.DataSource = countView;
        gridView.FocusedColumn = colCount;
    }
    void InventoryForm_Activated(object sender, System.EventArgs e) {
        SetMenuState(viewMode);
    }
    void PrepareUpdateCommand() {
        updateCommand.Connection = MainForm.ConnectionPrimary;
        // ODBC binds ? markers by position. The first parameter added fills SET COUNT and the
        // second fills WHERE WCODE, so the order of the Add calls must match the order of the
        // markers.
        updateCommand.CommandText = "UPDATE XZQFAYF SET COUNT = ? WHERE WCODE = ?";
        updateCommand.Parameters.Add("COUNT", System.Data.Odbc.OdbcType.NVarChar, 30);
        updateCommand.Parameters.Add("AC_QTY", System.Data.Odbc.OdbcType.Int);
    }
    /// <summary>
    /// Runs only when there are edits and at least one row. With isModified set, a No answer
    /// discards the edits by reloading, and any other answer saves. Without it, the form just
    /// reloads. Either way isModified ends up false, even after an error message.
    /// </summary>
    void ConfirmPendingChanges() {
        try {
            if (hasEdits && this.BindingContext[countView].Count > 0) {
                if (isModified) {
                    promptResult = formatter.AskQuestion(MenuCommands.PromptKind.SaveChanges);
                    if (promptResult == System.Windows.Forms.DialogResult.No) {
                        Reload();
                    } else {
                        SaveChanges();
                    }
                } else {
                    Reload();
                }
            }
        } catch (System.Exception ex) {
            System.Windows.Forms.MessageBox.Show(ex.Message, MainForm.MessageCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
        }
        isModified = false;
    }
    void SetMenuState(MenuCommands.ViewMode mode) {
        formatter.SetToolbarState(this, mode, "");
    }
    void RefreshParentColor() {
        // Assigning AliceBlue and then the old color raises the parent's BackColorChanged twice,
        // unless it is already AliceBlue, which matches the paired-event signalling used by these
        // forms.
        System.Drawing.Color color = ParentForm.BackColor;
        ParentForm.BackColor = System.Drawing.Color.AliceBlue;
        ParentForm.BackColor = color;
    }
    /// <summary>
    /// Pending edits are confirmed after the size is saved and before the main form's state is
    /// reset to Ready.
    /// </summary>
    void InventoryForm_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
        formatter.SaveFormSize(this, initialWidth, initialHeight);
        ConfirmPendingChanges();
        MainForm.clickHandlingEnabled = true;
        MainForm.CloseMode = MenuCommands.ExitMode.Dirty;
        MainForm.CurrentViewMode = MenuCommands.ViewMode.Ready;
        RefreshParentColor();
        Dispose();
        Close();
    }
    void InventoryForm_SizeChanged(object sender, System.EventArgs e) {
        formatter.ResizeControls(this, initialWidth, initialHeight);
        comboBox4.SelectionLength = 0;
    }
    /// <summary>
    /// Example: the main window changes this form's color twice for one command. The first event
    /// only arms the flag; the second clears it, restores formBackColor and runs the case for
    /// BusyMode. Restoring the color can raise this event again, and that nested call then only
    /// re-arms the flag.
    /// </summary>
    void InventoryForm_BackColorChanged(object sender, System.EventArgs e) {
        if (colorChangeArmed) {
            colorChangeArmed = false;
            this.BackColor = formBackColor;
            switch (MainForm.BusyMode) {
                case MenuCommands.ViewMode2.Save:
                    break;
                case MenuCommands.ViewMode2.Copy:
                    break;
                case MenuCommands.ViewMode2.Insert:
                    break;
                case MenuCommands.ViewMode2.Delete:
                    break;
                case MenuCommands.ViewMode2.PrintOut:
                    break;
                case MenuCommands.ViewMode2.Query:
                    Reload();
                    break;
                case MenuCommands.ViewMode2.Enforce:
                    SaveChanges();
                    break;
                case MenuCommands.ViewMode2.Print:
                    printDirect = true;
                    PrintReport();
                    break;
                case MenuCommands.ViewMode2.Preview:
                    printDirect = false;
                    PrintReport();
                    break;
                case MenuCommands.ViewMode2.Display:
                    if (comboBox4.SelectedIndex != -1) DesignReport();
                    break;
                case MenuCommands.ViewMode2.List:
                    // A layout is deleted only when more than one exists, so at least one always
                    // remains; the last item is selected afterwards.
                    if (comboBox4.Items.Count > 1) {
                        promptResult = formatter.AskQuestion(MenuCommands.PromptKind.DeleteReport);
                        if (promptResult == System.Windows.Forms.DialogResult.Yes) {
                            formatter.DeleteReport(reportList, reportListCopy, comboBox4, comboBox4.Text);
                            comboBox4.SelectedIndex = comboBox4.Items.Count - 1;
                        }
                    }
                    break;
            }
            return;
        }
        colorChangeArmed = true;
    }
    /// <summary>
    /// hasEdits is cleared here, but the edit handler sets it to true right after this call.
    /// </summary>
    void BeginEdit() {
        isModified = true;
        hasEdits = false;
        SetMenuState(MenuCommands.ViewMode.Modified);
    }
    void SaveChanges() {
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
        // Closing the editor and updating the current row push a value still being typed into the
        // table before the rows are read.
        gridView.CloseEditor();
        gridView.UpdateCurrentRow();
        hasEdits = false;
        gridControl.DataSource = null;
        updateSucceeded = true;
        if (MainForm.ConnectionPrimary.State == System.Data.ConnectionState.Closed) MainForm.ConnectionPrimary.Open();
        MainForm.Transaction = MainForm.ConnectionPrimary.BeginTransaction(System.Data.IsolationLevel.ReadCommitted);
        updateCommand.Transaction = MainForm.Transaction;
        // Example with three rows: if row 2 fails, HandleUpdateError rolls back row 1. Row 3 is
        // then skipped because updateSucceeded is false, and the commit below does not run.
        for (int i = 0; i < countView.Count; i++) {
            updateCommand.Parameters["COUNT"].Value = countView[i]["COUNT"];
            updateCommand.Parameters["AC_QTY"].Value = countView[i]["CODE"];
            try {
                if (updateSucceeded) updateCommand.ExecuteNonQuery();
            } catch (System.Exception ex) {
                HandleUpdateError(ex.Message);
            }
        }
        if (updateSucceeded) {
            try {
                MainForm.Transaction.Commit();
            } catch (System.Exception ex) {
                HandleUpdateError(ex.Message);
            }
        }
        MainForm.ConnectionPrimary.Close();
        // The reload that follows sets the counts back to zero from the query.
        countView.RowStateFilter = System.Data.DataViewRowState.CurrentRows;
        Reload();
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
    }
    void Reload() {
        hasEdits = false;
        LoadData();
        isModified = false;
        hasEdits = false;
        SetMenuState(viewMode);
    }
    /// <summary>
    /// A failed rollback is ignored so that the message still shows.
    /// </summary>
    void HandleUpdateError(string message) {
        updateSucceeded = false;
        try {
            MainForm.Transaction.Rollback();
        } catch {
        }
        System.Windows.Forms.MessageBox.Show(message, MainForm.MessageCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
    }
    void CountTextEdit_EditValueChanged(object sender, System.EventArgs e) {
        if (isModified == false) BeginEdit();
        hasEdits = true;
    }
    void DesignReport() {
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
        System.Data.DataTable table;
        LorveNia.MiscTable item = new LorveNia.MiscTable();
        item = (LorveNia.MiscTable)(comboBox4.SelectedItem);
        formatter.LoadReportLayout(report, int.Parse(item.Code));
        System.Data.DataSet ds = new System.Data.DataSet();
        // Cloning copies only the schema of DataTable1, so the designer gets an empty table with
        // the right columns.
        table = (System.Data.DataTable)(inventoryData.ReportTables["DataTable1"].Clone());
        ds.Tables.Add(table);
        report.DataSource = ds;
        report.DataMember = table.TableName;
        LorveNia.ReportDesigner form = new LorveNia.ReportDesigner();
        form.iID = int.Parse(comboBox4.SelectedValue.ToString());
        form.szRepType = "INVWCD";
        form.xrDesignPanel.OpenReport(report);
        try {
            form.ShowDialog();
        } finally {
            // Runs even if the dialog throws; a non-empty szNewName reloads the list and selects
            // that name.
            if (form.szNewName != "") ReloadReportList(form.szNewName);
            form.Dispose();
        }
    }
    void ReloadReportList(string code) {
        if (comboBox4.SelectedIndex != -1) {
            // The combo is moved to the copy before reportList is cleared, so it is never bound to
            // a list while that list is being emptied.
            comboBox4.DataSource = reportListCopy;
            reportList.Clear();
            formatter.LoadReportList("INVWCD", reportList);
            comboBox4.DataSource = reportList;
            // FindString matches by prefix and returns -1 when nothing matches, which leaves no
            // selection.
            comboBox4.SelectedIndex = comboBox4.FindString(code);
        }
    }
    void PrintReport() {
        comboBox4.Focus();
        if (comboBox4.SelectedIndex == -1) return;
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
        LorveNia.MiscTable item = new LorveNia.MiscTable();
        item = (LorveNia.MiscTable)(comboBox4.SelectedItem);
        // Each print builds a fresh StockReport and loads the layout whose numeric code is the
        // selected item's Code.
        formatter.LoadReportLayout(report = new StockReport(), int.Parse(item.Code));
        report.Tag.ToString();
        // The range is inclusive and compares codes as strings. For example, from A100 to A200
        // keeps A150. The filter also narrows the grid until it is cleared after the dialog
        // closes.
        countView.RowFilter = "CODE >= '" + fromItemLookUp.Text + "' And CODE <= '" + toItemLookUp.Text + "'";
        report.DataSource = countView;
        MainForm.PrepareReport(report);
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        DevExpress.XtraReports.UI.ReportPrintTool pt = new DevExpress.XtraReports.UI.ReportPrintTool(report);
        if (printDirect) {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            pt.PrintDialog();
        } else {
            pt.ShowPreviewDialog();
        }
        countView.RowFilter = "";
    }
    void TabControl_SelectedIndexChanged(object sender, System.EventArgs e) {
        if (tabControl.SelectedIndex == 0) {
            if (isModified == true) {
                SetMenuState(MenuCommands.ViewMode.ModifiedQuery);
            } else {
                SetMenuState(viewMode);
            }
        } else {
            // On the first visit to the report tab, the range defaults to the lowest and highest
            // codes, so the whole table prints.
            if (fromItemLookUp.ItemIndex == -1) {
                fromItemLookUp.ItemIndex = 0;
                toItemLookUp.ItemIndex = toItemView.Count - 1;
            }
            SetMenuState(MenuCommands.ViewMode.Report);
        }
    }
    void CountTextEdit_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
        // While editing, a value that Find locates in the COUNT-sorted view is rejected. For
        // example, if any row already holds 5, typing 5 shows the warning and keeps the editor
        // open.
        if (isModified == true && countSortView.Find(gridView.EditingValue) != -1) {
            formatter.ShowWarning(MenuCommands.WarningKind.DisplayOnly);
            e.Cancel = true;
        }
    }
}
