/*
 * Runs a screen that issues stock of a product and receives the resulting component items, with a
 * second tab for past issues and a third for maintaining product-to-component links.
 * ChildPage18_Load fills typed DataSets from ODBC reads and builds every command once. Choosing a
 * product fills the component grid from its link, Calculate multiplies each link quantity by the
 * issue quantity, and Save posts everything in one transaction. The posting order is batches and
 * location stock of the product, then valuation and location stock of each component, then
 * transaction lines, a ledger entry and a history row. The steps pass results through shared
 * fields (totalValue, issueQuantity, saveSucceeded), so their order matters. Toolbar commands
 * reach the screen through BackColorChanged, with MainForm.BusyMode naming the command; edit state
 * lives in isAdding, isEditing and hasChanges.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

public partial class ChildPage18 : BaseForm
{
    /// <summary>
    /// Splash window shown from the constructor until the end of ChildPage18_Load. Its bar moves by
    /// setting LorveNia.FrmSplash.piProgress and calling Refresh, and it is disposed once loading
    /// completes.
    /// </summary>
    private LorveNia.FrmSplash progressSplash;
    /// <summary>
    /// Reader shared by ConsumeItemStock, PostLocationIssue, UpdateComponentValuation and
    /// PostLocationReceipt. Each method closes it after reading, before it sends its next statement
    /// on the same connection.
    /// </summary>
    private OdbcDataReader reader;
    /// <summary>
    /// Toolbar mode restored after a save or cancel on the first tab. It is set to Browse during
    /// load.
    /// </summary>
    private MenuCommands.ViewMode defaultViewMode;
    /// <summary>
    /// Form colour captured at the end of loading. OnBackColorChanged assigns it back each time it
    /// runs a command.
    /// </summary>
    private Color savedBackColor;
    private LorveNia.dsCommon commonData;
    /// <summary>
    /// Current row of inventoryView. SaveIssue, CalculateComponentQuantities, InsertHistory and
    /// InsertLedgerEntry each re-read it from the binding manager before using it.
    /// </summary>
    private DataRowView currentRow;
    /// <summary>
    /// isEditing and isAdding mark an open edit. While both are false, the first change made in an
    /// editor, key handler or Calculate calls BeginEdit.
    /// </summary>
    private bool isEditing;
    private bool isAdding;
    /// <summary>
    /// Alternates on every BackColorChanged event so that only every second event runs a command;
    /// see OnBackColorChanged.
    /// </summary>
    private bool backColorToggle;
    private bool editModeActive;
    /// <summary>
    /// Set true at the start of SaveIssue. A failing posting step clears it, either directly or
    /// through AbortSave. Every later step tests it before writing, so the first failure stops the
    /// remaining statements and prevents the commit.
    /// </summary>
    private bool saveSucceeded;
    /// <summary>
    /// Cleared by PostComponents before posting. The first location insert of a save attaches
    /// stockInsertCommand to the current transaction and then sets this flag.
    /// </summary>
    private bool stockInsertEnlisted;
    /// <summary>
    /// Marks unsaved changes. ConfirmPendingChanges prompts only while it is set and the product
    /// list is not empty.
    /// </summary>
    private bool hasChanges;
    /// <summary>
    /// Form size taken in the constructor. It is passed to amountFormatter for resizing, for the
    /// language layout and when saving the size on close.
    /// </summary>
    private int initialHeight;
    private int initialWidth;
    /// <summary>
    /// Position in componentsView, kept current by OnComponentPositionChanged. FillComponentRow
    /// fills the row at this position rather than reading the grid focus.
    /// </summary>
    private int componentPosition;
    private int savedPosition;
    /// <summary>
    /// Value of the stock taken from batches by the last ConsumeItemStock call. PostComponents,
    /// InsertLedgerEntry and InsertHistory read it afterwards, so ConsumeItemStock must run before
    /// them in a save.
    /// </summary>
    private double totalValue;
    /// <summary>
    /// Issue quantity after unit conversion, set by SaveIssue. ConsumeItemStock, PostLocationIssue,
    /// InsertLedgerEntry and InsertHistory all use this value rather than the text box.
    /// </summary>
    private double issueQuantity;
    private DialogResult dialogResult;
    /// <summary>
    /// Read-only view of commonData.eugm. LoadSingleUnit sets its row filter and searches it for a
    /// unit description.
    /// </summary>
    private DataView codesView;
    private HelpProvider helpProvider;
    private LorveNia.dsInventory inventoryData;
    /// <summary>
    /// Component rows from inventoryData.favi shown in componentsGrid. SaveComponentRows writes its
    /// deleted, added and modified rows to the database.
    /// </summary>
    private DataView componentsView;
    /// <summary>
    /// Filtered and sorted view of inventoryData.fawc whose current row is the product being
    /// issued. The header controls bind to it, and its position changes reload the unit list.
    /// </summary>
    private DataView inventoryView;
    /// <summary>
    /// Read-only view of the same inventory table with its own filter and a sort on the
    /// Lookup(24433) column. Find locates component items in it by that key, and ChildPage18_Load
    /// builds inventoryItems from it.
    /// </summary>
    private DataView allInventoryView;
    private DataView auxiliaryView;
    /// <summary>
    /// View of inventoryData.faxb. ConsumeItemStock clears it, reloads one item's batches into it
    /// and walks it to take stock.
    /// </summary>
    private DataView batchView;
    private Label label3;
    private Label label1;
    private ComboBox comboBox4;
    private TextBox textBox1;
    private TextBox textBox3;
    private TextBox textBox4;
    private Label label4;
    private Label label5;
    private Label label6;
    private DateTimePicker dateTimePicker1;
    private Label label7;
    private TextBox textBox5;
    private Label label8;
    private TabControl tabControl;
    private TabPage tabPage1;
    private TabPage tabPage2;
    /// <summary>
    /// View of inventoryData.fawh, refilled by OnLoadHistoryClick for the chosen date range; new
    /// rows are not allowed.
    /// </summary>
    private DataView historyView;
    private DateTimePicker dateTimePickerFrom;
    private DateTimePicker dateTimePicker5;
    private Label label15;
    private Label label16;
    /// <summary>
    /// Unfiltered view of the inventory table sorted on the same key. It feeds the component
    /// lookup, and ConsumeItemStock and UpdateComponentValuation find an item's mode value in it.
    /// </summary>
    private DataView inventoryLookupView;
    private Button docNumberButton;
    private ComboBox comboBox5;
    /// <summary>
    /// Sorted view of inventoryData.fauy. LoadItemUnits finds an item's unit row here with Find.
    /// </summary>
    private DataView itemUnitsView;
    private Button button1;
    private Button button4;
    private DevExpress.XtraGrid.GridControl historyGrid;
    private GridView historyGridView;
    private GridColumn colHistoryItem;
    private GridColumn colHistoryPosted;
    private GridColumn colHistoryDocNo;
    private GridColumn colHistoryDate;
    private GridColumn colHistoryQuantity;
    private GridColumn colHistoryValue;
    private GridColumn colHistoryLocation;
    private GridColumn colHistoryCompany;
    private RepositoryItemLookUpEdit historyLocationLookup;
    private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
    private DevExpress.XtraEditors.SplitContainerControl splitContainerControl2;
    private RepositoryItemCheckEdit historyCheckEdit;
    private DevExpress.XtraGrid.GridControl componentsGrid;
    private GridView componentsGridView;
    private GridColumn colComponentItem;
    private RepositoryItemGridLookUpEdit componentItemLookup;
    private GridView componentLookupView;
    private GridColumn colLookupCode;
    private GridColumn colLookupName;
    private GridColumn colLookupStock;
    private GridColumn colComponentQuantity;
    private RepositoryItemTextEdit quantityTextEdit;
    private GridColumn gridColumn107;
    private GridColumn gridColumn106;
    private RepositoryItemLookUpEdit unitLookup;
    private GridColumn colComponentLocation;
    private RepositoryItemLookUpEdit locationLookup;
    private RepositoryItemTextEdit textEdit;
    private TabPage tabPage3;
    private DevExpress.XtraEditors.SplitContainerControl splitContainerControl3;
    private ComboBox comboBox7;
    private Label label11;
    private Label label12;
    private ComboBox comboBox2;
    private Label label10;
    private Label label13;
    private Label label14;
    private TextBox textBox2;
    /// <summary>
    /// Link rows from inventoryData.faxg edited on the third tab. SaveLinkRows writes its changes.
    /// </summary>
    private DataView linksView;
    /// <summary>
    /// linkItemsView and linkComponentsView list inventory rows for the two link lookups.
    /// OnCategoryChanged gives both the same row filter.
    /// </summary>
    private DataView linkItemsView;
    private DataView linkComponentsView;
    private DevExpress.XtraEditors.LookUpEdit linkItemLookup;
    private DevExpress.XtraEditors.LookUpEdit linkComponentLookup;
    private DevExpress.XtraGrid.GridControl linksGrid;
    private GridView linksGridView;
    private GridColumn colLinkItem;
    private GridColumn colLinkComponent;
    private GridColumn colLinkQuantity;
    private RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
    private RepositoryItemTextEdit linkQuantityEdit;
    private DevExpress.XtraEditors.LookUpEdit productLookup;
    /// <summary>
    /// Second view over the link table, sorted so Find works on it, that feeds productLookup.
    /// selectedProductIndex points into it.
    /// </summary>
    private DataView productLinksView;
    private System.ComponentModel.Container componentContainer;
    /// <summary>
    /// Re-entry guard set while OnComponentItemChanged posts and closes the grid editor.
    /// </summary>
    private bool isPostingEditor;
    /// <summary>
    /// Set when the component lookup's value changes or its dropdown closes. OnComponentItemLeave
    /// then commits the grid row and fills it once, then clears the flag.
    /// </summary>
    private bool componentItemChanged;
    private ErrorProvider errorProvider = new ErrorProvider();
    /// <summary>
    /// Reused for the table reads during startup; its CommandText is replaced before each read.
    /// </summary>
    private OdbcCommand loadCommand = new OdbcCommand();
    /// <summary>
    /// PrepareCommands and PrepareLedgerCommand build the commands below once, with parameters that
    /// the save methods later fill by name. The reservedCommand fields are only given a connection.
    /// </summary>
    private OdbcCommand ledgerInsertCommand = new OdbcCommand();
    private OdbcCommand reservedCommand1 = new OdbcCommand();
    private OdbcCommand reservedCommand2 = new OdbcCommand();
    private OdbcCommand itemSelectCommand = new OdbcCommand();
    private OdbcCommand itemLookupCommand = new OdbcCommand();
    private OdbcCommand stockSelectCommand = new OdbcCommand();
    private OdbcCommand reservedCommand3 = new OdbcCommand();
    private OdbcCommand batchSelectCommand = new OdbcCommand();
    private OdbcCommand batchRowCommand = new OdbcCommand();
    private OdbcCommand itemRateUpdateCommand = new OdbcCommand();
    private OdbcCommand reservedCommand4 = new OdbcCommand();
    private OdbcCommand componentInsertCommand = new OdbcCommand();
    private OdbcCommand itemStockUpdateCommand = new OdbcCommand();
    private OdbcCommand componentUpdateCommand = new OdbcCommand();
    private OdbcCommand itemValueUpdateCommand = new OdbcCommand();
    private OdbcCommand stockInsertCommand = new OdbcCommand();
    private OdbcCommand reservedCommand5 = new OdbcCommand();
    private OdbcCommand componentDeleteCommand = new OdbcCommand();
    private OdbcCommand stockUpdateCommand = new OdbcCommand();
    private OdbcCommand batchUpdateCommand = new OdbcCommand();
    private OdbcCommand documentInsertCommand = new OdbcCommand();
    private OdbcCommand historyInsertCommand = new OdbcCommand();
    private OdbcCommand historySelectCommand = new OdbcCommand();
    private OdbcCommand transactionLineInsertCommand = new OdbcCommand();
    private OdbcCommand linkInsertCommand = new OdbcCommand();
    private OdbcCommand linkDeleteCommand = new OdbcCommand();
    private OdbcCommand linkUpdateCommand = new OdbcCommand();
    private System.Windows.Forms.ToolTip toolTip = new System.Windows.Forms.ToolTip();
    
    /// <summary>
    /// Helper for prompts, warnings, toolbar state, layout, form size, splitter positions and
    /// document numbers.
    /// </summary>
    private AmountFormatter amountFormatter = new AmountFormatter();
    
    /// <summary>
    /// Index into productLinksView of the chosen product, set by OnProductChanged.
    /// LoadComponentsForProduct reads the link at this index.
    /// </summary>
    private int selectedProductIndex = -1;
    
    /// <summary>
    /// ChildPage18_Load fills the three location lists and three unit lists with the same calls, so
    /// each bound control gets its own ArrayList instance instead of sharing one.
    /// </summary>
    private ArrayList locationItems = new ArrayList();
    
    private ArrayList locationItems2 = new ArrayList();
    
    private ArrayList locationItems3 = new ArrayList();
    
    private ArrayList unitItems1 = new ArrayList();
    
    /// <summary>
    /// LoadItemUnits replaces this with a new list for each item. comboBox5 is then rebound to the
    /// field, since the old instance is no longer the one filled.
    /// </summary>
    private ArrayList itemUnitItems = new ArrayList();
    
    /// <summary>
    /// Full unit list. LoadItemUnits looks up descriptions in it, and clones it when an item has no
    /// unit row.
    /// </summary>
    private ArrayList unitItems = new ArrayList();
    
    /// <summary>
    /// One-entry unit list built by LoadSingleUnit for products whose multi-unit flag is clear.
    /// </summary>
    private ArrayList singleUnitItems = new ArrayList();
    
    private ArrayList reservedList1 = new ArrayList();
    
    private ArrayList reservedList2 = new ArrayList();
    
    private ArrayList reservedList3 = new ArrayList();
    
    private ArrayList reservedList4 = new ArrayList();
    
    private ArrayList reservedList5 = new ArrayList();
    
    private ArrayList reservedList6 = new ArrayList();
    
    private ArrayList categoryItems = new ArrayList();
    
    private ArrayList subCategoryItems = new ArrayList();
    
    /// <summary>
    /// Code and name pairs from allInventoryView. They feed the lookup shared by the link grid's
    /// item and component columns.
    /// </summary>
    private ArrayList inventoryItems = new ArrayList();
    
    /// <summary>
    /// History grid layout captured before the saved registry layout is applied.
    /// OnRestoreLayoutClick reads it back to undo saved column changes.
    /// </summary>
    private MemoryStream layoutStream = new MemoryStream();
    
    /// <summary>
    /// Shows the splash before the heavy setup, then builds the controls and localises captions. It
    /// records the starting size and subscribes to position changes of the inventory and component
    /// views.
    /// </summary>
    public ChildPage18()
    {
        progressSplash = new LorveNia.FrmSplash();
        
        progressSplash.Show();
        
        // Lets the splash window paint before InitializeComponent keeps the UI thread busy.
        Application.DoEvents();
        
        LorveNia.FrmSplash.piProgress = 5;
        
        progressSplash.Refresh();
        
        InitializeComponent();
        
        // Help opened from this form uses the main form's help file; the topic keyword is set on
        // the form during InitializeComponent.
        helpProvider.HelpNamespace = MainForm.HelpNamespaceFile;
        toolTip = new System.Windows.Forms.ToolTip();
        ApplyLocalizedText();
        
        this.BackColor = MainForm.ControlDarkColor;
        
        // Captured after the controls are built. Later calls to ResizeControls,
        // ApplyLanguageLayout and SaveFormSize are computed against these values.
        initialWidth = this.Width;
        
        initialHeight = this.Height;
        
        colComponentQuantity.DisplayFormat.FormatString = MainForm.DateTimeDisplayFormat;
        
        colHistoryQuantity.DisplayFormat.FormatString = MainForm.ekjg;
        
        // BindingContext[view] returns the one binding manager that all bound controls share.
        // Moves made by the header, the grid, OnProductChanged or the navigation commands
        // therefore all reach these handlers.
        this.BindingContext[inventoryView].PositionChanged += new EventHandler(OnInventoryPositionChanged);
        
        this.BindingContext[componentsView].PositionChanged += new EventHandler(OnComponentPositionChanged);
    }
    
    /// <summary>
    /// Records the focused component row, so FillComponentRow can still find it after the grid
    /// editor has closed.
    /// </summary>
    private void OnComponentPositionChanged(object sender, EventArgs e)
    {
        componentPosition = this.BindingContext[componentsView].Position;
    }
    
    protected override void Dispose(bool disposing)
    {
        // The container is disposed only on an explicit Dispose call; the base call then disposes
        // the form's controls.
        if (disposing && componentContainer != null)
        {
            componentContainer.Dispose();
        }
        
        base.Dispose(disposing);
    }
    
    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChildPage18));
        this.commonData = new LorveNia.dsCommon();
        this.inventoryView = new System.Data.DataView();
        this.inventoryData = new LorveNia.dsInventory();
        this.componentsView = new System.Data.DataView();
        this.allInventoryView = new System.Data.DataView();
        this.codesView = new System.Data.DataView();
        this.helpProvider = new System.Windows.Forms.HelpProvider();
        this.inventoryLookupView = new System.Data.DataView();
        this.auxiliaryView = new System.Data.DataView();
        this.batchView = new System.Data.DataView();
        this.button1 = new System.Windows.Forms.Button();
        this.comboBox5 = new System.Windows.Forms.ComboBox();
        this.docNumberButton = new System.Windows.Forms.Button();
        this.label8 = new System.Windows.Forms.Label();
        this.textBox5 = new System.Windows.Forms.TextBox();
        this.label7 = new System.Windows.Forms.Label();
        this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
        this.label6 = new System.Windows.Forms.Label();
        this.label5 = new System.Windows.Forms.Label();
        this.label4 = new System.Windows.Forms.Label();
        this.textBox4 = new System.Windows.Forms.TextBox();
        this.textBox3 = new System.Windows.Forms.TextBox();
        this.label3 = new System.Windows.Forms.Label();
        this.label1 = new System.Windows.Forms.Label();
        this.comboBox4 = new System.Windows.Forms.ComboBox();
        this.textBox1 = new System.Windows.Forms.TextBox();
        this.tabControl = new System.Windows.Forms.TabControl();
        this.tabPage1 = new System.Windows.Forms.TabPage();
        this.splitContainerControl2 = new DevExpress.XtraEditors.SplitContainerControl();
        this.productLookup = new DevExpress.XtraEditors.LookUpEdit();
        this.productLinksView = new System.Data.DataView();
        this.componentsGrid = new DevExpress.XtraGrid.GridControl();
        this.componentsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.colComponentItem = new DevExpress.XtraGrid.Columns.GridColumn();
        this.componentItemLookup = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
        this.componentLookupView = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.colLookupCode = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colLookupName = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colLookupStock = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colComponentQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
        this.quantityTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.gridColumn107 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.gridColumn106 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.unitLookup = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        this.colComponentLocation = new DevExpress.XtraGrid.Columns.GridColumn();
        this.locationLookup = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        this.textEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.tabPage2 = new System.Windows.Forms.TabPage();
        this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
        this.dateTimePicker5 = new System.Windows.Forms.DateTimePicker();
        this.label16 = new System.Windows.Forms.Label();
        this.button4 = new System.Windows.Forms.Button();
        this.label15 = new System.Windows.Forms.Label();
        this.dateTimePickerFrom = new System.Windows.Forms.DateTimePicker();
        this.historyGrid = new DevExpress.XtraGrid.GridControl();
        this.historyView = new System.Data.DataView();
        this.historyGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.colHistoryItem = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colHistoryPosted = new DevExpress.XtraGrid.Columns.GridColumn();
        this.historyCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
        this.colHistoryDocNo = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colHistoryDate = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colHistoryQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colHistoryValue = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colHistoryLocation = new DevExpress.XtraGrid.Columns.GridColumn();
        this.historyLocationLookup = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        this.colHistoryCompany = new DevExpress.XtraGrid.Columns.GridColumn();
        this.tabPage3 = new System.Windows.Forms.TabPage();
        this.splitContainerControl3 = new DevExpress.XtraEditors.SplitContainerControl();
        this.linkComponentLookup = new DevExpress.XtraEditors.LookUpEdit();
        this.linksView = new System.Data.DataView();
        this.linkComponentsView = new System.Data.DataView();
        this.linkItemLookup = new DevExpress.XtraEditors.LookUpEdit();
        this.linkItemsView = new System.Data.DataView();
        this.textBox2 = new System.Windows.Forms.TextBox();
        this.label14 = new System.Windows.Forms.Label();
        this.label13 = new System.Windows.Forms.Label();
        this.comboBox7 = new System.Windows.Forms.ComboBox();
        this.label11 = new System.Windows.Forms.Label();
        this.label12 = new System.Windows.Forms.Label();
        this.comboBox2 = new System.Windows.Forms.ComboBox();
        this.label10 = new System.Windows.Forms.Label();
        this.linksGrid = new DevExpress.XtraGrid.GridControl();
        this.linksGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.colLinkItem = new DevExpress.XtraGrid.Columns.GridColumn();
        this.repositoryItemLookUpEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        this.colLinkComponent = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colLinkQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
        this.linkQuantityEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.itemUnitsView = new System.Data.DataView();
        ((System.ComponentModel.ISupportInitialize)(this.commonData)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.inventoryView)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.inventoryData)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.componentsView)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.allInventoryView)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.codesView)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.inventoryLookupView)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.auxiliaryView)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.batchView)).BeginInit();
        this.tabControl.SuspendLayout();
        this.tabPage1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).BeginInit();
        this.splitContainerControl2.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.productLookup.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.productLinksView)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.componentsGrid)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.componentsGridView)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.componentItemLookup)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.componentLookupView)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.quantityTextEdit)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.unitLookup)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.locationLookup)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.textEdit)).BeginInit();
        this.tabPage2.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
        this.splitContainerControl1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.historyGrid)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.historyView)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.historyGridView)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.historyCheckEdit)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.historyLocationLookup)).BeginInit();
        this.tabPage3.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl3)).BeginInit();
        this.splitContainerControl3.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.linkComponentLookup.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.linksView)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.linkComponentsView)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.linkItemLookup.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.linkItemsView)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.linksGrid)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.linksGridView)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit4)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.linkQuantityEdit)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.itemUnitsView)).BeginInit();
        this.SuspendLayout();
        // 
        // commonData
        // 
        this.commonData.DataSetName = StringTable.Lookup(226406);
        this.commonData.Locale = new System.Globalization.CultureInfo(StringTable.Lookup(226389));
        this.commonData.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
        // 
        // inventoryView
        // 
        this.inventoryView.RowFilter = StringTable.Lookup(921149);
        this.inventoryView.Sort = StringTable.Lookup(24433);
        this.inventoryView.Table = this.inventoryData.fawc;
        // 
        // inventoryData
        // 
        this.inventoryData.DataSetName = StringTable.Lookup(356448);
        this.inventoryData.Locale = new System.Globalization.CultureInfo(StringTable.Lookup(226389));
        this.inventoryData.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
        // 
        // componentsView
        // 
        this.componentsView.Table = this.inventoryData.favi;
        // 
        // allInventoryView
        // 
        this.allInventoryView.AllowDelete = false;
        this.allInventoryView.AllowEdit = false;
        this.allInventoryView.AllowNew = false;
        this.allInventoryView.RowFilter = StringTable.Lookup(921187);
        this.allInventoryView.Sort = StringTable.Lookup(24433);
        this.allInventoryView.Table = this.inventoryData.fawc;
        // 
        // codesView
        // 
        this.codesView.AllowDelete = false;
        this.codesView.AllowEdit = false;
        this.codesView.AllowNew = false;
        this.codesView.Table = this.commonData.eugm;
        // 
        // inventoryLookupView
        // 
        this.inventoryLookupView.Sort = StringTable.Lookup(24433);
        this.inventoryLookupView.Table = this.inventoryData.fawc;
        // 
        // auxiliaryView
        // 
        this.auxiliaryView.Table = this.inventoryData.fava;
        // 
        // batchView
        // 
        this.batchView.Table = this.inventoryData.faxb;
        // 
        // button1
        // 
        this.button1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
        this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.button1.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
        this.button1.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Lookup(32284))));
        this.button1.Location = new System.Drawing.Point(637, 115);
        this.button1.Name = StringTable.Lookup(32362);
        this.button1.Size = new System.Drawing.Size(23, 24);
        this.button1.TabIndex = 42;
        this.button1.UseVisualStyleBackColor = false;
        this.button1.Click += new System.EventHandler(this.OnCalculateClick);
        // 
        // comboBox5
        // 
        this.comboBox5.DisplayMember = StringTable.Lookup(28831);
        this.comboBox5.Font = new System.Drawing.Font(StringTable.Lookup(687124), ((float)(7.8F)), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
        this.comboBox5.Location = new System.Drawing.Point(535, 115);
        this.comboBox5.Name = StringTable.Lookup(686741);
        this.comboBox5.Size = new System.Drawing.Size(97, 24);
        this.comboBox5.TabIndex = 41;
        this.comboBox5.TabStop = false;
        this.comboBox5.Text = StringTable.Lookup(686741);
        this.comboBox5.ValueMember = StringTable.Lookup(26531);
        // 
        // docNumberButton
        // 
        this.docNumberButton.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
        this.docNumberButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.docNumberButton.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
        this.docNumberButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Lookup(717124))));
        this.docNumberButton.Location = new System.Drawing.Point(606, 53);
        this.docNumberButton.Name = StringTable.Lookup(683670);
        this.docNumberButton.Size = new System.Drawing.Size(26, 24);
        this.docNumberButton.TabIndex = 40;
        this.docNumberButton.TabStop = false;
        this.docNumberButton.UseVisualStyleBackColor = false;
        this.docNumberButton.Click += new System.EventHandler(this.OnDocNumberClick);
        // 
        // label8
        // 
        this.label8.Font = new System.Drawing.Font(StringTable.Lookup(687124), ((float)(7.8F)), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
        this.label8.Location = new System.Drawing.Point(348, 118);
        this.label8.Name = StringTable.Lookup(686053);
        this.label8.Size = new System.Drawing.Size(122, 17);
        this.label8.TabIndex = 37;
        this.label8.Text = StringTable.Lookup(686053);
        this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // textBox5
        // 
        this.textBox5.Font = new System.Drawing.Font(StringTable.Lookup(687124), ((float)(7.8F)), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
        this.textBox5.Location = new System.Drawing.Point(473, 54);
        this.textBox5.Name = StringTable.Lookup(685486);
        this.textBox5.Size = new System.Drawing.Size(126, 23);
        this.textBox5.TabIndex = 1;
        this.textBox5.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnEditorKeyDown);
        // 
        // label7
        // 
        this.label7.Font = new System.Drawing.Font(StringTable.Lookup(687124), ((float)(7.8F)), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
        this.label7.Location = new System.Drawing.Point(347, 87);
        this.label7.Name = StringTable.Lookup(686042);
        this.label7.Size = new System.Drawing.Size(122, 17);
        this.label7.TabIndex = 35;
        this.label7.Text = StringTable.Lookup(686042);
        this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // dateTimePicker1
        // 
        this.dateTimePicker1.Font = new System.Drawing.Font(StringTable.Lookup(687124), ((float)(7.8F)), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
        this.dateTimePicker1.Location = new System.Drawing.Point(473, 84);
        this.dateTimePicker1.Name = StringTable.Lookup(687222);
        this.dateTimePicker1.Size = new System.Drawing.Size(159, 23);
        this.dateTimePicker1.TabIndex = 2;
        this.dateTimePicker1.Value = new System.DateTime(2006, 4, 27, 0, 0, 0, 0);
        this.dateTimePicker1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnEditorKeyDown);
        // 
        // label6
        // 
        this.label6.Font = new System.Drawing.Font(StringTable.Lookup(687124), ((float)(7.8F)), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
        this.label6.Location = new System.Drawing.Point(348, 56);
        this.label6.Name = StringTable.Lookup(685815);
        this.label6.Size = new System.Drawing.Size(122, 17);
        this.label6.TabIndex = 33;
        this.label6.Text = StringTable.Lookup(685815);
        this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // label5
        // 
        this.label5.Font = new System.Drawing.Font(StringTable.Lookup(687124), ((float)(7.8F)), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
        this.label5.Location = new System.Drawing.Point(25, 118);
        this.label5.Name = StringTable.Lookup(685948);
        this.label5.Size = new System.Drawing.Size(137, 17);
        this.label5.TabIndex = 32;
        this.label5.Text = StringTable.Lookup(685948);
        this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // label4
        // 
        this.label4.Font = new System.Drawing.Font(StringTable.Lookup(687124), ((float)(7.8F)), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
        this.label4.Location = new System.Drawing.Point(25, 87);
        this.label4.Name = StringTable.Lookup(686194);
        this.label4.Size = new System.Drawing.Size(137, 17);
        this.label4.TabIndex = 31;
        this.label4.Text = StringTable.Lookup(686194);
        this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // textBox4
        // 
        this.textBox4.Font = new System.Drawing.Font(StringTable.Lookup(687124), ((float)(7.8F)), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
        this.textBox4.Location = new System.Drawing.Point(473, 115);
        this.textBox4.Name = StringTable.Lookup(685479);
        this.textBox4.Size = new System.Drawing.Size(57, 23);
        this.textBox4.TabIndex = 3;
        this.textBox4.Text = StringTable.Lookup(349389);
        this.textBox4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.textBox4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnEditorKeyDown);
        // 
        // textBox3
        // 
        this.textBox3.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.Lookup(674614), this.inventoryView, StringTable.Lookup(100161), true));
        this.textBox3.Font = new System.Drawing.Font(StringTable.Lookup(687124), ((float)(7.8F)), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
        this.textBox3.Location = new System.Drawing.Point(167, 115);
        this.textBox3.Name = StringTable.Lookup(685413);
        this.textBox3.ReadOnly = true;
        this.textBox3.Size = new System.Drawing.Size(167, 23);
        this.textBox3.TabIndex = 28;
        this.textBox3.TabStop = false;
        this.textBox3.Text = StringTable.Lookup(349389);
        this.textBox3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // label3
        // 
        this.label3.Font = new System.Drawing.Font(StringTable.Lookup(687124), ((float)(7.8F)), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
        this.label3.Location = new System.Drawing.Point(24, 57);
        this.label3.Name = StringTable.Lookup(687211);
        this.label3.Size = new System.Drawing.Size(137, 17);
        this.label3.TabIndex = 4;
        this.label3.Text = StringTable.Lookup(687211);
        this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // label1
        // 
        this.label1.Font = new System.Drawing.Font(StringTable.Lookup(687124), ((float)(7.8F)), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
        this.label1.Location = new System.Drawing.Point(24, 25);
        this.label1.Name = StringTable.Lookup(687133);
        this.label1.Size = new System.Drawing.Size(137, 17);
        this.label1.TabIndex = 0;
        this.label1.Text = StringTable.Lookup(687133);
        this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // comboBox4
        // 
        this.comboBox4.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.Lookup(707672), this.inventoryView, StringTable.Lookup(26167), true));
        this.comboBox4.DisplayMember = StringTable.Lookup(28831);
        this.comboBox4.Font = new System.Drawing.Font(StringTable.Lookup(687124), ((float)(7.8F)), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
        this.comboBox4.Location = new System.Drawing.Point(167, 54);
        this.comboBox4.Name = StringTable.Lookup(686751);
        this.comboBox4.Size = new System.Drawing.Size(167, 24);
        this.comboBox4.TabIndex = 2;
        this.comboBox4.TabStop = false;
        this.comboBox4.Text = StringTable.Lookup(686751);
        this.comboBox4.ValueMember = StringTable.Lookup(26531);
        // 
        // textBox1
        // 
        this.textBox1.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.Lookup(674614), this.inventoryView, StringTable.Lookup(356437), true));
        this.textBox1.Font = new System.Drawing.Font(StringTable.Lookup(687124), ((float)(7.8F)), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
        this.textBox1.Location = new System.Drawing.Point(167, 85);
        this.textBox1.Name = StringTable.Lookup(32329);
        this.textBox1.ReadOnly = true;
        this.textBox1.Size = new System.Drawing.Size(167, 23);
        this.textBox1.TabIndex = 1;
        this.textBox1.TabStop = false;
        this.textBox1.Text = StringTable.Lookup(349389);
        this.textBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // tabControl
        // 
        this.tabControl.Controls.Add(this.tabPage1);
        this.tabControl.Controls.Add(this.tabPage2);
        this.tabControl.Controls.Add(this.tabPage3);
        this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tabControl.Location = new System.Drawing.Point(0, 0);
        this.tabControl.Name = StringTable.Lookup(686615);
        this.tabControl.SelectedIndex = 0;
        this.tabControl.Size = new System.Drawing.Size(694, 441);
        this.tabControl.TabIndex = 4;
        this.tabControl.TabStop = false;
        this.tabControl.Click += new System.EventHandler(this.OnTabClick);
        // 
        // tabPage1
        // 
        this.tabPage1.BackColor = System.Drawing.SystemColors.ControlLightLight;
        this.tabPage1.Controls.Add(this.splitContainerControl2);
        this.tabPage1.Location = new System.Drawing.Point(4, 27);
        this.tabPage1.Name = StringTable.Lookup(686691);
        this.tabPage1.Size = new System.Drawing.Size(686, 410);
        this.tabPage1.TabIndex = 0;
        this.tabPage1.Text = StringTable.Lookup(686691);
        // 
        // splitContainerControl2
        // 
        this.splitContainerControl2.Dock = System.Windows.Forms.DockStyle.Fill;
        this.splitContainerControl2.Horizontal = false;
        this.splitContainerControl2.Location = new System.Drawing.Point(0, 0);
        this.splitContainerControl2.Name = StringTable.Lookup(686141);
        this.splitContainerControl2.Panel1.Controls.Add(this.productLookup);
        this.splitContainerControl2.Panel1.Controls.Add(this.label1);
        this.splitContainerControl2.Panel1.Controls.Add(this.textBox1);
        this.splitContainerControl2.Panel1.Controls.Add(this.button1);
        this.splitContainerControl2.Panel1.Controls.Add(this.comboBox4);
        this.splitContainerControl2.Panel1.Controls.Add(this.comboBox5);
        this.splitContainerControl2.Panel1.Controls.Add(this.docNumberButton);
        this.splitContainerControl2.Panel1.Controls.Add(this.label3);
        this.splitContainerControl2.Panel1.Controls.Add(this.label8);
        this.splitContainerControl2.Panel1.Controls.Add(this.textBox5);
        this.splitContainerControl2.Panel1.Controls.Add(this.textBox3);
        this.splitContainerControl2.Panel1.Controls.Add(this.label7);
        this.splitContainerControl2.Panel1.Controls.Add(this.textBox4);
        this.splitContainerControl2.Panel1.Controls.Add(this.dateTimePicker1);
        this.splitContainerControl2.Panel1.Controls.Add(this.label4);
        this.splitContainerControl2.Panel1.Controls.Add(this.label6);
        this.splitContainerControl2.Panel1.Controls.Add(this.label5);
        this.splitContainerControl2.Panel1.Text = StringTable.Lookup(686659);
        this.splitContainerControl2.Panel2.Controls.Add(this.componentsGrid);
        this.splitContainerControl2.Panel2.Text = StringTable.Lookup(686664);
        this.splitContainerControl2.Size = new System.Drawing.Size(686, 410);
        this.splitContainerControl2.SplitterPosition = 151;
        this.splitContainerControl2.TabIndex = 2;
        this.splitContainerControl2.Text = StringTable.Lookup(686141);
        // 
        // productLookup
        // 
        this.productLookup.Location = new System.Drawing.Point(167, 24);
        this.productLookup.Name = StringTable.Lookup(921203);
        this.productLookup.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
        this.productLookup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.productLookup.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(StringTable.Lookup(24433), 30, StringTable.Lookup(100128)),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(StringTable.Lookup(28831), 150, StringTable.Lookup(28831)),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(StringTable.Lookup(355369), StringTable.Lookup(355369)),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(StringTable.Lookup(24908), StringTable.Lookup(24908), 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Far)});
        this.productLookup.Properties.DataSource = this.productLinksView;
        this.productLookup.Properties.DisplayMember = StringTable.Lookup(28831);
        this.productLookup.Properties.DropDownRows = 15;
        this.productLookup.Properties.NullText = "";
        this.productLookup.Properties.ValueMember = StringTable.Lookup(24433);
        this.productLookup.Size = new System.Drawing.Size(277, 22);
        this.productLookup.TabIndex = 0;
        this.productLookup.EditValueChanged += new System.EventHandler(this.OnProductChanged);
        // 
        // productLinksView
        // 
        this.productLinksView.Sort = StringTable.Lookup(24433);
        this.productLinksView.Table = this.inventoryData.faxg;
        // 
        // componentsGrid
        // 
        this.componentsGrid.DataSource = this.componentsView;
        this.componentsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
        this.componentsGrid.Location = new System.Drawing.Point(0, 0);
        this.componentsGrid.MainView = this.componentsGridView;
        this.componentsGrid.Name = StringTable.Lookup(674658);
        this.componentsGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.quantityTextEdit,
            this.textEdit,
            this.componentItemLookup,
            this.unitLookup,
            this.locationLookup});
        this.componentsGrid.Size = new System.Drawing.Size(686, 253);
        this.componentsGrid.TabIndex = 3;
        this.componentsGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.componentsGridView});
        // 
        // componentsGridView
        // 
        this.componentsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colComponentItem,
            this.colComponentQuantity,
            this.gridColumn107,
            this.gridColumn106,
            this.colComponentLocation});
        this.componentsGridView.GridControl = this.componentsGrid;
        this.componentsGridView.Name = StringTable.Lookup(674672);
        this.componentsGridView.OptionsBehavior.CacheValuesOnRowUpdating = DevExpress.Data.CacheRowValuesMode.Disabled;
        this.componentsGridView.OptionsBehavior.Editable = false;
        this.componentsGridView.OptionsFilter.AllowFilterEditor = false;
        this.componentsGridView.OptionsNavigation.EnterMoveNextColumn = true;
        this.componentsGridView.OptionsSelection.EnableAppearanceFocusedRow = false;
        this.componentsGridView.OptionsView.RowAutoHeight = true;
        this.componentsGridView.OptionsView.ShowGroupPanel = false;
        // 
        // colComponentItem
        // 
        this.colComponentItem.Caption = StringTable.Lookup(674644);
        this.colComponentItem.ColumnEdit = this.componentItemLookup;
        this.colComponentItem.FieldName = StringTable.Lookup(355369);
        this.colComponentItem.Name = StringTable.Lookup(674644);
        this.colComponentItem.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colComponentItem.OptionsFilter.AllowFilter = false;
        this.colComponentItem.Visible = true;
        this.colComponentItem.VisibleIndex = 0;
        this.colComponentItem.Width = 281;
        // 
        // componentItemLookup
        // 
        this.componentItemLookup.AutoHeight = false;
        this.componentItemLookup.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
        this.componentItemLookup.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.componentItemLookup.DataSource = this.inventoryLookupView;
        this.componentItemLookup.DisplayMember = StringTable.Lookup(28831);
        this.componentItemLookup.Name = StringTable.Lookup(921215);
        this.componentItemLookup.NullText = "";
        this.componentItemLookup.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
        this.componentItemLookup.ValueMember = StringTable.Lookup(24433);
        this.componentItemLookup.View = this.componentLookupView;
        this.componentItemLookup.Leave += new System.EventHandler(this.OnComponentItemLeave);
        this.componentItemLookup.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.OnComponentItemCloseUp);
        this.componentItemLookup.EditValueChanged += new System.EventHandler(this.OnComponentItemChanged);
        // 
        // componentLookupView
        // 
        this.componentLookupView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colLookupCode,
            this.colLookupName,
            this.colLookupStock});
        this.componentLookupView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.CellFocus;
        this.componentLookupView.Name = StringTable.Lookup(686255);
        this.componentLookupView.OptionsSelection.EnableAppearanceFocusedCell = false;
        this.componentLookupView.OptionsView.ShowGroupPanel = false;
        // 
        // colLookupCode
        // 
        this.colLookupCode.Caption = StringTable.Lookup(921171);
        this.colLookupCode.FieldName = StringTable.Lookup(24433);
        this.colLookupCode.Name = StringTable.Lookup(921171);
        this.colLookupCode.Visible = true;
        this.colLookupCode.VisibleIndex = 0;
        this.colLookupCode.Width = 177;
        // 
        // colLookupName
        // 
        this.colLookupName.Caption = StringTable.Lookup(921182);
        this.colLookupName.FieldName = StringTable.Lookup(28831);
        this.colLookupName.Name = StringTable.Lookup(921182);
        this.colLookupName.Visible = true;
        this.colLookupName.VisibleIndex = 1;
        this.colLookupName.Width = 374;
        // 
        // colLookupStock
        // 
        this.colLookupStock.Caption = StringTable.Lookup(921261);
        this.colLookupStock.DisplayFormat.FormatString = StringTable.Lookup(686850);
        this.colLookupStock.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colLookupStock.FieldName = StringTable.Lookup(356437);
        this.colLookupStock.ImageAlignment = System.Drawing.StringAlignment.Far;
        this.colLookupStock.Name = StringTable.Lookup(921261);
        this.colLookupStock.Visible = true;
        this.colLookupStock.VisibleIndex = 2;
        this.colLookupStock.Width = 116;
        // 
        // colComponentQuantity
        // 
        this.colComponentQuantity.Caption = StringTable.Lookup(674736);
        this.colComponentQuantity.ColumnEdit = this.quantityTextEdit;
        this.colComponentQuantity.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colComponentQuantity.FieldName = StringTable.Lookup(24908);
        this.colComponentQuantity.ImageAlignment = System.Drawing.StringAlignment.Far;
        this.colComponentQuantity.Name = StringTable.Lookup(674736);
        this.colComponentQuantity.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colComponentQuantity.OptionsFilter.AllowFilter = false;
        this.colComponentQuantity.Visible = true;
        this.colComponentQuantity.VisibleIndex = 1;
        this.colComponentQuantity.Width = 112;
        // 
        // quantityTextEdit
        // 
        this.quantityTextEdit.AutoHeight = false;
        this.quantityTextEdit.Name = StringTable.Lookup(931459);
        this.quantityTextEdit.EditValueChanged += new System.EventHandler(this.OnQuantityChanged);
        // 
        // gridColumn107
        // 
        this.gridColumn107.Caption = StringTable.Lookup(674808);
        this.gridColumn107.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.gridColumn107.FieldName = StringTable.Lookup(28713);
        this.gridColumn107.ImageAlignment = System.Drawing.StringAlignment.Far;
        this.gridColumn107.Name = StringTable.Lookup(674808);
        this.gridColumn107.Visible = true;
        this.gridColumn107.VisibleIndex = 2;
        this.gridColumn107.Width = 96;
        // 
        // gridColumn106
        // 
        this.gridColumn106.Caption = StringTable.Lookup(674794);
        this.gridColumn106.ColumnEdit = this.unitLookup;
        this.gridColumn106.FieldName = StringTable.Lookup(101158);
        this.gridColumn106.Name = StringTable.Lookup(674794);
        this.gridColumn106.OptionsColumn.AllowEdit = false;
        this.gridColumn106.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.gridColumn106.OptionsFilter.AllowFilter = false;
        this.gridColumn106.Visible = true;
        this.gridColumn106.VisibleIndex = 3;
        this.gridColumn106.Width = 91;
        // 
        // unitLookup
        // 
        this.unitLookup.AutoHeight = false;
        this.unitLookup.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.unitLookup.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(StringTable.Lookup(28831), StringTable.Lookup(28831))});
        this.unitLookup.DisplayMember = StringTable.Lookup(28831);
        this.unitLookup.Name = StringTable.Lookup(684326);
        this.unitLookup.NullText = "";
        this.unitLookup.ShowHeader = false;
        this.unitLookup.ValueMember = StringTable.Lookup(26531);
        // 
        // colComponentLocation
        // 
        this.colComponentLocation.Caption = StringTable.Lookup(688745);
        this.colComponentLocation.ColumnEdit = this.locationLookup;
        this.colComponentLocation.FieldName = StringTable.Lookup(26167);
        this.colComponentLocation.Name = StringTable.Lookup(688745);
        this.colComponentLocation.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colComponentLocation.Visible = true;
        this.colComponentLocation.VisibleIndex = 4;
        this.colComponentLocation.Width = 85;
        // 
        // locationLookup
        // 
        this.locationLookup.AutoHeight = false;
        this.locationLookup.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.locationLookup.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(StringTable.Lookup(26531), StringTable.Lookup(26531)),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(StringTable.Lookup(28831), 100, StringTable.Lookup(28831))});
        this.locationLookup.DisplayMember = StringTable.Lookup(28831);
        this.locationLookup.Name = StringTable.Lookup(686366);
        this.locationLookup.NullText = "";
        this.locationLookup.ValueMember = StringTable.Lookup(26531);
        // 
        // textEdit
        // 
        this.textEdit.AutoHeight = false;
        this.textEdit.Name = StringTable.Lookup(707708);
        // 
        // tabPage2
        // 
        this.tabPage2.BackColor = System.Drawing.SystemColors.ControlLightLight;
        this.tabPage2.Controls.Add(this.splitContainerControl1);
        this.tabPage2.Location = new System.Drawing.Point(4, 25);
        this.tabPage2.Name = StringTable.Lookup(686130);
        this.tabPage2.Size = new System.Drawing.Size(686, 412);
        this.tabPage2.TabIndex = 1;
        this.tabPage2.Text = StringTable.Lookup(686130);
        // 
        // splitContainerControl1
        // 
        this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.splitContainerControl1.Horizontal = false;
        this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
        this.splitContainerControl1.Name = StringTable.Lookup(686698);
        this.splitContainerControl1.Panel1.Controls.Add(this.dateTimePicker5);
        this.splitContainerControl1.Panel1.Controls.Add(this.label16);
        this.splitContainerControl1.Panel1.Controls.Add(this.button4);
        this.splitContainerControl1.Panel1.Controls.Add(this.label15);
        this.splitContainerControl1.Panel1.Controls.Add(this.dateTimePickerFrom);
        this.splitContainerControl1.Panel1.Text = StringTable.Lookup(686659);
        this.splitContainerControl1.Panel2.Controls.Add(this.historyGrid);
        this.splitContainerControl1.Panel2.Text = StringTable.Lookup(686664);
        this.splitContainerControl1.Size = new System.Drawing.Size(686, 412);
        this.splitContainerControl1.SplitterPosition = 44;
        this.splitContainerControl1.TabIndex = 45;
        this.splitContainerControl1.Text = StringTable.Lookup(686698);
        // 
        // dateTimePicker5
        // 
        this.dateTimePicker5.Location = new System.Drawing.Point(387, 10);
        this.dateTimePicker5.Name = StringTable.Lookup(685849);
        this.dateTimePicker5.Size = new System.Drawing.Size(168, 26);
        this.dateTimePicker5.TabIndex = 12;
        // 
        // label16
        // 
        this.label16.BackColor = System.Drawing.Color.Transparent;
        this.label16.Location = new System.Drawing.Point(299, 10);
        this.label16.Name = StringTable.Lookup(685193);
        this.label16.Size = new System.Drawing.Size(84, 20);
        this.label16.TabIndex = 10;
        this.label16.Text = StringTable.Lookup(685193);
        this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // button4
        // 
        this.button4.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
        this.button4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.button4.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
        this.button4.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Lookup(716878))));
        this.button4.Location = new System.Drawing.Point(561, 10);
        this.button4.Name = StringTable.Lookup(685807);
        this.button4.Size = new System.Drawing.Size(28, 22);
        this.button4.TabIndex = 43;
        this.button4.UseVisualStyleBackColor = false;
        this.button4.Click += new System.EventHandler(this.OnLoadHistoryClick);
        // 
        // label15
        // 
        this.label15.BackColor = System.Drawing.Color.Transparent;
        this.label15.Location = new System.Drawing.Point(39, 10);
        this.label15.Name = StringTable.Lookup(685354);
        this.label15.Size = new System.Drawing.Size(84, 20);
        this.label15.TabIndex = 11;
        this.label15.Text = StringTable.Lookup(685354);
        this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // dateTimePickerFrom
        // 
        this.dateTimePickerFrom.Location = new System.Drawing.Point(127, 10);
        this.dateTimePickerFrom.Name = StringTable.Lookup(686098);
        this.dateTimePickerFrom.Size = new System.Drawing.Size(168, 26);
        this.dateTimePickerFrom.TabIndex = 13;
        // 
        // historyGrid
        // 
        this.historyGrid.DataSource = this.historyView;
        this.historyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
        this.historyGrid.Location = new System.Drawing.Point(0, 0);
        this.historyGrid.MainView = this.historyGridView;
        this.historyGrid.Name = StringTable.Lookup(687264);
        this.historyGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.historyLocationLookup,
            this.historyCheckEdit});
        this.historyGrid.Size = new System.Drawing.Size(686, 362);
        this.historyGrid.TabIndex = 44;
        this.historyGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.historyGridView});
        // 
        // historyView
        // 
        this.historyView.AllowNew = false;
        this.historyView.Table = this.inventoryData.fawh;
        // 
        // historyGridView
        // 
        this.historyGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colHistoryItem,
            this.colHistoryPosted,
            this.colHistoryDocNo,
            this.colHistoryDate,
            this.colHistoryQuantity,
            this.colHistoryValue,
            this.colHistoryLocation,
            this.colHistoryCompany});
        this.historyGridView.GridControl = this.historyGrid;
        this.historyGridView.Name = StringTable.Lookup(687279);
        this.historyGridView.OptionsBehavior.Editable = false;
        this.historyGridView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.OnHistoryPopupMenuShowing);
        // 
        // colHistoryItem
        // 
        this.colHistoryItem.Caption = StringTable.Lookup(687289);
        this.colHistoryItem.FieldName = StringTable.Lookup(24433);
        this.colHistoryItem.Name = StringTable.Lookup(687289);
        this.colHistoryItem.Visible = true;
        this.colHistoryItem.VisibleIndex = 0;
        this.colHistoryItem.Width = 77;
        // 
        // colHistoryPosted
        // 
        this.colHistoryPosted.Caption = StringTable.Lookup(687237);
        this.colHistoryPosted.ColumnEdit = this.historyCheckEdit;
        this.colHistoryPosted.FieldName = StringTable.Lookup(354579);
        this.colHistoryPosted.Name = StringTable.Lookup(687237);
        this.colHistoryPosted.Visible = true;
        this.colHistoryPosted.VisibleIndex = 1;
        this.colHistoryPosted.Width = 45;
        // 
        // historyCheckEdit
        // 
        this.historyCheckEdit.AutoHeight = false;
        this.historyCheckEdit.Name = StringTable.Lookup(687080);
        this.historyCheckEdit.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
        // 
        // colHistoryDocNo
        // 
        this.colHistoryDocNo.Caption = StringTable.Lookup(687251);
        this.colHistoryDocNo.FieldName = StringTable.Lookup(25701);
        this.colHistoryDocNo.Name = StringTable.Lookup(687251);
        this.colHistoryDocNo.Visible = true;
        this.colHistoryDocNo.VisibleIndex = 2;
        this.colHistoryDocNo.Width = 82;
        // 
        // colHistoryDate
        // 
        this.colHistoryDate.Caption = StringTable.Lookup(686890);
        this.colHistoryDate.DisplayFormat.FormatString = StringTable.Lookup(687249);
        this.colHistoryDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
        this.colHistoryDate.FieldName = StringTable.Lookup(354564);
        this.colHistoryDate.Name = StringTable.Lookup(686890);
        this.colHistoryDate.Visible = true;
        this.colHistoryDate.VisibleIndex = 3;
        this.colHistoryDate.Width = 82;
        // 
        // colHistoryQuantity
        // 
        this.colHistoryQuantity.Caption = StringTable.Lookup(686902);
        this.colHistoryQuantity.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colHistoryQuantity.FieldName = StringTable.Lookup(24908);
        this.colHistoryQuantity.ImageAlignment = System.Drawing.StringAlignment.Far;
        this.colHistoryQuantity.Name = StringTable.Lookup(686902);
        this.colHistoryQuantity.Visible = true;
        this.colHistoryQuantity.VisibleIndex = 4;
        this.colHistoryQuantity.Width = 82;
        // 
        // colHistoryValue
        // 
        this.colHistoryValue.Caption = StringTable.Lookup(686852);
        this.colHistoryValue.DisplayFormat.FormatString = StringTable.Lookup(686850);
        this.colHistoryValue.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colHistoryValue.FieldName = StringTable.Lookup(29684);
        this.colHistoryValue.ImageAlignment = System.Drawing.StringAlignment.Far;
        this.colHistoryValue.Name = StringTable.Lookup(686852);
        this.colHistoryValue.Visible = true;
        this.colHistoryValue.VisibleIndex = 5;
        this.colHistoryValue.Width = 82;
        // 
        // colHistoryLocation
        // 
        this.colHistoryLocation.Caption = StringTable.Lookup(686864);
        this.colHistoryLocation.ColumnEdit = this.historyLocationLookup;
        this.colHistoryLocation.FieldName = StringTable.Lookup(26167);
        this.colHistoryLocation.Name = StringTable.Lookup(686864);
        this.colHistoryLocation.Visible = true;
        this.colHistoryLocation.VisibleIndex = 6;
        this.colHistoryLocation.Width = 82;
        // 
        // historyLocationLookup
        // 
        this.historyLocationLookup.AutoHeight = false;
        this.historyLocationLookup.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.historyLocationLookup.DisplayMember = StringTable.Lookup(28831);
        this.historyLocationLookup.Name = StringTable.Lookup(687022);
        this.historyLocationLookup.NullText = "";
        this.historyLocationLookup.ValueMember = StringTable.Lookup(26531);
        // 
        // colHistoryCompany
        // 
        this.colHistoryCompany.Caption = StringTable.Lookup(686876);
        this.colHistoryCompany.FieldName = StringTable.Lookup(30458);
        this.colHistoryCompany.Name = StringTable.Lookup(686876);
        this.colHistoryCompany.Visible = true;
        this.colHistoryCompany.VisibleIndex = 7;
        this.colHistoryCompany.Width = 87;
        // 
        // tabPage3
        // 
        this.tabPage3.Controls.Add(this.splitContainerControl3);
        this.tabPage3.Location = new System.Drawing.Point(4, 25);
        this.tabPage3.Name = StringTable.Lookup(686581);
        this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
        this.tabPage3.Size = new System.Drawing.Size(686, 412);
        this.tabPage3.TabIndex = 2;
        this.tabPage3.Text = StringTable.Lookup(686581);
        this.tabPage3.UseVisualStyleBackColor = true;
        // 
        // splitContainerControl3
        // 
        this.splitContainerControl3.Dock = System.Windows.Forms.DockStyle.Fill;
        this.splitContainerControl3.Horizontal = false;
        this.splitContainerControl3.Location = new System.Drawing.Point(3, 3);
        this.splitContainerControl3.Name = StringTable.Lookup(682539);
        this.splitContainerControl3.Panel1.Controls.Add(this.linkComponentLookup);
        this.splitContainerControl3.Panel1.Controls.Add(this.linkItemLookup);
        this.splitContainerControl3.Panel1.Controls.Add(this.textBox2);
        this.splitContainerControl3.Panel1.Controls.Add(this.label14);
        this.splitContainerControl3.Panel1.Controls.Add(this.label13);
        this.splitContainerControl3.Panel1.Controls.Add(this.comboBox7);
        this.splitContainerControl3.Panel1.Controls.Add(this.label11);
        this.splitContainerControl3.Panel1.Controls.Add(this.label12);
        this.splitContainerControl3.Panel1.Controls.Add(this.comboBox2);
        this.splitContainerControl3.Panel1.Controls.Add(this.label10);
        this.splitContainerControl3.Panel1.Text = StringTable.Lookup(686659);
        this.splitContainerControl3.Panel2.Controls.Add(this.linksGrid);
        this.splitContainerControl3.Panel2.Text = StringTable.Lookup(686664);
        this.splitContainerControl3.Size = new System.Drawing.Size(680, 406);
        this.splitContainerControl3.SplitterPosition = 138;
        this.splitContainerControl3.TabIndex = 0;
        this.splitContainerControl3.Text = StringTable.Lookup(682539);
        // 
        // linkComponentLookup
        // 
        this.linkComponentLookup.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.Lookup(674770), this.linksView, StringTable.Lookup(355369), true));
        this.linkComponentLookup.Location = new System.Drawing.Point(155, 71);
        this.linkComponentLookup.Name = StringTable.Lookup(928973);
        this.linkComponentLookup.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
        this.linkComponentLookup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.linkComponentLookup.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(StringTable.Lookup(24433), 30, StringTable.Lookup(100128)),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(StringTable.Lookup(28831), 150, StringTable.Lookup(28831))});
        this.linkComponentLookup.Properties.DataSource = this.linkComponentsView;
        this.linkComponentLookup.Properties.DisplayMember = StringTable.Lookup(28831);
        this.linkComponentLookup.Properties.DropDownRows = 15;
        this.linkComponentLookup.Properties.NullText = "";
        this.linkComponentLookup.Properties.ValueMember = StringTable.Lookup(24433);
        this.linkComponentLookup.Size = new System.Drawing.Size(247, 22);
        this.linkComponentLookup.TabIndex = 58;
        // 
        // linksView
        // 
        this.linksView.Table = this.inventoryData.faxg;
        // 
        // linkComponentsView
        // 
        this.linkComponentsView.RowFilter = StringTable.Lookup(921149);
        this.linkComponentsView.Sort = StringTable.Lookup(24433);
        this.linkComponentsView.Table = this.inventoryData.fawc;
        // 
        // linkItemLookup
        // 
        this.linkItemLookup.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.Lookup(674770), this.linksView, StringTable.Lookup(24433), true));
        this.linkItemLookup.Location = new System.Drawing.Point(155, 43);
        this.linkItemLookup.Name = StringTable.Lookup(928985);
        this.linkItemLookup.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
        this.linkItemLookup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.linkItemLookup.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(StringTable.Lookup(24433), 30, StringTable.Lookup(100128)),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(StringTable.Lookup(28831), 150, StringTable.Lookup(28831))});
        this.linkItemLookup.Properties.DataSource = this.linkItemsView;
        this.linkItemLookup.Properties.DisplayMember = StringTable.Lookup(28831);
        this.linkItemLookup.Properties.DropDownRows = 15;
        this.linkItemLookup.Properties.NullText = "";
        this.linkItemLookup.Properties.ValueMember = StringTable.Lookup(24433);
        this.linkItemLookup.Size = new System.Drawing.Size(247, 22);
        this.linkItemLookup.TabIndex = 57;
        // 
        // linkItemsView
        // 
        this.linkItemsView.RowFilter = StringTable.Lookup(921149);
        this.linkItemsView.Sort = StringTable.Lookup(24433);
        this.linkItemsView.Table = this.inventoryData.fawc;
        // 
        // textBox2
        // 
        this.textBox2.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.Lookup(674614), this.linksView, StringTable.Lookup(24908), true));
        this.textBox2.Font = new System.Drawing.Font(StringTable.Lookup(687124), ((float)(7.8F)), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
        this.textBox2.Location = new System.Drawing.Point(155, 108);
        this.textBox2.Name = StringTable.Lookup(686011);
        this.textBox2.Size = new System.Drawing.Size(57, 23);
        this.textBox2.TabIndex = 56;
        this.textBox2.Text = StringTable.Lookup(349389);
        this.textBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // label14
        // 
        this.label14.Font = new System.Drawing.Font(StringTable.Lookup(687124), ((float)(7.8F)), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
        this.label14.Location = new System.Drawing.Point(12, 108);
        this.label14.Name = StringTable.Lookup(685420);
        this.label14.Size = new System.Drawing.Size(137, 17);
        this.label14.TabIndex = 55;
        this.label14.Text = StringTable.Lookup(685420);
        this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // label13
        // 
        this.label13.Font = new System.Drawing.Font(StringTable.Lookup(687124), ((float)(7.8F)), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
        this.label13.Location = new System.Drawing.Point(12, 78);
        this.label13.Name = StringTable.Lookup(685514);
        this.label13.Size = new System.Drawing.Size(137, 17);
        this.label13.TabIndex = 54;
        this.label13.Text = StringTable.Lookup(685514);
        this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // comboBox7
        // 
        this.comboBox7.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.Lookup(707672), this.inventoryView, StringTable.Lookup(26586), true));
        this.comboBox7.DisplayMember = StringTable.Lookup(28831);
        this.comboBox7.Font = new System.Drawing.Font(StringTable.Lookup(687124), ((float)(7.8F)), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
        this.comboBox7.Location = new System.Drawing.Point(461, 12);
        this.comboBox7.Name = StringTable.Lookup(682881);
        this.comboBox7.Size = new System.Drawing.Size(159, 24);
        this.comboBox7.TabIndex = 51;
        this.comboBox7.TabStop = false;
        this.comboBox7.ValueMember = StringTable.Lookup(26531);
        this.comboBox7.SelectedIndexChanged += new System.EventHandler(this.OnCategoryChanged);
        // 
        // label11
        // 
        this.label11.Font = new System.Drawing.Font(StringTable.Lookup(687124), ((float)(7.8F)), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
        this.label11.Location = new System.Drawing.Point(335, 16);
        this.label11.Name = StringTable.Lookup(685300);
        this.label11.Size = new System.Drawing.Size(122, 17);
        this.label11.TabIndex = 50;
        this.label11.Text = StringTable.Lookup(685300);
        this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // label12
        // 
        this.label12.Font = new System.Drawing.Font(StringTable.Lookup(687124), ((float)(7.8F)), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
        this.label12.Location = new System.Drawing.Point(12, 45);
        this.label12.Name = StringTable.Lookup(685443);
        this.label12.Size = new System.Drawing.Size(137, 17);
        this.label12.TabIndex = 45;
        this.label12.Text = StringTable.Lookup(685443);
        this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // comboBox2
        // 
        this.comboBox2.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.Lookup(707672), this.inventoryView, StringTable.Lookup(26586), true));
        this.comboBox2.DisplayMember = StringTable.Lookup(28831);
        this.comboBox2.Font = new System.Drawing.Font(StringTable.Lookup(687124), ((float)(7.8F)), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
        this.comboBox2.Location = new System.Drawing.Point(155, 13);
        this.comboBox2.Name = StringTable.Lookup(685048);
        this.comboBox2.Size = new System.Drawing.Size(167, 24);
        this.comboBox2.TabIndex = 47;
        this.comboBox2.TabStop = false;
        this.comboBox2.ValueMember = StringTable.Lookup(26531);
        this.comboBox2.SelectedIndexChanged += new System.EventHandler(this.OnCategoryChanged);
        // 
        // label10
        // 
        this.label10.Font = new System.Drawing.Font(StringTable.Lookup(687124), ((float)(7.8F)), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
        this.label10.Location = new System.Drawing.Point(12, 15);
        this.label10.Name = StringTable.Lookup(685128);
        this.label10.Size = new System.Drawing.Size(137, 17);
        this.label10.TabIndex = 48;
        this.label10.Text = StringTable.Lookup(685128);
        this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // linksGrid
        // 
        this.linksGrid.DataSource = this.linksView;
        this.linksGrid.Dock = System.Windows.Forms.DockStyle.Fill;
        this.linksGrid.Location = new System.Drawing.Point(0, 0);
        this.linksGrid.MainView = this.linksGridView;
        this.linksGrid.Name = StringTable.Lookup(686161);
        this.linksGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookUpEdit4,
            this.linkQuantityEdit});
        this.linksGrid.Size = new System.Drawing.Size(680, 262);
        this.linksGrid.TabIndex = 0;
        this.linksGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.linksGridView});
        // 
        // linksGridView
        // 
        this.linksGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colLinkItem,
            this.colLinkComponent,
            this.colLinkQuantity});
        this.linksGridView.GridControl = this.linksGrid;
        this.linksGridView.Name = StringTable.Lookup(686571);
        this.linksGridView.OptionsView.ShowGroupPanel = false;
        // 
        // colLinkItem
        // 
        this.colLinkItem.Caption = StringTable.Lookup(686964);
        this.colLinkItem.ColumnEdit = this.repositoryItemLookUpEdit4;
        this.colLinkItem.FieldName = StringTable.Lookup(24433);
        this.colLinkItem.Name = StringTable.Lookup(686964);
        this.colLinkItem.OptionsColumn.AllowEdit = false;
        this.colLinkItem.Visible = true;
        this.colLinkItem.VisibleIndex = 0;
        this.colLinkItem.Width = 266;
        // 
        // repositoryItemLookUpEdit4
        // 
        this.repositoryItemLookUpEdit4.AutoHeight = false;
        this.repositoryItemLookUpEdit4.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.repositoryItemLookUpEdit4.DisplayMember = StringTable.Lookup(28831);
        this.repositoryItemLookUpEdit4.Name = StringTable.Lookup(683979);
        this.repositoryItemLookUpEdit4.NullText = "";
        this.repositoryItemLookUpEdit4.ValueMember = StringTable.Lookup(26531);
        // 
        // colLinkComponent
        // 
        this.colLinkComponent.Caption = StringTable.Lookup(687011);
        this.colLinkComponent.ColumnEdit = this.repositoryItemLookUpEdit4;
        this.colLinkComponent.FieldName = StringTable.Lookup(355369);
        this.colLinkComponent.Name = StringTable.Lookup(687011);
        this.colLinkComponent.Visible = true;
        this.colLinkComponent.VisibleIndex = 1;
        this.colLinkComponent.Width = 229;
        // 
        // colLinkQuantity
        // 
        this.colLinkQuantity.Caption = StringTable.Lookup(686265);
        this.colLinkQuantity.ColumnEdit = this.linkQuantityEdit;
        this.colLinkQuantity.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colLinkQuantity.FieldName = StringTable.Lookup(24908);
        this.colLinkQuantity.ImageAlignment = System.Drawing.StringAlignment.Far;
        this.colLinkQuantity.Name = StringTable.Lookup(686265);
        this.colLinkQuantity.Visible = true;
        this.colLinkQuantity.VisibleIndex = 2;
        this.colLinkQuantity.Width = 61;
        // 
        // linkQuantityEdit
        // 
        this.linkQuantityEdit.AutoHeight = false;
        this.linkQuantityEdit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.linkQuantityEdit.Name = StringTable.Lookup(921272);
        this.linkQuantityEdit.EditValueChanged += new System.EventHandler(this.OnQuantityChanged);
        // 
        // itemUnitsView
        // 
        this.itemUnitsView.Sort = StringTable.Lookup(24433);
        this.itemUnitsView.Table = this.inventoryData.fauy;
        // 
        // ChildPage18
        // 
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
        this.BackColor = System.Drawing.SystemColors.ControlLightLight;
        this.ClientSize = new System.Drawing.Size(694, 441);
        this.Controls.Add(this.tabControl);
        this.Font = new System.Drawing.Font(StringTable.Lookup(687124), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
        this.helpProvider.SetHelpKeyword(this, StringTable.Lookup(921222));
        this.helpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.Lookup(687344))));
        this.Name = StringTable.Lookup(921241);
        this.helpProvider.SetShowHelp(this, true);
        this.Tag = StringTable.Lookup(921321);
        this.Text = StringTable.Lookup(921328);
        this.Load += new System.EventHandler(this.ChildPage18_Load);
        this.Shown += new System.EventHandler(this.OnShownOrResized);
        this.Activated += new System.EventHandler(this.OnActivated);
        this.Enter += new System.EventHandler(this.OnActivated);
        this.Closing += new System.ComponentModel.CancelEventHandler(this.ChildPage18_Closing);
        this.BackColorChanged += new System.EventHandler(this.OnBackColorChanged);
        ((System.ComponentModel.ISupportInitialize)(this.commonData)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.inventoryView)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.inventoryData)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.componentsView)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.allInventoryView)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.codesView)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.inventoryLookupView)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.auxiliaryView)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.batchView)).EndInit();
        this.tabControl.ResumeLayout(false);
        this.tabPage1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).EndInit();
        this.splitContainerControl2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.productLookup.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.productLinksView)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.componentsGrid)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.componentsGridView)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.componentItemLookup)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.componentLookupView)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.quantityTextEdit)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.unitLookup)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.locationLookup)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.textEdit)).EndInit();
        this.tabPage2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
        this.splitContainerControl1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.historyGrid)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.historyView)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.historyGridView)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.historyCheckEdit)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.historyLocationLookup)).EndInit();
        this.tabPage3.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl3)).EndInit();
        this.splitContainerControl3.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.linkComponentLookup.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.linksView)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.linkComponentsView)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.linkItemLookup.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.linkItemsView)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.linksGrid)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.linksGridView)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit4)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.linkQuantityEdit)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.itemUnitsView)).EndInit();
        this.ResumeLayout(false);
    }
    
    #endregion
    
    /// <summary>
    /// Loads the reference, unit, inventory and link tables and binds the lists to their controls.
    /// It prepares every command, selects the first product, sets the default dates and restores
    /// saved grid layouts and splitter positions. Splash steps mark each stage.
    /// </summary>
    private void ChildPage18_Load(object sender, EventArgs e)
    {
        MainForm.SetGridFonts(this.componentsGridView);
        
        MainForm.SetGridFonts(this.historyGridView);
        
        MainForm.SetGridFonts(this.componentLookupView);
        
        LorveNia.FrmSplash.piProgress = 45;
        
        progressSplash.Refresh();
        
        // The connection is opened only when closed. After each group of reads it is closed again
        // unless MainForm.AccessLevel is 4, in which case it stays open.
        loadCommand.Connection = MainForm.ConnectionPrimary;
        
        if (MainForm.ConnectionPrimary.State == ConnectionState.Closed)
        {
            MainForm.ConnectionPrimary.Open();
        }
        
        loadCommand.CommandText = StringTable.Lookup(790060);
        
        if (MainForm.ConnectionPrimary.State == ConnectionState.Closed)
        {
            MainForm.ConnectionPrimary.Open();
        }
        
        // A failed read is swallowed and leaves the table empty, so the screen still opens and the
        // lookups that use it simply have no rows.
        try
        {
            commonData.eugm.Load(loadCommand.ExecuteReader());
        }
        catch
        {
        }
        
        if (MainForm.AccessLevel != 4)
        {
            MainForm.ConnectionPrimary.Close();
        }
        
        // Each list is filled by MainForm.FillFilteredItems from the entry named by the key. The
        // three location lists and three unit lists are separate instances, so no two controls
        // bound through BindingContext share a current position.
        MainForm.FillFilteredItems(StringTable.Lookup(698000), categoryItems);
        
        MainForm.FillFilteredItems(StringTable.Lookup(864540), subCategoryItems);
        
        MainForm.FillFilteredItems(StringTable.Lookup(752642), locationItems);
        
        MainForm.FillFilteredItems(StringTable.Lookup(752642), locationItems2);
        
        MainForm.FillFilteredItems(StringTable.Lookup(752642), locationItems3);
        
        MainForm.FillFilteredItems(StringTable.Lookup(674221), unitItems1);
        
        MainForm.FillFilteredItems(StringTable.Lookup(674221), itemUnitItems);
        
        MainForm.FillFilteredItems(StringTable.Lookup(674221), unitItems);
        
        // Binding happens after the lists are filled. unitItems serves both comboBox5 and the
        // grid's unit column until LoadUnitsForCurrentItem rebinds comboBox5.
        comboBox2.DataSource = categoryItems;
        comboBox4.DataSource = locationItems;
        comboBox5.DataSource = unitItems;
        comboBox7.DataSource = subCategoryItems;
        historyLocationLookup.DataSource = locationItems3;
        locationLookup.DataSource = locationItems2;
        unitLookup.DataSource = unitItems;
        // Parameters are added here exactly once; the save methods only assign values by name.
        // These calls must therefore run before any save and must not run twice, or the parameter
        // collections would hold duplicates.
        PrepareCommands();
        PrepareLedgerCommand();
        LorveNia.FrmSplash.piProgress = 65;
        
        progressSplash.Refresh();
        
        loadCommand.CommandText = StringTable.Lookup(921284);
        
        if (MainForm.ConnectionPrimary.State == ConnectionState.Closed)
        {
            MainForm.ConnectionPrimary.Open();
        }
        
        try
        {
            // Unit rows, product rows and link rows are read in turn on the same command. Each
            // read's failure is swallowed separately, so one bad read does not stop the others.
            inventoryData.fauy.Load(loadCommand.ExecuteReader());
        }
        catch
        {
        }
        
        loadCommand.CommandText = StringTable.Lookup(921468);
        
        try
        {
            inventoryData.fawc.Load(loadCommand.ExecuteReader());
        }
        catch
        {
        }
        
        loadCommand.CommandText = StringTable.Lookup(920784);
        
        try
        {
            inventoryData.faxg.Load(loadCommand.ExecuteReader());
        }
        catch
        {
        }
        if (MainForm.AccessLevel != 4)
        {
            MainForm.ConnectionPrimary.Close();
        }
        
        LorveNia.GetPeriodSE period;
        
        // Copies each code and name into a MiscTable entry so the link grid's two lookup columns
        // can show names for the stored codes.
        for (int i = 0; i < allInventoryView.Count; i++)
        {
            inventoryItems.Add(new LorveNia.MiscTable(allInventoryView[i][StringTable.Lookup(24433)].ToString(), allInventoryView[i][StringTable.Lookup(28831)].ToString()));
        }
        
        repositoryItemLookUpEdit4.DataSource = inventoryItems;
        
        LorveNia.FrmSplash.piProgress = 85;
        
        progressSplash.Refresh();
        
        // inventoryView must be sorted on this key before OnProductChanged calls Find on it.
        inventoryView.Sort = StringTable.Lookup(24433);
        // Selecting the first product changes productLookup's value. Its EditValueChanged handler
        // then moves inventoryView and fills the component grid.
        if (productLinksView.Count > 0)
        {
            productLookup.ItemIndex = 0;
        }
        
        Cursor.Current = Cursors.Default;
        // Captured after load so that OnBackColorChanged can put this colour back.
        savedBackColor = this.BackColor;
        
        // GetPeriodSE.Process supplies the period start used as the default history start. The
        // history end defaults to now and the issue date to MainForm.BaseDate.
        period = new LorveNia.GetPeriodSE();
        
        period.Process(StringTable.Lookup(687596));
        
        dateTimePickerFrom.Value = period.StartDate;
        
        dateTimePicker5.Value = DateTime.Now;
        
        dateTimePicker1.Value = MainForm.BaseDate;
        
        defaultViewMode = MenuCommands.ViewMode.Browse;
        
        // Browse is also stored in defaultViewMode, which saves and cancels on the first tab
        // return to.
        SetViewMode(defaultViewMode);
        
        LorveNia.FrmSplash.piProgress = 100;
        
        progressSplash.Refresh();
        
        progressSplash.Dispose();
        
        // Attached only here, so size changes made while the screen is being set up do not call
        // OnShownOrResized.
        this.SizeChanged += new System.EventHandler(this.OnShownOrResized);
        
        amountFormatter.ApplyAppearance(this);
        
        // Passing false restores the layouts saved on close; see SaveOrRestoreGridLayout.
        SaveOrRestoreGridLayout(false);
        
        // Splitter positions are stored under the form text, and the third tab's under the form
        // text plus a suffix. That is why the same control is passed twice for it.
        amountFormatter.SetSplitterPositions(this.Text, splitContainerControl1, splitContainerControl2);
        
        amountFormatter.SetSplitterPositions(this.Text + StringTable.Lookup(920091), splitContainerControl3, splitContainerControl3);
    }
    
    /// <summary>
    /// Replaces captions and tooltips with MainForm.LookupString results, then lets amountFormatter
    /// adjust the layout for the language. Several column captions are copied from labels set
    /// earlier in this method, so the labels must be assigned before the captions that reuse them.
    /// </summary>
    public void ApplyLocalizedText()
    {
        this.tabPage1.Text = MainForm.LookupString(StringTable.Lookup(910842));
        
        this.tabPage2.Text = MainForm.LookupString(StringTable.Lookup(672110));
        
        this.tabPage3.Text = MainForm.LookupString(StringTable.Lookup(920093));
        
        this.label1.Text = MainForm.LookupString(StringTable.Lookup(920163));
        
        this.label3.Text = MainForm.LookupString(StringTable.Lookup(801483));
        
        this.label4.Text = MainForm.LookupString(StringTable.Lookup(869948));
        
        this.label5.Text = MainForm.LookupString(StringTable.Lookup(909876));
        
        this.label6.Text = MainForm.LookupString(StringTable.Lookup(681409));
        
        this.label7.Text = MainForm.LookupString(StringTable.Lookup(920169));
        
        this.label8.Text = MainForm.LookupString(StringTable.Lookup(671238));
        
        this.label15.Text = MainForm.LookupString(StringTable.Lookup(687425));
        
        this.label16.Text = MainForm.LookupString(StringTable.Lookup(687431));
        
        this.label10.Text = MainForm.LookupString(StringTable.Lookup(801543));
        
        this.label11.Text = MainForm.LookupString(StringTable.Lookup(870069));
        
        // label12 repeats label1's text, and the link item column reuses label12 below.
        this.label12.Text = this.label1.Text;
        
        this.label13.Text = MainForm.LookupString(StringTable.Lookup(920175));
        
        this.label14.Text = MainForm.LookupString(StringTable.Lookup(671238));
        
        this.colComponentItem.Caption = MainForm.LookupString(StringTable.Lookup(666090));
        
        this.colComponentQuantity.Caption = MainForm.LookupString(StringTable.Lookup(671238));
        
        this.gridColumn106.Caption = MainForm.LookupString(StringTable.Lookup(666102));
        
        this.gridColumn107.Caption = MainForm.LookupString(StringTable.Lookup(920181));
        
        // The component location column and the history location column both take label3's
        // caption.
        this.colComponentLocation.Caption = this.label3.Text;
        
        this.colLookupCode.Caption = MainForm.LookupString(StringTable.Lookup(666090));
        
        this.colLookupName.Caption = MainForm.LookupString(StringTable.Lookup(666096));
        
        this.colLookupStock.Caption = MainForm.LookupString(StringTable.Lookup(910248));
        
        this.colHistoryItem.Caption = MainForm.LookupString(StringTable.Lookup(666090));
        
        this.colHistoryPosted.Caption = MainForm.LookupString(StringTable.Lookup(920187));
        
        // The history document, date and quantity columns reuse the header labels, so both places
        // always show the same wording.
        this.colHistoryDocNo.Caption = this.label6.Text;
        
        this.colHistoryDate.Caption = this.label7.Text;
        
        this.colHistoryQuantity.Caption = this.label8.Text;
        
        this.colHistoryValue.Caption = MainForm.LookupString(StringTable.Lookup(719442));
        
        this.colHistoryLocation.Caption = this.label3.Text;
        
        this.colHistoryCompany.Caption = MainForm.LookupString(StringTable.Lookup(744497));
        
        this.colLinkItem.Caption = this.label12.Text;
        
        this.colLinkComponent.Caption = this.label13.Text;
        
        this.colLinkQuantity.Caption = this.label14.Text;
        
        // The two lookup column captions are set on linkItemLookup first, then copied to
        // linkComponentLookup and productLookup. The product lookup's last two columns take the
        // link labels.
        this.linkItemLookup.Properties.Columns[0].Caption = MainForm.LookupString(StringTable.Lookup(666090));
        
        this.linkItemLookup.Properties.Columns[1].Caption = MainForm.LookupString(StringTable.Lookup(666096));
        
        this.linkComponentLookup.Properties.Columns[0].Caption = this.linkItemLookup.Properties.Columns[0].Caption;
        
        this.linkComponentLookup.Properties.Columns[1].Caption = this.linkItemLookup.Properties.Columns[1].Caption;
        
        this.productLookup.Properties.Columns[0].Caption = this.linkItemLookup.Properties.Columns[0].Caption;
        
        this.productLookup.Properties.Columns[1].Caption = this.linkItemLookup.Properties.Columns[1].Caption;
        
        this.productLookup.Properties.Columns[2].Caption = this.label13.Text;
        
        this.productLookup.Properties.Columns[3].Caption = this.label14.Text;
        
        this.toolTip.SetToolTip(this.button1, MainForm.LookupString(StringTable.Lookup(920129)));
        
        this.toolTip.SetToolTip(this.label1, MainForm.LookupString(StringTable.Lookup(910034)));
        
        // Runs after every caption is set, so the layout adjustment sees the final texts.
        amountFormatter.ApplyLanguageLayout(this, initialWidth, initialHeight);
    }
    
    /// <summary>
    /// Runs on both Activated and Enter, so the toolbar mode and status count match this screen's
    /// current tab whenever it regains focus.
    /// </summary>
    private void OnActivated(object sender, EventArgs e)
    {
        OnTabClick(sender, e);
    }
    
    /// <summary>
    /// Binds every command to MainForm.ConnectionPrimary and declares its typed parameters. ODBC
    /// binds parameters by position, not by name, so the order of the Add calls must match the
    /// placeholders in each statement. The names only let the save methods find a parameter to set.
    /// </summary>
    private void PrepareCommands()
    {
        itemRateUpdateCommand.Connection = MainForm.ConnectionPrimary;
        reservedCommand1.Connection = MainForm.ConnectionPrimary;
        reservedCommand2.Connection = MainForm.ConnectionPrimary;
        itemSelectCommand.Connection = MainForm.ConnectionPrimary;
        itemLookupCommand.Connection = MainForm.ConnectionPrimary;
        stockSelectCommand.Connection = MainForm.ConnectionPrimary;
        reservedCommand3.Connection = MainForm.ConnectionPrimary;
        batchSelectCommand.Connection = MainForm.ConnectionPrimary;
        batchRowCommand.Connection = MainForm.ConnectionPrimary;
        reservedCommand4.Connection = MainForm.ConnectionPrimary;
        componentInsertCommand.Connection = MainForm.ConnectionPrimary;
        itemStockUpdateCommand.Connection = MainForm.ConnectionPrimary;
        componentUpdateCommand.Connection = MainForm.ConnectionPrimary;
        itemValueUpdateCommand.Connection = MainForm.ConnectionPrimary;
        stockInsertCommand.Connection = MainForm.ConnectionPrimary;
        stockUpdateCommand.Connection = MainForm.ConnectionPrimary;
        reservedCommand5.Connection = MainForm.ConnectionPrimary;
        componentDeleteCommand.Connection = MainForm.ConnectionPrimary;
        batchUpdateCommand.Connection = MainForm.ConnectionPrimary;
        documentInsertCommand.Connection = MainForm.ConnectionPrimary;
        historyInsertCommand.Connection = MainForm.ConnectionPrimary;
        historySelectCommand.Connection = MainForm.ConnectionPrimary;
        transactionLineInsertCommand.Connection = MainForm.ConnectionPrimary;
        linkInsertCommand.Connection = MainForm.ConnectionPrimary;
        linkUpdateCommand.Connection = MainForm.ConnectionPrimary;
        linkDeleteCommand.Connection = MainForm.ConnectionPrimary;
        
        // Link insert with seven values. SaveLinkRows fills the first with the component code
        // joined to the quantity text.
        linkInsertCommand.CommandText = StringTable.Lookup(920135);
        linkInsertCommand.Parameters.Add(StringTable.Lookup(353104), OdbcType.NVarChar, 30);
        linkInsertCommand.Parameters.Add(StringTable.Lookup(24433), OdbcType.NVarChar, 20);
        linkInsertCommand.Parameters.Add(StringTable.Lookup(355369), OdbcType.NVarChar, 20);
        linkInsertCommand.Parameters.Add(StringTable.Lookup(24908), OdbcType.Double);
        linkInsertCommand.Parameters.Add(StringTable.Lookup(101158), OdbcType.NVarChar, 15);
        linkInsertCommand.Parameters.Add(StringTable.Lookup(30458), OdbcType.NVarChar, 10);
        linkInsertCommand.Parameters.Add(StringTable.Lookup(30411), OdbcType.DateTime);
        
        // Link update: the same seven values followed by the row id that selects the row.
        linkUpdateCommand.CommandText = StringTable.Lookup(920269);
        linkUpdateCommand.Parameters.Add(StringTable.Lookup(353104), OdbcType.NVarChar, 30);
        linkUpdateCommand.Parameters.Add(StringTable.Lookup(24433), OdbcType.NVarChar, 20);
        linkUpdateCommand.Parameters.Add(StringTable.Lookup(355369), OdbcType.NVarChar, 20);
        linkUpdateCommand.Parameters.Add(StringTable.Lookup(24908), OdbcType.Double);
        linkUpdateCommand.Parameters.Add(StringTable.Lookup(101158), OdbcType.NVarChar, 15);
        linkUpdateCommand.Parameters.Add(StringTable.Lookup(30458), OdbcType.NVarChar, 10);
        linkUpdateCommand.Parameters.Add(StringTable.Lookup(30411), OdbcType.DateTime);
        linkUpdateCommand.Parameters.Add(StringTable.Lookup(30406), OdbcType.Int);
        
        // Link delete keyed only on the row id.
        linkDeleteCommand.CommandText = StringTable.Lookup(920480);
        linkDeleteCommand.Parameters.Add(StringTable.Lookup(30406), OdbcType.Int);
        
        itemRateUpdateCommand.Parameters.Add(StringTable.Lookup(30458), OdbcType.NVarChar, 10);
        itemRateUpdateCommand.Parameters.Add(StringTable.Lookup(869225), OdbcType.Double);
        itemRateUpdateCommand.Parameters.Add(StringTable.Lookup(869236), OdbcType.Double);
        itemRateUpdateCommand.Parameters.Add(StringTable.Lookup(869187), OdbcType.Double);
        itemRateUpdateCommand.Parameters.Add(StringTable.Lookup(869193), OdbcType.Double);
        itemRateUpdateCommand.Parameters.Add(StringTable.Lookup(356437), OdbcType.Double);
        itemRateUpdateCommand.Parameters.Add(StringTable.Lookup(355625), OdbcType.Double);
        itemRateUpdateCommand.Parameters.Add(StringTable.Lookup(355647), OdbcType.DateTime, 0);
        itemRateUpdateCommand.Parameters.Add(StringTable.Lookup(355173), OdbcType.Double);
        itemRateUpdateCommand.Parameters.Add(StringTable.Lookup(30411), OdbcType.DateTime);
        itemRateUpdateCommand.Parameters.Add(StringTable.Lookup(30406), OdbcType.Int);
        
        // Reads one item's row. ConsumeItemStock and UpdateComponentValuation take stock, value
        // and rate columns from it.
        itemSelectCommand.CommandText = StringTable.Lookup(869006);
        itemSelectCommand.Parameters.Add(StringTable.Lookup(24433), OdbcType.NVarChar, 20);
        
        // No statement is set here; ConsumeItemStock chooses one for each mode before running it.
        itemStockUpdateCommand.Parameters.Add(StringTable.Lookup(30458), OdbcType.NVarChar, 10);
        itemStockUpdateCommand.Parameters.Add(StringTable.Lookup(100161), OdbcType.Double);
        itemStockUpdateCommand.Parameters.Add(StringTable.Lookup(355098), OdbcType.Double);
        itemStockUpdateCommand.Parameters.Add(StringTable.Lookup(355173), OdbcType.Double);
        itemStockUpdateCommand.Parameters.Add(StringTable.Lookup(356437), OdbcType.Double);
        itemStockUpdateCommand.Parameters.Add(StringTable.Lookup(887712), OdbcType.Double);
        itemStockUpdateCommand.Parameters.Add(StringTable.Lookup(30411), OdbcType.DateTime);
        itemStockUpdateCommand.Parameters.Add(StringTable.Lookup(356445), OdbcType.Double);
        itemStockUpdateCommand.Parameters.Add(StringTable.Lookup(24433), OdbcType.NVarChar, 20);
        
        // Statement text is chosen by UpdateComponentValuation for each value of MainForm.ekic.
        // The parameter list here must suit every statement it can choose.
        itemValueUpdateCommand.Parameters.Add(StringTable.Lookup(30458), OdbcType.NVarChar, 10);
        itemValueUpdateCommand.Parameters.Add(StringTable.Lookup(869225), OdbcType.Double);
        itemValueUpdateCommand.Parameters.Add(StringTable.Lookup(869236), OdbcType.Double);
        itemValueUpdateCommand.Parameters.Add(StringTable.Lookup(869187), OdbcType.Double);
        itemValueUpdateCommand.Parameters.Add(StringTable.Lookup(869193), OdbcType.Double);
        itemValueUpdateCommand.Parameters.Add(StringTable.Lookup(356437), OdbcType.Double);
        itemValueUpdateCommand.Parameters.Add(StringTable.Lookup(355625), OdbcType.Double);
        itemValueUpdateCommand.Parameters.Add(StringTable.Lookup(355647), OdbcType.DateTime, 0);
        itemValueUpdateCommand.Parameters.Add(StringTable.Lookup(355173), OdbcType.Double);
        itemValueUpdateCommand.Parameters.Add(StringTable.Lookup(30411), OdbcType.DateTime);
        itemValueUpdateCommand.Parameters.Add(StringTable.Lookup(30406), OdbcType.Int);
        
        stockUpdateCommand.Parameters.Add(StringTable.Lookup(30406), OdbcType.Int);
        
        // Selects the stock row of one item at one location. PostLocationIssue and
        // PostLocationReceipt read only its first row.
        stockSelectCommand.CommandText = StringTable.Lookup(920459);
        stockSelectCommand.Parameters.Add(StringTable.Lookup(24433), OdbcType.NVarChar, 20);
        stockSelectCommand.Parameters.Add(StringTable.Lookup(26167), OdbcType.NVarChar, 15);
        
        // Creates a stock row for an item and location with a starting quantity.
        stockInsertCommand.CommandText = StringTable.Lookup(919592);
        stockInsertCommand.Parameters.Add(StringTable.Lookup(24433), OdbcType.NVarChar, 20);
        stockInsertCommand.Parameters.Add(StringTable.Lookup(26167), OdbcType.NVarChar, 15);
        stockInsertCommand.Parameters.Add(StringTable.Lookup(356437), OdbcType.Double);
        
        stockUpdateCommand.CommandText = StringTable.Lookup(919668);
        stockUpdateCommand.Parameters.Add(StringTable.Lookup(24433), OdbcType.NVarChar, 20);
        stockUpdateCommand.Parameters.Add(StringTable.Lookup(26167), OdbcType.NVarChar, 15);
        stockUpdateCommand.Parameters.Add(StringTable.Lookup(356445), OdbcType.Double);
        stockUpdateCommand.Parameters.Add(StringTable.Lookup(868459), OdbcType.Double);
        stockUpdateCommand.Parameters.Add(StringTable.Lookup(30406), OdbcType.Int);
        
        // The statement is built by joining MainForm.SelectedCode into the text when it is
        // prepared. A later change of that value does not reach this command.
        batchSelectCommand.CommandText = StringTable.Lookup(919690) + MainForm.SelectedCode + StringTable.Lookup(888082);
        batchSelectCommand.Parameters.Add(StringTable.Lookup(24433), OdbcType.NVarChar, 20);
        
        // Re-reads a single batch row by id. ConsumeItemStock uses it when a batch update matched
        // no row.
        batchRowCommand.CommandText = StringTable.Lookup(919831);
        batchRowCommand.Parameters.Add(StringTable.Lookup(30406), OdbcType.Int);
        
        // Two amounts and a batch id. ConsumeItemStock swaps the CommandText between two
        // statements that take these same three parameters.
        batchUpdateCommand.CommandText = StringTable.Lookup(919970);
        batchUpdateCommand.Parameters.Add(StringTable.Lookup(355921), OdbcType.Double);
        batchUpdateCommand.Parameters.Add(StringTable.Lookup(887635), OdbcType.Double);
        batchUpdateCommand.Parameters.Add(StringTable.Lookup(30406), OdbcType.Int);
        
        documentInsertCommand.CommandText = StringTable.Lookup(920055);
        documentInsertCommand.Parameters.Add(StringTable.Lookup(30458), OdbcType.NVarChar, 10);
        documentInsertCommand.Parameters.Add(StringTable.Lookup(101754), OdbcType.NVarChar, 15);
        documentInsertCommand.Parameters.Add(StringTable.Lookup(101702), OdbcType.NVarChar, 15);
        documentInsertCommand.Parameters.Add(StringTable.Lookup(29260), OdbcType.NVarChar, 13);
        documentInsertCommand.Parameters.Add(StringTable.Lookup(29538), OdbcType.DateTime, 0);
        documentInsertCommand.Parameters.Add(StringTable.Lookup(24073), OdbcType.NVarChar, 100);
        documentInsertCommand.Parameters.Add(StringTable.Lookup(29466), OdbcType.NVarChar, 15);
        documentInsertCommand.Parameters.Add(StringTable.Lookup(29684), OdbcType.Double);
        documentInsertCommand.Parameters.Add(StringTable.Lookup(31176), OdbcType.NVarChar, 15);
        documentInsertCommand.Parameters.Add(StringTable.Lookup(101724), OdbcType.NVarChar, 15);
        documentInsertCommand.Parameters.Add(StringTable.Lookup(28839), OdbcType.NVarChar, 2);
        documentInsertCommand.Parameters.Add(StringTable.Lookup(26645), OdbcType.Double);
        documentInsertCommand.Parameters.Add(StringTable.Lookup(29443), OdbcType.Bit);
        documentInsertCommand.Parameters.Add(StringTable.Lookup(30411), OdbcType.DateTime);
        
        itemLookupCommand.CommandText = StringTable.Lookup(919182);
        itemLookupCommand.Parameters.Add(StringTable.Lookup(24433), OdbcType.NVarChar, 20);
        
        // Insert, update and delete for component rows, run by SaveComponentRows for the matching
        // row states.
        componentInsertCommand.CommandText = StringTable.Lookup(919299);
        componentInsertCommand.Parameters.Add(StringTable.Lookup(30458), OdbcType.NVarChar, 10);
        componentInsertCommand.Parameters.Add(StringTable.Lookup(24908), OdbcType.Double);
        componentInsertCommand.Parameters.Add(StringTable.Lookup(24433), OdbcType.NVarChar, 20);
        componentInsertCommand.Parameters.Add(StringTable.Lookup(355369), OdbcType.NVarChar, 20);
        componentInsertCommand.Parameters.Add(StringTable.Lookup(26167), OdbcType.NVarChar, 15);
        componentInsertCommand.Parameters.Add(StringTable.Lookup(30411), OdbcType.DateTime);
        
        componentUpdateCommand.CommandText = StringTable.Lookup(919479);
        componentUpdateCommand.Parameters.Add(StringTable.Lookup(30458), OdbcType.NVarChar, 10);
        componentUpdateCommand.Parameters.Add(StringTable.Lookup(24908), OdbcType.Double);
        componentUpdateCommand.Parameters.Add(StringTable.Lookup(24433), OdbcType.NVarChar, 20);
        componentUpdateCommand.Parameters.Add(StringTable.Lookup(355369), OdbcType.NVarChar, 20);
        componentUpdateCommand.Parameters.Add(StringTable.Lookup(26167), OdbcType.NVarChar, 15);
        componentUpdateCommand.Parameters.Add(StringTable.Lookup(30411), OdbcType.DateTime);
        componentUpdateCommand.Parameters.Add(StringTable.Lookup(30406), OdbcType.Int);
        
        componentDeleteCommand.CommandText = StringTable.Lookup(905006);
        componentDeleteCommand.Parameters.Add(StringTable.Lookup(30406), OdbcType.Int);
        
        // Writes one history row per posted issue; InsertHistory sets the posted flag to false.
        historyInsertCommand.CommandText = StringTable.Lookup(918589);
        historyInsertCommand.Parameters.Add(StringTable.Lookup(30458), OdbcType.NVarChar, 10);
        historyInsertCommand.Parameters.Add(StringTable.Lookup(24433), OdbcType.NVarChar, 20);
        historyInsertCommand.Parameters.Add(StringTable.Lookup(25701), OdbcType.NVarChar, 20);
        historyInsertCommand.Parameters.Add(StringTable.Lookup(354564), OdbcType.DateTime, 0);
        historyInsertCommand.Parameters.Add(StringTable.Lookup(354579), OdbcType.Bit);
        historyInsertCommand.Parameters.Add(StringTable.Lookup(24908), OdbcType.Double);
        historyInsertCommand.Parameters.Add(StringTable.Lookup(29684), OdbcType.Double);
        historyInsertCommand.Parameters.Add(StringTable.Lookup(26167), OdbcType.NVarChar, 15);
        historyInsertCommand.Parameters.Add(StringTable.Lookup(30411), OdbcType.DateTime);
        
        // Like the batch select, the statement takes MainForm.SelectedCode at prepare time; the
        // two dates bound the range read.
        historySelectCommand.CommandText = StringTable.Lookup(918680) + MainForm.SelectedCode + StringTable.Lookup(918889);
        historySelectCommand.Parameters.Add(StringTable.Lookup(28640), OdbcType.DateTime, 0);
        historySelectCommand.Parameters.Add(StringTable.Lookup(28563), OdbcType.DateTime, 0);
        
        // Transaction line insert with its values declared in statement order.
        // InsertTransactionLines sets every one of them for each component row.
        transactionLineInsertCommand.CommandText = StringTable.Lookup(918875);
        transactionLineInsertCommand.Parameters.Add(StringTable.Lookup(30458), OdbcType.NVarChar, 10);
        transactionLineInsertCommand.Parameters.Add(StringTable.Lookup(29684), OdbcType.Double);
        transactionLineInsertCommand.Parameters.Add(StringTable.Lookup(100161), OdbcType.Double);
        transactionLineInsertCommand.Parameters.Add(StringTable.Lookup(28831), OdbcType.NVarChar, 200);
        transactionLineInsertCommand.Parameters.Add(StringTable.Lookup(27803), OdbcType.Double);
        transactionLineInsertCommand.Parameters.Add(StringTable.Lookup(27535), OdbcType.Double);
        transactionLineInsertCommand.Parameters.Add(StringTable.Lookup(100164), OdbcType.NVarChar, 15);
        transactionLineInsertCommand.Parameters.Add(StringTable.Lookup(24433), OdbcType.NVarChar, 20);
        transactionLineInsertCommand.Parameters.Add(StringTable.Lookup(100259), OdbcType.Bit);
        transactionLineInsertCommand.Parameters.Add(StringTable.Lookup(26167), OdbcType.NVarChar, 15);
        transactionLineInsertCommand.Parameters.Add(StringTable.Lookup(26936), OdbcType.DateTime, 0);
        transactionLineInsertCommand.Parameters.Add(StringTable.Lookup(26899), OdbcType.NVarChar, 15);
        transactionLineInsertCommand.Parameters.Add(StringTable.Lookup(29443), OdbcType.Bit);
        transactionLineInsertCommand.Parameters.Add(StringTable.Lookup(24908), OdbcType.Double);
        transactionLineInsertCommand.Parameters.Add(StringTable.Lookup(100266), OdbcType.Double);
        transactionLineInsertCommand.Parameters.Add(StringTable.Lookup(100276), OdbcType.Double);
        transactionLineInsertCommand.Parameters.Add(StringTable.Lookup(100176), OdbcType.NVarChar, 1);
        transactionLineInsertCommand.Parameters.Add(StringTable.Lookup(100187), OdbcType.Double);
        transactionLineInsertCommand.Parameters.Add(StringTable.Lookup(29663), OdbcType.Double);
        transactionLineInsertCommand.Parameters.Add(StringTable.Lookup(26954), OdbcType.NVarChar, 20);
        transactionLineInsertCommand.Parameters.Add(StringTable.Lookup(101158), OdbcType.NVarChar, 15);
        transactionLineInsertCommand.Parameters.Add(StringTable.Lookup(101172), OdbcType.Bit);
        transactionLineInsertCommand.Parameters.Add(StringTable.Lookup(25750), OdbcType.Double);
        transactionLineInsertCommand.Parameters.Add(StringTable.Lookup(29185), OdbcType.NVarChar, 15);
        transactionLineInsertCommand.Parameters.Add(StringTable.Lookup(101182), OdbcType.NVarChar, 1);
        transactionLineInsertCommand.Parameters.Add(StringTable.Lookup(356705), OdbcType.Double);
        transactionLineInsertCommand.Parameters.Add(StringTable.Lookup(28719), OdbcType.NVarChar, 15);
        transactionLineInsertCommand.Parameters.Add(StringTable.Lookup(28839), OdbcType.NVarChar, 2);
        transactionLineInsertCommand.Parameters.Add(StringTable.Lookup(30411), OdbcType.DateTime);
    }
    
    /// <summary>
    /// Builds the ledger insert on the shared connection with its parameters in statement order;
    /// InsertLedgerEntry fills them.
    /// </summary>
    private void PrepareLedgerCommand()
    {
        ledgerInsertCommand.Connection = MainForm.ConnectionPrimary;
        
        ledgerInsertCommand.CommandText = StringTable.Lookup(918315);
        ledgerInsertCommand.Parameters.Add(StringTable.Lookup(30458), OdbcType.NVarChar, 10);
        ledgerInsertCommand.Parameters.Add(StringTable.Lookup(26853), OdbcType.NVarChar, 15);
        ledgerInsertCommand.Parameters.Add(StringTable.Lookup(26765), OdbcType.DateTime, 0);
        ledgerInsertCommand.Parameters.Add(StringTable.Lookup(24433), OdbcType.NVarChar, 20);
        ledgerInsertCommand.Parameters.Add(StringTable.Lookup(28831), OdbcType.NVarChar, 50);
        ledgerInsertCommand.Parameters.Add(StringTable.Lookup(24908), OdbcType.Double);
        ledgerInsertCommand.Parameters.Add(StringTable.Lookup(100266), OdbcType.Double);
        ledgerInsertCommand.Parameters.Add(StringTable.Lookup(29684), OdbcType.Double);
        ledgerInsertCommand.Parameters.Add(StringTable.Lookup(100161), OdbcType.Double);
        ledgerInsertCommand.Parameters.Add(StringTable.Lookup(100288), OdbcType.Bit);
        ledgerInsertCommand.Parameters.Add(StringTable.Lookup(28839), OdbcType.NVarChar, 2);
        ledgerInsertCommand.Parameters.Add(StringTable.Lookup(101182), OdbcType.NVarChar, 1);
        ledgerInsertCommand.Parameters.Add(StringTable.Lookup(29443), OdbcType.Bit);
        ledgerInsertCommand.Parameters.Add(StringTable.Lookup(26167), OdbcType.NVarChar, 15);
        ledgerInsertCommand.Parameters.Add(StringTable.Lookup(100299), OdbcType.NVarChar, 1);
        ledgerInsertCommand.Parameters.Add(StringTable.Lookup(101158), OdbcType.NVarChar, 15);
        ledgerInsertCommand.Parameters.Add(StringTable.Lookup(30411), OdbcType.DateTime);
    }
    
    /// <summary>
    /// Runs a toolbar command chosen by MainForm.BusyMode. The flag test lets only every second
    /// BackColorChanged event through to the switch.
    /// </summary>
    private void OnBackColorChanged(object sender, EventArgs e)
    {
        // A call that finds the flag clear only sets it and returns. The next call clears it and
        // carries on.
        if (!backColorToggle)
        {
            backColorToggle = true;
            
            return;
        }
        
        backColorToggle = false;
        
        // Puts back the colour captured at load. If this changes the colour, the event it raises
        // finds the flag clear and only sets it.
        this.BackColor = savedBackColor;
        
        switch (MainForm.BusyMode)
        {
            // Each move first settles pending changes through ConfirmPendingChanges, so an open
            // edit is saved or dropped before the current product changes.
            case MenuCommands.ViewMode2.First:
                ConfirmPendingChanges();
                this.BindingContext[inventoryView].Position = 0;
                break;
            case MenuCommands.ViewMode2.Previous:
                ConfirmPendingChanges();
                this.BindingContext[inventoryView].Position = this.BindingContext[inventoryView].Position - 1;
                break;
            case MenuCommands.ViewMode2.Next:
                ConfirmPendingChanges();
                this.BindingContext[inventoryView].Position = this.BindingContext[inventoryView].Position + 1;
                break;
            case MenuCommands.ViewMode2.Last:
                ConfirmPendingChanges();
                this.BindingContext[inventoryView].Position = this.BindingContext[inventoryView].Count - 1;
                break;
            // Always adds a link row, whichever tab is showing.
            case MenuCommands.ViewMode2.AddNew:
                ConfirmPendingChanges();
                editModeActive = true;
                AddLink();
                break;
            // Drops the open edit on the current tab and disallows new rows in inventoryView
            // again.
            case MenuCommands.ViewMode2.Cancel:
                editModeActive = false;
                CancelEdit();
                inventoryView.AllowNew = false;
                break;
            case MenuCommands.ViewMode2.Delete:
                // Nothing is removed unless the user answers Yes.
                dialogResult = amountFormatter.AskQuestion(MenuCommands.PromptKind.ConfirmDelete);
                if (dialogResult == DialogResult.Yes)
                {
                    DeleteRow();
                }
                break;
            // The first tab posts an issue; any other tab writes link changes. Only the issue path
            // resets AllowNew on inventoryView.
            case MenuCommands.ViewMode2.Save:
                if (tabControl.SelectedIndex == 0)
                {
                    SaveIssue();
                    inventoryView.AllowNew = false;
                    editModeActive = false;
                }
                else
                {
                    SaveLinks();
                }
                break;
            // Printing and preview act only on the history tab and are ignored elsewhere.
            case MenuCommands.ViewMode2.Print:
                if (tabControl.SelectedIndex == 1)
                {
                    historyGrid.Print();
                }
                break;
            case MenuCommands.ViewMode2.PrintPreview:
                if (tabControl.SelectedIndex == 1)
                {
                    historyGrid.ShowPrintPreview();
                }
                break;
        }
    }
    
    /// <summary>
    /// Opens an edit of the current product. With no products it offers to add a link row instead,
    /// and cancels if the user declines.
    /// </summary>
    private void BeginEdit()
    {
        if (inventoryView.Count == 0)
        {
            amountFormatter.ShowWarning(MenuCommands.WarningKind.NoRecords);
            
            if (amountFormatter.AskQuestion(MenuCommands.PromptKind.AddNewRecord) == DialogResult.Yes)
            {
                AddLink();
                
                return;
            }
            
            CancelEdit();
            
            return;
        }
        
        // Position at the moment the edit opens.
        savedPosition = this.BindingContext[inventoryView].Position;
        
        hasChanges = false;
        
        editModeActive = true;
        
        isEditing = true;
        
        // The component grid is enabled so its rows can be edited or removed during the edit.
        SetComponentsGridEnabled(true);
        
        SetViewMode(MenuCommands.ViewMode.Edit);
    }
    
    /// <summary>
    /// Starts a new link row and puts the toolbar in Edit mode. SaveLinks later commits the row;
    /// CancelEdit drops it.
    /// </summary>
    private void AddLink()
    {
        isAdding = true;
        
        // AddNew leaves a pending row on the binding manager. EndCurrentEdit in SaveLinks commits
        // it, and CancelCurrentEdit in CancelEdit discards it.
        this.BindingContext[linksView].AddNew();
        
        hasChanges = true;
        
        linkItemLookup.Focus();
        
        SetViewMode(MenuCommands.ViewMode.Edit);
    }
    
    /// <summary>
    /// Checks the document number and writes component row changes. It then posts the issue in one
    /// ReadCommitted transaction: stock out of the product, components in, then transaction lines,
    /// ledger and history. Each step is skipped once saveSucceeded is false, and the commit runs
    /// only if it is still true. After the two validation checks, local tables are accepted and the
    /// edit state is reset on every path.
    /// </summary>
    private void SaveIssue()
    {
        editModeActive = false;
        
        saveSucceeded = true;
        
        currentRow = (DataRowView)(this.BindingContext[inventoryView].Current);
        
        string itemId = currentRow[StringTable.Lookup(24433)].ToString();
        
        double componentQuantity = 0;
        
        // The first component's calculated quantity decides whether anything is posted. A missing
        // row or a null value leaves 0, so only the component row changes are written.
        try
        {
            componentQuantity = (double)componentsView[0][StringTable.Lookup(28713)];
        }
        catch
        {
        }
        
        // A document number is required only when there is something to post. The
        // non-short-circuit operators evaluate both sides, which is harmless here.
        if ((textBox5.Text == "" | textBox5.Text == null) & componentQuantity > 0)
        {
            amountFormatter.ShowWarning(MenuCommands.WarningKind.DocumentNumberRequired);
            
            return;
        }
        
        // A number already on file stops the save. The edit flags stay set, so the user can change
        // the number and save again.
        if (amountFormatter.CodeExists(26, textBox5.Text))
        {
            amountFormatter.ShowWarning(MenuCommands.WarningKind.DocumentNumberExists);
            
            textBox5.Focus();
            
            return;
        }
        
        // The number is recorded as the last one used before posting, so it stays recorded even if
        // the posting then fails.
        amountFormatter.StoreLastNumber(StringTable.Lookup(845208), textBox5.Text);
        
        // Server time taken once here. It stamps every row in this save whose command has a time
        // parameter, so all of them carry the same time.
        MainForm.StartTime = MainForm.GetServerTime();
        
        if (MainForm.ConnectionPrimary.State == ConnectionState.Closed)
        {
            MainForm.ConnectionPrimary.Open();
        }
        
        // Component rows are written before BeginTransaction. Their commands therefore run outside
        // the transaction, and a later rollback leaves them as written.
        SaveComponentRows();
        
        if (componentQuantity != 0)
        {
            MainForm.Transaction = MainForm.ConnectionPrimary.BeginTransaction(IsolationLevel.ReadCommitted);
            
            double factor = 0;
            
            double quantity = 0;
            
            try
            {
                // An unparsable issue quantity leaves 0.
                quantity = double.Parse(textBox4.Text);
            }
            catch
            {
            }
            
            // When the product's Lookup(101172) flag is set, the unit chosen in comboBox5 gives a
            // factor from MainForm.GetRateFactor. For example, 10 entered with a factor of 12
            // gives issueQuantity 120; a factor of 0 or less leaves 10 as entered.
            if ((bool)currentRow[StringTable.Lookup(101172)])
            {
                LorveNia.MiscTable unit = new LorveNia.MiscTable();
                
                unit = (LorveNia.MiscTable)comboBox5.SelectedItem;
                
                if (unit != null)
                {
                    factor = MainForm.GetRateFactor(itemId, unit.Code);
                }
            }
            
            if (factor > 0)
            {
                quantity *= factor;
            }
            
            issueQuantity = quantity;
            
            // Consumes the product's batches, which sets totalValue, then receives each component.
            // totalValue must be set before the three writes below read it.
            PostComponents();
            
            if (saveSucceeded)
            {
                // Only this command is attached to the transaction here; InsertLedgerEntry and
                // InsertHistory attach their own.
                transactionLineInsertCommand.Transaction = MainForm.Transaction;
                
                InsertTransactionLines();
            }
            
            if (saveSucceeded)
            {
                InsertLedgerEntry();
            }
            
            if (saveSucceeded)
            {
                InsertHistory();
            }
            
            if (saveSucceeded)
            {
                try
                {
                    MainForm.Transaction.Commit();
                    
                    // After a successful commit, the local row's on-hand column is lowered by
                    // issueQuantity so the header shows the new stock without a reload. For
                    // example, 200 minus 120 shows 80.
                    double stockQuantity = (double)currentRow[StringTable.Lookup(356437)];
                    
                    currentRow[StringTable.Lookup(356437)] = stockQuantity - issueQuantity;
                    
                    currentRow.EndEdit();
                    
                    // Clearing the number means the next issue needs a new one.
                    textBox5.Text = "";
                }
                catch (Exception ex)
                {
                    // A failed commit is rolled back and reported; the local row keeps its old
                    // stock figure.
                    MainForm.Transaction.Rollback();
                    
                    MessageBox.Show(ex.Message, MainForm.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
            }
        }
        
        if (MainForm.AccessLevel != 4)
        {
            MainForm.ConnectionPrimary.Close();
        }
        
        // Runs whether or not the posting succeeded, so row states are cleared either way and
        // these rows will not be sent again.
        inventoryView.Table.AcceptChanges();
        
        componentsView.Table.AcceptChanges();
        
        isAdding = false;
        
        isEditing = false;
        
        hasChanges = false;
        
        SetViewMode(defaultViewMode);
    }
    
    /// <summary>
    /// Commits the pending link edit and checks the quantity of an added link. It then writes all
    /// deleted, added and modified links without a transaction and returns the toolbar to Detail
    /// mode.
    /// </summary>
    private void SaveLinks()
    {
        editModeActive = false;
        
        // Moving focus lets the control being edited push its value into linksView before
        // EndCurrentEdit commits the row.
        linkItemLookup.Focus();
        
        this.BindingContext[linksView].EndCurrentEdit();
        
        if (isAdding)
        {
            // A new row takes the lookup's display text into its Lookup(28831) column.
            linksView[this.BindingContext[linksView].Position][StringTable.Lookup(28831)] = linkItemLookup.Text;
            
            linksView[this.BindingContext[linksView].Position].EndEdit();
            
            double quantity = 0;
            
            try
            {
                quantity = double.Parse(textBox2.Text);
            }
            catch
            {
            }
            
            // Only added rows are checked. A zero or unparsable quantity stops before anything is
            // written, but the row stays committed in the local table.
            if (quantity == 0)
            {
                amountFormatter.ShowWarning(MenuCommands.WarningKind.QuantityRequired);
                
                textBox2.Focus();
                
                return;
            }
        }
        
        MainForm.StartTime = MainForm.GetServerTime();
        
        if (MainForm.ConnectionPrimary.State == ConnectionState.Closed)
        {
            MainForm.ConnectionPrimary.Open();
        }
        
        // Each statement runs on its own. A failure is shown and the remaining rows are still
        // written.
        SaveLinkRows();
        
        if (MainForm.AccessLevel != 4)
        {
            MainForm.ConnectionPrimary.Close();
        }
        
        linksView.Table.AcceptChanges();
        
        isAdding = false;
        
        isEditing = false;
        
        hasChanges = false;
        
        SetViewMode(MenuCommands.ViewMode.Detail);
    }
    
    /// <summary>
    /// Takes the product's stock out of its batches and location, then prices and receives each
    /// component row. Every statement is attached to MainForm.Transaction first, so they commit or
    /// roll back together.
    /// </summary>
    private void PostComponents()
    {
        double componentQuantity = 0;
        
        double componentRate = 0;
        
        if (componentsView.Count > 0)
        {
            itemSelectCommand.Transaction = MainForm.Transaction;
            
            itemStockUpdateCommand.Transaction = MainForm.Transaction;
            
            itemValueUpdateCommand.Transaction = MainForm.Transaction;
            
            stockSelectCommand.Transaction = MainForm.Transaction;
            
            stockUpdateCommand.Transaction = MainForm.Transaction;
            
            batchSelectCommand.Transaction = MainForm.Transaction;
            
            batchRowCommand.Transaction = MainForm.Transaction;
            
            batchUpdateCommand.Transaction = MainForm.Transaction;
            
            // A new save starts with the insert command not yet attached.
            stockInsertEnlisted = false;
            
            if (saveSucceeded)
            {
                // ConsumeItemStock sets totalValue, which the component loop below divides and
                // copies.
                ConsumeItemStock(issueQuantity, (string)currentRow[StringTable.Lookup(24433)]);
            }
            
            if (saveSucceeded)
            {
                // Reduces the product's stock at its own location by the issued quantity.
                PostLocationIssue(issueQuantity, (string)currentRow[StringTable.Lookup(26167)], (string)currentRow[StringTable.Lookup(24433)]);
            }
        }
        
        for (int i = 0; i < componentsView.Count; i++)
        {
            try
            {
                componentQuantity = (double)componentsView[i][StringTable.Lookup(28713)];
            }
            catch
            {
                componentQuantity = 0;
            }
            
            // With a single component the whole batch value is spread over its quantity. For
            // example, a totalValue of 500 for 40 components gives a rate of 12.5, rounded to
            // MainForm.MaxItems digits with MainForm.RoundingMode.
            if (componentsView.Count == 1)
            {
                if (componentQuantity > 0)
                {
                    componentRate = Math.Round((totalValue / componentQuantity), MainForm.MaxItems, MainForm.RoundingMode);
                }
            }
            else
            {
                // With several components each keeps the rate already in its row, as filled by
                // FillComponentRow, or 0 if empty.
                try
                {
                    componentRate = (double)componentsView[i][StringTable.Lookup(25750)];
                }
                catch
                {
                    componentRate = 0;
                }
            }
            
            // Every row receives its rate and the full totalValue, and both are then used by
            // InsertTransactionLines.
            componentsView[i][StringTable.Lookup(25750)] = componentRate;
            
            componentsView[i][StringTable.Lookup(29684)] = totalValue;
            
            componentsView[i].EndEdit();
            
            // Only rows with a positive rate and quantity change valuation and location stock.
            // Other rows keep the values written above but post no stock movement.
            if ((componentRate > 0) & (componentQuantity > 0))
            {
                if (saveSucceeded)
                {
                    UpdateComponentValuation(componentQuantity, componentRate, (string)componentsView[i][StringTable.Lookup(355369)]);
                }
                
                if (saveSucceeded)
                {
                    PostLocationReceipt(componentQuantity, (string)componentsView[i][StringTable.Lookup(26167)], (string)componentsView[i][StringTable.Lookup(355369)]);
                }
            }
        }
    }
    
    /// <summary>
    /// Writes component row changes in three passes by row state: deletes by row id, inserts, then
    /// updates. Each statement failure is shown and the pass continues with the next row.
    /// </summary>
    private void SaveComponentRows()
    {
        if (MainForm.ConnectionPrimary.State == ConnectionState.Closed)
        {
            MainForm.ConnectionPrimary.Open();
        }
        
        // With the Deleted filter, each DataRowView reads the row's original values, so the row id
        // is still readable after deletion.
        componentsView.RowStateFilter = DataViewRowState.Deleted;
        
        for (int i = 0; i < componentsView.Count; i++)
        {
            componentDeleteCommand.Parameters[StringTable.Lookup(30406)].Value = componentsView[i][StringTable.Lookup(30406)];
            
            try
            {
                componentDeleteCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, MainForm.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }
        
        componentsView.RowStateFilter = DataViewRowState.Added;
        
        for (int i = 0; i < componentsView.Count; i++)
        {
            // Company code and save time come from MainForm; the other values come from the row.
            componentInsertCommand.Parameters[StringTable.Lookup(30458)].Value = MainForm.CompanyCode;
            
            componentInsertCommand.Parameters[StringTable.Lookup(24908)].Value = componentsView[i][StringTable.Lookup(24908)];
            
            componentInsertCommand.Parameters[StringTable.Lookup(24433)].Value = componentsView[i][StringTable.Lookup(24433)];
            
            componentInsertCommand.Parameters[StringTable.Lookup(355369)].Value = componentsView[i][StringTable.Lookup(355369)];
            
            componentInsertCommand.Parameters[StringTable.Lookup(26167)].Value = componentsView[i][StringTable.Lookup(26167)];
            
            componentInsertCommand.Parameters[StringTable.Lookup(30411)].Value = MainForm.StartTime;
            
            try
            {
                componentInsertCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, MainForm.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }
        
        componentsView.RowStateFilter = DataViewRowState.ModifiedCurrent;
        
        for (int i = 0; i < componentsView.Count; i++)
        {
            componentUpdateCommand.Parameters[StringTable.Lookup(30458)].Value = MainForm.CompanyCode;
            
            componentUpdateCommand.Parameters[StringTable.Lookup(24908)].Value = componentsView[i][StringTable.Lookup(24908)];
            
            componentUpdateCommand.Parameters[StringTable.Lookup(24433)].Value = componentsView[i][StringTable.Lookup(24433)];
            
            componentUpdateCommand.Parameters[StringTable.Lookup(355369)].Value = componentsView[i][StringTable.Lookup(355369)];
            
            componentUpdateCommand.Parameters[StringTable.Lookup(26167)].Value = componentsView[i][StringTable.Lookup(26167)];
            
            componentUpdateCommand.Parameters[StringTable.Lookup(30411)].Value = MainForm.StartTime;
            
            componentUpdateCommand.Parameters[StringTable.Lookup(30406)].Value = componentsView[i][StringTable.Lookup(30406)];
            
            try
            {
                componentUpdateCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, MainForm.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }
        
        // The filter must return to CurrentRows; otherwise the grid and the posting steps would
        // see only the last pass's rows.
        componentsView.RowStateFilter = DataViewRowState.CurrentRows;
    }
    
    /// <summary>
    /// Writes the history row for the posted issue inside the transaction, using issueQuantity and
    /// totalValue from the earlier steps.
    /// </summary>
    private void InsertHistory()
    {
        currentRow = (DataRowView)(this.BindingContext[inventoryView].Current);
        
        historyInsertCommand.Transaction = MainForm.Transaction;
        
        historyInsertCommand.Parameters[StringTable.Lookup(30458)].Value = MainForm.CompanyCode;
        
        historyInsertCommand.Parameters[StringTable.Lookup(25701)].Value = textBox5.Text;
        
        historyInsertCommand.Parameters[StringTable.Lookup(24908)].Value = issueQuantity;
        
        historyInsertCommand.Parameters[StringTable.Lookup(29684)].Value = totalValue;
        
        // Only the date part of the issue date is stored.
        historyInsertCommand.Parameters[StringTable.Lookup(354564)].Value = dateTimePicker1.Value.Date;
        
        // The issue is recorded as not yet marked in the posted column.
        historyInsertCommand.Parameters[StringTable.Lookup(354579)].Value = false;
        
        historyInsertCommand.Parameters[StringTable.Lookup(24433)].Value = currentRow[StringTable.Lookup(24433)];
        
        historyInsertCommand.Parameters[StringTable.Lookup(26167)].Value = currentRow[StringTable.Lookup(26167)];
        
        historyInsertCommand.Parameters[StringTable.Lookup(30411)].Value = MainForm.StartTime;
        
        try
        {
            // Skipped once an earlier step has failed. A failure here rolls back through
            // AbortSave, which also stops the commit in SaveIssue.
            if (saveSucceeded)
            {
                historyInsertCommand.ExecuteNonQuery();
            }
        }
        catch (Exception ex)
        {
            AbortSave(ex.Message);
        }
    }
    
    /// <summary>
    /// Writes one transaction line per component row, using the rate and total that PostComponents
    /// has just stored in each row. The description is the form text, the date and number come from
    /// the header, and the remaining fields are fixed zeros, empty strings or lookup constants.
    /// </summary>
    private void InsertTransactionLines()
    {
        for (int i = 0; i < componentsView.Count; i++)
        {
            transactionLineInsertCommand.Parameters[StringTable.Lookup(30458)].Value = MainForm.CompanyCode;
            
            transactionLineInsertCommand.Parameters[StringTable.Lookup(29684)].Value = componentsView[i][StringTable.Lookup(29684)];
            
            transactionLineInsertCommand.Parameters[StringTable.Lookup(100161)].Value = componentsView[i][StringTable.Lookup(25750)];
            
            transactionLineInsertCommand.Parameters[StringTable.Lookup(28831)].Value = this.Text;
            
            transactionLineInsertCommand.Parameters[StringTable.Lookup(27803)].Value = 0;
            
            transactionLineInsertCommand.Parameters[StringTable.Lookup(27535)].Value = 0;
            
            transactionLineInsertCommand.Parameters[StringTable.Lookup(100164)].Value = "";
            
            // The Lookup(24433) parameter takes the row's component code, not the product code.
            transactionLineInsertCommand.Parameters[StringTable.Lookup(24433)].Value = componentsView[i][StringTable.Lookup(355369)];
            
            transactionLineInsertCommand.Parameters[StringTable.Lookup(100259)].Value = componentsView[i][StringTable.Lookup(100259)];
            
            transactionLineInsertCommand.Parameters[StringTable.Lookup(26167)].Value = componentsView[i][StringTable.Lookup(26167)];
            
            transactionLineInsertCommand.Parameters[StringTable.Lookup(26936)].Value = dateTimePicker1.Value.Date;
            
            transactionLineInsertCommand.Parameters[StringTable.Lookup(26899)].Value = textBox5.Text;
            
            transactionLineInsertCommand.Parameters[StringTable.Lookup(29443)].Value = true;
            
            // The calculated quantity fills two parameters, and the other quantity parameter is
            // zero.
            transactionLineInsertCommand.Parameters[StringTable.Lookup(24908)].Value = componentsView[i][StringTable.Lookup(28713)];
            
            transactionLineInsertCommand.Parameters[StringTable.Lookup(100266)].Value = 0;
            
            transactionLineInsertCommand.Parameters[StringTable.Lookup(100276)].Value = componentsView[i][StringTable.Lookup(28713)];
            
            transactionLineInsertCommand.Parameters[StringTable.Lookup(100176)].Value = StringTable.Lookup(886078);
            
            transactionLineInsertCommand.Parameters[StringTable.Lookup(100187)].Value = 0;
            
            transactionLineInsertCommand.Parameters[StringTable.Lookup(29663)].Value = 0;
            
            transactionLineInsertCommand.Parameters[StringTable.Lookup(26954)].Value = "";
            
            transactionLineInsertCommand.Parameters[StringTable.Lookup(101158)].Value = componentsView[i][StringTable.Lookup(101158)];
            
            transactionLineInsertCommand.Parameters[StringTable.Lookup(101172)].Value = componentsView[i][StringTable.Lookup(101172)];
            
            transactionLineInsertCommand.Parameters[StringTable.Lookup(25750)].Value = componentsView[i][StringTable.Lookup(25750)];
            
            transactionLineInsertCommand.Parameters[StringTable.Lookup(29185)].Value = "";
            
            transactionLineInsertCommand.Parameters[StringTable.Lookup(101182)].Value = componentsView[i][StringTable.Lookup(101182)];
            
            transactionLineInsertCommand.Parameters[StringTable.Lookup(356705)].Value = 0;
            
            transactionLineInsertCommand.Parameters[StringTable.Lookup(28719)].Value = "";
            
            transactionLineInsertCommand.Parameters[StringTable.Lookup(28839)].Value = StringTable.Lookup(917541);
            
            transactionLineInsertCommand.Parameters[StringTable.Lookup(30411)].Value = MainForm.StartTime;
            
            try
            {
                // Statements stop as soon as one fails: AbortSave clears saveSucceeded, so the
                // later rows are skipped.
                if (saveSucceeded)
                {
                    transactionLineInsertCommand.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                AbortSave(ex.Message);
            }
        }
    }
    
    /// <summary>
    /// Writes one ledger entry for the product's outgoing quantity and value, inside the
    /// transaction.
    /// </summary>
    private void InsertLedgerEntry()
    {
        currentRow = (DataRowView)(this.BindingContext[inventoryView].Current);
        
        ledgerInsertCommand.Transaction = MainForm.Transaction;
        
        // No entry is written when the issued quantity is zero or below.
        if (issueQuantity > 0)
        {
            LorveNia.MiscTable unit = new LorveNia.MiscTable();
            
            unit = (LorveNia.MiscTable)comboBox5.SelectedItem;
            
            ledgerInsertCommand.Parameters[StringTable.Lookup(30458)].Value = MainForm.CompanyCode;
            
            ledgerInsertCommand.Parameters[StringTable.Lookup(26853)].Value = textBox5.Text;
            
            ledgerInsertCommand.Parameters[StringTable.Lookup(26765)].Value = dateTimePicker1.Value.Date;
            
            ledgerInsertCommand.Parameters[StringTable.Lookup(24433)].Value = currentRow[StringTable.Lookup(24433)];
            
            ledgerInsertCommand.Parameters[StringTable.Lookup(28831)].Value = this.Text;
            
            ledgerInsertCommand.Parameters[StringTable.Lookup(24908)].Value = issueQuantity;
            
            ledgerInsertCommand.Parameters[StringTable.Lookup(100266)].Value = 0;
            
            // totalValue fills both value parameters, so the entry records the batch value taken
            // out.
            ledgerInsertCommand.Parameters[StringTable.Lookup(29684)].Value = totalValue;
            
            ledgerInsertCommand.Parameters[StringTable.Lookup(100161)].Value = totalValue;
            
            ledgerInsertCommand.Parameters[StringTable.Lookup(100288)].Value = true;
            
            ledgerInsertCommand.Parameters[StringTable.Lookup(28839)].Value = StringTable.Lookup(917541);
            
            ledgerInsertCommand.Parameters[StringTable.Lookup(101182)].Value = currentRow[StringTable.Lookup(101182)];
            
            ledgerInsertCommand.Parameters[StringTable.Lookup(29443)].Value = true;
            
            ledgerInsertCommand.Parameters[StringTable.Lookup(26167)].Value = currentRow[StringTable.Lookup(26167)];
            
            ledgerInsertCommand.Parameters[StringTable.Lookup(100299)].Value = StringTable.Lookup(886078);
            
            // Uses the unit chosen in comboBox5, or the product's own unit when nothing is
            // selected.
            ledgerInsertCommand.Parameters[StringTable.Lookup(101158)].Value = (unit != null) ? (object)unit.Code : currentRow[StringTable.Lookup(101158)];
            
            ledgerInsertCommand.Parameters[StringTable.Lookup(30411)].Value = MainForm.StartTime;
            
            try
            {
                if (saveSucceeded)
                {
                    ledgerInsertCommand.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                AbortSave(ex.Message);
            }
        }
    }
    
    /// <summary>
    /// Writes link row changes in three passes by row state (deletes, inserts, updates) on the
    /// shared connection. Each failure is shown and the pass continues.
    /// </summary>
    private void SaveLinkRows()
    {
        linksView.RowStateFilter = DataViewRowState.Deleted;
        
        for (int i = 0; i < linksView.Count; i++)
        {
            linkDeleteCommand.Parameters[StringTable.Lookup(30406)].Value = linksView[i][StringTable.Lookup(30406)];
            
            try
            {
                linkDeleteCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, MainForm.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }
        
        linksView.RowStateFilter = DataViewRowState.Added;
        
        for (int i = 0; i < linksView.Count; i++)
        {
            linkInsertCommand.Parameters[StringTable.Lookup(30458)].Value = MainForm.CompanyCode;
            
            linkInsertCommand.Parameters[StringTable.Lookup(24908)].Value = linksView[i][StringTable.Lookup(24908)];
            
            linkInsertCommand.Parameters[StringTable.Lookup(24433)].Value = linksView[i][StringTable.Lookup(24433)];
            
            linkInsertCommand.Parameters[StringTable.Lookup(355369)].Value = linksView[i][StringTable.Lookup(355369)];
            
            // This value joins the component code and the quantity text. For example, component
            // A10 with quantity 2.5 gives "A102.5", formatted in the current culture.
            linkInsertCommand.Parameters[StringTable.Lookup(353104)].Value = linksView[i][StringTable.Lookup(355369)].ToString() + linksView[i][StringTable.Lookup(24908)].ToString();
            
            linkInsertCommand.Parameters[StringTable.Lookup(101158)].Value = linksView[i][StringTable.Lookup(101158)];
            
            linkInsertCommand.Parameters[StringTable.Lookup(30411)].Value = MainForm.StartTime;
            
            try
            {
                linkInsertCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, MainForm.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }
        
        linksView.RowStateFilter = DataViewRowState.ModifiedCurrent;
        
        for (int i = 0; i < linksView.Count; i++)
        {
            linkUpdateCommand.Parameters[StringTable.Lookup(30458)].Value = MainForm.CompanyCode;
            
            linkUpdateCommand.Parameters[StringTable.Lookup(24908)].Value = linksView[i][StringTable.Lookup(24908)];
            
            linkUpdateCommand.Parameters[StringTable.Lookup(24433)].Value = linksView[i][StringTable.Lookup(24433)];
            
            linkUpdateCommand.Parameters[StringTable.Lookup(355369)].Value = linksView[i][StringTable.Lookup(355369)];
            
            linkUpdateCommand.Parameters[StringTable.Lookup(353104)].Value = linksView[i][StringTable.Lookup(355369)].ToString() + linksView[i][StringTable.Lookup(24908)].ToString();
            
            linkUpdateCommand.Parameters[StringTable.Lookup(101158)].Value = linksView[i][StringTable.Lookup(101158)];
            
            linkUpdateCommand.Parameters[StringTable.Lookup(30411)].Value = MainForm.StartTime;
            
            linkUpdateCommand.Parameters[StringTable.Lookup(30406)].Value = linksView[i][StringTable.Lookup(30406)];
            
            try
            {
                linkUpdateCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, MainForm.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }
        
        // The filter is reset so the grid shows all current links again.
        linksView.RowStateFilter = DataViewRowState.CurrentRows;
    }
    
    /// <summary>
    /// Drops the open edit on the current tab and clears the edit flags. The first tab returns to
    /// the default toolbar mode, other tabs to Detail.
    /// </summary>
    private void CancelEdit()
    {
        hasChanges = false;
        
        if (tabControl.SelectedIndex == 0)
        {
            // CancelCurrentEdit discards a pending AddNew row. RejectChanges then returns the
            // current product row to its stored values.
            this.BindingContext[inventoryView].CancelCurrentEdit();
            
            if (this.BindingContext[inventoryView].Position != -1)
            {
                inventoryView[this.BindingContext[inventoryView].Position].Row.RejectChanges();
            }
            
            // The unit combo's contents depend on the current product, so they are rebuilt after
            // the row is restored.
            LoadUnitsForCurrentItem();
            
            SetViewMode(defaultViewMode);
        }
        else
        {
            this.BindingContext[linksView].CancelCurrentEdit();
            
            if (this.BindingContext[linksView].Position != -1)
            {
                // RejectChanges on the current link row can throw, for example when the row was
                // just added and has already been removed. The exception is ignored.
                try
                {
                    linksView[this.BindingContext[linksView].Position].Row.RejectChanges();
                }
                catch
                {
                }
            }
            
            SetViewMode(MenuCommands.ViewMode.Detail);
        }
        
        isAdding = false;
        
        isEditing = false;
        
        hasChanges = false;
    }
    
    /// <summary>
    /// Removes the focused row from the component grid on the first tab, or from the link grid on
    /// other tabs. It opens an edit first if none is open, and only marks the removal so that the
    /// next save deletes the row.
    /// </summary>
    private void DeleteRow()
    {
        if (tabControl.SelectedIndex == 0)
        {
            if (this.BindingContext[componentsView].Count > 0)
            {
                if (!(isAdding | isEditing))
                {
                    BeginEdit();
                }
                
                componentsGridView.Focus();
                
                componentsGridView.SelectRow(componentsGridView.FocusedRowHandle);
                
                // Removing a stored row leaves it in Deleted state, so SaveComponentRows sends the
                // delete by its row id on the next save.
                this.BindingContext[componentsView].RemoveAt(this.BindingContext[componentsView].Position);
                
                hasChanges = true;
                
                editModeActive = true;
                
                // With no products left, the component table is cleared and the grid disabled,
                // since there is nothing to attach components to.
                if (inventoryView.Count == 0)
                {
                    try
                    {
                        componentsView.Table.Clear();
                    }
                    catch
                    {
                    }
                    
                    SetComponentsGridEnabled(false);
                    
                    return;
                }
                
                componentsGridView.Focus();
                
                // Focus moves to the first remaining row so the next delete has a target.
                if (componentsView.Count > 0)
                {
                    componentsGridView.SelectRow(0);
                }
            }
        }
        else if (this.BindingContext[linksView].Count > 0)
        {
            if (!(isAdding | isEditing))
            {
                BeginEdit();
            }
            
            linksGridView.Focus();
            
            linksGridView.SelectRow(linksGridView.FocusedRowHandle);
            
            this.BindingContext[linksView].RemoveAt(this.BindingContext[linksView].Position);
            
            hasChanges = true;
            
            editModeActive = true;
            
            linksGridView.Focus();
            
            if (linksView.Count > 0)
            {
                linksGridView.SelectRow(0);
            }
        }
    }
    
    /// <summary>
    /// Settles unsaved changes before the screen moves or closes. Any answer other than No saves,
    /// posting an issue on the first tab and writing link rows on any other tab.
    /// </summary>
    private void ConfirmPendingChanges()
    {
        if (hasChanges && this.BindingContext[inventoryView].Count != 0)
        {
            if (isAdding || isEditing)
            {
                if (amountFormatter.AskQuestion(MenuCommands.PromptKind.SaveChanges) == DialogResult.No)
                {
                    editModeActive = false;
                    
                    CancelEdit();
                }
                else if (tabControl.SelectedIndex == 0)
                {
                    SaveIssue();
                }
                else
                {
                    SaveLinks();
                }
            }
            else
            {
                // Changes flagged while no edit was open are discarded without asking.
                CancelEdit();
            }
        }
        
        // Cleared on every path, including when nothing was pending.
        editModeActive = false;
    }
    
    /// <summary>
    /// Passes the mode to amountFormatter with an empty extra argument; the first tab and the
    /// others use different modes.
    /// </summary>
    private void SetViewMode(MenuCommands.ViewMode mode)
    {
        amountFormatter.SetToolbarState(this, mode, "");
    }
    
    /// <summary>
    /// Sets the parent form's colour to another value and back, so its BackColorChanged handlers
    /// run while the final colour stays the same. Nothing is raised if the colour is already
    /// AliceBlue.
    /// </summary>
    private void RefreshParentBackColor()
    {
        Color parentColor = this.ParentForm.BackColor;
        
        this.ParentForm.BackColor = Color.AliceBlue;
        
        this.ParentForm.BackColor = parentColor;
    }
    
    /// <summary>
    /// Saves size, splitter positions and grid layouts, settles pending changes, and returns the
    /// main form's menu state before the form goes away.
    /// </summary>
    private void ChildPage18_Closing(object sender, System.ComponentModel.CancelEventArgs e)
    {
        amountFormatter.SaveFormSize(this, initialWidth, initialHeight);
        
        amountFormatter.SaveSplitterPositions(this.Text + StringTable.Lookup(801446), splitContainerControl1.SplitterPosition, splitContainerControl2.SplitterPosition);
        
        amountFormatter.SaveSplitterPositions(this.Text + StringTable.Lookup(917542), splitContainerControl3.SplitterPosition, splitContainerControl3.SplitterPosition);
        
        // Layouts are saved before ConfirmPendingChanges, so a prompt or a save that follows does
        // not affect what is stored.
        SaveOrRestoreGridLayout(true);
        
        ConfirmPendingChanges();
        
        // Restores the main form's click handling, exit mode and view mode, which the main form
        // reads after this screen closes.
        MainForm.clickHandlingEnabled = true;
        
        MainForm.MenuExitMode = MenuCommands.ExitMode.StockConversion;
        
        MainForm.MenuViewMode = MenuCommands.ViewMode.Browse;
        
        RefreshParentBackColor();
        
        base.Dispose();
        
        Close();
    }
    
    /// <summary>
    /// With save true, writes both grid layouts to the registry under a key made of a fixed prefix,
    /// the form text and the view name. With false, it first keeps the history grid's current
    /// layout in layoutStream, then applies the saved one.
    /// </summary>
    private void SaveOrRestoreGridLayout(bool save)
    {
        if (save)
        {
            historyGridView.SaveLayoutToRegistry(StringTable.Lookup(675431) + this.Text + historyGridView.Name);
            
            componentsGridView.SaveLayoutToRegistry(StringTable.Lookup(675431) + this.Text + componentsGridView.Name);
            
            return;
        }
        
        // The stream is rewound before writing and again before restoring, so it always holds one
        // layout starting at offset zero.
        layoutStream.Seek(0, SeekOrigin.Begin);
        historyGridView.SaveLayoutToStream(layoutStream);
        layoutStream.Seek(0, SeekOrigin.Begin);
        historyGridView.RestoreLayoutFromRegistry(StringTable.Lookup(675431) + this.Text + historyGridView.Name);
        
        componentsGridView.SaveLayoutToRegistry(StringTable.Lookup(675431) + this.Text + componentsGridView.Name);
    }
    
    /// <summary>
    /// Adds the restore-layout item to the history grid's group panel menu; its Tag is the menu.
    /// Its caption is hidden text, so it is empty here.
    /// </summary>
    private void OnHistoryPopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
    {
        if (e.MenuType != GridMenuType.Group) return;
        DevExpress.Utils.Menu.DXMenuItem item = new DevExpress.Utils.Menu.DXMenuItem("", new EventHandler(OnRestoreLayoutClick));
        item.Tag = e.Menu;
        e.Menu.Items.Add(item);
    }

    /// <summary>
    /// Puts back the history layout kept in layoutStream, undoing saved or user column changes.
    /// </summary>
    private void OnRestoreLayoutClick(object sender, EventArgs e)
    {
        object columnTag = (sender as DevExpress.Utils.Menu.DXMenuItem).Tag;
        
        layoutStream.Seek(0, SeekOrigin.Begin);
        historyGridView.RestoreLayoutFromStream(layoutStream);
        // Rewinds again so the next click can read the same layout.
        layoutStream.Seek(0, SeekOrigin.Begin);
    }
    
    /// <summary>
    /// Keeps comboBox5's units in step with the product that inventoryView now points at.
    /// </summary>
    private void OnInventoryPositionChanged(object sender, EventArgs e)
    {
        LoadUnitsForCurrentItem();
    }
    
    /// <summary>
    /// Rebuilds comboBox5 for the current product and selects the product's own unit. With the
    /// multi-unit flag set, the list comes from LoadItemUnits; otherwise it holds just the single
    /// unit. If no entry matches the unit code, the selection is left as the list binding set it.
    /// </summary>
    private void LoadUnitsForCurrentItem()
    {
        int position = this.BindingContext[inventoryView].Position;
        
        if (position != -1)
        {
            string unitCode = inventoryView[position][StringTable.Lookup(101158)].ToString().Trim();
            
            if ((bool)inventoryView[position][StringTable.Lookup(101172)])
            {
                LoadItemUnits((string)inventoryView[position][StringTable.Lookup(24433)]);
                
                // Bound after loading, because LoadItemUnits and LoadSingleUnit replace the list
                // fields with new instances.
                comboBox5.DataSource = itemUnitItems;
            }
            else
            {
                LoadSingleUnit(unitCode);
                
                comboBox5.DataSource = singleUnitItems;
            }
            
            LorveNia.MiscTable unit = new LorveNia.MiscTable();
            
            // Codes are compared after trimming the product's unit code; the first matching entry
            // wins.
            for (int i = 0; i < comboBox5.Items.Count; i++)
            {
                unit = (LorveNia.MiscTable)comboBox5.Items[i];
                
                if (unit.Code == unitCode)
                {
                    comboBox5.SelectedIndex = i;
                    
                    return;
                }
            }
        }
    }
    
    /// <summary>
    /// Replaces the component grid with one row built from the chosen product link. The row's
    /// component code and quantity come from the link; its unit, Lookup(102170) column and location
    /// come from the component's inventory row.
    /// </summary>
    private void LoadComponentsForProduct()
    {
        int position = this.BindingContext[inventoryView].Position;
        
        if (position != -1)
        {
            // The grid is detached while the table is cleared and refilled, and attached again at
            // the end.
            componentsGrid.DataSource = null;
            
            try
            {
                if (componentsView.Count > 0)
                {
                    inventoryData.favi.Clear();
                }
            }
            catch
            {
            }
            
            // A new row is started even when the component is not found, in which case it stays
            // empty.
            this.BindingContext[componentsView].AddNew();
            
            int newPosition = this.BindingContext[componentsView].Position;
            
            // Find works on allInventoryView's sort key, so the component code must be a value of
            // that column.
            int index = allInventoryView.Find(productLinksView[selectedProductIndex][StringTable.Lookup(355369)]);
            
            if (index != -1)
            {
                componentsView[newPosition][StringTable.Lookup(24433)] = inventoryView[position][StringTable.Lookup(24433)];
                
                componentsView[newPosition][StringTable.Lookup(355369)] = productLinksView[selectedProductIndex][StringTable.Lookup(355369)];
                
                componentsView[newPosition][StringTable.Lookup(24908)] = productLinksView[selectedProductIndex][StringTable.Lookup(24908)];
                
                componentsView[newPosition][StringTable.Lookup(101158)] = allInventoryView[index][StringTable.Lookup(101158)];
                
                componentsView[newPosition][StringTable.Lookup(102170)] = allInventoryView[index][StringTable.Lookup(219905)];
                
                componentsView[newPosition][StringTable.Lookup(26167)] = allInventoryView[index][StringTable.Lookup(26167)];
                
                componentsView[newPosition].EndEdit();
            }
            
            componentsGrid.DataSource = componentsView;
            
            // AcceptChanges marks the generated row as unchanged, so SaveComponentRows writes it
            // only if the user later edits it.
            componentsView.Table.AcceptChanges();
        }
    }
    
    /// <summary>
    /// Handles keys in the header editors. Delete while browsing opens an edit and marks a change.
    /// Down and Enter move to the next control, Up to the previous one.
    /// </summary>
    private void OnEditorKeyDown(object sender, KeyEventArgs e)
    {
        if ((!isAdding && !isEditing) & e.KeyCode == Keys.Delete)
        {
            BeginEdit();
            
            hasChanges = true;
            
            return;
        }
        
        if (e.KeyCode == Keys.Down | e.KeyCode == Keys.Return)
        {
            this.ProcessTabKey(true);
            
            return;
        }
        
        if (e.KeyCode == Keys.Up)
        {
            this.ProcessTabKey(false);
        }
    }
    
    /// <summary>
    /// Clears earlier errors, recalculates component quantities and returns focus to the button.
    /// </summary>
    private void OnCalculateClick(object sender, EventArgs e)
    {
        errorProvider.Clear();
        
        CalculateComponentQuantities();
        
        button1.Focus();
    }
    
    /// <summary>
    /// Sets each component row's calculated quantity to its link quantity times the issue quantity
    /// typed in textBox4. For example, link quantity 2 and issue quantity 5 give 10. Rows with a
    /// zero link quantity are removed. The typed quantity is used before any unit conversion;
    /// SaveIssue converts only the product's issued quantity.
    /// </summary>
    private void CalculateComponentQuantities()
    {
        double quantity = 0;
        
        double linkQuantity = 0;
        
        double componentQuantity = 0;
        
        try
        {
            quantity = double.Parse(textBox4.Text);
        }
        catch
        {
        }
        
        // Nothing happens when the quantity is zero or unparsable, or when there are no component
        // rows.
        if (!((quantity == 0) | (componentsView.Count == 0)))
        {
            currentRow = (DataRowView)(this.BindingContext[inventoryView].Current);
            
            // Refuses a quantity above the product's on-hand column, marking textBox4 with the
            // error provider and showing a message.
            if (((double)(currentRow[StringTable.Lookup(356437)])) < quantity)
            {
                string message = MainForm.LookupString(StringTable.Lookup(886075));
                
                errorProvider.SetError(textBox4, message);
                
                MessageBox.Show(message, MainForm.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                
                textBox4.Focus();
                
                return;
            }
            
            if (!isAdding && !isEditing)
            {
                BeginEdit();
                
                hasChanges = true;
            }
            
            for (int i = 0; i < componentsView.Count; i++)
            {
                try
                {
                    linkQuantity = (double)(componentsView[i][StringTable.Lookup(24908)]);
                }
                catch
                {
                    linkQuantity = 0;
                }
                
                // After a removal, i is set to -1 so the loop restarts at row 0. Rows already
                // computed are simply computed again with the same result.
                if (linkQuantity == 0)
                {
                    this.BindingContext[componentsView].RemoveAt(i);
                    
                    i = -1;
                }
                else
                {
                    componentQuantity = (linkQuantity * quantity);
                    
                    componentsView[i][StringTable.Lookup(28713)] = componentQuantity;
                    
                    componentsView[i].EndEdit();
                }
            }
        }
    }
    
    /// <summary>
    /// Takes quantity of itemId out of its batches inside the current transaction. It adds up the
    /// value taken (quantity times rate, rounded per batch), updates the item's stock row and
    /// leaves the value in totalValue. Modes 0, 1 and 3 walk batches from first to last; any other
    /// mode walks them from last to first. A shortfall or an item update that matches no row clears
    /// saveSucceeded and rolls back.
    /// </summary>
    private void ConsumeItemStock(double quantity, string itemId)
    {
        double saleRate = 0;
        
        double unitRate = 0;
        
        double remaining, available;
        
        double rate = 0;
        
        double usedQuantity = 0;
        
        double accumulatedValue = 0;
        
        double batchQuantity = 0;
        
        double batchUsed = 0;
        
        int rowsAffected = 0;
        
        remaining = quantity;
        
        int taxMode = 0;
        
        double stockQuantity = 0;
        
        double stockValue = 0;
        
        double itemSaleRate = 0;
        
        // Reads the item's stock quantity, stock value and two rates. If several rows come back,
        // the last one's values are kept.
        itemSelectCommand.Parameters[StringTable.Lookup(24433)].Value = itemId;
        
        reader = itemSelectCommand.ExecuteReader();
        
        while (reader.Read())
        {
            try
            {
                stockQuantity = double.Parse(reader[StringTable.Lookup(356437)].ToString());
            }
            catch
            {
            }
            
            try
            {
                stockValue = double.Parse(reader[StringTable.Lookup(355625)].ToString());
            }
            catch
            {
            }
            
            try
            {
                unitRate = double.Parse(reader[StringTable.Lookup(356516)].ToString());
            }
            catch
            {
            }
            
            try
            {
                itemSaleRate = double.Parse(reader[StringTable.Lookup(355302)].ToString());
            }
            catch
            {
            }
        }
        
        reader.Close();
        
        // The item's mode value comes from the inventory table. An unparsable value or a missing
        // item falls back to MainForm.ekic.
        int taxIndex = inventoryLookupView.Find(itemId);
        
        if (taxIndex != -1)
        {
            try
            {
                taxMode = int.Parse(inventoryLookupView[taxIndex][StringTable.Lookup(355310)].ToString().Trim());
            }
            catch
            {
                taxMode = MainForm.ekic;
            }
            
            // Mode 3 prices batches with the item's sale rate when that rate is positive.
            if (taxMode == 3)
            {
                saleRate = itemSaleRate;
            }
        }
        else
        {
            taxMode = MainForm.ekic;
        }
        
        // Replaces batchView's rows with this item's batches. A failed read is swallowed and
        // leaves no batches, so the shortfall check below fails the save.
        try
        {
            if (batchView.Count > 0)
            {
                inventoryData.faxb.Clear();
            }
            
            batchSelectCommand.Parameters[StringTable.Lookup(24433)].Value = itemId;
            
            reader = batchSelectCommand.ExecuteReader();
            
            inventoryData.faxb.Load(reader);
            
            reader.Close();
        }
        catch
        {
        }
        
        try
        {
            if ((taxMode == 0) | (taxMode == 1) | (taxMode == 3))
            {
                for (int i = 0; i < batchView.Count; i++)
                {
                    // Mode 0 uses the item's rate for every batch. Mode 3 uses the positive sale
                    // rate. Otherwise, and for mode 3 without a sale rate, each batch's own rate
                    // is used.
                    if (taxMode == 0)
                    {
                        rate = unitRate;
                    }
                    else if ((taxMode == 3) && (saleRate > 0))
                    {
                        rate = saleRate;
                    }
                    else
                    {
                        try
                        {
                            rate = (double)batchView[i][StringTable.Lookup(100161)];
                        }
                        catch
                        {
                            rate = 0;
                        }
                    }
                    
                    try
                    {
                        usedQuantity = (double)batchView[i][StringTable.Lookup(356705)];
                    }
                    catch
                    {
                        usedQuantity = 0;
                    }
                    
                    // A batch with nothing used yet gets a different statement. Both statements
                    // take the same three parameters.
                    if (usedQuantity == 0)
                    {
                        batchUpdateCommand.CommandText = StringTable.Lookup(917546);
                    }
                    else
                    {
                        batchUpdateCommand.CommandText = StringTable.Lookup(919970);
                    }
                    
                    // Free quantity of the batch: its quantity minus what is already used.
                    available = (double)batchView[i][StringTable.Lookup(24908)] - usedQuantity;
                    
                    // The batch covers all that is still needed, so only the remaining amount is
                    // taken from it.
                    if (remaining <= available)
                    {
                        batchUpdateCommand.Parameters[StringTable.Lookup(355921)].Value = remaining;
                        
                        batchUpdateCommand.Parameters[StringTable.Lookup(887635)].Value = remaining;
                        
                        batchUpdateCommand.Parameters[StringTable.Lookup(30406)].Value = batchView[i][StringTable.Lookup(30406)];
                        
                        try
                        {
                            if (saveSucceeded)
                            {
                                rowsAffected = batchUpdateCommand.ExecuteNonQuery();
                            }
                        }
                        catch (Exception ex)
                        {
                            AbortSave(ex.Message);
                        }
                        
                        // A zero row count means the update matched no row. The batch row is then
                        // read again and the update repeated with its current free quantity, capped
                        // at what is still needed. This goes on until a row changes, the batch row
                        // is no longer found, or AbortSave clears saveSucceeded.
                        if (rowsAffected == 0)
                        {
                            while (rowsAffected == 0 && saveSucceeded)
                            {
                                batchRowCommand.Parameters[StringTable.Lookup(30406)].Value = batchView[i][StringTable.Lookup(30406)];
                                
                                bool batchRowFound = false;
                                
                                reader = batchRowCommand.ExecuteReader();
                                
                                while (reader.Read())
                                {
                                    batchRowFound = true;
                                    
                                    try
                                    {
                                        batchQuantity = double.Parse(reader[StringTable.Lookup(24908)].ToString());
                                    }
                                    catch
                                    {
                                        batchQuantity = 0;
                                    }
                                    
                                    try
                                    {
                                        batchUsed = double.Parse(reader[StringTable.Lookup(356705)].ToString());
                                    }
                                    catch
                                    {
                                        batchUsed = 0;
                                    }
                                }
                                
                                reader.Close();
                                
                                // A batch row that is no longer there has nothing free, so the
                                // retries end and the next batch is tried.
                                if (!batchRowFound)
                                {
                                    available = 0;
                                    
                                    break;
                                }
                                
                                available = batchQuantity - batchUsed;
                                
                                if (available > remaining)
                                {
                                    available = remaining;
                                }
                                
                                batchUpdateCommand.Parameters[StringTable.Lookup(355921)].Value = available;
                                
                                batchUpdateCommand.Parameters[StringTable.Lookup(887635)].Value = available;
                                
                                batchUpdateCommand.Parameters[StringTable.Lookup(30406)].Value = batchView[i][StringTable.Lookup(30406)];
                                
                                try
                                {
                                    if (saveSucceeded)
                                    {
                                        rowsAffected = batchUpdateCommand.ExecuteNonQuery();
                                    }
                                }
                                catch (Exception ex)
                                {
                                    AbortSave(ex.Message);
                                }
                            }
                            
                            // After a retry the amount actually written is available, so the value
                            // uses it rather than remaining.
                            accumulatedValue += Math.Round(available * rate, MainForm.MaxItems);
                        }
                        else
                        {
                            // For example, 20 still needed at a rate of 3 adds 60 to the value.
                            accumulatedValue += Math.Round(remaining * rate, MainForm.MaxItems);
                        }
                        
                        // remaining drops to zero or below here, ending the walk. For example, 20
                        // needed from 40 free leaves -20.
                        remaining -= available;
                        
                        if (remaining <= 0)
                        {
                            break;
                        }
                    }
                    else
                    {
                        // The batch holds less than is needed, so all its free quantity is taken
                        // and the walk moves on. For example, 70 needed from 50 free at a rate of
                        // 2 adds 100 and leaves 20.
                        batchUpdateCommand.Parameters[StringTable.Lookup(355921)].Value = available;
                        
                        batchUpdateCommand.Parameters[StringTable.Lookup(887635)].Value = available;
                        
                        batchUpdateCommand.Parameters[StringTable.Lookup(30406)].Value = batchView[i][StringTable.Lookup(30406)];
                        
                        try
                        {
                            if (saveSucceeded)
                            {
                                rowsAffected = batchUpdateCommand.ExecuteNonQuery();
                            }
                        }
                        catch (Exception ex)
                        {
                            AbortSave(ex.Message);
                        }
                        
                        if (rowsAffected == 0)
                        {
                            // Re-reads the batch and retries as in the branch above, again capping
                            // the amount at what is still needed.
                            while (rowsAffected == 0 && saveSucceeded)
                            {
                                batchRowCommand.Parameters[StringTable.Lookup(30406)].Value = batchView[i][StringTable.Lookup(30406)];
                                
                                bool batchRowFound = false;
                                
                                reader = batchRowCommand.ExecuteReader();
                                
                                while (reader.Read())
                                {
                                    batchRowFound = true;
                                    
                                    try
                                    {
                                        batchQuantity = double.Parse(reader[StringTable.Lookup(24908)].ToString());
                                    }
                                    catch
                                    {
                                        batchQuantity = 0;
                                    }
                                    
                                    try
                                    {
                                        batchUsed = double.Parse(reader[StringTable.Lookup(356705)].ToString());
                                    }
                                    catch
                                    {
                                        batchUsed = 0;
                                    }
                                }
                                
                                reader.Close();
                                
                                if (!batchRowFound)
                                {
                                    available = 0;
                                    
                                    break;
                                }
                                
                                available = batchQuantity - batchUsed;
                                
                                if (available > remaining)
                                {
                                    available = remaining;
                                }
                                
                                batchUpdateCommand.Parameters[StringTable.Lookup(355921)].Value = available;
                                
                                batchUpdateCommand.Parameters[StringTable.Lookup(887635)].Value = available;
                                
                                batchUpdateCommand.Parameters[StringTable.Lookup(30406)].Value = batchView[i][StringTable.Lookup(30406)];
                                
                                try
                                {
                                    if (saveSucceeded)
                                    {
                                        rowsAffected = batchUpdateCommand.ExecuteNonQuery();
                                    }
                                }
                                catch (Exception ex)
                                {
                                    AbortSave(ex.Message);
                                }
                            }
                        }
                        
                        // Mode 1 prices this batch at its own rate again before adding its value.
                        if (taxMode == 1)
                        {
                            try
                            {
                                rate = (double)batchView[i][StringTable.Lookup(100161)];
                            }
                            catch
                            {
                                rate = 0;
                            }
                        }
                        
                        accumulatedValue += Math.Round(available * rate, MainForm.MaxItems);
                        
                        remaining -= available;
                        
                        if (remaining <= 0)
                        {
                            break;
                        }
                    }
                }
                
                // Batches ran out before the quantity was covered. The transaction is rolled back
                // and the item is named in the message.
                if (remaining > 0)
                {
                    saveSucceeded = false;
                    
                    try
                    {
                        MainForm.Transaction.Rollback();
                    }
                    catch
                    {
                    }
                    
                    MessageBox.Show(MainForm.LookupString(StringTable.Lookup(886075)) + StringTable.Lookup(675818) + itemId, MainForm.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
                else
                {
                    // Modes 0 and 3 use a statement built around MainForm.Name and pass the
                    // quantity where mode 1 passes a value. Mode 1 passes the last batch rate and
                    // a value.
                    if ((taxMode == 0) | (taxMode == 3))
                    {
                        itemStockUpdateCommand.CommandText = StringTable.Lookup(917616) + MainForm.Name + StringTable.Lookup(948828);
                        
                        itemStockUpdateCommand.Parameters[StringTable.Lookup(100161)].Value = 0;
                        
                        itemStockUpdateCommand.Parameters[StringTable.Lookup(887712)].Value = quantity;
                    }
                    else
                    {
                        itemStockUpdateCommand.CommandText = StringTable.Lookup(917712);
                        
                        itemStockUpdateCommand.Parameters[StringTable.Lookup(100161)].Value = rate;
                        
                        // When the issue takes exactly the recorded stock quantity, the recorded
                        // stock value is passed instead of the summed batch values.
                        if (stockQuantity == quantity)
                        {
                            itemStockUpdateCommand.Parameters[StringTable.Lookup(887712)].Value = stockValue;
                        }
                        else
                        {
                            itemStockUpdateCommand.Parameters[StringTable.Lookup(887712)].Value = accumulatedValue;
                        }
                    }
                    
                    itemStockUpdateCommand.Parameters[StringTable.Lookup(30458)].Value = MainForm.CompanyCode;
                    
                    itemStockUpdateCommand.Parameters[StringTable.Lookup(355098)].Value = rate;
                    
                    itemStockUpdateCommand.Parameters[StringTable.Lookup(355173)].Value = 0;
                    
                    itemStockUpdateCommand.Parameters[StringTable.Lookup(356437)].Value = quantity;
                    
                    itemStockUpdateCommand.Parameters[StringTable.Lookup(356445)].Value = quantity;
                    
                    itemStockUpdateCommand.Parameters[StringTable.Lookup(30411)].Value = MainForm.StartTime;
                    
                    itemStockUpdateCommand.Parameters[StringTable.Lookup(24433)].Value = itemId;
                    
                    try
                    {
                        if (saveSucceeded)
                        {
                            rowsAffected = itemStockUpdateCommand.ExecuteNonQuery();
                        }
                    }
                    catch (Exception ex)
                    {
                        AbortSave(ex.Message);
                    }
                    
                    // An update that changed no row is treated as a failure and rolls back.
                    // rowsAffected still holds the last batch update's count if this statement was
                    // skipped.
                    if (rowsAffected == 0)
                    {
                        saveSucceeded = false;
                        
                        MainForm.Transaction.Rollback();
                        
                        amountFormatter.ShowWarning(MenuCommands.WarningKind.SaveFailed);
                    }
                }
            }
            else
            {
                // Walks batches from the last one back to the first; each batch is priced at its
                // own rate.
                for (int i = batchView.Count - 1; i >= 0; i--)
                {
                    try
                    {
                        rate = (double)batchView[i][StringTable.Lookup(100161)];
                    }
                    catch
                    {
                        rate = 0;
                    }
                    
                    try
                    {
                        usedQuantity = (double)batchView[i][StringTable.Lookup(356705)];
                    }
                    catch
                    {
                        usedQuantity = 0;
                    }
                    
                    if (usedQuantity == 0)
                    {
                        batchUpdateCommand.CommandText = StringTable.Lookup(917546);
                    }
                    else
                    {
                        batchUpdateCommand.CommandText = StringTable.Lookup(919970);
                    }
                    
                    available = (double)batchView[i][StringTable.Lookup(24908)] - usedQuantity;
                    
                    if (remaining <= available)
                    {
                        batchUpdateCommand.Parameters[StringTable.Lookup(355921)].Value = remaining;
                        
                        batchUpdateCommand.Parameters[StringTable.Lookup(887635)].Value = remaining;
                        
                        batchUpdateCommand.Parameters[StringTable.Lookup(30406)].Value = batchView[i][StringTable.Lookup(30406)];
                        
                        try
                        {
                            if (saveSucceeded)
                            {
                                rowsAffected = batchUpdateCommand.ExecuteNonQuery();
                            }
                        }
                        catch (Exception ex)
                        {
                            AbortSave(ex.Message);
                        }
                        
                        if (rowsAffected == 0)
                        {
                            // Same re-read and capped retry as in the forward walk.
                            while (rowsAffected == 0 && saveSucceeded)
                            {
                                batchRowCommand.Parameters[StringTable.Lookup(30406)].Value = batchView[i][StringTable.Lookup(30406)];
                                
                                bool batchRowFound = false;
                                
                                reader = batchRowCommand.ExecuteReader();
                                
                                while (reader.Read())
                                {
                                    batchRowFound = true;
                                    
                                    try
                                    {
                                        batchQuantity = double.Parse(reader[StringTable.Lookup(24908)].ToString());
                                    }
                                    catch
                                    {
                                        batchQuantity = 0;
                                    }
                                    
                                    try
                                    {
                                        batchUsed = double.Parse(reader[StringTable.Lookup(356705)].ToString());
                                    }
                                    catch
                                    {
                                        batchUsed = 0;
                                    }
                                }
                                
                                reader.Close();
                                
                                if (!batchRowFound)
                                {
                                    available = 0;
                                    
                                    break;
                                }
                                
                                available = batchQuantity - batchUsed;
                                
                                if (available > remaining)
                                {
                                    available = remaining;
                                }
                                
                                batchUpdateCommand.Parameters[StringTable.Lookup(355921)].Value = available;
                                
                                batchUpdateCommand.Parameters[StringTable.Lookup(887635)].Value = available;
                                
                                batchUpdateCommand.Parameters[StringTable.Lookup(30406)].Value = batchView[i][StringTable.Lookup(30406)];
                                
                                try
                                {
                                    if (saveSucceeded)
                                    {
                                        rowsAffected = batchUpdateCommand.ExecuteNonQuery();
                                    }
                                }
                                catch (Exception ex)
                                {
                                    AbortSave(ex.Message);
                                }
                            }
                            
                            accumulatedValue += Math.Round(available * rate, MainForm.MaxItems);
                        }
                        else
                        {
                            accumulatedValue += Math.Round(remaining * rate, MainForm.MaxItems);
                        }
                        
                        remaining -= available;
                        
                        if (remaining <= 0)
                        {
                            break;
                        }
                    }
                    else
                    {
                        batchUpdateCommand.Parameters[StringTable.Lookup(355921)].Value = available;
                        
                        batchUpdateCommand.Parameters[StringTable.Lookup(887635)].Value = available;
                        
                        batchUpdateCommand.Parameters[StringTable.Lookup(30406)].Value = batchView[i][StringTable.Lookup(30406)];
                        
                        try
                        {
                            if (saveSucceeded)
                            {
                                rowsAffected = batchUpdateCommand.ExecuteNonQuery();
                            }
                        }
                        catch (Exception ex)
                        {
                            AbortSave(ex.Message);
                        }
                        
                        if (rowsAffected == 0)
                        {
                            while (rowsAffected == 0 && saveSucceeded)
                            {
                                batchRowCommand.Parameters[StringTable.Lookup(30406)].Value = batchView[i][StringTable.Lookup(30406)];
                                
                                bool batchRowFound = false;
                                
                                reader = batchRowCommand.ExecuteReader();
                                
                                while (reader.Read())
                                {
                                    batchRowFound = true;
                                    
                                    try
                                    {
                                        batchQuantity = double.Parse(reader[StringTable.Lookup(24908)].ToString());
                                    }
                                    catch
                                    {
                                        batchQuantity = 0;
                                    }
                                    
                                    try
                                    {
                                        batchUsed = double.Parse(reader[StringTable.Lookup(356705)].ToString());
                                    }
                                    catch
                                    {
                                        batchUsed = 0;
                                    }
                                }
                                
                                reader.Close();
                                
                                if (!batchRowFound)
                                {
                                    available = 0;
                                    
                                    break;
                                }
                                
                                available = batchQuantity - batchUsed;
                                
                                if (available > remaining)
                                {
                                    available = remaining;
                                }
                                
                                batchUpdateCommand.Parameters[StringTable.Lookup(355921)].Value = available;
                                
                                batchUpdateCommand.Parameters[StringTable.Lookup(887635)].Value = available;
                                
                                batchUpdateCommand.Parameters[StringTable.Lookup(30406)].Value = batchView[i][StringTable.Lookup(30406)];
                                
                                try
                                {
                                    if (saveSucceeded)
                                    {
                                        rowsAffected = batchUpdateCommand.ExecuteNonQuery();
                                    }
                                }
                                catch (Exception ex)
                                {
                                    AbortSave(ex.Message);
                                }
                            }
                        }
                        
                        try
                        {
                            rate = (double)batchView[i][StringTable.Lookup(100161)];
                        }
                        catch
                        {
                            rate = 0;
                        }
                        
                        accumulatedValue += Math.Round(available * rate, MainForm.MaxItems);
                        
                        remaining -= available;
                        
                        if (remaining <= 0)
                        {
                            break;
                        }
                    }
                }
                
                // Shortfall in the backward walk: the save fails as in the forward walk.
                if (remaining > 0)
                {
                    saveSucceeded = false;
                    
                    MainForm.Transaction.Rollback();
                    
                    MessageBox.Show(MainForm.LookupString(StringTable.Lookup(886075)) + StringTable.Lookup(675818) + itemId, MainForm.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
                else
                {
                    // The item update for the backward walk passes the rate in the other rate
                    // parameter and zero in the first.
                    itemStockUpdateCommand.CommandText = StringTable.Lookup(917913);
                    
                    itemStockUpdateCommand.Parameters[StringTable.Lookup(100161)].Value = rate;
                    
                    if (stockQuantity == quantity)
                    {
                        itemStockUpdateCommand.Parameters[StringTable.Lookup(887712)].Value = stockValue;
                    }
                    else
                    {
                        itemStockUpdateCommand.Parameters[StringTable.Lookup(887712)].Value = accumulatedValue;
                    }
                    
                    itemStockUpdateCommand.Parameters[StringTable.Lookup(30458)].Value = MainForm.CompanyCode;
                    
                    itemStockUpdateCommand.Parameters[StringTable.Lookup(355098)].Value = 0;
                    
                    itemStockUpdateCommand.Parameters[StringTable.Lookup(355173)].Value = rate;
                    
                    itemStockUpdateCommand.Parameters[StringTable.Lookup(356437)].Value = quantity;
                    
                    itemStockUpdateCommand.Parameters[StringTable.Lookup(356445)].Value = quantity;
                    
                    itemStockUpdateCommand.Parameters[StringTable.Lookup(30411)].Value = MainForm.StartTime;
                    
                    itemStockUpdateCommand.Parameters[StringTable.Lookup(24433)].Value = itemId;
                    
                    try
                    {
                        if (saveSucceeded)
                        {
                            rowsAffected = itemStockUpdateCommand.ExecuteNonQuery();
                        }
                    }
                    catch (Exception ex)
                    {
                        AbortSave(ex.Message);
                    }
                    
                    if (rowsAffected == 0)
                    {
                        saveSucceeded = false;
                        
                        MainForm.Transaction.Rollback();
                        
                        MessageBox.Show(MainForm.LookupString(StringTable.Lookup(886075)) + StringTable.Lookup(675818) + itemId, MainForm.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                }
            }
        }
        catch (Exception ex)
        {
            // Errors not caught inside are only shown. saveSucceeded and the transaction are left
            // as they were at that point.
            MessageBox.Show(ex.Message, MainForm.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
        }
        
        // Set on every path, including failures, so later steps and the history row use this
        // figure.
        totalValue = accumulatedValue;
    }
    
    /// <summary>
    /// Lowers the stock of itemId at location by quantity inside the current transaction. An
    /// existing row gets an update with its old quantity and the amount; without a row, one is
    /// inserted with the negative amount.
    /// </summary>
    private void PostLocationIssue(double quantity, string location, string itemId)
    {
        double oldQuantity = 0;
        
        int rowId = 0;
        
        bool insert = true;
        
        stockSelectCommand.Parameters[StringTable.Lookup(24433)].Value = itemId;
        
        stockSelectCommand.Parameters[StringTable.Lookup(26167)].Value = location;
        
        reader = stockSelectCommand.ExecuteReader();
        
        // Only the first matching row is read; it supplies the old quantity and the row id.
        if (reader.Read())
        {
            try
            {
                oldQuantity = double.Parse(reader[StringTable.Lookup(356437)].ToString());
            }
            catch
            {
                oldQuantity = 0;
            }
            
            try
            {
                rowId = int.Parse(reader[StringTable.Lookup(30406)].ToString());
            }
            catch
            {
            }
            
            insert = false;
        }
        
        reader.Close();
        
        if (!insert)
        {
            // Both branches pass the old quantity, which is 0 in the first case, together with the
            // issued amount.
            if (oldQuantity == 0)
            {
                stockUpdateCommand.Parameters[StringTable.Lookup(356445)].Value = 0;
                
                stockUpdateCommand.Parameters[StringTable.Lookup(868459)].Value = quantity;
            }
            else
            {
                stockUpdateCommand.Parameters[StringTable.Lookup(356445)].Value = oldQuantity;
                
                stockUpdateCommand.Parameters[StringTable.Lookup(868459)].Value = quantity;
            }
            
            stockUpdateCommand.Parameters[StringTable.Lookup(24433)].Value = itemId;
            
            stockUpdateCommand.Parameters[StringTable.Lookup(26167)].Value = location;
            
            stockUpdateCommand.Parameters[StringTable.Lookup(30406)].Value = rowId;
            
            try
            {
                if (saveSucceeded)
                {
                    stockUpdateCommand.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                AbortSave(ex.Message);
            }
        }
        else
        {
            // The insert command is attached to the transaction on its first use in a save.
            if (!stockInsertEnlisted)
            {
                stockInsertCommand.Transaction = MainForm.Transaction;
            }
            
            stockInsertEnlisted = true;
            
            // A location with no stock row starts at minus the issued quantity. For example,
            // issuing 120 creates a row holding -120.
            stockInsertCommand.Parameters[StringTable.Lookup(356437)].Value = quantity * -1;
            
            stockInsertCommand.Parameters[StringTable.Lookup(24433)].Value = itemId;
            
            stockInsertCommand.Parameters[StringTable.Lookup(26167)].Value = location;
            
            try
            {
                if (saveSucceeded)
                {
                    stockInsertCommand.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                AbortSave(ex.Message);
            }
        }
    }
    
    /// <summary>
    /// Updates the valuation of a received component item inside the current transaction. The
    /// received value is quantity times rate. The statement and the rate figures passed depend on
    /// MainForm.ekic and on whether the item already has a unit rate, and the row is selected by
    /// the item's row id.
    /// </summary>
    private void UpdateComponentValuation(double quantity, double rate, string itemId)
    {
        double saleRate = 0;
        
        double unitRate = 0;
        
        double averageRate = 0;
        
        double purchaseRate = 0;
        
        double stockQuantity = 0;
        
        double stockValue = 0;
        
        double newValue = 0;
        
        int rowId = 0;
        
        int taxMode = 0;
        
        // The item's own mode value only decides below whether its sale rate is read; the
        // statement choice follows MainForm.ekic.
        int taxIndex = inventoryLookupView.Find(itemId);
        
        if (taxIndex != -1)
        {
            try
            {
                taxMode = int.Parse(inventoryLookupView[taxIndex][StringTable.Lookup(355310)].ToString().Trim());
            }
            catch
            {
                taxMode = MainForm.ekic;
            }
        }
        else
        {
            taxMode = MainForm.ekic;
        }
        
        itemSelectCommand.Parameters[StringTable.Lookup(24433)].Value = itemId;
        
        // Reads the item's rates, stock and id. If several rows come back, the last one wins.
        reader = itemSelectCommand.ExecuteReader();
        
        while (reader.Read())
        {
            try
            {
                unitRate = double.Parse(reader[StringTable.Lookup(356516)].ToString());
            }
            catch
            {
                unitRate = 0;
            }
            
            try
            {
                purchaseRate = double.Parse(reader[StringTable.Lookup(100161)].ToString());
            }
            catch
            {
                purchaseRate = 0;
            }
            
            try
            {
                stockQuantity = double.Parse(reader[StringTable.Lookup(356437)].ToString());
            }
            catch
            {
                stockQuantity = 0;
            }
            
            try
            {
                stockValue = double.Parse(reader[StringTable.Lookup(355625)].ToString());
            }
            catch
            {
                stockValue = 0;
            }
            
            if (taxMode == 3)
            {
                try
                {
                    saleRate = double.Parse(reader[StringTable.Lookup(355302)].ToString());
                }
                catch
                {
                }
            }
            
            // Not guarded: a missing or non-numeric id throws out of this method, past the save's
            // error handling.
            rowId = int.Parse(reader[StringTable.Lookup(30406)].ToString());
        }
        
        reader.Close();
        
        try
        {
            // Value of what is received. For example, 50 at 12 gives 600, rounded to
            // MainForm.DecimalPlaces digits.
            newValue = Math.Round((quantity * rate), MainForm.DecimalPlaces, MainForm.RoundingMode);
        }
        catch
        {
            newValue = 0;
        }
        
        try
        {
            // Moving average over old and new stock. For example, 100 units worth 1000 plus 50
            // worth 600 gives 1600 / 150, about 10.67 before rounding.
            averageRate = Math.Round((stockValue + newValue) / (stockQuantity + quantity), MainForm.MaxItems, MainForm.RoundingMode);
        }
        catch
        {
            averageRate = 0;
        }
        
        // Double division by zero does not throw, so NaN and infinity are caught here. With no
        // prior stock the average is also treated as absent.
        if (double.IsNaN(averageRate) | double.IsInfinity(averageRate) | stockQuantity == 0)
        {
            averageRate = 0;
        }
        
        switch (MainForm.ekic)
        {
            // Both rate parameters take the average, or the receipt rate when no average exists;
            // the two other rate parameters are zero.
            case 0:
                itemValueUpdateCommand.CommandText = StringTable.Lookup(982622);
                
                if (averageRate > 0)
                {
                    itemValueUpdateCommand.Parameters[StringTable.Lookup(869225)].Value = averageRate;
                    
                    itemValueUpdateCommand.Parameters[StringTable.Lookup(869187)].Value = averageRate;
                }
                else
                {
                    itemValueUpdateCommand.Parameters[StringTable.Lookup(869225)].Value = rate;
                    
                    itemValueUpdateCommand.Parameters[StringTable.Lookup(869187)].Value = rate;
                }
                
                itemValueUpdateCommand.Parameters[StringTable.Lookup(869236)].Value = 0;
                
                itemValueUpdateCommand.Parameters[StringTable.Lookup(869193)].Value = 0;
                
                break;
            // Without a positive unit rate, a rate statement gets the average or the receipt rate.
            // Otherwise a statement built with MainForm.Code gets the received value and quantity.
            // The purchase-rate parameter is set only when the item has no purchase rate yet.
            case 1:
                if ((unitRate == 0) | (unitRate < 0))
                {
                    itemValueUpdateCommand.CommandText = StringTable.Lookup(982893);
                    
                    if (averageRate > 0)
                    {
                        itemValueUpdateCommand.Parameters[StringTable.Lookup(869225)].Value = averageRate;
                    }
                    else
                    {
                        itemValueUpdateCommand.Parameters[StringTable.Lookup(869225)].Value = rate;
                    }
                    
                    itemValueUpdateCommand.Parameters[StringTable.Lookup(869236)].Value = 0;
                }
                else
                {
                    itemValueUpdateCommand.CommandText = StringTable.Lookup(863908) + MainForm.Code + StringTable.Lookup(982076);
                    
                    itemValueUpdateCommand.Parameters[StringTable.Lookup(869225)].Value = newValue;
                    
                    itemValueUpdateCommand.Parameters[StringTable.Lookup(869236)].Value = quantity;
                }
                
                if (purchaseRate == 0)
                {
                    itemValueUpdateCommand.Parameters[StringTable.Lookup(869187)].Value = rate;
                }
                else
                {
                    itemValueUpdateCommand.Parameters[StringTable.Lookup(869187)].Value = 0;
                }
                
                itemValueUpdateCommand.Parameters[StringTable.Lookup(869193)].Value = 0;
                
                break;
            // Like case 1, except that the purchase-rate parameter always takes the receipt rate.
            case 2:
                if ((unitRate == 0) | (unitRate < 0))
                {
                    itemValueUpdateCommand.CommandText = StringTable.Lookup(982622);
                    
                    if (averageRate > 0)
                    {
                        itemValueUpdateCommand.Parameters[StringTable.Lookup(869225)].Value = averageRate;
                    }
                    else
                    {
                        itemValueUpdateCommand.Parameters[StringTable.Lookup(869225)].Value = rate;
                    }
                    
                    itemValueUpdateCommand.Parameters[StringTable.Lookup(869236)].Value = 0;
                }
                else
                {
                    itemValueUpdateCommand.CommandText = StringTable.Lookup(885202) + MainForm.Code + StringTable.Lookup(982161);
                    
                    itemValueUpdateCommand.Parameters[StringTable.Lookup(869225)].Value = newValue;
                    
                    itemValueUpdateCommand.Parameters[StringTable.Lookup(869236)].Value = quantity;
                }
                
                itemValueUpdateCommand.Parameters[StringTable.Lookup(869187)].Value = rate;
                
                itemValueUpdateCommand.Parameters[StringTable.Lookup(869193)].Value = 0;
                
                break;
            // Without a positive unit rate, both rates take the average, or the sale rate when no
            // average exists. Otherwise the MainForm.Code statement gets the value, quantity and
            // sale rate.
            case 3:
                if ((unitRate == 0) | (unitRate < 0))
                {
                    itemValueUpdateCommand.CommandText = StringTable.Lookup(982373);
                    
                    if (averageRate > 0)
                    {
                        itemValueUpdateCommand.Parameters[StringTable.Lookup(869225)].Value = averageRate;
                        
                        itemValueUpdateCommand.Parameters[StringTable.Lookup(869187)].Value = averageRate;
                    }
                    else
                    {
                        itemValueUpdateCommand.Parameters[StringTable.Lookup(869225)].Value = saleRate;
                        
                        itemValueUpdateCommand.Parameters[StringTable.Lookup(869187)].Value = saleRate;
                    }
                    
                    itemValueUpdateCommand.Parameters[StringTable.Lookup(869236)].Value = 0;
                    
                    itemValueUpdateCommand.Parameters[StringTable.Lookup(869193)].Value = 0;
                }
                else
                {
                    itemValueUpdateCommand.CommandText = StringTable.Lookup(863908) + MainForm.Code + StringTable.Lookup(981517);
                    
                    itemValueUpdateCommand.Parameters[StringTable.Lookup(869225)].Value = newValue;
                    
                    itemValueUpdateCommand.Parameters[StringTable.Lookup(869236)].Value = quantity;
                    
                    itemValueUpdateCommand.Parameters[StringTable.Lookup(869187)].Value = saleRate;
                    
                    itemValueUpdateCommand.Parameters[StringTable.Lookup(869193)].Value = 0;
                    
                    // The value passed below is recomputed at the sale rate. For example, 50 at a
                    // sale rate of 15 gives 750.
                    newValue = Math.Round((quantity * saleRate), MainForm.DecimalPlaces, MainForm.RoundingMode);
                }
                
                break;
        }
        
        // These parameters are common to every statement; the time part of the issue date is kept
        // here.
        itemValueUpdateCommand.Parameters[StringTable.Lookup(30458)].Value = MainForm.CompanyCode;
        
        itemValueUpdateCommand.Parameters[StringTable.Lookup(356437)].Value = quantity;
        
        itemValueUpdateCommand.Parameters[StringTable.Lookup(355625)].Value = newValue;
        
        itemValueUpdateCommand.Parameters[StringTable.Lookup(355647)].Value = dateTimePicker1.Value;
        
        itemValueUpdateCommand.Parameters[StringTable.Lookup(355173)].Value = rate;
        
        itemValueUpdateCommand.Parameters[StringTable.Lookup(30411)].Value = MainForm.StartTime;
        
        itemValueUpdateCommand.Parameters[StringTable.Lookup(30406)].Value = rowId;
        
        try
        {
            if (saveSucceeded)
            {
                itemValueUpdateCommand.ExecuteNonQuery();
            }
        }
        catch (Exception ex)
        {
            AbortSave(ex.Message);
        }
    }
    
    /// <summary>
    /// Raises the stock of itemId at location by quantity inside the current transaction. It
    /// mirrors PostLocationIssue with the sign reversed.
    /// </summary>
    private void PostLocationReceipt(double quantity, string location, string itemId)
    {
        double oldQuantity = 0;
        
        int rowId = 0;
        
        bool insert = true;
        
        stockSelectCommand.Parameters[StringTable.Lookup(24433)].Value = itemId;
        
        stockSelectCommand.Parameters[StringTable.Lookup(26167)].Value = location;
        
        reader = stockSelectCommand.ExecuteReader();
        
        if (reader.Read())
        {
            try
            {
                oldQuantity = double.Parse(reader[StringTable.Lookup(356437)].ToString());
            }
            catch
            {
                oldQuantity = 0;
            }
            
            try
            {
                rowId = int.Parse(reader[StringTable.Lookup(30406)].ToString());
            }
            catch
            {
            }
            
            insert = false;
        }
        
        reader.Close();
        
        if (!insert)
        {
            if (oldQuantity == 0)
            {
                stockUpdateCommand.Parameters[StringTable.Lookup(356445)].Value = 0;
                
                // The amount is negated relative to PostLocationIssue, so the same update
                // statement moves stock the other way.
                stockUpdateCommand.Parameters[StringTable.Lookup(868459)].Value = quantity * -1;
            }
            else
            {
                stockUpdateCommand.Parameters[StringTable.Lookup(356445)].Value = oldQuantity;
                
                stockUpdateCommand.Parameters[StringTable.Lookup(868459)].Value = quantity * -1;
            }
            
            stockUpdateCommand.Parameters[StringTable.Lookup(24433)].Value = itemId;
            
            stockUpdateCommand.Parameters[StringTable.Lookup(26167)].Value = location;
            
            stockUpdateCommand.Parameters[StringTable.Lookup(30406)].Value = rowId;
            
            try
            {
                if (saveSucceeded)
                {
                    stockUpdateCommand.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                AbortSave(ex.Message);
            }
        }
        else
        {
            if (!stockInsertEnlisted)
            {
                stockInsertCommand.Transaction = MainForm.Transaction;
            }
            
            stockInsertEnlisted = true;
            
            // A new location row starts at the received quantity.
            stockInsertCommand.Parameters[StringTable.Lookup(356437)].Value = quantity;
            
            stockInsertCommand.Parameters[StringTable.Lookup(24433)].Value = itemId;
            
            stockInsertCommand.Parameters[StringTable.Lookup(26167)].Value = location;
            
            try
            {
                if (saveSucceeded)
                {
                    stockInsertCommand.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                AbortSave(ex.Message);
            }
        }
    }
    
    /// <summary>
    /// Failure path shared by the posting steps: it marks the save failed, rolls back and shows the
    /// message.
    /// </summary>
    private void AbortSave(string message)
    {
        saveSucceeded = false;
        
        // Rollback may already have happened in an earlier failing step, so its error is ignored.
        try
        {
            MainForm.Transaction.Rollback();
        }
        catch
        {
        }
        
        MessageBox.Show(message, MainForm.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
    }
    
    /// <summary>
    /// Sets the toolbar mode for the selected tab, then refreshes the record count.
    /// </summary>
    private void OnTabClick(object sender, EventArgs e)
    {
        switch (tabControl.SelectedIndex)
        {
            case 0:
                // The first tab keeps Edit mode while an edit is open. History is report-only, and
                // the link tab uses Detail.
                if (isAdding | isEditing)
                {
                    SetViewMode(MenuCommands.ViewMode.Edit);
                }
                else
                {
                    SetViewMode(defaultViewMode);
                }
                
                break;
            case 1:
                SetViewMode(MenuCommands.ViewMode.ReportOnly);
                
                break;
            case 2:
                SetViewMode(MenuCommands.ViewMode.Detail);
                
                break;
        }
        
        UpdateRecordCount();
    }
    
    /// <summary>
    /// Shows the row count of the first or second tab in the main status label, formatted with
    /// MainForm.ekjg. The link tab leaves the label unchanged.
    /// </summary>
    private void UpdateRecordCount()
    {
        switch (tabControl.SelectedIndex)
        {
            case 0:
                MainForm.ExtraStatusLabel.Text = MainForm.Phone + StringTable.Lookup(675823) + inventoryView.Count.ToString(MainForm.ekjg);
                return;
            case 1:
                MainForm.ExtraStatusLabel.Text = MainForm.Phone + StringTable.Lookup(675823) + historyView.Count.ToString(MainForm.ekjg);
                return;
        }
    }
    
    /// <summary>
    /// Reloads history rows between the two chosen dates and updates the record count.
    /// </summary>
    private void OnLoadHistoryClick(object sender, EventArgs e)
    {
        try
        {
            inventoryData.fawh.Clear();
        }
        catch
        {
        }
        
        // The round trip through ToShortDateString drops the time, so both bounds fall at
        // midnight.
        DateTime toDate = DateTime.Parse(dateTimePicker5.Value.ToShortDateString());
        
        // The upper bound is the midnight after the chosen end day, so rows stamped during that
        // day fall before it.
        toDate = toDate.AddDays(1);
        
        historySelectCommand.Parameters[StringTable.Lookup(28640)].Value = DateTime.Parse(dateTimePickerFrom.Value.ToShortDateString());
        
        historySelectCommand.Parameters[StringTable.Lookup(28563)].Value = toDate;
        
        if (MainForm.ConnectionPrimary.State == ConnectionState.Closed)
        {
            MainForm.ConnectionPrimary.Open();
        }
        
        try
        {
            // A failed read is swallowed and leaves the grid empty.
            inventoryData.fawh.Load(historySelectCommand.ExecuteReader());
        }
        catch
        {
        }
        
        if (MainForm.AccessLevel != 4)
        {
            MainForm.ConnectionPrimary.Close();
        }
        
        UpdateRecordCount();
    }
    
    /// <summary>
    /// Fills textBox5 with a new document number from amountFormatter and records it as the last
    /// number used. Nothing happens when there are no products.
    /// </summary>
    private void OnDocNumberClick(object sender, EventArgs e)
    {
        if (inventoryView.Count > 0)
        {
            string documentNumber = "";
            
            documentNumber = amountFormatter.NewDocumentNumber(StringTable.Lookup(845208));
            
            textBox5.Text = documentNumber;
            
            textBox5.Focus();
            
            amountFormatter.StoreLastNumber(StringTable.Lookup(845208), documentNumber);
        }
    }
    
    /// <summary>
    /// Builds itemUnitItems for one item. The item's base unit comes first, then up to five
    /// alternative units from numbered columns. A code is added only when it matches an entry in
    /// unitItems, which also supplies its description. With no unit row for the item, the full unit
    /// list is copied instead.
    /// </summary>
    private void LoadItemUnits(string itemId)
    {
        string columnName;
        
        string description = "";
        
        int index, row;
        
        LorveNia.MiscTable unit = new LorveNia.MiscTable();
        
        // The filter is cleared so Find searches every unit row.
        itemUnitsView.RowFilter = "";
        
        itemUnitItems = new ArrayList();
        
        // Find uses the view's sort key, so itemId must be a value of that column.
        row = itemUnitsView.Find(itemId);
        
        if (row != -1)
        {
            for (index = 0; index < unitItems.Count; index++)
            {
                unit = (LorveNia.MiscTable)unitItems[index];
                
                if (unit.Code == itemUnitsView[row][StringTable.Lookup(356768)].ToString().Trim())
                {
                    description = unit.Description;
                    
                    break;
                }
            }
            
            // The base unit is always added. If its code is not in unitItems, its description is
            // empty.
            itemUnitItems.Add(new LorveNia.MiscTable((string)itemUnitsView[row][StringTable.Lookup(356768)], description));
            
            // Column names are a fixed prefix plus 1 to 5. For example, if alternatives U2 and U3
            // are known and the rest are blank or unknown, the list holds the base unit, U2 and
            // U3.
            for (int i = 1; i <= 5; i++)
            {
                columnName = StringTable.Lookup(926609) + i.ToString();
                
                for (index = 0; index < unitItems.Count; index++)
                {
                    unit = (LorveNia.MiscTable)unitItems[index];
                    
                    if (unit.Code == itemUnitsView[row][columnName].ToString().Trim())
                    {
                        description = unit.Description;
                        
                        try
                        {
                            itemUnitItems.Add(new LorveNia.MiscTable((string)itemUnitsView[row][columnName], description));
                        }
                        catch
                        {
                        }
                        
                        break;
                    }
                }
            }
            
            return;
        }
        
        // The copy keeps the shared unitItems list from being changed through this field.
        itemUnitItems = (ArrayList)unitItems.Clone();
    }
    
    /// <summary>
    /// Builds a one-entry list holding unitCode and its description from codesView. MainForm.eker
    /// decides which description column is used.
    /// </summary>
    private void LoadSingleUnit(string unitCode)
    {
        string description = "";
        
        codesView.RowFilter = StringTable.Lookup(864629);
        
        for (int i = 0; i < codesView.Count; i++)
        {
            if (codesView[i][StringTable.Lookup(26531)].ToString().Trim() == unitCode)
            {
                // The first row whose trimmed code matches supplies the description. If none
                // matches, the description stays empty.
                if (MainForm.eker == StringTable.Lookup(681669))
                {
                    description = codesView[i][StringTable.Lookup(28831)].ToString().Trim();
                    
                    break;
                }
                
                description = codesView[i][StringTable.Lookup(226467)].ToString().Trim();
                
                break;
            }
        }
        
        // An empty code leaves the previous singleUnitItems in place.
        if (unitCode != "")
        {
            singleUnitItems = new ArrayList();
            
            singleUnitItems.Add(new LorveNia.MiscTable(unitCode, description));
        }
    }
    
    /// <summary>
    /// Resizes the controls against the starting size, then clears the text selection in each combo
    /// box so their text is not left highlighted.
    /// </summary>
    private void OnShownOrResized(object sender, EventArgs e)
    {
        amountFormatter.ResizeControls(this, initialWidth, initialHeight);
        
        comboBox2.SelectionLength = 0;
        
        comboBox4.SelectionLength = 0;
        
        comboBox5.SelectionLength = 0;
        
        comboBox7.SelectionLength = 0;
    }
    
    private void SetComponentsGridEnabled(bool enabled)
    {
        componentsGrid.Enabled = enabled;
    }
    
    /// <summary>
    /// Shared by the component quantity editor and the link quantity editor. The first change while
    /// browsing opens an edit and marks it unsaved.
    /// </summary>
    private void OnQuantityChanged(object sender, EventArgs e)
    {
        if (!isAdding && !isEditing)
        {
            BeginEdit();
            
            hasChanges = true;
        }
    }
    
    /// <summary>
    /// Opens an edit on the first change while browsing. It then pushes the chosen component into
    /// the grid row and closes the editor, and marks the row for filling when the editor loses
    /// focus.
    /// </summary>
    private void OnComponentItemChanged(object sender, EventArgs e)
    {
        if (!isAdding && !isEditing)
        {
            BeginEdit();
            
            hasChanges = true;
        }
        
        // PostEditor and CloseEditor can raise this event again, so the guard keeps the inner call
        // from repeating the work.
        if (!isPostingEditor)
        {
            GridView view = componentsGrid.FocusedView as GridView;
            
            isPostingEditor = true;
            
            view.PostEditor();
            
            view.CloseEditor();
            
            isPostingEditor = false;
            
            componentItemChanged = true;
        }
    }
    
    /// <summary>
    /// Closing the dropdown counts as a change even when the value stays the same, so leaving the
    /// editor refills the row.
    /// </summary>
    private void OnComponentItemCloseUp(object sender, CloseUpEventArgs e)
    {
        componentItemChanged = true;
    }
    
    /// <summary>
    /// Commits the grid row first, so FillComponentRow reads the new component code from
    /// componentsView.
    /// </summary>
    private void OnComponentItemLeave(object sender, EventArgs e)
    {
        if (componentItemChanged)
        {
            ((GridView)(componentsGrid.FocusedView)).UpdateCurrentRow();
            
            componentItemChanged = false;
            
            FillComponentRow();
        }
    }
    
    /// <summary>
    /// Copies the chosen component's inventory details into the component row at componentPosition.
    /// Its code, on-hand figure, rate and location go into the row; the Lookup(24433) column is
    /// then set to the current product when one is selected. It runs only during an open edit with
    /// products present, and any error is ignored.
    /// </summary>
    private void FillComponentRow()
    {
        if (inventoryView.Count > 0)
        {
            if (isAdding || isEditing)
            {
                int position = componentPosition;
                
                try
                {
                    if (position != -1)
                    {
                        // Find needs a value of allInventoryView's sort key. An unknown code
                        // leaves the row unchanged.
                        int index = allInventoryView.Find(componentsView[position][StringTable.Lookup(355369)]);
                        
                        if (index != -1)
                        {
                            componentsView[position][StringTable.Lookup(24433)] = allInventoryView[index][StringTable.Lookup(24433)];
                            
                            componentsView[position][StringTable.Lookup(102170)] = allInventoryView[index][StringTable.Lookup(356437)];
                            
                            componentsView[position][StringTable.Lookup(25750)] = allInventoryView[index][StringTable.Lookup(100161)];
                            
                            componentsView[position][StringTable.Lookup(26167)] = allInventoryView[index][StringTable.Lookup(26167)];
                            
                            // This second write replaces the value copied just above with the
                            // current product's key.
                            if (this.BindingContext[inventoryView].Position != -1)
                            {
                                componentsView[position][StringTable.Lookup(24433)] = inventoryView[this.BindingContext[inventoryView].Position][StringTable.Lookup(24433)];
                            }
                            
                            componentsView[position].EndEdit();
                        }
                    }
                }
                catch
                {
                }
            }
        }
    }
    
    /// <summary>
    /// Filters both link lookups by the chosen category and sub-category. Either one is left empty
    /// when nothing is selected.
    /// </summary>
    private void OnCategoryChanged(object sender, EventArgs e)
    {
        string category = "";
        
        string subCategory = "";
        
        try
        {
            category = comboBox2.SelectedValue.ToString();
        }
        catch
        {
        }
        
        try
        {
            subCategory = comboBox7.SelectedValue.ToString();
        }
        catch
        {
        }
        
        // Builds the filter from fixed parts around the two values and applies the same text to
        // the component view.
        linkItemsView.RowFilter = StringTable.Lookup(772263) + category + StringTable.Lookup(981748) + subCategory + StringTable.Lookup(675629);
        
        linkComponentsView.RowFilter = linkItemsView.RowFilter;
    }
    
    /// <summary>
    /// Moves inventoryView to the chosen product, which also reloads its units through the position
    /// handler. It then locates the product's link and rebuilds the component grid from it.
    /// </summary>
    private void OnProductChanged(object sender, EventArgs e)
    {
        if (inventoryView.Count > 0)
        {
            // Find on the sort key set during load gives the product's position in inventoryView.
            this.BindingContext[inventoryView].Position = inventoryView.Find(productLookup.EditValue);
            
            // selectedProductIndex must be set before LoadComponentsForProduct reads the link at
            // that index.
            selectedProductIndex = productLinksView.Find(productLookup.EditValue);
            
            LoadComponentsForProduct();
        }
    }
}
