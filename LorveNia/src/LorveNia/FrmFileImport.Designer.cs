// File: FrmFileImport.Designer.cs

using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;
using SpreadsheetGear;
using SpreadsheetGear.Data;
using SpreadsheetGear.Windows.Forms;


namespace LorveNia{
	/// <summary>
	/// Summary description for FrmFileImport.
	/// </summary>
	public class FrmFileImport : MDIForm{

		private const int WM_SYSCOMMAND = 0x0112;
		private const int SC_MAXIMIZE = 0xF030;
		private const int SC_RESTORE = 0xF120;

		FrmSplash oFrmSplash;
		ToolTip oUniversalToolTip;

		private bool pbEditMode;
		private bool pbAddMode;
		private bool pbTransactionResult;
		private bool pbColorToggle;
		private bool pbDataChange;
		private bool pbSetupChange;

		string psCreditorIDHeader;
		string psDebtorIDHeader;
		string psCustomerHeader2;
		string psCustomerHeader3;
		string psCustomerHeader4;
		string psCustomerHeader5;
		string psCustomerHeader6;
		string psCustomerHeader7;
		string psCustomerHeader8;
		string psCustomerHeader9;
		string psCustomerHeader10;
		string psCustomerHeader11;
		string psCustomerHeader12;
		string psCustomerHeader13;
		string psCustomerHeader14;
		string psCustomerHeader15;
		string psCustomerHeader16;
		string psCustomerHeader17;
		string psCustomerHeader18;

		string psInventoryHeader1;
		string psInventoryHeader2;
		string psInventoryHeader3;
		string psInventoryHeader4;
		string psInventoryHeader5;
		string psInventoryHeader6;
		string psInventoryHeader7;
		string psInventoryHeader8;
		string psInventoryHeader9;
		string psInventoryHeader10;
		string psInventoryHeader11;
		string psInventoryHeader12;
		string psInventoryHeader13;
		string psInventoryHeader14;

		string psAssetHeader1;
		string psAssetHeader2;
		string psAssetHeader3;
		string psAssetHeader4;
		string psAssetHeader5;
		string psAssetHeader6;
		string psAssetHeader7;
		string psAssetHeader8;
		string psAssetHeader9;
		string psAssetHeader10;
		string psAssetHeader11;
		string psAssetHeader12;
		string psAssetHeader13;
		string psAssetHeader14;
		string psAssetHeader15;
		string psAssetHeader16;
		string psAssetHeader17;
		string psAssetHeader18;
		string psAssetHeader19;
		string psAssetHeader20;
		string psAssetHeader21;
		string psAssetHeader22;
		string psAssetHeader23;
		string psAssetHeader24;
		string psAssetHeader25;
		string psAssetHeader26;

		private int piFormHeightInit;
		private int piFormWidthInit;
		private int piTabHeight;
		private int piTabWidth;
		private LorveNiaEnum.RefreshToolbarText pRefreshTBarText;
		private System.Drawing.Color pcBackgroundColor;

		private System.Windows.Forms.HelpProvider oHelpProvider;
		private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
		private SpreadsheetGear.Windows.Forms.WorkbookView workbookViewCreditor;
		private SpreadsheetGear.Windows.Forms.FormulaBar formulaBarCreditor;
		private System.Windows.Forms.Label labelCreditor;
		private System.Data.DataView customerView;
		private dsCommon oDataSetCommon;
		private DevExpress.XtraTab.XtraTabControl xtraTabControlLanguage;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
		private System.Data.DataView customerDefView;
		private DevExpress.XtraEditors.SplitContainerControl splitContainerControl2;
		private System.Windows.Forms.Label labelDebtor;
		private SpreadsheetGear.Windows.Forms.WorkbookView workbookViewDebtor;
		private SpreadsheetGear.Windows.Forms.FormulaBar formulaBarDebtor;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
		private DevExpress.XtraEditors.SplitContainerControl splitContainerControl3;
		private System.Windows.Forms.Label labelInventory;
		private SpreadsheetGear.Windows.Forms.WorkbookView workbookViewInventory;
		private SpreadsheetGear.Windows.Forms.FormulaBar formulaBarInventory;
		private System.Data.DataView inventoryView;
		private dsInventory oDataSetInventory;
		private System.Data.DataView miscView;
		private System.Data.DataView miscNewView;
		private DevExpress.XtraEditors.SimpleButton simpleButtonCreditorDefault;
		private DevExpress.XtraEditors.SimpleButton simpleButtonDebtorDefault;
		private System.Data.DataView miscLookupView;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage4;
		private DevExpress.XtraEditors.SplitContainerControl splitContainerControl4;
		private System.Windows.Forms.Label labelFixedAsset;
		private SpreadsheetGear.Windows.Forms.WorkbookView workbookViewFixedAsset;
		private SpreadsheetGear.Windows.Forms.FormulaBar formulaBarFixedAsset;
		private dsAccount oDataSetAccount;
		private System.Data.DataView fixedAssetView;
		private System.Windows.Forms.CheckBox checkBox1;
		private System.Windows.Forms.CheckBox checkBoxReplaceCreditor;
		private System.Windows.Forms.CheckBox checkBoxReplaceDebtor;
		private System.Windows.Forms.CheckBox checkBoxReplaceFixedAsset;
		private System.Data.DataView customerExistView;
		private System.Data.DataView fixedAssetExistView;
		private System.Data.DataView inventoryExistView;

		OdbcCommand oCommGeneral = new OdbcCommand();
		OdbcCommand oCommCustomerInsert = new OdbcCommand();
		OdbcCommand oCommCreditorDefInsert = new OdbcCommand();
		OdbcCommand oCommDebtorDefInsert = new OdbcCommand();
		OdbcCommand oCommInventoryInsert = new OdbcCommand();
		OdbcCommand oCommStockInsert = new OdbcCommand();
		OdbcCommand oCommStockTransInsert = new OdbcCommand();
		OdbcCommand oCommFixedAssetInsert = new OdbcCommand();
		OdbcCommand oCommStockUpdate = new OdbcCommand();
		OdbcCommand oCommMiscInsert = new OdbcCommand();
		OdbcCommand oCommCustomerUpdate = new OdbcCommand();
		OdbcCommand oCommCreditorDefDelete = new OdbcCommand();
		OdbcCommand oCommDebtorDefDelete = new OdbcCommand();
		OdbcCommand oCommInventoryDelete = new OdbcCommand();
		OdbcCommand oCommStockDelete = new OdbcCommand();
		OdbcCommand oCommInventoryDelete1 = new OdbcCommand();
		OdbcCommand oCommFixedAssetDelete = new OdbcCommand();
		OdbcCommand oCommInventoryDelete2 = new OdbcCommand();
		OdbcCommand oCommCustomerDef = new OdbcCommand();
		DataTable oTable = new DataTable();
		DataTable oTable1 = new DataTable();
		DataTable oTable2 = new DataTable();
		DataTable oTable3 = new DataTable();

		ArrayList oDistinctCode1 = new ArrayList();
		ArrayList oDistinctCode2 = new ArrayList();
		ArrayList oDistinctCode3 = new ArrayList();
		ArrayList oDistinctCode4 = new ArrayList();

		private GeneralPurpose oGeneralPurpose = new GeneralPurpose();

