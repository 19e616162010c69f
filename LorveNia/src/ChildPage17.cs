/*
 * A WinForms and DevExpress form for editing one inventory item at a time: two numeric fields of
 * the item, plus a grid of dated entry rows stored against it; a second tab lists a separately
 * loaded history table. Load reads lookup lists, items and history over MainForm.ConnectionSecond,
 * prepares ODBC commands on MainForm.ConnectionPrimary, and starts building a category tree whose
 * deepest nodes select an item. Moving between items reloads that item's entries through
 * LoadEntries. Any change in an editor or in the grid calls BeginEdit, which sets the edit flags
 * that ConfirmPendingChanges, SaveChanges and CancelChanges later settle. Toolbar actions reach
 * the form through BackColorChanged, which dispatches on MainForm.BusyMode; a save writes the item
 * row and then deleted, added and modified entry rows inside one transaction.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;

public partial class ChildPage17 : BaseForm
{
	/// <summary>
	/// Splash window shown from the constructor until near the end of Load, which raises its
	/// progress value at fixed steps and then disposes it.
	/// </summary>
	private LorveNia.FrmSplash splash;

	/// <summary>
	/// Supplies readCommand in Load; that command runs every read on MainForm.ConnectionSecond.
	/// </summary>
	private LorveNia.DbProviderClass commandFactory = new LorveNia.DbProviderClass();

	private System.Data.Common.DbCommand readCommand;

	/// <summary>
	/// The five ODBC commands below get their text and parameters once in PrepareCommands and all
	/// run on MainForm.ConnectionPrimary; SaveChanges enlists the four write commands in
	/// MainForm.Transaction.
	/// </summary>
	private System.Data.Odbc.OdbcCommand selectEntriesCommand = new System.Data.Odbc.OdbcCommand();

	private System.Data.Odbc.OdbcCommand insertEntryCommand = new System.Data.Odbc.OdbcCommand();

	private System.Data.Odbc.OdbcCommand updateEntryCommand = new System.Data.Odbc.OdbcCommand();

	private System.Data.Odbc.OdbcCommand deleteEntryCommand = new System.Data.Odbc.OdbcCommand();

	private System.Data.Odbc.OdbcCommand updateItemCommand = new System.Data.Odbc.OdbcCommand();

	/// <summary>
	/// Receives a schema-only clone of the entry table in Load and is then filled by the history
	/// query; it replaces entryView as the history grid's source and supplies the row count shown
	/// for the second tab.
	/// </summary>
	private System.Data.DataTable historyTable = new System.Data.DataTable();

	private System.Data.DataTable historyCopy = new System.Data.DataTable();

	private System.Windows.Forms.ToolTip toolTip = new System.Windows.Forms.ToolTip();

	/// <summary>
	/// Toolbar mode used whenever no edit is under way; Load sets it to Add_New.
	/// </summary>
	private MenuCommands.ViewMode defaultMode;

	/// <summary>
	/// Captured in Load and written back by the BackColorChanged handler before each dispatched
	/// menu action.
	/// </summary>
	private Color originalBackColor;

	private LorveNia.dsCommon commonData;

	/// <summary>
	/// Shared by SaveChanges, where it holds the selected item whose key every inserted entry
	/// receives, and by BuildTree, which overwrites it while walking treeItemView.
	/// </summary>
	private DataRowView currentRow;

	private AmountFormatter amountFormatter = new AmountFormatter();

	/// <summary>
	/// isEditing and isAdding mark an edit in progress; BeginEdit sets isEditing, and SaveChanges
	/// and CancelChanges clear both.
	/// </summary>
	private bool isEditing = false;

	private bool isAdding = false;

	/// <summary>
	/// Toggled by the BackColorChanged handler so that one event is swallowed and the next is acted
	/// on.
	/// </summary>
	private bool handleBackColor = false;

	private bool isDirty = false;

	/// <summary>
	/// Set true at the start of SaveChanges and false by ShowError; once false, the remaining write
	/// commands and the commit are skipped.
	/// </summary>
	private bool saveOk = false;

	private bool treeReady = false;

	/// <summary>
	/// True until the last step of Load, so splitter moves made while loading are not stored.
	/// </summary>
	private bool isLoading = true;

	/// <summary>
	/// True once the user has changed an editor or a grid cell, or deleted an entry;
	/// ConfirmPendingChanges only asks, saves or discards when it is set.
	/// </summary>
	private bool hasChanges = false;

	/// <summary>
	/// Form and panel sizes captured in the constructor and passed to the amountFormatter layout
	/// helpers.
	/// </summary>
	private int initialHeight;

	private int initialWidth;

	private int panelHeight;

	private int panelWidth;

	/// <summary>
	/// Position in itemView of the item being edited, recorded by BeginEdit so Item_PositionChanged
	/// can return to it.
	/// </summary>
	private int editPosition;

	private DialogResult deleteAnswer;

	private System.Collections.ArrayList otherItemsA = new System.Collections.ArrayList();

	private System.Collections.ArrayList otherItemsB = new System.Collections.ArrayList();

	/// <summary>
	/// Filled in Load through MainForm.FillFilteredItems and used as the data sources of the
	/// history grid's three level lookups; levelTwoItems also names the second tree level.
	/// </summary>
	private System.Collections.ArrayList levelOneItems = new System.Collections.ArrayList();

	private System.Collections.ArrayList levelTwoItems = new System.Collections.ArrayList();

	private System.Collections.ArrayList levelThreeItems = new System.Collections.ArrayList();

	/// <summary>
	/// Three MiscTable code and name pairs built in Load and shared by the type lookups of both
	/// grids.
	/// </summary>
	private System.Collections.ArrayList entryTypes = new System.Collections.ArrayList();

	/// <summary>
	/// Read-only view over the code table loaded first in Load; BuildTree changes its filter and
	/// sort, restoring the sort afterwards, and FindCodeName searches it.
	/// </summary>
	private DataView codeView;

	private System.Windows.Forms.HelpProvider helpProvider;

	private LorveNia.dsInventory inventoryData;

	/// <summary>
	/// Sorted view of the item table; its currency manager position is the selected item, moved by
	/// comboBox1, the tree and toolbar navigation.
	/// </summary>
	private DataView itemView;

	private System.Windows.Forms.ComboBox comboBox1;

	private System.Windows.Forms.Label label1;

	private System.Windows.Forms.TabControl tabControl;

	private System.Windows.Forms.TabPage tabPage1;

	private System.Windows.Forms.TabPage tabPage2;

	private DataView dataView3;

	private System.Windows.Forms.ComboBox comboBox3;

	private DataView dataView2;

	private DataView dataView4;

	private DataView dataView5;

	private SplitContainerControl splitContainerControl2;

	private DevExpress.XtraGrid.GridControl entryGrid;

	private DevExpress.XtraGrid.Views.Grid.GridView entryGridView;

	private GridColumn colValue;

	private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit gridValueEdit;

	private GridColumn colType;

	/// <summary>
	/// View over the entry table for the selected item; WriteChanges switches its RowStateFilter to
	/// pick out deleted, added and modified rows.
	/// </summary>
	private DataView entryView;

	private GridColumn gridColumn106;

	private GridColumn gridColumn107;

	/// <summary>
	/// Holds the history grid's designer layout, saved before the registry layout is restored, so
	/// the group panel menu item can bring it back.
	/// </summary>
	private System.IO.MemoryStream layoutStream = new System.IO.MemoryStream();

	private SplitContainerControl splitContainerControl3;

	private System.Windows.Forms.TreeView categoryTree;

	/// <summary>
	/// Second view over the item table; it is the item lookup's source and is also filtered and
	/// re-sorted repeatedly by BuildTree.
	/// </summary>
	private DataView treeItemView;

	private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit typeLookup;

	private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit startDateEdit;

	private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit endDateEdit;

	private System.Windows.Forms.DateTimePicker dateTimePicker5;

	private System.Windows.Forms.Label label16;

	private System.Windows.Forms.Label label15;

	private System.Windows.Forms.DateTimePicker startDatePicker;

	private DevExpress.XtraGrid.GridControl historyGrid;

	private DevExpress.XtraGrid.Views.Grid.GridView historyGridView;

	private GridColumn colHistValue;

	private GridColumn colHistType;

	private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit histTypeLookup;

	private GridColumn colHistStart;

	private GridColumn colHistEnd;

	private System.Windows.Forms.Button button12;

	private GridColumn colHistCode;

	private GridColumn colHistName;

	private GridColumn colHistLevel1;

	private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit level1Lookup;

	private GridColumn colHistLevel2;

	private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit level2Lookup;

	private GridColumn colHistLevel3;

	private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit level3Lookup;

	private DevExpress.XtraEditors.TextEdit readOnlyEdit;

	private System.Windows.Forms.Label label2;

	private System.Windows.Forms.Label label4;

	private System.Windows.Forms.Label label3;

	private DevExpress.XtraEditors.TextEdit firstEdit;

	private DevExpress.XtraEditors.TextEdit secondEdit;

	private GridColumn gridColumn104;

	private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit itemLookup;

	private GridColumn colHistItem;

	private GridColumn gridColumn105;

	private GridColumn colHistCount;

	private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit countEdit;

	private System.Windows.Forms.Label label5;

	/// <summary>
	/// Polled after StartBuildTree until treeReady is set.
	/// </summary>
	private System.Windows.Forms.Timer treeTimer;

	private System.ComponentModel.IContainer components;

	/// <summary>
	/// Cleared before each dispatched menu action.
	/// </summary>
	private System.Windows.Forms.ErrorProvider errorProvider = new System.Windows.Forms.ErrorProvider();

	public ChildPage17()
	{
		// The splash is shown and painted through Application.DoEvents before InitializeComponent
		// creates the controls.
		splash = new LorveNia.FrmSplash();
		splash.Show();
		Application.DoEvents();
		LorveNia.FrmSplash.piProgress = 5;
		splash.Refresh();
		InitializeComponent();
		helpProvider.HelpNamespace = MainForm.HelpNamespaceFile;
		toolTip = new System.Windows.Forms.ToolTip();
		ApplyCaptions();
		base.BackColor = MainForm.ControlDarkColor;
		// Sizes are read only after InitializeComponent and ApplyCaptions have run.
		initialWidth = base.Width;
		initialHeight = base.Height;
		panelWidth = ((Control)splitContainerControl2.Panel1).Width;
		panelHeight = ((Control)splitContainerControl2.Panel1).Height;
		colValue.DisplayFormat.FormatString = MainForm.ekjg;
		// Subscribing through BindingContext ties the handler to the same currency manager that
		// the bound edits, combo boxes and navigation code move.
		this.BindingContext[(object)itemView].PositionChanged += Item_PositionChanged;
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Designer setup. itemView feeds both item combo boxes and the three numeric edits; entryView
	/// over the entry table feeds the entry grid; the history grid starts on entryView until Load
	/// rebinds it. Every editor in the entry grid raises Editor_EditValueChanged, which starts an
	/// edit. The BeginInit and EndInit brackets defer each component's initialization until all of
	/// its properties are set.
	/// </summary>
	private void InitializeComponent()
	{
		components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChildPage17));
		commonData = new LorveNia.dsCommon();
		itemView = new DataView();
		inventoryData = new LorveNia.dsInventory();
		codeView = new DataView();
		helpProvider = new System.Windows.Forms.HelpProvider();
		dataView2 = new DataView();
		comboBox3 = new System.Windows.Forms.ComboBox();
		comboBox1 = new System.Windows.Forms.ComboBox();
		label1 = new System.Windows.Forms.Label();
		tabControl = new System.Windows.Forms.TabControl();
		tabPage1 = new System.Windows.Forms.TabPage();
		splitContainerControl3 = new SplitContainerControl();
		categoryTree = new System.Windows.Forms.TreeView();
		label5 = new System.Windows.Forms.Label();
		splitContainerControl2 = new SplitContainerControl();
		secondEdit = new DevExpress.XtraEditors.TextEdit();
		firstEdit = new DevExpress.XtraEditors.TextEdit();
		label4 = new System.Windows.Forms.Label();
		label3 = new System.Windows.Forms.Label();
		readOnlyEdit = new DevExpress.XtraEditors.TextEdit();
		label2 = new System.Windows.Forms.Label();
		button12 = new System.Windows.Forms.Button();
		dateTimePicker5 = new System.Windows.Forms.DateTimePicker();
		label16 = new System.Windows.Forms.Label();
		label15 = new System.Windows.Forms.Label();
		startDatePicker = new System.Windows.Forms.DateTimePicker();
		entryGrid = new DevExpress.XtraGrid.GridControl();
		entryView = new DataView();
		entryGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
		colValue = new DevExpress.XtraGrid.Columns.GridColumn();
		gridValueEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
		colType = new DevExpress.XtraGrid.Columns.GridColumn();
		typeLookup = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
		gridColumn104 = new DevExpress.XtraGrid.Columns.GridColumn();
		itemLookup = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
		treeItemView = new DataView();
		gridColumn105 = new DevExpress.XtraGrid.Columns.GridColumn();
		countEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
		gridColumn106 = new DevExpress.XtraGrid.Columns.GridColumn();
		startDateEdit = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
		gridColumn107 = new DevExpress.XtraGrid.Columns.GridColumn();
		endDateEdit = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
		tabPage2 = new System.Windows.Forms.TabPage();
		historyGrid = new DevExpress.XtraGrid.GridControl();
		historyGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
		colHistCode = new DevExpress.XtraGrid.Columns.GridColumn();
		colHistName = new DevExpress.XtraGrid.Columns.GridColumn();
		colHistValue = new DevExpress.XtraGrid.Columns.GridColumn();
		colHistType = new DevExpress.XtraGrid.Columns.GridColumn();
		histTypeLookup = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
		colHistItem = new DevExpress.XtraGrid.Columns.GridColumn();
		colHistCount = new DevExpress.XtraGrid.Columns.GridColumn();
		colHistStart = new DevExpress.XtraGrid.Columns.GridColumn();
		colHistEnd = new DevExpress.XtraGrid.Columns.GridColumn();
		colHistLevel1 = new DevExpress.XtraGrid.Columns.GridColumn();
		level1Lookup = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
		colHistLevel2 = new DevExpress.XtraGrid.Columns.GridColumn();
		level2Lookup = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
		colHistLevel3 = new DevExpress.XtraGrid.Columns.GridColumn();
		level3Lookup = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
		dataView3 = new DataView();
		dataView4 = new DataView();
		dataView5 = new DataView();
		treeTimer = new System.Windows.Forms.Timer(components);
		((System.ComponentModel.ISupportInitialize)commonData).BeginInit();
		((System.ComponentModel.ISupportInitialize)itemView).BeginInit();
		((System.ComponentModel.ISupportInitialize)inventoryData).BeginInit();
		((System.ComponentModel.ISupportInitialize)codeView).BeginInit();
		((System.ComponentModel.ISupportInitialize)dataView2).BeginInit();
		tabControl.SuspendLayout();
		tabPage1.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)splitContainerControl3).BeginInit();
		((Control)splitContainerControl3).SuspendLayout();
		((System.ComponentModel.ISupportInitialize)splitContainerControl2).BeginInit();
		((Control)splitContainerControl2).SuspendLayout();
		((System.ComponentModel.ISupportInitialize)secondEdit.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)firstEdit.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)readOnlyEdit.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)entryGrid).BeginInit();
		((System.ComponentModel.ISupportInitialize)entryView).BeginInit();
		((System.ComponentModel.ISupportInitialize)entryGridView).BeginInit();
		((System.ComponentModel.ISupportInitialize)gridValueEdit).BeginInit();
		((System.ComponentModel.ISupportInitialize)typeLookup).BeginInit();
		((System.ComponentModel.ISupportInitialize)itemLookup).BeginInit();
		((System.ComponentModel.ISupportInitialize)treeItemView).BeginInit();
		((System.ComponentModel.ISupportInitialize)countEdit).BeginInit();
		((System.ComponentModel.ISupportInitialize)startDateEdit).BeginInit();
		((System.ComponentModel.ISupportInitialize)startDateEdit.CalendarTimeProperties).BeginInit();
		((System.ComponentModel.ISupportInitialize)endDateEdit).BeginInit();
		((System.ComponentModel.ISupportInitialize)endDateEdit.CalendarTimeProperties).BeginInit();
		tabPage2.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)historyGrid).BeginInit();
		((System.ComponentModel.ISupportInitialize)historyGridView).BeginInit();
		((System.ComponentModel.ISupportInitialize)histTypeLookup).BeginInit();
		((System.ComponentModel.ISupportInitialize)level1Lookup).BeginInit();
		((System.ComponentModel.ISupportInitialize)level2Lookup).BeginInit();
		((System.ComponentModel.ISupportInitialize)level3Lookup).BeginInit();
		((System.ComponentModel.ISupportInitialize)dataView3).BeginInit();
		((System.ComponentModel.ISupportInitialize)dataView4).BeginInit();
		((System.ComponentModel.ISupportInitialize)dataView5).BeginInit();
		SuspendLayout();
		commonData.DataSetName = StringTable.Lookup(226406);
		commonData.Locale = new System.Globalization.CultureInfo(StringTable.Lookup(226389));
		commonData.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
		itemView.Sort = StringTable.Lookup(24433);
		itemView.Table = inventoryData.fawc;
		inventoryData.DataSetName = StringTable.Lookup(356448);
		inventoryData.Locale = new System.Globalization.CultureInfo(StringTable.Lookup(226389));
		inventoryData.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
		codeView.AllowDelete = false;
		codeView.AllowEdit = false;
		codeView.AllowNew = false;
		codeView.Sort = StringTable.Lookup(674000);
		codeView.Table = commonData.eugm;
		dataView2.Sort = StringTable.Lookup(24433);
		dataView2.Table = inventoryData.fawc;
		comboBox3.DataSource = itemView;
		comboBox3.DisplayMember = StringTable.Lookup(28831);
		comboBox3.Location = new System.Drawing.Point(207, 12);
		comboBox3.Name = StringTable.Lookup(683899);
		comboBox3.Size = new System.Drawing.Size(231, 26);
		comboBox3.TabIndex = 39;
		comboBox3.TabStop = false;
		comboBox3.ValueMember = StringTable.Lookup(28831);
		comboBox1.DataSource = itemView;
		comboBox1.DisplayMember = StringTable.Lookup(24433);
		comboBox1.Font = new System.Drawing.Font(StringTable.Lookup(687124), 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
		comboBox1.Location = new System.Drawing.Point(87, 12);
		comboBox1.Name = StringTable.Lookup(687174);
		comboBox1.Size = new System.Drawing.Size(112, 24);
		comboBox1.TabIndex = 0;
		comboBox1.ValueMember = StringTable.Lookup(24433);
		label1.Font = new System.Drawing.Font(StringTable.Lookup(687124), 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
		label1.Location = new System.Drawing.Point(3, 12);
		label1.Name = StringTable.Lookup(687133);
		label1.Size = new System.Drawing.Size(77, 20);
		label1.TabIndex = 0;
		label1.Text = StringTable.Lookup(687133);
		label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		tabControl.Controls.Add(tabPage1);
		tabControl.Controls.Add(tabPage2);
		tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
		tabControl.Location = new System.Drawing.Point(0, 0);
		tabControl.Name = StringTable.Lookup(686615);
		tabControl.SelectedIndex = 0;
		tabControl.Size = new System.Drawing.Size(695, 450);
		tabControl.TabIndex = 4;
		tabControl.TabStop = false;
		tabControl.Click += TabControl_Click;
		tabPage1.BackColor = System.Drawing.SystemColors.ControlLightLight;
		tabPage1.Controls.Add(splitContainerControl3);
		tabPage1.Location = new System.Drawing.Point(4, 27);
		tabPage1.Name = StringTable.Lookup(686691);
		tabPage1.Size = new System.Drawing.Size(687, 419);
		tabPage1.TabIndex = 0;
		tabPage1.Text = StringTable.Lookup(686691);
		splitContainerControl3.Dock = System.Windows.Forms.DockStyle.Fill;
		((Control)splitContainerControl3).Location = new System.Drawing.Point(0, 0);
		((Control)splitContainerControl3).Name = StringTable.Lookup(682539);
		((Control)splitContainerControl3.Panel1).Controls.Add(categoryTree);
		((Control)splitContainerControl3.Panel1).Controls.Add(label5);
		((Control)splitContainerControl3.Panel1).Text = StringTable.Lookup(686659);
		((Control)splitContainerControl3.Panel2).Controls.Add(splitContainerControl2);
		((Control)splitContainerControl3.Panel2).Text = StringTable.Lookup(686664);
		((Control)splitContainerControl3).Size = new System.Drawing.Size(687, 419);
		splitContainerControl3.SplitterPosition = 225;
		((Control)splitContainerControl3).TabIndex = 3;
		((Control)splitContainerControl3).Text = StringTable.Lookup(682539);
		splitContainerControl3.SplitterMoved += SplitContainer_SplitterMoved;
		categoryTree.Dock = System.Windows.Forms.DockStyle.Fill;
		categoryTree.HideSelection = false;
		categoryTree.Location = new System.Drawing.Point(0, 0);
		categoryTree.Name = StringTable.Lookup(928300);
		categoryTree.PathSeparator = StringTable.Lookup(674550);
		categoryTree.Size = new System.Drawing.Size(225, 419);
		categoryTree.TabIndex = 23;
		categoryTree.TabStop = false;
		categoryTree.Visible = false;
		categoryTree.AfterSelect += CategoryTree_AfterSelect;
		label5.BackColor = System.Drawing.Color.Transparent;
		label5.ForeColor = System.Drawing.Color.Gray;
		label5.Location = new System.Drawing.Point(44, 50);
		label5.Name = StringTable.Lookup(685948);
		label5.Size = new System.Drawing.Size(107, 20);
		label5.TabIndex = 92;
		label5.Text = StringTable.Lookup(1013988);
		label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		splitContainerControl2.Appearance.BackColor = System.Drawing.Color.Transparent;
		splitContainerControl2.Appearance.Options.UseBackColor = true;
		splitContainerControl2.CollapsePanel = SplitCollapsePanel.Panel1;
		splitContainerControl2.Dock = System.Windows.Forms.DockStyle.Fill;
		splitContainerControl2.Horizontal = false;
		((Control)splitContainerControl2).Location = new System.Drawing.Point(0, 0);
		((Control)splitContainerControl2).Name = StringTable.Lookup(686141);
		((Control)splitContainerControl2.Panel1).Controls.Add(secondEdit);
		((Control)splitContainerControl2.Panel1).Controls.Add(firstEdit);
		((Control)splitContainerControl2.Panel1).Controls.Add(label4);
		((Control)splitContainerControl2.Panel1).Controls.Add(label3);
		((Control)splitContainerControl2.Panel1).Controls.Add(readOnlyEdit);
		((Control)splitContainerControl2.Panel1).Controls.Add(label2);
		((Control)splitContainerControl2.Panel1).Controls.Add(button12);
		((Control)splitContainerControl2.Panel1).Controls.Add(dateTimePicker5);
		((Control)splitContainerControl2.Panel1).Controls.Add(label16);
		((Control)splitContainerControl2.Panel1).Controls.Add(label15);
		((Control)splitContainerControl2.Panel1).Controls.Add(startDatePicker);
		((Control)splitContainerControl2.Panel1).Controls.Add(label1);
		((Control)splitContainerControl2.Panel1).Controls.Add(comboBox3);
		((Control)splitContainerControl2.Panel1).Controls.Add(comboBox1);
		((Control)splitContainerControl2.Panel1).Text = StringTable.Lookup(686659);
		((Control)splitContainerControl2.Panel2).Controls.Add(entryGrid);
		((Control)splitContainerControl2.Panel2).Text = StringTable.Lookup(686664);
		((Control)splitContainerControl2).Size = new System.Drawing.Size(457, 419);
		splitContainerControl2.SplitterPosition = 99;
		((Control)splitContainerControl2).TabIndex = 2;
		((Control)splitContainerControl2).Text = StringTable.Lookup(686141);
		secondEdit.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.Lookup(674614), itemView, StringTable.Lookup(355151), true));
		secondEdit.EnterMoveNextControl = true;
		((Control)secondEdit).Location = new System.Drawing.Point(372, 40);
		((Control)secondEdit).Name = StringTable.Lookup(1014003);
		secondEdit.Properties.Appearance.Options.UseTextOptions = true;
		secondEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		secondEdit.Properties.DisplayFormat.FormatString = StringTable.Lookup(686850);
		secondEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
		secondEdit.Properties.EditFormat.FormatString = StringTable.Lookup(686850);
		secondEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
		secondEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
		secondEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
		((Control)secondEdit).Size = new System.Drawing.Size(66, 22);
		((Control)secondEdit).TabIndex = 2;
		((Control)secondEdit).KeyDown += Edit_KeyDown;
		((Control)secondEdit).KeyPress += Edit_KeyPress;
		firstEdit.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.Lookup(674614), itemView, StringTable.Lookup(219905), true));
		firstEdit.EnterMoveNextControl = true;
		((Control)firstEdit).Location = new System.Drawing.Point(225, 40);
		((Control)firstEdit).Name = StringTable.Lookup(1014013);
		firstEdit.Properties.Appearance.Options.UseTextOptions = true;
		firstEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		firstEdit.Properties.DisplayFormat.FormatString = StringTable.Lookup(686850);
		firstEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
		firstEdit.Properties.EditFormat.FormatString = StringTable.Lookup(686850);
		firstEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
		firstEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
		firstEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
		((Control)firstEdit).Size = new System.Drawing.Size(56, 22);
		((Control)firstEdit).TabIndex = 1;
		((Control)firstEdit).KeyDown += Edit_KeyDown;
		((Control)firstEdit).KeyPress += Edit_KeyPress;
		label4.BackColor = System.Drawing.Color.Transparent;
		label4.Location = new System.Drawing.Point(295, 40);
		label4.Name = StringTable.Lookup(686194);
		label4.Size = new System.Drawing.Size(71, 20);
		label4.TabIndex = 96;
		label4.Text = StringTable.Lookup(686194);
		label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		label3.BackColor = System.Drawing.Color.Transparent;
		label3.Location = new System.Drawing.Point(145, 40);
		label3.Name = StringTable.Lookup(687211);
		label3.Size = new System.Drawing.Size(74, 20);
		label3.TabIndex = 95;
		label3.Text = StringTable.Lookup(687211);
		label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		readOnlyEdit.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.Lookup(674614), itemView, StringTable.Lookup(356516), true));
		((Control)readOnlyEdit).Location = new System.Drawing.Point(87, 40);
		((Control)readOnlyEdit).Name = StringTable.Lookup(1013959);
		readOnlyEdit.Properties.Appearance.Options.UseTextOptions = true;
		readOnlyEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		readOnlyEdit.Properties.DisplayFormat.FormatString = StringTable.Lookup(686850);
		readOnlyEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
		readOnlyEdit.Properties.EditFormat.FormatString = StringTable.Lookup(686850);
		readOnlyEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
		readOnlyEdit.Properties.ReadOnly = true;
		((Control)readOnlyEdit).Size = new System.Drawing.Size(52, 22);
		((Control)readOnlyEdit).TabIndex = 92;
		readOnlyEdit.TabStop = false;
		label2.BackColor = System.Drawing.Color.Transparent;
		label2.Location = new System.Drawing.Point(4, 40);
		label2.Name = StringTable.Lookup(687202);
		label2.Size = new System.Drawing.Size(77, 20);
		label2.TabIndex = 91;
		label2.Text = StringTable.Lookup(687202);
		label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		button12.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
		button12.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		button12.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
		button12.Image = (System.Drawing.Image)resources.GetObject(StringTable.Lookup(673837));
		button12.Location = new System.Drawing.Point(414, 66);
		button12.Name = StringTable.Lookup(673850);
		button12.Size = new System.Drawing.Size(24, 22);
		button12.TabIndex = 89;
		button12.TabStop = false;
		button12.UseVisualStyleBackColor = false;
		button12.Click += button12_Click;
		dateTimePicker5.Format = System.Windows.Forms.DateTimePickerFormat.Short;
		dateTimePicker5.Location = new System.Drawing.Point(298, 66);
		dateTimePicker5.Name = StringTable.Lookup(685849);
		dateTimePicker5.Size = new System.Drawing.Size(110, 26);
		dateTimePicker5.TabIndex = 42;
		dateTimePicker5.TabStop = false;
		dateTimePicker5.ValueChanged += EndDatePicker_ValueChanged;
		label16.BackColor = System.Drawing.Color.Transparent;
		label16.Location = new System.Drawing.Point(207, 68);
		label16.Name = StringTable.Lookup(685193);
		label16.Size = new System.Drawing.Size(85, 20);
		label16.TabIndex = 40;
		label16.Text = StringTable.Lookup(685193);
		label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		label15.BackColor = System.Drawing.Color.Transparent;
		label15.Location = new System.Drawing.Point(4, 69);
		label15.Name = StringTable.Lookup(685354);
		label15.Size = new System.Drawing.Size(77, 20);
		label15.TabIndex = 41;
		label15.Text = StringTable.Lookup(685354);
		label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		startDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
		startDatePicker.Location = new System.Drawing.Point(87, 66);
		startDatePicker.Name = StringTable.Lookup(686098);
		startDatePicker.Size = new System.Drawing.Size(111, 26);
		startDatePicker.TabIndex = 43;
		startDatePicker.TabStop = false;
		startDatePicker.ValueChanged += StartDatePicker_ValueChanged;
		entryGrid.DataSource = entryView;
		entryGrid.Dock = System.Windows.Forms.DockStyle.Fill;
		entryGrid.Location = new System.Drawing.Point(0, 0);
		entryGrid.MainView = entryGridView;
		entryGrid.Name = StringTable.Lookup(674658);
		entryGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[6] { gridValueEdit, typeLookup, startDateEdit, endDateEdit, itemLookup, countEdit });
		entryGrid.Size = new System.Drawing.Size(457, 315);
		entryGrid.TabIndex = 2;
		entryGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[1] { entryGridView });
		entryView.Table = inventoryData.faxd;
		entryGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[6] { colValue, colType, gridColumn104, gridColumn105, gridColumn106, gridColumn107 });
		entryGridView.GridControl = entryGrid;
		entryGridView.Name = StringTable.Lookup(674672);
		entryGridView.OptionsBehavior.CacheValuesOnRowUpdating = DevExpress.Data.CacheRowValuesMode.Disabled;
		entryGridView.OptionsFilter.AllowFilterEditor = false;
		entryGridView.OptionsNavigation.EnterMoveNextColumn = true;
		entryGridView.OptionsSelection.EnableAppearanceFocusedRow = false;
		entryGridView.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
		entryGridView.OptionsView.RowAutoHeight = true;
		entryGridView.OptionsView.ShowGroupPanel = false;
		colValue.Caption = StringTable.Lookup(674644);
		colValue.ColumnEdit = gridValueEdit;
		colValue.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
		colValue.FieldName = StringTable.Lookup(24908);
		colValue.ImageAlignment = System.Drawing.StringAlignment.Far;
		colValue.Name = StringTable.Lookup(674644);
		colValue.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
		colValue.OptionsFilter.AllowFilter = false;
		colValue.Visible = true;
		colValue.VisibleIndex = 0;
		colValue.Width = 97;
		gridValueEdit.AutoHeight = false;
		gridValueEdit.Name = StringTable.Lookup(931459);
		gridValueEdit.EditValueChanged += Editor_EditValueChanged;
		colType.Caption = StringTable.Lookup(674736);
		colType.ColumnEdit = typeLookup;
		colType.FieldName = StringTable.Lookup(353080);
		colType.Name = StringTable.Lookup(674736);
		colType.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
		colType.OptionsFilter.AllowFilter = false;
		colType.Visible = true;
		colType.VisibleIndex = 1;
		colType.Width = 92;
		typeLookup.Appearance.Font = new System.Drawing.Font(StringTable.Lookup(687124), 10.2f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		typeLookup.Appearance.Options.UseFont = true;
		typeLookup.AutoHeight = false;
		typeLookup.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
		typeLookup.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		typeLookup.DisplayMember = StringTable.Lookup(28831);
		typeLookup.Name = StringTable.Lookup(686366);
		typeLookup.NullText = "";
		typeLookup.ShowHeader = false;
		typeLookup.ValueMember = StringTable.Lookup(26531);
		typeLookup.EditValueChanged += Editor_EditValueChanged;
		gridColumn104.Caption = StringTable.Lookup(674750);
		gridColumn104.ColumnEdit = itemLookup;
		gridColumn104.FieldName = StringTable.Lookup(353027);
		gridColumn104.Name = StringTable.Lookup(674750);
		gridColumn104.Visible = true;
		gridColumn104.VisibleIndex = 2;
		gridColumn104.Width = 104;
		itemLookup.Appearance.Font = new System.Drawing.Font(StringTable.Lookup(687124), 10.2f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		itemLookup.Appearance.Options.UseFont = true;
		itemLookup.AutoHeight = false;
		itemLookup.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
		itemLookup.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		itemLookup.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[2]
		{
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo(StringTable.Lookup(24433), StringTable.Lookup(24433)),
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo(StringTable.Lookup(28831), 150, StringTable.Lookup(28831))
		});
		itemLookup.DataSource = treeItemView;
		itemLookup.DisplayMember = StringTable.Lookup(24433);
		itemLookup.Name = StringTable.Lookup(684326);
		itemLookup.NullText = "";
		itemLookup.ValueMember = StringTable.Lookup(24433);
		treeItemView.Table = inventoryData.fawc;
		gridColumn105.Caption = StringTable.Lookup(674716);
		gridColumn105.ColumnEdit = countEdit;
		gridColumn105.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
		gridColumn105.FieldName = StringTable.Lookup(353036);
		gridColumn105.ImageAlignment = System.Drawing.StringAlignment.Far;
		gridColumn105.Name = StringTable.Lookup(674716);
		gridColumn105.Visible = true;
		gridColumn105.VisibleIndex = 3;
		countEdit.AutoHeight = false;
		countEdit.Name = StringTable.Lookup(1013969);
		countEdit.EditValueChanged += Editor_EditValueChanged;
		gridColumn106.Caption = StringTable.Lookup(674794);
		gridColumn106.ColumnEdit = startDateEdit;
		gridColumn106.DisplayFormat.FormatString = StringTable.Lookup(687249);
		gridColumn106.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
		gridColumn106.FieldName = StringTable.Lookup(28640);
		gridColumn106.Name = StringTable.Lookup(674794);
		gridColumn106.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
		gridColumn106.Visible = true;
		gridColumn106.VisibleIndex = 4;
		gridColumn106.Width = 74;
		startDateEdit.AutoHeight = false;
		startDateEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		startDateEdit.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
		{
			new DevExpress.XtraEditors.Controls.EditorButton()
		});
		startDateEdit.CalendarTimeProperties.CloseUpKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.F4);
		startDateEdit.CalendarTimeProperties.PopupBorderStyle = DevExpress.XtraEditors.Controls.PopupBorderStyles.Default;
		startDateEdit.Name = StringTable.Lookup(686923);
		startDateEdit.EditValueChanged += Editor_EditValueChanged;
		gridColumn107.Caption = StringTable.Lookup(674808);
		gridColumn107.ColumnEdit = endDateEdit;
		gridColumn107.DisplayFormat.FormatString = StringTable.Lookup(687249);
		gridColumn107.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
		gridColumn107.FieldName = StringTable.Lookup(28563);
		gridColumn107.Name = StringTable.Lookup(674808);
		gridColumn107.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
		gridColumn107.Visible = true;
		gridColumn107.VisibleIndex = 5;
		gridColumn107.Width = 68;
		endDateEdit.AutoHeight = false;
		endDateEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		endDateEdit.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
		{
			new DevExpress.XtraEditors.Controls.EditorButton()
		});
		endDateEdit.CalendarTimeProperties.CloseUpKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.F4);
		endDateEdit.CalendarTimeProperties.PopupBorderStyle = DevExpress.XtraEditors.Controls.PopupBorderStyles.Default;
		endDateEdit.Name = StringTable.Lookup(686395);
		endDateEdit.EditValueChanged += Editor_EditValueChanged;
		tabPage2.BackColor = System.Drawing.SystemColors.ControlLightLight;
		tabPage2.Controls.Add(historyGrid);
		tabPage2.Location = new System.Drawing.Point(4, 27);
		tabPage2.Name = StringTable.Lookup(686130);
		tabPage2.Size = new System.Drawing.Size(687, 419);
		tabPage2.TabIndex = 1;
		tabPage2.Text = StringTable.Lookup(686130);
		historyGrid.DataSource = entryView;
		historyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
		historyGrid.Location = new System.Drawing.Point(0, 0);
		historyGrid.MainView = historyGridView;
		historyGrid.Name = StringTable.Lookup(687264);
		historyGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[4] { histTypeLookup, level1Lookup, level2Lookup, level3Lookup });
		historyGrid.Size = new System.Drawing.Size(687, 419);
		historyGrid.TabIndex = 4;
		historyGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[1] { historyGridView });
		historyGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[11]
		{
			colHistCode,
			colHistName,
			colHistValue,
			colHistType,
			colHistItem,
			colHistCount,
			colHistStart,
			colHistEnd,
			colHistLevel1,
			colHistLevel2,
			colHistLevel3
		});
		historyGridView.GridControl = historyGrid;
		historyGridView.Name = StringTable.Lookup(687279);
		historyGridView.OptionsBehavior.CacheValuesOnRowUpdating = DevExpress.Data.CacheRowValuesMode.Disabled;
		historyGridView.OptionsBehavior.Editable = false;
		historyGridView.OptionsFilter.AllowFilterEditor = false;
		historyGridView.OptionsNavigation.EnterMoveNextColumn = true;
		historyGridView.OptionsSelection.EnableAppearanceFocusedRow = false;
		historyGridView.OptionsView.RowAutoHeight = true;
		historyGridView.PopupMenuShowing += HistoryGridView_PopupMenuShowing;
		colHistCode.Caption = StringTable.Lookup(686876);
		colHistCode.FieldName = StringTable.Lookup(24433);
		colHistCode.Name = StringTable.Lookup(686876);
		colHistCode.Visible = true;
		colHistCode.VisibleIndex = 0;
		colHistCode.Width = 91;
		colHistName.Caption = StringTable.Lookup(686952);
		colHistName.FieldName = StringTable.Lookup(28831);
		colHistName.Name = StringTable.Lookup(686952);
		colHistName.Visible = true;
		colHistName.VisibleIndex = 1;
		colHistName.Width = 133;
		colHistValue.Caption = StringTable.Lookup(687289);
		colHistValue.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
		colHistValue.FieldName = StringTable.Lookup(24908);
		colHistValue.ImageAlignment = System.Drawing.StringAlignment.Far;
		colHistValue.Name = StringTable.Lookup(687289);
		colHistValue.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
		colHistValue.OptionsFilter.AllowFilter = false;
		colHistValue.Visible = true;
		colHistValue.VisibleIndex = 2;
		colHistValue.Width = 57;
		colHistType.Caption = StringTable.Lookup(686902);
		colHistType.ColumnEdit = histTypeLookup;
		colHistType.FieldName = StringTable.Lookup(353080);
		colHistType.Name = StringTable.Lookup(686902);
		colHistType.OptionsColumn.AllowEdit = false;
		colHistType.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
		colHistType.OptionsFilter.AllowFilter = false;
		colHistType.Visible = true;
		colHistType.VisibleIndex = 3;
		colHistType.Width = 70;
		histTypeLookup.AutoHeight = false;
		histTypeLookup.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		histTypeLookup.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[1]
		{
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo(StringTable.Lookup(28831), StringTable.Lookup(28831))
		});
		histTypeLookup.DisplayMember = StringTable.Lookup(28831);
		histTypeLookup.Name = StringTable.Lookup(688613);
		histTypeLookup.NullText = "";
		histTypeLookup.ShowHeader = false;
		histTypeLookup.ValueMember = StringTable.Lookup(26531);
		colHistItem.Caption = StringTable.Lookup(687237);
		colHistItem.FieldName = StringTable.Lookup(353027);
		colHistItem.Name = StringTable.Lookup(687237);
		colHistItem.Visible = true;
		colHistItem.VisibleIndex = 4;
		colHistCount.Caption = StringTable.Lookup(687251);
		colHistCount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
		colHistCount.FieldName = StringTable.Lookup(353036);
		colHistCount.ImageAlignment = System.Drawing.StringAlignment.Far;
		colHistCount.Name = StringTable.Lookup(687251);
		colHistCount.Visible = true;
		colHistCount.VisibleIndex = 5;
		colHistStart.Caption = StringTable.Lookup(686852);
		colHistStart.DisplayFormat.FormatString = StringTable.Lookup(687249);
		colHistStart.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
		colHistStart.FieldName = StringTable.Lookup(28640);
		colHistStart.Name = StringTable.Lookup(686852);
		colHistStart.Visible = true;
		colHistStart.VisibleIndex = 6;
		colHistEnd.Caption = StringTable.Lookup(686864);
		colHistEnd.DisplayFormat.FormatString = StringTable.Lookup(687249);
		colHistEnd.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
		colHistEnd.FieldName = StringTable.Lookup(28563);
		colHistEnd.Name = StringTable.Lookup(686864);
		colHistEnd.Visible = true;
		colHistEnd.VisibleIndex = 7;
		colHistLevel1.Caption = StringTable.Lookup(686964);
		colHistLevel1.ColumnEdit = level1Lookup;
		colHistLevel1.FieldName = StringTable.Lookup(26586);
		colHistLevel1.Name = StringTable.Lookup(686964);
		colHistLevel1.Visible = true;
		colHistLevel1.VisibleIndex = 8;
		level1Lookup.AutoHeight = false;
		level1Lookup.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		level1Lookup.DisplayMember = StringTable.Lookup(28831);
		level1Lookup.Name = StringTable.Lookup(688906);
		level1Lookup.NullText = "";
		level1Lookup.ValueMember = StringTable.Lookup(26531);
		colHistLevel2.Caption = StringTable.Lookup(687011);
		colHistLevel2.ColumnEdit = level2Lookup;
		colHistLevel2.FieldName = StringTable.Lookup(24387);
		colHistLevel2.Name = StringTable.Lookup(687011);
		colHistLevel2.Visible = true;
		colHistLevel2.VisibleIndex = 9;
		level2Lookup.AutoHeight = false;
		level2Lookup.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		level2Lookup.DisplayMember = StringTable.Lookup(28831);
		level2Lookup.Name = StringTable.Lookup(753188);
		level2Lookup.NullText = "";
		level2Lookup.ValueMember = StringTable.Lookup(26531);
		colHistLevel3.Caption = StringTable.Lookup(686265);
		colHistLevel3.ColumnEdit = level3Lookup;
		colHistLevel3.FieldName = StringTable.Lookup(25685);
		colHistLevel3.Name = StringTable.Lookup(686265);
		colHistLevel3.Visible = true;
		colHistLevel3.VisibleIndex = 10;
		level3Lookup.AutoHeight = false;
		level3Lookup.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		level3Lookup.DisplayMember = StringTable.Lookup(28831);
		level3Lookup.Name = StringTable.Lookup(688329);
		level3Lookup.NullText = "";
		level3Lookup.ValueMember = StringTable.Lookup(26531);
		dataView3.AllowNew = false;
		dataView3.Table = inventoryData.fawh;
		dataView4.AllowDelete = false;
		dataView4.AllowEdit = false;
		dataView4.AllowNew = false;
		dataView4.RowFilter = StringTable.Lookup(921187);
		dataView4.Sort = StringTable.Lookup(24433);
		dataView4.Table = inventoryData.fawc;
		dataView5.Sort = StringTable.Lookup(24433);
		dataView5.Table = inventoryData.fauy;
		treeTimer.Tick += TreeTimer_Tick;
		AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
		BackColor = System.Drawing.SystemColors.ControlLightLight;
		ClientSize = new System.Drawing.Size(695, 450);
		Controls.Add(tabControl);
		base.DoubleBuffered = true;
		Font = new System.Drawing.Font(StringTable.Lookup(687124), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
		helpProvider.SetHelpKeyword(this, StringTable.Lookup(921222));
		helpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
		base.Icon = (System.Drawing.Icon)resources.GetObject(StringTable.Lookup(687344));
		base.Name = StringTable.Lookup(1014048);
		helpProvider.SetShowHelp(this, true);
		Tag = StringTable.Lookup(921321);
		Text = StringTable.Lookup(1014070);
		base.Activated += ChildPage17_Activated;
		base.Closing += ChildPage17_Closing;
		base.Load += ChildPage17_Load;
		base.Shown += ChildPage17_Shown;
		BackColorChanged += ChildPage17_BackColorChanged;
		Enter += ChildPage17_Activated;
		((System.ComponentModel.ISupportInitialize)commonData).EndInit();
		((System.ComponentModel.ISupportInitialize)itemView).EndInit();
		((System.ComponentModel.ISupportInitialize)inventoryData).EndInit();
		((System.ComponentModel.ISupportInitialize)codeView).EndInit();
		((System.ComponentModel.ISupportInitialize)dataView2).EndInit();
		tabControl.ResumeLayout(false);
		tabPage1.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)splitContainerControl3).EndInit();
		((Control)splitContainerControl3).ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)splitContainerControl2).EndInit();
		((Control)splitContainerControl2).ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)secondEdit.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)firstEdit.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)readOnlyEdit.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)entryGrid).EndInit();
		((System.ComponentModel.ISupportInitialize)entryView).EndInit();
		((System.ComponentModel.ISupportInitialize)entryGridView).EndInit();
		((System.ComponentModel.ISupportInitialize)gridValueEdit).EndInit();
		((System.ComponentModel.ISupportInitialize)typeLookup).EndInit();
		((System.ComponentModel.ISupportInitialize)itemLookup).EndInit();
		((System.ComponentModel.ISupportInitialize)treeItemView).EndInit();
		((System.ComponentModel.ISupportInitialize)countEdit).EndInit();
		((System.ComponentModel.ISupportInitialize)startDateEdit.CalendarTimeProperties).EndInit();
		((System.ComponentModel.ISupportInitialize)startDateEdit).EndInit();
		((System.ComponentModel.ISupportInitialize)endDateEdit.CalendarTimeProperties).EndInit();
		((System.ComponentModel.ISupportInitialize)endDateEdit).EndInit();
		tabPage2.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)historyGrid).EndInit();
		((System.ComponentModel.ISupportInitialize)historyGridView).EndInit();
		((System.ComponentModel.ISupportInitialize)histTypeLookup).EndInit();
		((System.ComponentModel.ISupportInitialize)level1Lookup).EndInit();
		((System.ComponentModel.ISupportInitialize)level2Lookup).EndInit();
		((System.ComponentModel.ISupportInitialize)level3Lookup).EndInit();
		((System.ComponentModel.ISupportInitialize)dataView3).EndInit();
		((System.ComponentModel.ISupportInitialize)dataView4).EndInit();
		((System.ComponentModel.ISupportInitialize)dataView5).EndInit();
		ResumeLayout(false);
	}

	/// <summary>
	/// Order matters here: schemas are cloned before data arrives, lookup sources are set before
	/// the grids show values, commands are prepared before LoadEntries runs them, and isLoading is
	/// cleared last.
	/// </summary>
	private void ChildPage17_Load(object sender, System.EventArgs e)
	{
		readCommand = commandFactory.GetCommand();
		readCommand.Connection = MainForm.ConnectionSecond;
		MainForm.SetGridFonts(entryGridView);
		MainForm.SetGridFonts(historyGridView);
		// Clone copies only the columns, so historyTable can be filled independently of the entry
		// table.
		historyTable = entryView.Table.Clone();
		historyCopy = entryView.Table.Clone();
		LorveNia.FrmSplash.piProgress = 45;
		splash.Refresh();
		if (MainForm.ConnectionSecond.State == System.Data.ConnectionState.Closed)
		{
			MainForm.ConnectionSecond.Open();
		}
		readCommand.CommandText = StringTable.Lookup(869542);
		// Each read sits in an empty catch, so a failing query leaves its table as it was and
		// shows no message.
		try
		{
			commonData.eugm.Load(readCommand.ExecuteReader());
		}
		catch
		{
		}
		MainForm.FillFilteredItems(StringTable.Lookup(698000), levelOneItems);
		MainForm.FillFilteredItems(StringTable.Lookup(864540), levelTwoItems);
		MainForm.FillFilteredItems(StringTable.Lookup(864609), levelThreeItems);
		MainForm.FillFilteredItems(StringTable.Lookup(752642), otherItemsA);
		MainForm.FillFilteredItems(StringTable.Lookup(674221), otherItemsB);
		// When the first localized type name is found, all three names come from
		// MainForm.LookupString; otherwise fixed texts are used. The three codes are the same
		// either way.
		string text = MainForm.LookupString(StringTable.Lookup(1014022));
		if (text != "")
		{
			entryTypes.Add(new LorveNia.MiscTable(StringTable.Lookup(687596), text));
			entryTypes.Add(new LorveNia.MiscTable(StringTable.Lookup(675816), MainForm.LookupString(StringTable.Lookup(1014028))));
			entryTypes.Add(new LorveNia.MiscTable(StringTable.Lookup(707129), MainForm.LookupString(StringTable.Lookup(1014034))));
		}
		else
		{
			entryTypes.Add(new LorveNia.MiscTable(StringTable.Lookup(687596), StringTable.Lookup(1014040)));
			entryTypes.Add(new LorveNia.MiscTable(StringTable.Lookup(675816), StringTable.Lookup(1014122)));
			entryTypes.Add(new LorveNia.MiscTable(StringTable.Lookup(707129), StringTable.Lookup(1014081)));
		}
		typeLookup.DataSource = entryTypes;
		histTypeLookup.DataSource = entryTypes;
		level1Lookup.DataSource = levelOneItems;
		level2Lookup.DataSource = levelTwoItems;
		level3Lookup.DataSource = levelThreeItems;
		PrepareCommands();
		LorveNia.FrmSplash.piProgress = 65;
		splash.Refresh();
		readCommand.CommandText = StringTable.Lookup(921284);
		try
		{
			inventoryData.fauy.Load(readCommand.ExecuteReader());
		}
		catch
		{
		}
		readCommand.CommandText = StringTable.Lookup(1014097);
		try
		{
			inventoryData.fawc.Load(readCommand.ExecuteReader());
		}
		catch
		{
		}
		readCommand.CommandText = StringTable.Lookup(1012775);
		try
		{
			historyTable.Load(readCommand.ExecuteReader());
		}
		catch
		{
		}
		MainForm.ConnectionSecond.Close();
		// The history grid is rebound here from entryView to the separately loaded historyTable.
		historyGrid.DataSource = historyTable;
		LorveNia.FrmSplash.piProgress = 85;
		splash.Refresh();
		itemView.Sort = StringTable.Lookup(24433);
		System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
		originalBackColor = BackColor;
		LorveNia.GetPeriodSE dateRange = new LorveNia.GetPeriodSE();
		dateRange.Process(StringTable.Lookup(687596));
		startDatePicker.Value = dateRange.StartDate;
		dateRange.Process(StringTable.Lookup(672103));
		dateTimePicker5.Value = dateRange.EndDate;
		// These column defaults fill rows added through the grid's bottom row: the first type
		// code, a count of 1, and the period dates from the pickers, which the picker handlers
		// keep current.
		entryView.Table.Columns[StringTable.Lookup(353080)].DefaultValue = StringTable.Lookup(687596);
		entryView.Table.Columns[StringTable.Lookup(353036)].DefaultValue = 1;
		entryView.Table.Columns[StringTable.Lookup(28640)].DefaultValue = startDatePicker.Value;
		entryView.Table.Columns[StringTable.Lookup(28563)].DefaultValue = dateTimePicker5.Value;
		defaultMode = MenuCommands.ViewMode.Add_New;
		SetMenuMode(defaultMode);
		LorveNia.FrmSplash.piProgress = 100;
		splash.Refresh();
		// The tree is built after Load returns; see StartBuildTree.
		StartBuildTree();
		SetEditable(bVal: false);
		// With at least one item, the first is selected and its entries are loaded; with none, the
		// entry grid stays empty.
		if (itemView.Count > 0)
		{
			SetEditable(bVal: true);
			comboBox1.SelectedIndex = 0;
			LoadEntries();
		}
		comboBox1.Select();
		splash.Dispose();
		// Attached only now, so resizing during Load does not run the resize logic;
		// ChildPage17_Shown serves both events.
		SizeChanged += ChildPage17_Shown;
		amountFormatter.ApplyAppearance(this);
		// Reads grid layouts from the registry; see SaveOrRestoreLayout.
		SaveOrRestoreLayout(save: false);
		amountFormatter.SetSplitterPositions(Text, splitContainerControl2, splitContainerControl3);
		isLoading = false;
	}

	/// <summary>
	/// Sets the visible captions from MainForm.LookupString. Some captions are copied from ones set
	/// a few lines earlier, so the date columns need label15 and label16 set first, and the history
	/// columns need the entry grid's captions set first.
	/// </summary>
	public void ApplyCaptions()
	{
		tabPage1.Text = MainForm.LookupString(StringTable.Lookup(910842));
		tabPage2.Text = MainForm.LookupString(StringTable.Lookup(810275));
		label1.Text = MainForm.LookupString(StringTable.Lookup(910812));
		label2.Text = MainForm.LookupString(StringTable.Lookup(981248));
		label3.Text = MainForm.LookupString(StringTable.Lookup(1013130));
		label4.Text = MainForm.LookupString(StringTable.Lookup(1013136));
		label15.Text = MainForm.LookupString(StringTable.Lookup(687425));
		label16.Text = MainForm.LookupString(StringTable.Lookup(687431));
		colValue.Caption = MainForm.LookupString(StringTable.Lookup(671238));
		colType.Caption = MainForm.LookupString(StringTable.Lookup(1013142));
		gridColumn104.Caption = MainForm.LookupString(StringTable.Lookup(926060));
		gridColumn105.Caption = MainForm.LookupString(StringTable.Lookup(1013148));
		gridColumn106.Caption = label15.Text;
		gridColumn107.Caption = label16.Text;
		colHistValue.Caption = colType.Caption;
		colHistItem.Caption = MainForm.LookupString(StringTable.Lookup(666096));
		colHistCount.Caption = gridColumn105.Caption;
		colHistType.Caption = gridColumn104.Caption;
		colHistStart.Caption = gridColumn106.Caption;
		colHistEnd.Caption = gridColumn107.Caption;
		colHistCode.Caption = MainForm.LookupString(StringTable.Lookup(926060));
		colHistName.Caption = MainForm.LookupString(StringTable.Lookup(666096));
		colHistLevel1.Caption = MainForm.LookupString(StringTable.Lookup(801543));
		colHistLevel2.Caption = MainForm.LookupString(StringTable.Lookup(869936));
		colHistLevel3.Caption = MainForm.LookupString(StringTable.Lookup(869942));
		// itemLookup's two columns were created in the designer, so indexes 0 and 1 are its code
		// and name columns.
		itemLookup.Columns[0].Caption = colHistCode.Caption;
		itemLookup.Columns[1].Caption = colHistName.Caption;
		toolTip.SetToolTip(label1, MainForm.LookupString(StringTable.Lookup(910034)));
		amountFormatter.ApplyLanguageLayout(this, initialWidth, initialHeight);
		amountFormatter.SavePanelSize(this, splitContainerControl2.Panel1, initialWidth, initialHeight);
	}

	/// <summary>
	/// Also wired to Enter; shows the Modify toolbar during an edit and defaultMode otherwise.
	/// </summary>
	private void ChildPage17_Activated(object sender, System.EventArgs e)
	{
		if (isEditing)
		{
			SetMenuMode(MenuCommands.ViewMode.Modify);
		}
		else
		{
			SetMenuMode(defaultMode);
		}
	}

	/// <summary>
	/// ODBC parameters are positional, so each Add order must match the placeholders in the command
	/// text; the names only serve to find parameters when values are set. Called once from Load; a
	/// second call would append a second set of parameters to each command.
	/// </summary>
	private void PrepareCommands()
	{
		selectEntriesCommand.Connection = MainForm.ConnectionPrimary;
		insertEntryCommand.Connection = MainForm.ConnectionPrimary;
		updateEntryCommand.Connection = MainForm.ConnectionPrimary;
		deleteEntryCommand.Connection = MainForm.ConnectionPrimary;
		updateItemCommand.Connection = MainForm.ConnectionPrimary;
		selectEntriesCommand.CommandText = StringTable.Lookup(1013218);
		selectEntriesCommand.Parameters.Add(StringTable.Lookup(24433), System.Data.Odbc.OdbcType.NVarChar, 20);
		insertEntryCommand.CommandText = StringTable.Lookup(1012318);
		insertEntryCommand.Parameters.Add(StringTable.Lookup(30458), System.Data.Odbc.OdbcType.NVarChar, 10);
		insertEntryCommand.Parameters.Add(StringTable.Lookup(24433), System.Data.Odbc.OdbcType.NVarChar, 20);
		insertEntryCommand.Parameters.Add(StringTable.Lookup(24908), System.Data.Odbc.OdbcType.Double);
		insertEntryCommand.Parameters.Add(StringTable.Lookup(353080), System.Data.Odbc.OdbcType.NVarChar, 1);
		insertEntryCommand.Parameters.Add(StringTable.Lookup(26346), System.Data.Odbc.OdbcType.NVarChar, 1);
		insertEntryCommand.Parameters.Add(StringTable.Lookup(28640), System.Data.Odbc.OdbcType.DateTime, 0);
		insertEntryCommand.Parameters.Add(StringTable.Lookup(28563), System.Data.Odbc.OdbcType.DateTime, 0);
		insertEntryCommand.Parameters.Add(StringTable.Lookup(353027), System.Data.Odbc.OdbcType.NVarChar, 20);
		insertEntryCommand.Parameters.Add(StringTable.Lookup(353036), System.Data.Odbc.OdbcType.Double);
		insertEntryCommand.Parameters.Add(StringTable.Lookup(30411), System.Data.Odbc.OdbcType.DateTime);
		updateEntryCommand.CommandText = StringTable.Lookup(1012499);
		updateEntryCommand.Parameters.Add(StringTable.Lookup(30458), System.Data.Odbc.OdbcType.NVarChar, 10);
		updateEntryCommand.Parameters.Add(StringTable.Lookup(24433), System.Data.Odbc.OdbcType.NVarChar, 20);
		updateEntryCommand.Parameters.Add(StringTable.Lookup(24908), System.Data.Odbc.OdbcType.Double);
		updateEntryCommand.Parameters.Add(StringTable.Lookup(353080), System.Data.Odbc.OdbcType.NVarChar, 1);
		updateEntryCommand.Parameters.Add(StringTable.Lookup(26346), System.Data.Odbc.OdbcType.NVarChar, 1);
		updateEntryCommand.Parameters.Add(StringTable.Lookup(28640), System.Data.Odbc.OdbcType.DateTime, 0);
		updateEntryCommand.Parameters.Add(StringTable.Lookup(28563), System.Data.Odbc.OdbcType.DateTime, 0);
		updateEntryCommand.Parameters.Add(StringTable.Lookup(353027), System.Data.Odbc.OdbcType.NVarChar, 20);
		updateEntryCommand.Parameters.Add(StringTable.Lookup(353036), System.Data.Odbc.OdbcType.Double);
		updateEntryCommand.Parameters.Add(StringTable.Lookup(30411), System.Data.Odbc.OdbcType.DateTime);
		updateEntryCommand.Parameters.Add(StringTable.Lookup(30406), System.Data.Odbc.OdbcType.Int);
		deleteEntryCommand.CommandText = StringTable.Lookup(1012696);
		deleteEntryCommand.Parameters.Add(StringTable.Lookup(30406), System.Data.Odbc.OdbcType.Int);
		updateItemCommand.CommandText = StringTable.Lookup(1011717);
		updateItemCommand.Parameters.Add(StringTable.Lookup(219905), System.Data.Odbc.OdbcType.Double);
		updateItemCommand.Parameters.Add(StringTable.Lookup(355151), System.Data.Odbc.OdbcType.Double);
		updateItemCommand.Parameters.Add(StringTable.Lookup(30406), System.Data.Odbc.OdbcType.Int);
	}

	/// <summary>
	/// Menu actions arrive as back color changes; the action itself is read from MainForm.BusyMode.
	/// </summary>
	private void ChildPage17_BackColorChanged(object sender, System.EventArgs e)
	{
		// The flag lets one event pass and acts on the next. It is cleared before the color is
		// restored, so the event raised by that restore, when the color really changes, is the one
		// that passes.
		if (!handleBackColor)
		{
			handleBackColor = true;
			return;
		}
		handleBackColor = false;
		base.BackColor = originalBackColor;
		errorProvider.Clear();
		switch (MainForm.BusyMode)
		{
		// Navigation first settles pending edits; with hasChanges still set, Item_PositionChanged
		// would pull the position back. Moving past either end is clamped by the currency manager
		// to the first or last item.
		case MenuCommands.ViewMode2.First:
			ConfirmPendingChanges();
			BindingContext[(object)itemView].Position = 0;
			break;
		case MenuCommands.ViewMode2.Previous:
			ConfirmPendingChanges();
			BindingContext[(object)itemView].Position = BindingContext[(object)itemView].Position - 1;
			break;
		case MenuCommands.ViewMode2.Next:
			ConfirmPendingChanges();
			BindingContext[(object)itemView].Position = BindingContext[(object)itemView].Position + 1;
			break;
		case MenuCommands.ViewMode2.Last:
			ConfirmPendingChanges();
			BindingContext[(object)itemView].Position = BindingContext[(object)itemView].Count - 1;
			break;
		// Add discards the current edit rather than adding a row; new entries are added through
		// the grid's bottom row.
		case MenuCommands.ViewMode2.Add:
			isDirty = false;
			CancelChanges();
			itemView.AllowNew = false;
			break;
		case MenuCommands.ViewMode2.Delete:
			// Delete asks first and removes only the focused entry row; the item itself stays.
			deleteAnswer = amountFormatter.AskQuestion(MenuCommands.PromptKind.Delete);
			if (deleteAnswer == System.Windows.Forms.DialogResult.Yes)
			{
				DeleteCurrentRow();
			}
			break;
		case MenuCommands.ViewMode2.Save:
			SaveChanges();
			itemView.AllowNew = false;
			isDirty = false;
			break;
		case MenuCommands.ViewMode2.Refresh:
		case MenuCommands.ViewMode2.Exit:
			break;
		}
	}

	/// <summary>
	/// Enters edit mode. hasChanges is reset here and each caller sets it right after, so the
	/// triggering change still counts.
	/// </summary>
	private void BeginEdit()
	{
		editPosition = BindingContext[(object)itemView].Position;
		hasChanges = false;
		isDirty = true;
		isEditing = true;
		SetEditable(bVal: true);
		SetMenuMode(MenuCommands.ViewMode.Edit);
	}

	/// <summary>
	/// Pushes pending editor values into their rows and writes everything inside one ReadCommitted
	/// transaction. It commits only if no write failed, then reloads the entries from the database
	/// so the grid shows the stored state.
	/// </summary>
	private void SaveChanges()
	{
		isDirty = false;
		saveOk = true;
		// CloseEditor and UpdateCurrentRow move a value still being typed in a grid cell into its
		// row; without them WriteChanges would miss it.
		entryGridView.CloseEditor();
		entryGridView.UpdateCurrentRow();
		comboBox1.Select();
		// The grid is detached while the item edit is ended and the rows are walked; LoadEntries
		// reattaches it.
		entryGrid.DataSource = null;
		BindingContext[(object)itemView].EndCurrentEdit();
		// One server time is taken and used for every row written in this save.
		MainForm.StartTime = MainForm.GetServerTime();
		if (MainForm.ConnectionPrimary.State == System.Data.ConnectionState.Closed)
		{
			MainForm.ConnectionPrimary.Open();
		}
		currentRow = (DataRowView)BindingContext[(object)itemView].Current;
		MainForm.Transaction = MainForm.ConnectionPrimary.BeginTransaction(System.Data.IsolationLevel.ReadCommitted);
		updateItemCommand.Transaction = MainForm.Transaction;
		updateEntryCommand.Transaction = MainForm.Transaction;
		deleteEntryCommand.Transaction = MainForm.Transaction;
		insertEntryCommand.Transaction = MainForm.Transaction;
		if (MainForm.ConnectionPrimary.State == System.Data.ConnectionState.Closed)
		{
			MainForm.ConnectionPrimary.Open();
		}
		WriteChanges();
		// A failed write has already rolled back and cleared saveOk through ShowError, so the
		// commit is skipped.
		if (saveOk)
		{
			try
			{
				MainForm.Transaction.Commit();
			}
			catch (Exception ex)
			{
				ShowError(ex.Message);
			}
		}
		MainForm.ConnectionPrimary.Close();
		// LoadEntries opens and closes the connection again; the AcceptChanges calls then mark the
		// item and entry rows unchanged.
		LoadEntries();
		itemView.Table.AcceptChanges();
		entryView.Table.AcceptChanges();
		isAdding = false;
		isEditing = false;
		hasChanges = false;
		SetMenuMode(defaultMode);
	}

	/// <summary>
	/// Writes in a fixed order: the item's two numeric values, then deleted, added and modified
	/// entry rows, each set picked by switching entryView.RowStateFilter. Each command runs only
	/// while saveOk holds, so after the first failure the loops still run but execute nothing. The
	/// filter is set back to CurrentRows at the end so the view shows the live rows again.
	/// </summary>
	private void WriteChanges()
	{
		int position = BindingContext[(object)itemView].Position;
		updateItemCommand.Parameters[StringTable.Lookup(219905)].Value = itemView[position][StringTable.Lookup(219905)];
		updateItemCommand.Parameters[StringTable.Lookup(355151)].Value = itemView[position][StringTable.Lookup(355151)];
		updateItemCommand.Parameters[StringTable.Lookup(30406)].Value = itemView[position][StringTable.Lookup(30406)];
		try
		{
			if (saveOk)
			{
				updateItemCommand.ExecuteNonQuery();
			}
		}
		catch (Exception ex)
		{
			ShowError(ex.Message);
		}
		// Rows in a Deleted-filtered DataView expose their original values, so the stored key of
		// each removed row is still readable.
		entryView.RowStateFilter = System.Data.DataViewRowState.Deleted;
		for (position = 0; position < entryView.Count; position++)
		{
			deleteEntryCommand.Parameters[StringTable.Lookup(30406)].Value = entryView[position][StringTable.Lookup(30406)];
			try
			{
				if (saveOk)
				{
					deleteEntryCommand.ExecuteNonQuery();
				}
			}
			catch (Exception ex2)
			{
				ShowError(ex2.Message);
			}
		}
		entryView.RowStateFilter = System.Data.DataViewRowState.Added;
		for (position = 0; position < entryView.Count; position++)
		{
			// Inserted rows get the company code, a fixed flag value and the selected item's key
			// from currentRow, not from the entry row.
			insertEntryCommand.Parameters[StringTable.Lookup(30458)].Value = MainForm.CompanyCode;
			insertEntryCommand.Parameters[StringTable.Lookup(24908)].Value = entryView[position][StringTable.Lookup(24908)];
			insertEntryCommand.Parameters[StringTable.Lookup(24433)].Value = currentRow[StringTable.Lookup(24433)];
			insertEntryCommand.Parameters[StringTable.Lookup(353080)].Value = entryView[position][StringTable.Lookup(353080)];
			insertEntryCommand.Parameters[StringTable.Lookup(26346)].Value = StringTable.Lookup(805450);
			insertEntryCommand.Parameters[StringTable.Lookup(28640)].Value = entryView[position][StringTable.Lookup(28640)];
			insertEntryCommand.Parameters[StringTable.Lookup(28563)].Value = entryView[position][StringTable.Lookup(28563)];
			insertEntryCommand.Parameters[StringTable.Lookup(353027)].Value = entryView[position][StringTable.Lookup(353027)];
			insertEntryCommand.Parameters[StringTable.Lookup(353036)].Value = entryView[position][StringTable.Lookup(353036)];
			insertEntryCommand.Parameters[StringTable.Lookup(30411)].Value = MainForm.StartTime;
			try
			{
				if (saveOk)
				{
					insertEntryCommand.ExecuteNonQuery();
				}
			}
			catch (Exception ex3)
			{
				ShowError(ex3.Message);
			}
		}
		// ModifiedCurrent yields the edited values of changed rows; Added rows are not in this
		// set, so no row is written twice.
		entryView.RowStateFilter = System.Data.DataViewRowState.ModifiedCurrent;
		for (position = 0; position < entryView.Count; position++)
		{
			updateEntryCommand.Parameters[StringTable.Lookup(30458)].Value = MainForm.CompanyCode;
			updateEntryCommand.Parameters[StringTable.Lookup(24908)].Value = entryView[position][StringTable.Lookup(24908)];
			updateEntryCommand.Parameters[StringTable.Lookup(24433)].Value = entryView[position][StringTable.Lookup(24433)];
			updateEntryCommand.Parameters[StringTable.Lookup(353080)].Value = entryView[position][StringTable.Lookup(353080)];
			updateEntryCommand.Parameters[StringTable.Lookup(26346)].Value = entryView[position][StringTable.Lookup(26346)];
			updateEntryCommand.Parameters[StringTable.Lookup(28640)].Value = entryView[position][StringTable.Lookup(28640)];
			updateEntryCommand.Parameters[StringTable.Lookup(28563)].Value = entryView[position][StringTable.Lookup(28563)];
			updateEntryCommand.Parameters[StringTable.Lookup(353027)].Value = entryView[position][StringTable.Lookup(353027)];
			updateEntryCommand.Parameters[StringTable.Lookup(353036)].Value = entryView[position][StringTable.Lookup(353036)];
			updateEntryCommand.Parameters[StringTable.Lookup(30411)].Value = MainForm.StartTime;
			updateEntryCommand.Parameters[StringTable.Lookup(30406)].Value = entryView[position][StringTable.Lookup(30406)];
			try
			{
				if (saveOk)
				{
					updateEntryCommand.ExecuteNonQuery();
				}
			}
			catch (Exception ex4)
			{
				ShowError(ex4.Message);
			}
		}
		entryView.RowStateFilter = System.Data.DataViewRowState.CurrentRows;
	}

	/// <summary>
	/// Drops the current item edit and reverts its row, then reloads the entries from the database,
	/// so grid edits and deletions vanish. Position -1 means no item is selected and skips the
	/// revert.
	/// </summary>
	private void CancelChanges()
	{
		hasChanges = false;
		BindingContext[(object)itemView].CancelCurrentEdit();
		if (BindingContext[(object)itemView].Position != -1)
		{
			itemView[BindingContext[(object)itemView].Position].Row.RejectChanges();
		}
		LoadEntries();
		isAdding = false;
		isEditing = false;
		hasChanges = false;
		SetMenuMode(defaultMode);
	}

	/// <summary>
	/// Removes the focused entry in memory only; the database delete happens in WriteChanges at the
	/// next save. Does nothing when the entry view is empty.
	/// </summary>
	private void DeleteCurrentRow()
	{
		if (BindingContext[(object)entryView].Count <= 0)
		{
			return;
		}
		if (!isAdding && !isEditing)
		{
			BeginEdit();
		}
		entryGridView.Focus();
		entryGridView.SelectRow(entryGridView.FocusedRowHandle);
		// RemoveAt marks a loaded row Deleted, so WriteChanges can still find it, while a row
		// added since the last load is dropped outright.
		BindingContext[(object)entryView].RemoveAt(BindingContext[(object)entryView].Position);
		hasChanges = true;
		isDirty = true;
		// When the last row goes and no deletion is pending, the table is cleared; with pending
		// deletions it is kept so the save still sees them.
		if (entryView.Count == 0)
		{
			try
			{
				if (entryView.Table.GetChanges(DataRowState.Deleted) == null)
				{
					entryView.Table.Clear();
				}
			}
			catch
			{
			}
			SetEditable(bVal: false);
		}
		else
		{
			entryGridView.Focus();
			if (entryView.Count > 0)
			{
				entryGridView.SelectRow(0);
			}
		}
	}

	/// <summary>
	/// Settles unsaved edits before the item changes or the form closes. With hasChanges set and at
	/// least one item: during an edit the user is asked, only No discards and any other answer
	/// saves; outside an edit the changes are discarded. isDirty ends false in every case.
	/// </summary>
	private void ConfirmPendingChanges()
	{
		if (hasChanges && BindingContext[(object)itemView].Count != 0)
		{
			if (isAdding || isEditing)
			{
				if (amountFormatter.AskQuestion(MenuCommands.PromptKind.Leave_Data) == System.Windows.Forms.DialogResult.No)
				{
					isDirty = false;
					CancelChanges();
				}
				else
				{
					SaveChanges();
				}
			}
			else
			{
				CancelChanges();
			}
		}
		isDirty = false;
	}

	/// <summary>
	/// Passes the mode to the shared toolbar helper together with a fixed key for this form.
	/// </summary>
	private void SetMenuMode(MenuCommands.ViewMode mode)
	{
		amountFormatter.SetToolbarState(this, mode, StringTable.Lookup(914384));
	}

	/// <summary>
	/// Changes the parent form's back color to AliceBlue and back, raising the parent's
	/// BackColorChanged twice when its color is not already AliceBlue.
	/// </summary>
	private void RefreshParentColor()
	{
		System.Drawing.Color backColor = ParentForm.BackColor;
		ParentForm.BackColor = System.Drawing.Color.AliceBlue;
		ParentForm.BackColor = backColor;
	}

	/// <summary>
	/// Stores the size, splitter positions and grid layouts before settling pending edits, then
	/// sets MainForm's menu state to Authorization exit and View mode.
	/// </summary>
	private void ChildPage17_Closing(object sender, System.ComponentModel.CancelEventArgs e)
	{
		amountFormatter.SaveFormSize(this, initialWidth, initialHeight);
		amountFormatter.SaveSplitterPositions(Text + StringTable.Lookup(801446), splitContainerControl2.SplitterPosition, splitContainerControl3.SplitterPosition);
		SaveOrRestoreLayout(save: true);
		ConfirmPendingChanges();
		MainForm.clickHandlingEnabled = true;
		MainForm.MenuExitMode = MenuCommands.ExitMode.Authorization;
		MainForm.MenuViewMode = MenuCommands.ViewMode.View;
		RefreshParentColor();
		base.Dispose();
		Close();
	}

	/// <summary>
	/// With save set, writes both grid layouts to registry keys built from a fixed prefix, the form
	/// text and the view name. Otherwise it first saves the history grid's current designer layout
	/// into layoutStream and only then restores both grids from the registry, so the stream keeps
	/// the default.
	/// </summary>
	private void SaveOrRestoreLayout(bool save)
	{
		if (save)
		{
			entryGridView.SaveLayoutToRegistry(StringTable.Lookup(675431) + Text + entryGridView.Name);
			historyGridView.SaveLayoutToRegistry(StringTable.Lookup(675431) + Text + historyGridView.Name);
			return;
		}
		// Rewinding before the save writes the stream from its start; rewinding after leaves it
		// ready to be read.
		layoutStream.Seek(0L, System.IO.SeekOrigin.Begin);
		historyGridView.SaveLayoutToStream(layoutStream);
		layoutStream.Seek(0L, System.IO.SeekOrigin.Begin);
		entryGridView.RestoreLayoutFromRegistry(StringTable.Lookup(675431) + Text + entryGridView.Name);
		historyGridView.RestoreLayoutFromRegistry(StringTable.Lookup(675431) + Text + historyGridView.Name);
	}

	/// <summary>
	/// Puts the history grid back to the layout captured in layoutStream during Load, rewinding
	/// before and after so it can be used again.
	/// </summary>
	private void RestoreLayoutItem_Click(object sender, System.EventArgs e)
	{
		layoutStream.Seek(0L, System.IO.SeekOrigin.Begin);
		historyGridView.RestoreLayoutFromStream(layoutStream);
		layoutStream.Seek(0L, System.IO.SeekOrigin.Begin);
	}

	/// <summary>
	/// Adds the restore-layout item to the history grid's group panel menu; other menus are left as
	/// they are. Its caption is hidden text, so it is empty here.
	/// </summary>
	private void HistoryGridView_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
	{
		if (e.MenuType != DevExpress.XtraGrid.Views.Grid.GridMenuType.Group) return;
		DevExpress.Utils.Menu.DXMenuItem item = new DevExpress.Utils.Menu.DXMenuItem("", new System.EventHandler(RestoreLayoutItem_Click));
		item.Tag = e.Menu;
		e.Menu.Items.Add(item);
	}

	/// <summary>
	/// Linear search of levelTwoItems for the first entry whose Code equals code; returns its
	/// Description, or an empty string when none matches.
	/// </summary>
	private string FindLevelTwoName(string listName, string code)
	{
		string result = "";
		foreach (LorveNia.MiscTable item in levelTwoItems)
		{
			if (code == item.Code)
			{
				result = item.Description;
				break;
			}
		}
		return result;
	}

	/// <summary>
	/// Delete raises KeyDown but no KeyPress, so it is caught here to start an edit.
	/// </summary>
	private void Edit_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
	{
		if (!isAdding && !isEditing && e.KeyCode == System.Windows.Forms.Keys.Delete)
		{
			BeginEdit();
			hasChanges = true;
		}
	}

	/// <summary>
	/// Any typed character other than Enter starts an edit; Enter only moves to the next control.
	/// </summary>
	private void Edit_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
	{
		if (!isAdding && !isEditing && e.KeyChar != '\r')
		{
			BeginEdit();
			hasChanges = true;
		}
	}

	private void Item_PositionChanged(object sender, System.EventArgs e)
	{
		// Pending rule edits belong to the item at editPosition. That item is selected again so
		// the edits can be settled, and then the new item is selected.
		int position = BindingContext[(object)itemView].Position;
		if (hasChanges)
		{
			// Setting Position re-enters this handler: the move back to editPosition sees the same
			// position and returns, and the move forward runs after ConfirmPendingChanges has
			// cleared hasChanges, so it loads the new item's entries.
			if (position != editPosition)
			{
				BindingContext[(object)itemView].Position = editPosition;
				ConfirmPendingChanges();
				BindingContext[(object)itemView].Position = position;
			}
			return;
		}
		// Without pending edits, the new item's entries are loaded directly.
		LoadEntries();
	}

	/// <summary>
	/// Replaces the entry table's contents with the rows stored for the selected item, passing the
	/// item's code column as the only parameter. Returns at once when no item is selected (position
	/// -1).
	/// </summary>
	private void LoadEntries()
	{
		if (BindingContext[(object)itemView].Position == -1)
		{
			return;
		}
		// The grid is detached while the table is cleared and refilled and is attached again
		// afterwards.
		entryGrid.DataSource = null;
		try
		{
			inventoryData.faxd.Clear();
		}
		catch
		{
		}
		selectEntriesCommand.Parameters[StringTable.Lookup(24433)].Value = itemView[BindingContext[(object)itemView].Position][StringTable.Lookup(24433)];
		if (MainForm.ConnectionPrimary.State == System.Data.ConnectionState.Closed)
		{
			MainForm.ConnectionPrimary.Open();
		}
		try
		{
			inventoryData.faxd.Load(selectEntriesCommand.ExecuteReader());
		}
		catch
		{
		}
		MainForm.ConnectionPrimary.Close();
		entryGrid.DataSource = entryView;
		comboBox1.Select();
		// AcceptChanges makes the loaded rows Unchanged, so WriteChanges later finds only the
		// user's edits.
		entryView.Table.AcceptChanges();
	}

	/// <summary>
	/// Marks the save as failed and rolls back MainForm.Transaction before showing the message; any
	/// exception from the rollback is ignored.
	/// </summary>
	private void ShowError(string message)
	{
		saveOk = false;
		try
		{
			MainForm.Transaction.Rollback();
		}
		catch
		{
		}
		MessageBox.Show(message, MainForm.MessageBoxTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
	}

	/// <summary>
	/// Runs on Shown and, from the end of Load, on every SizeChanged: it rescales the controls and
	/// moves the top splitter to the bottom edge of label16.
	/// </summary>
	private void ChildPage17_Shown(object sender, System.EventArgs e)
	{
		amountFormatter.ResizeControls(this, initialWidth, initialHeight);
		amountFormatter.SetSplitterByHeight(label16.Top + label16.Height, splitContainerControl2);
		// Clears any selected text in both combo boxes.
		comboBox1.SelectionLength = 0;
		comboBox3.SelectionLength = 0;
	}

	/// <summary>
	/// The first tab shows the edit or default toolbar; the history tab is view-only.
	/// </summary>
	private void TabControl_Click(object sender, System.EventArgs e)
	{
		switch (tabControl.SelectedIndex)
		{
		case 0:
			if (isAdding | isEditing)
			{
				SetMenuMode(MenuCommands.ViewMode.Modify);
			}
			else
			{
				SetMenuMode(defaultMode);
			}
			break;
		case 1:
			SetMenuMode(MenuCommands.ViewMode.View);
			break;
		}
		UpdateStatusText();
	}

	/// <summary>
	/// Shows the row count of the visible tab, items on the first and history rows on the second,
	/// formatted with MainForm.ekjg.
	/// </summary>
	private void UpdateStatusText()
	{
		switch (tabControl.SelectedIndex)
		{
		case 0:
			MainForm.ExtraStatusLabel.Text = MainForm.Phone + StringTable.Lookup(675823) + itemView.Count.ToString(MainForm.ekjg);
			break;
		case 1:
			MainForm.ExtraStatusLabel.Text = MainForm.Phone + StringTable.Lookup(675823) + historyTable.Rows.Count.ToString(MainForm.ekjg);
			break;
		}
	}

	/// <summary>
	/// Doubles single quotes so a tag can sit inside a quoted RowFilter literal; for example a'b
	/// becomes a''b. A null value throws.
	/// </summary>
	private static string EscapeFilterValue(string value)
	{
		return value.Replace("'", "''");
	}

	/// <summary>
	/// Builds up to four levels: top codes from codeView, then distinct level-two codes, distinct
	/// level-three codes and item codes taken from treeItemView under each parent. Each level
	/// filters treeItemView by the parent tags and sorts it on the child column, because duplicates
	/// are dropped by comparing each code only with the previous one. It runs on the UI thread and
	/// ends by clearing the filters and setting treeReady.
	/// </summary>
	private void BuildTree()
	{
		string otherText = MainForm.LookupString(StringTable.Lookup(681632));
		categoryTree.BeginUpdate();
		categoryTree.Nodes.Clear();
		int nodeCount = 0;
		string code;
		string name;
		string lastCode;
		// Top nodes come from the code rows kept by this filter; a row with an empty name gets no
		// node.
		codeView.RowFilter = StringTable.Lookup(864570);
		for (int i = 0; i < codeView.Count; i++)
		{
			code = codeView[i][StringTable.Lookup(26531)].ToString().Trim();
			// MainForm.eker selects which of two name columns is shown, here and in FindCodeName.
			if (MainForm.eker == StringTable.Lookup(681669))
			{
				name = codeView[i][StringTable.Lookup(28831)].ToString().Trim();
			}
			else
			{
				name = codeView[i][StringTable.Lookup(226467)].ToString().Trim();
			}
			if (name != "")
			{
				categoryTree.Nodes.Add(new System.Windows.Forms.TreeNode(name));
				categoryTree.Nodes[nodeCount].Tag = code;
				nodeCount++;
			}
		}
		// A catch-all node captioned with otherText is always added after the coded ones.
		categoryTree.Nodes.Add(new System.Windows.Forms.TreeNode(otherText));
		categoryTree.Nodes[nodeCount].Tag = StringTable.Lookup(349389);
		nodeCount++;
		treeItemView.Sort = StringTable.Lookup(26586);
		for (int i = 0; i < categoryTree.Nodes.Count; i++)
		{
			// From here on nodeCount is reused as the index of the next child under node i.
			treeItemView.RowFilter = StringTable.Lookup(772263) + EscapeFilterValue(categoryTree.Nodes[i].Tag.ToString()) + StringTable.Lookup(675629);
			treeItemView.Sort = StringTable.Lookup(24387);
			lastCode = "";
			nodeCount = 0;
			if (treeItemView.Count > 0)
			{
				for (int k = 0; k < treeItemView.Count; k++)
				{
					// The row is read through the currency manager's Current after moving its
					// position to k.
					BindingContext[(object)treeItemView].Position = k;
					currentRow = (DataRowView)BindingContext[(object)treeItemView].Current;
					code = currentRow[StringTable.Lookup(24387)].ToString().Trim();
					// Sorted codes A, A, B give two nodes, A and B, because only a change from the
					// previous code adds one.
					if (lastCode != code)
					{
						// Level-two nodes are named from levelTwoItems; a code with no name there
						// gets no node, so its items are left out of the tree.
						name = FindLevelTwoName(StringTable.Lookup(864540), code);
						lastCode = code;
						if (name != "")
						{
							categoryTree.Nodes[i].Nodes.Add(new System.Windows.Forms.TreeNode(name));
							categoryTree.Nodes[i].Nodes[nodeCount].Tag = code;
							nodeCount++;
						}
					}
				}
			}
		}
		string savedSort = codeView.Sort;
		// codeView is filtered and sorted on a three-column key so that FindCodeName can match all
		// three levels at once; the earlier sort is restored at the end.
		codeView.RowFilter = StringTable.Lookup(893001);
		codeView.Sort = StringTable.Lookup(928725);
		for (int i = 0; i < categoryTree.Nodes.Count; i++)
		{
			for (int j = 0; j < categoryTree.Nodes[i].Nodes.Count; j++)
			{
				treeItemView.RowFilter = StringTable.Lookup(772263) + EscapeFilterValue(categoryTree.Nodes[i].Tag.ToString()) + StringTable.Lookup(927787) + EscapeFilterValue(categoryTree.Nodes[i].Nodes[j].Tag.ToString()) + StringTable.Lookup(675629);
				treeItemView.Sort = StringTable.Lookup(25685);
				if (treeItemView.Count > 0)
				{
					lastCode = "";
					int childCount = 0;
					for (int k = 0; k < treeItemView.Count; k++)
					{
						BindingContext[(object)treeItemView].Position = k;
						code = treeItemView[k][StringTable.Lookup(25685)].ToString().Trim();
						if (lastCode != code)
						{
							name = FindCodeName(treeItemView[k][StringTable.Lookup(26586)], treeItemView[k][StringTable.Lookup(24387)], treeItemView[k][StringTable.Lookup(25685)]);
							// Unlike level two, a level-three code without a name still gets a
							// node, captioned otherText.
							if (name == "")
							{
								name = otherText;
							}
							lastCode = code;
							categoryTree.Nodes[i].Nodes[j].Nodes.Add(new System.Windows.Forms.TreeNode(name));
							categoryTree.Nodes[i].Nodes[j].Nodes[childCount].Tag = code;
							childCount++;
						}
					}
				}
			}
		}
		for (int i = 0; i < categoryTree.Nodes.Count; i++)
		{
			for (int j = 0; j < categoryTree.Nodes[i].Nodes.Count; j++)
			{
				for (int n = 0; n < categoryTree.Nodes[i].Nodes[j].Nodes.Count; n++)
				{
					treeItemView.RowFilter = StringTable.Lookup(772263) + EscapeFilterValue(categoryTree.Nodes[i].Tag.ToString()) + StringTable.Lookup(927787) + EscapeFilterValue(categoryTree.Nodes[i].Nodes[j].Tag.ToString()) + StringTable.Lookup(927803) + EscapeFilterValue(categoryTree.Nodes[i].Nodes[j].Nodes[n].Tag.ToString()) + StringTable.Lookup(675629);
					treeItemView.Sort = StringTable.Lookup(24433);
					if (treeItemView.Count > 0)
					{
						lastCode = "";
						int childCount = 0;
						for (int k = 0; k < treeItemView.Count; k++)
						{
							BindingContext[(object)treeItemView].Position = k;
							code = treeItemView[k][StringTable.Lookup(24433)].ToString().Trim();
							if (lastCode != code)
							{
								name = treeItemView[k][StringTable.Lookup(28831)].ToString().Trim();
								lastCode = code;
								if (name != "")
								{
									// Item nodes show the code, a separator and the name, and
									// carry the item code as Tag, which CategoryTree_AfterSelect
									// passes to comboBox1.
									categoryTree.Nodes[i].Nodes[j].Nodes[n].Nodes.Add(new System.Windows.Forms.TreeNode(code + StringTable.Lookup(675500) + name));
									categoryTree.Nodes[i].Nodes[j].Nodes[n].Nodes[childCount].Tag = code;
									childCount++;
								}
							}
						}
					}
				}
			}
		}
		categoryTree.EndUpdate();
		codeView.RowFilter = "";
		codeView.Sort = savedSort;
		treeItemView.RowFilter = "";
		treeItemView.Sort = "";
		treeReady = true;
	}

	/// <summary>
	/// BeginInvoke queues BuildTree on the UI thread to run after the current message, here the
	/// Load handler, has finished. The tree stays hidden until the timer sees treeReady.
	/// </summary>
	private void StartBuildTree()
	{
		categoryTree.Visible = false;
		treeReady = false;
		BeginInvoke(new MethodInvoker(BuildTree));
		treeTimer.Start();
	}

	/// <summary>
	/// Counts separators in the node's full path to find its depth, searching at most eleven times:
	/// a top node has 0, and an item path A, B, C, D has three, giving level 3. Nodes at levels 2
	/// and 3 pass their Tag to comboBox1.FindStringExact, which returns -1 when no entry matches;
	/// other levels select nothing.
	/// </summary>
	private void CategoryTree_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
	{
		string text = "";
		int level;
		int index = -1;
		for (level = 0; level <= 10; level++)
		{
			index = e.Node.FullPath.IndexOf(StringTable.Lookup(674550), index + 1);
			if (index == -1)
			{
				break;
			}
		}
		switch (level)
		{
		case 2:
			text = e.Node.Tag.ToString();
			break;
		case 3:
			text = e.Node.Tag.ToString();
			break;
		}
		if (text != "")
		{
			comboBox1.SelectedIndex = comboBox1.FindStringExact(text);
		}
	}

	/// <summary>
	/// Finds the code row whose three sort-key columns equal the given values; this relies on the
	/// three-column sort that BuildTree sets before calling it. Returns an empty string when no row
	/// matches.
	/// </summary>
	private string FindCodeName(object levelOne, object levelTwo, object levelThree)
	{
		string result = "";
		int num = 0;
		object[] array = new object[3] { levelOne, levelTwo, levelThree };
		num = codeView.Find(array);
		if (num != -1)
		{
			result = ((MainForm.eker == StringTable.Lookup(681669)) ? codeView[num][StringTable.Lookup(28831)].ToString() : codeView[num][StringTable.Lookup(226467)].ToString());
		}
		return result;
	}

	private void SetEditable(bool bVal)
	{
	}

	/// <summary>
	/// A change in any entry-grid editor outside an edit starts one and marks it changed.
	/// </summary>
	private void Editor_EditValueChanged(object sender, System.EventArgs e)
	{
		if (!isAdding && !isEditing)
		{
			BeginEdit();
			hasChanges = true;
		}
	}

	/// <summary>
	/// New grid rows take their start date from this picker; the end date handler below does the
	/// same for the other picker.
	/// </summary>
	private void StartDatePicker_ValueChanged(object sender, System.EventArgs e)
	{
		entryView.Table.Columns[StringTable.Lookup(28640)].DefaultValue = startDatePicker.Value;
	}

	private void EndDatePicker_ValueChanged(object sender, System.EventArgs e)
	{
		entryView.Table.Columns[StringTable.Lookup(28563)].DefaultValue = dateTimePicker5.Value;
	}

	/// <summary>
	/// The button only starts an edit and marks it changed; it alters no data itself.
	/// </summary>
	private void button12_Click(object sender, System.EventArgs e)
	{
		if (!isAdding && !isEditing)
		{
			BeginEdit();
			hasChanges = true;
		}
	}

	/// <summary>
	/// Shows the tree once it is built and selects the first child of the first top node; the empty
	/// catch covers a tree with no nodes, where Nodes[0] throws.
	/// </summary>
	private void TreeTimer_Tick(object sender, System.EventArgs e)
	{
		if (treeReady)
		{
			categoryTree.Visible = true;
			treeTimer.Stop();
			try
			{
				System.Windows.Forms.TreeNode treeNode = categoryTree.Nodes[0];
				treeNode.TreeView.SelectedNode = treeNode.FirstNode;
			}
			catch
			{
			}
		}
	}

	/// <summary>
	/// Stores the panel size only after loading has finished, so moves made during Load are
	/// ignored.
	/// </summary>
	private void SplitContainer_SplitterMoved(object sender, System.EventArgs e)
	{
		if (!isLoading)
		{
			amountFormatter.SetPanelSize(this, splitContainerControl2.Panel1, panelWidth, panelHeight);
		}
		comboBox1.SelectionLength = 0;
		comboBox3.SelectionLength = 0;
	}
}
