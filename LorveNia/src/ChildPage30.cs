/*
 * Shows rows of the inventory table fawa for the date range set in two pickers, lets the user edit
 * them in a grid, and writes edited rows back through ODBC commands, recomputing used and
 * remaining quantities for each row's detail records in fava. Two more tabs load account entries
 * and invoices for the same range, and a double-click there flips one flag or status value, first
 * in the loaded row and then in the database. Every command runs on MainForm.ConnectionPrimary,
 * which each method opens when it is closed and closes when done. The constructor settles viewKind
 * through ApplyLocalizedText, and HandleLoad then builds all commands once through
 * PrepareCommands. Only after that can the Show button, the refresh, save and delete actions
 * relayed through HandleBackColorChanged, or the double-click handlers run.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;
using System.Data.Odbc;
using System.Linq;
using System.Globalization;

public class ChildPage30 : BaseForm
{
  private ToolTip toolTip;
  /// <summary>
  /// Captured near the end of HandleLoad. HandleBackColorChanged puts this color back after every
  /// second color change.
  /// </summary>
  private Color savedBackColor;
  /// <summary>
  /// Gates the steps of the delete transaction in DeleteCurrentItem. It is set true before the
  /// first delete and cleared by RollbackWithMessage.
  /// </summary>
  private bool transactionOk;
  /// <summary>
  /// Parity of BackColorChanged events. HandleBackColorChanged flips it on every call and acts only
  /// when it finds it already set.
  /// </summary>
  private bool backColorToggle;
  /// <summary>
  /// Set only by BeginEditing, when rows are loaded, and cleared by LoadItems and SaveChanges.
  /// HandleSelectedPageChanged reads it to restore editing mode on the first tab.
  /// </summary>
  private bool isEditing;
  /// <summary>
  /// Copied from MainForm.LastViewKind. ApplyLocalizedText folds 3 into 1, so the later checks only
  /// ever test for 1, and any other value takes the second set of captions, command texts, help
  /// keyword and exit mode.
  /// </summary>
  private int viewKind;
  private int initialHeight;
  private int initialWidth;
  /// <summary>
  /// Set to Browse in HandleLoad. It is the mode restored on entry, after a refresh or save, and on
  /// returning to the first tab without pending edits.
  /// </summary>
  private MenuCommands.ViewMode defaultViewMode;
  private HelpProvider helpProvider;
  private System.Windows.Forms.Label label1;
  private System.Windows.Forms.Label label2;
  /// <summary>
  /// Grid source for fawa. SaveChanges switches its RowStateFilter to edited rows and back, so
  /// during a save the grid briefly shows only those rows.
  /// </summary>
  private DataView itemsView;
  private System.Windows.Forms.DateTimePicker dateTimePicker1;
  private System.Windows.Forms.DateTimePicker dateTimePicker2;
  private System.Windows.Forms.Button button1;
  private LorveNia.dsInventory inventoryData;
  /// <summary>
  /// Each command starts empty. PrepareCommands, called from HandleLoad, gives it a connection,
  /// text and parameters, so no load or save may run before the form has loaded.
  /// </summary>
  private OdbcCommand selectItemsCommand = new OdbcCommand(); 
  private OdbcCommand saveItemCommand = new OdbcCommand(); 
  private OdbcCommand insertDetailCommand = new OdbcCommand(); 
  private OdbcCommand deleteItemCommand = new OdbcCommand(); 
  private OdbcCommand deleteEntriesCommand = new OdbcCommand(); 
  private OdbcCommand usageCountCommand = new OdbcCommand(); 
  private OdbcCommand selectDetailsCommand = new OdbcCommand(); 
  private OdbcCommand usedQuantityCommand = new OdbcCommand(); 
  private OdbcCommand selectEntriesCommand = new OdbcCommand(); 
  private OdbcCommand selectInvoicesCommand = new OdbcCommand(); 
  private OdbcCommand updateFlagCommand = new OdbcCommand(); 
  private OdbcCommand updateStatusCommand = new OdbcCommand(); 
  /// <summary>
  /// Row text built by MainForm.BuildRowText and handed to MainForm.SaveLog after a delete, a flag
  /// change or a status change.
  /// </summary>
  private string logText = "";
  /// <summary>
  /// Every layout, resize, paint, toolbar and confirmation call of this form goes through this
  /// object. Dispose releases it.
  /// </summary>
  private AmountFormatter amountFormatter = new AmountFormatter();
  private DevExpress.XtraGrid.GridControl itemsGrid;
  private DevExpress.XtraGrid.Views.Grid.GridView itemsGridView;
  private DevExpress.XtraGrid.Columns.GridColumn numberColumn;
  private DevExpress.XtraGrid.Columns.GridColumn dateColumn;
  private DevExpress.XtraGrid.Columns.GridColumn nameColumn;
  private DevExpress.XtraGrid.Columns.GridColumn endDateColumn;
  private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit endDateEdit;
  private DevExpress.XtraGrid.Columns.GridColumn remarksColumn;
  private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit dateEdit;
  /// <summary>
  /// Bound to fava. SaveChanges clears and refills it for each edited item before recalculating the
  /// quantities.
  /// </summary>
  private DataView detailsView;
  /// <summary>
  /// A second view over fawa. DeleteCurrentItem sets its RowFilter to count loaded rows sharing a
  /// number, and because it is a separate view, the rows shown in itemsView stay untouched.
  /// </summary>
  private DataView filterView;
  private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
  private DevExpress.XtraTab.XtraTabControl tabControl;
  private DevExpress.XtraTab.XtraTabPage itemsTabPage;
  private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
  private DevExpress.XtraTab.XtraTabPage invoicesTabPage;
  private DevExpress.XtraGrid.GridControl entriesGrid;
  private DevExpress.XtraGrid.Views.Grid.GridView entriesGridView;
  private DevExpress.XtraGrid.Columns.GridColumn entryDateColumn;
  private DevExpress.XtraGrid.Columns.GridColumn entryNumberColumn;
  private DevExpress.XtraGrid.Columns.GridColumn entryRemarksColumn;
  private DevExpress.XtraGrid.Columns.GridColumn entryAccountColumn;
  private DevExpress.XtraGrid.Columns.GridColumn debitColumn;
  private DevExpress.XtraGrid.Columns.GridColumn creditColumn;
  private DevExpress.XtraGrid.Columns.GridColumn entryInfoColumn;
  private DevExpress.XtraGrid.Columns.GridColumn entryDescriptionColumn;
  private DevExpress.XtraGrid.Columns.GridColumn flagColumn;
  private DevExpress.XtraGrid.Columns.GridColumn entryDueDateColumn;
  private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit entryDueDateEdit;
  private LorveNia.dsAccount accountData;
  private DataView entriesView;
  private DevExpress.XtraGrid.GridControl invoicesGrid;
  private DataView invoicesView;
  private DevExpress.XtraGrid.Views.Grid.GridView invoicesGridView;
  private DevExpress.XtraGrid.Columns.GridColumn invoiceNumberColumn;
  private DevExpress.XtraGrid.Columns.GridColumn invoiceDateColumn;
  private DevExpress.XtraGrid.Columns.GridColumn invoiceCodeColumn;
  private DevExpress.XtraGrid.Columns.GridColumn invoiceDescriptionColumn;
  private DevExpress.XtraGrid.Columns.GridColumn invoiceQuantityColumn;
  private DevExpress.XtraGrid.Columns.GridColumn invoiceLookupColumn;
  private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lookupEdit;
  private DevExpress.XtraGrid.Columns.GridColumn invoiceAmountColumn;
  private DevExpress.XtraGrid.Columns.GridColumn invoiceTotalColumn;
  private DevExpress.XtraGrid.Columns.GridColumn invoiceEntryNumberColumn;
  private DevExpress.XtraGrid.Columns.GridColumn statusColumn;
  private DevExpress.XtraGrid.Columns.GridColumn invoiceReferenceColumn;
  private DevExpress.XtraGrid.Columns.GridColumn closedColumn;
  private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit checkEdit;
  private System.ComponentModel.Container components;
  
  public ChildPage30()
  {
    InitializeComponent();
    
    if (MainForm.UseCache)
    {
      this.RightToLeftLayout = true;
    }
    // The tooltip must exist before ApplyLocalizedText, which assigns button1's tooltip text.
    toolTip = new ToolTip();
    // viewKind is read before ApplyLocalizedText, because that method branches on it and turns 3
    // into 1.
    viewKind = MainForm.LastViewKind;
    ApplyLocalizedText();
    this.BackColor = MainForm.ControlDarkColor;
    // The size captured here is passed to amountFormatter on resize and on close.
    initialWidth = this.Width;
    initialHeight = this.Height; 
    // F1 help for this form opens this file. HandleLoad later chooses the keyword by viewKind.
    helpProvider.HelpNamespace = MainForm.HelpNamespaceFile;         
  }
  protected override void Dispose(bool disposing)
  { 
    // Hide and Parent = null run only when disposing, never from the finalizer.
    if (disposing)
    {
      this.Hide();     
      this.Parent = null;
      amountFormatter.Dispose();
      if (components != null)
      {
        components.Dispose();
      }
    }
    base.Dispose(disposing);    
  }  
  /// <summary>
  /// Builds the three grids and their views. itemsView and filterView sit on fawa, detailsView on
  /// fava, entriesView on accountData.elql and invoicesView on favb. Handlers are attached before
  /// EndInit, and the BeginInit and EndInit pairs hold back initialization until every property is
  /// set. Two format rules colour whole rows red: entries whose flag column is true, and invoices
  /// whose status equals the marker string. Only the items grid is editable. button1 is the
  /// AcceptButton, so Enter also triggers HandleShowClick.
  /// </summary>
  private void InitializeComponent()  
  {
    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChildPage30)); 
    DevExpress.XtraGrid.GridFormatRule gridFormatRule1 = new DevExpress.XtraGrid.GridFormatRule(); 
    DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue1 = new DevExpress.XtraEditors.FormatConditionRuleValue();
    DevExpress.XtraGrid.GridFormatRule gridFormatRule2 = new DevExpress.XtraGrid.GridFormatRule();
    DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue2 = new DevExpress.XtraEditors.FormatConditionRuleValue();
    flagColumn = new DevExpress.XtraGrid.Columns.GridColumn();
    statusColumn = new DevExpress.XtraGrid.Columns.GridColumn();
    helpProvider = new System.Windows.Forms.HelpProvider();
    label1 = new System.Windows.Forms.Label();
    label2 = new System.Windows.Forms.Label();
    itemsView = new System.Data.DataView();
    inventoryData = new LorveNia.dsInventory();
    dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
    dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
    button1 = new System.Windows.Forms.Button();
    itemsGrid = new DevExpress.XtraGrid.GridControl();
    itemsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
    numberColumn = new DevExpress.XtraGrid.Columns.GridColumn();
    dateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
    dateEdit = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
    nameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
    endDateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
    endDateEdit = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
    remarksColumn = new DevExpress.XtraGrid.Columns.GridColumn();
    detailsView = new System.Data.DataView();
    filterView = new System.Data.DataView();
    this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
    this.tabControl = new DevExpress.XtraTab.XtraTabControl();
    this.itemsTabPage = new DevExpress.XtraTab.XtraTabPage();
    this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
    this.entriesGrid = new DevExpress.XtraGrid.GridControl();
    this.entriesView = new System.Data.DataView();
    accountData = new LorveNia.dsAccount();
    this.entriesGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
    this.entryDateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
    this.entryNumberColumn = new DevExpress.XtraGrid.Columns.GridColumn();
    this.entryRemarksColumn = new DevExpress.XtraGrid.Columns.GridColumn();
    this.entryAccountColumn = new DevExpress.XtraGrid.Columns.GridColumn();
    this.debitColumn = new DevExpress.XtraGrid.Columns.GridColumn();
    this.creditColumn = new DevExpress.XtraGrid.Columns.GridColumn();
    this.entryInfoColumn = new DevExpress.XtraGrid.Columns.GridColumn();
    this.entryDescriptionColumn = new DevExpress.XtraGrid.Columns.GridColumn();
    this.entryDueDateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
    this.entryDueDateEdit = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
    this.invoicesTabPage = new DevExpress.XtraTab.XtraTabPage();
    this.invoicesGrid = new DevExpress.XtraGrid.GridControl();
    this.invoicesView = new System.Data.DataView();
    this.invoicesGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
    this.invoiceNumberColumn = new DevExpress.XtraGrid.Columns.GridColumn();
    this.invoiceDateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
    this.invoiceCodeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
    this.invoiceDescriptionColumn = new DevExpress.XtraGrid.Columns.GridColumn();
    this.invoiceQuantityColumn = new DevExpress.XtraGrid.Columns.GridColumn();
    this.invoiceLookupColumn = new DevExpress.XtraGrid.Columns.GridColumn();
    this.lookupEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
    this.invoiceAmountColumn = new DevExpress.XtraGrid.Columns.GridColumn();
    this.invoiceTotalColumn = new DevExpress.XtraGrid.Columns.GridColumn();
    this.invoiceEntryNumberColumn = new DevExpress.XtraGrid.Columns.GridColumn();
    this.invoiceReferenceColumn = new DevExpress.XtraGrid.Columns.GridColumn();
    this.closedColumn = new DevExpress.XtraGrid.Columns.GridColumn();
    this.checkEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
    ((System.ComponentModel.ISupportInitialize)(this.itemsView)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.inventoryData)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.itemsGrid)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.itemsGridView)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.dateEdit)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.dateEdit.CalendarTimeProperties)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.endDateEdit)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.endDateEdit.CalendarTimeProperties)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.detailsView)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.filterView)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
    this.splitContainerControl1.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
    this.tabControl.SuspendLayout();
    this.itemsTabPage.SuspendLayout();
    this.xtraTabPage2.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.entriesGrid)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.entriesView)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.accountData)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.entriesGridView)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.entryDueDateEdit)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.entryDueDateEdit.CalendarTimeProperties)).BeginInit();
    this.invoicesTabPage.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.invoicesGrid)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.invoicesView)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.invoicesGridView)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.lookupEdit)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.checkEdit)).BeginInit();
    this.SuspendLayout();
    // 
    // flagColumn
    // 
    this.flagColumn.Caption = StringTable.Lookup(686227);
    this.flagColumn.FieldName = StringTable.Lookup(27102);
    this.flagColumn.Name = StringTable.Lookup(686227);
    this.flagColumn.Visible = true;
    this.flagColumn.VisibleIndex = 9;
    // 
    // statusColumn
    // 
    this.statusColumn.Caption = StringTable.Lookup(1127379);
    this.statusColumn.FieldName = StringTable.Lookup(100299);
    this.statusColumn.Name = StringTable.Lookup(1127379);
    // 
    // label1
    // 
    this.label1.BackColor = System.Drawing.Color.Transparent;
    this.label1.Location = new System.Drawing.Point(27, 19);
    this.label1.Name = StringTable.Lookup(687133);
    this.label1.Size = new System.Drawing.Size(102, 20);
    this.label1.TabIndex = 4;
    this.label1.Text = StringTable.Lookup(719375);
    this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
    // 
    // label2
    // 
    this.label2.BackColor = System.Drawing.Color.Transparent;
    this.label2.Location = new System.Drawing.Point(277, 19);
    this.label2.Name = StringTable.Lookup(687202);
    this.label2.Size = new System.Drawing.Size(87, 20);
    this.label2.TabIndex = 5;
    this.label2.Text = StringTable.Lookup(719380);
    this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
    // 
    // itemsView
    // 
    this.itemsView.AllowNew = false;
    this.itemsView.Table = this.inventoryData.fawa;
    // 
    // inventoryData
    // 
    this.inventoryData.DataSetName = StringTable.Lookup(356448);
    this.inventoryData.Locale = new System.Globalization.CultureInfo(StringTable.Lookup(226389));
    this.inventoryData.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
    // 
    // dateTimePicker1
    // 
    this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
    this.dateTimePicker1.Location = new System.Drawing.Point(135, 19);
    this.dateTimePicker1.Name = StringTable.Lookup(687222);
    this.dateTimePicker1.Size = new System.Drawing.Size(137, 23);
    this.dateTimePicker1.TabIndex = 6;
    this.dateTimePicker1.Value = new System.DateTime(2006, 4, 27, 0, 0, 0, 0);
    this.dateTimePicker1.ValueChanged += new System.EventHandler(this.HandleDatePickerValueChanged);
    // 
    // dateTimePicker2
    // 
    this.dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
    this.dateTimePicker2.Location = new System.Drawing.Point(372, 19);
    this.dateTimePicker2.Name = StringTable.Lookup(687184);
    this.dateTimePicker2.Size = new System.Drawing.Size(139, 23);
    this.dateTimePicker2.TabIndex = 7;
    this.dateTimePicker2.Value = new System.DateTime(2006, 4, 27, 0, 0, 0, 0);
    this.dateTimePicker2.ValueChanged += new System.EventHandler(this.HandleDatePickerValueChanged);
    // 
    // button1
    // 
    this.button1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
    this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
    this.button1.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
    this.button1.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Lookup(32284))));
    this.button1.Location = new System.Drawing.Point(517, 19);
    this.button1.MaximumSize = new System.Drawing.Size(29, 24);
    this.button1.Name = StringTable.Lookup(32362);
    this.button1.Size = new System.Drawing.Size(29, 24);
    this.button1.TabIndex = 9;
    this.button1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
    this.button1.UseVisualStyleBackColor = false;
    this.button1.Click += new System.EventHandler(this.HandleShowClick);
    // 
    // itemsGrid
    // 
    this.itemsGrid.DataSource = this.itemsView;
    this.itemsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
    this.itemsGrid.Location = new System.Drawing.Point(0, 0);
    this.itemsGrid.MainView = this.itemsGridView;
    this.itemsGrid.Name = StringTable.Lookup(687264);
    this.itemsGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[]
    {
    this.endDateEdit,
    this.dateEdit,
    this.checkEdit});
    this.itemsGrid.Size = new System.Drawing.Size(683, 300);
    this.itemsGrid.TabIndex = 10;
    this.itemsGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
    this.itemsGridView});
    // 
    // itemsGridView
    // 
    this.itemsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
    this.numberColumn,
    this.dateColumn,
    this.nameColumn,
    this.endDateColumn,
    this.remarksColumn,
    this.closedColumn});
    this.itemsGridView.GridControl = this.itemsGrid;
    this.itemsGridView.Name = StringTable.Lookup(687279);
    this.itemsGridView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
    // 
    // numberColumn
    // 
    this.numberColumn.Caption = StringTable.Lookup(687289);
    this.numberColumn.FieldName = StringTable.Lookup(29408);
    this.numberColumn.Name = StringTable.Lookup(687289);
    this.numberColumn.Visible = true;
    this.numberColumn.VisibleIndex = 0;
    this.numberColumn.Width = 119;
    // 
    // dateColumn
    // 
    this.dateColumn.Caption = StringTable.Lookup(687237);
    this.dateColumn.ColumnEdit = this.dateEdit;
    this.dateColumn.FieldName = StringTable.Lookup(27639);
    this.dateColumn.Name = StringTable.Lookup(687237);
    this.dateColumn.Visible = true;
    this.dateColumn.VisibleIndex = 1;
    this.dateColumn.Width = 99;
    // 
    // dateEdit
    // 
    this.dateEdit.AutoHeight = false;
    this.dateEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
    this.dateEdit.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
    new DevExpress.XtraEditors.Controls.EditorButton()});
    this.dateEdit.Name = StringTable.Lookup(686395);
    this.dateEdit.EditValueChanged += new System.EventHandler(this.HandleEditValueChanged);
    // 
    // nameColumn
    // 
    this.nameColumn.Caption = StringTable.Lookup(687251);
    this.nameColumn.FieldName = StringTable.Lookup(26700);
    this.nameColumn.Name = StringTable.Lookup(687251);
    this.nameColumn.Visible = true;
    this.nameColumn.VisibleIndex = 2;
    this.nameColumn.Width = 170;
    // 
    // endDateColumn
    // 
    this.endDateColumn.Caption = StringTable.Lookup(686890);
    this.endDateColumn.ColumnEdit = this.endDateEdit;
    this.endDateColumn.FieldName = StringTable.Lookup(100232);
    this.endDateColumn.Name = StringTable.Lookup(686890);
    this.endDateColumn.Visible = true;
    this.endDateColumn.VisibleIndex = 3;
    this.endDateColumn.Width = 110;
    // 
    // endDateEdit
    // 
    this.endDateEdit.AutoHeight = false;
    this.endDateEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
    this.endDateEdit.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
    new DevExpress.XtraEditors.Controls.EditorButton()});
    this.endDateEdit.Name = StringTable.Lookup(686923);
    this.endDateEdit.EditValueChanged += new System.EventHandler(this.HandleEditValueChanged);
    this.endDateEdit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.HandleEditKeyPress);
    // 
    // remarksColumn
    // 
    this.remarksColumn.Caption = StringTable.Lookup(686902);
    this.remarksColumn.FieldName = StringTable.Lookup(26672);
    this.remarksColumn.Name = StringTable.Lookup(686902);
    this.remarksColumn.Visible = true;
    this.remarksColumn.VisibleIndex = 4;
    this.remarksColumn.Width = 100;
    // 
    // detailsView
    // 
    this.detailsView.Table = this.inventoryData.fava;
    // 
    // filterView
    // 
    this.filterView.Table = this.inventoryData.fawa;
    // 
    // splitContainerControl1
    // 
    this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
    this.splitContainerControl1.Horizontal = false;
    this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
    this.splitContainerControl1.Name = StringTable.Lookup(686698);
    this.splitContainerControl1.Panel1.Controls.Add(this.label1);
    this.splitContainerControl1.Panel1.Controls.Add(this.label2);
    this.splitContainerControl1.Panel1.Controls.Add(this.button1);
    this.splitContainerControl1.Panel1.Controls.Add(this.dateTimePicker1);
    this.splitContainerControl1.Panel1.Controls.Add(this.dateTimePicker2);
    this.splitContainerControl1.Panel1.Text = StringTable.Lookup(686659);
    this.splitContainerControl1.Panel2.Controls.Add(this.tabControl);
    this.splitContainerControl1.Panel2.Text = StringTable.Lookup(686664);
    this.splitContainerControl1.Size = new System.Drawing.Size(690, 403);
    this.splitContainerControl1.SplitterPosition = 63;
    this.splitContainerControl1.TabIndex = 11;
    this.splitContainerControl1.Text = StringTable.Lookup(686698);
    // 
    // tabControl
    // 
    this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
    this.tabControl.Location = new System.Drawing.Point(0, 0);
    this.tabControl.Name = StringTable.Lookup(665665);
    this.tabControl.SelectedTabPage = this.itemsTabPage;
    this.tabControl.Size = new System.Drawing.Size(690, 334);
    this.tabControl.TabIndex = 0;
    this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
    this.itemsTabPage,
    this.xtraTabPage2,
    this.invoicesTabPage});
    this.tabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.HandleSelectedPageChanged);
    // 
    // itemsTabPage
    // 
    this.itemsTabPage.Controls.Add(this.itemsGrid);
    this.itemsTabPage.Name = StringTable.Lookup(665681);
    this.itemsTabPage.Size = new System.Drawing.Size(683, 300);
    this.itemsTabPage.Text = StringTable.Lookup(1471702);
    // 
    // xtraTabPage2
    // 
    this.xtraTabPage2.Controls.Add(this.entriesGrid);
    this.xtraTabPage2.Name = StringTable.Lookup(665865);
    this.xtraTabPage2.Size = new System.Drawing.Size(683, 300);
    this.xtraTabPage2.Text = StringTable.Lookup(1471787);
    // 
    // entriesGrid
    // 
    this.entriesGrid.DataSource = this.entriesView;
    this.entriesGrid.Dock = System.Windows.Forms.DockStyle.Fill;
    this.entriesGrid.Location = new System.Drawing.Point(0, 0);
    this.entriesGrid.MainView = this.entriesGridView;
    this.entriesGrid.Name = StringTable.Lookup(686161);
    this.entriesGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
    this.entryDueDateEdit});
    this.entriesGrid.Size = new System.Drawing.Size(683, 300);
    this.entriesGrid.TabIndex = 13;
    this.entriesGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
    this.entriesGridView});
    this.entriesGrid.DoubleClick += new System.EventHandler(this.HandleEntriesGridDoubleClick);
    // 
    // entriesView
    // 
    this.entriesView.AllowNew = false;
    this.entriesView.Table = this.accountData.elql;
    // 
    // accountData
    // 
    this.accountData.DataSetName = StringTable.Lookup(31546);
    this.accountData.Locale = new System.Globalization.CultureInfo(StringTable.Lookup(31595));
    this.accountData.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
    // 
    // entriesGridView
    // 
    this.entriesGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
    this.entryDateColumn,
    this.entryNumberColumn,
    this.entryRemarksColumn,
    this.entryAccountColumn,
    this.debitColumn,
    this.creditColumn,
    this.entryInfoColumn,
    this.entryDescriptionColumn,
    flagColumn,
    this.entryDueDateColumn});
    gridFormatRule1.ApplyToRow = true;
    gridFormatRule1.Column = flagColumn;
    gridFormatRule1.Name = StringTable.Lookup(753506);
    formatConditionRuleValue1.Appearance.ForeColor = System.Drawing.Color.Red;
    formatConditionRuleValue1.Appearance.Options.UseForeColor = true;
    formatConditionRuleValue1.Condition = DevExpress.XtraEditors.FormatCondition.Equal;
    formatConditionRuleValue1.Value1 = true;
    gridFormatRule1.Rule = formatConditionRuleValue1;
    this.entriesGridView.FormatRules.Add(gridFormatRule1);
    this.entriesGridView.GridControl = this.entriesGrid;
    this.entriesGridView.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
    new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "", this.debitColumn, StringTable.Lookup(686884)),
    new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "", this.creditColumn, StringTable.Lookup(686884))});
    this.entriesGridView.Name = StringTable.Lookup(686255);
    this.entriesGridView.OptionsBehavior.Editable = false;
    this.entriesGridView.OptionsBehavior.ReadOnly = true;
    // 
    // entryDateColumn
    // 
    this.entryDateColumn.Caption = StringTable.Lookup(686852);
    this.entryDateColumn.DisplayFormat.FormatString = StringTable.Lookup(687249);
    this.entryDateColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
    this.entryDateColumn.FieldName = StringTable.Lookup(27020);
    this.entryDateColumn.Name = StringTable.Lookup(686852);
    this.entryDateColumn.Visible = true;
    this.entryDateColumn.VisibleIndex = 0;
    this.entryDateColumn.Width = 39;
    // 
    // entryNumberColumn
    // 
    this.entryNumberColumn.Caption = StringTable.Lookup(686864);
    this.entryNumberColumn.FieldName = StringTable.Lookup(27028);
    this.entryNumberColumn.Name = StringTable.Lookup(686864);
    this.entryNumberColumn.Visible = true;
    this.entryNumberColumn.VisibleIndex = 1;
    this.entryNumberColumn.Width = 39;
    // 
    // entryRemarksColumn
    // 
    this.entryRemarksColumn.Caption = StringTable.Lookup(686876);
    this.entryRemarksColumn.FieldName = StringTable.Lookup(29585);
    this.entryRemarksColumn.Name = StringTable.Lookup(686876);
    this.entryRemarksColumn.Visible = true;
    this.entryRemarksColumn.VisibleIndex = 2;
    this.entryRemarksColumn.Width = 39;
    // 
    // entryAccountColumn
    // 
    this.entryAccountColumn.Caption = StringTable.Lookup(686952);
    this.entryAccountColumn.FieldName = StringTable.Lookup(29459);
    this.entryAccountColumn.Name = StringTable.Lookup(686952);
    this.entryAccountColumn.Visible = true;
    this.entryAccountColumn.VisibleIndex = 3;
    this.entryAccountColumn.Width = 92;
    // 
    // debitColumn
    // 
    this.debitColumn.Caption = StringTable.Lookup(686964);
    this.debitColumn.DisplayFormat.FormatString = StringTable.Lookup(686850);
    this.debitColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.debitColumn.FieldName = StringTable.Lookup(27122);
    this.debitColumn.GroupFormat.FormatString = StringTable.Lookup(686850);
    this.debitColumn.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.debitColumn.ImageAlignment = System.Drawing.StringAlignment.Far;
    this.debitColumn.Name = StringTable.Lookup(686964);
    this.debitColumn.Visible = true;
    this.debitColumn.VisibleIndex = 4;
    this.debitColumn.Width = 39;
    // 
    // creditColumn
    // 
    this.creditColumn.Caption = StringTable.Lookup(687011);
    this.creditColumn.DisplayFormat.FormatString = StringTable.Lookup(686850);
    this.creditColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.creditColumn.FieldName = StringTable.Lookup(29663);
    this.creditColumn.GroupFormat.FormatString = StringTable.Lookup(686850);
    this.creditColumn.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.creditColumn.ImageAlignment = System.Drawing.StringAlignment.Far;
    this.creditColumn.Name = StringTable.Lookup(687011);
    this.creditColumn.Visible = true;
    this.creditColumn.VisibleIndex = 5;
    this.creditColumn.Width = 39;
    // 
    // entryInfoColumn
    // 
    this.entryInfoColumn.Caption = StringTable.Lookup(686265);
    this.entryInfoColumn.FieldName = StringTable.Lookup(31788);
    this.entryInfoColumn.Name = StringTable.Lookup(686265);
    this.entryInfoColumn.Visible = true;
    this.entryInfoColumn.VisibleIndex = 6;
    this.entryInfoColumn.Width = 39;
    // 
    // entryDescriptionColumn
    // 
    this.entryDescriptionColumn.Caption = StringTable.Lookup(686212);
    this.entryDescriptionColumn.FieldName = StringTable.Lookup(28831);
    this.entryDescriptionColumn.Name = StringTable.Lookup(686212);
    this.entryDescriptionColumn.Visible = true;
    this.entryDescriptionColumn.VisibleIndex = 7;
    this.entryDescriptionColumn.Width = 92;
    // 
    // entryDueDateColumn
    // 
    this.entryDueDateColumn.Caption = StringTable.Lookup(686238);
    this.entryDueDateColumn.ColumnEdit = this.entryDueDateEdit;
    this.entryDueDateColumn.DisplayFormat.FormatString = StringTable.Lookup(687249);
    this.entryDueDateColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
    this.entryDueDateColumn.FieldName = StringTable.Lookup(26174);
    this.entryDueDateColumn.Name = StringTable.Lookup(686238);
    this.entryDueDateColumn.Visible = true;
    this.entryDueDateColumn.VisibleIndex = 8;
    this.entryDueDateColumn.Width = 74;
    // 
    // entryDueDateEdit
    // 
    this.entryDueDateEdit.AutoHeight = false;
    this.entryDueDateEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
    this.entryDueDateEdit.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
    new DevExpress.XtraEditors.Controls.EditorButton()});
    this.entryDueDateEdit.Name = StringTable.Lookup(1471805);
    // 
    // invoicesTabPage
    // 
    this.invoicesTabPage.Controls.Add(this.invoicesGrid);
    this.invoicesTabPage.Name = StringTable.Lookup(665876);
    this.invoicesTabPage.Size = new System.Drawing.Size(683, 300);
    this.invoicesTabPage.Text = StringTable.Lookup(1471765);
    // 
    // invoicesGrid
    // 
    this.invoicesGrid.Cursor = System.Windows.Forms.Cursors.Default;
    this.invoicesGrid.DataSource = this.invoicesView;
    this.invoicesGrid.Dock = System.Windows.Forms.DockStyle.Fill;
    this.invoicesGrid.Location = new System.Drawing.Point(0, 0);
    this.invoicesGrid.MainView = this.invoicesGridView;
    this.invoicesGrid.Name = StringTable.Lookup(684156);
    this.invoicesGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
    this.lookupEdit});
    this.invoicesGrid.Size = new System.Drawing.Size(683, 300);
    this.invoicesGrid.TabIndex = 1;
    this.invoicesGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
    this.invoicesGridView});
    this.invoicesGrid.DoubleClick += new System.EventHandler(this.HandleInvoicesGridDoubleClick);
    // 
    // invoicesView
    // 
    this.invoicesView.Table = this.inventoryData.favb;
    // 
    // invoicesGridView
    // 
    this.invoicesGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
    this.invoiceNumberColumn,
    this.invoiceDateColumn,
    this.invoiceCodeColumn,
    this.invoiceDescriptionColumn,
    this.invoiceQuantityColumn,
    this.invoiceLookupColumn,
    this.invoiceAmountColumn,
    this.invoiceTotalColumn,
    this.invoiceEntryNumberColumn,
    this.statusColumn,
    this.invoiceReferenceColumn});
    gridFormatRule2.ApplyToRow = true;
    gridFormatRule2.Column = this.statusColumn;
    gridFormatRule2.Name = StringTable.Lookup(753506);
    formatConditionRuleValue2.Appearance.ForeColor = System.Drawing.Color.Red;
    formatConditionRuleValue2.Appearance.Options.UseForeColor = true;
    formatConditionRuleValue2.Condition = DevExpress.XtraEditors.FormatCondition.Equal;
    formatConditionRuleValue2.Value1 = StringTable.Lookup(864477);
    gridFormatRule2.Rule = formatConditionRuleValue2;
    this.invoicesGridView.FormatRules.Add(gridFormatRule2);
    this.invoicesGridView.GridControl = this.invoicesGrid;
    this.invoicesGridView.Name = StringTable.Lookup(686571);
    this.invoicesGridView.OptionsBehavior.Editable = false;
    this.invoicesGridView.OptionsBehavior.ReadOnly = true;
    this.invoicesGridView.OptionsSelection.MultiSelect = true;
    this.invoicesGridView.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
    // 
    // invoiceNumberColumn
    // 
    this.invoiceNumberColumn.Caption = StringTable.Lookup(1127238);
    this.invoiceNumberColumn.FieldName = StringTable.Lookup(26853);
    this.invoiceNumberColumn.Name = StringTable.Lookup(1127238);
    this.invoiceNumberColumn.Visible = true;
    this.invoiceNumberColumn.VisibleIndex = 0;
    this.invoiceNumberColumn.Width = 110;
    // 
    // invoiceDateColumn
    // 
    this.invoiceDateColumn.Caption = StringTable.Lookup(1127252);
    this.invoiceDateColumn.DisplayFormat.FormatString = StringTable.Lookup(687249);
    this.invoiceDateColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
    this.invoiceDateColumn.FieldName = StringTable.Lookup(26765);
    this.invoiceDateColumn.Name = StringTable.Lookup(1127252);
    this.invoiceDateColumn.Visible = true;
    this.invoiceDateColumn.VisibleIndex = 1;
    this.invoiceDateColumn.Width = 81;
    // 
    // invoiceCodeColumn
    // 
    this.invoiceCodeColumn.Caption = StringTable.Lookup(1127330);
    this.invoiceCodeColumn.FieldName = StringTable.Lookup(24433);
    this.invoiceCodeColumn.Name = StringTable.Lookup(1127330);
    this.invoiceCodeColumn.Visible = true;
    this.invoiceCodeColumn.VisibleIndex = 2;
    this.invoiceCodeColumn.Width = 93;
    // 
    // invoiceDescriptionColumn
    // 
    this.invoiceDescriptionColumn.Caption = StringTable.Lookup(686890);
    this.invoiceDescriptionColumn.FieldName = StringTable.Lookup(28831);
    this.invoiceDescriptionColumn.Name = StringTable.Lookup(1127344);
    this.invoiceDescriptionColumn.Visible = true;
    this.invoiceDescriptionColumn.VisibleIndex = 3;
    this.invoiceDescriptionColumn.Width = 175;
    // 
    // invoiceQuantityColumn
    // 
    this.invoiceQuantityColumn.Caption = StringTable.Lookup(1127358);
    this.invoiceQuantityColumn.DisplayFormat.FormatString = StringTable.Lookup(915115);
    this.invoiceQuantityColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.invoiceQuantityColumn.FieldName = StringTable.Lookup(24908);
    this.invoiceQuantityColumn.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.invoiceQuantityColumn.ImageAlignment = System.Drawing.StringAlignment.Far;
    this.invoiceQuantityColumn.Name = StringTable.Lookup(1127358);
    this.invoiceQuantityColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
    new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, StringTable.Lookup(24908), StringTable.Lookup(1471857))});
    this.invoiceQuantityColumn.Visible = true;
    this.invoiceQuantityColumn.VisibleIndex = 4;
    this.invoiceQuantityColumn.Width = 71;
    // 
    // invoiceLookupColumn
    // 
    this.invoiceLookupColumn.Caption = StringTable.Lookup(1127308);
    this.invoiceLookupColumn.ColumnEdit = this.lookupEdit;
    this.invoiceLookupColumn.FieldName = StringTable.Lookup(101158);
    this.invoiceLookupColumn.Name = StringTable.Lookup(1127308);
    this.invoiceLookupColumn.Visible = true;
    this.invoiceLookupColumn.VisibleIndex = 5;
    // 
    // lookupEdit
    // 
    this.lookupEdit.AutoHeight = false;
    this.lookupEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
    this.lookupEdit.DisplayMember = StringTable.Lookup(28831);
    this.lookupEdit.Name = StringTable.Lookup(688906);
    this.lookupEdit.NullText = "";
    this.lookupEdit.ValueMember = StringTable.Lookup(26531);
    // 
    // invoiceAmountColumn
    // 
    this.invoiceAmountColumn.Caption = StringTable.Lookup(1127322);
    this.invoiceAmountColumn.DisplayFormat.FormatString = StringTable.Lookup(1127400);
    this.invoiceAmountColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.invoiceAmountColumn.FieldName = StringTable.Lookup(25750);
    this.invoiceAmountColumn.GroupFormat.FormatString = StringTable.Lookup(686850);
    this.invoiceAmountColumn.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.invoiceAmountColumn.ImageAlignment = System.Drawing.StringAlignment.Far;
    this.invoiceAmountColumn.Name = StringTable.Lookup(1127322);
    this.invoiceAmountColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
    new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, StringTable.Lookup(27122), StringTable.Lookup(686884))});
    this.invoiceAmountColumn.Visible = true;
    this.invoiceAmountColumn.VisibleIndex = 6;
    // 
    // invoiceTotalColumn
    // 
    this.invoiceTotalColumn.Caption = StringTable.Lookup(1127415);
    this.invoiceTotalColumn.DisplayFormat.FormatString = StringTable.Lookup(686850);
    this.invoiceTotalColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.invoiceTotalColumn.FieldName = StringTable.Lookup(29684);
    this.invoiceTotalColumn.GroupFormat.FormatString = StringTable.Lookup(686850);
    this.invoiceTotalColumn.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.invoiceTotalColumn.ImageAlignment = System.Drawing.StringAlignment.Far;
    this.invoiceTotalColumn.Name = StringTable.Lookup(1127415);
    this.invoiceTotalColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
    new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, StringTable.Lookup(27588), StringTable.Lookup(686884))});
    this.invoiceTotalColumn.Visible = true;
    this.invoiceTotalColumn.VisibleIndex = 7;
    // 
    // invoiceEntryNumberColumn
    // 
    this.invoiceEntryNumberColumn.Caption = StringTable.Lookup(1127365);
    this.invoiceEntryNumberColumn.FieldName = StringTable.Lookup(27028);
    this.invoiceEntryNumberColumn.Name = StringTable.Lookup(1127365);
    this.invoiceEntryNumberColumn.Visible = true;
    this.invoiceEntryNumberColumn.VisibleIndex = 8;
    this.invoiceEntryNumberColumn.Width = 81;
    // 
    // invoiceReferenceColumn
    // 
    this.invoiceReferenceColumn.Caption = StringTable.Lookup(1126433);
    this.invoiceReferenceColumn.FieldName = StringTable.Lookup(99388);
    this.invoiceReferenceColumn.Name = StringTable.Lookup(1126433);
    this.invoiceReferenceColumn.Visible = true;
    this.invoiceReferenceColumn.VisibleIndex = 9;
    // 
    // closedColumn
    // 
    this.closedColumn.Caption = StringTable.Lookup(686317);
    this.closedColumn.ColumnEdit = this.checkEdit;
    this.closedColumn.FieldName = StringTable.Lookup(29443);
    this.closedColumn.Name = StringTable.Lookup(686317);
    this.closedColumn.Visible = true;
    this.closedColumn.VisibleIndex = 5;
    // 
    // checkEdit
    // 
    this.checkEdit.AutoHeight = false;
    this.checkEdit.Name = StringTable.Lookup(687080);
    this.checkEdit.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
    // 
    // ChildPage30
    // 
    this.AcceptButton = this.button1;
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
    this.BackColor = System.Drawing.SystemColors.ControlLightLight;
    this.ClientSize = new System.Drawing.Size(690, 403);
    this.Controls.Add(this.splitContainerControl1);
    this.DoubleBuffered = true;
    this.Font = new System.Drawing.Font(StringTable.Lookup(687124), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
    this.helpProvider.SetHelpKeyword(this, "");
    this.helpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
    this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.Lookup(687344)))); 
    this.Name = StringTable.Lookup(1471869);
    this.helpProvider.SetShowHelp(this, true);
    this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
    this.Tag = StringTable.Lookup(719470);
    this.Text = StringTable.Lookup(1471831);
    this.Closing += new System.ComponentModel.CancelEventHandler(this.HandleClosing);
    this.Load += new System.EventHandler(this.HandleLoad);
    this.BackColorChanged += new System.EventHandler(this.HandleBackColorChanged);
    this.SizeChanged += new System.EventHandler(this.HandleSizeChanged);
    this.Paint += new System.Windows.Forms.PaintEventHandler(this.HandlePaint);
    this.Enter += new System.EventHandler(this.HandleEnter);    
    ((System.ComponentModel.ISupportInitialize)(this.itemsView)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.inventoryData)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.itemsGrid)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.itemsGridView)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.dateEdit.CalendarTimeProperties)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.dateEdit)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.endDateEdit.CalendarTimeProperties)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.endDateEdit)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.detailsView)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.filterView)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
    this.splitContainerControl1.ResumeLayout(false);
    ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
    this.tabControl.ResumeLayout(false);
    this.itemsTabPage.ResumeLayout(false);
    this.xtraTabPage2.ResumeLayout(false);
    ((System.ComponentModel.ISupportInitialize)(this.entriesGrid)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.entriesView)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.accountData)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.entriesGridView)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.entryDueDateEdit.CalendarTimeProperties)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.entryDueDateEdit)).EndInit();
    this.invoicesTabPage.ResumeLayout(false);
    ((System.ComponentModel.ISupportInitialize)(this.invoicesGrid)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.invoicesView)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.invoicesGridView)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.lookupEdit)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.checkEdit)).EndInit();
    this.ResumeLayout(false);
  }
  private void HandleLoad(object sender, EventArgs e)
  {
    // Fonts are applied at load time, after the constructor has set captions, so all three grids
    // share the application's grid fonts.
    MainForm.SetGridFonts(itemsGridView);
    MainForm.SetGridFonts(entriesGridView);
    MainForm.SetGridFonts(invoicesGridView);
    // The first tab is captioned with the form's title.
    itemsTabPage.Text = this.Text;
    if (viewKind == 1)
    {
      helpProvider.SetHelpKeyword(this, StringTable.Lookup(1471910));
    }
    else
    {
      helpProvider.SetHelpKeyword(this, StringTable.Lookup(1471925));
    }
    // The start date comes from the first ehyd call and the end date from the second, each read
    // right after its own call.
    LorveNia.GetPeriodSE range = new LorveNia.GetPeriodSE();
    range.Process(StringTable.Lookup(687596));
    dateTimePicker1.Value = range.StartDate;
    range.Process(StringTable.Lookup(672103));
    dateTimePicker2.Value = range.EndDate;
    // PrepareCommands must run before any of the load, save or delete methods, since the commands
    // have neither connection nor parameters until then.
    PrepareCommands();
    // This command runs once per load, with no parameters, on the shared connection.
    OdbcCommand startCommand = new OdbcCommand();
    startCommand.Connection = MainForm.ConnectionPrimary;
    startCommand.CommandText = StringTable.Lookup(1471877);
    // Errors from the start command are ignored, and the connection is closed either way.
    if (MainForm.ConnectionPrimary.State == System.Data.ConnectionState.Closed)
    {
      MainForm.ConnectionPrimary.Open();
    }
    try
    {
      startCommand.ExecuteNonQuery();
    }
    catch
    {
    }
    MainForm.ConnectionPrimary.Close();
    Cursor.Current = Cursors.Default;
    // The color is captured before ApplyAppearance runs further down, and HandleBackColorChanged
    // restores this value.
    savedBackColor = this.BackColor;
    defaultViewMode = MenuCommands.ViewMode.Browse;
    // The toolbar starts in Browse mode. Editing mode waits for the first cell edit.
    SetViewMode(defaultViewMode);
    // InitializeComponent already attached this handler, so after load it runs twice for each size
    // change.
    this.SizeChanged += new System.EventHandler(this.HandleSizeChanged);
    amountFormatter.ApplyAppearance(this);
    // The flag is true when the last restore or maximize command seen by WndProc was a maximize.
    // The size handler then runs at once, so the controls fit the current size without waiting for
    // a resize event.
    if (MainForm.IsEncrypted)
    {
      HandleSizeChanged(this, new EventArgs());
    }
  }
  /// <summary>
  /// Called from the constructor after InitializeComponent. Most captions pass through
  /// MainForm.LookupString, and captions for the items and invoice columns depend on viewKind.
  /// </summary>
  public void ApplyLocalizedText()
  {
    label1.Text = MainForm.LookupString(StringTable.Lookup(672122));
    label2.Text = MainForm.LookupString(StringTable.Lookup(672064));
    // toolTip must already exist here, which is why the constructor creates it before the call.
    toolTip.SetToolTip(this.button1, MainForm.LookupString(StringTable.Lookup(719436))); 
    
    // This test must run before viewKind 3 is folded into 1 further down.
    if ((viewKind == 1) | (viewKind == 3))
    {
      numberColumn.Caption = MainForm.LookupString(StringTable.Lookup(981272));
      dateColumn.Caption = MainForm.LookupString(StringTable.Lookup(1089443));
      nameColumn.Caption = MainForm.LookupString(StringTable.Lookup(681415));
      invoiceReferenceColumn.Caption = MainForm.LookupString(StringTable.Lookup(801595));
    }
    else
    {
      numberColumn.Caption = MainForm.LookupString(StringTable.Lookup(706178));
      dateColumn.Caption = MainForm.LookupString(StringTable.Lookup(706184)); 
      nameColumn.Caption = MainForm.LookupString(StringTable.Lookup(707179));
      invoiceReferenceColumn.Caption = MainForm.LookupString(StringTable.Lookup(801501));
    }
    // These copy the captions chosen just above, so they must follow the viewKind branch.
    invoiceNumberColumn.Caption = numberColumn.Caption;
    invoiceDateColumn.Caption = dateColumn.Caption;
    // The invoice captions after number and date are fixed and do not depend on viewKind.
    invoiceCodeColumn.Caption = MainForm.LookupString(StringTable.Lookup(666090));
    invoiceDescriptionColumn.Caption = MainForm.LookupString(StringTable.Lookup(666096));
    invoiceQuantityColumn.Caption = MainForm.LookupString(StringTable.Lookup(671238));
    invoiceLookupColumn.Caption = MainForm.LookupString(StringTable.Lookup(781999));
    invoiceAmountColumn.Caption = MainForm.LookupString(StringTable.Lookup(671244));
    invoiceTotalColumn.Caption = MainForm.LookupString(StringTable.Lookup(671250));
    invoiceEntryNumberColumn.Caption = MainForm.LookupString(StringTable.Lookup(681467));
    // After this, viewKind is only 1 or something else. PrepareCommands, HandleLoad and
    // HandleClosing therefore treat 3 as 1. A second call to this method picks the caption for 1.
    if (viewKind == 3)
    {
      viewKind = 1;
      endDateColumn.Caption = MainForm.LookupString(StringTable.Lookup(1126552));
    }
    else
    {
      endDateColumn.Caption = MainForm.LookupString(StringTable.Lookup(1126540));
    }
    remarksColumn.Caption = MainForm.LookupString(StringTable.Lookup(681409));
    entryDateColumn.Caption = MainForm.LookupString(StringTable.Lookup(681461));
    entryNumberColumn.Caption = MainForm.LookupString(StringTable.Lookup(681467));
    entryRemarksColumn.Caption = MainForm.LookupString(StringTable.Lookup(681409));
    entryAccountColumn.Caption = MainForm.LookupString(StringTable.Lookup(681415));
    debitColumn.Caption = MainForm.LookupString(StringTable.Lookup(681421));
    creditColumn.Caption = MainForm.LookupString(StringTable.Lookup(681427));
    entryInfoColumn.Caption = MainForm.LookupString(StringTable.Lookup(681433));
    entryDescriptionColumn.Caption = MainForm.LookupString(StringTable.Lookup(681439));
    // Unlike the other captions, this one is taken straight from the string table without
    // MainForm.LookupString.
    flagColumn.Caption = StringTable.Lookup(686794);
    entryDueDateColumn.Caption = MainForm.LookupString(StringTable.Lookup(716719));
    closedColumn.Caption = MainForm.LookupString(StringTable.Lookup(672176));
    // The layout is adjusted with the stored starting size once all captions are in place.
    amountFormatter.ApplyLanguageLayout(this, initialWidth, initialHeight);    
  }
  /// <summary>
  /// Whenever focus enters the form, the toolbar returns to defaultViewMode, even while edits are
  /// pending. The status bar then shows the items count whichever tab is open.
  /// </summary>
  private void HandleEnter(object sender, EventArgs e)
  {
    SetViewMode(defaultViewMode);
    MainForm.ExtraStatusLabel.Text = MainForm.Phone + StringTable.Lookup(675823) + itemsView.Count.ToString(MainForm.ekjg);
  }
  /// <summary>
  /// This doubles single quotes so the value can sit inside a quoted SQL literal, for example ab'c
  /// becomes ab''c. Convert.ToString turns null into an empty string.
  /// </summary>
  private static string SqlText(object value)
  {
    return Convert.ToString(value).Replace("'", "''");
  }
  /// <summary>
  /// Builds all twelve commands once on the shared connection. Command texts differ by viewKind,
  /// while parameters are added in the same way for both kinds.
  /// </summary>
  private void PrepareCommands()
  {
    selectItemsCommand.Connection = MainForm.ConnectionPrimary;
    saveItemCommand.Connection = MainForm.ConnectionPrimary;
    
    insertDetailCommand.Connection = MainForm.ConnectionPrimary;
    usageCountCommand.Connection = MainForm.ConnectionPrimary;
    deleteItemCommand.Connection = MainForm.ConnectionPrimary;
    deleteEntriesCommand.Connection = MainForm.ConnectionPrimary;
    selectDetailsCommand.Connection = MainForm.ConnectionPrimary;
    usedQuantityCommand.Connection = MainForm.ConnectionPrimary;
    selectEntriesCommand.Connection = MainForm.ConnectionPrimary;
    selectInvoicesCommand.Connection = MainForm.ConnectionPrimary;
    updateFlagCommand.Connection = MainForm.ConnectionPrimary;

    updateStatusCommand.Connection = MainForm.ConnectionPrimary;

    // filter is spliced into the items query text, with the quoted value passed through SqlText so
    // an embedded quote cannot end the literal.
    string filter = "";
    if (viewKind == 1)
    {
      // MainForm.ShowHelp decides whether the filter compares against MainForm.ekjn or
      // MainForm.CompanyCode.
      if (MainForm.ShowHelp)
      {
        filter = StringTable.Lookup(1433261) + SqlText(MainForm.ekjn) + StringTable.Lookup(675629);
      }
      else
      {
        filter = StringTable.Lookup(1433278) + SqlText(MainForm.CompanyCode) + StringTable.Lookup(675629); 
      }
     
      // When MainForm.IsConnected is false or MainForm.IsUpdating is true, the items query uses
      // another text without the filter, with MainForm.City appended in this branch.
      if (!MainForm.IsConnected || (MainForm.IsUpdating) )
      {
        selectItemsCommand.CommandText = StringTable.Lookup(1471967) + SqlText(MainForm.City);
      }
      else
      {
        selectItemsCommand.CommandText = StringTable.Lookup(1471346) + filter + StringTable.Lookup(1470532);
      }

      saveItemCommand.CommandText = StringTable.Lookup(1470604);
      deleteItemCommand.CommandText = StringTable.Lookup(1470777);
      deleteEntriesCommand.CommandText = StringTable.Lookup(1470743);
      usageCountCommand.CommandText = StringTable.Lookup(1470846);
      insertDetailCommand.CommandText = StringTable.Lookup(1470859);
      selectDetailsCommand.CommandText = StringTable.Lookup(1470943);
      usedQuantityCommand.CommandText = StringTable.Lookup(1470067);
      // MainForm.SelectedCode is baked into the text once, when the form loads. Later changes to
      // it are not seen by this command.
      selectEntriesCommand.CommandText = StringTable.Lookup(1470192) + SqlText(MainForm.SelectedCode) + StringTable.Lookup(680343);
      selectInvoicesCommand.CommandText = StringTable.Lookup(1469634);
      updateStatusCommand.CommandText = StringTable.Lookup(1469835);
    }
    else
    {
      // The second view kind filters on MainForm.ekew and has its own fallback query with nothing
      // appended.
      filter = StringTable.Lookup(1469951) + SqlText(MainForm.ekew) + StringTable.Lookup(675629);
      if (!MainForm.IsConnected || (MainForm.IsUpdating) )
      {
        selectItemsCommand.CommandText = StringTable.Lookup(1469909);
      }
      else
      {
        selectItemsCommand.CommandText = StringTable.Lookup(1469273) + filter + StringTable.Lookup(1468560);
      }
    
      saveItemCommand.CommandText = StringTable.Lookup(1468707);
      deleteItemCommand.CommandText = StringTable.Lookup(1468753);
      deleteEntriesCommand.CommandText = StringTable.Lookup(1468848);
      usageCountCommand.CommandText = StringTable.Lookup(1468831);
      insertDetailCommand.CommandText = StringTable.Lookup(1467948);
      selectDetailsCommand.CommandText = StringTable.Lookup(1467970);
      usedQuantityCommand.CommandText = StringTable.Lookup(1468046);
      selectEntriesCommand.CommandText = StringTable.Lookup(1468179) + SqlText(MainForm.SelectedCode) + StringTable.Lookup(680343);
      selectInvoicesCommand.CommandText = StringTable.Lookup(1467748);
      updateStatusCommand.CommandText = StringTable.Lookup(1466909);
    }

    // ODBC binds parameters by position, so the order of these Add calls must match the
    // placeholder order in each command text. The names only serve the lookups by name elsewhere
    // in this class.
    selectItemsCommand.Parameters.Add(StringTable.Lookup(28640), OdbcType.DateTime, 0);
    selectItemsCommand.Parameters.Add(StringTable.Lookup(28563), OdbcType.DateTime, 0);
    usageCountCommand.Parameters.Add(StringTable.Lookup(27644), OdbcType.NVarChar, 15);

    deleteItemCommand.Parameters.Add(StringTable.Lookup(30406), System.Data.Odbc.OdbcType.Int);

    deleteEntriesCommand.Parameters.Add(StringTable.Lookup(27644), OdbcType.NVarChar, 15);

    saveItemCommand.Parameters.Add(StringTable.Lookup(30458), OdbcType.NVarChar, 10);
    saveItemCommand.Parameters.Add(StringTable.Lookup(100232), OdbcType.DateTime, 0);
    saveItemCommand.Parameters.Add(StringTable.Lookup(27639), OdbcType.DateTime, 0);
    // This parameter starts as false here. SaveChanges assigns it from each row along with the
    // other five parameters.
    saveItemCommand.Parameters.Add(StringTable.Lookup(29443), OdbcType.Bit).Value = false;
    saveItemCommand.Parameters.Add(StringTable.Lookup(30411), OdbcType.DateTime);
    saveItemCommand.Parameters.Add(StringTable.Lookup(30406), System.Data.Odbc.OdbcType.Int);

    // Filled per detail row in SaveChanges' second pass: quantity, remaining, used, then id.
    insertDetailCommand.Parameters.Add(StringTable.Lookup(24908), OdbcType.Double);
    insertDetailCommand.Parameters.Add(StringTable.Lookup(27608), OdbcType.Double);
    insertDetailCommand.Parameters.Add(StringTable.Lookup(1466962), OdbcType.Double);
    insertDetailCommand.Parameters.Add(StringTable.Lookup(30406), System.Data.Odbc.OdbcType.Int);
    selectDetailsCommand.Parameters.Add(StringTable.Lookup(27644), OdbcType.NVarChar);
    usedQuantityCommand.Parameters.Add(StringTable.Lookup(27644), OdbcType.NVarChar);
    usedQuantityCommand.Parameters.Add(StringTable.Lookup(29185), OdbcType.NVarChar);
    usedQuantityCommand.Parameters.Add(StringTable.Lookup(28831), OdbcType.NVarChar);

    selectEntriesCommand.Parameters.Add(StringTable.Lookup(28640), OdbcType.DateTime, 0);
    selectEntriesCommand.Parameters.Add(StringTable.Lookup(28563), OdbcType.DateTime, 0);

    selectInvoicesCommand.Parameters.Add(StringTable.Lookup(28640), OdbcType.DateTime, 0);
    selectInvoicesCommand.Parameters.Add(StringTable.Lookup(28563), OdbcType.DateTime, 0);

    // This text is the same for both view kinds, so it is set outside the branch.
    updateFlagCommand.CommandText = StringTable.Lookup(1466972);
    updateFlagCommand.Parameters.Add(StringTable.Lookup(27102), OdbcType.Bit);
    updateFlagCommand.Parameters.Add(StringTable.Lookup(30406), System.Data.Odbc.OdbcType.Int);

    updateStatusCommand.Parameters.Add(StringTable.Lookup(100299), OdbcType.VarChar, 1);
    updateStatusCommand.Parameters.Add(StringTable.Lookup(30406), System.Data.Odbc.OdbcType.Int);
  }
  /// <summary>
  /// Every toolbar state change goes through here. The empty string is the last argument for every
  /// mode.
  /// </summary>
  private void SetViewMode(MenuCommands.ViewMode mode)
  {
    amountFormatter.SetToolbarState(this, mode, "");
  }
  private void RefreshParentForm()
  {
    // This makes two assignments with no net change, so the parent receives two BackColorChanged
    // events. That is the same away-and-back pattern HandleBackColorChanged reacts to here.
    Color parentColor = this.ParentForm.BackColor;
    this.ParentForm.BackColor = Color.AliceBlue;
    this.ParentForm.BackColor = parentColor;
  }
  /// <summary>
  /// Runs before the form closes. It stores the form size against the starting size, tells MainForm
  /// which exit mode applies by viewKind, clears the menu view mode and signals the parent.
  /// </summary>
  private void HandleClosing(object sender, System.ComponentModel.CancelEventArgs e)
  {
    amountFormatter.SaveFormSize(this, initialWidth, initialHeight);
    MainForm.clickHandlingEnabled = true;
    if (viewKind == 1)
    {
      MainForm.MenuExitMode = MenuCommands.ExitMode.CustomerDelegation;
    }
    else
    {
      MainForm.MenuExitMode = MenuCommands.ExitMode.SupplierDelegation;
    }
    MainForm.MenuViewMode = MenuCommands.ViewMode.None;
    // This must run while ParentForm is still set, because Dispose, called next, clears Parent.
    RefreshParentForm();
    // The form is disposed from inside its own Closing event. Dispose above hides it and clears
    // Parent before releasing components.
    base.Dispose();
  }
  private void HandleBackColorChanged(object sender, EventArgs e)
  {
    // The handler acts on every second color change. A caller that flips the color away and back
    // raises two events: the first arms the toggle and the second runs the MainForm.BusyMode
    // command.
    if (backColorToggle == true)
    {
      // The toggle is cleared before restoring savedBackColor, because that assignment can raise
      // this event again.
      backColorToggle = false;   
      this.BackColor = savedBackColor;
      switch (MainForm.BusyMode)
      {
        // Cancel and any unlisted mode only restore the color.
        case MenuCommands.ViewMode2.Cancel:
          break;
          
        case MenuCommands.ViewMode2.Refresh:
          // Refresh reloads the items tab whatever tab is showing, which drops unsaved edits.
          LoadItems();
          SetViewMode(defaultViewMode);
          break;
          
        case MenuCommands.ViewMode2.Save:
          // Save writes every edited row together with its detail quantities.
          SaveChanges();
          break;
          
        case MenuCommands.ViewMode2.Delete:
          // Delete acts on the row that is current in the form's binding for itemsView.
          DeleteCurrentItem();
          break;
          
        default:
          break;
      }
    }
    else
    {
      backColorToggle = true;   
    }
  }
  /// <summary>
  /// Called from the two edit handlers. It switches the toolbar to Editing and sets isEditing so
  /// later edits skip the call.
  /// </summary>
  private void BeginEditing()
  {
    // With no rows loaded, editing mode is never entered.
    if (itemsView.Count != 0 )
    {
      isEditing = true;
      SetViewMode(MenuCommands.ViewMode.Editing);
    }
  }
  /// <summary>
  /// Runs on a click of button1 or on Enter, since button1 is the AcceptButton.
  /// </summary>
  private void HandleShowClick(object sender, EventArgs e)
  {
    // Only the visible tab is reloaded, and the status count reports that tab's rows.
    if (tabControl.SelectedTabPageIndex == 0)
    {
      LoadItems();
      MainForm.ExtraStatusLabel.Text = MainForm.Phone + StringTable.Lookup(675823) + itemsView.Count.ToString(MainForm.ekjg);
    }
    else if (tabControl.SelectedTabPageIndex == 1)
    {
      LoadEntries();
      MainForm.ExtraStatusLabel.Text = MainForm.Phone + StringTable.Lookup(675823) + entriesView.Count.ToString(MainForm.ekjg);
    }
    else if (tabControl.SelectedTabPageIndex == 2)
    {
      LoadInvoices();
      MainForm.ExtraStatusLabel.Text = MainForm.Phone + StringTable.Lookup(675823) + invoicesView.Count.ToString(MainForm.ekjg);
    }
  }
  private void LoadItems()
  {
    // Clearing the table throws away unsaved edits, so the editing state is reset along with it.
    isEditing = false;
    inventoryData.fawa.Clear();

    // The round trip through a short date string cuts the picker value to midnight, using the
    // current culture in both directions. The end then moves one day later, so 14:30 on the end
    // day becomes 00:00 of the following day and the bound lies past every time on that day.
    DateTime toDate = System.DateTime.Parse(dateTimePicker2.Value.ToShortDateString());
    toDate = toDate.AddDays(1);
    // The start date is cut to midnight the same way, so the range runs from 00:00 of the first
    // day up to 00:00 after the last day.
    selectItemsCommand.Parameters[StringTable.Lookup(28640)].Value = System.DateTime.Parse(dateTimePicker1.Value.ToShortDateString());
    selectItemsCommand.Parameters[StringTable.Lookup(28563)].Value = toDate;
    if (MainForm.ConnectionPrimary.State == System.Data.ConnectionState.Closed)
    {
      MainForm.ConnectionPrimary.Open();
    }
    try
    {
      // Load leaves each fetched row Unchanged, so only edits made after this count as
      // ModifiedCurrent in SaveChanges.
      inventoryData.fawa.Load(selectItemsCommand.ExecuteReader());
    }
    catch (System.Exception ex)
    {
      // On failure the user sees the message, and the table keeps whatever rows were read before
      // the error.
      MessageBox.Show(ex.Message.ToString(), MainForm.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
    }
    // The connection is closed after every load, whether it succeeded or not.
    MainForm.ConnectionPrimary.Close();
  }
  private void SaveChanges()
  {
    // Moving focus off the grid, closing the editor and ending the binding edit pushes a cell
    // still being edited into its DataRow. Without this, the row would not yet count as
    // ModifiedCurrent and would be skipped.
    button1.Focus();
    itemsGridView.CloseEditor();
    itemsGridView.UpdateCurrentRow();
    this.BindingContext[itemsView].EndCurrentEdit();
    if (MainForm.ConnectionPrimary.State == System.Data.ConnectionState.Closed)
    {
      MainForm.ConnectionPrimary.Open();
    }
    DateTime startTime;
    // The timestamp is read once before the loop, so every row of this save carries the same
    // value.
    startTime = MainForm.StartTime;
    // Only rows edited since the last AcceptChanges are visited. The filter is put back to
    // CurrentRows and the changes accepted after the loop, so the next save starts from a clean
    // state.
    itemsView.RowStateFilter = DataViewRowState.ModifiedCurrent;
    double totalQuantity;
    double remainingQuantity;
    double usedQuantity;
    for (int row = 0; row < itemsView.Count; row++)
    {
      // The company code comes from MainForm, not from the row, so every save writes the current
      // company.
      saveItemCommand.Parameters[StringTable.Lookup(30458)].Value = MainForm.CompanyCode;
      saveItemCommand.Parameters[StringTable.Lookup(100232)].Value = itemsView[row][StringTable.Lookup(100232)];
      saveItemCommand.Parameters[StringTable.Lookup(27639)].Value = itemsView[row][StringTable.Lookup(27639)];
      saveItemCommand.Parameters[StringTable.Lookup(29443)].Value = itemsView[row][StringTable.Lookup(29443)];
      // Every row saved in one pass gets the same timestamp from MainForm.StartTime.
      saveItemCommand.Parameters[StringTable.Lookup(30411)].Value = startTime; 
      saveItemCommand.Parameters[StringTable.Lookup(30406)].Value = itemsView[row][StringTable.Lookup(30406)];
      try
      {
        // A failed save shows the message, and the loop still recalculates and writes this row's
        // details.
        saveItemCommand.ExecuteNonQuery();
      }
      catch (System.Exception ex)
      {
        MessageBox.Show(ex.Message.ToString(), MainForm.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
      }

      try
      {
        // The detail table is emptied for each edited item, so only that item's detail rows are
        // recalculated.
        detailsView.Table.Clear();
      }
      catch
      {
      }
      // Details and usage are matched by the item's number column, not by its id.
      selectDetailsCommand.Parameters[StringTable.Lookup(27644)].Value = itemsView[row][StringTable.Lookup(29408)];
      try
      {
        // Load errors are swallowed, which leaves the detail table empty and skips both passes for
        // this item.
        detailsView.Table.Load(selectDetailsCommand.ExecuteReader());
      }
      catch
      {
      }
      for (int detail = 0; detail < detailsView.Count; detail++)
      {
        totalQuantity = 0;
        remainingQuantity = 0;
        usedQuantity = 0;
        try
        {
          // The unboxing cast only succeeds when the column holds a double. DBNull or any other
          // type leaves the total at 0.
          totalQuantity = (double)detailsView[detail][StringTable.Lookup(26660)];
        }
        catch
        {
        }
        
        usedQuantityCommand.Parameters[StringTable.Lookup(27644)].Value = itemsView[row][StringTable.Lookup(29408)];
        usedQuantityCommand.Parameters[StringTable.Lookup(29185)].Value = itemsView[row][StringTable.Lookup(29408)];
        // The usage query takes the item number twice and the detail row's own key value from
        // fava.
        usedQuantityCommand.Parameters[StringTable.Lookup(28831)].Value = detailsView[detail][StringTable.Lookup(28831)];
        try
        {
          // A null scalar makes ToString throw. The catch then leaves usedQuantity at 0.
          usedQuantity = double.Parse(usedQuantityCommand.ExecuteScalar().ToString());
        }
        catch
        {
        }
        // A failed cast or query leaves its value at 0. For example, total 100 and used 35 give
        // remaining 65. A failed usage query gives remaining = total, and a failed total read
        // gives a negative remainder.
        remainingQuantity = totalQuantity - usedQuantity;
        detailsView[detail][StringTable.Lookup(26999)] = usedQuantity;
        detailsView[detail][StringTable.Lookup(27608)] = remainingQuantity;
        // The remainder goes into both the remaining column and the quantity column. The insert
        // below reads the quantity from here.
        detailsView[detail][StringTable.Lookup(24908)] = remainingQuantity;
        // EndEdit commits the three assigned columns before the second pass reads them back.
        detailsView[detail].EndEdit();

     }
      // This is a second pass so that every detail row has its recalculated values before anything
      // is written.
      for (int detail = 0; detail < detailsView.Count; detail++)
      {
        insertDetailCommand.Parameters[StringTable.Lookup(24908)].Value = detailsView[detail][StringTable.Lookup(24908)];
        insertDetailCommand.Parameters[StringTable.Lookup(27608)].Value = detailsView[detail][StringTable.Lookup(27608)];
        // This parameter takes the used quantity computed above, not a value read from the
        // database row.
        insertDetailCommand.Parameters[StringTable.Lookup(1466962)].Value = detailsView[detail][StringTable.Lookup(26999)];
        insertDetailCommand.Parameters[StringTable.Lookup(30406)].Value = detailsView[detail][StringTable.Lookup(30406)];
       
        try
        {
          // Each detail write fails on its own. The message is shown and the remaining details are
          // still written.
          insertDetailCommand.ExecuteNonQuery(); 
        }
        catch (System.Exception ex)
        {
          MessageBox.Show(ex.Message.ToString(), MainForm.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
        }
      }
    }
    itemsView.RowStateFilter = DataViewRowState.CurrentRows;
    itemsView.Table.AcceptChanges();
    MainForm.ConnectionPrimary.Close();
    // The table's changes are accepted, so pending edits are gone and the toolbar returns to its
    // default mode.
    isEditing = false;
    SetViewMode(defaultViewMode);
  }
  private void DeleteCurrentItem()
  {
    // Position is -1 when the view has no rows, and then nothing is opened or deleted.
    int position = this.BindingContext[itemsView].Position;
    if (position != -1)
    {
      string itemNumber = itemsView[position][StringTable.Lookup(29408)].ToString();
      if (MainForm.ConnectionPrimary.State == System.Data.ConnectionState.Closed)
      {
        MainForm.ConnectionPrimary.Open();
      }
      usageCountCommand.Parameters[StringTable.Lookup(27644)].Value = itemsView[position][StringTable.Lookup(29408)];
      // The usage count is read before the confirmation prompt, so the stop message can appear
      // without asking.
      int usageCount = int.Parse(usageCountCommand.ExecuteScalar().ToString());
      // The filter string is built around the item number quoted through SqlText.
      filterView.RowFilter = StringTable.Lookup(1467020) + SqlText(itemNumber) + StringTable.Lookup(675629);
      // Deletion is offered when nothing uses this number, or when more than one loaded row shares
      // it. In every other case the stop message is shown.
      if (usageCount == 0 || filterView.Count > 1)
      {
        // Answering No closes the connection and returns before a transaction is started.
        if (amountFormatter.AskQuestion(MenuCommands.PromptKind.ConfirmDelete) == DialogResult.No)
        {
          MainForm.ConnectionPrimary.Close();
          return;
        }
        // The transaction is kept on MainForm, where RollbackWithMessage finds it.
        MainForm.Transaction = MainForm.ConnectionPrimary.BeginTransaction(System.Data.IsolationLevel.ReadCommitted);
        // A command on a connection with a pending transaction must carry that transaction, so
        // both commands are bound to it.
        deleteEntriesCommand.Transaction = MainForm.Transaction;
        deleteItemCommand.Transaction = MainForm.Transaction;
        // From here on, transactionOk gates each step. RollbackWithMessage clears it, so after any
        // failure the later deletes and the commit are skipped.
        transactionOk = true;
        deleteEntriesCommand.Parameters[StringTable.Lookup(27644)].Value = itemsView[position][StringTable.Lookup(29408)];
        deleteItemCommand.Parameters[StringTable.Lookup(30406)].Value = itemsView[position][StringTable.Lookup(30406)];
        // The entries are deleted only when this is the single loaded row with this number. When
        // others share the number, only this row goes.
        if (filterView.Count == 1)
        {
          try
          {
            deleteEntriesCommand.ExecuteNonQuery(); 
          }
          catch (System.Exception ex)
          {
            RollbackWithMessage(ex.Message);
          }
        }
        try
        {
          if (transactionOk == true)
          {
            deleteItemCommand.ExecuteNonQuery();
          }
        }
        catch (System.Exception ex) 
        {
          RollbackWithMessage(ex.Message);
        }
        if (transactionOk == true)
        {
          try
          {
            // The commit is the last database step. Any error from here through RemoveAt goes to
            // RollbackWithMessage.
            MainForm.Transaction.Commit();
            // The log text is taken from the current row before it leaves the binding, while it
            // still describes the deleted record.
            logText = MainForm.BuildRowText((DataRowView)this.BindingContext[itemsView].Current);
            MainForm.SaveLog(this.Text, itemNumber, StringTable.Lookup(666409),  logText, "");
            // The position moves back one before RemoveAt, so the current row after removal is the
            // one above the deleted row.
            this.BindingContext[itemsView].Position = position - 1;
            // Removing the row through the binding deletes it from fawa locally. The database rows
            // were already removed by the committed commands.
            this.BindingContext[itemsView].RemoveAt(position);
          }
          catch (System.Exception ex)
          {
            RollbackWithMessage(ex.Message);
          }
        }
      }
      else
      {
        MessageBox.Show(StringTable.Lookup(1467035), MainForm.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
      }
      // The connection is closed on every path that reached the open above.
      MainForm.ConnectionPrimary.Close();
    }
  }
  /// <summary>
  /// Errors from Rollback are swallowed so the original message still reaches the user.
  /// </summary>
  private void RollbackWithMessage(string message)
  {
    // The gate is cleared before anything else, so the caller skips the remaining deletes and the
    // commit even if Rollback or the message box fails.
    transactionOk = false;
    try
    {
      MainForm.Transaction.Rollback();
    }
    catch
    {
    }
    MessageBox.Show(message, MainForm.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
  }
  /// <summary>
  /// Subscribed twice after load. Each call rescales the controls against the starting size
  /// captured in the constructor.
  /// </summary>
  private void HandleSizeChanged(object sender, EventArgs e)
  {
    amountFormatter.ResizeControls(this, initialWidth, initialHeight);
  }
  protected override void WndProc(ref Message m)
  {
    // For WM_SYSCOMMAND the low four bits of wParam are used by Windows itself, so each test masks
    // them with 0xFFF0 before comparing.
    const int WM_SYSCOMMAND = 0x0112;
    const int SC_RESTORE = 0xF120;
    const int SC_MAXIMIZE = 0xF030;
    // Only restore and maximize update the flag: true for maximize, false for restore. HandleLoad
    // reads MainForm.IsEncrypted to run the size handler at once.
    if (m.Msg == WM_SYSCOMMAND && ((m.WParam.ToInt32() & 0xFFF0) == SC_RESTORE || (m.WParam.ToInt32() & 0xFFF0) == SC_MAXIMIZE)) 
    {
      MainForm.IsEncrypted = false;
      if ((m.WParam.ToInt32() & 0xFFF0) == SC_MAXIMIZE )
      {
        MainForm.IsEncrypted = true;
      }
    }
    // The message always reaches the base handler, so restore and maximize still take effect.
    base.WndProc(ref m);
  }
  private void HandlePaint(object sender, PaintEventArgs e)
  {
    // Painting is delegated to amountFormatter, which receives the original sender and arguments.
    amountFormatter.PaintBackground(sender, e);
  }
  /// <summary>
  /// Attached to both date editors of the items grid, so a change in either date column starts
  /// editing mode.
  /// </summary>
  private void HandleEditValueChanged(object sender, EventArgs e)
  {
    // Only the first edit switches the mode. Later edits find isEditing already set.
    if (!isEditing)
    {
      BeginEditing();
    }
  }
  /// <summary>
  /// Attached only to the end-date editor, so typing there starts editing mode even before the
  /// value changes.
  /// </summary>
  private void HandleEditKeyPress(object sender, KeyPressEventArgs e)
  {
    if (!isEditing)
    {
      BeginEditing();
    }
  }
  private void HandleDatePickerValueChanged(object sender, EventArgs e)
  {
    // Keys are sent only for a focused picker. The values HandleLoad assigns do not trigger them.
    if (((System.Windows.Forms.DateTimePicker)sender).Focused)
    {
      // The key sequence comes from the string table and goes to the picker that has focus.
      System.Windows.Forms.SendKeys.Send(StringTable.Lookup(686613));
    }
  }
  private void HandleSelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
  {
    int pageIndex = tabControl.SelectedTabPageIndex;
    // The entries and invoices grids are read-only, so those tabs use no view mode. Tab 0 restores
    // editing mode when edits are pending.
    if (pageIndex == 0)
    {
      if (isEditing == true)
      {
        SetViewMode(MenuCommands.ViewMode.Editing);
      }
      else
      {
        SetViewMode(defaultViewMode);
      }
    }
    else if (pageIndex == 1 || pageIndex == 2)
    {
      // Editing state is kept while other tabs are shown, so returning to tab 0 restores it.
      SetViewMode(MenuCommands.ViewMode.None);
    }
  }
  private void LoadEntries()
  {
    try
    {
      // The clear is wrapped so that a failure here does not stop the reload.
      accountData.elql.Clear();
    }
    catch
    {
    }
    DateTime fromDate;
    DateTime toDate;
    fromDate = System.DateTime.Parse(dateTimePicker1.Value.ToShortDateString());
    // The same date cut as in LoadItems: midnight of the start day up to midnight after the end
    // day.
    toDate = System.DateTime.Parse(dateTimePicker2.Value.ToShortDateString());
    toDate = toDate.AddDays(1); 
    selectEntriesCommand.Parameters[StringTable.Lookup(28640)].Value = fromDate;
    selectEntriesCommand.Parameters[StringTable.Lookup(28563)].Value = toDate;
    // The grid is unbound while its table is cleared and refilled, and rebound once the load has
    // finished. Load errors leave the table empty.
    entriesGrid.DataSource = null;
    if (MainForm.ConnectionPrimary.State == System.Data.ConnectionState.Closed)
    {
      MainForm.ConnectionPrimary.Open();
    }
    try
    {
      accountData.elql.Load(selectEntriesCommand.ExecuteReader());
    }
    catch 
    {
    }
    MainForm.ConnectionPrimary.Close();
    entriesGrid.DataSource = entriesView;
  }
  private void HandleEntriesGridDoubleClick(object sender, EventArgs e)
  {
    // The wait cursor stays until the end of the handler, including while the prompt is showing.
    Cursor.Current = Cursors.WaitCursor;
    DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo = null; 
    System.Data.DataRow row = null;
    // A click that is not on a data row gives a null row, and no prompt is shown.
    hitInfo = entriesGridView.CalcHitInfo((sender as Control).PointToClient(MousePosition));
    row = entriesGridView.GetDataRow(hitInfo.RowHandle);
    if (row != null && MessageBox.Show(StringTable.Lookup(1467124), MainForm.MessageBoxTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
    {
      // The cast expects a stored bool. The new value is written to the local row first and then
      // to the database.
      bool flag = (bool)row[StringTable.Lookup(27102)];
      if (flag == true)
      {
        flag = false;
      }
      else
      {
        flag = true;
      }
      row[StringTable.Lookup(27102)] = flag;
      row.EndEdit();
      // The row's id identifies the record to update, and the entry number is used only for the
      // log.
      UpdateEntryFlag(row[StringTable.Lookup(30406)], flag, row[StringTable.Lookup(27028)].ToString());
    }
    Cursor.Current = Cursors.Default;
  }
  /// <summary>
  /// Writes one flag value by id. On failure the whole entries tab is reloaded, which replaces the
  /// flipped local value with the stored one.
  /// </summary>
  private void UpdateEntryFlag(object id, bool flag, string entryNumber)
  {
    if (MainForm.ConnectionPrimary.State == System.Data.ConnectionState.Closed)
    {
      MainForm.ConnectionPrimary.Open();
    }
    updateFlagCommand.Parameters[StringTable.Lookup(27102)].Value = flag;
    updateFlagCommand.Parameters[StringTable.Lookup(30406)].Value = id;
    try
    {
      updateFlagCommand.ExecuteNonQuery();
    }
    catch (System.Exception ex)
    {
      MainForm.ConnectionPrimary.Close();
      MessageBox.Show(ex.Message.ToString(), MainForm.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
      LoadEntries();
      return;
    }
    MainForm.ConnectionPrimary.Close();
    // The log text comes from the row that is current in the form's binding for entriesView.
    logText = MainForm.BuildRowText((DataRowView)this.BindingContext[entriesView].Current);
    MainForm.SaveLog(this.Text, entryNumber, StringTable.Lookup(666456), logText, "");
  }
  /// <summary>
  /// Mirrors LoadEntries for the invoices table favb, with the same date bounds and the same
  /// unbind, load and rebind order.
  /// </summary>
  private void LoadInvoices()
  {
    try
    {
      invoicesView.Table.Clear();
    }

    catch
    {
    }
    DateTime fromDate;
    DateTime toDate;
    
    fromDate = System.DateTime.Parse(dateTimePicker1.Value.ToShortDateString());
    toDate = System.DateTime.Parse(dateTimePicker2.Value.ToShortDateString());
    toDate = toDate.AddDays(1); 
    selectInvoicesCommand.Parameters[StringTable.Lookup(28640)].Value = fromDate;
    selectInvoicesCommand.Parameters[StringTable.Lookup(28563)].Value = toDate;
    // The grid is unbound during the reload and rebound afterwards. Load errors leave the table
    // empty.
    invoicesGrid.DataSource = null;
    if (MainForm.ConnectionPrimary.State == System.Data.ConnectionState.Closed)
    {
      MainForm.ConnectionPrimary.Open();
    }
    try
    {
      invoicesView.Table.Load(selectInvoicesCommand.ExecuteReader());
    }
    catch 
    {
    }
    MainForm.ConnectionPrimary.Close();
    invoicesGrid.DataSource = invoicesView;
  }
  private void HandleInvoicesGridDoubleClick(object sender, EventArgs e)
  {
    Cursor.Current = Cursors.WaitCursor;
    DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo = null; 
    System.Data.DataRow row = null;
    // A click outside a data row gives a null row, and no prompt is shown.
    hitInfo = invoicesGridView.CalcHitInfo((sender as Control).PointToClient(MousePosition));
    row = invoicesGridView.GetDataRow(hitInfo.RowHandle);
    if (row != null && MessageBox.Show(StringTable.Lookup(1467124), MainForm.MessageBoxTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
    {
      string status = row[StringTable.Lookup(100299)].ToString();
      // The marker value is the one the red format rule on statusColumn matches. Any other stored
      // value, including an empty one, becomes the marker.
      if (status == StringTable.Lookup(864477) )
      {
        status = StringTable.Lookup(886078);
      }
      else
      {
        status = StringTable.Lookup(864477);
      }
      row[StringTable.Lookup(100299)] = status;
      row.EndEdit();
      // The row's id picks the record to update, and the invoice number is passed only for the
      // log.
      UpdateInvoiceStatus(row[StringTable.Lookup(30406)], status, row[StringTable.Lookup(26853)].ToString());
    }
    Cursor.Current = Cursors.Default;
  }
  /// <summary>
  /// Writes one status value by id. On failure the invoices tab is reloaded, which replaces the
  /// changed local value with the stored one.
  /// </summary>
  private void UpdateInvoiceStatus(object id, string status, string invoiceNumber)
  {
    if (MainForm.ConnectionPrimary.State == System.Data.ConnectionState.Closed)
    {
      MainForm.ConnectionPrimary.Open();
    }
    updateStatusCommand.Parameters[StringTable.Lookup(100299)].Value = status;
    updateStatusCommand.Parameters[StringTable.Lookup(30406)].Value = id;
    try
    {
      updateStatusCommand.ExecuteNonQuery();
    }
    catch (System.Exception ex)
    {
      MainForm.ConnectionPrimary.Close();
      MessageBox.Show(ex.Message.ToString(), MainForm.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
      LoadInvoices();
      return;
    }
    MainForm.ConnectionPrimary.Close();
    // The log text comes from the row that is current in the form's binding for invoicesView, as
    // in UpdateEntryFlag.
    logText = MainForm.BuildRowText((DataRowView)this.BindingContext[invoicesView].Current);
    MainForm.SaveLog(this.Text, invoiceNumber, StringTable.Lookup(666456), logText, "");
  }
}