		public FrmFileImport()
		{
			//add loading screen 
			oFrmSplash = new FrmSplash();
			oFrmSplash.Show();
			Application.DoEvents();

			InitializeComponent();

			FrmSplash.piProgress = 10;
			oFrmSplash.Refresh();

			// sets hlep file name
			this.oHelpProvider.HelpNamespace = FrmMain.pszHelpFile;
			
			oUniversalToolTip = new ToolTip();

			LabelControlAssignedLanguage();
			this.BackColor = FrmMain.pcSkillColor;
			//Save Initial Form Width & Height
			piFormWidthInit = this.Width;
			piFormHeightInit = this.Height;
			piTabWidth = xtraTabControlLanguage.Width;
			piTabHeight = xtraTabControlLanguage.Height;
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFileImport));
			this.oHelpProvider = new System.Windows.Forms.HelpProvider();
			this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
			this.checkBoxReplaceCreditor = new System.Windows.Forms.CheckBox();
			this.simpleButtonCreditorDefault = new DevExpress.XtraEditors.SimpleButton();
			this.labelCreditor = new System.Windows.Forms.Label();
			this.workbookViewCreditor = new SpreadsheetGear.Windows.Forms.WorkbookView();
			this.formulaBarCreditor = new SpreadsheetGear.Windows.Forms.FormulaBar();
			this.customerView = new System.Data.DataView();
			this.oDataSetCommon = new dsCommon();
			this.xtraTabControlLanguage = new DevExpress.XtraTab.XtraTabControl();
			this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
			this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
			this.splitContainerControl2 = new DevExpress.XtraEditors.SplitContainerControl();
			this.checkBoxReplaceDebtor = new System.Windows.Forms.CheckBox();
			this.simpleButtonDebtorDefault = new DevExpress.XtraEditors.SimpleButton();
			this.labelDebtor = new System.Windows.Forms.Label();
			this.workbookViewDebtor = new SpreadsheetGear.Windows.Forms.WorkbookView();
			this.formulaBarDebtor = new SpreadsheetGear.Windows.Forms.FormulaBar();
			this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
			this.splitContainerControl3 = new DevExpress.XtraEditors.SplitContainerControl();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.labelInventory = new System.Windows.Forms.Label();
			this.workbookViewInventory = new SpreadsheetGear.Windows.Forms.WorkbookView();
			this.formulaBarInventory = new SpreadsheetGear.Windows.Forms.FormulaBar();
			this.xtraTabPage4 = new DevExpress.XtraTab.XtraTabPage();
			this.splitContainerControl4 = new DevExpress.XtraEditors.SplitContainerControl();
			this.checkBoxReplaceFixedAsset = new System.Windows.Forms.CheckBox();
			this.labelFixedAsset = new System.Windows.Forms.Label();
			this.workbookViewFixedAsset = new SpreadsheetGear.Windows.Forms.WorkbookView();
			this.formulaBarFixedAsset = new SpreadsheetGear.Windows.Forms.FormulaBar();
			this.customerDefView = new System.Data.DataView();
			this.inventoryView = new System.Data.DataView();
			this.oDataSetInventory = new dsInventory();
			this.miscView = new System.Data.DataView();
			this.miscNewView = new System.Data.DataView();
			this.miscLookupView = new System.Data.DataView();
			this.oDataSetAccount = new dsAccount();
			this.fixedAssetView = new System.Data.DataView();
			this.inventoryExistView = new System.Data.DataView();
			this.customerExistView = new System.Data.DataView();
			this.fixedAssetExistView = new System.Data.DataView();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
			this.splitContainerControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.customerView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.oDataSetCommon)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControlLanguage)).BeginInit();
			this.xtraTabControlLanguage.SuspendLayout();
			this.xtraTabPage1.SuspendLayout();
			this.xtraTabPage2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).BeginInit();
			this.splitContainerControl2.SuspendLayout();
			this.xtraTabPage3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl3)).BeginInit();
			this.splitContainerControl3.SuspendLayout();
			this.xtraTabPage4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl4)).BeginInit();
			this.splitContainerControl4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.customerDefView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.inventoryView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.oDataSetInventory)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.miscView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.miscNewView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.miscLookupView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.oDataSetAccount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fixedAssetView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.inventoryExistView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.customerExistView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fixedAssetExistView)).BeginInit();
			this.SuspendLayout();
			// 
			// splitContainerControl1
			// 
			this.splitContainerControl1.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
			this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainerControl1.Horizontal = false;
			this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
			this.splitContainerControl1.Name = StringTable.Get(18808);
			this.splitContainerControl1.Panel1.Controls.Add(this.checkBoxReplaceCreditor);
			this.splitContainerControl1.Panel1.Controls.Add(this.simpleButtonCreditorDefault);
			this.splitContainerControl1.Panel1.Controls.Add(this.labelCreditor);
			this.splitContainerControl1.Panel1.Text = StringTable.Get(16852);
			this.splitContainerControl1.Panel2.Controls.Add(this.workbookViewCreditor);
			this.splitContainerControl1.Panel2.Controls.Add(this.formulaBarCreditor);
			this.splitContainerControl1.Panel2.Text = StringTable.Get(16847);
			this.splitContainerControl1.Size = new System.Drawing.Size(779, 437);
			this.splitContainerControl1.SplitterPosition = 59;
			this.splitContainerControl1.TabIndex = 2;
			this.splitContainerControl1.Text = StringTable.Get(18808);
			// 
			// checkBoxReplaceCreditor
			// 
			this.checkBoxReplaceCreditor.Checked = true;
			this.checkBoxReplaceCreditor.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxReplaceCreditor.Location = new System.Drawing.Point(546, 34);
			this.checkBoxReplaceCreditor.Name = StringTable.Get(16805);
			this.checkBoxReplaceCreditor.Size = new System.Drawing.Size(204, 21);
			this.checkBoxReplaceCreditor.TabIndex = 4;
			this.checkBoxReplaceCreditor.Text = StringTable.Get(993625);
			this.checkBoxReplaceCreditor.UseVisualStyleBackColor = true;
			// 
			// simpleButtonCreditorDefault
			// 
			this.simpleButtonCreditorDefault.Location = new System.Drawing.Point(545, 6);
			this.simpleButtonCreditorDefault.Name = StringTable.Get(993621);
			this.simpleButtonCreditorDefault.Size = new System.Drawing.Size(205, 23);
			this.simpleButtonCreditorDefault.TabIndex = 3;
			this.simpleButtonCreditorDefault.Text = StringTable.Get(993607);
			this.simpleButtonCreditorDefault.Click += new System.EventHandler(this.simpleButtonDefault_Click);
			// 
			// labelCreditor
			// 
			this.labelCreditor.Location = new System.Drawing.Point(13, 7);
			this.labelCreditor.Name = StringTable.Get(4156);
			this.labelCreditor.Size = new System.Drawing.Size(514, 48);
			this.labelCreditor.TabIndex = 2;
			this.labelCreditor.Text = StringTable.Get(4156);
			// 
			// workbookViewCreditor
			// 
			this.workbookViewCreditor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.workbookViewCreditor.Location = new System.Drawing.Point(0, 31);
			this.workbookViewCreditor.Name = StringTable.Get(36506);
			this.workbookViewCreditor.Size = new System.Drawing.Size(779, 341);
			this.workbookViewCreditor.TabIndex = 4;
			this.workbookViewCreditor.WorkbookSetState = resources.GetString(StringTable.Get(36500));
			this.workbookViewCreditor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.workbookView_KeyDown);
			this.workbookViewCreditor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.workbookView_KeyPress);
			this.workbookViewCreditor.MouseUp += new System.Windows.Forms.MouseEventHandler(this.workbookView_MouseUp);
			// 
			// formulaBarCreditor
			// 
			this.formulaBarCreditor.Dock = System.Windows.Forms.DockStyle.Top;
			this.formulaBarCreditor.Location = new System.Drawing.Point(0, 0);
			this.formulaBarCreditor.Name = StringTable.Get(71511);
			this.formulaBarCreditor.Size = new System.Drawing.Size(779, 31);
			this.formulaBarCreditor.TabIndex = 3;
			this.formulaBarCreditor.TabStop = false;
			// 
			// customerView
			// 
			this.customerView.Table = this.oDataSetCommon.Customer;
			// 
			// oDataSetCommon
			// 
			this.oDataSetCommon.DataSetName = StringTable.Get(5044);
			this.oDataSetCommon.Locale = new System.Globalization.CultureInfo(StringTable.Get(5037));
			this.oDataSetCommon.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// xtraTabControlLanguage
			// 
			this.xtraTabControlLanguage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.xtraTabControlLanguage.Location = new System.Drawing.Point(0, 0);
			this.xtraTabControlLanguage.Name = StringTable.Get(16506);
			this.xtraTabControlLanguage.SelectedTabPage = this.xtraTabPage1;
			this.xtraTabControlLanguage.Size = new System.Drawing.Size(786, 469);
			this.xtraTabControlLanguage.TabIndex = 3;
			this.xtraTabControlLanguage.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
				this.xtraTabPage1,
				this.xtraTabPage2,
				this.xtraTabPage3,
				this.xtraTabPage4});
			this.xtraTabControlLanguage.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(this.xtraTabControlLanguage_SelectedPageChanging);
			// 
			// xtraTabPage1
			// 
			this.xtraTabPage1.Controls.Add(this.splitContainerControl1);
			this.xtraTabPage1.Name = StringTable.Get(16490);
			this.xtraTabPage1.Size = new System.Drawing.Size(779, 437);
			this.xtraTabPage1.Text = StringTable.Get(16490);
			// 
			// xtraTabPage2
			// 
			this.xtraTabPage2.Controls.Add(this.splitContainerControl2);
			this.xtraTabPage2.Name = StringTable.Get(16920);
			this.xtraTabPage2.Size = new System.Drawing.Size(779, 437);
			this.xtraTabPage2.Text = StringTable.Get(16920);
			// 
			// splitContainerControl2
			// 
			this.splitContainerControl2.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
			this.splitContainerControl2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainerControl2.Horizontal = false;
			this.splitContainerControl2.Location = new System.Drawing.Point(0, 0);
			this.splitContainerControl2.Name = StringTable.Get(18710);
			this.splitContainerControl2.Panel1.Controls.Add(this.checkBoxReplaceDebtor);
			this.splitContainerControl2.Panel1.Controls.Add(this.simpleButtonDebtorDefault);
			this.splitContainerControl2.Panel1.Controls.Add(this.labelDebtor);
			this.splitContainerControl2.Panel1.Text = StringTable.Get(16852);
			this.splitContainerControl2.Panel2.Controls.Add(this.workbookViewDebtor);
			this.splitContainerControl2.Panel2.Controls.Add(this.formulaBarDebtor);
			this.splitContainerControl2.Panel2.Text = StringTable.Get(16847);
			this.splitContainerControl2.Size = new System.Drawing.Size(779, 437);
			this.splitContainerControl2.SplitterPosition = 59;
			this.splitContainerControl2.TabIndex = 3;
			this.splitContainerControl2.Text = StringTable.Get(18710);
			// 
			// checkBoxReplaceDebtor
			// 
			this.checkBoxReplaceDebtor.Checked = true;
			this.checkBoxReplaceDebtor.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxReplaceDebtor.Location = new System.Drawing.Point(545, 35);
			this.checkBoxReplaceDebtor.Name = StringTable.Get(60215);
			this.checkBoxReplaceDebtor.Size = new System.Drawing.Size(204, 21);
			this.checkBoxReplaceDebtor.TabIndex = 5;
			this.checkBoxReplaceDebtor.Text = StringTable.Get(993625);
			this.checkBoxReplaceDebtor.UseVisualStyleBackColor = true;
			// 
			// simpleButtonDebtorDefault
			// 
			this.simpleButtonDebtorDefault.Location = new System.Drawing.Point(545, 6);
			this.simpleButtonDebtorDefault.Name = StringTable.Get(993563);
			this.simpleButtonDebtorDefault.Size = new System.Drawing.Size(205, 23);
			this.simpleButtonDebtorDefault.TabIndex = 4;
			this.simpleButtonDebtorDefault.Text = StringTable.Get(993607);
			this.simpleButtonDebtorDefault.Click += new System.EventHandler(this.simpleButtonDefault_Click);
			// 
			// labelDebtor
			// 
			this.labelDebtor.Location = new System.Drawing.Point(25, 6);
			this.labelDebtor.Name = StringTable.Get(4885);
			this.labelDebtor.Size = new System.Drawing.Size(514, 48);
			this.labelDebtor.TabIndex = 2;
			this.labelDebtor.Text = StringTable.Get(4885);
			// 
			// workbookViewDebtor
			// 
			this.workbookViewDebtor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.workbookViewDebtor.Location = new System.Drawing.Point(0, 31);
			this.workbookViewDebtor.Name = StringTable.Get(993557);
			this.workbookViewDebtor.Size = new System.Drawing.Size(779, 341);
			this.workbookViewDebtor.TabIndex = 4;
			this.workbookViewDebtor.WorkbookSetState = resources.GetString(StringTable.Get(993543));
			this.workbookViewDebtor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.workbookView_KeyDown);
			this.workbookViewDebtor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.workbookView_KeyPress);
			this.workbookViewDebtor.MouseUp += new System.Windows.Forms.MouseEventHandler(this.workbookView_MouseUp);
			// 
			// formulaBarDebtor
			// 
			this.formulaBarDebtor.Dock = System.Windows.Forms.DockStyle.Top;
			this.formulaBarDebtor.Location = new System.Drawing.Point(0, 0);
			this.formulaBarDebtor.Name = StringTable.Get(993574);
			this.formulaBarDebtor.Size = new System.Drawing.Size(779, 31);
			this.formulaBarDebtor.TabIndex = 3;
			this.formulaBarDebtor.TabStop = false;
			// 
			// xtraTabPage3
			// 
			this.xtraTabPage3.Controls.Add(this.splitContainerControl3);
			this.xtraTabPage3.Name = StringTable.Get(18915);
			this.xtraTabPage3.Size = new System.Drawing.Size(779, 437);
			this.xtraTabPage3.Text = StringTable.Get(18915);
			// 
			// splitContainerControl3
			// 
			this.splitContainerControl3.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
			this.splitContainerControl3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainerControl3.Horizontal = false;
			this.splitContainerControl3.Location = new System.Drawing.Point(0, 0);
			this.splitContainerControl3.Name = StringTable.Get(16685);
			this.splitContainerControl3.Panel1.Controls.Add(this.checkBox1);
			this.splitContainerControl3.Panel1.Controls.Add(this.labelInventory);
			this.splitContainerControl3.Panel1.Text = StringTable.Get(16852);
			this.splitContainerControl3.Panel2.Controls.Add(this.workbookViewInventory);
			this.splitContainerControl3.Panel2.Controls.Add(this.formulaBarInventory);
			this.splitContainerControl3.Panel2.Text = StringTable.Get(16847);
			this.splitContainerControl3.Size = new System.Drawing.Size(779, 437);
			this.splitContainerControl3.SplitterPosition = 36;
			this.splitContainerControl3.TabIndex = 4;
			this.splitContainerControl3.Text = StringTable.Get(16685);
			// 
			// checkBox1
			// 
			this.checkBox1.Checked = true;
			this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox1.Location = new System.Drawing.Point(622, 8);
			this.checkBox1.Name = StringTable.Get(16825);
			this.checkBox1.Size = new System.Drawing.Size(150, 21);
			this.checkBox1.TabIndex = 3;
			this.checkBox1.Text = StringTable.Get(993625);
			this.checkBox1.UseVisualStyleBackColor = true;
			// 
			// labelInventory
			// 
			this.labelInventory.Location = new System.Drawing.Point(25, 7);
			this.labelInventory.Name = StringTable.Get(16823);
			this.labelInventory.Size = new System.Drawing.Size(564, 24);
			this.labelInventory.TabIndex = 2;
			this.labelInventory.Text = StringTable.Get(16823);
			// 
			// workbookViewInventory
			// 
			this.workbookViewInventory.Dock = System.Windows.Forms.DockStyle.Fill;
			this.workbookViewInventory.Location = new System.Drawing.Point(0, 31);
			this.workbookViewInventory.Name = StringTable.Get(993746);
			this.workbookViewInventory.Size = new System.Drawing.Size(779, 364);
			this.workbookViewInventory.TabIndex = 4;
			this.workbookViewInventory.WorkbookSetState = resources.GetString(StringTable.Get(993740));
			this.workbookViewInventory.KeyDown += new System.Windows.Forms.KeyEventHandler(this.workbookView_KeyDown);
			this.workbookViewInventory.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.workbookView_KeyPress);
			this.workbookViewInventory.MouseUp += new System.Windows.Forms.MouseEventHandler(this.workbookView_MouseUp);
			// 
			// formulaBarInventory
			// 
			this.formulaBarInventory.Dock = System.Windows.Forms.DockStyle.Top;
			this.formulaBarInventory.Location = new System.Drawing.Point(0, 0);
			this.formulaBarInventory.Name = StringTable.Get(993775);
			this.formulaBarInventory.Size = new System.Drawing.Size(779, 31);
			this.formulaBarInventory.TabIndex = 3;
			this.formulaBarInventory.TabStop = false;
			// 
			// xtraTabPage4
			// 
			this.xtraTabPage4.Controls.Add(this.splitContainerControl4);
			this.xtraTabPage4.Name = StringTable.Get(18844);
			this.xtraTabPage4.Size = new System.Drawing.Size(779, 437);
			this.xtraTabPage4.Text = StringTable.Get(18844);
			// 
			// splitContainerControl4
			// 
			this.splitContainerControl4.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
			this.splitContainerControl4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainerControl4.Horizontal = false;
			this.splitContainerControl4.Location = new System.Drawing.Point(0, 0);
			this.splitContainerControl4.Name = StringTable.Get(16467);
			this.splitContainerControl4.Panel1.Controls.Add(this.checkBoxReplaceFixedAsset);
			this.splitContainerControl4.Panel1.Controls.Add(this.labelFixedAsset);
			this.splitContainerControl4.Panel1.Text = StringTable.Get(16852);
			this.splitContainerControl4.Panel2.Controls.Add(this.workbookViewFixedAsset);
			this.splitContainerControl4.Panel2.Controls.Add(this.formulaBarFixedAsset);
			this.splitContainerControl4.Panel2.Text = StringTable.Get(16847);
			this.splitContainerControl4.Size = new System.Drawing.Size(779, 437);
			this.splitContainerControl4.SplitterPosition = 35;
			this.splitContainerControl4.TabIndex = 5;
			this.splitContainerControl4.Text = StringTable.Get(16467);
			// 
			// checkBoxReplaceFixedAsset
			// 
			this.checkBoxReplaceFixedAsset.Checked = true;
			this.checkBoxReplaceFixedAsset.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxReplaceFixedAsset.Location = new System.Drawing.Point(617, 8);
			this.checkBoxReplaceFixedAsset.Name = StringTable.Get(583865);
			this.checkBoxReplaceFixedAsset.Size = new System.Drawing.Size(154, 21);
			this.checkBoxReplaceFixedAsset.TabIndex = 5;
			this.checkBoxReplaceFixedAsset.Text = StringTable.Get(993625);
			this.checkBoxReplaceFixedAsset.UseVisualStyleBackColor = true;
			// 
			// labelFixedAsset
			// 
			this.labelFixedAsset.Location = new System.Drawing.Point(25, 7);
			this.labelFixedAsset.Name = StringTable.Get(32888);
			this.labelFixedAsset.Size = new System.Drawing.Size(572, 24);
			this.labelFixedAsset.TabIndex = 2;
			this.labelFixedAsset.Text = StringTable.Get(32888);
			// 
			// workbookViewFixedAsset
			// 
			this.workbookViewFixedAsset.Dock = System.Windows.Forms.DockStyle.Fill;
			this.workbookViewFixedAsset.Location = new System.Drawing.Point(0, 31);
			this.workbookViewFixedAsset.Name = StringTable.Get(993691);
			this.workbookViewFixedAsset.Size = new System.Drawing.Size(779, 365);
			this.workbookViewFixedAsset.TabIndex = 4;
			this.workbookViewFixedAsset.WorkbookSetState = resources.GetString(StringTable.Get(993685));
			this.workbookViewFixedAsset.KeyDown += new System.Windows.Forms.KeyEventHandler(this.workbookView_KeyDown);
			this.workbookViewFixedAsset.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.workbookView_KeyPress);
			this.workbookViewFixedAsset.MouseUp += new System.Windows.Forms.MouseEventHandler(this.workbookView_MouseUp);
			// 
			// formulaBarFixedAsset
			// 
			this.formulaBarFixedAsset.Dock = System.Windows.Forms.DockStyle.Top;
			this.formulaBarFixedAsset.Location = new System.Drawing.Point(0, 0);
			this.formulaBarFixedAsset.Name = StringTable.Get(993716);
			this.formulaBarFixedAsset.Size = new System.Drawing.Size(779, 31);
			this.formulaBarFixedAsset.TabIndex = 3;
			this.formulaBarFixedAsset.TabStop = false;
			// 
			// customerDefView
			// 
			this.customerDefView.Table = this.oDataSetCommon.CustomerDef;
			// 
			// inventoryView
			// 
			this.inventoryView.Table = this.oDataSetInventory.Inventory;
			// 
			// oDataSetInventory
			// 
			this.oDataSetInventory.DataSetName = StringTable.Get(18140);
			this.oDataSetInventory.Locale = new System.Globalization.CultureInfo(StringTable.Get(5037));
			this.oDataSetInventory.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// miscView
			// 
			this.miscView.AllowDelete = false;
			this.miscView.AllowEdit = false;
			this.miscView.AllowNew = false;
			this.miscView.Sort = StringTable.Get(4916);
			this.miscView.Table = this.oDataSetCommon.MiscTable;
			// 
			// miscLookupView
			// 
			this.miscLookupView.AllowDelete = false;
			this.miscLookupView.AllowEdit = false;
			this.miscLookupView.AllowNew = false;
			this.miscLookupView.Table = this.oDataSetCommon.MiscTable;
			// 
			// oDataSetAccount
			// 
			this.oDataSetAccount.DataSetName = StringTable.Get(19442);
			this.oDataSetAccount.Locale = new System.Globalization.CultureInfo(StringTable.Get(5042));
			this.oDataSetAccount.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// fixedAssetView
			// 
			this.fixedAssetView.Table = this.oDataSetAccount.FixedAssets;
			// 
			// FrmFileImport
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.ClientSize = new System.Drawing.Size(786, 469);
			this.Controls.Add(this.xtraTabControlLanguage);
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font(StringTable.Get(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.oHelpProvider.SetHelpKeyword(this, StringTable.Get(993696));
			this.oHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.Get(4731))));
			this.Name = StringTable.Get(993361);
			this.oHelpProvider.SetShowHelp(this, true);
			this.Tag = StringTable.Get(993347);
			this.Text = StringTable.Get(487098);
			this.Activated += new System.EventHandler(this.FrmFileImport_Activated);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmFileImport_Closing);
			this.Load += new System.EventHandler(this.FrmFileImport_Load);
			this.Shown += new System.EventHandler(this.FrmFileImport_SizeChanged);
			this.BackColorChanged += new System.EventHandler(this.FrmFileImport_BackColorChanged);
			this.Enter += new System.EventHandler(this.FrmFileImport_Activated);
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
			this.splitContainerControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.customerView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.oDataSetCommon)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControlLanguage)).EndInit();
			this.xtraTabControlLanguage.ResumeLayout(false);
			this.xtraTabPage1.ResumeLayout(false);
			this.xtraTabPage2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).EndInit();
			this.splitContainerControl2.ResumeLayout(false);
			this.xtraTabPage3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl3)).EndInit();
			this.splitContainerControl3.ResumeLayout(false);
			this.xtraTabPage4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl4)).EndInit();
			this.splitContainerControl4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.customerDefView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.inventoryView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.oDataSetInventory)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.miscView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.miscNewView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.miscLookupView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.oDataSetAccount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fixedAssetView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.inventoryExistView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.customerExistView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fixedAssetExistView)).EndInit();
			this.ResumeLayout(false);
		}
		
		private void FrmFileImport_Load(object Sender, System.EventArgs e)
		{
			oCommGeneral.Connection = FrmMain.ConnectionStd;
			oCommCustomerDef.Connection = FrmMain.ConnectionStd;

			//Datatable must be cloned from Datasource Class,Datasource not available in ODBC
			oTable = miscView.Table.Clone();
			oTable1 = inventoryView.Table.Clone();
			oTable2 = customerView.Table.Clone();
			oTable3 = fixedAssetView.Table.Clone(); 

			inventoryExistView.Table = oTable1;
			inventoryExistView.Sort = StringTable.Get(4542);
			miscNewView.Table = oTable;
			miscLookupView.Table = oTable;
			miscLookupView.Sort = StringTable.Get(993400);
			customerExistView.Table = oTable2;
			customerExistView.Sort = StringTable.Get(18157);
			fixedAssetExistView.Table = oTable3;
			fixedAssetExistView.Sort = StringTable.Get(993388);

			FrmSplash.piProgress = 60;
			oFrmSplash.Refresh();
			CreateCommands();

			//Save Background Color
			pcBackgroundColor = this.BackColor;

			psDebtorIDHeader = FrmMain.GetWord(StringTable.Get(32432)) + StringTable.Get(993380);
			psCreditorIDHeader = FrmMain.GetWord(StringTable.Get(531859)) + StringTable.Get(993380);
			psCustomerHeader2 = FrmMain.GetWord(StringTable.Get(736986)) + StringTable.Get(993310);
			psCustomerHeader3 = FrmMain.GetWord(StringTable.Get(993297)) + StringTable.Get(993291);
			psCustomerHeader4 = FrmMain.GetWord(StringTable.Get(993293)) + StringTable.Get(993310);
			psCustomerHeader5 = FrmMain.GetWord(StringTable.Get(993287)) + StringTable.Get(993310);
			psCustomerHeader6 = FrmMain.GetWord(StringTable.Get(499939)) + StringTable.Get(993337);
			psCustomerHeader7 = FrmMain.GetWord(StringTable.Get(499941)) + StringTable.Get(993337);
			psCustomerHeader8 = FrmMain.GetWord(StringTable.Get(499945)) + StringTable.Get(993331);
			psCustomerHeader9 = FrmMain.GetWord(StringTable.Get(48776)) + StringTable.Get(993337);
			psCustomerHeader10 = FrmMain.GetWord(StringTable.Get(48770)) + StringTable.Get(993337);
			psCustomerHeader11 = StringTable.Get(993333);
			psCustomerHeader12 = FrmMain.GetWord(StringTable.Get(959836)) + StringTable.Get(993312);
			psCustomerHeader13 = FrmMain.GetWord(StringTable.Get(84733)) + StringTable.Get(993310);
			psCustomerHeader14 = FrmMain.GetWord(StringTable.Get(959273)) + StringTable.Get(993310);
			psCustomerHeader15 = FrmMain.GetWord(StringTable.Get(959267)) + StringTable.Get(993310);
			psCustomerHeader16 = FrmMain.GetWord(StringTable.Get(993498)) + StringTable.Get(993310);
			psCustomerHeader17 = FrmMain.GetWord(StringTable.Get(48772)) + StringTable.Get(993310);
			psCustomerHeader18 = FrmMain.GetWord(StringTable.Get(32349));

			psInventoryHeader1 = FrmMain.GetWord(StringTable.Get(32410)) + StringTable.Get(993500);
			psInventoryHeader2 = FrmMain.GetWord(StringTable.Get(31181)) + StringTable.Get(993494);
			psInventoryHeader13 = FrmMain.GetWord(StringTable.Get(993481)) + StringTable.Get(993494);
			psInventoryHeader3 = FrmMain.GetWord(StringTable.Get(31060)) + StringTable.Get(993475);
			psInventoryHeader4 = FrmMain.GetWord(StringTable.Get(31054)) + StringTable.Get(993475);
			psInventoryHeader5 = FrmMain.GetWord(StringTable.Get(47444)) + StringTable.Get(993475);
			psInventoryHeader6 = FrmMain.GetWord(StringTable.Get(84713)) + StringTable.Get(993475);
			psInventoryHeader7 = FrmMain.GetWord(StringTable.Get(48816));
			psInventoryHeader8 = FrmMain.GetWord(StringTable.Get(48806));
			psInventoryHeader9 = FrmMain.GetWord(StringTable.Get(993477));
			psInventoryHeader10 = FrmMain.GetWord(StringTable.Get(31098)) + StringTable.Get(993475);
			psInventoryHeader11 = FrmMain.GetWord(StringTable.Get(31040)) + StringTable.Get(993312);
			psInventoryHeader12 = FrmMain.GetWord(StringTable.Get(288622)) + StringTable.Get(993535);
			psInventoryHeader14 = FrmMain.GetWord(StringTable.Get(847322));

			psAssetHeader1 = FrmMain.GetWord(StringTable.Get(993520)) + StringTable.Get(993312);
			psAssetHeader2 = FrmMain.GetWord(StringTable.Get(993514)) + StringTable.Get(993310);
			psAssetHeader3 = FrmMain.GetWord(StringTable.Get(993516)) + StringTable.Get(993312);
			psAssetHeader4 = FrmMain.GetWord(StringTable.Get(993510)) + StringTable.Get(993475);
			psAssetHeader5 = FrmMain.GetWord(StringTable.Get(819707)) + StringTable.Get(993475);
			psAssetHeader6 = FrmMain.GetWord(StringTable.Get(993432)) + StringTable.Get(993475);
			psAssetHeader7 = FrmMain.GetWord(StringTable.Get(993426)) + StringTable.Get(993475);
			psAssetHeader8 = FrmMain.GetWord(StringTable.Get(993428)) + StringTable.Get(993475);
			psAssetHeader9 = FrmMain.GetWord(StringTable.Get(993422)) + StringTable.Get(993475);
			psAssetHeader10 = FrmMain.GetWord(StringTable.Get(993408)) + StringTable.Get(993331);
			psAssetHeader11 = FrmMain.GetWord(StringTable.Get(993466)) + StringTable.Get(993535);
			psAssetHeader12 = FrmMain.GetWord(StringTable.Get(993468)) + StringTable.Get(993475);
			psAssetHeader13 = FrmMain.GetWord(StringTable.Get(993462)) + StringTable.Get(993475);
			psAssetHeader14 = FrmMain.GetWord(StringTable.Get(993448)) + StringTable.Get(993475);
			psAssetHeader15 = FrmMain.GetWord(StringTable.Get(993442));
			psAssetHeader16 = FrmMain.GetWord(StringTable.Get(993444));
			psAssetHeader17 = FrmMain.GetWord(StringTable.Get(994142));
			psAssetHeader18 = FrmMain.GetWord(StringTable.Get(994128));
			psAssetHeader19 = FrmMain.GetWord(StringTable.Get(994122));
			psAssetHeader20 = FrmMain.GetWord(StringTable.Get(994124));
			psAssetHeader21 = FrmMain.GetWord(StringTable.Get(994118));
			psAssetHeader22 = FrmMain.GetWord(StringTable.Get(994168));
			psAssetHeader23 = FrmMain.GetWord(StringTable.Get(994162));
			psAssetHeader24 = FrmMain.GetWord(StringTable.Get(994164));
			psAssetHeader25 = StringTable.Get(994158);
			psAssetHeader26 = FrmMain.GetWord(StringTable.Get(994074)) + StringTable.Get(993380);

			if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
			{
				FrmMain.ConnectionStd.Open();
			}

			oCommCustomerDef.CommandText = StringTable.Get(530316);
			try
			{
				oDataSetCommon.CustomerDef.Load(oCommCustomerDef.ExecuteReader());
			}
			catch
			{
			}

			FrmSplash.piProgress = 80;
			oFrmSplash.Refresh();

			oCommGeneral.CommandText = StringTable.Get(4620);
			try
			{
				oDataSetCommon.MiscTable.Load(oCommGeneral.ExecuteReader());
			}
			catch
			{
			}

			oCommGeneral.CommandText = StringTable.Get(994076);
			try
			{
				oTable1.Load(oCommGeneral.ExecuteReader());
			}
			catch
			{
			}

			oCommGeneral.CommandText = StringTable.Get(994109);
			try
			{
				oTable2.Load(oCommGeneral.ExecuteReader());
			}
			catch
			{
			}

			oCommGeneral.CommandText = StringTable.Get(994257);
			try
			{
				oTable3.Load(oCommGeneral.ExecuteReader());
			}
			catch
			{
			}

			oCommGeneral.CommandText = StringTable.Get(994293);
			try
			{
				int iCount = int.Parse(oCommGeneral.ExecuteScalar().ToString());
				if (iCount > 20)
				{
					checkBox1.Checked = false;
					checkBox1.Visible = false;
					checkBoxReplaceCreditor.Checked = false;
					checkBoxReplaceCreditor.Visible = false;
					checkBoxReplaceDebtor.Checked = false;
					checkBoxReplaceDebtor.Visible = false;
					checkBoxReplaceFixedAsset.Checked = false;
					checkBoxReplaceFixedAsset.Visible = false;
				}
			}
			catch
			{
			}

			FrmMain.ConnectionStd.Close();

			oDataSetCommon.MiscTable.CaseSensitive = true;
			CreateCustomerSheet(psCreditorIDHeader, workbookViewCreditor);
			CreateCustomerSheet(psDebtorIDHeader, workbookViewDebtor);
			CreateInventorySheet();
			CreateFixedAssetSheet();
			miscView.Table.CaseSensitive = true;

			Cursor.Current = Cursors.Default;

			FrmSplash.piProgress = 100;
			oFrmSplash.Refresh();
			
			pRefreshTBarText = LorveNiaEnum.RefreshToolbarText.DisableAll;
			RefreshTBarItemText(pRefreshTBarText);

			//Attach Resize Event
			this.SizeChanged += new EventHandler(FrmFileImport_SizeChanged);

			//Locate Form to Saved Setting
			oGeneralPurpose.GetFormState(this);
			if(FrmMain.pbIsMaximized)
				FrmFileImport_SizeChanged(this, new EventArgs());

			oFrmSplash.Dispose();

			if (FrmMain.pbIsUpdateAC)
				xtraTabPage4.PageVisible = true;
			else
				xtraTabPage4.PageVisible = false;
		}

		private void LabelControlAssignedLanguage()
		{
			labelCreditor.Text = FrmMain.GetWord(StringTable.Get(71277));
			labelDebtor.Text = labelCreditor.Text;
			labelInventory.Text = labelCreditor.Text;
			labelFixedAsset.Text = labelCreditor.Text;

			simpleButtonCreditorDefault.Text = FrmMain.GetWord(StringTable.Get(994199));
			simpleButtonDebtorDefault.Text = simpleButtonCreditorDefault.Text;

			xtraTabPage1.Text = FrmMain.GetWord(StringTable.Get(994185));
			xtraTabPage2.Text = FrmMain.GetWord(StringTable.Get(994179));
			xtraTabPage3.Text = FrmMain.GetWord(StringTable.Get(994181));
			xtraTabPage4.Text = FrmMain.GetWord(StringTable.Get(994239));

			if (FrmMain.pbFontChange)
			{
				oGeneralPurpose.ControlsSizeSave(this, piFormWidthInit, piFormHeightInit);

				SaveControlBounds(this.splitContainerControl1.Panel1.Controls);
				SaveControlBounds(this.splitContainerControl2.Panel1.Controls);
				SaveControlBounds(this.splitContainerControl3.Panel1.Controls);
				SaveControlBounds(this.splitContainerControl4.Panel1.Controls);
			}
		}

		private void SaveControlBounds(Control.ControlCollection oControls)
		{
			string sSeparator = StringTable.Get(505029);
			foreach (Control ctl in oControls)
			{
				ctl.Tag = string.Concat(new object[] { ctl.Left, sSeparator, ctl.Top, sSeparator, ctl.Width, sSeparator, ctl.Height });
			}
		}

		private void FrmFileImport_Activated(object sender, EventArgs e)
		{
			if (pbAddMode || pbEditMode)
				RefreshTBarItemText(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
			else
				RefreshTBarItemText(pRefreshTBarText);

			if (pbSetupChange)
				ReloadCustomerDef();
		}

		private void CreateCommands()
		{
			oCommCustomerInsert.Connection = FrmMain.ConnectionStd;
			oCommCreditorDefInsert.Connection = FrmMain.ConnectionStd;
			oCommDebtorDefInsert.Connection = FrmMain.ConnectionStd;
			oCommInventoryInsert.Connection = FrmMain.ConnectionStd;
			oCommMiscInsert.Connection = FrmMain.ConnectionStd;
			oCommCustomerUpdate.Connection = FrmMain.ConnectionStd;
			oCommCreditorDefDelete.Connection = FrmMain.ConnectionStd;
			oCommDebtorDefDelete.Connection = FrmMain.ConnectionStd;
			oCommInventoryDelete.Connection = FrmMain.ConnectionStd;
			oCommStockDelete.Connection = FrmMain.ConnectionStd;
			oCommInventoryDelete1.Connection = FrmMain.ConnectionStd;
			oCommFixedAssetDelete.Connection = FrmMain.ConnectionStd;
			oCommInventoryDelete2.Connection = FrmMain.ConnectionStd;
			oCommStockInsert.Connection = FrmMain.ConnectionStd;
			oCommStockTransInsert.Connection = FrmMain.ConnectionStd;
			oCommFixedAssetInsert.Connection = FrmMain.ConnectionStd;
			oCommStockUpdate.Connection = FrmMain.ConnectionStd;

			oCommCustomerInsert.CommandText = StringTable.Get(994225);
			oCommCustomerInsert.Parameters.Add(StringTable.Get(36834), OdbcType.NVarChar, 10);
			oCommCustomerInsert.Parameters.Add(StringTable.Get(64318), OdbcType.NVarChar, 100);
			oCommCustomerInsert.Parameters.Add(StringTable.Get(64308), OdbcType.NVarChar, 100);
			oCommCustomerInsert.Parameters.Add(StringTable.Get(64290), OdbcType.NVarChar, 50);
			oCommCustomerInsert.Parameters.Add(StringTable.Get(342203), OdbcType.Bit);
			oCommCustomerInsert.Parameters.Add(StringTable.Get(18157), OdbcType.NVarChar, 13);
			oCommCustomerInsert.Parameters.Add(StringTable.Get(342144), OdbcType.Bit);
			oCommCustomerInsert.Parameters.Add(StringTable.Get(64500), OdbcType.NVarChar, 50);
			oCommCustomerInsert.Parameters.Add(StringTable.Get(59175), OdbcType.NVarChar, 50);
			oCommCustomerInsert.Parameters.Add(StringTable.Get(18436), OdbcType.NVarChar, 100);
			oCommCustomerInsert.Parameters.Add(StringTable.Get(4342), OdbcType.NVarChar, 60);
			oCommCustomerInsert.Parameters.Add(StringTable.Get(64452), OdbcType.NVarChar, 50);
			oCommCustomerInsert.Parameters.Add(StringTable.Get(64258), OdbcType.NVarChar, 100);
			oCommCustomerInsert.Parameters.Add(StringTable.Get(64292), OdbcType.NVarChar, 50);
			oCommCustomerInsert.Parameters.Add(StringTable.Get(290973), OdbcType.NVarChar, 30);
			oCommCustomerInsert.Parameters.Add(StringTable.Get(64464), OdbcType.NVarChar, 10);
			oCommCustomerInsert.Parameters.Add(StringTable.Get(110249), OdbcType.NVarChar, 100);
			oCommCustomerInsert.Parameters.Add(StringTable.Get(339041), OdbcType.NVarChar, 100);
			oCommCustomerInsert.Parameters.Add(StringTable.Get(338974), OdbcType.NVarChar, 100);
			oCommCustomerInsert.Parameters.Add(StringTable.Get(338965), OdbcType.NVarChar, 100);
			oCommCustomerInsert.Parameters.Add(StringTable.Get(64511), OdbcType.NVarChar, 100);
			oCommCustomerInsert.Parameters.Add(StringTable.Get(36750), OdbcType.DateTime);

			oCommCreditorDefInsert.CommandText = StringTable.Get(1004880);
			oCommCreditorDefInsert.Parameters.Add(StringTable.Get(36834), OdbcType.NVarChar, 10);
			oCommCreditorDefInsert.Parameters.Add(StringTable.Get(19628), OdbcType.NVarChar, 15);
			oCommCreditorDefInsert.Parameters.Add(StringTable.Get(18782), OdbcType.Double);
			oCommCreditorDefInsert.Parameters.Add(StringTable.Get(18157), OdbcType.NVarChar, 13);
			oCommCreditorDefInsert.Parameters.Add(StringTable.Get(16512), OdbcType.Double);
			oCommCreditorDefInsert.Parameters.Add(StringTable.Get(20099), OdbcType.Double);
			oCommCreditorDefInsert.Parameters.Add(StringTable.Get(20122), OdbcType.Double);
			oCommCreditorDefInsert.Parameters.Add(StringTable.Get(20221), OdbcType.Double);
			oCommCreditorDefInsert.Parameters.Add(StringTable.Get(43905), OdbcType.NVarChar, 15);
			oCommCreditorDefInsert.Parameters.Add(StringTable.Get(64448), OdbcType.NVarChar, 15);
			oCommCreditorDefInsert.Parameters.Add(StringTable.Get(336391), OdbcType.NVarChar, 15);
			oCommCreditorDefInsert.Parameters.Add(StringTable.Get(20148), OdbcType.NVarChar, 20);
			oCommCreditorDefInsert.Parameters.Add(StringTable.Get(36750), OdbcType.DateTime);

			oCommDebtorDefInsert.CommandText = StringTable.Get(1004940);
			oCommDebtorDefInsert.Parameters.Add(StringTable.Get(36834), OdbcType.NVarChar, 10);
			oCommDebtorDefInsert.Parameters.Add(StringTable.Get(19628), OdbcType.NVarChar, 15);
			oCommDebtorDefInsert.Parameters.Add(StringTable.Get(18782), OdbcType.Double);
			oCommDebtorDefInsert.Parameters.Add(StringTable.Get(18157), OdbcType.NVarChar, 13);
			oCommDebtorDefInsert.Parameters.Add(StringTable.Get(16512), OdbcType.Double);
			oCommDebtorDefInsert.Parameters.Add(StringTable.Get(20099), OdbcType.Double);
			oCommDebtorDefInsert.Parameters.Add(StringTable.Get(20122), OdbcType.Double);
			oCommDebtorDefInsert.Parameters.Add(StringTable.Get(20221), OdbcType.Double);
			oCommDebtorDefInsert.Parameters.Add(StringTable.Get(64495), OdbcType.Bit);
			oCommDebtorDefInsert.Parameters.Add(StringTable.Get(64448), OdbcType.NVarChar, 15);
			oCommDebtorDefInsert.Parameters.Add(StringTable.Get(336391), OdbcType.NVarChar, 15);
			oCommDebtorDefInsert.Parameters.Add(StringTable.Get(16780), OdbcType.Bit);
			oCommDebtorDefInsert.Parameters.Add(StringTable.Get(20148), OdbcType.NVarChar, 20);
			oCommDebtorDefInsert.Parameters.Add(StringTable.Get(36750), OdbcType.DateTime);

			oCommCustomerUpdate.CommandText = StringTable.Get(1004781);
			oCommCustomerUpdate.Parameters.Add(StringTable.Get(342203), OdbcType.Bit);
			oCommCustomerUpdate.Parameters.Add(StringTable.Get(342144), OdbcType.Bit);

			oCommCreditorDefDelete.CommandText = StringTable.Get(1004724);
			oCommDebtorDefDelete.CommandText = StringTable.Get(1005402);
			oCommInventoryDelete.CommandText = StringTable.Get(1005385);
			oCommStockDelete.CommandText = StringTable.Get(310441);
			oCommStockDelete.Parameters.Add(StringTable.Get(36750), OdbcType.DateTime);
			oCommInventoryDelete1.CommandText = StringTable.Get(1005427);

			oCommInventoryInsert.CommandText = StringTable.Get(1005341);
			oCommInventoryInsert.Parameters.Add(StringTable.Get(36834), OdbcType.NVarChar, 10);
			oCommInventoryInsert.Parameters.Add(StringTable.Get(57373), OdbcType.Double);
			oCommInventoryInsert.Parameters.Add(StringTable.Get(33108), OdbcType.NVarChar, 15);
			oCommInventoryInsert.Parameters.Add(StringTable.Get(19265), OdbcType.NVarChar, 15);
			oCommInventoryInsert.Parameters.Add(StringTable.Get(18608), OdbcType.NVarChar, 15);
			oCommInventoryInsert.Parameters.Add(StringTable.Get(33087), OdbcType.NVarChar, 15);
			oCommInventoryInsert.Parameters.Add(StringTable.Get(33032), OdbcType.Double);
			oCommInventoryInsert.Parameters.Add(StringTable.Get(4525), OdbcType.NVarChar, 200);
			oCommInventoryInsert.Parameters.Add(StringTable.Get(58531), OdbcType.NVarChar, 200);
			oCommInventoryInsert.Parameters.Add(StringTable.Get(59208), OdbcType.NVarChar, 200);
			oCommInventoryInsert.Parameters.Add(StringTable.Get(50638), OdbcType.Double);
			oCommInventoryInsert.Parameters.Add(StringTable.Get(4160), OdbcType.Double);
			oCommInventoryInsert.Parameters.Add(StringTable.Get(33151), OdbcType.Double);
			oCommInventoryInsert.Parameters.Add(StringTable.Get(33055), OdbcType.Double);
			oCommInventoryInsert.Parameters.Add(StringTable.Get(4542), OdbcType.NVarChar, 40);
			oCommInventoryInsert.Parameters.Add(StringTable.Get(50631), OdbcType.Double);
			oCommInventoryInsert.Parameters.Add(StringTable.Get(18279), OdbcType.NVarChar, 15);
			oCommInventoryInsert.Parameters.Add(StringTable.Get(53722), OdbcType.Bit);
			oCommInventoryInsert.Parameters.Add(StringTable.Get(85014), OdbcType.Double);
			oCommInventoryInsert.Parameters.Add(StringTable.Get(64448), OdbcType.NVarChar, 15);
			oCommInventoryInsert.Parameters.Add(StringTable.Get(18387), OdbcType.NVarChar, 15);
			oCommInventoryInsert.Parameters.Add(StringTable.Get(58779), OdbcType.NVarChar, 15);
			oCommInventoryInsert.Parameters.Add(StringTable.Get(64282), OdbcType.NVarChar, 1);
			oCommInventoryInsert.Parameters.Add(StringTable.Get(111512), OdbcType.Double);
			oCommInventoryInsert.Parameters.Add(StringTable.Get(19219), OdbcType.NVarChar, 30);
			oCommInventoryInsert.Parameters.Add(StringTable.Get(114062), OdbcType.Double);
			oCommInventoryInsert.Parameters.Add(StringTable.Get(36750), OdbcType.DateTime);

			oCommMiscInsert.CommandText = StringTable.Get(337098);
			oCommMiscInsert.Parameters.Add(StringTable.Get(36834), OdbcType.NVarChar, 10);
			oCommMiscInsert.Parameters.Add(StringTable.Get(4916), OdbcType.NVarChar, 15);
			oCommMiscInsert.Parameters.Add(StringTable.Get(4525), OdbcType.NVarChar, 100);
			oCommMiscInsert.Parameters.Add(StringTable.Get(18204), OdbcType.NVarChar, 100);
			oCommMiscInsert.Parameters.Add(StringTable.Get(337105), OdbcType.NVarChar, 2);
			oCommMiscInsert.Parameters.Add(StringTable.Get(18608), OdbcType.NVarChar, 15);
			oCommMiscInsert.Parameters.Add(StringTable.Get(19265), OdbcType.NVarChar, 15);
			oCommMiscInsert.Parameters.Add(StringTable.Get(36750), OdbcType.DateTime);

			oCommInventoryDelete2.CommandText = StringTable.Get(1005203);

			oCommStockTransInsert.CommandText = StringTable.Get(1003851);
			oCommStockTransInsert.Parameters.Add(StringTable.Get(36834), OdbcType.NVarChar, 10);
			oCommStockTransInsert.Parameters.Add(StringTable.Get(40268), OdbcType.NVarChar, 15);
			oCommStockTransInsert.Parameters.Add(StringTable.Get(98009), OdbcType.DateTime, 0);
			oCommStockTransInsert.Parameters.Add(StringTable.Get(4542), OdbcType.NVarChar, 40);
			oCommStockTransInsert.Parameters.Add(StringTable.Get(4525), OdbcType.NVarChar, 50);
			oCommStockTransInsert.Parameters.Add(StringTable.Get(16602), OdbcType.Double);
			oCommStockTransInsert.Parameters.Add(StringTable.Get(16636), OdbcType.Double);
			oCommStockTransInsert.Parameters.Add(StringTable.Get(57592), OdbcType.Double);
			oCommStockTransInsert.Parameters.Add(StringTable.Get(18361), OdbcType.Double);
			oCommStockTransInsert.Parameters.Add(StringTable.Get(18336), OdbcType.Double);
			oCommStockTransInsert.Parameters.Add(StringTable.Get(33032), OdbcType.Double);
			oCommStockTransInsert.Parameters.Add(StringTable.Get(111595), OdbcType.Bit);
			oCommStockTransInsert.Parameters.Add(StringTable.Get(36219), OdbcType.Bit);
			oCommStockTransInsert.Parameters.Add(StringTable.Get(53507), OdbcType.NVarChar, 2);
			oCommStockTransInsert.Parameters.Add(StringTable.Get(33108), OdbcType.NVarChar, 2);
			oCommStockTransInsert.Parameters.Add(StringTable.Get(50447), OdbcType.Double);
			oCommStockTransInsert.Parameters.Add(StringTable.Get(18279), OdbcType.NVarChar, 15);
			oCommStockTransInsert.Parameters.Add(StringTable.Get(36750), OdbcType.DateTime);

			oCommStockInsert.CommandText = StringTable.Get(50275);
			oCommStockInsert.Parameters.Add(StringTable.Get(4542), OdbcType.NVarChar, 40);
			oCommStockInsert.Parameters.Add(StringTable.Get(18279), OdbcType.NVarChar, 15);
			oCommStockInsert.Parameters.Add(StringTable.Get(4160), OdbcType.Double);
			oCommStockInsert.Parameters.Add(StringTable.Get(33151), OdbcType.Double);

			oCommStockUpdate.CommandText = StringTable.Get(307882);
			oCommStockUpdate.Parameters.Add(StringTable.Get(4542), OdbcType.NVarChar, 40);
			oCommStockUpdate.Parameters.Add(StringTable.Get(33055), OdbcType.Double);
			oCommStockUpdate.Parameters.Add(StringTable.Get(4160), OdbcType.Double);
			oCommStockUpdate.Parameters.Add(StringTable.Get(36750), OdbcType.DateTime);

			oCommFixedAssetDelete.CommandText = StringTable.Get(1003599);

			oCommFixedAssetInsert.CommandText = StringTable.Get(1003639);
			oCommFixedAssetInsert.Parameters.Add(StringTable.Get(36834), OdbcType.NVarChar, 10);
			oCommFixedAssetInsert.Parameters.Add(StringTable.Get(993388), OdbcType.NVarChar, 30);
			oCommFixedAssetInsert.Parameters.Add(StringTable.Get(1004473), OdbcType.Double);
			oCommFixedAssetInsert.Parameters.Add(StringTable.Get(1004471), OdbcType.Int);
			oCommFixedAssetInsert.Parameters.Add(StringTable.Get(18608), OdbcType.NVarChar, 15);
			oCommFixedAssetInsert.Parameters.Add(StringTable.Get(1004448), OdbcType.Double);
			oCommFixedAssetInsert.Parameters.Add(StringTable.Get(1004126), OdbcType.NVarChar, 15);
			oCommFixedAssetInsert.Parameters.Add(StringTable.Get(20400), OdbcType.NVarChar, 15);
			oCommFixedAssetInsert.Parameters.Add(StringTable.Get(1004119), OdbcType.NVarChar, 15);
			oCommFixedAssetInsert.Parameters.Add(StringTable.Get(1004108), OdbcType.NVarChar, 1);
			oCommFixedAssetInsert.Parameters.Add(StringTable.Get(1004154), OdbcType.Double);
			oCommFixedAssetInsert.Parameters.Add(StringTable.Get(1004146), OdbcType.Double);
			oCommFixedAssetInsert.Parameters.Add(StringTable.Get(4525), OdbcType.NVarChar, 100);
			oCommFixedAssetInsert.Parameters.Add(StringTable.Get(1004136), OdbcType.NVarChar, 15);
			oCommFixedAssetInsert.Parameters.Add(StringTable.Get(1004129), OdbcType.Int);
			oCommFixedAssetInsert.Parameters.Add(StringTable.Get(1004060), OdbcType.NVarChar, 15);
			oCommFixedAssetInsert.Parameters.Add(StringTable.Get(33087), OdbcType.NVarChar, 50);
			oCommFixedAssetInsert.Parameters.Add(StringTable.Get(1004043), OdbcType.NVarChar, 15);
			oCommFixedAssetInsert.Parameters.Add(StringTable.Get(1004035), OdbcType.NVarChar, 15);
			oCommFixedAssetInsert.Parameters.Add(StringTable.Get(1004088), OdbcType.NVarChar, 15);
			oCommFixedAssetInsert.Parameters.Add(StringTable.Get(1004086), OdbcType.DateTime, 0);
			oCommFixedAssetInsert.Parameters.Add(StringTable.Get(1004067), OdbcType.Double);
			oCommFixedAssetInsert.Parameters.Add(StringTable.Get(1004242), OdbcType.Double);
			oCommFixedAssetInsert.Parameters.Add(StringTable.Get(1004235), OdbcType.Double);
			oCommFixedAssetInsert.Parameters.Add(StringTable.Get(1004227), OdbcType.Double);
			oCommFixedAssetInsert.Parameters.Add(StringTable.Get(1004283), OdbcType.DateTime, 0);
			oCommFixedAssetInsert.Parameters.Add(StringTable.Get(1004276), OdbcType.NVarChar, 15);
			oCommFixedAssetInsert.Parameters.Add(StringTable.Get(110628), OdbcType.Double);
			oCommFixedAssetInsert.Parameters.Add(StringTable.Get(18361), OdbcType.Double);
			oCommFixedAssetInsert.Parameters.Add(StringTable.Get(18157), OdbcType.NVarChar, 13);
			oCommFixedAssetInsert.Parameters.Add(StringTable.Get(36750), OdbcType.DateTime);
		}

		private void AskSaveChanges()
		{
			if (pbDataChange && (pbAddMode || pbEditMode))
			{
				if (oGeneralPurpose.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_save_changes) == DialogResult.Yes)
				{
					if (xtraTabControlLanguage.SelectedTabPageIndex == 2)
						SaveInventory();
					else if (xtraTabControlLanguage.SelectedTabPageIndex == 3)
						SaveFixedAsset();
					else
						SaveCustomer();
				}
			}
		}

		private void RefreshTBarItemText(LorveNiaEnum.RefreshToolbarText pRefresh)
		{
			oGeneralPurpose.RefreshColor(this, pRefresh, "");
		}

		private void RefreshParentColor()
		{
			System.Drawing.Color cColor = this.ParentForm.BackColor;
			this.ParentForm.BackColor = System.Drawing.Color.AliceBlue;
			this.ParentForm.BackColor = cColor;
		}

		private void FrmFileImport_Closing(object sender, CancelEventArgs e)
		{
			oGeneralPurpose.SaveFormState(this, piFormWidthInit, piFormHeightInit);
			AskSaveChanges();
			FrmMain.pbMenu = true;
			FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionFileImport;
			FrmMain.pTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAll;
			RefreshParentColor();
			base.Dispose();
		}

		private void FrmFileImport_BackColorChanged(object sender, EventArgs e)
		{
			if (!pbColorToggle)
			{
				pbColorToggle = true;
				return;
			}

			pbColorToggle = false;
			this.BackColor = pcBackgroundColor;

			switch (FrmMain.pToolBar)
			{
				case LorveNiaEnum.TableMovementText.RecordRestore:
					RecordRestore();
					return;
				case LorveNiaEnum.TableMovementText.RecordSave:
					if (xtraTabControlLanguage.SelectedTabPageIndex == 2)
						SaveInventory();
					else if (xtraTabControlLanguage.SelectedTabPageIndex == 3)
						SaveFixedAsset();
					else
						SaveCustomer();
					return;
				default:
					return;
			}
		}

		private void SetEditMode()
		{
			pbEditMode = true;
			pbDataChange = false;
			RefreshTBarItemText(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
		}

		private void RecordRestore()
		{
			if (xtraTabControlLanguage.SelectedTabPageIndex == 0)
			{
				try
				{
					workbookViewCreditor.ReleaseLock();
				}
				catch
				{
				}
				CreateCustomerSheet(psCreditorIDHeader, workbookViewCreditor);
			}
			else if (xtraTabControlLanguage.SelectedTabPageIndex == 1)
			{
				try
				{
					workbookViewDebtor.ReleaseLock();
				}
				catch
				{
				}
				CreateCustomerSheet(psDebtorIDHeader, workbookViewDebtor);
			}
			else if (xtraTabControlLanguage.SelectedTabPageIndex == 2)
			{
				try
				{
					workbookViewInventory.ReleaseLock();
				}
				catch
				{
				}
				CreateInventorySheet();
			}
			else if (xtraTabControlLanguage.SelectedTabPageIndex == 3)
			{
				try
				{
					workbookViewFixedAsset.ReleaseLock();
				}
				catch
				{
				}
				CreateFixedAssetSheet();
			}

			pbAddMode = false;
			pbEditMode = false;
			pbDataChange = false;
			RefreshTBarItemText(pRefreshTBarText);
		}

		private void ShowSheetError(WorkbookView oWorkbookView, Exception ex)
		{
			oWorkbookView.ReleaseLock();
			MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			Cursor.Current = Cursors.Default;
		}

		private void SaveCustomer()
		{
			pbDataChange = false;
			pbTransactionResult = true;
			Cursor.Current = Cursors.WaitCursor;

			bool bSheetRead = true;
			if (xtraTabControlLanguage.SelectedTabPageIndex == 0)
			{
				try
				{
					workbookViewCreditor.GetLock();
					ReadCustomerSheet(workbookViewCreditor.ActiveWorkbook, StringTable.Get(85031), psCreditorIDHeader);
				}
				catch (Exception ex)
				{
					ShowSheetError(workbookViewCreditor, ex);
					bSheetRead = false;
				}
				if (bSheetRead)
					workbookViewCreditor.ReleaseLock();
			}
			else
			{
				try
				{
					workbookViewDebtor.GetLock();
					ReadCustomerSheet(workbookViewDebtor.ActiveWorkbook, StringTable.Get(85031), psDebtorIDHeader);
				}
				catch (Exception ex)
				{
					ShowSheetError(workbookViewDebtor, ex);
					bSheetRead = false;
				}
				if (bSheetRead)
					workbookViewDebtor.ReleaseLock();
			}

			if (bSheetRead)
			{
				FrmMain.pdTimeStamp = oGeneralPurpose.GetTimeStamp();
				if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
				{
					FrmMain.ConnectionStd.Open();
				}
				FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(IsolationLevel.ReadCommitted);

				if (xtraTabControlLanguage.SelectedTabPageIndex == 0)
				{
					if (!checkBoxReplaceCreditor.Checked)
						RemoveExistingCustomers();
					InsertCreditorDefault(checkBoxReplaceCreditor.Checked);
					InsertCustomer(true, checkBoxReplaceCreditor.Checked);
				}
				else
				{
					if (!checkBoxReplaceDebtor.Checked)
						RemoveExistingCustomers();
					InsertDebtorDefault(checkBoxReplaceDebtor.Checked);
					InsertCustomer(false, checkBoxReplaceDebtor.Checked);
				}

				if (pbTransactionResult)
				{
					try
					{
						FrmMain.pTransaction.Commit();
					}
					catch (Exception ex)
					{
						TransactionFailed(ex.Message);
					}
				}
				FrmMain.ConnectionStd.Close();

				if (xtraTabControlLanguage.SelectedTabPageIndex == 0)
					CreateCustomerSheet(psCreditorIDHeader, workbookViewCreditor);
				else
					CreateCustomerSheet(psDebtorIDHeader, workbookViewDebtor);

				Cursor.Current = Cursors.Default;
				MessageBox.Show(FrmMain.GetWord(StringTable.Get(84104)), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			}

			pbAddMode = false;
			pbEditMode = false;
			RefreshTBarItemText(pRefreshTBarText);
		}

		private void SaveInventory()
		{
			pbDataChange = false;
			pbTransactionResult = true;
			Cursor.Current = Cursors.WaitCursor;

			bool bSheetRead = true;
			try
			{
				workbookViewInventory.GetLock();
				ReadInventorySheet(workbookViewInventory.ActiveWorkbook, StringTable.Get(4579));
			}
			catch (Exception ex)
			{
				ShowSheetError(workbookViewInventory, ex);
				bSheetRead = false;
			}

			if (bSheetRead)
			{
				workbookViewInventory.ReleaseLock();
				if (!checkBox1.Checked)
					RemoveExistingInventory();
				CreateMissingCodes();

				FrmMain.pdTimeStamp = oGeneralPurpose.GetTimeStamp();
				if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
				{
					FrmMain.ConnectionStd.Open();
				}
				FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(IsolationLevel.ReadCommitted);

				InsertInventory(checkBox1.Checked);

				if (pbTransactionResult)
				{
					try
					{
						FrmMain.pTransaction.Commit();
					}
					catch (Exception ex)
					{
						TransactionFailed(ex.Message);
					}
				}
				FrmMain.ConnectionStd.Close();

				CreateInventorySheet();
				Cursor.Current = Cursors.Default;
				MessageBox.Show(FrmMain.GetWord(StringTable.Get(84104)), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			}

			pbAddMode = false;
			pbEditMode = false;
			RefreshTBarItemText(pRefreshTBarText);
		}

		private void SaveFixedAsset()
		{
			pbDataChange = false;
			pbTransactionResult = true;
			Cursor.Current = Cursors.WaitCursor;

			bool bSheetRead = true;
			try
			{
				workbookViewFixedAsset.GetLock();
				ReadFixedAssetSheet(workbookViewFixedAsset.ActiveWorkbook, StringTable.Get(1004271));
			}
			catch (Exception ex)
			{
				ShowSheetError(workbookViewFixedAsset, ex);
				bSheetRead = false;
			}

			if (bSheetRead)
			{
				workbookViewFixedAsset.ReleaseLock();
				if (!checkBoxReplaceFixedAsset.Checked)
					RemoveExistingFixedAssets();

				FrmMain.pdTimeStamp = oGeneralPurpose.GetTimeStamp();
				if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
				{
					FrmMain.ConnectionStd.Open();
				}
				FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(IsolationLevel.ReadCommitted);

				InsertFixedAsset(checkBoxReplaceFixedAsset.Checked);

				if (pbTransactionResult)
				{
					try
					{
						FrmMain.pTransaction.Commit();
					}
					catch (Exception ex)
					{
						TransactionFailed(ex.Message);
					}
				}
				FrmMain.ConnectionStd.Close();

				CreateFixedAssetSheet();
				Cursor.Current = Cursors.Default;
				MessageBox.Show(FrmMain.GetWord(StringTable.Get(84104)), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			}

			pbAddMode = false;
			pbEditMode = false;
			RefreshTBarItemText(pRefreshTBarText);
		}

		private void ExecuteCommand(OdbcCommand oCommand)
		{
			try
			{
				if (pbTransactionResult)
					oCommand.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
				TransactionFailed(ex.Message);
			}
		}

		private void InsertCustomer(bool bCreditor, bool bReplace)
		{
			oCommCustomerInsert.Transaction = FrmMain.pTransaction;

			if (bReplace)
			{
				oCommCustomerUpdate.Transaction = FrmMain.pTransaction;
				if (bCreditor)
				{
					oCommCustomerUpdate.Parameters[StringTable.Get(342203)].Value = false;
					oCommCustomerUpdate.Parameters[StringTable.Get(342144)].Value = true;
				}
				else
				{
					oCommCustomerUpdate.Parameters[StringTable.Get(342203)].Value = true;
					oCommCustomerUpdate.Parameters[StringTable.Get(342144)].Value = false;
				}
				ExecuteCommand(oCommCustomerUpdate);
			}

			for (int i = customerView.Count - 1; i >= 0; i--)
			{
				DataRowView oRow = customerView[i];
				oCommCustomerInsert.Parameters[StringTable.Get(36834)].Value = FrmMain.psEmployee_id;
				oCommCustomerInsert.Parameters[StringTable.Get(64318)].Value = oRow[StringTable.Get(64318)];
				oCommCustomerInsert.Parameters[StringTable.Get(64308)].Value = oRow[StringTable.Get(64308)];
				oCommCustomerInsert.Parameters[StringTable.Get(64290)].Value = oRow[StringTable.Get(64290)];
				if (bCreditor)
				{
					oCommCustomerInsert.Parameters[StringTable.Get(342203)].Value = false;
					oCommCustomerInsert.Parameters[StringTable.Get(342144)].Value = true;
				}
				else
				{
					oCommCustomerInsert.Parameters[StringTable.Get(342203)].Value = true;
					oCommCustomerInsert.Parameters[StringTable.Get(342144)].Value = false;
				}
				oCommCustomerInsert.Parameters[StringTable.Get(18157)].Value = oRow[StringTable.Get(18157)];
				oCommCustomerInsert.Parameters[StringTable.Get(64500)].Value = oRow[StringTable.Get(64500)];
				oCommCustomerInsert.Parameters[StringTable.Get(59175)].Value = oRow[StringTable.Get(59175)];
				oCommCustomerInsert.Parameters[StringTable.Get(18436)].Value = oRow[StringTable.Get(18436)];
				oCommCustomerInsert.Parameters[StringTable.Get(4342)].Value = oRow[StringTable.Get(4342)];
				oCommCustomerInsert.Parameters[StringTable.Get(64452)].Value = oRow[StringTable.Get(64452)];
				oCommCustomerInsert.Parameters[StringTable.Get(64292)].Value = oRow[StringTable.Get(64292)];
				oCommCustomerInsert.Parameters[StringTable.Get(64464)].Value = oRow[StringTable.Get(64464)];
				oCommCustomerInsert.Parameters[StringTable.Get(64258)].Value = oRow[StringTable.Get(64258)];
				oCommCustomerInsert.Parameters[StringTable.Get(290973)].Value = oRow[StringTable.Get(290973)];
				oCommCustomerInsert.Parameters[StringTable.Get(110249)].Value = oRow[StringTable.Get(110249)];
				oCommCustomerInsert.Parameters[StringTable.Get(339041)].Value = oRow[StringTable.Get(339041)];
				oCommCustomerInsert.Parameters[StringTable.Get(338974)].Value = oRow[StringTable.Get(338974)];
				oCommCustomerInsert.Parameters[StringTable.Get(338965)].Value = oRow[StringTable.Get(338965)];
				oCommCustomerInsert.Parameters[StringTable.Get(64511)].Value = oRow[StringTable.Get(64511)];
				oCommCustomerInsert.Parameters[StringTable.Get(36750)].Value = FrmMain.pdTimeStamp;
				ExecuteCommand(oCommCustomerInsert);
			}
		}

		private void InsertCreditorDefault(bool bReplace)
		{
			if (bReplace)
			{
				oCommCreditorDefDelete.Transaction = FrmMain.pTransaction;
				ExecuteCommand(oCommCreditorDefDelete);
			}

			oCommCreditorDefInsert.Transaction = FrmMain.pTransaction;
			double dCreditLimit = 0d;
			for (int i = 0; i < customerView.Count; i++)
			{
				oCommCreditorDefInsert.Parameters[StringTable.Get(36834)].Value = FrmMain.psEmployee_id;
				oCommCreditorDefInsert.Parameters[StringTable.Get(19628)].Value = customerDefView[0][StringTable.Get(19628)];
				dCreditLimit = 0d;
				try
				{
					dCreditLimit = (double)customerView[i][StringTable.Get(339150)];
				}
				catch
				{
				}
				if (dCreditLimit == 0d)
					oCommCreditorDefInsert.Parameters[StringTable.Get(18782)].Value = customerDefView[0][StringTable.Get(18782)];
				else
					oCommCreditorDefInsert.Parameters[StringTable.Get(18782)].Value = customerView[i][StringTable.Get(339150)];
				oCommCreditorDefInsert.Parameters[StringTable.Get(16512)].Value = customerDefView[0][StringTable.Get(16512)];
				oCommCreditorDefInsert.Parameters[StringTable.Get(20099)].Value = customerDefView[0][StringTable.Get(20099)];
				oCommCreditorDefInsert.Parameters[StringTable.Get(20122)].Value = customerDefView[0][StringTable.Get(20122)];
				oCommCreditorDefInsert.Parameters[StringTable.Get(20221)].Value = customerDefView[0][StringTable.Get(20221)];
				oCommCreditorDefInsert.Parameters[StringTable.Get(43905)].Value = "";
				oCommCreditorDefInsert.Parameters[StringTable.Get(64448)].Value = customerDefView[0][StringTable.Get(64448)];
				oCommCreditorDefInsert.Parameters[StringTable.Get(336391)].Value = customerDefView[0][StringTable.Get(336391)];
				oCommCreditorDefInsert.Parameters[StringTable.Get(20148)].Value = customerDefView[0][StringTable.Get(20148)];
				oCommCreditorDefInsert.Parameters[StringTable.Get(18157)].Value = customerView[i][StringTable.Get(18157)];
				oCommCreditorDefInsert.Parameters[StringTable.Get(36750)].Value = FrmMain.pdTimeStamp;
				ExecuteCommand(oCommCreditorDefInsert);
			}
		}

		private void InsertDebtorDefault(bool bReplace)
		{
			if (bReplace)
			{
				oCommDebtorDefDelete.Transaction = FrmMain.pTransaction;
				ExecuteCommand(oCommDebtorDefDelete);
			}

			oCommDebtorDefInsert.Transaction = FrmMain.pTransaction;
			double dCreditLimit = 0d;
			for (int i = 0; i < customerView.Count; i++)
			{
				oCommDebtorDefInsert.Parameters[StringTable.Get(36834)].Value = FrmMain.psEmployee_id;
				oCommDebtorDefInsert.Parameters[StringTable.Get(19628)].Value = customerDefView[1][StringTable.Get(19628)];
				dCreditLimit = 0d;
				try
				{
					dCreditLimit = (double)customerView[i][StringTable.Get(339150)];
				}
				catch
				{
				}
				if (dCreditLimit == 0d)
					oCommDebtorDefInsert.Parameters[StringTable.Get(18782)].Value = customerDefView[1][StringTable.Get(18782)];
				else
					oCommDebtorDefInsert.Parameters[StringTable.Get(18782)].Value = customerView[i][StringTable.Get(339150)];
				oCommDebtorDefInsert.Parameters[StringTable.Get(16512)].Value = customerDefView[1][StringTable.Get(16512)];
				oCommDebtorDefInsert.Parameters[StringTable.Get(20099)].Value = customerDefView[1][StringTable.Get(20099)];
				oCommDebtorDefInsert.Parameters[StringTable.Get(20122)].Value = customerDefView[1][StringTable.Get(20122)];
				oCommDebtorDefInsert.Parameters[StringTable.Get(20221)].Value = customerDefView[1][StringTable.Get(20221)];
				oCommDebtorDefInsert.Parameters[StringTable.Get(64448)].Value = customerDefView[1][StringTable.Get(64448)];
				oCommDebtorDefInsert.Parameters[StringTable.Get(336391)].Value = customerDefView[1][StringTable.Get(336391)];
				oCommDebtorDefInsert.Parameters[StringTable.Get(16780)].Value = true;
				oCommDebtorDefInsert.Parameters[StringTable.Get(64495)].Value = false;
				oCommDebtorDefInsert.Parameters[StringTable.Get(20148)].Value = customerDefView[1][StringTable.Get(20148)];
				oCommDebtorDefInsert.Parameters[StringTable.Get(18157)].Value = customerView[i][StringTable.Get(18157)];
				oCommDebtorDefInsert.Parameters[StringTable.Get(36750)].Value = FrmMain.pdTimeStamp;
				ExecuteCommand(oCommDebtorDefInsert);
			}
		}

		private void InsertInventory(bool bReplace)
		{
			oCommInventoryInsert.Transaction = FrmMain.pTransaction;
			oCommMiscInsert.Transaction = FrmMain.pTransaction;

			if (bReplace)
			{
				oCommInventoryDelete.Transaction = FrmMain.pTransaction;
				oCommInventoryDelete1.Transaction = FrmMain.pTransaction;
				oCommInventoryDelete2.Transaction = FrmMain.pTransaction;
				ExecuteCommand(oCommInventoryDelete);
				ExecuteCommand(oCommInventoryDelete1);
				ExecuteCommand(oCommInventoryDelete2);
			}

			for (int i = inventoryView.Count - 1; i >= 0; i--)
			{
				DataRowView oRow = inventoryView[i];
				oCommInventoryInsert.Parameters[StringTable.Get(36834)].Value = FrmMain.psEmployee_id;
				oCommInventoryInsert.Parameters[StringTable.Get(57373)].Value = oRow[StringTable.Get(33032)];
				oCommInventoryInsert.Parameters[StringTable.Get(33108)].Value = oRow[StringTable.Get(33108)];
				oCommInventoryInsert.Parameters[StringTable.Get(19265)].Value = oRow[StringTable.Get(19265)];
				oCommInventoryInsert.Parameters[StringTable.Get(18608)].Value = oRow[StringTable.Get(18608)];
				oCommInventoryInsert.Parameters[StringTable.Get(33087)].Value = oRow[StringTable.Get(33087)];
				oCommInventoryInsert.Parameters[StringTable.Get(33032)].Value = oRow[StringTable.Get(33032)];
				oCommInventoryInsert.Parameters[StringTable.Get(4525)].Value = oRow[StringTable.Get(4525)];
				oCommInventoryInsert.Parameters[StringTable.Get(58531)].Value = oRow[StringTable.Get(58531)];
				oCommInventoryInsert.Parameters[StringTable.Get(59208)].Value = oRow[StringTable.Get(59208)];
				oCommInventoryInsert.Parameters[StringTable.Get(50638)].Value = oRow[StringTable.Get(33032)];
				oCommInventoryInsert.Parameters[StringTable.Get(4160)].Value = oRow[StringTable.Get(4160)];
				oCommInventoryInsert.Parameters[StringTable.Get(33151)].Value = 0;
				oCommInventoryInsert.Parameters[StringTable.Get(33055)].Value = oRow[StringTable.Get(33055)];
				oCommInventoryInsert.Parameters[StringTable.Get(4542)].Value = oRow[StringTable.Get(4542)];
				oCommInventoryInsert.Parameters[StringTable.Get(50631)].Value = oRow[StringTable.Get(33032)];
				oCommInventoryInsert.Parameters[StringTable.Get(18279)].Value = oRow[StringTable.Get(18279)];
				oCommInventoryInsert.Parameters[StringTable.Get(53722)].Value = false;
				oCommInventoryInsert.Parameters[StringTable.Get(85014)].Value = oRow[StringTable.Get(85014)];
				oCommInventoryInsert.Parameters[StringTable.Get(64448)].Value = oRow[StringTable.Get(64448)];
				oCommInventoryInsert.Parameters[StringTable.Get(18387)].Value = oRow[StringTable.Get(18387)];
				oCommInventoryInsert.Parameters[StringTable.Get(58779)].Value = oRow[StringTable.Get(58779)];
				oCommInventoryInsert.Parameters[StringTable.Get(64282)].Value = oRow[StringTable.Get(64282)];
				oCommInventoryInsert.Parameters[StringTable.Get(111512)].Value = oRow[StringTable.Get(111512)];
				oCommInventoryInsert.Parameters[StringTable.Get(19219)].Value = oRow[StringTable.Get(19219)];
				oCommInventoryInsert.Parameters[StringTable.Get(114062)].Value = oRow[StringTable.Get(114062)];
				oCommInventoryInsert.Parameters[StringTable.Get(36750)].Value = FrmMain.pdTimeStamp;
				ExecuteCommand(oCommInventoryInsert);
			}

			for (int i = 0; i < miscNewView.Count; i++)
			{
				DataRowView oRow = miscNewView[i];
				oCommMiscInsert.Parameters[StringTable.Get(36834)].Value = FrmMain.psEmployee_id;
				oCommMiscInsert.Parameters[StringTable.Get(4916)].Value = oRow[StringTable.Get(4916)];
				oCommMiscInsert.Parameters[StringTable.Get(4525)].Value = oRow[StringTable.Get(4525)];
				oCommMiscInsert.Parameters[StringTable.Get(18204)].Value = oRow[StringTable.Get(18204)];
				oCommMiscInsert.Parameters[StringTable.Get(337105)].Value = oRow[StringTable.Get(337894)];
				oCommMiscInsert.Parameters[StringTable.Get(19265)].Value = oRow[StringTable.Get(19265)];
				oCommMiscInsert.Parameters[StringTable.Get(18608)].Value = oRow[StringTable.Get(18608)];
				oCommMiscInsert.Parameters[StringTable.Get(36750)].Value = FrmMain.pdTimeStamp;
				ExecuteCommand(oCommMiscInsert);
			}
			miscNewView.Table.Clear();

			inventoryView.RowFilter = StringTable.Get(1004269);
			DateTime dtStartDate = DateTime.Today;
			if (inventoryView.Count > 0)
			{
				oCommStockInsert.Transaction = FrmMain.pTransaction;
				oCommStockTransInsert.Transaction = FrmMain.pTransaction;
				oCommStockUpdate.Transaction = FrmMain.pTransaction;

				GetPeriodSE oPeriod = new GetPeriodSE();
				oPeriod.Process(StringTable.Get(4624));
				dtStartDate = oPeriod.StartDate;

				if (bReplace)
				{
					oCommStockDelete.Transaction = FrmMain.pTransaction;
					oCommStockDelete.Parameters[StringTable.Get(36750)].Value = dtStartDate;
					ExecuteCommand(oCommStockDelete);
				}
			}

			string sDescription = FrmMain.GetWord(StringTable.Get(1004185));
			for (int i = 0; i < inventoryView.Count; i++)
			{
				DataRowView oRow = inventoryView[i];
				oCommStockTransInsert.Parameters[StringTable.Get(36834)].Value = FrmMain.psEmployee_id;
				oCommStockTransInsert.Parameters[StringTable.Get(40268)].Value = StringTable.Get(1004179);
				oCommStockTransInsert.Parameters[StringTable.Get(98009)].Value = dtStartDate;
				oCommStockTransInsert.Parameters[StringTable.Get(4542)].Value = oRow[StringTable.Get(4542)];
				oCommStockTransInsert.Parameters[StringTable.Get(4525)].Value = sDescription;
				oCommStockTransInsert.Parameters[StringTable.Get(16602)].Value = oRow[StringTable.Get(4160)];
				oCommStockTransInsert.Parameters[StringTable.Get(16636)].Value = 0;
				oCommStockTransInsert.Parameters[StringTable.Get(57592)].Value = oRow[StringTable.Get(4160)];
				oCommStockTransInsert.Parameters[StringTable.Get(18336)].Value = oRow[StringTable.Get(33055)];
				oCommStockTransInsert.Parameters[StringTable.Get(18361)].Value = oRow[StringTable.Get(33032)];
				oCommStockTransInsert.Parameters[StringTable.Get(33032)].Value = oRow[StringTable.Get(33032)];
				oCommStockTransInsert.Parameters[StringTable.Get(111595)].Value = true;
				oCommStockTransInsert.Parameters[StringTable.Get(36219)].Value = true;
				oCommStockTransInsert.Parameters[StringTable.Get(53507)].Value = StringTable.Get(307895);
				oCommStockTransInsert.Parameters[StringTable.Get(33108)].Value = oRow[StringTable.Get(33108)];
				oCommStockTransInsert.Parameters[StringTable.Get(50447)].Value = 0;
				oCommStockTransInsert.Parameters[StringTable.Get(18279)].Value = oRow[StringTable.Get(18279)];
				oCommStockTransInsert.Parameters[StringTable.Get(36750)].Value = FrmMain.pdTimeStamp;
				ExecuteCommand(oCommStockTransInsert);

				oCommStockInsert.Parameters[StringTable.Get(4542)].Value = oRow[StringTable.Get(4542)];
				oCommStockInsert.Parameters[StringTable.Get(18279)].Value = oRow[StringTable.Get(18279)];
				oCommStockInsert.Parameters[StringTable.Get(4160)].Value = oRow[StringTable.Get(4160)];
				oCommStockInsert.Parameters[StringTable.Get(33151)].Value = 0;
				ExecuteCommand(oCommStockInsert);
			}
			inventoryView.RowFilter = "";
		}

		private void InsertFixedAsset(bool bReplace)
		{
			if (bReplace)
			{
				oCommFixedAssetDelete.Transaction = FrmMain.pTransaction;
				ExecuteCommand(oCommFixedAssetDelete);
			}

			oCommFixedAssetInsert.Transaction = FrmMain.pTransaction;
			for (int i = fixedAssetView.Count - 1; i >= 0; i--)
			{
				DataRowView oRow = fixedAssetView[i];
				oCommFixedAssetInsert.Parameters[StringTable.Get(36834)].Value = FrmMain.psEmployee_id;
				oCommFixedAssetInsert.Parameters[StringTable.Get(993388)].Value = oRow[StringTable.Get(993388)];
				oCommFixedAssetInsert.Parameters[StringTable.Get(18608)].Value = oRow[StringTable.Get(18608)];
				oCommFixedAssetInsert.Parameters[StringTable.Get(1004126)].Value = oRow[StringTable.Get(1004126)];
				oCommFixedAssetInsert.Parameters[StringTable.Get(20400)].Value = oRow[StringTable.Get(20400)];
				oCommFixedAssetInsert.Parameters[StringTable.Get(1004119)].Value = oRow[StringTable.Get(1004119)];
				oCommFixedAssetInsert.Parameters[StringTable.Get(1004108)].Value = oRow[StringTable.Get(1004108)];
				oCommFixedAssetInsert.Parameters[StringTable.Get(4525)].Value = oRow[StringTable.Get(4525)];
				oCommFixedAssetInsert.Parameters[StringTable.Get(1004136)].Value = oRow[StringTable.Get(1004136)];
				oCommFixedAssetInsert.Parameters[StringTable.Get(1004060)].Value = oRow[StringTable.Get(1004060)];
				oCommFixedAssetInsert.Parameters[StringTable.Get(33087)].Value = oRow[StringTable.Get(33087)];
				oCommFixedAssetInsert.Parameters[StringTable.Get(1004043)].Value = oRow[StringTable.Get(1004043)];
				oCommFixedAssetInsert.Parameters[StringTable.Get(1004035)].Value = oRow[StringTable.Get(1004035)];
				oCommFixedAssetInsert.Parameters[StringTable.Get(1004088)].Value = oRow[StringTable.Get(1004088)];
				oCommFixedAssetInsert.Parameters[StringTable.Get(1004086)].Value = oRow[StringTable.Get(1004086)];
				oCommFixedAssetInsert.Parameters[StringTable.Get(1004067)].Value = oRow[StringTable.Get(1004067)];
				oCommFixedAssetInsert.Parameters[StringTable.Get(1004242)].Value = oRow[StringTable.Get(1004242)];
				oCommFixedAssetInsert.Parameters[StringTable.Get(1004235)].Value = oRow[StringTable.Get(1004235)];
				oCommFixedAssetInsert.Parameters[StringTable.Get(1004227)].Value = oRow[StringTable.Get(1004227)];
				oCommFixedAssetInsert.Parameters[StringTable.Get(1004283)].Value = oRow[StringTable.Get(1004283)];
				oCommFixedAssetInsert.Parameters[StringTable.Get(1004276)].Value = oRow[StringTable.Get(1004276)];
				oCommFixedAssetInsert.Parameters[StringTable.Get(1004473)].Value = oRow[StringTable.Get(1004473)];
				oCommFixedAssetInsert.Parameters[StringTable.Get(1004471)].Value = oRow[StringTable.Get(1004471)];
				oCommFixedAssetInsert.Parameters[StringTable.Get(1004448)].Value = oRow[StringTable.Get(1004448)];
				oCommFixedAssetInsert.Parameters[StringTable.Get(1004154)].Value = oRow[StringTable.Get(1004154)];
				oCommFixedAssetInsert.Parameters[StringTable.Get(1004146)].Value = oRow[StringTable.Get(1004146)];
				oCommFixedAssetInsert.Parameters[StringTable.Get(1004129)].Value = oRow[StringTable.Get(1004129)];
				oCommFixedAssetInsert.Parameters[StringTable.Get(110628)].Value = oRow[StringTable.Get(110628)];
				oCommFixedAssetInsert.Parameters[StringTable.Get(18361)].Value = oRow[StringTable.Get(18361)];
				oCommFixedAssetInsert.Parameters[StringTable.Get(18157)].Value = oRow[StringTable.Get(18157)];
				oCommFixedAssetInsert.Parameters[StringTable.Get(36750)].Value = FrmMain.pdTimeStamp;
				ExecuteCommand(oCommFixedAssetInsert);
			}
		}

		private void TransactionFailed(string sMessage)
		{
			pbTransactionResult = false;
			try
			{
				FrmMain.pTransaction.Rollback();
			}
			catch
			{
			}
			MessageBox.Show(sMessage, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
		}

		private void FrmFileImport_SizeChanged(object sender, EventArgs e)
		{
			if (FrmMain.pbFontChange)
			{
				//Get Saved Setting
				oGeneralPurpose.ControlsSizeGet(this, piFormWidthInit, piFormHeightInit);

				char[] delimiters = new char[] { ';' };

				ResizeControls(this.splitContainerControl1.Panel1.Controls, delimiters);
				ResizeControls(this.splitContainerControl2.Panel1.Controls, delimiters);
				ResizeControls(this.splitContainerControl3.Panel1.Controls, delimiters);
				ResizeControls(this.splitContainerControl4.Panel1.Controls, delimiters);
			}
		}

		private void ResizeControls(Control.ControlCollection oControls, char[] delimiters)
		{
			foreach (Control ctl in oControls)
			{
				String[] parts = ((String)ctl.Tag).Split(delimiters);
				ctl.Left = xtraTabControlLanguage.DisplayRectangle.Width * Int32.Parse((String)(parts.GetValue(0))) / piTabWidth;
				ctl.Width = xtraTabControlLanguage.DisplayRectangle.Width * Int32.Parse((String)(parts.GetValue(2))) / piTabWidth;
			}
		}

		protected override void WndProc(ref Message m)
		{
			if (m.Msg == WM_SYSCOMMAND)
			{
				int iParam = (int)m.WParam & 0xFFF0;
				if (iParam == SC_RESTORE || iParam == SC_MAXIMIZE)
				{
					FrmMain.pbIsMaximized = false;
					if (iParam == SC_MAXIMIZE)
						FrmMain.pbIsMaximized = true;
				}
			}
			
			base.WndProc(ref m);
		}

		private void CreateCustomerSheet(string sFirstHeader, WorkbookView oWorkbookView)
		{
			IWorkbook workbook = SpreadsheetGear.Factory.GetWorkbook();
			IWorksheet worksheet = workbook.Worksheets[StringTable.Get(83997)];
			worksheet.Name = StringTable.Get(83988);

			IRange cells = worksheet.Cells;
			cells[StringTable.Get(61167)].Formula = sFirstHeader;
			cells[StringTable.Get(61154)].Formula = psCustomerHeader2;
			cells[StringTable.Get(61153)].Formula = psCustomerHeader3;
			cells[StringTable.Get(61156)].Formula = psCustomerHeader4;
			cells[StringTable.Get(61083)].Formula = psCustomerHeader5;
			cells[StringTable.Get(61086)].Formula = psCustomerHeader6;
			cells[StringTable.Get(61085)].Formula = psCustomerHeader7;
			cells[StringTable.Get(61072)].Formula = psCustomerHeader8;
			cells[StringTable.Get(61079)].Formula = psCustomerHeader9;
			cells[StringTable.Get(61066)].Formula = psCustomerHeader10;
			cells[StringTable.Get(61065)].Formula = psCustomerHeader11;
			cells[StringTable.Get(61068)].Formula = psCustomerHeader12;
			cells[StringTable.Get(61059)].Formula = psCustomerHeader13;
			cells[StringTable.Get(61062)].Formula = psCustomerHeader14;
			cells[StringTable.Get(61061)].Formula = psCustomerHeader15;
			cells[StringTable.Get(61112)].Formula = psCustomerHeader16;
			cells[StringTable.Get(61119)].Formula = psCustomerHeader17;
			cells[StringTable.Get(64401)].Formula = psCustomerHeader18;

			worksheet.UsedRange.Columns.AutoFit();
			oWorkbookView.ActiveWorkbook = workbook;
		}

		private void CreateInventorySheet()
		{
			IWorkbook workbook = SpreadsheetGear.Factory.GetWorkbook();
			IWorksheet worksheet = workbook.Worksheets[StringTable.Get(83997)];
			worksheet.Name = StringTable.Get(83988);

			IRange cells = worksheet.Cells;
			cells[StringTable.Get(61167)].Formula = psInventoryHeader1;
			cells[StringTable.Get(61154)].Formula = psInventoryHeader2;
			cells[StringTable.Get(61153)].Formula = psInventoryHeader3;
			cells[StringTable.Get(61156)].Formula = psInventoryHeader4;
			cells[StringTable.Get(61083)].Formula = psInventoryHeader5;
			cells[StringTable.Get(61086)].Formula = psInventoryHeader6;
			cells[StringTable.Get(61085)].Formula = psInventoryHeader7;
			cells[StringTable.Get(61072)].Formula = psInventoryHeader8;
			cells[StringTable.Get(61079)].Formula = psInventoryHeader9;
			cells[StringTable.Get(61066)].Formula = psInventoryHeader10;
			cells[StringTable.Get(61065)].Formula = psInventoryHeader11;
			cells[StringTable.Get(61068)].Formula = psInventoryHeader12;
			cells[StringTable.Get(61059)].Formula = psInventoryHeader13;
			cells[StringTable.Get(61062)].Formula = psInventoryHeader14;

			worksheet.UsedRange.Columns.AutoFit();
			workbookViewInventory.ActiveWorkbook = workbook;
		}

		private void CreateFixedAssetSheet()
		{
			IWorkbook workbook = SpreadsheetGear.Factory.GetWorkbook();
			IWorksheet worksheet = workbook.Worksheets[StringTable.Get(83997)];
			worksheet.Name = StringTable.Get(83988);

			IRange cells = worksheet.Cells;
			cells[StringTable.Get(61167)].Formula = psAssetHeader1;
			cells[StringTable.Get(61154)].Formula = psAssetHeader2;
			cells[StringTable.Get(61153)].Formula = psAssetHeader3;
			cells[StringTable.Get(61156)].Formula = psAssetHeader4;
			cells[StringTable.Get(61083)].Formula = psAssetHeader5;
			cells[StringTable.Get(61086)].Formula = psAssetHeader6;
			cells[StringTable.Get(61085)].Formula = psAssetHeader7;
			cells[StringTable.Get(61072)].Formula = psAssetHeader8;
			cells[StringTable.Get(61079)].Formula = psAssetHeader9;
			cells[StringTable.Get(61066)].Formula = psAssetHeader10;
			cells[StringTable.Get(61065)].Formula = psAssetHeader11;
			cells[StringTable.Get(61068)].Formula = psAssetHeader12;
			cells[StringTable.Get(61059)].Formula = psAssetHeader13;
			cells[StringTable.Get(61062)].Formula = psAssetHeader14;
			cells[StringTable.Get(61061)].Formula = psAssetHeader15;
			cells[StringTable.Get(61112)].Formula = psAssetHeader16;
			cells[StringTable.Get(61119)].Formula = psAssetHeader17;
			cells[StringTable.Get(64401)].Formula = psAssetHeader18;
			cells[StringTable.Get(61106)].Formula = psAssetHeader19;
			cells[StringTable.Get(61105)].Formula = psAssetHeader20;
			cells[StringTable.Get(61108)].Formula = psAssetHeader21;
			cells[StringTable.Get(61099)].Formula = psAssetHeader22;
			cells[StringTable.Get(1004183)].Formula = psAssetHeader23;
			cells[StringTable.Get(1004170)].Formula = psAssetHeader24;
			cells[StringTable.Get(1004169)].Formula = psAssetHeader25;
			cells[StringTable.Get(1004172)].Formula = psAssetHeader26;

			worksheet.UsedRange.Columns.AutoFit();
			workbookViewFixedAsset.ActiveWorkbook = workbook;
		}

		private void ClearHeader(IRange cells, int iAddress, string sHeader)
		{
			if (cells[StringTable.Get(iAddress)].Formula == sHeader)
				cells[StringTable.Get(iAddress)].Formula = "";
		}

		private DataView GetSheetView(IWorkbook workbook, string sRange, string sFirstHeader, out bool bNumericID)
		{
			IWorksheet worksheet = workbook.Worksheets[0];
			IRange cells = worksheet.Cells;

			worksheet.Name = StringTable.Get(83988);
			INames names = workbook.Names;
			names.Add(StringTable.Get(84017), StringTable.Get(84002) + sRange + StringTable.Get(84177));

			bNumericID = false;
			object oKeyValue = null;
			try
			{
				double.Parse(cells[StringTable.Get(61167)].Value.ToString());
				oKeyValue = cells[StringTable.Get(61167)].Value;
				cells[StringTable.Get(61167)].Value = StringTable.Get(61354) + cells[StringTable.Get(61167)].Value.ToString();
				bNumericID = true;
			}
			catch
			{
			}

			DataSet dataSet = workbook.GetDataSet(StringTable.Get(84017), GetDataFlags.NoColumnHeaders);
			if (bNumericID)
				cells[StringTable.Get(61167)].Value = oKeyValue;
			DataView sheetView = dataSet.Tables[StringTable.Get(84017)].DefaultView;
			if (sheetView[0][0].ToString() == sFirstHeader)
			{
				sheetView[0].Delete();
			}
			for (int i = sheetView.Count - 1; i >= 0; i--)
			{
				if (string.IsNullOrEmpty(sheetView[i][0].ToString()))
					sheetView[i].Delete();
			}
			return sheetView;
		}

		private void ReadCustomerSheet(IWorkbook workbook, string sRange, string sFirstHeader)
		{
			if (customerView.Count > 0)
			{
				try
				{
					customerView.Table.Clear();
				}
				catch
				{
				}
			}

			IRange cells = workbook.Worksheets[0].Cells;
			if (cells[StringTable.Get(61167)].Formula != sFirstHeader)
			{
				ClearHeader(cells, 61154, psCustomerHeader2);
				ClearHeader(cells, 61153, psCustomerHeader3);
				ClearHeader(cells, 61156, psCustomerHeader4);
				ClearHeader(cells, 61083, psCustomerHeader5);
				ClearHeader(cells, 61086, psCustomerHeader6);
				ClearHeader(cells, 61085, psCustomerHeader7);
				ClearHeader(cells, 61072, psCustomerHeader8);
				ClearHeader(cells, 61079, psCustomerHeader9);
				ClearHeader(cells, 61066, psCustomerHeader10);
				ClearHeader(cells, 61065, psCustomerHeader11);
				ClearHeader(cells, 61068, psCustomerHeader12);
				ClearHeader(cells, 61059, psCustomerHeader13);
				ClearHeader(cells, 61062, psCustomerHeader14);
				ClearHeader(cells, 61061, psCustomerHeader15);
				ClearHeader(cells, 61112, psCustomerHeader16);
				ClearHeader(cells, 61119, psCustomerHeader17);
				ClearHeader(cells, 64401, psCustomerHeader18);
			}

			bool bNumericID;
			DataView sheetView = GetSheetView(workbook, sRange, sFirstHeader, out bNumericID);

			int iPos = 0;
			double dCreditLimit = 0d;
			for (int i = sheetView.Count - 1; i >= 0; i--)
			{
				DataRowView oSource = sheetView[i];
				this.BindingContext[customerView].AddNew();
				iPos = this.BindingContext[customerView].Position;
				customerView[iPos][StringTable.Get(18157)] = oSource[0].ToString().Trim();
				customerView[iPos][StringTable.Get(18436)] = oSource[1].ToString().Trim();
				customerView[iPos][StringTable.Get(64258)] = oSource[1].ToString().Trim();
				if (string.IsNullOrEmpty(oSource[2].ToString()))
					customerView[iPos][StringTable.Get(4342)] = oSource[1].ToString().Trim();
				else
					customerView[iPos][StringTable.Get(4342)] = oSource[2].ToString().Trim();
				customerView[iPos][StringTable.Get(64318)] = oSource[3].ToString().Trim();
				customerView[iPos][StringTable.Get(64308)] = oSource[4].ToString().Trim();
				customerView[iPos][StringTable.Get(64290)] = oSource[5].ToString().Trim();
				customerView[iPos][StringTable.Get(64292)] = oSource[6].ToString().Trim();
				customerView[iPos][StringTable.Get(64464)] = oSource[7].ToString().Trim();
				customerView[iPos][StringTable.Get(64452)] = oSource[8].ToString().Trim();
				customerView[iPos][StringTable.Get(59175)] = oSource[9].ToString().Trim();
				customerView[iPos][StringTable.Get(64500)] = oSource[10].ToString().Trim();
				customerView[iPos][StringTable.Get(290973)] = oSource[11].ToString().Trim();
				customerView[iPos][StringTable.Get(110249)] = oSource[12].ToString().Trim();
				customerView[iPos][StringTable.Get(339041)] = oSource[13].ToString().Trim();
				customerView[iPos][StringTable.Get(338974)] = oSource[14].ToString().Trim();
				customerView[iPos][StringTable.Get(338965)] = oSource[15].ToString().Trim();
				customerView[iPos][StringTable.Get(64511)] = oSource[16].ToString().Trim();
				dCreditLimit = 0d;
				try
				{
					dCreditLimit = double.Parse(oSource[17].ToString());
				}
				catch
				{
				}
				customerView[iPos][StringTable.Get(339150)] = dCreditLimit;
				customerView[iPos].EndEdit();
			}

			if (bNumericID)
			{
				string sID = customerView[iPos][StringTable.Get(18157)].ToString();
				customerView[iPos][StringTable.Get(18157)] = sID.Substring(1, sID.Length - 1);
				customerView[iPos].EndEdit();
			}
		}

		private void ReadInventorySheet(IWorkbook workbook, string sRange)
		{
			if (inventoryView.Count > 0)
			{
				try
				{
					inventoryView.Table.Clear();
				}
				catch
				{
				}
			}

			IRange cells = workbook.Worksheets[0].Cells;
			if (cells[StringTable.Get(61167)].Formula != psInventoryHeader1)
			{
				ClearHeader(cells, 61154, psInventoryHeader2);
				ClearHeader(cells, 61153, psInventoryHeader3);
				ClearHeader(cells, 61156, psInventoryHeader4);
				ClearHeader(cells, 61083, psInventoryHeader5);
				ClearHeader(cells, 61086, psInventoryHeader6);
				ClearHeader(cells, 61085, psInventoryHeader7);
				ClearHeader(cells, 61072, psInventoryHeader8);
				ClearHeader(cells, 61079, psInventoryHeader9);
				ClearHeader(cells, 61066, psInventoryHeader10);
				ClearHeader(cells, 61065, psInventoryHeader11);
				ClearHeader(cells, 61068, psInventoryHeader12);
				ClearHeader(cells, 61059, psInventoryHeader13);
				ClearHeader(cells, 61062, psInventoryHeader14);
			}

			bool bNumericID;
			DataView sheetView = GetSheetView(workbook, sRange, psInventoryHeader1, out bNumericID);

			int iPos = 0;
			double dQuantity = 0d;
			double dAmount = 0d;
			double dUnitCost = 0d;
			double dReorder = 0d;
			string sValue = "";
			string sType = "";
			for (int i = sheetView.Count - 1; i >= 0; i--)
			{
				DataRowView oSource = sheetView[i];
				this.BindingContext[inventoryView].AddNew();
				iPos = this.BindingContext[inventoryView].Position;
				inventoryView[iPos][StringTable.Get(4542)] = oSource[0].ToString().Trim();
				inventoryView[iPos][StringTable.Get(4525)] = oSource[1].ToString().Trim();
				inventoryView[iPos][StringTable.Get(58531)] = oSource[1].ToString().Trim();
				if (string.IsNullOrEmpty(oSource[12].ToString().Trim()))
					inventoryView[iPos][StringTable.Get(59208)] = oSource[1].ToString().Trim();
				else
					inventoryView[iPos][StringTable.Get(59208)] = oSource[12].ToString().Trim();

				sValue = oSource[2].ToString().Trim();
				if (string.IsNullOrEmpty(sValue))
					inventoryView[iPos][StringTable.Get(18608)] = StringTable.Get(105548);
				else
					inventoryView[iPos][StringTable.Get(18608)] = sValue;

				sValue = oSource[3].ToString().Trim();
				if (string.IsNullOrEmpty(sValue))
					inventoryView[iPos][StringTable.Get(19265)] = StringTable.Get(105548);
				else
					inventoryView[iPos][StringTable.Get(19265)] = sValue;

				sValue = oSource[4].ToString().Trim();
				if (string.IsNullOrEmpty(sValue))
					inventoryView[iPos][StringTable.Get(33087)] = StringTable.Get(105548);
				else
					inventoryView[iPos][StringTable.Get(33087)] = sValue;

				inventoryView[iPos][StringTable.Get(18387)] = oSource[5].ToString().Trim();
				inventoryView[iPos][StringTable.Get(58779)] = oSource[5].ToString().Trim();
				inventoryView[iPos][StringTable.Get(85014)] = oSource[8];
				if (string.IsNullOrEmpty(oSource[9].ToString().Trim()))
					inventoryView[iPos][StringTable.Get(18279)] = StringTable.Get(4624);
				else
					inventoryView[iPos][StringTable.Get(18279)] = oSource[9].ToString().Trim();
				inventoryView[iPos][StringTable.Get(19219)] = oSource[10].ToString().Trim();

				sType = oSource[11].ToString().Trim();
				if (sType == StringTable.Get(18218) || sType == StringTable.Get(18216) || sType == StringTable.Get(18222) ||
					sType == StringTable.Get(71484) || sType == StringTable.Get(18220) || sType == StringTable.Get(64356) ||
					sType == StringTable.Get(33090) || sType == StringTable.Get(33088) || sType == StringTable.Get(499221) ||
					sType == StringTable.Get(499208) || sType == StringTable.Get(84258) || sType == StringTable.Get(33145))
					inventoryView[iPos][StringTable.Get(33108)] = sType;
				else
					inventoryView[iPos][StringTable.Get(33108)] = StringTable.Get(4624);

				dQuantity = 0d;
				dAmount = 0d;
				dUnitCost = 0d;
				dReorder = 0d;
				try
				{
					dReorder = double.Parse(oSource[13].ToString());
				}
				catch
				{
				}
				try
				{
					dQuantity = double.Parse(oSource[6].ToString());
				}
				catch
				{
				}
				try
				{
					dAmount = double.Parse(oSource[7].ToString());
				}
				catch
				{
				}
				if (dAmount > 0d && dQuantity > 0d)
					dUnitCost = Math.Round(dAmount / dQuantity, FrmMain.piDecimalC, FrmMain.pMRound);

				inventoryView[iPos][StringTable.Get(4160)] = dQuantity;
				inventoryView[iPos][StringTable.Get(33055)] = dAmount;
				inventoryView[iPos][StringTable.Get(57373)] = dUnitCost;
				inventoryView[iPos][StringTable.Get(33032)] = dUnitCost;
				inventoryView[iPos][StringTable.Get(114062)] = dReorder;
				inventoryView[iPos][StringTable.Get(64282)] = 0;
				inventoryView[iPos][StringTable.Get(53722)] = false;
				inventoryView[iPos][StringTable.Get(64448)] = StringTable.Get(1004163);
				inventoryView[iPos][StringTable.Get(111512)] = 1;
				inventoryView[iPos].EndEdit();
			}

			if (bNumericID)
			{
				string sID = inventoryView[iPos][StringTable.Get(4542)].ToString();
				inventoryView[iPos][StringTable.Get(4542)] = sID.Substring(1, sID.Length - 1);
				inventoryView[iPos].EndEdit();
			}
		}

		private void ReadFixedAssetSheet(IWorkbook workbook, string sRange)
		{
			if (fixedAssetView.Count > 0)
			{
				try
				{
					fixedAssetView.Table.Clear();
				}
				catch
				{
				}
			}

			IRange cells = workbook.Worksheets[0].Cells;
			if (cells[StringTable.Get(61167)].Formula != psAssetHeader1)
			{
				ClearHeader(cells, 61154, psAssetHeader2);
				ClearHeader(cells, 61153, psAssetHeader3);
				ClearHeader(cells, 61156, psAssetHeader4);
				ClearHeader(cells, 61083, psAssetHeader5);
				ClearHeader(cells, 61086, psAssetHeader6);
				ClearHeader(cells, 61085, psAssetHeader7);
				ClearHeader(cells, 61072, psAssetHeader8);
				ClearHeader(cells, 61079, psAssetHeader9);
				ClearHeader(cells, 61066, psAssetHeader10);
				ClearHeader(cells, 61065, psAssetHeader11);
				ClearHeader(cells, 61068, psAssetHeader12);
				ClearHeader(cells, 61059, psAssetHeader13);
				ClearHeader(cells, 61062, psAssetHeader14);
				ClearHeader(cells, 61061, psAssetHeader15);
				ClearHeader(cells, 61112, psAssetHeader16);
				ClearHeader(cells, 61119, psAssetHeader17);
				ClearHeader(cells, 64401, psAssetHeader18);
				ClearHeader(cells, 61106, psAssetHeader19);
				ClearHeader(cells, 61105, psAssetHeader20);
				ClearHeader(cells, 61108, psAssetHeader21);
				ClearHeader(cells, 61099, psAssetHeader22);
				ClearHeader(cells, 1004183, psAssetHeader23);
				ClearHeader(cells, 1004170, psAssetHeader24);
				ClearHeader(cells, 1004169, psAssetHeader25);
				ClearHeader(cells, 1004172, psAssetHeader26);
			}

			bool bNumericID;
			DataView sheetView = GetSheetView(workbook, sRange, psAssetHeader1, out bNumericID);

			int iPos = 0;
			DateTime dtDate = DateTime.Today;
			double dCost = 0d;
			double dSalvage = 0d;
			double dDepreciation = 0d;
			for (int i = sheetView.Count - 1; i >= 0; i--)
			{
				DataRowView oSource = sheetView[i];
				this.BindingContext[fixedAssetView].AddNew();
				iPos = this.BindingContext[fixedAssetView].Position;
				fixedAssetView[iPos][StringTable.Get(993388)] = oSource[0].ToString().Trim();
				fixedAssetView[iPos][StringTable.Get(4525)] = oSource[1].ToString().Trim();
				fixedAssetView[iPos][StringTable.Get(1004216)] = oSource[2].ToString().Trim();
				fixedAssetView[iPos][StringTable.Get(18608)] = oSource[3].ToString().Trim();
				fixedAssetView[iPos][StringTable.Get(1004276)] = oSource[4].ToString().Trim();
				fixedAssetView[iPos][StringTable.Get(33087)] = oSource[5].ToString().Trim();
				fixedAssetView[iPos][StringTable.Get(1004136)] = oSource[6].ToString().Trim();
				fixedAssetView[iPos][StringTable.Get(20400)] = oSource[7].ToString().Trim();
				fixedAssetView[iPos][StringTable.Get(1004060)] = oSource[8].ToString().Trim();
				fixedAssetView[iPos][StringTable.Get(1004088)] = oSource[9].ToString().Trim();
				fixedAssetView[iPos][StringTable.Get(1004108)] = oSource[10].ToString().Trim();
				fixedAssetView[iPos][StringTable.Get(1004043)] = oSource[11].ToString().Trim();
				fixedAssetView[iPos][StringTable.Get(1004126)] = oSource[12].ToString().Trim();
				fixedAssetView[iPos][StringTable.Get(1004119)] = oSource[13].ToString().Trim();
				fixedAssetView[iPos][StringTable.Get(110628)] = oSource[14];
				fixedAssetView[iPos][StringTable.Get(18361)] = oSource[15];
				fixedAssetView[iPos][StringTable.Get(1004448)] = oSource[15];
				fixedAssetView[iPos][StringTable.Get(1004129)] = oSource[16];
				fixedAssetView[iPos][StringTable.Get(1004154)] = oSource[17];
				fixedAssetView[iPos][StringTable.Get(1004067)] = oSource[18];
				fixedAssetView[iPos][StringTable.Get(1004242)] = oSource[19];
				fixedAssetView[iPos][StringTable.Get(1004235)] = oSource[20];
				dtDate = DateTime.Today;
				try
				{
					dtDate = DateTime.FromOADate(double.Parse(oSource[21].ToString()));
				}
				catch
				{
				}
				fixedAssetView[iPos][StringTable.Get(1004283)] = dtDate;
				try
				{
					dtDate = DateTime.FromOADate(double.Parse(oSource[22].ToString()));
				}
				catch (SystemException ex)
				{
					MessageBox.Show(ex.Message);
				}
				fixedAssetView[iPos][StringTable.Get(1004086)] = dtDate;
				fixedAssetView[iPos][StringTable.Get(1004146)] = oSource[23];
				fixedAssetView[iPos][StringTable.Get(1004471)] = oSource[24];
				fixedAssetView[iPos][StringTable.Get(18157)] = oSource[25];

				dCost = 0d;
				dSalvage = 0d;
				dDepreciation = 0d;
				try
				{
					dCost = double.Parse(oSource[15].ToString());
				}
				catch
				{
				}
				try
				{
					dDepreciation = double.Parse(oSource[20].ToString());
				}
				catch
				{
				}
				try
				{
					dSalvage = double.Parse(oSource[23].ToString());
				}
				catch
				{
				}
				fixedAssetView[iPos][StringTable.Get(1004473)] = Math.Round(dCost - dSalvage, FrmMain.piDecimalC, FrmMain.pMRound);
				fixedAssetView[iPos][StringTable.Get(1004227)] = Math.Round(dCost - dDepreciation, FrmMain.piDecimalC, FrmMain.pMRound);
				fixedAssetView[iPos][StringTable.Get(1004035)] = StringTable.Get(4624);
				fixedAssetView[iPos].EndEdit();
			}

			if (bNumericID)
			{
				string sID = fixedAssetView[iPos][StringTable.Get(993388)].ToString();
				fixedAssetView[iPos][StringTable.Get(993388)] = sID.Substring(1, sID.Length - 1);
				fixedAssetView[iPos].EndEdit();
			}
		}

		private void AddMiscCode(string sCodeType, string sCode)
		{
			this.BindingContext[miscNewView].AddNew();
			int iPos = this.BindingContext[miscNewView].Position;
			miscNewView[iPos][StringTable.Get(337894)] = sCodeType;
			miscNewView[iPos][StringTable.Get(4916)] = sCode;
			miscNewView[iPos][StringTable.Get(4525)] = sCode;
			miscNewView[iPos][StringTable.Get(18204)] = sCode;
			miscNewView[iPos].EndEdit();
		}

		private void AddMissingCodes(ArrayList oList, string sCodeType)
		{
			string sCode = "";
			for (int i = 0; i < oList.Count; i++)
			{
				sCode = oList[i].ToString();
				if (miscView.Find(sCode) == -1 && !(sCode == StringTable.Get(105548) || string.IsNullOrEmpty(sCode)))
					AddMiscCode(sCodeType, sCode);
			}
		}

		private void CreateMissingCodes()
		{
			string sSort = inventoryView.Sort;
			inventoryView.Sort = StringTable.Get(18608);
			FrmMain.GetDistinct(inventoryView, StringTable.Get(18608), oDistinctCode1);
			inventoryView.Sort = StringTable.Get(19265);
			FrmMain.GetDistinct(inventoryView, StringTable.Get(19265), oDistinctCode2);
			inventoryView.Sort = StringTable.Get(18279);
			FrmMain.GetDistinct(inventoryView, StringTable.Get(18279), oDistinctCode3);
			inventoryView.Sort = StringTable.Get(18387);
			FrmMain.GetDistinct(inventoryView, StringTable.Get(18387), oDistinctCode4);
			inventoryView.Sort = sSort;

			miscView.RowFilter = StringTable.Get(105538);
			AddMissingCodes(oDistinctCode1, StringTable.Get(29778));

			miscView.RowFilter = StringTable.Get(1004209);
			AddMissingCodes(oDistinctCode2, StringTable.Get(29777));

			string sCode = "";
			for (int i = 0; i < inventoryView.Count; i++)
			{
				sCode = inventoryView[i][StringTable.Get(33087)].ToString();
				if (string.IsNullOrEmpty(sCode))
				{
					inventoryView[i][StringTable.Get(33087)] = StringTable.Get(105548);
					inventoryView[i].EndEdit();
				}
				else if (inventoryView[i][StringTable.Get(18608)].ToString() != StringTable.Get(105548)
					&& inventoryView[i][StringTable.Get(19265)].ToString() != StringTable.Get(105548)
					&& string.IsNullOrEmpty(FindMiscCode(inventoryView[i][StringTable.Get(18608)], inventoryView[i][StringTable.Get(19265)], inventoryView[i][StringTable.Get(33087)])))
				{
					this.BindingContext[miscNewView].AddNew();
					int iPos = this.BindingContext[miscNewView].Position;
					miscNewView[iPos][StringTable.Get(337894)] = StringTable.Get(35232);
					miscNewView[iPos][StringTable.Get(4916)] = sCode;
					miscNewView[iPos][StringTable.Get(4525)] = sCode;
					miscNewView[iPos][StringTable.Get(18204)] = sCode;
					miscNewView[iPos][StringTable.Get(18608)] = inventoryView[i][StringTable.Get(18608)];
					miscNewView[iPos][StringTable.Get(19265)] = inventoryView[i][StringTable.Get(19265)];
					miscNewView[iPos].EndEdit();
				}
			}

			miscView.RowFilter = StringTable.Get(19432);
			AddMissingCodes(oDistinctCode3, StringTable.Get(18272));

			miscView.RowFilter = StringTable.Get(19353);
			AddMissingCodes(oDistinctCode4, StringTable.Get(4617));

			miscNewView.RowFilter = StringTable.Get(1004198);
			for (int i = miscNewView.Count - 1; i >= 0; i--)
			{
				miscNewView.Delete(i);
			}
			miscNewView.RowFilter = "";
		}

		private void RemoveExistingCustomers()
		{
			for (int i = customerView.Count - 1; i >= 0; i--)
			{
				if (customerExistView.Find(customerView[i][StringTable.Get(18157)]) != -1)
					customerView[i].Delete();
			}
		}

		private void RemoveExistingFixedAssets()
		{
			for (int i = fixedAssetView.Count - 1; i >= 0; i--)
			{
				if (fixedAssetExistView.Find(fixedAssetView[i][StringTable.Get(993388)]) != -1)
					fixedAssetView[i].Delete();
			}
		}

		private void RemoveExistingInventory()
		{
			for (int i = inventoryView.Count - 1; i >= 0; i--)
			{
				if (inventoryExistView.Find(inventoryView[i][StringTable.Get(4542)]) != -1)
					inventoryView[i].Delete();
			}
		}

		private void workbookView_KeyDown(object sender, KeyEventArgs e)
		{
			if (!pbAddMode && !pbEditMode && (e.KeyCode == Keys.Delete || e.KeyCode == Keys.ControlKey))
			{
				SetEditMode();
				pbDataChange = true;
			}
		}

		private void workbookView_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (!pbAddMode && !pbEditMode && e.KeyChar != '\r' && e.KeyChar != '\u001B')
			{
				SetEditMode();
				pbDataChange = true;
			}
		}

		private void workbookView_MouseUp(object sender, MouseEventArgs e)
		{
			bool bIdle = !pbAddMode && !pbEditMode;
			if (bIdle && e.Button == MouseButtons.Right)
			{
				SetEditMode();
				pbDataChange = true;
			}
		}

		private string FindMiscCode(object oLevel1, object oLevel2, object oCode)
		{
			string sResult = "";
			int iIndex = miscLookupView.Find(new object[] { oLevel1, oLevel2, oCode });
			if (iIndex != -1)
				sResult = StringTable.Get(293643);
			return sResult;
		}

		private void xtraTabControlLanguage_SelectedPageChanging(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e)
		{
			AskSaveChanges();
		}

		private void simpleButtonDefault_Click(object sender, EventArgs e)
		{
			oGeneralPurpose.RefreshAutoSize(this, StringTable.Get(337605));
			pbSetupChange = true;
		}

		private void ReloadCustomerDef()
		{
			try
			{
				oDataSetCommon.CustomerDef.Clear();
			}
			catch
			{
			}

			if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
			{
				FrmMain.ConnectionStd.Open();
			}
			try
			{
				oDataSetCommon.CustomerDef.Load(oCommCustomerDef.ExecuteReader());
			}
			catch
			{
			}
			FrmMain.ConnectionStd.Close();

			pbSetupChange = false;
		}
	}
}
