/*
 * Keeps period-end stock archives for an inventory program: an overall archive and a per-branch
 * archive, each edited in a DevExpress grid, plus a spreadsheet whose rows can be imported into
 * either one. OnFormLoad builds working tables from the typed data sets, binds the ODBC command
 * fields through PrepareCommands, and loads products, archive rows and archive dates; from then on
 * the grids and the import code look products up by code through productsView. Grid edits only set
 * isEditing and isDirty. Save, undo and delete are dispatched from the BackColorChanged handler
 * according to MainForm.BusyMode, and closing the form may save or reload pending overall edits.
 * The build buttons recompute closing figures from a year of movement queries and insert them
 * under periodStart, while the import reads the sheet, stops on any unknown code and writes inside
 * one transaction. Writes share MainForm.Transaction, and HandleError together with transactionOk
 * decides whether a commit happens.
 */
using LorveNia;
using DevExpress.Data;
using DevExpress.Spreadsheet;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraSpreadsheet;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace LorveNia
{
    /// <summary>
    /// Period-end stock archive window: the overall archive is on tab 0, the per-branch archive on
    /// tab 1 and the spreadsheet import on tab 2. All database work goes through
    /// MainForm.ConnectionPrimary, which is opened on demand and closed after each operation.
    /// </summary>
    public class ArchiveWindow : BaseForm
    {
        /// <summary>
        /// Loads inventoryData.Products once, in OnFormLoad. Unlike the other command fields, it
        /// gets its connection in OnFormLoad rather than in PrepareCommands, and its text is built
        /// there with MainForm.SelectedCode spliced in.
        /// </summary>
        private OdbcCommand productsCommand = new OdbcCommand();
        /// <summary>
        /// Fills the overall archive table for one date parameter. PrepareCommands binds
        /// periodStart to it, and LoadArchive replaces that value with the date parsed from
        /// comboBox2. ReloadArchive and BuildArchive run it with whatever date it holds at that
        /// moment.
        /// </summary>
        private OdbcCommand archiveSelectCommand = new OdbcCommand();
        /// <summary>
        /// Returns the archive dates that OnFormLoad lists in comboBox2. It is bound to periodStart
        /// once and run only at load.
        /// </summary>
        private OdbcCommand archiveDatesCommand = new OdbcCommand();
        /// <summary>
        /// Sends modified rows of the overall archive, matched by their key column, from
        /// SaveArchive.
        /// </summary>
        private OdbcCommand archiveUpdateCommand = new OdbcCommand();
        /// <summary>
        /// Inserts overall archive rows from two places: new grid rows in SaveArchive, and sheet
        /// rows in WriteImport. BuildArchive uses its own local command with the same text and
        /// parameter order.
        /// </summary>
        private OdbcCommand archiveInsertCommand = new OdbcCommand();
        /// <summary>
        /// Deletes overall archive rows for one date. DeleteArchive, OnCreateArchiveClick and
        /// WriteImport each set that date just before they run it.
        /// </summary>
        private OdbcCommand archiveDeleteCommand = new OdbcCommand();
        /// <summary>
        /// Reads movement figures for a date window. ImportTotals runs it twice, once for the
        /// window before the import date and once for the window after it.
        /// </summary>
        private OdbcCommand movementsCommand = new OdbcCommand();
        private OdbcCommand spareCommand = new OdbcCommand();
        /// <summary>
        /// Writes the import copy figures, keyed by item code, from WriteImport.
        /// </summary>
        private OdbcCommand archiveAdjustCommand = new OdbcCommand();
        /// <summary>
        /// Loads inventoryData.Archive for the branch tab. Its date parameter is set to periodStart
        /// once, in PrepareCommands, and it is rerun on reload and after each branch build.
        /// </summary>
        private OdbcCommand branchSelectCommand = new OdbcCommand();
        /// <summary>
        /// SaveBranchArchive sends modified branch rows through this, matched by the key column.
        /// </summary>
        private OdbcCommand branchUpdateCommand = new OdbcCommand();
        /// <summary>
        /// Shared by SaveBranchArchive, BuildBranchArchive and WriteBranchImport. Each of them
        /// points it at MainForm.Transaction before running it, because the transaction is a new
        /// one on every call.
        /// </summary>
        private OdbcCommand branchInsertCommand = new OdbcCommand();
        private OdbcCommand ledgerInsertCommand = new OdbcCommand();
        private OdbcCommand productSelectCommand = new OdbcCommand();
        private OdbcCommand costUpdateCommand = new OdbcCommand();
        private OdbcCommand dateDeleteCommand = new OdbcCommand();
        private OdbcCommand codeSelectCommand = new OdbcCommand();
        private OdbcCommand priceUpdateCommand = new OdbcCommand();
        /// <summary>
        /// The find, insert and update commands used together by UpsertBranchStock. It either
        /// updates the stock row found for a code and branch or inserts a new one when none is
        /// found.
        /// </summary>
        private OdbcCommand stockFindCommand = new OdbcCommand();
        private OdbcCommand stockInsertCommand = new OdbcCommand();
        private OdbcCommand stockUpdateCommand = new OdbcCommand();
        /// <summary>
        /// Created and owned by this form and disposed in Dispose. Layout, painting, toolbar state,
        /// prompts and warnings all go through it.
        /// </summary>
        private AmountFormatter formatter = new AmountFormatter();
        /// <summary>
        /// Holds the reader from the last stock lookup. UpsertBranchStock closes it before it runs
        /// any other command on the shared connection.
        /// </summary>
        private OdbcDataReader stockReader;
        /// <summary>
        /// Answer given to the prompt about unsaved items in SavePendingChanges. Only No leads to a
        /// reload.
        /// </summary>
        private DialogResult promptResult;
        private ToolTip toolTip;
        /// <summary>
        /// Set by BeginEdit on the first value change and cleared by every save and reload. While
        /// it or isAdding is set, OnValueChanged does nothing and OnFormEnter keeps the help
        /// toolbar.
        /// </summary>
        private bool isEditing;
        private bool isAdding;
        private bool backColorPending;
        /// <summary>
        /// Set to true before each batch of writes. HandleError clears it, which skips the pending
        /// commit and makes the import writers skip their remaining statements.
        /// </summary>
        private bool transactionOk;
        private int viewKind;
        /// <summary>
        /// Start date of the current period, taken from GetPeriodSE in OnFormLoad. Rows inserted
        /// from the grids and from both builds are dated with it, and PrepareCommands copies it
        /// into the select parameters.
        /// </summary>
        private DateTime periodStart;
        private DateTime periodEnd;
        /// <summary>
        /// Schema-only clone of reportData.Movements, made in OnFormLoad. It holds the opening
        /// figures behind openingView, so opening rows never mix with the movement rows that
        /// movementsView shows.
        /// </summary>
        private DataTable movementsTable = new DataTable();
        /// <summary>
        /// Backs both archiveDataView and archiveEditView, so the overall grid shows the same rows
        /// whichever of the two views it is bound to.
        /// </summary>
        private DataTable archiveTable = new DataTable();
        /// <summary>
        /// Rows read from the sheet by ReadSheet, seen through importView. The validators add type,
        /// ratio and amount to these rows.
        /// </summary>
        private DataTable importTable = new DataTable();
        /// <summary>
        /// Second set of import rows, built by the validators. ValidateImport fills it with a full
        /// copy, while ValidateBranchImport leaves it as an empty clone.
        /// </summary>
        private DataTable importCopyTable = new DataTable();
        /// <summary>
        /// Movement totals in the windows before and after the import date, loaded by ImportTotals
        /// and looked up by code in ValidateImport.
        /// </summary>
        private DataTable earlierMovesTable = new DataTable();
        private DataTable laterMovesTable = new DataTable();
        /// <summary>
        /// Set along with isEditing on the first grid edit and cleared by saves and reloads. Only
        /// SavePendingChanges reads it, to decide whether closing saves or reloads.
        /// </summary>
        private bool isDirty;
        /// <summary>
        /// Form size recorded in the constructor. It is passed to the formatter as the reference
        /// size for language layout, resizing and saving the form size.
        /// </summary>
        private int initialHeight;
        private int initialWidth;
        /// <summary>
        /// MiscTable entries that feed comboBox1 and the branch build loop. Their code is the value
        /// member that the branch filters use.
        /// </summary>
        private ArrayList branches = new ArrayList();
        /// <summary>
        /// Lookup list for the type column of both grids.
        /// </summary>
        private ArrayList itemTypes = new ArrayList();
        /// <summary>
        /// Lookup list for the group column of both grids.
        /// </summary>
        private ArrayList itemGroups = new ArrayList();
        /// <summary>
        /// Toolbar mode that saves, reloads and OnFormEnter go back to. OnFormLoad sets it to
        /// szacAdd.
        /// </summary>
        private MenuCommands.ViewMode viewMode;
        /// <summary>
        /// Colour that OnBackColorChanged puts back after each notification it acts on.
        /// </summary>
        private Color originalBackColor;
        private HelpProvider helpProvider;
        /// <summary>
        /// Typed data set that holds the Products, Archive, Import and Ledger tables used by this
        /// form.
        /// </summary>
        private dsInventory inventoryData;
        private GridControl archiveGrid;
        private GridView archiveGridView;
        private GridColumn colType;
        private RepositoryItemLookUpEdit typeLookup;
        private GridColumn colGroup;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
        private GridColumn colCode;
        private GridColumn colName;
        private GridColumn colQuantity;
        private GridColumn colAmount;
        private RepositoryItemTextEdit quantityEdit;
        private RepositoryItemTextEdit amountEdit;
        private RepositoryItemLookUpEdit codeLookup;
        private GridColumn colValue;
        private TabControl tabControl;
        private TabPage tabPage1;
        private TabPage tabPage2;
        /// <summary>
        /// Bound to the branch grid and filtered by branch. It has no sort, so duplicate lookups go
        /// through branchSortedView, which sits on the same table.
        /// </summary>
        private DataView branchDataView;
        /// <summary>
        /// Sorted by code so that DataView.Find works. OnBranchSelected gives it the same row
        /// filter as the grid's view.
        /// </summary>
        private DataView branchSortedView;
        private SplitContainerControl splitContainerControl1;
        private GridControl branchGrid;
        private GridView branchGridView;
        private GridColumn colBranchType;
        private RepositoryItemLookUpEdit branchTypeLookup;
        private GridColumn colBranchGroup;
        private RepositoryItemLookUpEdit branchGroupLookup;
        private GridColumn colBranchCode;
        private RepositoryItemLookUpEdit branchCodeLookup;
        private GridColumn colBranchName;
        private GridColumn colBranchQuantity;
        private RepositoryItemTextEdit branchQuantityEdit;
        private GridColumn colBranchAmount;
        private RepositoryItemTextEdit branchAmountEdit;
        private GridColumn colBranchValue;
        /// <summary>
        /// Distinct codes of the sheet. Each validator empties and refills it, then checks every
        /// code against productsView.
        /// </summary>
        private ArrayList importCodes = new ArrayList();
        private ComboBox comboBox1;
        private Label label1;
        private SplitContainerControl splitContainerControl2;
        private ComboBox comboBox2;
        private Label label2;
        private Button loadButton;
        /// <summary>
        /// Opening figures sorted by code. The builds match them to base rows with Find.
        /// </summary>
        private DataView openingView;
        /// <summary>
        /// Products sorted by code. It is the data source of both code drop-downs and of every
        /// product lookup done with Find in the builds and the validators.
        /// </summary>
        private DataView productsView;
        /// <summary>
        /// Data set whose Movements table receives the base and movement queries of both builds.
        /// </summary>
        private dsInventoryR reportData;
        /// <summary>
        /// View on reportData.Movements. The builds change its RowFilter and Sort many times, so
        /// any code that reads it has to set both itself.
        /// </summary>
        private DataView movementsView;
        private Button button1;
        private Button button2;
        private TabPage importPage;
        private SplitContainerControl splitContainerControl4;
        private RadioButton byBranchRadio;
        private RadioButton radioButton1;
        private DateTimePicker dateTimePicker2;
        private DateTimePicker dateTimePicker1;
        private Button button3;
        private Label label7;
        private SpreadsheetControl spreadsheet;
        private SplitterControl spreadsheetSplitter;
        private SplitContainerControl formulaSplit;
        private SpreadsheetNameBoxControl nameBox;
        private SpreadsheetFormulaBarControl formulaBar;
        /// <summary>
        /// Sorted by code and used for Find in OnCodeValidating. It is also the overall grid's
        /// first data source.
        /// </summary>
        private DataView archiveDataView;
        /// <summary>
        /// Shares archiveTable with archiveDataView. SaveArchive filters it by row state, the
        /// status count reads it, and the grid is rebound to it after a build.
        /// </summary>
        private DataView archiveEditView;
        private DataView importView;
        private DataView importCopyView;
        private DataView earlierMovesView;
        private DataView laterMovesView;
        private DataView ledgerView;
        private IContainer components;

        /// <summary>
        /// Builds the controls, applies captions and colours, and records the starting size. All
        /// data loading waits for OnFormLoad.
        /// </summary>
        public ArchiveWindow()
        {
            this.InitializeComponent();
            if (MainForm.UseCache)
            {
                // RightToLeftLayout is a per-control setting, so the tab control needs it set as
                // well.
                this.RightToLeftLayout = true;
                this.tabControl.RightToLeftLayout = true;
            }
            this.toolTip = new ToolTip();
            // Captions are replaced with looked-up strings before the size is recorded.
            // ApplyCaptions also runs the formatter's language layout on the form.
            this.ApplyCaptions();
            // OnBackColorChanged is already attached by InitializeComponent. If this colour
            // differs from the designer colour, this assignment is the first notification the
            // handler sees, and it arms backColorPending before the form loads.
            this.BackColor = MainForm.ControlDarkColor;
            // This size is what ApplyLanguageLayout, ResizeControls and SaveFormSize receive on
            // later calls as the form's reference dimensions.
            this.initialWidth = this.Width;
            this.initialHeight = this.Height;
            // F1 help opens MainForm.HelpFile, using the keyword and topic navigator set in
            // InitializeComponent.
            this.helpProvider.HelpNamespace = MainForm.HelpFile;
            // Group summary 0 is the quantity sum added in InitializeComponent. It reuses the
            // footer format, so that entry must stay first.
            this.colQuantity.SummaryItem.DisplayFormat = StringTable.Lookup(802060) + MainForm.CountFormat + StringTable.Lookup(802064);
            ((GridGroupSummaryItem)this.archiveGridView.GroupSummary[0]).DisplayFormat = this.colQuantity.SummaryItem.DisplayFormat;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The form is hidden and detached from its parent before disposal, never from the
                // finalizer. OnFormClosing calls Dispose on this form directly.
                this.Hide();
                this.Parent = (Control)null;
                // The formatter is created by this form, so it is disposed here along with the
                // designer components.
                this.formatter.Dispose();
                if (this.components != null)
                    this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The sorts set here are what DataView.Find relies on: archiveDataView, productsView and
        /// branchSortedView are all sorted by code.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ArchiveWindow));
            this.inventoryData = new dsInventory();
            this.helpProvider = new HelpProvider();
            this.archiveGrid = new GridControl();
            this.archiveDataView = new DataView();
            this.archiveGridView = new GridView();
            this.colType = new GridColumn();
            this.typeLookup = new RepositoryItemLookUpEdit();
            this.colGroup = new GridColumn();
            this.repositoryItemLookUpEdit4 = new RepositoryItemLookUpEdit();
            this.colCode = new GridColumn();
            this.codeLookup = new RepositoryItemLookUpEdit();
            this.productsView = new DataView();
            this.colName = new GridColumn();
            this.colQuantity = new GridColumn();
            this.quantityEdit = new RepositoryItemTextEdit();
            this.colAmount = new GridColumn();
            this.amountEdit = new RepositoryItemTextEdit();
            this.colValue = new GridColumn();
            this.tabControl = new TabControl();
            this.tabPage1 = new TabPage();
            this.splitContainerControl2 = new SplitContainerControl();
            this.button1 = new Button();
            this.loadButton = new Button();
            this.comboBox2 = new ComboBox();
            this.label2 = new Label();
            this.tabPage2 = new TabPage();
            this.splitContainerControl1 = new SplitContainerControl();
            this.button2 = new Button();
            this.label1 = new Label();
            this.comboBox1 = new ComboBox();
            this.branchGrid = new GridControl();
            this.branchDataView = new DataView();
            this.branchGridView = new GridView();
            this.colBranchType = new GridColumn();
            this.branchTypeLookup = new RepositoryItemLookUpEdit();
            this.colBranchGroup = new GridColumn();
            this.branchGroupLookup = new RepositoryItemLookUpEdit();
            this.colBranchCode = new GridColumn();
            this.branchCodeLookup = new RepositoryItemLookUpEdit();
            this.colBranchName = new GridColumn();
            this.colBranchQuantity = new GridColumn();
            this.branchQuantityEdit = new RepositoryItemTextEdit();
            this.colBranchAmount = new GridColumn();
            this.branchAmountEdit = new RepositoryItemTextEdit();
            this.colBranchValue = new GridColumn();
            this.importPage = new TabPage();
            this.splitContainerControl4 = new SplitContainerControl();
            this.byBranchRadio = new RadioButton();
            this.radioButton1 = new RadioButton();
            this.dateTimePicker2 = new DateTimePicker();
            this.dateTimePicker1 = new DateTimePicker();
            this.button3 = new Button();
            this.label7 = new Label();
            this.spreadsheet = new SpreadsheetControl();
            this.spreadsheetSplitter = new SplitterControl();
            this.formulaSplit = new SplitContainerControl();
            this.nameBox = new SpreadsheetNameBoxControl();
            this.formulaBar = new SpreadsheetFormulaBarControl();
            this.branchSortedView = new DataView();
            this.openingView = new DataView();
            this.reportData = new dsInventoryR();
            this.movementsView = new DataView();
            this.archiveEditView = new DataView();
            this.importView = new DataView();
            this.importCopyView = new DataView();
            this.earlierMovesView = new DataView();
            this.laterMovesView = new DataView();
            this.ledgerView = new DataView();
            this.inventoryData.BeginInit();
            this.archiveGrid.BeginInit();
            this.archiveDataView.BeginInit();
            this.archiveGridView.BeginInit();
            this.typeLookup.BeginInit();
            this.repositoryItemLookUpEdit4.BeginInit();
            this.codeLookup.BeginInit();
            this.productsView.BeginInit();
            this.quantityEdit.BeginInit();
            this.amountEdit.BeginInit();
            this.tabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.splitContainerControl2.BeginInit();
            this.splitContainerControl2.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.splitContainerControl1.BeginInit();
            this.splitContainerControl1.SuspendLayout();
            this.branchGrid.BeginInit();
            this.branchDataView.BeginInit();
            this.branchGridView.BeginInit();
            this.branchTypeLookup.BeginInit();
            this.branchGroupLookup.BeginInit();
            this.branchCodeLookup.BeginInit();
            this.branchQuantityEdit.BeginInit();
            this.branchAmountEdit.BeginInit();
            this.importPage.SuspendLayout();
            this.splitContainerControl4.BeginInit();
            this.splitContainerControl4.SuspendLayout();
            this.formulaSplit.BeginInit();
            this.formulaSplit.SuspendLayout();
            this.nameBox.Properties.BeginInit();
            this.branchSortedView.BeginInit();
            this.openingView.BeginInit();
            this.reportData.BeginInit();
            this.movementsView.BeginInit();
            this.archiveEditView.BeginInit();
            this.importView.BeginInit();
            this.importCopyView.BeginInit();
            this.earlierMovesView.BeginInit();
            this.laterMovesView.BeginInit();
            this.ledgerView.BeginInit();
            this.SuspendLayout();
            this.inventoryData.DataSetName = StringTable.Lookup(356448);
            this.inventoryData.Locale = new CultureInfo(StringTable.Lookup(226389));
            this.inventoryData.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            this.archiveGrid.Cursor = Cursors.Default;
            this.archiveGrid.DataSource = (object)this.archiveDataView;
            this.archiveGrid.Dock = DockStyle.Fill;
            this.archiveGrid.Location = new Point(0, 0);
            this.archiveGrid.MainView = (BaseView)this.archiveGridView;
            this.archiveGrid.Name = StringTable.Lookup(687264);
            this.archiveGrid.RepositoryItems.AddRange(new RepositoryItem[5]
            {
                (RepositoryItem) this.typeLookup,
                (RepositoryItem) this.repositoryItemLookUpEdit4,
                (RepositoryItem) this.quantityEdit,
                (RepositoryItem) this.amountEdit,
                (RepositoryItem) this.codeLookup
            });
            this.archiveGrid.Size = new Size(761, 335);
            this.archiveGrid.TabIndex = 5;
            this.archiveGrid.ViewCollection.AddRange(new BaseView[1]
            {
                (BaseView) this.archiveGridView
            });
            this.archiveDataView.Sort = StringTable.Lookup(24433);
            this.archiveDataView.Table = this.inventoryData.Archive;
            this.archiveGridView.Columns.AddRange(new GridColumn[7]
            {
                this.colType,
                this.colGroup,
                this.colCode,
                this.colName,
                this.colQuantity,
                this.colAmount,
                this.colValue
            });
            this.archiveGridView.GridControl = this.archiveGrid;
            this.archiveGridView.GroupSummary.AddRange(new GridSummaryItem[2]
            {
                (GridSummaryItem) new GridGroupSummaryItem(SummaryItemType.Sum, StringTable.Lookup(356437), (GridColumn) this.colQuantity, ""),
                (GridSummaryItem) new GridGroupSummaryItem(SummaryItemType.Sum, StringTable.Lookup(355625), (GridColumn) this.colAmount, StringTable.Lookup(686884))
            });
            this.archiveGridView.Name = StringTable.Lookup(687279);
            this.archiveGridView.OptionsNavigation.EnterMoveNextColumn = true;
            this.archiveGridView.OptionsView.GroupFooterShowMode = GroupFooterShowMode.VisibleAlways;
            this.archiveGridView.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
            this.archiveGridView.OptionsView.ShowFooter = true;
            this.colType.Caption = StringTable.Lookup(687289);
            this.colType.ColumnEdit = (RepositoryItem)this.typeLookup;
            this.colType.FieldName = StringTable.Lookup(26586);
            this.colType.Name = StringTable.Lookup(687289);
            this.colType.OptionsColumn.AllowEdit = false;
            this.colType.OptionsColumn.ReadOnly = true;
            this.colType.Visible = true;
            this.colType.VisibleIndex = 0;
            this.typeLookup.AutoHeight = false;
            this.typeLookup.Buttons.AddRange(new EditorButton[1]
            {
                new EditorButton(ButtonPredefines.Combo)
            });
            this.typeLookup.DisplayMember = StringTable.Lookup(28831);
            this.typeLookup.Name = StringTable.Lookup(684326);
            this.typeLookup.NullText = "";
            this.typeLookup.ValueMember = StringTable.Lookup(26531);
            this.colGroup.Caption = StringTable.Lookup(687237);
            this.colGroup.ColumnEdit = (RepositoryItem)this.repositoryItemLookUpEdit4;
            this.colGroup.FieldName = StringTable.Lookup(24387);
            this.colGroup.Name = StringTable.Lookup(687237);
            this.colGroup.OptionsColumn.AllowEdit = false;
            this.colGroup.OptionsColumn.ReadOnly = true;
            this.colGroup.Visible = true;
            this.colGroup.VisibleIndex = 1;
            this.repositoryItemLookUpEdit4.AutoHeight = false;
            this.repositoryItemLookUpEdit4.Buttons.AddRange(new EditorButton[1]
            {
                new EditorButton(ButtonPredefines.Combo)
            });
            this.repositoryItemLookUpEdit4.DisplayMember = StringTable.Lookup(28831);
            this.repositoryItemLookUpEdit4.Name = StringTable.Lookup(683979);
            this.repositoryItemLookUpEdit4.NullText = "";
            this.repositoryItemLookUpEdit4.ValueMember = StringTable.Lookup(26531);
            this.colCode.Caption = StringTable.Lookup(687251);
            this.colCode.ColumnEdit = (RepositoryItem)this.codeLookup;
            this.colCode.FieldName = StringTable.Lookup(24433);
            this.colCode.Name = StringTable.Lookup(687251);
            this.colCode.Visible = true;
            this.colCode.VisibleIndex = 2;
            this.codeLookup.AutoHeight = false;
            this.codeLookup.Buttons.AddRange(new EditorButton[1]
            {
                new EditorButton(ButtonPredefines.Combo)
            });
            this.codeLookup.Columns.AddRange(new LookUpColumnInfo[2]
            {
                new LookUpColumnInfo(StringTable.Lookup(24433), StringTable.Lookup(915245), 52, FormatType.None, "", true, HorzAlignment.Near),
                new LookUpColumnInfo(StringTable.Lookup(28831), StringTable.Lookup(28831), 86, FormatType.None, "", true, HorzAlignment.Near)
            });
            this.codeLookup.DataSource = (object)this.productsView;
            this.codeLookup.DisplayMember = StringTable.Lookup(24433);
            this.codeLookup.DropDownRows = 15;
            this.codeLookup.Name = StringTable.Lookup(687022);
            this.codeLookup.NullText = "";
            this.codeLookup.PopupWidth = 500;
            this.codeLookup.ValueMember = StringTable.Lookup(24433);
            this.codeLookup.Validating += new CancelEventHandler(this.OnCodeValidating);
            this.productsView.Sort = StringTable.Lookup(24433);
            this.productsView.Table = this.inventoryData.Products;
            this.colName.Caption = StringTable.Lookup(686890);
            this.colName.FieldName = StringTable.Lookup(28831);
            this.colName.Name = StringTable.Lookup(686890);
            this.colName.OptionsColumn.AllowEdit = false;
            this.colName.OptionsColumn.ReadOnly = true;
            this.colName.Visible = true;
            this.colName.VisibleIndex = 3;
            this.colName.Width = 175;
            this.colQuantity.Caption = StringTable.Lookup(686902);
            this.colQuantity.ColumnEdit = (RepositoryItem)this.quantityEdit;
            this.colQuantity.DisplayFormat.FormatString = StringTable.Lookup(914492);
            this.colQuantity.DisplayFormat.FormatType = FormatType.Numeric;
            this.colQuantity.FieldName = StringTable.Lookup(356437);
            this.colQuantity.GroupFormat.FormatType = FormatType.Numeric;
            this.colQuantity.ImageAlignment = StringAlignment.Far;
            this.colQuantity.Name = StringTable.Lookup(686902);
            this.colQuantity.Summary.AddRange(new GridSummaryItem[1]
            {
                (GridSummaryItem) new GridColumnSummaryItem(SummaryItemType.Sum)
            });
            this.colQuantity.Visible = true;
            this.colQuantity.VisibleIndex = 4;
            this.quantityEdit.AutoHeight = false;
            this.quantityEdit.Name = StringTable.Lookup(683580);
            this.quantityEdit.EditValueChanged += new EventHandler(this.OnValueChanged);
            this.colAmount.Caption = StringTable.Lookup(686852);
            this.colAmount.ColumnEdit = (RepositoryItem)this.amountEdit;
            this.colAmount.DisplayFormat.FormatString = StringTable.Lookup(686850);
            this.colAmount.DisplayFormat.FormatType = FormatType.Numeric;
            this.colAmount.FieldName = StringTable.Lookup(355625);
            this.colAmount.GroupFormat.FormatString = StringTable.Lookup(686850);
            this.colAmount.GroupFormat.FormatType = FormatType.Numeric;
            this.colAmount.ImageAlignment = StringAlignment.Far;
            this.colAmount.Name = StringTable.Lookup(686852);
            this.colAmount.Summary.AddRange(new GridSummaryItem[1]
            {
                (GridSummaryItem) new GridColumnSummaryItem(SummaryItemType.Sum, StringTable.Lookup(355625), StringTable.Lookup(686884))
            });
            this.colAmount.Visible = true;
            this.colAmount.VisibleIndex = 5;
            this.amountEdit.AutoHeight = false;
            this.amountEdit.Name = StringTable.Lookup(683123);
            this.amountEdit.EditValueChanged += new EventHandler(this.OnValueChanged);
            this.colValue.Caption = StringTable.Lookup(686864);
            this.colValue.DisplayFormat.FormatString = StringTable.Lookup(914492);
            this.colValue.DisplayFormat.FormatType = FormatType.Numeric;
            this.colValue.FieldName = StringTable.Lookup(356445);
            this.colValue.ImageAlignment = StringAlignment.Far;
            this.colValue.Name = StringTable.Lookup(686864);
            this.colValue.Summary.AddRange(new GridSummaryItem[1]
            {
                (GridSummaryItem) new GridColumnSummaryItem(SummaryItemType.Sum, StringTable.Lookup(356445), StringTable.Lookup(947971))
            });
            this.tabControl.Controls.Add((Control)this.tabPage1);
            this.tabControl.Controls.Add((Control)this.tabPage2);
            this.tabControl.Controls.Add((Control)this.importPage);
            this.tabControl.Dock = DockStyle.Fill;
            this.tabControl.Location = new Point(0, 0);
            this.tabControl.Name = StringTable.Lookup(686615);
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new Size(775, 426);
            this.tabControl.TabIndex = 6;
            this.tabControl.Click += new EventHandler(this.OnTabClick);
            this.tabPage1.Controls.Add((Control)this.splitContainerControl2);
            this.tabPage1.Location = new Point(4, 27);
            this.tabPage1.Name = StringTable.Lookup(686691);
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(767, 395);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = StringTable.Lookup(686691);
            this.tabPage1.UseVisualStyleBackColor = true;
            this.splitContainerControl2.Dock = DockStyle.Fill;
            this.splitContainerControl2.Horizontal = false;
            this.splitContainerControl2.Location = new Point(3, 3);
            this.splitContainerControl2.Name = StringTable.Lookup(686141);
            this.splitContainerControl2.Panel1.Controls.Add((Control)this.button1);
            this.splitContainerControl2.Panel1.Controls.Add((Control)this.loadButton);
            this.splitContainerControl2.Panel1.Controls.Add((Control)this.comboBox2);
            this.splitContainerControl2.Panel1.Controls.Add((Control)this.label2);
            this.splitContainerControl2.Panel1.Text = StringTable.Lookup(686659);
            this.splitContainerControl2.Panel2.Controls.Add((Control)this.archiveGrid);
            this.splitContainerControl2.Panel2.Text = StringTable.Lookup(686664);
            this.splitContainerControl2.Size = new Size(761, 389);
            this.splitContainerControl2.SplitterPosition = 48;
            this.splitContainerControl2.TabIndex = 6;
            this.splitContainerControl2.Text = StringTable.Lookup(686141);
            this.button1.Location = new Point(524, 10);
            this.button1.Name = StringTable.Lookup(32362);
            this.button1.Size = new Size(169, 23);
            this.button1.TabIndex = 22;
            this.button1.Text = StringTable.Lookup(32362);
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.OnCreateArchiveClick);
            this.loadButton.BackColor = SystemColors.GradientInactiveCaption;
            this.loadButton.FlatStyle = FlatStyle.Flat;
            this.loadButton.ForeColor = SystemColors.GradientActiveCaption;
            this.loadButton.Image = (Image)resources.GetObject(StringTable.Lookup(717124));
            this.loadButton.Location = new Point(419, 8);
            this.loadButton.Name = StringTable.Lookup(683670);
            this.loadButton.Size = new Size(29, 26);
            this.loadButton.TabIndex = 18;
            this.loadButton.UseVisualStyleBackColor = false;
            this.loadButton.Click += new EventHandler(this.OnLoadClick);
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Location = new Point(252, 10);
            this.comboBox2.Name = StringTable.Lookup(685048);
            this.comboBox2.Size = new Size(161, 24);
            this.comboBox2.TabIndex = 1;
            this.label2.Location = new Point(71, 13);
            this.label2.Name = StringTable.Lookup(687202);
            this.label2.Size = new Size(165, 17);
            this.label2.TabIndex = 0;
            this.label2.Text = StringTable.Lookup(687202);
            this.label2.TextAlign = ContentAlignment.MiddleRight;
            this.tabPage2.Controls.Add((Control)this.splitContainerControl1);
            this.tabPage2.Location = new Point(4, 27);
            this.tabPage2.Name = StringTable.Lookup(686130);
            this.tabPage2.Padding = new Padding(3);
            this.tabPage2.Size = new Size(767, 395);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = StringTable.Lookup(686130);
            this.tabPage2.UseVisualStyleBackColor = true;
            this.splitContainerControl1.Dock = DockStyle.Fill;
            this.splitContainerControl1.Horizontal = false;
            this.splitContainerControl1.Location = new Point(3, 3);
            this.splitContainerControl1.Name = StringTable.Lookup(686698);
            this.splitContainerControl1.Panel1.Controls.Add((Control)this.button2);
            this.splitContainerControl1.Panel1.Controls.Add((Control)this.label1);
            this.splitContainerControl1.Panel1.Controls.Add((Control)this.comboBox1);
            this.splitContainerControl1.Panel1.Text = StringTable.Lookup(686659);
            this.splitContainerControl1.Panel2.Controls.Add((Control)this.branchGrid);
            this.splitContainerControl1.Panel2.Text = StringTable.Lookup(686664);
            this.splitContainerControl1.Size = new Size(761, 389);
            this.splitContainerControl1.SplitterPosition = 46;
            this.splitContainerControl1.TabIndex = 0;
            this.splitContainerControl1.Text = StringTable.Lookup(686698);
            this.button2.Location = new Point(542, 9);
            this.button2.Name = StringTable.Lookup(686153);
            this.button2.Size = new Size(177, 24);
            this.button2.TabIndex = 22;
            this.button2.Text = StringTable.Lookup(686153);
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.OnCreateBranchArchiveClick);
            this.label1.Location = new Point(151, 12);
            this.label1.Name = StringTable.Lookup(687133);
            this.label1.Size = new Size(122, 17);
            this.label1.TabIndex = 17;
            this.label1.Text = StringTable.Lookup(687133);
            this.label1.TextAlign = ContentAlignment.MiddleRight;
            this.comboBox1.DisplayMember = StringTable.Lookup(28831);
            this.comboBox1.Location = new Point(279, 9);
            this.comboBox1.Name = StringTable.Lookup(687174);
            this.comboBox1.Size = new Size(188, 24);
            this.comboBox1.TabIndex = 16;
            this.comboBox1.ValueMember = StringTable.Lookup(26531);
            this.comboBox1.SelectedIndexChanged += new EventHandler(this.OnBranchSelected);
            this.branchGrid.DataSource = (object)this.branchDataView;
            this.branchGrid.Dock = DockStyle.Fill;
            this.branchGrid.Location = new Point(0, 0);
            this.branchGrid.MainView = (BaseView)this.branchGridView;
            this.branchGrid.Name = StringTable.Lookup(686161);
            this.branchGrid.RepositoryItems.AddRange(new RepositoryItem[5]
            {
                (RepositoryItem) this.branchTypeLookup,
                (RepositoryItem) this.branchGroupLookup,
                (RepositoryItem) this.branchQuantityEdit,
                (RepositoryItem) this.branchAmountEdit,
                (RepositoryItem) this.branchCodeLookup
            });
            this.branchGrid.Size = new Size(761, 337);
            this.branchGrid.TabIndex = 6;
            this.branchGrid.ViewCollection.AddRange(new BaseView[1]
            {
                (BaseView) this.branchGridView
            });
            this.branchDataView.Table = this.inventoryData.Archive;
            this.branchGridView.Columns.AddRange(new GridColumn[7]
            {
                this.colBranchType,
                this.colBranchGroup,
                this.colBranchCode,
                this.colBranchName,
                this.colBranchQuantity,
                this.colBranchAmount,
                this.colBranchValue
            });
            this.branchGridView.GridControl = this.branchGrid;
            this.branchGridView.GroupSummary.AddRange(new GridSummaryItem[2]
            {
                (GridSummaryItem) new GridGroupSummaryItem(SummaryItemType.Sum, StringTable.Lookup(356437), (GridColumn) this.colBranchQuantity, ""),
                (GridSummaryItem) new GridGroupSummaryItem(SummaryItemType.Sum, StringTable.Lookup(355625), (GridColumn) this.colBranchAmount, StringTable.Lookup(686884))
            });
            this.branchGridView.Name = StringTable.Lookup(686255);
            this.branchGridView.OptionsNavigation.EnterMoveNextColumn = true;
            this.branchGridView.OptionsView.GroupFooterShowMode = GroupFooterShowMode.VisibleAlways;
            this.branchGridView.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
            this.branchGridView.OptionsView.ShowFooter = true;
            this.colBranchType.Caption = StringTable.Lookup(716946);
            this.colBranchType.ColumnEdit = (RepositoryItem)this.branchTypeLookup;
            this.colBranchType.FieldName = StringTable.Lookup(26586);
            this.colBranchType.Name = StringTable.Lookup(716946);
            this.colBranchType.OptionsColumn.AllowEdit = false;
            this.colBranchType.OptionsColumn.ReadOnly = true;
            this.colBranchType.Visible = true;
            this.colBranchType.VisibleIndex = 0;
            this.branchTypeLookup.AutoHeight = false;
            this.branchTypeLookup.Buttons.AddRange(new EditorButton[1]
            {
                new EditorButton(ButtonPredefines.Combo)
            });
            this.branchTypeLookup.DisplayMember = StringTable.Lookup(28831);
            this.branchTypeLookup.Name = StringTable.Lookup(682720);
            this.branchTypeLookup.NullText = "";
            this.branchTypeLookup.ValueMember = StringTable.Lookup(26531);
            this.colBranchGroup.Caption = StringTable.Lookup(717024);
            this.colBranchGroup.ColumnEdit = (RepositoryItem)this.branchGroupLookup;
            this.colBranchGroup.FieldName = StringTable.Lookup(24387);
            this.colBranchGroup.Name = StringTable.Lookup(717024);
            this.colBranchGroup.OptionsColumn.AllowEdit = false;
            this.colBranchGroup.OptionsColumn.ReadOnly = true;
            this.colBranchGroup.Visible = true;
            this.colBranchGroup.VisibleIndex = 1;
            this.branchGroupLookup.AutoHeight = false;
            this.branchGroupLookup.Buttons.AddRange(new EditorButton[1]
            {
                new EditorButton(ButtonPredefines.Combo)
            });
            this.branchGroupLookup.DisplayMember = StringTable.Lookup(28831);
            this.branchGroupLookup.Name = StringTable.Lookup(688613);
            this.branchGroupLookup.NullText = "";
            this.branchGroupLookup.ValueMember = StringTable.Lookup(26531);
            this.colBranchCode.Caption = StringTable.Lookup(717038);
            this.colBranchCode.ColumnEdit = (RepositoryItem)this.branchCodeLookup;
            this.colBranchCode.FieldName = StringTable.Lookup(24433);
            this.colBranchCode.Name = StringTable.Lookup(717038);
            this.colBranchCode.Visible = true;
            this.colBranchCode.VisibleIndex = 2;
            this.branchCodeLookup.AutoHeight = false;
            this.branchCodeLookup.Buttons.AddRange(new EditorButton[1]
            {
                new EditorButton(ButtonPredefines.Combo)
            });
            this.branchCodeLookup.Columns.AddRange(new LookUpColumnInfo[2]
            {
                new LookUpColumnInfo(StringTable.Lookup(24433), StringTable.Lookup(915245), 52, FormatType.None, "", true, HorzAlignment.Near),
                new LookUpColumnInfo(StringTable.Lookup(28831), StringTable.Lookup(28831), 86, FormatType.None, "", true, HorzAlignment.Near)
            });
            this.branchCodeLookup.DataSource = (object)this.productsView;
            this.branchCodeLookup.DisplayMember = StringTable.Lookup(24433);
            this.branchCodeLookup.DropDownRows = 15;
            this.branchCodeLookup.Name = StringTable.Lookup(688652);
            this.branchCodeLookup.NullText = "";
            this.branchCodeLookup.PopupWidth = 500;
            this.branchCodeLookup.ValueMember = StringTable.Lookup(24433);
            this.branchCodeLookup.EditValueChanged += new EventHandler(this.OnValueChanged);
            this.branchCodeLookup.Validating += new CancelEventHandler(this.OnBranchCodeValidating);
            this.colBranchName.Caption = StringTable.Lookup(717052);
            this.colBranchName.FieldName = StringTable.Lookup(28831);
            this.colBranchName.Name = StringTable.Lookup(717052);
            this.colBranchName.OptionsColumn.AllowEdit = false;
            this.colBranchName.OptionsColumn.ReadOnly = true;
            this.colBranchName.Visible = true;
            this.colBranchName.VisibleIndex = 3;
            this.colBranchName.Width = 175;
            this.colBranchQuantity.Caption = StringTable.Lookup(717002);
            this.colBranchQuantity.ColumnEdit = (RepositoryItem)this.branchQuantityEdit;
            this.colBranchQuantity.DisplayFormat.FormatString = StringTable.Lookup(914492);
            this.colBranchQuantity.DisplayFormat.FormatType = FormatType.Numeric;
            this.colBranchQuantity.FieldName = StringTable.Lookup(356437);
            this.colBranchQuantity.GroupFormat.FormatType = FormatType.Numeric;
            this.colBranchQuantity.ImageAlignment = StringAlignment.Far;
            this.colBranchQuantity.Name = StringTable.Lookup(717002);
            this.colBranchQuantity.Summary.AddRange(new GridSummaryItem[1]
            {
                (GridSummaryItem) new GridColumnSummaryItem(SummaryItemType.Sum)
            });
            this.colBranchQuantity.Visible = true;
            this.colBranchQuantity.VisibleIndex = 4;
            this.branchQuantityEdit.AutoHeight = false;
            this.branchQuantityEdit.Name = StringTable.Lookup(689013);
            this.branchQuantityEdit.EditValueChanged += new EventHandler(this.OnValueChanged);
            this.colBranchAmount.Caption = StringTable.Lookup(717016);
            this.colBranchAmount.ColumnEdit = (RepositoryItem)this.branchAmountEdit;
            this.colBranchAmount.DisplayFormat.FormatString = StringTable.Lookup(686850);
            this.colBranchAmount.DisplayFormat.FormatType = FormatType.Numeric;
            this.colBranchAmount.FieldName = StringTable.Lookup(355625);
            this.colBranchAmount.GroupFormat.FormatString = StringTable.Lookup(686850);
            this.colBranchAmount.GroupFormat.FormatType = FormatType.Numeric;
            this.colBranchAmount.ImageAlignment = StringAlignment.Far;
            this.colBranchAmount.Name = StringTable.Lookup(717016);
            this.colBranchAmount.Summary.AddRange(new GridSummaryItem[1]
            {
                (GridSummaryItem) new GridColumnSummaryItem(SummaryItemType.Sum, StringTable.Lookup(355625), StringTable.Lookup(686884))
            });
            this.colBranchAmount.Visible = true;
            this.colBranchAmount.VisibleIndex = 5;
            this.branchAmountEdit.AutoHeight = false;
            this.branchAmountEdit.Name = StringTable.Lookup(753471);
            this.branchAmountEdit.EditValueChanged += new EventHandler(this.OnValueChanged);
            this.colBranchValue.Caption = StringTable.Lookup(717094);
            this.colBranchValue.DisplayFormat.FormatString = StringTable.Lookup(914492);
            this.colBranchValue.DisplayFormat.FormatType = FormatType.Numeric;
            this.colBranchValue.FieldName = StringTable.Lookup(356445);
            this.colBranchValue.ImageAlignment = StringAlignment.Far;
            this.colBranchValue.Name = StringTable.Lookup(717094);
            this.colBranchValue.Summary.AddRange(new GridSummaryItem[1]
            {
                (GridSummaryItem) new GridColumnSummaryItem(SummaryItemType.Sum, StringTable.Lookup(356445), StringTable.Lookup(947971))
            });
            this.importPage.Controls.Add((Control)this.splitContainerControl4);
            this.importPage.Location = new Point(4, 27);
            this.importPage.Name = StringTable.Lookup(686581);
            this.importPage.Padding = new Padding(3);
            this.importPage.Size = new Size(767, 395);
            this.importPage.TabIndex = 2;
            this.importPage.Text = StringTable.Lookup(686581);
            this.importPage.UseVisualStyleBackColor = true;
            this.splitContainerControl4.CollapsePanel = SplitCollapsePanel.Panel1;
            this.splitContainerControl4.Dock = DockStyle.Fill;
            this.splitContainerControl4.Horizontal = false;
            this.splitContainerControl4.Location = new Point(3, 3);
            this.splitContainerControl4.Name = StringTable.Lookup(682920);
            this.splitContainerControl4.Panel1.Controls.Add((Control)this.byBranchRadio);
            this.splitContainerControl4.Panel1.Controls.Add((Control)this.radioButton1);
            this.splitContainerControl4.Panel1.Controls.Add((Control)this.dateTimePicker2);
            this.splitContainerControl4.Panel1.Controls.Add((Control)this.dateTimePicker1);
            this.splitContainerControl4.Panel1.Controls.Add((Control)this.button3);
            this.splitContainerControl4.Panel1.Controls.Add((Control)this.label7);
            this.splitContainerControl4.Panel1.Text = StringTable.Lookup(686659);
            this.splitContainerControl4.Panel2.Controls.Add((Control)this.spreadsheet);
            this.splitContainerControl4.Panel2.Controls.Add((Control)this.spreadsheetSplitter);
            this.splitContainerControl4.Panel2.Controls.Add((Control)this.formulaSplit);
            this.splitContainerControl4.Panel2.Text = StringTable.Lookup(686664);
            this.splitContainerControl4.Size = new Size(761, 389);
            this.splitContainerControl4.SplitterPosition = 37;
            this.splitContainerControl4.TabIndex = 5;
            this.splitContainerControl4.Text = StringTable.Lookup(682920);
            this.byBranchRadio.AutoSize = true;
            this.byBranchRadio.Location = new Point(132, 8);
            this.byBranchRadio.Name = StringTable.Lookup(686757);
            this.byBranchRadio.Size = new Size(101, 21);
            this.byBranchRadio.TabIndex = 7;
            this.byBranchRadio.Text = StringTable.Lookup(947987);
            this.byBranchRadio.UseVisualStyleBackColor = true;
            this.byBranchRadio.CheckedChanged += new EventHandler(this.OnModeChanged);
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new Point(17, 7);
            this.radioButton1.Name = StringTable.Lookup(686772);
            this.radioButton1.Size = new Size(41, 21);
            this.radioButton1.TabIndex = 6;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = StringTable.Lookup(792121);
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new EventHandler(this.OnModeChanged);
            this.dateTimePicker2.Format = DateTimePickerFormat.Short;
            this.dateTimePicker2.Location = new Point(395, 8);
            this.dateTimePicker2.Name = StringTable.Lookup(687184);
            this.dateTimePicker2.Size = new Size(128, 23);
            this.dateTimePicker2.TabIndex = 5;
            this.dateTimePicker2.Value = new DateTime(2006, 4, 27, 0, 0, 0, 0);
            this.dateTimePicker2.ValueChanged += new EventHandler(this.OnStartDateChanged);
            this.dateTimePicker1.Format = DateTimePickerFormat.Short;
            this.dateTimePicker1.Location = new Point(529, 7);
            this.dateTimePicker1.Name = StringTable.Lookup(687222);
            this.dateTimePicker1.Size = new Size(128, 23);
            this.dateTimePicker1.TabIndex = 4;
            this.dateTimePicker1.Value = new DateTime(2006, 4, 27, 0, 0, 0, 0);
            this.dateTimePicker1.ValueChanged += new EventHandler(this.OnEndDateChanged);
            this.button3.BackColor = SystemColors.GradientInactiveCaption;
            this.button3.FlatStyle = FlatStyle.Flat;
            this.button3.ImageAlign = ContentAlignment.MiddleLeft;
            this.button3.Location = new Point(663, 7);
            this.button3.MinimumSize = new Size(0, 24);
            this.button3.Name = StringTable.Lookup(685860);
            this.button3.Size = new Size(93, 24);
            this.button3.TabIndex = 3;
            this.button3.Text = StringTable.Lookup(685860);
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Visible = false;
            this.button3.Click += new EventHandler(this.OnImportClick);
            this.label7.Location = new Point(277, 7);
            this.label7.Name = StringTable.Lookup(686042);
            this.label7.Size = new Size(112, 24);
            this.label7.TabIndex = 2;
            this.label7.Text = StringTable.Lookup(686042);
            this.label7.TextAlign = ContentAlignment.MiddleRight;
            this.spreadsheet.Dock = DockStyle.Fill;
            this.spreadsheet.Location = new Point(0, 26);
            this.spreadsheet.Name = StringTable.Lookup(873239);
            this.spreadsheet.Size = new Size(761, 320);
            this.spreadsheet.TabIndex = 5;
            this.spreadsheet.Text = StringTable.Lookup(873239);
            this.spreadsheet.KeyDown += new KeyEventHandler(this.OnSheetKeyDown);
            this.spreadsheet.KeyPress += new KeyPressEventHandler(this.OnSheetKeyPress);
            this.spreadsheet.MouseUp += new MouseEventHandler(this.OnSheetMouseUp);
            this.spreadsheetSplitter.Dock = DockStyle.Top;
            this.spreadsheetSplitter.Location = new Point(0, 20);
            this.spreadsheetSplitter.MinSize = 20;
            this.spreadsheetSplitter.Name = StringTable.Lookup(871824);
            this.spreadsheetSplitter.Size = new Size(761, 6);
            this.spreadsheetSplitter.TabIndex = 3;
            this.spreadsheetSplitter.TabStop = false;
            this.formulaSplit.Dock = DockStyle.Top;
            this.formulaSplit.Location = new Point(0, 0);
            this.formulaSplit.MinimumSize = new Size(0, 20);
            this.formulaSplit.Name = StringTable.Lookup(753237);
            this.formulaSplit.Panel1.Controls.Add((Control)this.nameBox);
            this.formulaSplit.Panel2.Controls.Add((Control)this.formulaBar);
            this.formulaSplit.Size = new Size(761, 20);
            this.formulaSplit.SplitterPosition = 145;
            this.formulaSplit.TabIndex = 4;
            this.nameBox.Dock = DockStyle.Fill;
            this.nameBox.EditValue = (object)StringTable.Lookup(871907);
            this.nameBox.Location = new Point(0, 0);
            this.nameBox.Name = StringTable.Lookup(871908);
            this.nameBox.Properties.Buttons.AddRange(new EditorButton[1]
            {
                new EditorButton(ButtonPredefines.Combo)
            });
            this.nameBox.ReadOnly = DefaultBoolean.Default;
            this.nameBox.Size = new Size(145, 22);
            this.nameBox.TabIndex = 0;
            this.formulaBar.Dock = DockStyle.Fill;
            this.formulaBar.Location = new Point(0, 0);
            this.formulaBar.MinimumSize = new Size(0, 20);
            this.formulaBar.Name = StringTable.Lookup(871873);
            this.formulaBar.Size = new Size(610, 20);
            this.formulaBar.SpreadsheetControl = (ISpreadsheetControl)this.spreadsheet;
            this.formulaBar.TabIndex = 0;
            this.branchSortedView.Sort = StringTable.Lookup(24433);
            this.branchSortedView.Table = this.inventoryData.Archive;
            this.reportData.DataSetName = StringTable.Lookup(552620);
            this.reportData.Locale = new CultureInfo(StringTable.Lookup(31595));
            this.reportData.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            this.movementsView.Table = this.reportData.Movements;
            this.importView.Table = this.inventoryData.Import;
            this.ledgerView.Sort = StringTable.Lookup(30406);
            this.ledgerView.Table = this.inventoryData.Ledger;
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.BackColor = SystemColors.ControlLightLight;
            this.ClientSize = new Size(775, 426);
            this.Controls.Add((Control)this.tabControl);
            this.DoubleBuffered = true;
            this.Font = new Font(StringTable.Lookup(687124), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)222);
            this.helpProvider.SetHelpKeyword((Control)this, StringTable.Lookup(947999));
            this.helpProvider.SetHelpNavigator((Control)this, HelpNavigator.Topic);
            this.Icon = (Icon)resources.GetObject(StringTable.Lookup(687344));
            this.Name = StringTable.Lookup(948083);
            this.helpProvider.SetShowHelp((Control)this, true);
            this.Tag = (object)StringTable.Lookup(948037);
            this.Text = StringTable.Lookup(948044);
            this.Closing += new CancelEventHandler(this.OnFormClosing);
            this.Load += new EventHandler(this.OnFormLoad);
            this.Shown += new EventHandler(this.OnFormShown);
            this.BackColorChanged += new EventHandler(this.OnBackColorChanged);
            this.Paint += new PaintEventHandler(this.OnFormPaint);
            this.Enter += new EventHandler(this.OnFormEnter);
            this.inventoryData.EndInit();
            this.archiveGrid.EndInit();
            this.archiveDataView.EndInit();
            this.archiveGridView.EndInit();
            this.typeLookup.EndInit();
            this.repositoryItemLookUpEdit4.EndInit();
            this.codeLookup.EndInit();
            this.productsView.EndInit();
            this.quantityEdit.EndInit();
            this.amountEdit.EndInit();
            this.tabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.splitContainerControl2.EndInit();
            this.splitContainerControl2.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.splitContainerControl1.EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            this.branchGrid.EndInit();
            this.branchDataView.EndInit();
            this.branchGridView.EndInit();
            this.branchTypeLookup.EndInit();
            this.branchGroupLookup.EndInit();
            this.branchCodeLookup.EndInit();
            this.branchQuantityEdit.EndInit();
            this.branchAmountEdit.EndInit();
            this.importPage.ResumeLayout(false);
            this.splitContainerControl4.EndInit();
            this.splitContainerControl4.ResumeLayout(false);
            this.formulaSplit.EndInit();
            this.formulaSplit.ResumeLayout(false);
            this.nameBox.Properties.EndInit();
            this.branchSortedView.EndInit();
            this.openingView.EndInit();
            this.reportData.EndInit();
            this.movementsView.EndInit();
            this.archiveEditView.EndInit();
            this.importView.EndInit();
            this.importCopyView.EndInit();
            this.earlierMovesView.EndInit();
            this.laterMovesView.EndInit();
            this.ledgerView.EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Builds the working tables, binds the commands, then loads products, archives and archive
        /// dates. The product and archive loads swallow their errors, so a failed query leaves that
        /// table empty.
        /// </summary>
        private void OnFormLoad(object sender, EventArgs e)
        {
            // The opening table is cloned from the movements schema. openingView sorts it by code,
            // and both builds match base rows against it with Find.
            this.movementsTable = this.movementsView.Table.Clone();
            this.openingView.Table = this.movementsTable;
            this.openingView.Sort = StringTable.Lookup(24433);
            // Clone copies the schema only. The overall archive grid gets its own table here,
            // while branchDataView and branchSortedView stay on inventoryData.Archive, so the two
            // tabs never share rows.
            this.archiveTable = this.branchDataView.Table.Clone();
            // The import table and both movement tables take the archive schema. Their rows
            // therefore share column names with archive rows and can be fed straight into the
            // archive and branch commands.
            this.importTable = this.branchDataView.Table.Clone();
            this.earlierMovesTable = this.branchDataView.Table.Clone();
            this.laterMovesTable = this.branchDataView.Table.Clone();
            this.archiveEditView.Table = this.archiveTable;
            this.archiveDataView.Table = this.archiveTable;
            this.importView.Table = this.importTable;
            this.earlierMovesView.Table = this.earlierMovesTable;
            this.laterMovesView.Table = this.laterMovesTable;
            // DataView.Find needs a sort. ValidateImport looks these views up by item code.
            this.earlierMovesView.Sort = StringTable.Lookup(24433);
            this.laterMovesView.Sort = StringTable.Lookup(24433);
            GetPeriodSE range = new GetPeriodSE();
            range.Process(StringTable.Lookup(687596));
            // periodStart must be set before PrepareCommands, which copies it into the select
            // parameters. Only the end date of the second period is kept.
            this.periodStart = range.StartDate;
            range.Process(StringTable.Lookup(672103));
            this.periodEnd = range.EndDate;
            // Picker 2 is set after picker 1. Its ValueChanged handler moves picker 1 to the first
            // day of that month. If picker 2 already held this value, no event fires and picker 1
            // keeps periodStart.
            this.dateTimePicker1.Value = this.periodStart;
            this.dateTimePicker2.Value = this.periodStart;
            MainForm.SetGridFonts(this.archiveGridView);
            MainForm.SetGridFonts(this.branchGridView);
            this.viewKind = MainForm.LastViewKind;
            // productsCommand is not among the commands that PrepareCommands binds, so it gets the
            // shared connection here.
            this.productsCommand.Connection = MainForm.ConnectionPrimary;
            this.PrepareCommands();
            // MainForm fills these three lists. Further down they become the data sources of
            // comboBox1 and of the type and group lookups.
            MainForm.FillFilteredItems(StringTable.Lookup(752642), this.branches);
            MainForm.FillFilteredItems(StringTable.Lookup(698000), this.itemTypes);
            MainForm.FillFilteredItems(StringTable.Lookup(864540), this.itemGroups);
            // Selecting this blank entry in comboBox1 removes the branch filter. The entry is also
            // in the list that OnCreateBranchArchiveClick walks.
            this.branches.Add((object)new MiscTable("", ""));
            // comboBox1 uses the DisplayMember and ValueMember set in InitializeComponent.
            // OnBranchSelected and SaveBranchArchive read SelectedValue from it as the branch
            // code.
            this.comboBox1.DataSource = (object)this.branches;
            // The connection opened here serves all the loads below and is closed once the archive
            // dates have been read.
            if (MainForm.ConnectionPrimary.State == ConnectionState.Closed)
                MainForm.ConnectionPrimary.Open();
            // MainForm.SelectedCode is spliced into the text of the products query, between two
            // string-table fragments.
            this.productsCommand.CommandText = StringTable.Lookup(948135) + MainForm.SelectedCode + StringTable.Lookup(947444);
            try
            {
                // productsView sorts this table by code. The code drop-downs, both builds and both
                // validators depend on it, so a failed load leaves every lookup returning -1.
                this.inventoryData.Products.Load((IDataReader)this.productsCommand.ExecuteReader());
            }
            catch
            {
            }
            try
            {
                // archiveDataView.Table is archiveTable at this point, so this fills the overall
                // grid for periodStart.
                this.archiveDataView.Table.Load((IDataReader)this.archiveSelectCommand.ExecuteReader());
            }
            catch
            {
            }
            try
            {
                // Loads the branch tab's rows into inventoryData.Archive, which both
                // branchDataView and branchSortedView sit on.
                this.inventoryData.Archive.Load((IDataReader)this.branchSelectCommand.ExecuteReader());
            }
            catch
            {
            }
            // Dates that do not parse are skipped. The combo holds them as short date strings,
            // which LoadArchive and DeleteArchive parse back with the current culture.
            OdbcDataReader reader = this.archiveDatesCommand.ExecuteReader();
            DateTime today = DateTime.Today;
            while (reader.Read())
            {
                try
                {
                    today = DateTime.Parse(reader[0].ToString());
                    this.comboBox2.Items.Add((object)today.ToShortDateString());
                }
                catch
                {
                }
            }
            reader.Close();
            MainForm.ConnectionPrimary.Close();
            // The status line shows archiveEditView's row count, formatted with
            // MainForm.CountFormat after MainForm.Phone and a string-table separator.
            MainForm.ExtraStatusLabel.Text = MainForm.Phone + StringTable.Lookup(675823) + this.archiveEditView.Count.ToString(MainForm.CountFormat);
            // The type and group lookups of both grids share these two lists, so both grids show
            // the same display text for a value.
            this.typeLookup.DataSource = (object)this.itemTypes;
            this.repositoryItemLookUpEdit4.DataSource = (object)this.itemGroups;
            this.branchTypeLookup.DataSource = (object)this.itemTypes;
            this.branchGroupLookup.DataSource = (object)this.itemGroups;
            Cursor.Current = Cursors.Default;
            // Captured after the constructor's colour change. OnBackColorChanged restores this
            // colour every time it acts.
            this.originalBackColor = this.BackColor;
            this.viewMode = MenuCommands.ViewMode.szacAdd;
            // szacAdd is both the starting toolbar mode and the mode that saves and reloads return
            // to through viewMode.
            this.SetViewMode(this.viewMode);
            // From here on, every resize reruns the formatter's layout pass.
            this.SizeChanged += new EventHandler(this.OnFormShown);
            // The formatter's appearance pass runs only after all controls are captioned and
            // bound.
            this.formatter.ApplyAppearance((Form)this);
            // The sheet header is built here, after ApplyCaptions has set the column captions that
            // it copies into the header cells.
            this.ResetSheet();
            // Restores the overall grid's saved layout. OnFormClosing writes it back with
            // PersistLayout(true).
            this.PersistLayout(false);
            // The load ends on tab 0. Assigning SelectedIndex is not a click, so OnTabClick and
            // its toolbar change do not run for these two assignments.
            this.tabControl.SelectedIndex = 1;
            this.tabControl.SelectedIndex = 0;
            // IsEncrypted is maintained by WndProc. When it is set, the layout pass also runs now
            // rather than waiting for Shown.
            if (!MainForm.IsEncrypted)
                return;
            this.OnFormShown((object)this, new EventArgs());
        }

        /// <summary>
        /// Public; it rewrites every tab, label, column and button text from MainForm.LookupString,
        /// and the branch grid copies the overall grid's captions.
        /// </summary>
        public void ApplyCaptions()
        {
            this.tabPage1.Text = MainForm.LookupString(StringTable.Lookup(680463));
            this.tabPage2.Text = MainForm.LookupString(StringTable.Lookup(801483));
            this.importPage.Text = MainForm.LookupString(StringTable.Lookup(947462));
            // label1 shares the branch tab's caption. ResetSheet and ReadSheet use label1.Text as
            // the header of the branch column.
            this.label1.Text = this.tabPage2.Text;
            this.label2.Text = MainForm.LookupString(StringTable.Lookup(672224));
            this.label7.Text = MainForm.LookupString(StringTable.Lookup(947468));
            this.colType.Caption = MainForm.LookupString(StringTable.Lookup(801543));
            this.colGroup.Caption = MainForm.LookupString(StringTable.Lookup(869936));
            this.colCode.Caption = MainForm.LookupString(StringTable.Lookup(666090));
            this.colName.Caption = MainForm.LookupString(StringTable.Lookup(666096));
            this.colQuantity.Caption = MainForm.LookupString(StringTable.Lookup(869948));
            this.colAmount.Caption = MainForm.LookupString(StringTable.Lookup(869890));
            this.colValue.Caption = MainForm.LookupString(StringTable.Lookup(801529));
            this.button1.Text = MainForm.LookupString(StringTable.Lookup(947474));
            // Both build buttons show the same text.
            this.button2.Text = this.button1.Text;
            this.button3.Text = MainForm.LookupString(StringTable.Lookup(947480));
            // The branch grid's column captions mirror those of the overall grid, one for one.
            this.colBranchType.Caption = this.colType.Caption;
            this.colBranchGroup.Caption = this.colGroup.Caption;
            this.colBranchCode.Caption = this.colCode.Caption;
            this.colBranchName.Caption = this.colName.Caption;
            this.colBranchQuantity.Caption = this.colQuantity.Caption;
            this.colBranchAmount.Caption = this.colAmount.Caption;
            this.colBranchValue.Caption = this.colValue.Caption;
            // Drop-down column 0 shows the code and column 1 the name, in the order they were
            // added in InitializeComponent.
            this.codeLookup.Columns[0].Caption = this.colCode.Caption;
            this.codeLookup.Columns[1].Caption = this.colName.Caption;
            this.codeLookup.AppearanceDropDown.Font = MainForm.DefaultFont;
            this.branchCodeLookup.Columns[0].Caption = this.colCode.Caption;
            this.branchCodeLookup.Columns[1].Caption = this.colName.Caption;
            this.branchCodeLookup.AppearanceDropDown.Font = MainForm.DefaultFont;
            // The language layout runs last, so it sees the final texts and the size recorded in
            // the constructor.
            this.formatter.ApplyLanguageLayout((Form)this, this.initialWidth, this.initialHeight);
        }

        /// <summary>
        /// Re-applies the toolbar whenever the form gets focus: the help set while an edit or add
        /// is open, otherwise viewMode. It then refreshes the row count for the selected tab.
        /// </summary>
        private void OnFormEnter(object sender, EventArgs e)
        {
            if (this.isAdding | this.isEditing)
                this.SetViewMode(MenuCommands.ViewMode.szacHelp);
            else
                this.SetViewMode(this.viewMode);
            this.UpdateStatus();
        }

        /// <summary>
        /// Binds every command to the shared connection and declares its parameters in placeholder
        /// order.
        /// </summary>
        private void PrepareCommands()
        {
            // OdbcCommand binds parameters by position, not by name. Each run of Add calls below
            // must follow the placeholder order in its command text; the names only let the loops
            // set values by key. Every command shares MainForm.ConnectionPrimary, so opening or
            // closing it affects all of them.
            this.archiveUpdateCommand.Connection = MainForm.ConnectionPrimary;
            this.archiveSelectCommand.Connection = MainForm.ConnectionPrimary;
            this.archiveDatesCommand.Connection = MainForm.ConnectionPrimary;
            this.archiveInsertCommand.Connection = MainForm.ConnectionPrimary;
            this.archiveDeleteCommand.Connection = MainForm.ConnectionPrimary;
            this.movementsCommand.Connection = MainForm.ConnectionPrimary;
            this.spareCommand.Connection = MainForm.ConnectionPrimary;
            this.archiveAdjustCommand.Connection = MainForm.ConnectionPrimary;
            this.branchUpdateCommand.Connection = MainForm.ConnectionPrimary;
            this.branchSelectCommand.Connection = MainForm.ConnectionPrimary;
            this.branchInsertCommand.Connection = MainForm.ConnectionPrimary;
            this.ledgerInsertCommand.Connection = MainForm.ConnectionPrimary;
            this.productSelectCommand.Connection = MainForm.ConnectionPrimary;
            this.costUpdateCommand.Connection = MainForm.ConnectionPrimary;
            this.dateDeleteCommand.Connection = MainForm.ConnectionPrimary;
            this.codeSelectCommand.Connection = MainForm.ConnectionPrimary;
            this.priceUpdateCommand.Connection = MainForm.ConnectionPrimary;
            this.stockFindCommand.Connection = MainForm.ConnectionPrimary;
            this.stockInsertCommand.Connection = MainForm.ConnectionPrimary;
            this.stockUpdateCommand.Connection = MainForm.ConnectionPrimary;
            // Looks up the stock row for a code and branch. UpsertBranchStock reads the key column
            // from the first row it returns.
            this.stockFindCommand.CommandText = StringTable.Lookup(947486);
            this.stockFindCommand.Parameters.Add(StringTable.Lookup(24433), OdbcType.NVarChar, 40);
            this.stockFindCommand.Parameters.Add(StringTable.Lookup(26167), OdbcType.NVarChar, 15);
            this.stockInsertCommand.CommandText = StringTable.Lookup(867282);
            this.stockInsertCommand.Parameters.Add(StringTable.Lookup(24433), OdbcType.NVarChar, 40);
            this.stockInsertCommand.Parameters.Add(StringTable.Lookup(26167), OdbcType.NVarChar, 15);
            // The stock insert and update bind code and branch first, then quantity and value. The
            // update adds the row key last, and that key is taken from the find result.
            this.stockInsertCommand.Parameters.Add(StringTable.Lookup(356437), OdbcType.Double);
            this.stockInsertCommand.Parameters.Add(StringTable.Lookup(356445), OdbcType.Double);
            this.stockUpdateCommand.CommandText = StringTable.Lookup(947590);
            this.stockUpdateCommand.Parameters.Add(StringTable.Lookup(24433), OdbcType.NVarChar, 40);
            this.stockUpdateCommand.Parameters.Add(StringTable.Lookup(26167), OdbcType.NVarChar, 15);
            this.stockUpdateCommand.Parameters.Add(StringTable.Lookup(356437), OdbcType.Double);
            this.stockUpdateCommand.Parameters.Add(StringTable.Lookup(356445), OdbcType.Double);
            this.stockUpdateCommand.Parameters.Add(StringTable.Lookup(30406), OdbcType.Int);
            this.costUpdateCommand.CommandText = StringTable.Lookup(946724);
            this.costUpdateCommand.Parameters.Add(StringTable.Lookup(355921), OdbcType.Double);
            this.costUpdateCommand.Parameters.Add(StringTable.Lookup(30406), OdbcType.Int);
            this.productSelectCommand.CommandText = StringTable.Lookup(946718) + MainForm.SelectedCode + StringTable.Lookup(946890);
            this.productSelectCommand.Parameters.Add(StringTable.Lookup(24433), OdbcType.NVarChar, 40);
            this.ledgerInsertCommand.CommandText = StringTable.Lookup(946976);
            this.ledgerInsertCommand.Parameters.Add(StringTable.Lookup(30458), OdbcType.NVarChar, 10);
            this.ledgerInsertCommand.Parameters.Add(StringTable.Lookup(26899), OdbcType.NVarChar, 15);
            this.ledgerInsertCommand.Parameters.Add(StringTable.Lookup(26936), OdbcType.DateTime, 0);
            this.ledgerInsertCommand.Parameters.Add(StringTable.Lookup(24433), OdbcType.NVarChar, 40);
            this.ledgerInsertCommand.Parameters.Add(StringTable.Lookup(28831), OdbcType.NVarChar, 50);
            this.ledgerInsertCommand.Parameters.Add(StringTable.Lookup(24908), OdbcType.Double);
            this.ledgerInsertCommand.Parameters.Add(StringTable.Lookup(100266), OdbcType.Double);
            this.ledgerInsertCommand.Parameters.Add(StringTable.Lookup(100276), OdbcType.Double);
            this.ledgerInsertCommand.Parameters.Add(StringTable.Lookup(25750), OdbcType.Double);
            this.ledgerInsertCommand.Parameters.Add(StringTable.Lookup(29684), OdbcType.Double);
            this.ledgerInsertCommand.Parameters.Add(StringTable.Lookup(100286), OdbcType.Double);
            this.ledgerInsertCommand.Parameters.Add(StringTable.Lookup(100161), OdbcType.Double);
            this.ledgerInsertCommand.Parameters.Add(StringTable.Lookup(355913), OdbcType.Bit);
            this.ledgerInsertCommand.Parameters.Add(StringTable.Lookup(29443), OdbcType.Bit);
            this.ledgerInsertCommand.Parameters.Add(StringTable.Lookup(28839), OdbcType.NVarChar, 2);
            this.ledgerInsertCommand.Parameters.Add(StringTable.Lookup(101182), OdbcType.NVarChar, 2);
            this.ledgerInsertCommand.Parameters.Add(StringTable.Lookup(356705), OdbcType.Double);
            this.ledgerInsertCommand.Parameters.Add(StringTable.Lookup(26167), OdbcType.NVarChar, 15);
            this.ledgerInsertCommand.Parameters.Add(StringTable.Lookup(101158), OdbcType.NVarChar, 15);
            this.ledgerInsertCommand.Parameters.Add(StringTable.Lookup(350634), OdbcType.NVarChar, 15);
            this.ledgerInsertCommand.Parameters.Add(StringTable.Lookup(30411), OdbcType.DateTime);
            // Takes four date values. ImportTotals copies the first pair into the second pair for
            // each window it reads.
            this.movementsCommand.CommandText = StringTable.Lookup(946189);
            this.movementsCommand.Parameters.Add(StringTable.Lookup(28640), OdbcType.DateTime);
            this.movementsCommand.Parameters.Add(StringTable.Lookup(28563), OdbcType.DateTime);
            this.movementsCommand.Parameters.Add(StringTable.Lookup(725482), OdbcType.DateTime);
            this.movementsCommand.Parameters.Add(StringTable.Lookup(720187), OdbcType.DateTime);
            this.branchSelectCommand.CommandText = StringTable.Lookup(945879);
            // periodStart is copied into this parameter once, so OnFormLoad has to compute it
            // before calling this method. Later changes to periodStart do not reach this parameter
            // or the other select parameters bound here.
            this.branchSelectCommand.Parameters.Add(StringTable.Lookup(349473), OdbcType.DateTime).Value = (object)this.periodStart;
            // Quantity, value and amount, then the row key. SaveBranchArchive fills these by name
            // from each modified branch row.
            this.branchUpdateCommand.CommandText = StringTable.Lookup(945297);
            this.branchUpdateCommand.Parameters.Add(StringTable.Lookup(356437), OdbcType.Double);
            this.branchUpdateCommand.Parameters.Add(StringTable.Lookup(356445), OdbcType.Double);
            this.branchUpdateCommand.Parameters.Add(StringTable.Lookup(355625), OdbcType.Double);
            this.branchUpdateCommand.Parameters.Add(StringTable.Lookup(30406), OdbcType.Int);
            // Branch, code, amount, quantity, value and date. Each caller sets all six by name
            // before running it.
            this.branchInsertCommand.CommandText = StringTable.Lookup(945448);
            this.branchInsertCommand.Parameters.Add(StringTable.Lookup(26167), OdbcType.NVarChar, 15);
            this.branchInsertCommand.Parameters.Add(StringTable.Lookup(24433), OdbcType.NVarChar, 40);
            this.branchInsertCommand.Parameters.Add(StringTable.Lookup(355625), OdbcType.Double);
            this.branchInsertCommand.Parameters.Add(StringTable.Lookup(356437), OdbcType.Double);
            this.branchInsertCommand.Parameters.Add(StringTable.Lookup(356445), OdbcType.Double);
            this.branchInsertCommand.Parameters.Add(StringTable.Lookup(349473), OdbcType.DateTime);
            // Bound to periodStart once. The date list in comboBox2 is read only at load, so it is
            // not refreshed after a build.
            this.archiveDatesCommand.CommandText = StringTable.Lookup(945568);
            this.archiveDatesCommand.Parameters.Add(StringTable.Lookup(30411), OdbcType.DateTime).Value = (object)this.periodStart;
            // Only the date parameter. Callers set it just before they run the command.
            this.archiveDeleteCommand.CommandText = StringTable.Lookup(945606);
            this.archiveDeleteCommand.Parameters.Add(StringTable.Lookup(30411), OdbcType.DateTime);
            // periodStart is the starting value. LoadArchive overwrites it with the date chosen in
            // comboBox2.
            this.archiveSelectCommand.CommandText = StringTable.Lookup(944701);
            this.archiveSelectCommand.Parameters.Add(StringTable.Lookup(30411), OdbcType.DateTime).Value = (object)this.periodStart;
            // Quantity, value and amount, then the key, the same order that SaveArchive sets by
            // name.
            this.archiveUpdateCommand.CommandText = StringTable.Lookup(944978);
            this.archiveUpdateCommand.Parameters.Add(StringTable.Lookup(356437), OdbcType.Double);
            this.archiveUpdateCommand.Parameters.Add(StringTable.Lookup(356445), OdbcType.Double);
            this.archiveUpdateCommand.Parameters.Add(StringTable.Lookup(355625), OdbcType.Double);
            this.archiveUpdateCommand.Parameters.Add(StringTable.Lookup(30406), OdbcType.Int);
            // The figures come first and the item code last. WriteImport uses it to write the
            // import copy rows.
            this.archiveAdjustCommand.CommandText = StringTable.Lookup(945125);
            this.archiveAdjustCommand.Parameters.Add(StringTable.Lookup(356437), OdbcType.Double);
            this.archiveAdjustCommand.Parameters.Add(StringTable.Lookup(356445), OdbcType.Double);
            this.archiveAdjustCommand.Parameters.Add(StringTable.Lookup(355625), OdbcType.Double);
            this.archiveAdjustCommand.Parameters.Add(StringTable.Lookup(24433), OdbcType.NVarChar, 40);
            // Same text and parameter order as the local insert command in BuildArchive.
            this.archiveInsertCommand.CommandText = StringTable.Lookup(944183);
            this.archiveInsertCommand.Parameters.Add(StringTable.Lookup(24433), OdbcType.NVarChar, 40);
            this.archiveInsertCommand.Parameters.Add(StringTable.Lookup(355625), OdbcType.Double);
            this.archiveInsertCommand.Parameters.Add(StringTable.Lookup(356437), OdbcType.Double);
            this.archiveInsertCommand.Parameters.Add(StringTable.Lookup(356445), OdbcType.Double);
            this.archiveInsertCommand.Parameters.Add(StringTable.Lookup(30411), OdbcType.DateTime);
            this.dateDeleteCommand.CommandText = StringTable.Lookup(944223);
            this.dateDeleteCommand.Parameters.Add(StringTable.Lookup(30411), OdbcType.DateTime);
            this.codeSelectCommand.CommandText = StringTable.Lookup(944513);
            this.codeSelectCommand.Parameters.Add(StringTable.Lookup(24433), OdbcType.NVarChar, 40);
            this.priceUpdateCommand.CommandText = StringTable.Lookup(944606);
            this.priceUpdateCommand.Parameters.Add(StringTable.Lookup(356705), OdbcType.Double);
            this.priceUpdateCommand.Parameters.Add(StringTable.Lookup(30406), OdbcType.Int);
        }

        /// <summary>
        /// Called only from OnFormClosing. It settles pending overall-archive edits before the form
        /// disposes itself.
        /// </summary>
        private void SavePendingChanges()
        {
            try
            {
                // Nothing is saved or reloaded unless a value was edited and the view has rows.
                if (this.isDirty && this.BindingContext[(object)(DataView)this.archiveEditView].Count > 0)
                {
                    // Only the overall archive's view is consulted; branch-tab edits are neither
                    // saved nor reloaded here. When isDirty is set but isEditing is not, the table
                    // is reloaded without a prompt.
                    if (this.isEditing)
                    {
                        // No discards the edits by reloading. Any other answer, Cancel included,
                        // saves them.
                        this.promptResult = this.formatter.AskQuestion(MenuCommands.PromptKind.szamEditingItems);
                        if (this.promptResult == DialogResult.No)
                            this.ReloadArchive();
                        else
                            this.SaveArchive();
                    }
                    else
                        this.ReloadArchive();
                }
            }
            catch (Exception ex)
            {
                // Errors from the save or reload are shown and not rethrown, so closing carries
                // on.
                int num = (int)MessageBox.Show(ex.Message, MainForm.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
            // Cleared on every path, including after an exception was shown.
            this.isEditing = false;
        }

        /// <summary>
        /// Toolbar state is delegated to the formatter, with an empty string as the third argument.
        /// </summary>
        private void SetViewMode(MenuCommands.ViewMode mode)
        {
            this.formatter.SetToolbarState((Form)this, mode, "");
        }

        /// <summary>
        /// Runs once while closing, after MainForm's state fields have been reset.
        /// </summary>
        private void RefreshParent()
        {
            // This makes two successive changes on the parent, each raising its BackColorChanged.
            // If the parent is already AliceBlue, neither assignment changes anything.
            Color backColor = this.ParentForm.BackColor;
            this.ParentForm.BackColor = Color.AliceBlue;
            this.ParentForm.BackColor = backColor;
        }

        private void OnFormClosing(object sender, CancelEventArgs e)
        {
            // The layout is saved before SavePendingChanges, which may prompt and touch the
            // database. The form then disposes itself from inside this handler.
            this.formatter.SaveFormSize((Form)this, this.initialWidth, this.initialHeight);
            this.PersistLayout(true);
            this.SavePendingChanges();
            // MainForm's click handling, exit state and current view mode are reset before the
            // parent is repainted and the form disposes itself.
            MainForm.clickHandlingEnabled = true;
            MainForm.ExitState = MenuCommands.ExitMode.szboosTopic;
            MainForm.CurrentViewMode = MenuCommands.ViewMode.szacNULL;
            this.RefreshParent();
            this.Dispose();
        }

        /// <summary>
        /// Only the overall grid's layout is read and written here. The branch grid's layout is not
        /// persisted.
        /// </summary>
        private void PersistLayout(bool save)
        {
            // The registry key includes this.Text, so a different window title reads and writes a
            // different saved layout.
            if (save)
                this.archiveGridView.SaveLayoutToRegistry(StringTable.Lookup(675431) + this.Text + this.archiveGridView.Name);
            else
                this.archiveGridView.RestoreLayoutFromRegistry(StringTable.Lookup(675431) + this.Text + this.archiveGridView.Name);
        }

        private void OnBackColorChanged(object sender, EventArgs e)
        {
            // This handler acts on every second notification only. The first one just arms
            // backColorPending; the next one clears the flag and dispatches on MainForm.BusyMode.
            // Restoring originalBackColor raises this event again only if the colour actually
            // changes, and that call re-arms the flag for the next pair.
            if (this.backColorPending)
            {
                this.backColorPending = false;
                this.BackColor = this.originalBackColor;
                // Only these three BusyMode values trigger work. Any other value leaves just the
                // restored colour.
                switch (MainForm.BusyMode)
                {
                    case MenuCommands.ViewMode2.szabnDelete:
                        // Delete needs a date picked in comboBox2 and a Yes to the prompt. Any
                        // other answer leaves the archive untouched.
                        if (this.comboBox2.SelectedIndex == -1 || this.formatter.AskQuestion(MenuCommands.PromptKind.szamDeleteItem) != DialogResult.Yes)
                            break;
                        this.DeleteArchive();
                        break;
                    case MenuCommands.ViewMode2.szabnSave:
                        // Tab 0 works on the overall archive. Any other selected tab goes to the
                        // branch archive.
                        if (this.tabControl.SelectedIndex == 0)
                        {
                            this.SaveArchive();
                            break;
                        }
                        this.SaveBranchArchive();
                        break;
                    // Undo throws away edits on the selected side by reloading it from the
                    // database.
                    case MenuCommands.ViewMode2.szabnUndo:
                        if (this.tabControl.SelectedIndex == 0)
                        {
                            this.ReloadArchive();
                            break;
                        }
                        this.ReloadBranchArchive();
                        break;
                }
            }
            else
                this.backColorPending = true;
        }

        /// <summary>
        /// Entered on the first edited value. The help toolbar stays until a save or reload calls
        /// SetViewMode(viewMode).
        /// </summary>
        private void BeginEdit()
        {
            this.isEditing = true;
            this.SetViewMode(MenuCommands.ViewMode.szacHelp);
        }

        /// <summary>
        /// Writes the overall archive grid's edits in one transaction, then restores the focused
        /// cell.
        /// </summary>
        private void SaveArchive()
        {
            // The focused column and row are captured before the editor is closed.
            // RestoreGridFocus puts them back at the end.
            string fieldName = this.archiveGridView.FocusedColumn.FieldName;
            int focusedRowHandle = this.archiveGridView.FocusedRowHandle;
            // Moving focus to the read-only type cell and closing the editor pushes the value
            // being typed into the row. This has to happen before the row state filter is read.
            this.archiveGridView.SelectCell(this.archiveGridView.FocusedRowHandle, this.colType);
            this.archiveGridView.CloseEditor();
            this.archiveGridView.UpdateCurrentRow();
            // EndCurrentEdit goes through archiveEditView's binding. It shares archiveTable with
            // archiveDataView, so the same row states are seen whichever view the grid is bound
            // to.
            this.BindingContext[(object)(DataView)this.archiveEditView].EndCurrentEdit();
            if (MainForm.ConnectionPrimary.State == ConnectionState.Closed)
                MainForm.ConnectionPrimary.Open();
            // The transaction is kept in MainForm.Transaction, which is where HandleError looks
            // when it rolls back.
            MainForm.Transaction = MainForm.ConnectionPrimary.BeginTransaction(IsolationLevel.ReadCommitted);
            // Updates are sent first, then inserts. Only rows in the ModifiedCurrent and Added
            // states are written. Both loops index the filtered view, so Count changes with each
            // filter.
            this.archiveEditView.RowStateFilter = DataViewRowState.ModifiedCurrent;
            this.transactionOk = true;
            // In ADO.NET, a command on a connection with a pending local transaction must carry
            // that transaction, or execution throws. Each command is given the transaction before
            // its loop runs.
            if (this.archiveEditView.Count > 0)
                this.archiveUpdateCommand.Transaction = MainForm.Transaction;
            for (int index = 0; index < this.archiveEditView.Count; ++index)
            {
                // Parameters are set by name. The key column comes last, which matches the order
                // in which PrepareCommands declared them.
                this.archiveUpdateCommand.Parameters[StringTable.Lookup(356437)].Value = this.archiveEditView[index][StringTable.Lookup(356437)];
                this.archiveUpdateCommand.Parameters[StringTable.Lookup(356445)].Value = this.archiveEditView[index][StringTable.Lookup(356445)];
                this.archiveUpdateCommand.Parameters[StringTable.Lookup(355625)].Value = this.archiveEditView[index][StringTable.Lookup(355625)];
                this.archiveUpdateCommand.Parameters[StringTable.Lookup(30406)].Value = this.archiveEditView[index][StringTable.Lookup(30406)];
                try
                {
                    this.archiveUpdateCommand.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    this.HandleError(ex.Message);
                }
            }
            this.archiveEditView.RowStateFilter = DataViewRowState.Added;
            if (this.archiveEditView.Count > 0)
                this.archiveInsertCommand.Transaction = MainForm.Transaction;
            for (int index = 0; index < this.archiveEditView.Count; ++index)
            {
                this.archiveInsertCommand.Parameters[StringTable.Lookup(24433)].Value = this.archiveEditView[index][StringTable.Lookup(24433)];
                this.archiveInsertCommand.Parameters[StringTable.Lookup(356437)].Value = this.archiveEditView[index][StringTable.Lookup(356437)];
                this.archiveInsertCommand.Parameters[StringTable.Lookup(356445)].Value = this.archiveEditView[index][StringTable.Lookup(356445)];
                this.archiveInsertCommand.Parameters[StringTable.Lookup(355625)].Value = this.archiveEditView[index][StringTable.Lookup(355625)];
                // New rows are always dated periodStart.
                this.archiveInsertCommand.Parameters[StringTable.Lookup(30411)].Value = (object)this.periodStart;
                try
                {
                    this.archiveInsertCommand.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    this.HandleError(ex.Message);
                }
            }
            // Commit runs only if no statement failed. Otherwise HandleError has already rolled
            // back.
            if (this.transactionOk)
            {
                try
                {
                    MainForm.Transaction.Commit();
                }
                catch (Exception ex)
                {
                    this.HandleError(ex.Message);
                }
            }
            // The connection is closed whether the commit ran or HandleError rolled back.
            MainForm.ConnectionPrimary.Close();
            // Back to CurrentRows so that the grid shows every row again.
            this.archiveEditView.RowStateFilter = DataViewRowState.CurrentRows;
            // Edit state is cleared even when a write failed and was rolled back.
            this.isEditing = false;
            this.isDirty = false;
            this.SetViewMode(this.viewMode);
            MainForm.RestoreGridFocus(this.archiveGridView, fieldName, focusedRowHandle);
        }

        /// <summary>
        /// Writes the branch archive grid's edits in one transaction, then restores the focused
        /// cell and the branch filter.
        /// </summary>
        private void SaveBranchArchive()
        {
            // The focused column and row are captured first, as in SaveArchive, and restored
            // through RestoreGridFocus at the end.
            string fieldName = this.branchGridView.FocusedColumn.FieldName;
            int focusedRowHandle = this.branchGridView.FocusedRowHandle;
            this.branchGridView.SelectCell(this.branchGridView.FocusedRowHandle, this.colBranchType);
            this.branchGridView.CloseEditor();
            this.branchGridView.UpdateCurrentRow();
            // Commits the pending grid edit before the row states are read.
            this.BindingContext[(object)(DataView)this.branchDataView].EndCurrentEdit();
            // RowFilter and RowStateFilter combine. The branch filter is therefore lifted first so
            // that edits made under every branch are sent, and it is put back after the commit.
            this.branchDataView.RowFilter = "";
            if (MainForm.ConnectionPrimary.State == ConnectionState.Closed)
                MainForm.ConnectionPrimary.Open();
            // A new transaction replaces whatever MainForm.Transaction held before. The update and
            // insert commands are pointed at it only when their filtered view has rows.
            MainForm.Transaction = MainForm.ConnectionPrimary.BeginTransaction(IsolationLevel.ReadCommitted);
            this.branchDataView.RowStateFilter = DataViewRowState.ModifiedCurrent;
            this.transactionOk = true;
            if (this.branchDataView.Count > 0)
                this.branchUpdateCommand.Transaction = MainForm.Transaction;
            for (int index = 0; index < this.branchDataView.Count; ++index)
            {
                this.branchUpdateCommand.Parameters[StringTable.Lookup(356437)].Value = this.branchDataView[index][StringTable.Lookup(356437)];
                this.branchUpdateCommand.Parameters[StringTable.Lookup(356445)].Value = this.branchDataView[index][StringTable.Lookup(356445)];
                this.branchUpdateCommand.Parameters[StringTable.Lookup(355625)].Value = this.branchDataView[index][StringTable.Lookup(355625)];
                this.branchUpdateCommand.Parameters[StringTable.Lookup(30406)].Value = this.branchDataView[index][StringTable.Lookup(30406)];
                try
                {
                    this.branchUpdateCommand.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    this.HandleError(ex.Message);
                }
            }
            this.branchDataView.RowStateFilter = DataViewRowState.Added;
            if (this.branchDataView.Count > 0)
                this.branchInsertCommand.Transaction = MainForm.Transaction;
            for (int index = 0; index < this.branchDataView.Count; ++index)
            {
                // Added rows take their branch value from the row itself. For new rows,
                // OnBranchSelected's DefaultValue fills it with the selected branch.
                this.branchInsertCommand.Parameters[StringTable.Lookup(26167)].Value = this.branchDataView[index][StringTable.Lookup(26167)];
                this.branchInsertCommand.Parameters[StringTable.Lookup(24433)].Value = this.branchDataView[index][StringTable.Lookup(24433)];
                this.branchInsertCommand.Parameters[StringTable.Lookup(356437)].Value = this.branchDataView[index][StringTable.Lookup(356437)];
                this.branchInsertCommand.Parameters[StringTable.Lookup(356445)].Value = this.branchDataView[index][StringTable.Lookup(356445)];
                this.branchInsertCommand.Parameters[StringTable.Lookup(355625)].Value = this.branchDataView[index][StringTable.Lookup(355625)];
                // Inserted branch rows are dated periodStart.
                this.branchInsertCommand.Parameters[StringTable.Lookup(349473)].Value = (object)this.periodStart;
                try
                {
                    this.branchInsertCommand.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    this.HandleError(ex.Message);
                }
            }
            if (this.transactionOk)
            {
                try
                {
                    MainForm.Transaction.Commit();
                }
                catch (Exception ex)
                {
                    this.HandleError(ex.Message);
                }
            }
            // The connection is closed after the commit or the rollback alike.
            MainForm.ConnectionPrimary.Close();
            this.branchDataView.RowStateFilter = DataViewRowState.CurrentRows;
            // Re-applies the branch filter chosen in comboBox1. The blank entry leaves the filter
            // off.
            if (!string.IsNullOrEmpty(this.comboBox1.SelectedValue.ToString()))
                this.branchDataView.RowFilter = StringTable.Lookup(943635) + this.comboBox1.SelectedValue.ToString() + StringTable.Lookup(675629);
            // The flags are cleared whatever the outcome of the writes.
            this.isEditing = false;
            this.isDirty = false;
            this.SetViewMode(this.viewMode);
            MainForm.RestoreGridFocus(this.branchGridView, fieldName, focusedRowHandle);
        }

        /// <summary>
        /// Reloads from the database, dropping unsaved edits, and leaves edit and add mode.
        /// </summary>
        private void ReloadArchive()
        {
            // A failed query is ignored and leaves the table cleared.
            if (MainForm.ConnectionPrimary.State == ConnectionState.Closed)
                MainForm.ConnectionPrimary.Open();
            try
            {
                this.archiveDataView.Table.Clear();
                this.archiveDataView.Table.Load((IDataReader)this.archiveSelectCommand.ExecuteReader());
            }
            catch
            {
            }
            MainForm.ConnectionPrimary.Close();
            // isAdding is cleared here together with the edit flags, so OnValueChanged reacts to
            // the next edit again.
            this.isAdding = false;
            this.isEditing = false;
            this.isDirty = false;
            this.SetViewMode(this.viewMode);
        }

        /// <summary>
        /// Works like ReloadArchive, but on inventoryData.Archive. The branch filter lives on the
        /// views, so it survives the reload.
        /// </summary>
        private void ReloadBranchArchive()
        {
            if (MainForm.ConnectionPrimary.State == ConnectionState.Closed)
                MainForm.ConnectionPrimary.Open();
            try
            {
                // Cleared before loading so that rows are replaced, not appended.
                this.inventoryData.Archive.Clear();
                this.inventoryData.Archive.Load((IDataReader)this.branchSelectCommand.ExecuteReader());
            }
            catch
            {
            }
            MainForm.ConnectionPrimary.Close();
            this.isAdding = false;
            this.isEditing = false;
            this.isDirty = false;
            this.SetViewMode(this.viewMode);
        }

        /// <summary>
        /// Reached from OnBackColorChanged only after a date has been selected and the delete
        /// confirmed.
        /// </summary>
        private void DeleteArchive()
        {
            // comboBox2's text is parsed with the current culture, matching the ToShortDateString
            // format it was filled with.
            this.archiveDeleteCommand.Parameters[StringTable.Lookup(30411)].Value = (object)DateTime.Parse(this.comboBox2.Text);
            if (MainForm.ConnectionPrimary.State == ConnectionState.Closed)
                MainForm.ConnectionPrimary.Open();
            try
            {
                this.archiveDeleteCommand.ExecuteNonQuery();
                // The date is removed from the combo only if the delete did not throw.
                this.comboBox2.Items.RemoveAt(this.comboBox2.SelectedIndex);
            }
            catch
            {
            }
            // The connection is closed whether the delete succeeded or not.
            MainForm.ConnectionPrimary.Close();
            // The loaded overall archive is cleared whatever the outcome.
            this.archiveDataView.Table.Clear();
        }

        private void HandleError(string message)
        {
            // Callers test transactionOk before committing. Once the flag is cleared, the pending
            // commit is skipped and the import writers skip their remaining rows. A failed
            // rollback is ignored.
            this.transactionOk = false;
            try
            {
                MainForm.Transaction.Rollback();
            }
            catch
            {
            }
            int num = (int)MessageBox.Show(message, MainForm.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Background painting is delegated to the formatter.
        /// </summary>
        private void OnFormPaint(object sender, PaintEventArgs e)
        {
            this.formatter.PaintBackground(sender, e);
        }

        /// <summary>
        /// Runs on Shown and, from OnFormLoad on, on every SizeChanged. OnFormLoad also calls it
        /// directly when MainForm.IsEncrypted is set.
        /// </summary>
        private void OnFormShown(object sender, EventArgs e)
        {
            this.formatter.ResizeControls((Form)this, this.initialWidth, this.initialHeight);
            // Select(0, 0) leaves the combo text unselected.
            this.comboBox1.Select(0, 0);
        }

        protected override void WndProc(ref Message m)
        {
            // Only these two wParam values of this message change MainForm.IsEncrypted. The second
            // value sets it and the first clears it. Every message, these two included, still goes
            // on to base.WndProc.
            if (m.Msg == 274 && ((m.WParam.ToInt32() & 0xFFF0) == 61728 | (m.WParam.ToInt32() & 0xFFF0) == 61488))
            {
                MainForm.IsEncrypted = false;
                if ((m.WParam.ToInt32() & 0xFFF0) == 61488)
                    MainForm.IsEncrypted = true;
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Attached to the quantity and amount editors of both grids and to the branch code lookup.
        /// The overall grid's code lookup is not attached, so picking a code there alone does not
        /// enter edit mode.
        /// </summary>
        private void OnValueChanged(object sender, EventArgs e)
        {
            // Only the first change made while idle enters edit mode; later changes find isEditing
            // already set. isDirty stays true until a save or reload clears it.
            if (this.isAdding || this.isEditing)
                return;
            this.BeginEdit();
            this.isDirty = true;
        }

        private void OnCodeValidating(object sender, CancelEventArgs e)
        {
            // A cleared code cell skips both the duplicate check and the name fill.
            if (this.archiveGridView.EditingValue == null)
                return;
            // archiveDataView is sorted by code, which Find needs.
            if (this.archiveDataView.Find(this.archiveGridView.EditingValue) != -1)
            {
                this.formatter.ShowWarning(MenuCommands.WarningKind.szwaDuplicateRecord);
                // On a duplicate the warning is shown and the editor is closed and committed.
                // e.Cancel is not set, so validation does not hold the editor open.
                this.archiveGridView.CloseEditor();
                this.archiveGridView.UpdateCurrentRow();
            }
            else
            {
                // Copies the product name into the read-only name column and moves focus on to
                // quantity.
                DataRowView sourceRowByDisplayValue = (DataRowView)this.codeLookup.GetDataSourceRowByDisplayValue(this.archiveGridView.EditingValue);
                this.archiveGridView.SetRowCellValue(this.archiveGridView.FocusedRowHandle, this.colName, (object)sourceRowByDisplayValue[StringTable.Lookup(28831)].ToString());
                // Focus moves past the read-only name column straight to quantity.
                this.archiveGridView.FocusedColumn = this.colQuantity;
            }
        }

        /// <summary>
        /// The same duplicate check and name fill as OnCodeValidating, for the branch grid and its
        /// lookup.
        /// </summary>
        private void OnBranchCodeValidating(object sender, CancelEventArgs e)
        {
            if (this.branchGridView.EditingValue == null)
                return;
            // branchSortedView carries the same row filter as the grid. Duplicates are therefore
            // checked only within the selected branch, or across all branches when the blank entry
            // is selected.
            if (this.branchSortedView.Find(this.branchGridView.EditingValue) != -1)
            {
                this.formatter.ShowWarning(MenuCommands.WarningKind.szwaDuplicateRecord);
                this.branchGridView.CloseEditor();
                this.branchGridView.UpdateCurrentRow();
            }
            else
            {
                DataRowView sourceRowByDisplayValue = (DataRowView)this.branchCodeLookup.GetDataSourceRowByDisplayValue(this.branchGridView.EditingValue);
                this.branchGridView.SetRowCellValue(this.branchGridView.FocusedRowHandle, this.colBranchName, (object)sourceRowByDisplayValue[StringTable.Lookup(28831)].ToString());
                this.branchGridView.FocusedColumn = this.colBranchQuantity;
            }
        }

        private void OnBranchSelected(object sender, EventArgs e)
        {
            // SelectedValue is the MiscTable value member set on comboBox1. The blank entry yields
            // an empty string.
            if (string.IsNullOrEmpty(this.comboBox1.SelectedValue.ToString()))
            {
                // Clearing the filter leaves the branch column's DefaultValue at the last branch
                // chosen, so new rows still take that branch.
                this.branchDataView.RowFilter = "";
                this.branchSortedView.RowFilter = this.branchDataView.RowFilter;
            }
            else
            {
                this.branchDataView.RowFilter = StringTable.Lookup(943635) + this.comboBox1.SelectedValue.ToString() + StringTable.Lookup(675629);
                this.branchSortedView.RowFilter = this.branchDataView.RowFilter;
                // New grid rows take the selected branch as their branch value.
                this.branchDataView.Table.Columns[StringTable.Lookup(26167)].DefaultValue = (object)this.comboBox1.SelectedValue.ToString();
            }
            // The row count shown for tab 1 follows the new filter.
            this.UpdateStatus();
        }

        /// <summary>
        /// Loads the archive for the date typed or picked in comboBox2, showing a wait cursor
        /// meanwhile.
        /// </summary>
        private void OnLoadClick(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            this.LoadArchive();
            Cursor.Current = Cursors.Default;
        }

        private void LoadArchive()
        {
            if (MainForm.ConnectionPrimary.State == ConnectionState.Closed)
                MainForm.ConnectionPrimary.Open();
            // This overrides the periodStart bound in PrepareCommands. Later ReloadArchive and
            // BuildArchive calls reuse the last date loaded here.
            DateTime archiveDate;
            // An unparseable date closes the connection and leaves the grid as it was.
            if (!DateTime.TryParse(this.comboBox2.Text, out archiveDate))
            {
                MainForm.ConnectionPrimary.Close();
                return;
            }
            this.archiveSelectCommand.Parameters[StringTable.Lookup(30411)].Value = (object)archiveDate;
            try
            {
                // The table is cleared before the load, so a failed query leaves it empty.
                this.archiveDataView.Table.Clear();
                this.archiveDataView.Table.Load((IDataReader)this.archiveSelectCommand.ExecuteReader());
            }
            catch
            {
            }
            MainForm.ConnectionPrimary.Close();
        }

        private void OnCreateArchiveClick(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            MainForm.SplashManager.ShowWaitForm();
            // The grid is detached while the tables are rebuilt and reattached at the end.
            this.archiveGrid.DataSource = (object)null;
            // Existing archive rows at periodStart are deleted first. BuildArchive inserts its
            // rows with that same date, so a rebuild replaces rows rather than adding to them.
            this.archiveDeleteCommand.Parameters[StringTable.Lookup(30411)].Value = (object)this.periodStart;
            // The in-memory table is emptied too. BuildArchive reloads it from the database at its
            // end.
            this.archiveDataView.Table.Clear();
            if (MainForm.ConnectionPrimary.State == ConnectionState.Closed)
                MainForm.ConnectionPrimary.Open();
            try
            {
                // A failed delete is ignored, and the build still runs.
                this.archiveDeleteCommand.ExecuteNonQuery();
            }
            catch
            {
            }
            // BuildArchive runs on the connection opened here and opens its own transaction for
            // the inserts.
            this.BuildArchive();
            MainForm.SplashManager.CloseWaitForm();
            Cursor.Current = Cursors.Default;
            MainForm.ProgressBar.Visible = false;
            MainForm.ConnectionPrimary.Close();
            // Reattached to archiveEditView, which shares archiveTable with archiveDataView.
            this.archiveGrid.DataSource = (object)this.archiveEditView;
        }

        /// <summary>
        /// Rebuilds the overall archive for the year before periodStart. It loads the base rows,
        /// opening figures and the year's movements, converts quantities, computes running quantity
        /// and value per code, and inserts the closing rows.
        /// </summary>
        private void BuildArchive()
        {
            MainForm.ProgressBar.Visible = true;
            MainForm.ProgressBar.Value = 10;
            this.movementsView.RowFilter = "";
            // The marker here is the raw string-table value, whereas BuildBranchArchive passes its
            // marker through MainForm.LookupString first.
            string source = StringTable.Lookup(724429);
            // The window runs from one year before periodStart up to periodStart.
            DateTime fromDate = this.periodStart.AddYears(-1);
            DateTime toDate = this.periodStart;
            this.movementsView.RowFilter = "";
            // These commands are created on every call and bound to the shared connection.
            OdbcCommand insertCommand = new OdbcCommand();
            OdbcCommand openingCommand = new OdbcCommand();
            OdbcCommand periodCommand = new OdbcCommand();
            OdbcCommand baseCommand = new OdbcCommand();
            openingCommand.Connection = MainForm.ConnectionPrimary;
            periodCommand.Connection = MainForm.ConnectionPrimary;
            insertCommand.Connection = MainForm.ConnectionPrimary;
            baseCommand.Connection = MainForm.ConnectionPrimary;
            // The reading commands take whatever MainForm.Transaction holds now. Only
            // insertCommand is moved to the new transaction opened before the insert loop.
            baseCommand.Transaction = MainForm.Transaction;
            openingCommand.Transaction = MainForm.Transaction;
            periodCommand.Transaction = MainForm.Transaction;
            insertCommand.Transaction = MainForm.Transaction;
            // Same command text and parameter order as archiveInsertCommand.
            insertCommand.CommandText = StringTable.Lookup(944183);
            insertCommand.Parameters.Add(StringTable.Lookup(24433), OdbcType.NVarChar, 40);
            insertCommand.Parameters.Add(StringTable.Lookup(355625), OdbcType.Double);
            insertCommand.Parameters.Add(StringTable.Lookup(356437), OdbcType.Double);
            insertCommand.Parameters.Add(StringTable.Lookup(356445), OdbcType.Double);
            insertCommand.Parameters.Add(StringTable.Lookup(30411), OdbcType.DateTime);
            baseCommand.CommandText = StringTable.Lookup(943646);
            openingCommand.CommandText = StringTable.Lookup(943709);
            // The opening query takes only the window start, while the period queries take both
            // start and end.
            openingCommand.Parameters.Add(StringTable.Lookup(28640), OdbcType.DateTime, 0);
            periodCommand.Parameters.Add(StringTable.Lookup(28640), OdbcType.DateTime, 0);
            periodCommand.Parameters.Add(StringTable.Lookup(28563), OdbcType.DateTime, 0);
            try
            {
                // movementsView.Table is reportData.Movements and openingView.Table is
                // movementsTable. Both are emptied so that an earlier build leaves nothing behind.
                this.movementsView.Table.Clear();
            }
            catch
            {
            }
            try
            {
                this.openingView.Table.Clear();
            }
            catch
            {
            }
            try
            {
                // Base rows are loaded first, and they are the only rows present while opening
                // figures are matched below.
                this.reportData.Movements.Load((IDataReader)baseCommand.ExecuteReader());
            }
            catch
            {
            }
            for (int index = 0; index < this.movementsView.Count; ++index)
            {
                // Rows from the base query are stamped with the window start and the source
                // marker. The filters at the conversion steps select rows by that marker.
                this.movementsView[index][StringTable.Lookup(29595)] = (object)fromDate;
                this.movementsView[index][StringTable.Lookup(26672)] = (object)source;
                this.movementsView[index].EndEdit();
            }
            this.movementsView.RowFilter = StringTable.Lookup(893173);
            this.movementsView.RowFilter = "";
            // Opening figures are read as of fromDate, one year before periodStart.
            openingCommand.Parameters[StringTable.Lookup(28640)].Value = (object)fromDate;
            try
            {
                this.openingView.Table.Load((IDataReader)openingCommand.ExecuteReader());
            }
            catch
            {
            }
            // This loop runs before the period queries are loaded, so only base rows can take
            // opening figures.
            for (int index = 0; index < this.movementsView.Count; ++index)
            {
                try
                {
                    // Opening figures are matched to movement rows by item code. The incoming
                    // quantity and value columns are overwritten from the match.
                    int found = this.openingView.Find(this.movementsView[index][StringTable.Lookup(24433)]);
                    if (found != -1)
                    {
                        this.movementsView[index][StringTable.Lookup(353272)] = this.openingView[found][StringTable.Lookup(353272)];
                        this.movementsView[index][StringTable.Lookup(552828)] = this.openingView[found][StringTable.Lookup(552828)];
                        this.movementsView[index].EndEdit();
                    }
                }
                catch
                {
                }
            }
            MainForm.ProgressBar.Value = 20;
            // All three period queries use the same window, from fromDate to toDate.
            periodCommand.Parameters[StringTable.Lookup(28640)].Value = (object)fromDate;
            periodCommand.Parameters[StringTable.Lookup(28563)].Value = (object)toDate;
            // MainForm.SelectedCode is spliced into the SQL text. The three period queries append
            // to reportData.Movements, and nothing is cleared between them.
            periodCommand.CommandText = StringTable.Lookup(944057) + MainForm.SelectedCode + StringTable.Lookup(942970);
            try
            {
                this.reportData.Movements.Load((IDataReader)periodCommand.ExecuteReader());
            }
            catch
            {
            }
            periodCommand.CommandText = StringTable.Lookup(942497) + MainForm.SelectedCode + StringTable.Lookup(941410);
            try
            {
                this.reportData.Movements.Load((IDataReader)periodCommand.ExecuteReader());
            }
            catch
            {
            }
            periodCommand.CommandText = StringTable.Lookup(940658) + MainForm.SelectedCode + StringTable.Lookup(940317);
            try
            {
                this.reportData.Movements.Load((IDataReader)periodCommand.ExecuteReader());
            }
            catch
            {
            }
            MainForm.ProgressBar.Value = 40;
            this.movementsView.RowFilter = "";
            this.movementsView.RowFilter = StringTable.Lookup(939844) + source + StringTable.Lookup(675629);
            int productIndex = 0;
            for (int index = 0; index < this.movementsView.Count; ++index)
            {
                // productIndex is -1 for codes that are not in productsView. Such rows keep their
                // label and quantities.
                productIndex = this.productsView.Find(this.movementsView[index][StringTable.Lookup(24433)]);
                // Rows whose rate label differs from the product's are converted. A positive
                // incoming quantity is replaced from another column of the same row; failing that,
                // a positive outgoing quantity is. The row then takes the product's label. Rows
                // with neither quantity positive keep their own label.
                if (productIndex != -1 && this.movementsView[index][StringTable.Lookup(101158)].ToString() != this.productsView[productIndex][StringTable.Lookup(101158)].ToString())
                {
                    double quantity = 0.0;
                    try
                    {
                        // A blank or unparseable quantity stays at 0 and so does not count as
                        // positive.
                        quantity = double.Parse(this.movementsView[index][StringTable.Lookup(353272)].ToString());
                    }
                    catch
                    {
                    }
                    if (quantity > 0.0)
                    {
                        this.movementsView[index][StringTable.Lookup(353272)] = this.movementsView[index][StringTable.Lookup(100266)];
                        this.movementsView[index][StringTable.Lookup(101158)] = this.productsView[productIndex][StringTable.Lookup(101158)];
                    }
                    else
                    {
                        try
                        {
                            quantity = double.Parse(this.movementsView[index][StringTable.Lookup(353170)].ToString());
                        }
                        catch
                        {
                        }
                        if (quantity > 0.0)
                        {
                            this.movementsView[index][StringTable.Lookup(353170)] = this.movementsView[index][StringTable.Lookup(100266)];
                            this.movementsView[index][StringTable.Lookup(101158)] = this.productsView[productIndex][StringTable.Lookup(101158)];
                        }
                    }
                    this.movementsView[index].EndEdit();
                }
            }
            this.movementsView.RowFilter = StringTable.Lookup(939958) + source + StringTable.Lookup(675629);
            for (int index = 0; index < this.movementsView.Count; ++index)
            {
                // The factor is looked up by code and rate label. The loop above may just have
                // replaced that label with the product's own.
                double factor = MainForm.GetRateFactor(this.movementsView[index][StringTable.Lookup(24433)].ToString(), this.movementsView[index][StringTable.Lookup(101158)].ToString());
                // Factors of 1 or less leave the row as it is. Only one side is scaled: incoming
                // if positive, else outgoing. Example: incoming 3 with factor 12 gives 36, rounded
                // to MainForm.MaxItems places.
                if (factor > 1.0)
                {
                    double quantityIn = 0.0;
                    double quantityOut = 0.0;
                    try
                    {
                        quantityIn = double.Parse(this.movementsView[index][StringTable.Lookup(353272)].ToString());
                    }
                    catch
                    {
                    }
                    try
                    {
                        quantityOut = double.Parse(this.movementsView[index][StringTable.Lookup(353170)].ToString());
                    }
                    catch
                    {
                    }
                    if (quantityIn > 0.0)
                    {
                        this.movementsView[index][StringTable.Lookup(353272)] = (object)Math.Round(quantityIn * factor, MainForm.MaxItems, MainForm.RoundingMode);
                        this.movementsView[index].EndEdit();
                    }
                    else if (quantityOut > 0.0)
                    {
                        this.movementsView[index][StringTable.Lookup(353170)] = (object)Math.Round(quantityOut * factor, MainForm.MaxItems, MainForm.RoundingMode);
                        this.movementsView[index].EndEdit();
                    }
                }
            }
            MainForm.ProgressBar.Value = 50;
            this.movementsView.RowFilter = "";
            // The running totals below assume that rows of one item code sit together under this
            // sort. The totals restart whenever the code changes.
            this.movementsView.Sort = StringTable.Lookup(939926);
            // The running quantity, running value and current code carry across rows and restart
            // when the code changes.
            double runningQuantity = 0.0;
            double runningValue = 0.0;
            string currentCode = "";
            for (int index = 0; index < this.movementsView.Count; ++index)
            {
                double quantityIn = 0.0;
                double quantityOut = 0.0;
                double value = 0.0;
                try
                {
                    // Blank or unparseable cells read as 0 in all three parses.
                    quantityIn = double.Parse(this.movementsView[index][StringTable.Lookup(353272)].ToString());
                }
                catch
                {
                }
                try
                {
                    quantityOut = double.Parse(this.movementsView[index][StringTable.Lookup(353170)].ToString());
                }
                catch
                {
                }
                try
                {
                    value = double.Parse(this.movementsView[index][StringTable.Lookup(552828)].ToString());
                }
                catch
                {
                }
                // For the same code, quantity = previous + in − out, rounded through decimal to
                // MainForm.MaxItems places. A row with positive incoming quantity adds its value
                // unrounded; any other row subtracts its value and rounds to
                // MainForm.DecimalPlaces. Example for one code: in 10 worth 100, out 4 worth 40,
                // in 5 worth 60 gives quantities 10, 6, 11 and values 100, 60, 120.
                if (currentCode == this.movementsView[index][StringTable.Lookup(24433)].ToString())
                {
                    runningQuantity = Convert.ToDouble((object)Math.Round(Convert.ToDecimal(runningQuantity + quantityIn - quantityOut), MainForm.MaxItems, MainForm.RoundingMode));
                    if (quantityIn > 0.0)
                        runningValue += value;
                    else
                        runningValue = Convert.ToDouble((object)Math.Round(Convert.ToDecimal(runningValue - value), MainForm.DecimalPlaces, MainForm.RoundingMode));
                }
                else
                {
                    currentCode = this.movementsView[index][StringTable.Lookup(24433)].ToString();
                    // The quantity restarts from this row alone. With in 0 and out 4 on a code's
                    // first row, it starts at −4.
                    runningQuantity = Convert.ToDouble((object)Math.Round(Convert.ToDecimal(quantityIn - quantityOut), MainForm.MaxItems, MainForm.RoundingMode));
                    // A code's first row starts the totals fresh. If that row has no positive
                    // incoming quantity, its value counts as negative.
                    if (quantityIn > 0.0)
                        runningValue = value;
                    else
                        runningValue = value * -1.0;
                    // Closes the previous code on its last row. The running value is copied to the
                    // column beside it and the row is flagged. A leftover of exactly 0.01 or −0.01
                    // is zeroed in both columns; the comparison is exact on doubles, so 0.011 is
                    // kept.
                    if (index > 0)
                    {
                        double previous = 0.0;
                        try
                        {
                            previous = double.Parse(this.movementsView[index - 1][StringTable.Lookup(552783)].ToString());
                        }
                        catch
                        {
                        }
                        this.movementsView[index - 1][StringTable.Lookup(552790)] = this.movementsView[index - 1][StringTable.Lookup(552783)];
                        if (previous == 0.01 || previous == -0.01)
                        {
                            this.movementsView[index - 1][StringTable.Lookup(552783)] = (object)0;
                            this.movementsView[index - 1][StringTable.Lookup(552790)] = (object)0;
                        }
                        this.movementsView[index - 1][StringTable.Lookup(552861)] = (object)true;
                        this.movementsView[index - 1].EndEdit();
                    }
                }
                // The last row of the view is closed here, because no code change follows it.
                if (index == this.movementsView.Count - 1)
                {
                    // For the last row, the closing column takes runningValue directly, before the
                    // branch below rewrites the row's figures.
                    this.movementsView[index][StringTable.Lookup(552790)] = (object)runningValue;
                    this.movementsView[index][StringTable.Lookup(552861)] = (object)true;
                }
                // Only the last row of the whole view gets this zero-quantity reset. Closing rows
                // of earlier codes keep their running figures.
                if (index == this.movementsView.Count - 1 && runningQuantity == 0.0)
                {
                    runningQuantity = 0.0;
                    this.movementsView[index][StringTable.Lookup(29676)] = (object)0;
                    this.movementsView[index][StringTable.Lookup(552783)] = (object)0;
                    this.movementsView[index][StringTable.Lookup(552790)] = (object)0;
                    runningValue = 0.0;
                }
                else
                {
                    this.movementsView[index][StringTable.Lookup(29676)] = (object)runningQuantity;
                    this.movementsView[index][StringTable.Lookup(552783)] = (object)runningValue;
                    productIndex = this.productsView.Find(this.movementsView[index][StringTable.Lookup(24433)]);
                    // Value is filled only for products that are found and whose type column
                    // matches one marker. It is the running quantity × a product column; for
                    // example, 11 × 4.5 = 49.5. Other rows keep whatever value they had.
                    if (productIndex != -1 && this.movementsView[index][StringTable.Lookup(101182)].ToString() == StringTable.Lookup(817730))
                    {
                        try
                        {
                            // A product column that does not parse throws inside the try and
                            // leaves the value column as it was.
                            this.movementsView[index][StringTable.Lookup(99025)] = (object)(runningQuantity * double.Parse(this.productsView[productIndex][StringTable.Lookup(354315)].ToString()));
                        }
                        catch
                        {
                        }
                    }
                }
            }
            MainForm.ProgressBar.Value = 80;
            // Only rows passing this filter are written to the archive.
            this.movementsView.RowFilter = StringTable.Lookup(939972);
            // Reset for the inserts. A failed insert clears it and so stops the commit, but the
            // loop itself does not test it.
            this.transactionOk = true;
            // A new transaction is opened for the inserts; this is the one HandleError rolls back
            // on failure.
            MainForm.Transaction = MainForm.ConnectionPrimary.BeginTransaction(IsolationLevel.ReadCommitted);
            insertCommand.Transaction = MainForm.Transaction;
            for (int index = 0; index < this.movementsView.Count; ++index)
            {
                insertCommand.Parameters[StringTable.Lookup(24433)].Value = this.movementsView[index][StringTable.Lookup(24433)];
                // The parameter named after the grid's amount field gets the running value, the
                // quantity parameter gets the running quantity, and the value parameter gets the
                // product-based value computed above.
                insertCommand.Parameters[StringTable.Lookup(355625)].Value = this.movementsView[index][StringTable.Lookup(552783)];
                insertCommand.Parameters[StringTable.Lookup(356437)].Value = this.movementsView[index][StringTable.Lookup(29676)];
                insertCommand.Parameters[StringTable.Lookup(356445)].Value = this.movementsView[index][StringTable.Lookup(99025)];
                // toDate equals periodStart, which is the date OnCreateArchiveClick deletes.
                insertCommand.Parameters[StringTable.Lookup(30411)].Value = (object)toDate;
                try
                {
                    insertCommand.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    this.HandleError(ex.Message);
                }
            }
            if (this.transactionOk)
            {
                try
                {
                    MainForm.Transaction.Commit();
                }
                catch (Exception ex)
                {
                    this.HandleError(ex.Message);
                }
            }
            // The filter is cleared so that later readers of movementsView see every row.
            this.movementsView.RowFilter = "";
            MainForm.ProgressBar.Value = 90;
            try
            {
                // This appends to archiveTable, which OnCreateArchiveClick emptied before the
                // build.
                this.archiveDataView.Table.Load((IDataReader)this.archiveSelectCommand.ExecuteReader());
            }
            catch
            {
            }
            MainForm.ProgressBar.Value = 100;
        }

        private void OnCreateBranchArchiveClick(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            MainForm.SplashManager.ShowWaitForm();
            this.branchGrid.DataSource = (object)null;
            // A one-off command deletes the branch archive rows for periodStart before the
            // rebuild. A failure is ignored.
            OdbcCommand odbcCommand = new OdbcCommand();
            odbcCommand.Connection = MainForm.ConnectionPrimary;
            odbcCommand.CommandText = StringTable.Lookup(939044);
            odbcCommand.Parameters.Add(StringTable.Lookup(28640), OdbcType.DateTime, 0).Value = (object)this.periodStart;
            this.inventoryData.Archive.Clear();
            if (MainForm.ConnectionPrimary.State == ConnectionState.Closed)
                MainForm.ConnectionPrimary.Open();
            try
            {
                odbcCommand.ExecuteNonQuery();
            }
            catch
            {
            }
            // This loop includes the blank entry added at load, so one pass runs with an empty
            // branch code.
            for (int index = 0; index < this.branches.Count; ++index)
            {
                MiscTable item = (MiscTable)this.branches[index];
                // Each branch runs a full build with its own transaction. A failure rolls back
                // only that branch's inserts, and the later branches still run.
                this.BuildBranchArchive(item.Code);
                MainForm.ProgressBar.Value = 100;
            }
            MainForm.SplashManager.CloseWaitForm();
            Cursor.Current = Cursors.Default;
            MainForm.ProgressBar.Visible = false;
            MainForm.ConnectionPrimary.Close();
            // The branch grid is rebound to its filtered view, so the branch filter chosen before
            // the build still applies.
            this.branchGrid.DataSource = (object)this.branchDataView;
        }

        /// <summary>
        /// Same build for one branch. The branch code is added to the movement queries, and each
        /// row also gets a key and a unit price.
        /// </summary>
        private void BuildBranchArchive(string branch)
        {
            this.movementsView.RowFilter = "";
            MainForm.ProgressBar.Visible = true;
            MainForm.ProgressBar.Value = 10;
            // Unlike BuildArchive, the source marker here is passed through MainForm.LookupString.
            string source = MainForm.LookupString(StringTable.Lookup(882028));
            string currentCode = "";
            // The branch code is spliced into the SQL text of the clauses below, so single quotes
            // are doubled. A null branch becomes empty.
            string code = (branch ?? "").Replace("'", "''");
            // Queries 1 and 2 use the first clause, query 3 the second, query 5 the third and
            // query 4 the fourth.
            string branchClause1 = StringTable.Lookup(939037) + code + StringTable.Lookup(737044);
            string branchClause2 = StringTable.Lookup(939130) + code + StringTable.Lookup(737044);
            string branchClause3 = StringTable.Lookup(939094) + code + StringTable.Lookup(737044);
            string branchClause4 = StringTable.Lookup(939187) + code + StringTable.Lookup(737044);
            DateTime fromDate = this.periodStart.AddYears(-1);
            DateTime toDate = this.periodStart;
            this.movementsView.RowFilter = "";
            OdbcCommand baseCommand = new OdbcCommand();
            OdbcCommand openingCommand = new OdbcCommand();
            OdbcCommand movesCommand1 = new OdbcCommand();
            OdbcCommand movesCommand2 = new OdbcCommand();
            OdbcCommand movesCommand3 = new OdbcCommand();
            OdbcCommand movesCommand4 = new OdbcCommand();
            OdbcCommand movesCommand5 = new OdbcCommand();
            baseCommand.Connection = MainForm.ConnectionPrimary;
            openingCommand.Connection = MainForm.ConnectionPrimary;
            movesCommand1.Connection = MainForm.ConnectionPrimary;
            movesCommand2.Connection = MainForm.ConnectionPrimary;
            movesCommand3.Connection = MainForm.ConnectionPrimary;
            movesCommand4.Connection = MainForm.ConnectionPrimary;
            movesCommand5.Connection = MainForm.ConnectionPrimary;
            // The base query text depends on MainForm.DatabaseType.
            if (MainForm.DatabaseType == StringTable.Lookup(681669))
                baseCommand.CommandText = StringTable.Lookup(939148) + MainForm.SelectedCode + StringTable.Lookup(939504);
            else
                baseCommand.CommandText = StringTable.Lookup(939469) + MainForm.SelectedCode + StringTable.Lookup(939504);
            // The opening query also carries the quote-doubled branch code, so opening figures are
            // per branch.
            openingCommand.CommandText = StringTable.Lookup(938786) + code + StringTable.Lookup(939007);
            openingCommand.Parameters.Add(StringTable.Lookup(28640), OdbcType.DateTime, 0);
            movesCommand1.Parameters.Add(StringTable.Lookup(28640), OdbcType.DateTime, 0);
            movesCommand1.Parameters.Add(StringTable.Lookup(28563), OdbcType.DateTime, 0);
            movesCommand2.Parameters.Add(StringTable.Lookup(28640), OdbcType.DateTime, 0);
            movesCommand2.Parameters.Add(StringTable.Lookup(28563), OdbcType.DateTime, 0);
            movesCommand3.Parameters.Add(StringTable.Lookup(28640), OdbcType.DateTime, 0);
            movesCommand3.Parameters.Add(StringTable.Lookup(28563), OdbcType.DateTime, 0);
            movesCommand4.Parameters.Add(StringTable.Lookup(28640), OdbcType.DateTime, 0);
            movesCommand4.Parameters.Add(StringTable.Lookup(28563), OdbcType.DateTime, 0);
            movesCommand5.Parameters.Add(StringTable.Lookup(28640), OdbcType.DateTime, 0);
            movesCommand5.Parameters.Add(StringTable.Lookup(28563), OdbcType.DateTime, 0);
            // All five movement queries share the window of the overall build: from one year
            // before periodStart up to periodStart.
            movesCommand1.Parameters[StringTable.Lookup(28640)].Value = (object)fromDate;
            movesCommand1.Parameters[StringTable.Lookup(28563)].Value = (object)toDate;
            movesCommand2.Parameters[StringTable.Lookup(28640)].Value = (object)fromDate;
            movesCommand2.Parameters[StringTable.Lookup(28563)].Value = (object)toDate;
            movesCommand3.Parameters[StringTable.Lookup(28640)].Value = (object)fromDate;
            movesCommand3.Parameters[StringTable.Lookup(28563)].Value = (object)toDate;
            movesCommand4.Parameters[StringTable.Lookup(28640)].Value = (object)fromDate;
            movesCommand4.Parameters[StringTable.Lookup(28563)].Value = (object)toDate;
            movesCommand5.Parameters[StringTable.Lookup(28640)].Value = (object)fromDate;
            movesCommand5.Parameters[StringTable.Lookup(28563)].Value = (object)toDate;
            openingCommand.Parameters[StringTable.Lookup(28640)].Value = (object)fromDate;
            try
            {
                this.movementsView.Table.Clear();
            }
            catch
            {
            }
            try
            {
                this.openingView.Table.Clear();
            }
            catch
            {
            }
            try
            {
                this.reportData.Movements.Load((IDataReader)baseCommand.ExecuteReader());
            }
            catch
            {
            }
            MainForm.ProgressBar.Value = 20;
            for (int index = 0; index < this.movementsView.Count; ++index)
            {
                this.movementsView[index][StringTable.Lookup(29595)] = (object)fromDate;
                this.movementsView[index][StringTable.Lookup(26672)] = (object)source;
                this.movementsView[index].EndEdit();
            }
            this.movementsView.RowFilter = StringTable.Lookup(893173);
            for (int index = 0; index < this.movementsView.Count; ++index)
            {
                // Rows selected by this filter take their rate label from MainForm.GetRateLabel
                // for their code.
                this.movementsView[index][StringTable.Lookup(101158)] = (object)MainForm.GetRateLabel(this.movementsView[index][StringTable.Lookup(24433)].ToString());
                this.movementsView[index].EndEdit();
            }
            this.movementsView.RowFilter = "";
            MainForm.ProgressBar.Value = 50;
            try
            {
                this.openingView.Table.Load((IDataReader)openingCommand.ExecuteReader());
            }
            catch
            {
            }
            int productIndex = 0;
            // As in the overall build, opening figures are matched to base rows only, before the
            // movement queries add their rows.
            for (int index = 0; index < this.movementsView.Count; ++index)
            {
                try
                {
                    int found = this.openingView.Find(this.movementsView[index][StringTable.Lookup(24433)]);
                    if (found != -1)
                    {
                        this.movementsView[index][StringTable.Lookup(353272)] = this.openingView[found][StringTable.Lookup(353272)];
                        this.movementsView[index][StringTable.Lookup(552828)] = this.openingView[found][StringTable.Lookup(552828)];
                        this.movementsView[index].EndEdit();
                    }
                }
                catch
                {
                }
            }
            MainForm.ProgressBar.Value = 60;
            // The movement queries run in the order 1, 4, 2, 5, 3. Each one appends to
            // reportData.Movements, and a failed query is skipped.
            movesCommand1.CommandText = StringTable.Lookup(937996) + MainForm.SelectedCode + StringTable.Lookup(937210) + branchClause1 + StringTable.Lookup(937263);
            try
            {
                this.reportData.Movements.Load((IDataReader)movesCommand1.ExecuteReader());
            }
            catch
            {
            }
            MainForm.ProgressBar.Value = 70;
            movesCommand4.CommandText = StringTable.Lookup(936739) + MainForm.SelectedCode + StringTable.Lookup(936348) + branchClause4 + StringTable.Lookup(936401);
            try
            {
                this.reportData.Movements.Load((IDataReader)movesCommand4.ExecuteReader());
            }
            catch
            {
            }
            movesCommand2.CommandText = StringTable.Lookup(935528) + MainForm.SelectedCode + StringTable.Lookup(937210) + branchClause1 + StringTable.Lookup(934617);
            try
            {
                this.reportData.Movements.Load((IDataReader)movesCommand2.ExecuteReader());
            }
            catch
            {
            }
            movesCommand5.CommandText = StringTable.Lookup(934902) + MainForm.SelectedCode + StringTable.Lookup(936348) + branchClause3 + StringTable.Lookup(936401);
            try
            {
                this.reportData.Movements.Load((IDataReader)movesCommand5.ExecuteReader());
            }
            catch
            {
            }
            movesCommand3.CommandText = StringTable.Lookup(940658) + MainForm.SelectedCode + StringTable.Lookup(933550) + branchClause2 + StringTable.Lookup(933637);
            try
            {
                this.reportData.Movements.Load((IDataReader)movesCommand3.ExecuteReader());
            }
            catch
            {
            }
            MainForm.ProgressBar.Value = 70;
            this.movementsView.RowFilter = StringTable.Lookup(939844) + source + StringTable.Lookup(675629);
            for (int index = 0; index < this.movementsView.Count; ++index)
            {
                productIndex = this.productsView.Find(this.movementsView[index][StringTable.Lookup(24433)]);
                // Unlike the overall build, this conversion swaps values. The positive incoming
                // (or outgoing) quantity trades places with another column of the row, so the
                // original figure is kept there. Example: incoming 12 with the other column at 1
                // becomes incoming 1 and other 12.
                if (productIndex != -1 && this.movementsView[index][StringTable.Lookup(101158)].ToString() != this.productsView[productIndex][StringTable.Lookup(101158)].ToString())
                {
                    double quantity = 0.0;
                    try
                    {
                        quantity = double.Parse(this.movementsView[index][StringTable.Lookup(353272)].ToString());
                    }
                    catch
                    {
                    }
                    if (quantity > 0.0)
                    {
                        this.movementsView[index][StringTable.Lookup(353272)] = this.movementsView[index][StringTable.Lookup(552713)];
                        this.movementsView[index][StringTable.Lookup(552713)] = (object)quantity;
                        this.movementsView[index][StringTable.Lookup(101158)] = this.productsView[productIndex][StringTable.Lookup(101158)];
                    }
                    else
                    {
                        try
                        {
                            quantity = double.Parse(this.movementsView[index][StringTable.Lookup(353170)].ToString());
                        }
                        catch
                        {
                        }
                        if (quantity > 0.0)
                        {
                            this.movementsView[index][StringTable.Lookup(353170)] = this.movementsView[index][StringTable.Lookup(552725)];
                            this.movementsView[index][StringTable.Lookup(552725)] = (object)quantity;
                            this.movementsView[index][StringTable.Lookup(101158)] = this.productsView[productIndex][StringTable.Lookup(101158)];
                        }
                    }
                }
            }
            this.movementsView.RowFilter = StringTable.Lookup(939958) + source + StringTable.Lookup(675629);
            // Scaling follows the overall build's rule: a factor above 1 scales the incoming
            // quantity if it is positive, otherwise the outgoing one.
            for (int index = 0; index < this.movementsView.Count; ++index)
            {
                double factor = MainForm.GetRateFactor(this.movementsView[index][StringTable.Lookup(24433)].ToString(), this.movementsView[index][StringTable.Lookup(101158)].ToString());
                if (factor > 1.0)
                {
                    double quantityIn = 0.0;
                    double quantityOut = 0.0;
                    try
                    {
                        quantityIn = double.Parse(this.movementsView[index][StringTable.Lookup(353272)].ToString());
                    }
                    catch
                    {
                    }
                    try
                    {
                        quantityOut = double.Parse(this.movementsView[index][StringTable.Lookup(353170)].ToString());
                    }
                    catch
                    {
                    }
                    if (quantityIn > 0.0)
                        this.movementsView[index][StringTable.Lookup(353272)] = (object)Math.Round(quantityIn * factor, MainForm.MaxItems, MainForm.RoundingMode);
                    else if (quantityOut > 0.0)
                        this.movementsView[index][StringTable.Lookup(353170)] = (object)Math.Round(quantityOut * factor, MainForm.MaxItems, MainForm.RoundingMode);
                }
            }
            this.movementsView.RowFilter = "";
            // The same sort and running-total rules as in BuildArchive follow. The differences are
            // the row key and the unit price.
            this.movementsView.Sort = StringTable.Lookup(939926);
            double runningQuantity = 0.0;
            double runningValue = 0.0;
            currentCode = "";
            for (int index = 0; index < this.movementsView.Count; ++index)
            {
                // Each row gets its sorted position as its key: 0, 1, 2 and so on.
                this.movementsView[index][StringTable.Lookup(30406)] = (object)index;
                double quantityIn = 0.0;
                double quantityOut = 0.0;
                double value = 0.0;
                try
                {
                    quantityIn = double.Parse(this.movementsView[index][StringTable.Lookup(353272)].ToString());
                }
                catch
                {
                }
                try
                {
                    quantityOut = double.Parse(this.movementsView[index][StringTable.Lookup(353170)].ToString());
                }
                catch
                {
                }
                try
                {
                    value = double.Parse(this.movementsView[index][StringTable.Lookup(552828)].ToString());
                }
                catch
                {
                }
                // Unit price = value / quantity, using incoming if positive and otherwise
                // outgoing, rounded to MainForm.DecimalPlaces. Example: value 120 over incoming 10
                // gives 12. Rows whose value is zero or negative are skipped.
                if (value > 0.0)
                {
                    if (quantityIn > 0.0)
                        this.movementsView[index][StringTable.Lookup(25750)] = (object)Math.Round(value / quantityIn, MainForm.DecimalPlaces, MainForm.RoundingMode);
                    else
                        this.movementsView[index][StringTable.Lookup(25750)] = (object)Math.Round(value / quantityOut, MainForm.DecimalPlaces, MainForm.RoundingMode);
                }
                if (currentCode == this.movementsView[index][StringTable.Lookup(24433)].ToString())
                {
                    runningQuantity = Convert.ToDouble((object)Math.Round(Convert.ToDecimal(runningQuantity + quantityIn - quantityOut), MainForm.MaxItems, MainForm.RoundingMode));
                    if (quantityIn > 0.0)
                        runningValue += value;
                    else
                        runningValue = Convert.ToDouble((object)Math.Round(Convert.ToDecimal(runningValue - value), MainForm.DecimalPlaces, MainForm.RoundingMode));
                }
                else
                {
                    currentCode = this.movementsView[index][StringTable.Lookup(24433)].ToString();
                    runningQuantity = Convert.ToDouble((object)Math.Round(Convert.ToDecimal(quantityIn - quantityOut), MainForm.MaxItems, MainForm.RoundingMode));
                    if (quantityIn > 0.0)
                        runningValue = value;
                    else
                        runningValue = value * -1.0;
                    if (index > 0)
                    {
                        double previous = 0.0;
                        try
                        {
                            previous = double.Parse(this.movementsView[index - 1][StringTable.Lookup(552783)].ToString());
                        }
                        catch
                        {
                        }
                        this.movementsView[index - 1][StringTable.Lookup(552790)] = this.movementsView[index - 1][StringTable.Lookup(552783)];
                        if (previous == 0.01 || previous == -0.01)
                        {
                            this.movementsView[index - 1][StringTable.Lookup(552783)] = (object)0;
                            this.movementsView[index - 1][StringTable.Lookup(552790)] = (object)0;
                        }
                        this.movementsView[index - 1][StringTable.Lookup(552861)] = (object)true;
                    }
                }
                if (index == this.movementsView.Count - 1)
                {
                    this.movementsView[index][StringTable.Lookup(552790)] = (object)runningValue;
                    this.movementsView[index][StringTable.Lookup(552861)] = (object)true;
                }
                if (index == this.movementsView.Count - 1 && runningQuantity == 0.0)
                {
                    runningQuantity = 0.0;
                    this.movementsView[index][StringTable.Lookup(29676)] = (object)0;
                    this.movementsView[index][StringTable.Lookup(552783)] = (object)0;
                    this.movementsView[index][StringTable.Lookup(552790)] = (object)0;
                    runningValue = 0.0;
                }
                else
                {
                    this.movementsView[index][StringTable.Lookup(29676)] = (object)runningQuantity;
                    this.movementsView[index][StringTable.Lookup(552783)] = (object)runningValue;
                    productIndex = this.productsView.Find(this.movementsView[index][StringTable.Lookup(24433)]);
                    if (productIndex != -1 && this.movementsView[index][StringTable.Lookup(101182)].ToString() == StringTable.Lookup(817730))
                    {
                        try
                        {
                            this.movementsView[index][StringTable.Lookup(99025)] = (object)(runningQuantity * double.Parse(this.productsView[productIndex][StringTable.Lookup(354315)].ToString()));
                        }
                        catch
                        {
                        }
                    }
                }
            }
            MainForm.ProgressBar.Value = 80;
            this.movementsView.RowFilter = StringTable.Lookup(933018);
            // Each branch gets a fresh transactionOk and its own transaction.
            this.transactionOk = true;
            MainForm.Transaction = MainForm.ConnectionPrimary.BeginTransaction(IsolationLevel.ReadCommitted);
            // The shared branchInsertCommand is pointed at this branch's transaction.
            this.branchInsertCommand.Transaction = MainForm.Transaction;
            for (int index = 0; index < this.movementsView.Count; ++index)
            {
                // The branch goes in as a parameter here, so it is the raw code rather than the
                // quote-doubled one.
                this.branchInsertCommand.Parameters[StringTable.Lookup(26167)].Value = (object)branch;
                this.branchInsertCommand.Parameters[StringTable.Lookup(24433)].Value = this.movementsView[index][StringTable.Lookup(24433)];
                // Same mapping as the overall build: running quantity, product-based value and
                // running value.
                this.branchInsertCommand.Parameters[StringTable.Lookup(356437)].Value = this.movementsView[index][StringTable.Lookup(29676)];
                this.branchInsertCommand.Parameters[StringTable.Lookup(356445)].Value = this.movementsView[index][StringTable.Lookup(99025)];
                this.branchInsertCommand.Parameters[StringTable.Lookup(355625)].Value = this.movementsView[index][StringTable.Lookup(552783)];
                // Rows are dated toDate, which equals periodStart. OnCreateBranchArchiveClick
                // deletes by periodStart before any branch is built.
                this.branchInsertCommand.Parameters[StringTable.Lookup(349473)].Value = (object)toDate;
                try
                {
                    this.branchInsertCommand.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    this.HandleError(ex.Message);
                }
            }
            if (this.transactionOk)
            {
                try
                {
                    MainForm.Transaction.Commit();
                }
                catch (Exception ex)
                {
                    this.HandleError(ex.Message);
                }
            }
            this.movementsView.RowFilter = "";
            try
            {
                // Appends this branch's rows to inventoryData.Archive. The table was cleared once,
                // before the first branch.
                this.inventoryData.Archive.Load((IDataReader)this.branchSelectCommand.ExecuteReader());
            }
            catch
            {
            }
            // The progress bar ends each branch at 100; OnCreateBranchArchiveClick hides it after
            // the last branch.
            MainForm.ProgressBar.Value = 100;
        }

        private void OnEndDateChanged(object sender, EventArgs e)
        {
        }

        private void OnSheetKeyDown(object sender, KeyEventArgs e)
        {
            // The import button stays hidden until the sheet is edited. The Delete and Ctrl keys
            // reveal it here.
            if (e.KeyCode != Keys.Delete && e.KeyCode != Keys.ControlKey)
                return;
            this.button3.Visible = true;
        }

        private void OnSheetKeyPress(object sender, KeyPressEventArgs e)
        {
            // Any typed character except Enter and Esc reveals the import button.
            if (e.KeyChar == '\r' || e.KeyChar == '\x001B')
                return;
            this.button3.Visible = true;
        }

        private void OnSheetMouseUp(object sender, MouseEventArgs e)
        {
            // A right click reveals the import button.
            if (e.Button != MouseButtons.Right)
                return;
            this.button3.Visible = true;
        }

        private void ResetSheet()
        {
            // The culture is set before the new document is created, matching the culture
            // double.Parse uses in ReadSheet.
            this.spreadsheet.Document.Options.Culture = CultureInfo.CurrentCulture;
            IWorkbook document = this.spreadsheet.Document;
            this.spreadsheet.BeginUpdate();
            // CreateNewDocument discards everything in the sheet, rows not yet imported included.
            // It runs at load, on each mode switch and after each completed import.
            document.CreateNewDocument();
            this.spreadsheet.EndUpdate();
            Worksheet activeWorksheet = document.Worksheets.ActiveWorksheet;
            activeWorksheet.Name = StringTable.Lookup(357289);
            this.spreadsheet.BeginUpdate();
            // The header row uses the grid captions. ReadSheet compares the same cells against the
            // same captions, so a caption change between reset and import leaves the header
            // unrecognised.
            activeWorksheet.Cells[StringTable.Lookup(871907)].SetValue((object)this.colCode.Caption);
            activeWorksheet.Cells[StringTable.Lookup(724430)].SetValue((object)this.colQuantity.Caption);
            activeWorksheet.Cells[StringTable.Lookup(222223)].SetValue((object)this.colValue.Caption);
            // The branch column appears only in by-branch mode. OnModeChanged rebuilds the sheet
            // on every mode switch.
            if (this.byBranchRadio.Checked)
                activeWorksheet.Cells[StringTable.Lookup(864812)].SetValue((object)this.label1.Text);
            // Columns are fitted to the header text that was just written.
            activeWorksheet.GetUsedRange().AutoFitColumns();
            this.spreadsheet.EndUpdate();
        }

        /// <summary>
        /// Reads the active sheet into importView: code from column A, quantity from B, value from
        /// C, and branch from D in by-branch mode.
        /// </summary>
        private void ReadSheet(IWorkbook workbook)
        {
            // importView.Table is importTable, cloned from the archive schema in OnFormLoad. It is
            // emptied only when it already has rows.
            if (this.importView.Count > 0)
            {
                try
                {
                    this.importView.Table.Clear();
                }
                catch
                {
                }
            }
            // Only the active worksheet is read; other sheets in the workbook are ignored.
            Worksheet activeWorksheet = workbook.Worksheets.ActiveWorksheet;
            CellCollection cells = activeWorksheet.Cells;
            // When the code header is missing, leftover header text in the other columns is
            // blanked so that row 0 is read as data.
            if (activeWorksheet.Cells[StringTable.Lookup(871907)].DisplayText != this.colCode.Caption)
            {
                if (activeWorksheet.Cells[StringTable.Lookup(724430)].DisplayText == this.colQuantity.Caption)
                    activeWorksheet.Cells[StringTable.Lookup(724430)].SetValue((object)"");
                if (activeWorksheet.Cells[StringTable.Lookup(222223)].DisplayText == this.colValue.Caption)
                    activeWorksheet.Cells[StringTable.Lookup(222223)].SetValue((object)"");
                if (this.byBranchRadio.Checked && activeWorksheet.Cells[StringTable.Lookup(864812)].DisplayText == this.label1.Text)
                    activeWorksheet.Cells[StringTable.Lookup(864812)].SetValue((object)"");
            }
            // Column A's number format is set before DisplayText is read for the codes.
            activeWorksheet.Columns[0].NumberFormat = StringTable.Lookup(864469);
            double number = 0.0;
            int firstRow = 0;
            // Row 0 is skipped only when A1 holds the code caption.
            if (cells[0, 0].DisplayText == this.colCode.Caption)
                firstRow = 1;
            // Every row index below the used range's row count becomes an import row, so blank
            // lines inside the data come through with an empty code.
            Range usedRange = activeWorksheet.GetUsedRange();
            for (int rowIndex = firstRow; rowIndex < usedRange.RowCount; ++rowIndex)
            {
                // AddNew on this unsorted view puts the new row last. Position points at it until
                // EndEdit commits it.
                this.BindingContext[(object)(DataView)this.importView].AddNew();
                int position = this.BindingContext[(object)(DataView)this.importView].Position;
                // Codes are taken as display text, read after column A's number format has been
                // set above.
                this.importView[position][StringTable.Lookup(24433)] = (object)activeWorksheet.Cells[rowIndex, 0].DisplayText;
                try
                {
                    // Blank or unparseable quantity and value cells become 0. Parsing uses the
                    // current culture.
                    number = double.Parse(activeWorksheet.Cells[rowIndex, 1].DisplayText);
                }
                catch
                {
                    number = 0.0;
                }
                this.importView[position][StringTable.Lookup(356437)] = (object)number;
                try
                {
                    number = double.Parse(activeWorksheet.Cells[rowIndex, 2].DisplayText);
                }
                catch
                {
                    number = 0.0;
                }
                this.importView[position][StringTable.Lookup(356445)] = (object)number;
                // The branch is read only in by-branch mode. In overall mode the column keeps its
                // default.
                if (this.byBranchRadio.Checked)
                    this.importView[position][StringTable.Lookup(26167)] = (object)activeWorksheet.Cells[rowIndex, 3].DisplayText;
                this.importView[position].EndEdit();
            }
        }

        private void OnImportClick(object sender, EventArgs e)
        {
            // Clears the status text and shows the progress bar while the chosen import runs.
            MainForm.ExtraStatusLabel.Text = "";
            MainForm.ProgressBar.Visible = true;
            // radioButton1 selects the overall import; otherwise the import runs per branch.
            if (this.radioButton1.Checked)
                this.ImportTotals();
            else
                this.ImportBranches();
            MainForm.ProgressBar.Visible = false;
        }

        /// <summary>
        /// Checks every code against the products. If all are known, it fills type and ratio and
        /// derives the figures for the archive write and for the adjustment.
        /// </summary>
        private bool ValidateImport()
        {
            int index1 = 0;
            string validateString = "";
            bool flag = true;
            this.importCodes.Clear();
            // Each distinct code is checked once. Every unknown code is shaded in the sheet and
            // reported in its own message, and any miss stops all further processing.
            MainForm.FillDistinctValues(this.importView, StringTable.Lookup(24433), this.importCodes);
            MainForm.ProgressBar.Value = 40;
            Worksheet activeWorksheet = this.spreadsheet.Document.Worksheets.ActiveWorksheet;
            // The search matches whole cell values, column by column, so only cells holding
            // exactly the unknown code are shaded.
            SearchOptions options = new SearchOptions();
            options.SearchBy = SearchBy.Columns;
            options.SearchIn = SearchIn.Values;
            options.MatchEntireCellContents = true;
            MainForm.ProgressBar.Value = 50;
            for (int index2 = 0; index2 < this.importCodes.Count; ++index2)
            {
                validateString = this.importCodes[index2].ToString();
                index1 = this.productsView.Find((object)validateString);
                if (index1 == -1)
                {
                    foreach (Cell cell in activeWorksheet.Search(validateString, options))
                        cell.Fill.BackgroundColor = Color.Salmon;
                    int num = (int)MessageBox.Show(StringTable.Lookup(892614) + validateString, MainForm.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    flag = false;
                }
            }
            MainForm.ProgressBar.Value = 70;
            double quantity = 0.0;
            double value = 0.0;
            // Figures are derived only when every code is known. Otherwise false is returned, and
            // importView keeps the figures read from the sheet.
            if (flag)
            {
                for (int index2 = 0; index2 < this.importView.Count; ++index2)
                {
                    index1 = this.productsView.Find(this.importView[index2][StringTable.Lookup(24433)]);
                    if (index1 != -1)
                    {
                        // Each row takes the product's type and ratio.
                        this.importView[index2][StringTable.Lookup(26586)] = this.productsView[index1][StringTable.Lookup(101182)];
                        this.importView[index2][StringTable.Lookup(356516)] = this.productsView[index1][StringTable.Lookup(356516)];
                    }
                }
                // Copy takes both schema and data, and it runs before the quantities below change.
                // importView ends up with the sheet figures minus earlier movements;
                // importCopyView ends up with the sheet figures plus later movements.
                this.importCopyTable = this.importView.Table.Copy();
                this.importCopyView.Table = this.importCopyTable;
                for (int index2 = 0; index2 < this.importView.Count; ++index2)
                {
                    double ratio;
                    try
                    {
                        // This is an unboxing cast. It succeeds only if the column holds a double;
                        // anything else, DBNull included, falls back to 1. A ratio of 0 is also
                        // treated as 1.
                        ratio = (double)this.importView[index2][StringTable.Lookup(356516)];
                        if (ratio == 0.0)
                            ratio = 1.0;
                    }
                    catch
                    {
                        ratio = 1.0;
                    }
                    try
                    {
                        quantity = (double)this.importView[index2][StringTable.Lookup(356437)];
                    }
                    catch
                    {
                        quantity = 0.0;
                    }
                    try
                    {
                        value = (double)this.importView[index2][StringTable.Lookup(356445)];
                    }
                    catch
                    {
                        value = 0.0;
                    }
                    // Find returns a single row, so only the first movement row for a code is
                    // subtracted.
                    int index3 = this.earlierMovesView.Find(this.importView[index2][StringTable.Lookup(24433)]);
                    if (index3 != -1)
                    {
                        try
                        {
                            // These casts also need double columns. A failure leaves the quantity
                            // or value unsubtracted.
                            quantity -= (double)this.earlierMovesView[index3][StringTable.Lookup(356437)];
                        }
                        catch
                        {
                        }
                        try
                        {
                            value -= (double)this.earlierMovesView[index3][StringTable.Lookup(356445)];
                        }
                        catch
                        {
                        }
                    }
                    this.importView[index2][StringTable.Lookup(356437)] = (object)quantity;
                    this.importView[index2][StringTable.Lookup(356445)] = (object)value;
                    // Example: sheet quantity 50 worth 500, earlier moves 8 worth 80, ratio 2.5
                    // gives 42, 420 and amount 105. Two-argument Math.Round rounds halves to even,
                    // unlike the MainForm.RoundingMode calls in the archive builds.
                    this.importView[index2][StringTable.Lookup(355625)] = (object)Math.Round(ratio * quantity, MainForm.DecimalPlaces);
                }
                for (int index2 = 0; index2 < this.importCopyView.Count; ++index2)
                {
                    double ratio;
                    try
                    {
                        ratio = (double)this.importCopyView[index2][StringTable.Lookup(356516)];
                        if (ratio == 0.0)
                            ratio = 1.0;
                    }
                    catch
                    {
                        ratio = 1.0;
                    }
                    try
                    {
                        quantity = (double)this.importCopyView[index2][StringTable.Lookup(356437)];
                    }
                    catch
                    {
                        quantity = 0.0;
                    }
                    try
                    {
                        value = (double)this.importCopyView[index2][StringTable.Lookup(356445)];
                    }
                    catch
                    {
                        value = 0.0;
                    }
                    // Later moves are looked up by code in the same single-row way.
                    int index3 = this.laterMovesView.Find(this.importCopyView[index2][StringTable.Lookup(24433)]);
                    if (index3 != -1)
                    {
                        try
                        {
                            quantity += (double)this.laterMovesView[index3][StringTable.Lookup(356437)];
                        }
                        catch
                        {
                        }
                        try
                        {
                            value += (double)this.laterMovesView[index3][StringTable.Lookup(356445)];
                        }
                        catch
                        {
                        }
                    }
                    this.importCopyView[index2][StringTable.Lookup(356437)] = (object)quantity;
                    this.importCopyView[index2][StringTable.Lookup(356445)] = (object)value;
                    // Continuing the example with later moves 5 worth 60 gives 55, 560 and amount
                    // 137.5.
                    this.importCopyView[index2][StringTable.Lookup(355625)] = (object)Math.Round(ratio * quantity, MainForm.DecimalPlaces);
                }
            }
            MainForm.ProgressBar.Value = 80;
            return flag;
        }

        /// <summary>
        /// Overall import: read, load the movements on both sides of the date, validate, then write
        /// in one transaction.
        /// </summary>
        private void ImportTotals()
        {
            MainForm.ProgressBar.Visible = true;
            MainForm.ProgressBar.Value = 5;
            // Set before anything else, so a false left from an earlier run does not block the
            // writes.
            this.transactionOk = true;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // A read error is shown and ends the import before any database work.
                this.ReadSheet(this.spreadsheet.Document);
            }
            catch (Exception ex)
            {
                int num = (int)MessageBox.Show(ex.Message, MainForm.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                Cursor.Current = Cursors.Default;
                return;
            }
            MainForm.ProgressBar.Value = 30;
            // An empty sheet ends here without touching the database.
            if (this.importView.Count == 0)
            {
                Cursor.Current = Cursors.Default;
            }
            else
            {
                // Earlier window: from picker 1's date to the day after picker 2's date. The third
                // and fourth parameters repeat the first two, because the command text takes the
                // range twice.
                this.movementsCommand.Parameters[StringTable.Lookup(28640)].Value = (object)this.dateTimePicker1.Value.Date;
                // Example: picker 1 on day 1 and picker 2 on day 17 give a window from day 1 to
                // day 18 at midnight.
                OdbcParameter parameter1 = this.movementsCommand.Parameters[StringTable.Lookup(28563)];
                DateTime dateTime = this.dateTimePicker2.Value;
                dateTime = dateTime.Date;
                DateTime date1 = dateTime.AddDays(1.0);
                parameter1.Value = (object)date1;
                this.movementsCommand.Parameters[StringTable.Lookup(725482)].Value = this.movementsCommand.Parameters[StringTable.Lookup(28640)].Value;
                this.movementsCommand.Parameters[StringTable.Lookup(720187)].Value = this.movementsCommand.Parameters[StringTable.Lookup(28563)].Value;
                if (MainForm.ConnectionPrimary.State == ConnectionState.Closed)
                    MainForm.ConnectionPrimary.Open();
                try
                {
                    this.earlierMovesView.Table.Clear();
                    this.earlierMovesView.Table.Load((IDataReader)this.movementsCommand.ExecuteReader());
                }
                catch
                {
                }
                // Later window: from picker 2's date to the day after MainForm.BaseDate.
                OdbcParameter parameter2 = this.movementsCommand.Parameters[StringTable.Lookup(28640)];
                dateTime = this.dateTimePicker2.Value;
                DateTime date2 = dateTime.Date;
                parameter2.Value = (object)date2;
                // The later window closes at midnight after MainForm.BaseDate.
                this.movementsCommand.Parameters[StringTable.Lookup(28563)].Value = (object)MainForm.BaseDate.AddDays(1.0);
                this.movementsCommand.Parameters[StringTable.Lookup(725482)].Value = this.movementsCommand.Parameters[StringTable.Lookup(28640)].Value;
                this.movementsCommand.Parameters[StringTable.Lookup(720187)].Value = this.movementsCommand.Parameters[StringTable.Lookup(28563)].Value;
                try
                {
                    this.laterMovesView.Table.Clear();
                    this.laterMovesView.Table.Load((IDataReader)this.movementsCommand.ExecuteReader());
                }
                catch
                {
                }
                // The connection is closed before validation, which can show message boxes, and
                // reopened for the write.
                MainForm.ConnectionPrimary.Close();
                // A false result means a message has already been shown for each unknown code.
                if (!this.ValidateImport())
                {
                    Cursor.Current = Cursors.Default;
                }
                else
                {
                    MainForm.ProgressBar.Value = 90;
                    // MainForm.StartTime takes the server time just before the write.
                    MainForm.StartTime = MainForm.GetServerTime();
                    if (MainForm.ConnectionPrimary.State == ConnectionState.Closed)
                        MainForm.ConnectionPrimary.Open();
                    // A new transaction for the delete, inserts and adjustments that WriteImport
                    // runs.
                    MainForm.Transaction = MainForm.ConnectionPrimary.BeginTransaction(IsolationLevel.ReadCommitted);
                    this.WriteImport();
                    if (this.transactionOk)
                    {
                        try
                        {
                            MainForm.Transaction.Commit();
                        }
                        catch (Exception ex)
                        {
                            this.HandleError(ex.Message);
                        }
                    }
                    MainForm.ConnectionPrimary.Close();
                    // The sheet is cleared and the completion message shown whether the commit ran
                    // or was rolled back.
                    this.ResetSheet();
                    Cursor.Current = Cursors.Default;
                    MainForm.ProgressBar.Value = 100;
                    int num = (int)MessageBox.Show(MainForm.LookupString(StringTable.Lookup(865731)), MainForm.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
            }
        }

        /// <summary>
        /// Writes the overall import within MainForm.Transaction.
        /// </summary>
        private void WriteImport()
        {
            this.archiveDeleteCommand.Transaction = MainForm.Transaction;
            // Archive rows at picker 1's date are replaced: deleted, then inserted from importView
            // in the same transaction. If the delete fails, the flag is cleared and no insert
            // runs.
            this.archiveDeleteCommand.Parameters[StringTable.Lookup(30411)].Value = (object)this.dateTimePicker1.Value.Date;
            try
            {
                this.archiveDeleteCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                this.HandleError(ex.Message);
            }
            this.archiveInsertCommand.Transaction = MainForm.Transaction;
            // Rows are written last to first. Each one is skipped once a failure has cleared
            // transactionOk.
            for (int index = this.importView.Count - 1; index >= 0; --index)
            {
                this.archiveInsertCommand.Parameters[StringTable.Lookup(24433)].Value = this.importView[index][StringTable.Lookup(24433)];
                this.archiveInsertCommand.Parameters[StringTable.Lookup(356437)].Value = this.importView[index][StringTable.Lookup(356437)];
                this.archiveInsertCommand.Parameters[StringTable.Lookup(356445)].Value = this.importView[index][StringTable.Lookup(356445)];
                this.archiveInsertCommand.Parameters[StringTable.Lookup(355625)].Value = this.importView[index][StringTable.Lookup(355625)];
                // Inserts are dated with the same picker 1 date that the delete used.
                this.archiveInsertCommand.Parameters[StringTable.Lookup(30411)].Value = (object)this.dateTimePicker1.Value.Date;
                try
                {
                    if (this.transactionOk)
                        this.archiveInsertCommand.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    this.HandleError(ex.Message);
                }
            }
            // The adjust command writes the copy figures (sheet plus later moves), keyed by code.
            this.archiveAdjustCommand.Transaction = MainForm.Transaction;
            for (int index = this.importCopyView.Count - 1; index >= 0; --index)
            {
                this.archiveAdjustCommand.Parameters[StringTable.Lookup(24433)].Value = this.importCopyView[index][StringTable.Lookup(24433)];
                this.archiveAdjustCommand.Parameters[StringTable.Lookup(356437)].Value = this.importCopyView[index][StringTable.Lookup(356437)];
                this.archiveAdjustCommand.Parameters[StringTable.Lookup(356445)].Value = this.importCopyView[index][StringTable.Lookup(356445)];
                this.archiveAdjustCommand.Parameters[StringTable.Lookup(355625)].Value = this.importCopyView[index][StringTable.Lookup(355625)];
                try
                {
                    if (this.transactionOk)
                        this.archiveAdjustCommand.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    this.HandleError(ex.Message);
                }
            }
        }

        /// <summary>
        /// Branch import: read, validate, then write in one transaction.
        /// </summary>
        private void ImportBranches()
        {
            MainForm.ProgressBar.Visible = true;
            MainForm.ProgressBar.Value = 5;
            this.transactionOk = true;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                this.ReadSheet(this.spreadsheet.Document);
            }
            catch (Exception ex)
            {
                int num = (int)MessageBox.Show(ex.Message, MainForm.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                Cursor.Current = Cursors.Default;
                return;
            }
            MainForm.ProgressBar.Value = 30;
            if (this.importView.Count == 0)
            {
                Cursor.Current = Cursors.Default;
            }
            else
            {
                // No movement windows are loaded in branch mode, so the connection stays closed
                // until the write.
                if (!this.ValidateBranchImport())
                {
                    Cursor.Current = Cursors.Default;
                }
                else
                {
                    MainForm.ProgressBar.Value = 90;
                    MainForm.StartTime = MainForm.GetServerTime();
                    if (MainForm.ConnectionPrimary.State == ConnectionState.Closed)
                        MainForm.ConnectionPrimary.Open();
                    MainForm.Transaction = MainForm.ConnectionPrimary.BeginTransaction(IsolationLevel.ReadCommitted);
                    this.WriteBranchImport();
                    if (this.transactionOk)
                    {
                        try
                        {
                            MainForm.Transaction.Commit();
                        }
                        catch (Exception ex)
                        {
                            this.HandleError(ex.Message);
                        }
                    }
                    MainForm.ConnectionPrimary.Close();
                    // As in ImportTotals, the sheet is reset after the commit or the rollback
                    // alike.
                    this.ResetSheet();
                    Cursor.Current = Cursors.Default;
                    MainForm.ProgressBar.Value = 100;
                    int num = (int)MessageBox.Show(MainForm.LookupString(StringTable.Lookup(865731)), MainForm.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
            }
        }

        /// <summary>
        /// Checks the codes and computes the amount = ratio × quantity; no movement adjustment is
        /// made.
        /// </summary>
        private bool ValidateBranchImport()
        {
            int index1 = 0;
            string validateString = "";
            bool flag = true;
            this.importCodes.Clear();
            // Codes are gathered and checked the same way as in ValidateImport, with unknown ones
            // shaded and reported.
            MainForm.FillDistinctValues(this.importView, StringTable.Lookup(24433), this.importCodes);
            MainForm.ProgressBar.Value = 40;
            Worksheet activeWorksheet = this.spreadsheet.Document.Worksheets.ActiveWorksheet;
            SearchOptions options = new SearchOptions();
            options.SearchBy = SearchBy.Columns;
            options.SearchIn = SearchIn.Values;
            options.MatchEntireCellContents = true;
            MainForm.ProgressBar.Value = 50;
            for (int index2 = 0; index2 < this.importCodes.Count; ++index2)
            {
                validateString = this.importCodes[index2].ToString();
                index1 = this.productsView.Find((object)validateString);
                if (index1 == -1)
                {
                    foreach (Cell cell in activeWorksheet.Search(validateString, options))
                        cell.Fill.BackgroundColor = Color.Salmon;
                    int num = (int)MessageBox.Show(StringTable.Lookup(892614) + validateString, MainForm.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    flag = false;
                }
            }
            MainForm.ProgressBar.Value = 70;
            double quantity = 0.0;
            if (flag)
            {
                // Type and ratio are copied from the product, as in ValidateImport.
                for (int index2 = 0; index2 < this.importView.Count; ++index2)
                {
                    index1 = this.productsView.Find(this.importView[index2][StringTable.Lookup(24433)]);
                    if (index1 != -1)
                    {
                        this.importView[index2][StringTable.Lookup(26586)] = this.productsView[index1][StringTable.Lookup(101182)];
                        this.importView[index2][StringTable.Lookup(356516)] = this.productsView[index1][StringTable.Lookup(356516)];
                    }
                }
                for (int index2 = 0; index2 < this.importView.Count; ++index2)
                {
                    double ratio;
                    try
                    {
                        ratio = (double)this.importView[index2][StringTable.Lookup(356516)];
                        if (ratio == 0.0)
                            ratio = 1.0;
                    }
                    catch
                    {
                        ratio = 1.0;
                    }
                    try
                    {
                        quantity = (double)this.importView[index2][StringTable.Lookup(356437)];
                    }
                    catch
                    {
                        quantity = 0.0;
                    }
                    // Example: quantity 40 with ratio 2.5 gives amount 100. A missing or zero
                    // ratio counts as 1, so quantity 40 gives 40.
                    this.importView[index2][StringTable.Lookup(355625)] = (object)Math.Round(ratio * quantity, MainForm.DecimalPlaces);
                }
                // Clone gives an empty copy. Branch mode makes no movement adjustment and never
                // writes the copy.
                this.importCopyTable = this.importView.Table.Clone();
                this.importCopyView.Table = this.importCopyTable;
            }
            MainForm.ProgressBar.Value = 80;
            return flag;
        }

        /// <summary>
        /// Inserts each row into the branch archive and upserts the branch stock, all within
        /// MainForm.Transaction.
        /// </summary>
        private void WriteBranchImport()
        {
            // Every command run inside the transaction must carry it, the find command included.
            this.branchInsertCommand.Transaction = MainForm.Transaction;
            this.stockInsertCommand.Transaction = MainForm.Transaction;
            this.stockFindCommand.Transaction = MainForm.Transaction;
            this.stockUpdateCommand.Transaction = MainForm.Transaction;
            // Rows are written first to last. Each gets an archive insert followed by a stock
            // upsert.
            for (int index = 0; index < this.importView.Count; ++index)
            {
                this.branchInsertCommand.Parameters[StringTable.Lookup(26167)].Value = this.importView[index][StringTable.Lookup(26167)];
                this.branchInsertCommand.Parameters[StringTable.Lookup(24433)].Value = this.importView[index][StringTable.Lookup(24433)];
                this.branchInsertCommand.Parameters[StringTable.Lookup(356437)].Value = this.importView[index][StringTable.Lookup(356437)];
                this.branchInsertCommand.Parameters[StringTable.Lookup(356445)].Value = this.importView[index][StringTable.Lookup(356445)];
                this.branchInsertCommand.Parameters[StringTable.Lookup(355625)].Value = this.importView[index][StringTable.Lookup(355625)];
                // Branch rows are dated with picker 1's date.
                this.branchInsertCommand.Parameters[StringTable.Lookup(349473)].Value = (object)this.dateTimePicker1.Value.Date;
                try
                {
                    if (this.transactionOk)
                        this.branchInsertCommand.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    this.HandleError(ex.Message);
                }
                // The upsert receives the row's quantity, value, branch and code, and is skipped
                // once a failure has cleared transactionOk.
                if (this.transactionOk)
                    this.UpsertBranchStock(this.importView[index][StringTable.Lookup(356437)], this.importView[index][StringTable.Lookup(356445)], this.importView[index][StringTable.Lookup(26167)], this.importView[index][StringTable.Lookup(24433)]);
            }
        }

        private void UpsertBranchStock(object quantity, object value, object branch, object code)
        {
            // Updates the branch stock row for this code and branch if one exists; otherwise
            // inserts one. The found row's key is read before the reader is closed, and the reader
            // is closed before the next command is executed.
            bool isNew = true;
            // The lookup is by code and branch, so the same code in two branches maps to two stock
            // rows.
            this.stockFindCommand.Parameters[StringTable.Lookup(24433)].Value = code;
            this.stockFindCommand.Parameters[StringTable.Lookup(26167)].Value = branch;
            this.stockReader = this.stockFindCommand.ExecuteReader();
            if (this.stockReader.Read())
            {
                // Only the key from the first row that the reader returns is used.
                this.stockUpdateCommand.Parameters[StringTable.Lookup(30406)].Value = this.stockReader[StringTable.Lookup(30406)];
                isNew = false;
            }
            this.stockReader.Close();
            if (!isNew)
            {
                // The update also rebinds code and branch alongside the new figures.
                this.stockUpdateCommand.Parameters[StringTable.Lookup(356437)].Value = quantity;
                this.stockUpdateCommand.Parameters[StringTable.Lookup(356445)].Value = value;
                this.stockUpdateCommand.Parameters[StringTable.Lookup(24433)].Value = code;
                this.stockUpdateCommand.Parameters[StringTable.Lookup(26167)].Value = branch;
                try
                {
                    if (this.transactionOk)
                        this.stockUpdateCommand.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    this.HandleError(ex.Message);
                }
            }
            else
            {
                this.stockInsertCommand.Parameters[StringTable.Lookup(356437)].Value = quantity;
                this.stockInsertCommand.Parameters[StringTable.Lookup(356445)].Value = value;
                this.stockInsertCommand.Parameters[StringTable.Lookup(24433)].Value = code;
                this.stockInsertCommand.Parameters[StringTable.Lookup(26167)].Value = branch;
                try
                {
                    if (this.transactionOk)
                        this.stockInsertCommand.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    this.HandleError(ex.Message);
                }
            }
        }

        private void OnStartDateChanged(object sender, EventArgs e)
        {
            // Snaps picker 1 to the first day of picker 2's month. For day 17, AddDays(−16) gives
            // day 1 of the same month.
            this.dateTimePicker1.Value = this.dateTimePicker2.Value.AddDays((double)(1 - this.dateTimePicker2.Value.Day));
        }

        /// <summary>
        /// Both radio buttons call this, and a switch changes the checked state of each, so the
        /// sheet is rebuilt once per button. radioButton1's initial Checked is set before the
        /// handler is attached, so construction does not call it.
        /// </summary>
        private void OnModeChanged(object sender, EventArgs e)
        {
            this.ResetSheet();
        }

        private void OnTabClick(object sender, EventArgs e)
        {
            // Only tab 0 gets the szacAdd command set.
            if (this.tabControl.SelectedIndex == 0)
                this.SetViewMode(MenuCommands.ViewMode.szacAdd);
            else
                this.SetViewMode(MenuCommands.ViewMode.szacNULL);
            this.UpdateStatus();
        }

        private void UpdateStatus()
        {
            switch (this.tabControl.SelectedIndex)
            {
                // Tab 0 counts archiveEditView, the overall grid's source after a build.
                case 0:
                    MainForm.ExtraStatusLabel.Text = MainForm.Phone + StringTable.Lookup(675823) + this.archiveEditView.Count.ToString(MainForm.CountFormat);
                    break;
                case 1:
                    // Tab 1 counts only the rows passing the branch filter.
                    MainForm.ExtraStatusLabel.Text = MainForm.Phone + StringTable.Lookup(675823) + this.branchDataView.Count.ToString(MainForm.CountFormat);
                    break;
                case 2:
                    // The import tab shows no count.
                    MainForm.ExtraStatusLabel.Text = "";
                    break;
            }
        }
    }
}
