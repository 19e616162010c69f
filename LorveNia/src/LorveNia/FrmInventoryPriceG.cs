/*
 * Runs a form for entering inventory price adjustments. The first tab edits one adjustment row at
 * a time through controls bound to dvInventoryAdj. The second tab lists the adjustments in a
 * chosen date range in a read-only grid bound to dvInventoryAdj1. FormLoad fills the lookup lists,
 * prepares the ODBC commands through InitializeCommand and loads unposted rows dated today or
 * later. Toolbar commands arrive through FormControlBackColorChange, and key, mouse and selection
 * handlers switch a shown row into edit mode using flags that save, restore and delete all reset.
 * Save writes the adjustment and, with inventory control on, either the item's sales price or
 * dated kit sales prices, all in one transaction on the shared FrmMain.ConnectionStd.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace LorveNia
{
	/// <summary>
	/// The form derives from MDIForm and keeps all its state in the fields below. The handlers
	/// share these fields, so most methods read or reset the same flags instead of passing values
	/// to each other.
	/// </summary>
	public class FrmInventoryPriceG : MDIForm
	{
		/// <summary>
		/// Windows system-command message handled in WndProc. SC_MAXIMIZE and SC_RESTORE are the
		/// two commands it reacts to.
		/// </summary>
		private const int WM_SYSCOMMAND = 0x0112;
		private const int SC_MAXIMIZE = 0xF030;
		private const int SC_RESTORE = 0xF120;

		/// <summary>
		/// Created and shown in the constructor so progress can be drawn while the form builds.
		/// FormLoad disposes it once loading is done.
		/// </summary>
		private FrmSplash loFrmSplash;
		#region Connection & DataReader
		/// <summary>
		/// InitializeCommand gives each command below its connection, SQL text and parameters,
		/// except ocmdLoadMisc, which FormLoad sets up itself.
		/// </summary>
		private System.Data.Odbc.OdbcCommand ocmdLoadMisc = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand ocmdInsert = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand ocmdInsertSalesPrice = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand ocmdDelete = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand ocmdUpdate = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand ocmdCloseSalesPrice = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand ocmdUpdateItemPrice = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand ocmdGetPriceAdjustment = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand ocmdGetInventoryOnHand = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand ocmdGetKit = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand ocmdGetUnposted = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand ocmdGetNewID = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand ocmdGetItem = new System.Data.Odbc.OdbcCommand();
		/// <summary>
		/// Reader shared by LoadCurrentStock and LoadInventoryItem. Each reads it to the end and
		/// closes it before closing the connection.
		/// </summary>
		System.Data.Odbc.OdbcDataReader lodrPTX;
		#endregion
		#region Declaration
		System.Windows.Forms.ToolTip loToolTip = new System.Windows.Forms.ToolTip();
		GeneralPurpose loGeneralPurpose = new GeneralPurpose();
		/// <summary>
		/// Default toolbar state set in FormLoad. Save, restore, delete and the detail tab return
		/// the toolbar to it.
		/// </summary>
		LorveNiaEnum.RefreshToolbarText lbtToolBarButtonEnabled;
		/// <summary>
		/// Form colour captured in FormLoad. FormControlBackColorChange resets BackColor to it
		/// after each toolbar signal.
		/// </summary>
		Color lbBackColor;

		/// <summary>
		/// The combo lists below are filled once in FormLoad from dvGeneral. They hold MiscTable
		/// entries whose Code and Description feed each combo's ValueMember and DisplayMember.
		/// </summary>
		ArrayList loCurrencyID = new ArrayList();
		ArrayList loCompanyID = new ArrayList();
		ArrayList loInventoryLocationID = new ArrayList();
		/// <summary>
		/// Rebuilt by LoadInventoryItem with only the items stocked at the chosen company and
		/// location, then bound to cbInventoryItemID.
		/// </summary>
		ArrayList loInventoryItemIDFilter = new ArrayList();
		ArrayList loInventoryItemID = new ArrayList();
		ArrayList loSalesTypeID = new ArrayList();
		/// <summary>
		/// The Grid lists hold the same kind of entries as the combo lists but are separate
		/// objects, bound to the grid's lookup editors.
		/// </summary>
		ArrayList loCompanyIDGrid = new ArrayList();
		ArrayList loInventoryLocationIDGrid = new ArrayList();
		ArrayList loInventoryItemIDGrid = new ArrayList();
		ArrayList loSalesTypeIDGrid = new ArrayList();
		/// <summary>
		/// Holds the grid layout as it was before the saved registry layout was applied.
		/// OnResetGridLayout reads it back, and Dispose releases it.
		/// </summary>
		MemoryStream lmsLayout = new MemoryStream();
		/// <summary>
		/// lbEdit marks a shown row under edit and lbNew a freshly added row. While either is set,
		/// the key and selection handlers do not call DvInventoryPriceAdjustEdit again.
		/// </summary>
		bool lbEdit;
		bool lbNew;
		/// <summary>
		/// Toggles on each BackColorChanged event, so only every second colour change runs a
		/// toolbar command.
		/// </summary>
		bool lbBackColorChange;
		bool lbReady;
		bool lbOK;
		/// <summary>
		/// While true, a position change on dvInventoryAdj refreshes the dates, derived costs and
		/// item list from the current row.
		/// </summary>
		bool lbLoadValue;
		/// <summary>
		/// Set by a key press or mouse press on a combo box, so SelectedIndexChanged can tell a
		/// user's choice from one made by binding or code.
		/// </summary>
		bool lbComboBoxChanged;
		bool lbCheckBoxChanged;
		/// <summary>
		/// Marks unsaved changes. CheckSaveChanges only asks about saving when it is set.
		/// </summary>
		bool lbChange;
		/// <summary>
		/// Client size right after InitializeComponent. It is the reference size passed to
		/// form-state saving and to control resizing on font change.
		/// </summary>
		int  liFormHeight;
		int  liFormWidth;

		/// <summary>
		/// Binding positions recorded just before and just after EndCurrentEdit when a record is
		/// added.
		/// </summary>
		int  liPositionCurrent;
		int  liPositionNew;
		string lsItemAdjustmentID;
		/// <summary>
		/// Current DataRowView of dvInventoryAdj. Insert, save, kit loading and
		/// SetValueFromDataView reassign it, and the save helpers read and write through it.
		/// </summary>
		System.Data.DataRowView ldrvTest;
		private System.Windows.Forms.DialogResult ldDialogResult;

		private System.Windows.Forms.HelpProvider helpProvider;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tbcPG1;
		private AccPanel doublePanel3;
		private System.Windows.Forms.GroupBox gbDetail;
		private System.Windows.Forms.ComboBox cbCompanyID;
		private System.Windows.Forms.Label lbCompanyID;
		private System.Windows.Forms.Label lbInventoryLocationID;
		private System.Windows.Forms.Label lbCurrencyID;
		private System.Windows.Forms.Label lbInventoryQuantity;
		private dsCommon dsCommon;
		private System.Windows.Forms.TextBox tbUnitCost;
		private System.Data.DataView dvInventoryAdj1;
		private System.Data.DataView dvSalesType;
		private dsInventory dsAdjInventoryPrice;
		private System.Windows.Forms.DateTimePicker dtpDate;
		private System.Data.DataView dvGeneral;
		private System.Windows.Forms.Label lbDate;
		private System.Windows.Forms.Label lbInventoryItemID;
		private System.Windows.Forms.CheckBox cbInventoryControl;
		private System.Windows.Forms.Label lbDateTo;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.DateTimePicker dtpDateTo;
		private System.Windows.Forms.ComboBox cbInventoryLocationID;
		private System.Windows.Forms.ComboBox cbInventoryItemID;
		private System.Windows.Forms.Label lbUnitCost;
		private System.Windows.Forms.Label lbNewQuantity;
		private System.Windows.Forms.Label lbNewUnitCost;
		private System.Windows.Forms.TextBox tbInventoryQuantity;
		private System.Windows.Forms.Button btAutomaticEntry;
		private System.Windows.Forms.DateTimePicker dtpEffectivePeriodFrom;
		private System.Windows.Forms.DateTimePicker dtpEffectivePeriodTo;
		private System.Windows.Forms.Label lbEffectivePeriodTo;
		private System.Windows.Forms.Label lbEffectivePeriodFrom;
		private System.Windows.Forms.ComboBox cbCurrencyID;
		private System.Windows.Forms.ComboBox cbSalesTypeID;
		private System.Windows.Forms.TextBox tbNewQuantity;
		private System.Windows.Forms.TextBox tbNewUnitCost;
		private System.Windows.Forms.Label lbNewAverageUnitCost;
		private System.Windows.Forms.TextBox tbNewAverageUnitCost;
		private System.Windows.Forms.TextBox tbAdjustedUnitCost;
		private System.Windows.Forms.TextBox tbDifference;
		private System.Windows.Forms.Label lbSalesTypeID;
		private System.Windows.Forms.Label lbAdjustedUnitCost;
		private System.Windows.Forms.Button btGetStock;
		private System.Data.DataView dvInventoryKit;
		private System.Data.DataView dvGeneralA4;
		private DevExpress.XtraGrid.GridControl gridControl1;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
		private DevExpress.XtraGrid.Columns.GridColumn colEffectivePeriodFrom;
		private DevExpress.XtraGrid.Columns.GridColumn colSalesTypeID;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit leSalesType;
		private DevExpress.XtraGrid.Columns.GridColumn colAdjustedUnitCost;
		private DevExpress.XtraGrid.Columns.GridColumn colNewAverageUnitCost;
		private DevExpress.XtraGrid.Columns.GridColumn colNewUnitCost;
		private DevExpress.XtraEditors.SplitContainerControl splitContainerControl;
		private DevExpress.XtraGrid.Columns.GridColumn colCompanyID;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit leCompany;
		private DevExpress.XtraGrid.Columns.GridColumn colInventoryLocationID;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit leInventoryLocation;
		private DevExpress.XtraGrid.Columns.GridColumn colInventoryItemID;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit leInventoryItem;
		private System.ComponentModel.Container components = null;
		private System.Data.DataView dvInventoryAdj;
		#endregion Declaration

		#region constructor, destructor & Initialize
		/// <summary>
		/// Builds the controls, applies captions and colours, and hooks position changes. Data
		/// loading waits for FormLoad.
		/// </summary>
		public FrmInventoryPriceG()
		{
			// show splash
			loFrmSplash = new FrmSplash();
			loFrmSplash.Show();
			Application.DoEvents();
			FrmSplash.piProgress = 5;
			loFrmSplash.Refresh();

			// LoadLabel must follow InitializeComponent because it writes to labels and grid
			// columns created there.
			InitializeComponent();
			LoadLabel();
			this.BackColor = FrmMain.pcSkillColor;

			// Taken after the designer sizes are applied and before FormLoad restores any saved
			// size.
			liFormWidth = this.Width;
			liFormHeight = this.Height;
			FrmSplash.piProgress = 10;
			loFrmSplash.Refresh();

			// These replace the "n" display format set in the designer for the three cost columns
			// with the application's number format.
			colAdjustedUnitCost.DisplayFormat.FormatString = FrmMain.pszNumberF000;
			colNewAverageUnitCost.DisplayFormat.FormatString = FrmMain.pszNumberF000;
			colNewUnitCost.DisplayFormat.FormatString = FrmMain.pszNumberF000;
			helpProvider.HelpNamespace = FrmMain.pszHelpFile;
			// PositionChanged fires on every move of the detail view, including AddNew and
			// RemoveAt. The handler acts only while lbLoadValue is set.
			this.BindingContext[dvInventoryAdj].PositionChanged += new EventHandler(DvInventoryAdjPositionChanged);
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// When disposing is true, lmsLayout and the designer container are released before the
			// base form disposes itself.
			if( disposing )
			{
				lmsLayout.Dispose();
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// Designer-built layout. The detail tab binds its text boxes, check box and combo boxes,
		/// except cbInventoryItemID, to dvInventoryAdj. The grid on the second tab reads
		/// dvInventoryAdj1 and cannot be edited. The company and location combos share
		/// CbCompanyIDSelectedIndexChanged, while currency and item share CBSelectedIndexChanged.
		/// dvSalesType and dvGeneral both read dsCommon.MiscTable, and dvInventoryKit reads
		/// InventoryKit.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmInventoryPriceG));
            this.dvInventoryAdj = new System.Data.DataView();
            this.dsAdjInventoryPrice = new LorveNia.dsInventory();
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tbcPG1 = new System.Windows.Forms.TabPage();
            this.doublePanel3 = new LorveNia.AccPanel();
            this.gbDetail = new System.Windows.Forms.GroupBox();
            this.btGetStock = new System.Windows.Forms.Button();
            this.lbAdjustedUnitCost = new System.Windows.Forms.Label();
            this.lbSalesTypeID = new System.Windows.Forms.Label();
            this.tbDifference = new System.Windows.Forms.TextBox();
            this.tbAdjustedUnitCost = new System.Windows.Forms.TextBox();
            this.tbNewAverageUnitCost = new System.Windows.Forms.TextBox();
            this.lbNewAverageUnitCost = new System.Windows.Forms.Label();
            this.tbNewUnitCost = new System.Windows.Forms.TextBox();
            this.tbNewQuantity = new System.Windows.Forms.TextBox();
            this.cbSalesTypeID = new System.Windows.Forms.ComboBox();
            this.cbCurrencyID = new System.Windows.Forms.ComboBox();
            this.tbInventoryQuantity = new System.Windows.Forms.TextBox();
            this.lbNewUnitCost = new System.Windows.Forms.Label();
            this.lbNewQuantity = new System.Windows.Forms.Label();
            this.lbUnitCost = new System.Windows.Forms.Label();
            this.cbInventoryItemID = new System.Windows.Forms.ComboBox();
            this.cbInventoryLocationID = new System.Windows.Forms.ComboBox();
            this.dtpDateTo = new System.Windows.Forms.DateTimePicker();
            this.lbDateTo = new System.Windows.Forms.Label();
            this.lbInventoryItemID = new System.Windows.Forms.Label();
            this.lbDate = new System.Windows.Forms.Label();
            this.cbInventoryControl = new System.Windows.Forms.CheckBox();
            this.dtpDate = new System.Windows.Forms.DateTimePicker();
            this.lbCurrencyID = new System.Windows.Forms.Label();
            this.lbInventoryLocationID = new System.Windows.Forms.Label();
            this.lbCompanyID = new System.Windows.Forms.Label();
            this.cbCompanyID = new System.Windows.Forms.ComboBox();
            this.tbUnitCost = new System.Windows.Forms.TextBox();
            this.lbInventoryQuantity = new System.Windows.Forms.Label();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.splitContainerControl = new DevExpress.XtraEditors.SplitContainerControl();
            this.dtpEffectivePeriodTo = new System.Windows.Forms.DateTimePicker();
            this.dtpEffectivePeriodFrom = new System.Windows.Forms.DateTimePicker();
            this.btAutomaticEntry = new System.Windows.Forms.Button();
            this.lbEffectivePeriodFrom = new System.Windows.Forms.Label();
            this.lbEffectivePeriodTo = new System.Windows.Forms.Label();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.dvInventoryAdj1 = new System.Data.DataView();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colEffectivePeriodFrom = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSalesTypeID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.leSalesType = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colAdjustedUnitCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNewAverageUnitCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNewUnitCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCompanyID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.leCompany = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colInventoryLocationID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.leInventoryLocation = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colInventoryItemID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.leInventoryItem = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.dsCommon = new LorveNia.dsCommon();
            this.dvSalesType = new System.Data.DataView();
            this.dvGeneral = new System.Data.DataView();
            this.dvInventoryKit = new System.Data.DataView();
            this.dvGeneralA4 = new System.Data.DataView();
            ((System.ComponentModel.ISupportInitialize)(this.dvInventoryAdj)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsAdjInventoryPrice)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tbcPG1.SuspendLayout();
            this.doublePanel3.SuspendLayout();
            this.gbDetail.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).BeginInit();
            this.splitContainerControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvInventoryAdj1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.leSalesType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.leCompany)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.leInventoryLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.leInventoryItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsCommon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvSalesType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvGeneral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvInventoryKit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvGeneralA4)).BeginInit();
            this.SuspendLayout();
            // 
            // dvInventoryAdj
            // 
            this.dvInventoryAdj.Table = this.dsAdjInventoryPrice.InventoryPriceAdj;
            // 
            // dsAdjInventoryPrice
            // 
            this.dsAdjInventoryPrice.DataSetName = "dsInventory";
            this.dsAdjInventoryPrice.Locale = new System.Globalization.CultureInfo("en-US");
            this.dsAdjInventoryPrice.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tbcPG1);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(696, 411);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.TabStop = false;
            this.tabControl1.Click += new System.EventHandler(this.TabControlClick);
            // 
            // tbcPG1
            // 
            this.tbcPG1.Controls.Add(this.doublePanel3);
            this.tbcPG1.Location = new System.Drawing.Point(4, 27);
            this.tbcPG1.Name = "tbcPG1";
            this.tbcPG1.Size = new System.Drawing.Size(688, 380);
            this.tbcPG1.TabIndex = 0;
            this.tbcPG1.Text = "tbcPG1";
            // 
            // doublePanel3
            // 
            this.doublePanel3.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.doublePanel3.Controls.Add(this.gbDetail);
            this.doublePanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.doublePanel3.Location = new System.Drawing.Point(0, 0);
            this.doublePanel3.Name = "doublePanel3";
            this.doublePanel3.Size = new System.Drawing.Size(688, 380);
            this.doublePanel3.TabIndex = 0;
            // 
            // gbDetail
            // 
            this.gbDetail.Controls.Add(this.btGetStock);
            this.gbDetail.Controls.Add(this.lbAdjustedUnitCost);
            this.gbDetail.Controls.Add(this.lbSalesTypeID);
            this.gbDetail.Controls.Add(this.tbDifference);
            this.gbDetail.Controls.Add(this.tbAdjustedUnitCost);
            this.gbDetail.Controls.Add(this.tbNewAverageUnitCost);
            this.gbDetail.Controls.Add(this.lbNewAverageUnitCost);
            this.gbDetail.Controls.Add(this.tbNewUnitCost);
            this.gbDetail.Controls.Add(this.tbNewQuantity);
            this.gbDetail.Controls.Add(this.cbSalesTypeID);
            this.gbDetail.Controls.Add(this.cbCurrencyID);
            this.gbDetail.Controls.Add(this.tbInventoryQuantity);
            this.gbDetail.Controls.Add(this.lbNewUnitCost);
            this.gbDetail.Controls.Add(this.lbNewQuantity);
            this.gbDetail.Controls.Add(this.lbUnitCost);
            this.gbDetail.Controls.Add(this.cbInventoryItemID);
            this.gbDetail.Controls.Add(this.cbInventoryLocationID);
            this.gbDetail.Controls.Add(this.dtpDateTo);
            this.gbDetail.Controls.Add(this.lbDateTo);
            this.gbDetail.Controls.Add(this.lbInventoryItemID);
            this.gbDetail.Controls.Add(this.lbDate);
            this.gbDetail.Controls.Add(this.cbInventoryControl);
            this.gbDetail.Controls.Add(this.dtpDate);
            this.gbDetail.Controls.Add(this.lbCurrencyID);
            this.gbDetail.Controls.Add(this.lbInventoryLocationID);
            this.gbDetail.Controls.Add(this.lbCompanyID);
            this.gbDetail.Controls.Add(this.cbCompanyID);
            this.gbDetail.Controls.Add(this.tbUnitCost);
            this.gbDetail.Controls.Add(this.lbInventoryQuantity);
            this.gbDetail.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbDetail.Location = new System.Drawing.Point(22, 4);
            this.gbDetail.Name = "gbDetail";
            this.gbDetail.Size = new System.Drawing.Size(644, 360);
            this.gbDetail.TabIndex = 0;
            this.gbDetail.TabStop = false;
            // 
            // btGetStock
            // 
            this.btGetStock.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btGetStock.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btGetStock.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.btGetStock.Image = ((System.Drawing.Image)(resources.GetObject("btGetStock.Image")));
            this.btGetStock.Location = new System.Drawing.Point(258, 162);
            this.btGetStock.MaximumSize = new System.Drawing.Size(29, 24);
            this.btGetStock.Name = "btGetStock";
            this.btGetStock.Size = new System.Drawing.Size(29, 24);
            this.btGetStock.TabIndex = 65;
            this.btGetStock.TabStop = false;
            this.btGetStock.UseVisualStyleBackColor = false;
            this.btGetStock.Click += new System.EventHandler(this.BtGetStockClick);
            // 
            // lbAdjustedUnitCost
            // 
            this.lbAdjustedUnitCost.Location = new System.Drawing.Point(267, 239);
            this.lbAdjustedUnitCost.Name = "lbAdjustedUnitCost";
            this.lbAdjustedUnitCost.Size = new System.Drawing.Size(102, 20);
            this.lbAdjustedUnitCost.TabIndex = 63;
            this.lbAdjustedUnitCost.Text = "lbAdjustedUnitCost";
            this.lbAdjustedUnitCost.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // lbSalesTypeID
            // 
            this.lbSalesTypeID.Location = new System.Drawing.Point(143, 239);
            this.lbSalesTypeID.Name = "lbSalesTypeID";
            this.lbSalesTypeID.Size = new System.Drawing.Size(111, 20);
            this.lbSalesTypeID.TabIndex = 62;
            this.lbSalesTypeID.Text = "lbSalesTypeID";
            this.lbSalesTypeID.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // tbDifference
            // 
            this.tbDifference.Location = new System.Drawing.Point(382, 262);
            this.tbDifference.Name = "tbDifference";
            this.tbDifference.ReadOnly = true;
            this.tbDifference.Size = new System.Drawing.Size(102, 26);
            this.tbDifference.TabIndex = 60;
            this.tbDifference.TabStop = false;
            this.tbDifference.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbAdjustedUnitCost
            // 
            this.tbAdjustedUnitCost.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvInventoryAdj, "AdjustedUnitCost", true));
            this.tbAdjustedUnitCost.Location = new System.Drawing.Point(265, 262);
            this.tbAdjustedUnitCost.Name = "tbAdjustedUnitCost";
            this.tbAdjustedUnitCost.Size = new System.Drawing.Size(102, 26);
            this.tbAdjustedUnitCost.TabIndex = 8;
            this.tbAdjustedUnitCost.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbAdjustedUnitCost.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TBKeyDown);
            this.tbAdjustedUnitCost.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TBKeyPress);
            this.tbAdjustedUnitCost.Validated += new System.EventHandler(this.TBValidated);
            // 
            // tbNewAverageUnitCost
            // 
            this.tbNewAverageUnitCost.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvInventoryAdj, "NewAverageUnitCost", true));
            this.tbNewAverageUnitCost.Location = new System.Drawing.Point(497, 195);
            this.tbNewAverageUnitCost.Name = "tbNewAverageUnitCost";
            this.tbNewAverageUnitCost.ReadOnly = true;
            this.tbNewAverageUnitCost.Size = new System.Drawing.Size(102, 26);
            this.tbNewAverageUnitCost.TabIndex = 57;
            this.tbNewAverageUnitCost.TabStop = false;
            this.tbNewAverageUnitCost.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbNewAverageUnitCost.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TBKeyDown);
            this.tbNewAverageUnitCost.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TBKeyPress);
            // 
            // lbNewAverageUnitCost
            // 
            this.lbNewAverageUnitCost.Location = new System.Drawing.Point(499, 171);
            this.lbNewAverageUnitCost.Name = "lbNewAverageUnitCost";
            this.lbNewAverageUnitCost.Size = new System.Drawing.Size(98, 20);
            this.lbNewAverageUnitCost.TabIndex = 56;
            this.lbNewAverageUnitCost.Text = "lbNewAverageUnitCost";
            this.lbNewAverageUnitCost.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // tbNewUnitCost
            // 
            this.tbNewUnitCost.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvInventoryAdj, "NewUnitCost", true));
            this.tbNewUnitCost.Location = new System.Drawing.Point(382, 195);
            this.tbNewUnitCost.Name = "tbNewUnitCost";
            this.tbNewUnitCost.Size = new System.Drawing.Size(102, 26);
            this.tbNewUnitCost.TabIndex = 7;
            this.tbNewUnitCost.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbNewUnitCost.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TBKeyDown);
            this.tbNewUnitCost.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TBKeyPress);
            this.tbNewUnitCost.Validated += new System.EventHandler(this.TBValidated);
            // 
            // tbNewQuantity
            // 
            this.tbNewQuantity.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvInventoryAdj, "NewQuantity", true));
            this.tbNewQuantity.Location = new System.Drawing.Point(382, 163);
            this.tbNewQuantity.Name = "tbNewQuantity";
            this.tbNewQuantity.Size = new System.Drawing.Size(102, 26);
            this.tbNewQuantity.TabIndex = 6;
            this.tbNewQuantity.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbNewQuantity.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TBKeyDown);
            this.tbNewQuantity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TBKeyPress);
            this.tbNewQuantity.Validated += new System.EventHandler(this.TBValidated);
            // 
            // cbSalesTypeID
            // 
            this.cbSalesTypeID.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.dvInventoryAdj, "SalesTypeID", true));
            this.cbSalesTypeID.DisplayMember = "Description";
            this.cbSalesTypeID.Location = new System.Drawing.Point(141, 262);
            this.cbSalesTypeID.Name = "cbSalesTypeID";
            this.cbSalesTypeID.Size = new System.Drawing.Size(112, 26);
            this.cbSalesTypeID.TabIndex = 52;
            this.cbSalesTypeID.TabStop = false;
            this.cbSalesTypeID.ValueMember = "Code";
            // 
            // cbCurrencyID
            // 
            this.cbCurrencyID.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.dvInventoryAdj, "CurrencyID", true));
            this.cbCurrencyID.DisplayMember = "Description";
            this.cbCurrencyID.Location = new System.Drawing.Point(141, 124);
            this.cbCurrencyID.Name = "cbCurrencyID";
            this.cbCurrencyID.Size = new System.Drawing.Size(112, 26);
            this.cbCurrencyID.TabIndex = 3;
            this.cbCurrencyID.ValueMember = "Code";
            this.cbCurrencyID.SelectedIndexChanged += new System.EventHandler(this.CBSelectedIndexChanged);
            this.cbCurrencyID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CBKeyDown);
            this.cbCurrencyID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CBKeyPress);
            this.cbCurrencyID.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CBMouseDown);
            // 
            // tbInventoryQuantity
            // 
            this.tbInventoryQuantity.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvInventoryAdj, "InventoryQuantity", true));
            this.tbInventoryQuantity.Location = new System.Drawing.Point(141, 163);
            this.tbInventoryQuantity.Name = "tbInventoryQuantity";
            this.tbInventoryQuantity.Size = new System.Drawing.Size(112, 26);
            this.tbInventoryQuantity.TabIndex = 4;
            this.tbInventoryQuantity.Text = "tbInventoryQuantity";
            this.tbInventoryQuantity.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbInventoryQuantity.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbInventoryQuantityKeyDown);
            this.tbInventoryQuantity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TBKeyPress);
            this.tbInventoryQuantity.Validated += new System.EventHandler(this.TBValidated);
            // 
            // lbNewUnitCost
            // 
            this.lbNewUnitCost.Location = new System.Drawing.Point(279, 196);
            this.lbNewUnitCost.Name = "lbNewUnitCost";
            this.lbNewUnitCost.Size = new System.Drawing.Size(98, 20);
            this.lbNewUnitCost.TabIndex = 48;
            this.lbNewUnitCost.Text = "lbNewUnitCost";
            this.lbNewUnitCost.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbNewQuantity
            // 
            this.lbNewQuantity.Location = new System.Drawing.Point(295, 163);
            this.lbNewQuantity.Name = "lbNewQuantity";
            this.lbNewQuantity.Size = new System.Drawing.Size(82, 20);
            this.lbNewQuantity.TabIndex = 46;
            this.lbNewQuantity.Text = "lbNewQuantity";
            this.lbNewQuantity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbUnitCost
            // 
            this.lbUnitCost.Location = new System.Drawing.Point(18, 198);
            this.lbUnitCost.Name = "lbUnitCost";
            this.lbUnitCost.Size = new System.Drawing.Size(118, 20);
            this.lbUnitCost.TabIndex = 45;
            this.lbUnitCost.Text = "lbUnitCost";
            this.lbUnitCost.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbInventoryItemID
            // 
            this.cbInventoryItemID.DisplayMember = "Description";
            this.cbInventoryItemID.Location = new System.Drawing.Point(141, 89);
            this.cbInventoryItemID.Name = "cbInventoryItemID";
            this.cbInventoryItemID.Size = new System.Drawing.Size(163, 26);
            this.cbInventoryItemID.TabIndex = 2;
            this.cbInventoryItemID.ValueMember = "Code";
            this.cbInventoryItemID.SelectedIndexChanged += new System.EventHandler(this.CBSelectedIndexChanged);
            this.cbInventoryItemID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CBKeyDown);
            this.cbInventoryItemID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CBKeyPress);
            this.cbInventoryItemID.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CBMouseDown);
            // 
            // cbInventoryLocationID
            // 
            this.cbInventoryLocationID.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.dvInventoryAdj, "InventoryLocationID", true));
            this.cbInventoryLocationID.DisplayMember = "Description";
            this.cbInventoryLocationID.Location = new System.Drawing.Point(141, 57);
            this.cbInventoryLocationID.Name = "cbInventoryLocationID";
            this.cbInventoryLocationID.Size = new System.Drawing.Size(163, 26);
            this.cbInventoryLocationID.TabIndex = 1;
            this.cbInventoryLocationID.ValueMember = "Code";
            this.cbInventoryLocationID.SelectedIndexChanged += new System.EventHandler(this.CbCompanyIDSelectedIndexChanged);
            this.cbInventoryLocationID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CBKeyDown);
            this.cbInventoryLocationID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CBKeyPress);
            this.cbInventoryLocationID.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CBMouseDown);
            // 
            // dtpDateTo
            // 
            this.dtpDateTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDateTo.Location = new System.Drawing.Point(443, 89);
            this.dtpDateTo.Name = "dtpDateTo";
            this.dtpDateTo.Size = new System.Drawing.Size(163, 26);
            this.dtpDateTo.TabIndex = 5;
            this.dtpDateTo.Value = new System.DateTime(2006, 4, 27, 0, 0, 0, 0);
            // 
            // lbDateTo
            // 
            this.lbDateTo.Location = new System.Drawing.Point(318, 89);
            this.lbDateTo.Name = "lbDateTo";
            this.lbDateTo.Size = new System.Drawing.Size(118, 20);
            this.lbDateTo.TabIndex = 35;
            this.lbDateTo.Text = "lbDateTo";
            this.lbDateTo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbInventoryItemID
            // 
            this.lbInventoryItemID.Location = new System.Drawing.Point(18, 95);
            this.lbInventoryItemID.Name = "lbInventoryItemID";
            this.lbInventoryItemID.Size = new System.Drawing.Size(118, 20);
            this.lbInventoryItemID.TabIndex = 33;
            this.lbInventoryItemID.Text = "lbInventoryItemID";
            this.lbInventoryItemID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbDate
            // 
            this.lbDate.Location = new System.Drawing.Point(318, 57);
            this.lbDate.Name = "lbDate";
            this.lbDate.Size = new System.Drawing.Size(118, 20);
            this.lbDate.TabIndex = 15;
            this.lbDate.Text = "lbDate";
            this.lbDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbInventoryControl
            // 
            this.cbInventoryControl.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dvInventoryAdj, "InventoryControl", true));
            this.cbInventoryControl.Location = new System.Drawing.Point(443, 29);
            this.cbInventoryControl.Name = "cbInventoryControl";
            this.cbInventoryControl.Size = new System.Drawing.Size(163, 20);
            this.cbInventoryControl.TabIndex = 10;
            this.cbInventoryControl.TabStop = false;
            this.cbInventoryControl.Text = "cbInventoryControl";
            this.cbInventoryControl.CheckedChanged += new System.EventHandler(this.CBCheckedChanged);
            this.cbInventoryControl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CbInventoryControlMouseDown);
            // 
            // dtpDate
            // 
            this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDate.Location = new System.Drawing.Point(443, 57);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new System.Drawing.Size(163, 26);
            this.dtpDate.TabIndex = 4;
            this.dtpDate.TabStop = false;
            this.dtpDate.Value = new System.DateTime(2006, 4, 27, 0, 0, 0, 0);
            // 
            // lbCurrencyID
            // 
            this.lbCurrencyID.Location = new System.Drawing.Point(18, 127);
            this.lbCurrencyID.Name = "lbCurrencyID";
            this.lbCurrencyID.Size = new System.Drawing.Size(118, 20);
            this.lbCurrencyID.TabIndex = 7;
            this.lbCurrencyID.Text = "lbCurrencyID";
            this.lbCurrencyID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbInventoryLocationID
            // 
            this.lbInventoryLocationID.Location = new System.Drawing.Point(18, 61);
            this.lbInventoryLocationID.Name = "lbInventoryLocationID";
            this.lbInventoryLocationID.Size = new System.Drawing.Size(118, 20);
            this.lbInventoryLocationID.TabIndex = 5;
            this.lbInventoryLocationID.Text = "lbInventoryLocationID";
            this.lbInventoryLocationID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbCompanyID
            // 
            this.lbCompanyID.Location = new System.Drawing.Point(18, 30);
            this.lbCompanyID.Name = "lbCompanyID";
            this.lbCompanyID.Size = new System.Drawing.Size(118, 20);
            this.lbCompanyID.TabIndex = 4;
            this.lbCompanyID.Text = "lbCompanyID";
            this.lbCompanyID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbCompanyID
            // 
            this.cbCompanyID.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.dvInventoryAdj, "CompanyID", true));
            this.cbCompanyID.DisplayMember = "Description";
            this.cbCompanyID.Location = new System.Drawing.Point(141, 27);
            this.cbCompanyID.Name = "cbCompanyID";
            this.cbCompanyID.Size = new System.Drawing.Size(163, 26);
            this.cbCompanyID.TabIndex = 0;
            this.cbCompanyID.ValueMember = "Code";
            this.cbCompanyID.SelectedIndexChanged += new System.EventHandler(this.CbCompanyIDSelectedIndexChanged);
            this.cbCompanyID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CBKeyDown);
            this.cbCompanyID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CBKeyPress);
            this.cbCompanyID.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CBMouseDown);
            // 
            // tbUnitCost
            // 
            this.tbUnitCost.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dvInventoryAdj, "UnitCost", true));
            this.tbUnitCost.Location = new System.Drawing.Point(141, 195);
            this.tbUnitCost.Name = "tbUnitCost";
            this.tbUnitCost.Size = new System.Drawing.Size(112, 26);
            this.tbUnitCost.TabIndex = 5;
            this.tbUnitCost.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbUnitCost.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TBKeyDown);
            this.tbUnitCost.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TBKeyPress);
            this.tbUnitCost.Validated += new System.EventHandler(this.TBValidated);
            // 
            // lbInventoryQuantity
            // 
            this.lbInventoryQuantity.Location = new System.Drawing.Point(18, 165);
            this.lbInventoryQuantity.Name = "lbInventoryQuantity";
            this.lbInventoryQuantity.Size = new System.Drawing.Size(118, 20);
            this.lbInventoryQuantity.TabIndex = 7;
            this.lbInventoryQuantity.Text = "lbInventoryQuantity";
            this.lbInventoryQuantity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tabPage1.Controls.Add(this.splitContainerControl);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(688, 382);
            this.tabPage1.TabIndex = 1;
            this.tabPage1.Text = "tabPage1";
            this.tabPage1.Paint += new System.Windows.Forms.PaintEventHandler(this.PanelPaint);
            // 
            // splitContainerControl
            // 
            this.splitContainerControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl.Horizontal = false;
            this.splitContainerControl.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl.Name = "splitContainerControl";
            // 
            // splitContainerControl.Panel1
            // 
            this.splitContainerControl.Panel1.Controls.Add(this.dtpEffectivePeriodTo);
            this.splitContainerControl.Panel1.Controls.Add(this.dtpEffectivePeriodFrom);
            this.splitContainerControl.Panel1.Controls.Add(this.btAutomaticEntry);
            this.splitContainerControl.Panel1.Controls.Add(this.lbEffectivePeriodFrom);
            this.splitContainerControl.Panel1.Controls.Add(this.lbEffectivePeriodTo);
            this.splitContainerControl.Panel1.Text = "splitContainerControl1";
            // 
            // splitContainerControl.Panel2
            // 
            this.splitContainerControl.Panel2.Controls.Add(this.gridControl1);
            this.splitContainerControl.Panel2.Text = "Panel2";
            this.splitContainerControl.Size = new System.Drawing.Size(688, 380);
            this.splitContainerControl.SplitterPosition = 46;
            this.splitContainerControl.TabIndex = 24;
            this.splitContainerControl.Text = "splitContainerControl";
            // 
            // dtpEffectivePeriodTo
            // 
            this.dtpEffectivePeriodTo.Location = new System.Drawing.Point(434, 5);
            this.dtpEffectivePeriodTo.Name = "dtpEffectivePeriodTo";
            this.dtpEffectivePeriodTo.Size = new System.Drawing.Size(176, 26);
            this.dtpEffectivePeriodTo.TabIndex = 15;
            // 
            // dtpEffectivePeriodFrom
            // 
            this.dtpEffectivePeriodFrom.Location = new System.Drawing.Point(132, 5);
            this.dtpEffectivePeriodFrom.Name = "dtpEffectivePeriodFrom";
            this.dtpEffectivePeriodFrom.Size = new System.Drawing.Size(176, 26);
            this.dtpEffectivePeriodFrom.TabIndex = 16;
            // 
            // btAutomaticEntry
            // 
            this.btAutomaticEntry.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btAutomaticEntry.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btAutomaticEntry.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.btAutomaticEntry.Image = ((System.Drawing.Image)(resources.GetObject("btAutomaticEntry.Image")));
            this.btAutomaticEntry.Location = new System.Drawing.Point(617, 4);
            this.btAutomaticEntry.Name = "btAutomaticEntry";
            this.btAutomaticEntry.Size = new System.Drawing.Size(29, 26);
            this.btAutomaticEntry.TabIndex = 17;
            this.btAutomaticEntry.UseVisualStyleBackColor = false;
            this.btAutomaticEntry.Click += new System.EventHandler(this.BtAutomaticEntryClick);
            // 
            // lbEffectivePeriodFrom
            // 
            this.lbEffectivePeriodFrom.BackColor = System.Drawing.Color.Transparent;
            this.lbEffectivePeriodFrom.Location = new System.Drawing.Point(10, 5);
            this.lbEffectivePeriodFrom.Name = "lbEffectivePeriodFrom";
            this.lbEffectivePeriodFrom.Size = new System.Drawing.Size(118, 20);
            this.lbEffectivePeriodFrom.TabIndex = 18;
            this.lbEffectivePeriodFrom.Text = "lbEffectivePeriodFrom";
            this.lbEffectivePeriodFrom.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbEffectivePeriodTo
            // 
            this.lbEffectivePeriodTo.BackColor = System.Drawing.Color.Transparent;
            this.lbEffectivePeriodTo.Location = new System.Drawing.Point(312, 5);
            this.lbEffectivePeriodTo.Name = "lbEffectivePeriodTo";
            this.lbEffectivePeriodTo.Size = new System.Drawing.Size(118, 20);
            this.lbEffectivePeriodTo.TabIndex = 19;
            this.lbEffectivePeriodTo.Text = "lbEffectivePeriodTo";
            this.lbEffectivePeriodTo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gridControl1
            // 
            this.gridControl1.DataSource = this.dvInventoryAdj1;
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(0, 0);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.leSalesType,
            this.leCompany,
            this.leInventoryLocation,
            this.leInventoryItem});
            this.gridControl1.Size = new System.Drawing.Size(688, 328);
            this.gridControl1.TabIndex = 23;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // dvInventoryAdj1
            // 
            this.dvInventoryAdj1.Table = this.dsAdjInventoryPrice.InventoryPriceAdj1;
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colEffectivePeriodFrom,
            this.colSalesTypeID,
            this.colAdjustedUnitCost,
            this.colNewAverageUnitCost,
            this.colNewUnitCost,
            this.colCompanyID,
            this.colInventoryLocationID,
            this.colInventoryItemID});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.GridView1PopupMenuShowing);
            // 
            // colEffectivePeriodFrom
            // 
            this.colEffectivePeriodFrom.Caption = "colEffectivePeriodFrom";
            this.colEffectivePeriodFrom.DisplayFormat.FormatString = "d";
            this.colEffectivePeriodFrom.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colEffectivePeriodFrom.FieldName = "EffectivePeriodFrom";
            this.colEffectivePeriodFrom.Name = "colEffectivePeriodFrom";
            this.colEffectivePeriodFrom.Visible = true;
            this.colEffectivePeriodFrom.VisibleIndex = 0;
            // 
            // colSalesTypeID
            // 
            this.colSalesTypeID.Caption = "colSalesTypeID";
            this.colSalesTypeID.ColumnEdit = this.leSalesType;
            this.colSalesTypeID.FieldName = "SalesTypeID";
            this.colSalesTypeID.Name = "colSalesTypeID";
            this.colSalesTypeID.Visible = true;
            this.colSalesTypeID.VisibleIndex = 1;
            this.colSalesTypeID.Width = 133;
            // 
            // leSalesType
            // 
            this.leSalesType.AutoHeight = false;
            this.leSalesType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.leSalesType.DisplayMember = "Description";
            this.leSalesType.Name = "leSalesType";
            this.leSalesType.NullText = "";
            this.leSalesType.ValueMember = "Code";
            // 
            // colAdjustedUnitCost
            // 
            this.colAdjustedUnitCost.Caption = "colAdjustedUnitCost";
            this.colAdjustedUnitCost.DisplayFormat.FormatString = "n";
            this.colAdjustedUnitCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAdjustedUnitCost.FieldName = "AdjustedUnitCost";
            this.colAdjustedUnitCost.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colAdjustedUnitCost.Name = "colAdjustedUnitCost";
            this.colAdjustedUnitCost.Visible = true;
            this.colAdjustedUnitCost.VisibleIndex = 2;
            // 
            // colNewAverageUnitCost
            // 
            this.colNewAverageUnitCost.Caption = "colNewAverageUnitCost";
            this.colNewAverageUnitCost.DisplayFormat.FormatString = "n";
            this.colNewAverageUnitCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colNewAverageUnitCost.FieldName = "NewAverageUnitCost";
            this.colNewAverageUnitCost.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colNewAverageUnitCost.Name = "colNewAverageUnitCost";
            this.colNewAverageUnitCost.Visible = true;
            this.colNewAverageUnitCost.VisibleIndex = 3;
            // 
            // colNewUnitCost
            // 
            this.colNewUnitCost.Caption = "colNewUnitCost";
            this.colNewUnitCost.DisplayFormat.FormatString = "n";
            this.colNewUnitCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colNewUnitCost.FieldName = "NewUnitCost";
            this.colNewUnitCost.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.colNewUnitCost.Name = "colNewUnitCost";
            this.colNewUnitCost.Visible = true;
            this.colNewUnitCost.VisibleIndex = 4;
            // 
            // colCompanyID
            // 
            this.colCompanyID.Caption = "colCompanyID";
            this.colCompanyID.ColumnEdit = this.leCompany;
            this.colCompanyID.FieldName = "CompanyID";
            this.colCompanyID.Name = "colCompanyID";
            this.colCompanyID.Visible = true;
            this.colCompanyID.VisibleIndex = 5;
            // 
            // leCompany
            // 
            this.leCompany.AutoHeight = false;
            this.leCompany.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.leCompany.DisplayMember = "Description";
            this.leCompany.Name = "leCompany";
            this.leCompany.NullText = "";
            this.leCompany.ValueMember = "Code";
            // 
            // colInventoryLocationID
            // 
            this.colInventoryLocationID.Caption = "colInventoryLocationID";
            this.colInventoryLocationID.ColumnEdit = this.leInventoryLocation;
            this.colInventoryLocationID.FieldName = "InventoryLocationID";
            this.colInventoryLocationID.Name = "colInventoryLocationID";
            this.colInventoryLocationID.Visible = true;
            this.colInventoryLocationID.VisibleIndex = 6;
            // 
            // leInventoryLocation
            // 
            this.leInventoryLocation.AutoHeight = false;
            this.leInventoryLocation.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.leInventoryLocation.DisplayMember = "Description";
            this.leInventoryLocation.Name = "leInventoryLocation";
            this.leInventoryLocation.NullText = "";
            this.leInventoryLocation.ValueMember = "Code";
            // 
            // colInventoryItemID
            // 
            this.colInventoryItemID.Caption = "colInventoryItemID";
            this.colInventoryItemID.ColumnEdit = this.leInventoryItem;
            this.colInventoryItemID.FieldName = "InventoryItemID";
            this.colInventoryItemID.Name = "colInventoryItemID";
            this.colInventoryItemID.Visible = true;
            this.colInventoryItemID.VisibleIndex = 7;
            // 
            // leInventoryItem
            // 
            this.leInventoryItem.AutoHeight = false;
            this.leInventoryItem.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.leInventoryItem.DisplayMember = "Description";
            this.leInventoryItem.Name = "leInventoryItem";
            this.leInventoryItem.NullText = "";
            this.leInventoryItem.ValueMember = "Code";
            // 
            // dsCommon
            // 
            this.dsCommon.DataSetName = "dsCommon";
            this.dsCommon.Locale = new System.Globalization.CultureInfo("en-US");
            this.dsCommon.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dvSalesType
            // 
            this.dvSalesType.AllowDelete = false;
            this.dvSalesType.AllowEdit = false;
            this.dvSalesType.AllowNew = false;
            this.dvSalesType.RowFilter = "TableName = \'SalesType\'";
            this.dvSalesType.Sort = "Code";
            this.dvSalesType.Table = this.dsCommon.MiscTable;
            // 
            // dvGeneral
            // 
            this.dvGeneral.AllowDelete = false;
            this.dvGeneral.AllowEdit = false;
            this.dvGeneral.AllowNew = false;
            this.dvGeneral.Sort = "Description";
            this.dvGeneral.Table = this.dsCommon.MiscTable;
            // 
            // dvInventoryKit
            // 
            this.dvInventoryKit.Table = this.dsAdjInventoryPrice.InventoryKit;
            // 
            // dvGeneralA4
            // 
            this.dvGeneralA4.Table = this.dsCommon.GeneralA4;
            // 
            // FrmInventoryPriceG
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(696, 411);
            this.Controls.Add(this.tabControl1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.helpProvider.SetHelpKeyword(this, "html\\costing_and_budgeting\\inventory_price_adjustment.htm");
            this.helpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmInventoryPriceG";
            this.helpProvider.SetShowHelp(this, true);
            this.Tag = "PriceAdjustG";
            this.Text = "Inventory Price Adjustment G";
            this.Activated += new System.EventHandler(this.FormActivated);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmInventoryPriceGClosing);
            this.Load += new System.EventHandler(this.FormLoad);
            this.Shown += new System.EventHandler(this.FormShow);
            this.BackColorChanged += new System.EventHandler(this.FormControlBackColorChange);
            this.Enter += new System.EventHandler(this.FormActivated);
            ((System.ComponentModel.ISupportInitialize)(this.dvInventoryAdj)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsAdjInventoryPrice)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tbcPG1.ResumeLayout(false);
            this.doublePanel3.ResumeLayout(false);
            this.gbDetail.ResumeLayout(false);
            this.gbDetail.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl)).EndInit();
            this.splitContainerControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvInventoryAdj1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.leSalesType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.leCompany)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.leInventoryLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.leInventoryItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsCommon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvSalesType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvGeneral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvInventoryKit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvGeneralA4)).EndInit();
            this.ResumeLayout(false);

		}
		/// <summary>
		/// Loads in a fixed order: period dates, misc table, lookup lists, command setup,
		/// adjustment rows, then display state and saved layout. Splash progress is advanced
		/// between the steps.
		/// </summary>
		private void FormLoad(object sender, System.EventArgs e)
		{
			ocmdLoadMisc.Connection = FrmMain.ConnectionStd;
			FrmMain.SetGridViewFont(gridView1);
			// The From picker takes StartDate from one Process call and the To picker takes
			// EndDate from a second call with another argument. Together they set the grid tab's
			// default search range.
			GetPeriodSE loGetPeriodSE = new GetPeriodSE();
			loGetPeriodSE.Process("TF");
			dtpEffectivePeriodFrom.Value = loGetPeriodSE.StartDate;
			loGetPeriodSE.Process("*");
			dtpEffectivePeriodTo.Value = loGetPeriodSE.EndDate;
			FrmSplash.piProgress = 30;
			loFrmSplash.Refresh();

			// load misc table
			ocmdLoadMisc.CommandText = "SELECT ControlValue FROM tblControl WHERE ControlID='InventoryGL'";
			// The shared connection is opened only when closed, because opening an OdbcConnection
			// that is already open throws.
			if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
			{
				FrmMain.ConnectionStd.Open();
			}
			try
			{
				// A failing query is ignored. MiscTable then lacks the query's rows, and the
				// lookup lists below get only their fixed leading entries.
				dsCommon.MiscTable.Load(ocmdLoadMisc.ExecuteReader());
			}
			catch
			{
			}
			// The blank-code entry goes in before FillArrayList adds the sales-type rows, so it
			// sits at index 0, which DvInventoryPriceAdjustSave treats as updating the item's own
			// price. If GetWord returns null or empty, a fixed English caption is used.
			string lsString = FrmMain.GetWord("MiscSalesType");
			if (string.IsNullOrEmpty(lsString))
			{
                lsString = "Sales Type";
			}
			loSalesTypeID.Add(new MiscTable("", lsString));

			FillArrayList("Currency", loCurrencyID);
			FillArrayList("Company", loCompanyID);
			FillArrayList("InventoryLocation", loInventoryLocationID);
			FillArrayList("InventoryItem", loInventoryItemID);
			FillArrayList("SalesType", loSalesTypeID);
			// The company and location lists, in combo and grid form alike, begin with the "ALL"
			// entry added by FillArrayList.
			FillArrayList("Company", loCompanyIDGrid);
			FillArrayList("InventoryLocation", loInventoryLocationIDGrid);
			FillArrayList("InventoryItem", loInventoryItemIDGrid);
			// Clone is a shallow copy, so the grid list is a new ArrayList holding the same
			// MiscTable objects, blank entry included.
			loSalesTypeIDGrid = (ArrayList)loSalesTypeID.Clone();
			// An ArrayList raises no change notifications, so each combo shows what its list holds
			// when DataSource is assigned. The lists are therefore filled first.
			cbCompanyID.DataSource = loCompanyID;
			cbInventoryLocationID.DataSource = loInventoryLocationID;
			cbInventoryItemID.DataSource = loInventoryItemID;
			cbCurrencyID.DataSource = loCurrencyID;
			cbSalesTypeID.DataSource = loSalesTypeID;
			leCompany.DataSource = loCompanyIDGrid;
			leInventoryLocation.DataSource = loInventoryLocationIDGrid;
			leInventoryItem.DataSource = loInventoryItemIDGrid;
			leSalesType.DataSource = loSalesTypeIDGrid;
			// An empty table name is set as the filter so that, once the lists are built,
			// dvGeneral no longer shows the last list's rows.
			dvGeneral.RowFilter = "TableName=''";
			// Commands must be prepared before rows load, because SetValueFromDataView calls
			// LoadInventoryItem, which runs ocmdGetItem.
			InitializeCommand();

			// load data from sql
			FrmSplash.piProgress = 80;
			loFrmSplash.Refresh();
			OdbcCommand lodcmdInventoryPriceAdj = new OdbcCommand();
			lodcmdInventoryPriceAdj.Connection = FrmMain.ConnectionStd;
			// Loads unposted adjustments whose Date is today or later, newest first.
			// FrmMain.pszFalse is inserted into the SQL text as the PostedFlag comparison value.
			lodcmdInventoryPriceAdj.CommandText = "SELECT * FROM tblInventoryAdj WHERE PostedFlag=" + FrmMain.pszFalse +
				" AND Date>=? ORDER BY Date DESC,Account DESC,ItemAdjustmentID DESC";
			// ODBC binds "?" markers by position, so the parameter's name need not match the Date
			// column it fills.
			lodcmdInventoryPriceAdj.Parameters.Add("RevisionDate",OdbcType.DateTime);
			lodcmdInventoryPriceAdj.Parameters["RevisionDate"].Value = DateTime.Today;
			if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
			{
				FrmMain.ConnectionStd.Open();
			}	
			try
			{
				// Load errors are swallowed and leave the detail view empty. The connection is
				// closed right after either way.
				dsAdjInventoryPrice.InventoryPriceAdj.Load(lodcmdInventoryPriceAdj.ExecuteReader());
			}
			catch
			{}
			FrmMain.ConnectionStd.Close();
			// Fills the unbound date pickers and the item list for the row the view is on after
			// loading. With no rows it does nothing.
			SetValueFromDataView();

			loFrmSplash.Refresh();

			Cursor.Current = Cursors.Default;
			// From here on, moving through rows refreshes the detail fields.
			lbLoadValue = true;
			doublePanel3.BringToFront();
			FrmSplash.piProgress = 100;
			loFrmSplash.Refresh();
			//-----------------------------
			lbBackColor = this.BackColor;
			// Stored so later resets return the toolbar to this state rather than to an edit
			// state.
			lbtToolBarButtonEnabled=LorveNiaEnum.RefreshToolbarText.EnableAllExceptSaveRestoreRecurring;
			RefreshColorCompany(lbtToolBarButtonEnabled);
			loFrmSplash.Dispose();
			// Reformats the bound number boxes. Empty or unparsable text becomes 0.
			FormatTextBoxes();
			// Registered only now, so FormShow runs on every later resize. Each run reapplies
			// font-based sizing and clears combo text highlighting.
			this.SizeChanged += new EventHandler(FormShow);
			// Read Back Form State from Registry
			loGeneralPurpose.GetFormState(this);
			// With false, the current layout is first written to lmsLayout and then the registry
			// layout is restored. A reset can then return to the layout the form started with.
			GridViewSaveFormState(false);
			// FrmMain.pbIsMaximized is kept up to date by WndProc. When it is set, the FormShow
			// steps are also applied here.
			if (FrmMain.pbIsMaximized)
			{
				FormShow(this, new EventArgs());
			}
		}

		/// <summary>
		/// Fills every caption from FrmMain.GetWord. The grid captions copy label texts, so the
		/// labels are set first.
		/// </summary>
		public void LoadLabel()
		{
			lbCompanyID.Text = FrmMain.GetWord("CompanyID");
			lbInventoryLocationID.Text = FrmMain.GetWord("InventoryLocationID");
			lbInventoryItemID.Text = FrmMain.GetWord("InventoryItemID");
			lbCurrencyID.Text = FrmMain.GetWord("CurrencyID");
			lbDate.Text = FrmMain.GetWord("EffectivePeriod");
			lbInventoryQuantity.Text = FrmMain.GetWord("CurrentQty");
			lbUnitCost.Text = FrmMain.GetWord("AvgUnitCost");
			lbNewQuantity.Text = FrmMain.GetWord("Quantity");
			lbNewUnitCost.Text = FrmMain.GetWord("MiscNewUnitCost");
			lbEffectivePeriodFrom.Text = FrmMain.GetWord("EffectivePeriod");
			lbEffectivePeriodTo.Text = FrmMain.GetWord("To");
			lbDateTo.Text = lbEffectivePeriodTo.Text;
			lbNewAverageUnitCost.Text = FrmMain.GetWord("NewAvgUnitCost");
			lbSalesTypeID.Text = FrmMain.GetWord("SalesType");
			lbAdjustedUnitCost.Text = FrmMain.GetWord("AdjustedUnitCost");
			// tabPage
			tbcPG1.Text = FrmMain.GetWord("Report");
			tabPage1.Text = FrmMain.GetWord("Transaction");
			// gridControl
			colEffectivePeriodFrom.Caption = lbDate.Text;
			colSalesTypeID.Caption = lbSalesTypeID.Text;
			colAdjustedUnitCost.Caption = lbAdjustedUnitCost.Text;
			colNewAverageUnitCost.Caption = lbNewAverageUnitCost.Text;
			// The new-unit-cost column uses its own word rather than the label text.
			colNewUnitCost.Caption = FrmMain.GetWord("NewUnitCost");
			colCompanyID.Caption = lbCompanyID.Text;
			colInventoryLocationID.Caption = lbInventoryLocationID.Text;
			colInventoryItemID.Caption = lbInventoryItemID.Text;
			cbInventoryControl.Text = FrmMain.GetWord("InventoryControl");
			// ToolTip
			loToolTip.SetToolTip(cbInventoryControl,FrmMain.GetWord("InventoryAdjustment"));
			loToolTip.SetToolTip(btGetStock,FrmMain.GetWord("EntryToGLAccount"));
			// When the font has changed, control sizes are saved against the form's reference
			// width and height.
			if (FrmMain.pbFontChange)
			{
				loGeneralPurpose.ControlsSizeSave(this,liFormWidth,liFormHeight);
			}
		}
		#endregion constructor, destructor & Initialize

		#region Control Event

		/// <summary>
		/// Also wired to the form's Enter event, so returning to this MDI child reapplies the
		/// toolbar state for the shown tab.
		/// </summary>
		private void FormActivated(object sender, System.EventArgs e)
		{
			TabControlClick(sender,e);
		}

		/// <summary>
		/// Gives every command the shared connection and builds its SQL and parameters. It runs
		/// once from FormLoad. Parameters.Add appends, so a second call would give each command a
		/// doubled parameter list.
		/// </summary>
		private void InitializeCommand()
		{
			ocmdInsert.Connection = FrmMain.ConnectionStd;
			ocmdInsertSalesPrice.Connection = FrmMain.ConnectionStd;
			ocmdUpdate.Connection = FrmMain.ConnectionStd;
			ocmdDelete.Connection = FrmMain.ConnectionStd;
			ocmdGetPriceAdjustment.Connection = FrmMain.ConnectionStd;
			ocmdGetNewID.Connection = FrmMain.ConnectionStd;
			ocmdGetInventoryOnHand.Connection = FrmMain.ConnectionStd;
			ocmdGetKit.Connection = FrmMain.ConnectionStd;
			ocmdCloseSalesPrice.Connection = FrmMain.ConnectionStd;
			ocmdUpdateItemPrice.Connection = FrmMain.ConnectionStd;
			ocmdGetUnposted.Connection = FrmMain.ConnectionStd;
			ocmdGetItem.Connection = FrmMain.ConnectionStd;

			// Returns the highest ID that matches company, location, item and RevisionDate.
			// InsertPriceAdjustment runs it right after inserting with the same timestamp.
			ocmdGetNewID.CommandText = "SELECT MAX(ItemAdjustmentID) FROM tblInventoryAdj WHERE CompanyID=? AND InventoryLocationID=? AND InventoryItemID=? AND RevisionDate=?";
			ocmdGetNewID.Parameters.Add("CompanyID", OdbcType.NVarChar, 15);
			ocmdGetNewID.Parameters.Add("InventoryLocationID", OdbcType.NVarChar, 15);
			ocmdGetNewID.Parameters.Add("InventoryItemID", OdbcType.NVarChar, 15);
			ocmdGetNewID.Parameters.Add("RevisionDate", OdbcType.DateTime);

			// Total cost is computed in SQL as quantity on hand times average unit cost.
			// LoadCurrentStock then divides it back into a rounded unit cost.
			ocmdGetInventoryOnHand.CommandText = "SELECT QuantityOnHand,QuantityOnHand*AverageUnitCost AS TotalCost FROM tblStockAtLocation WHERE CompanyID=? AND InventoryLocationID=? " +
				"AND InventoryItemID=?";
			ocmdGetInventoryOnHand.Parameters.Add("CompanyID", OdbcType.NVarChar, 15);
			ocmdGetInventoryOnHand.Parameters.Add("InventoryLocationID", OdbcType.NVarChar, 15);
			ocmdGetInventoryOnHand.Parameters.Add("InventoryItemID", OdbcType.NVarChar, 15);

			ocmdGetKit.CommandText = "SELECT * FROM tblInventoryKit WHERE CompanyID=? AND InventoryLocationID=? AND InventoryItemID=?";
			ocmdGetKit.Parameters.Add("CompanyID", OdbcType.NVarChar, 15);
			ocmdGetKit.Parameters.Add("InventoryLocationID", OdbcType.NVarChar, 15);
			ocmdGetKit.Parameters.Add("InventoryItemID", OdbcType.NVarChar, 15);

			// Used by LocateItemAdjustment. It selects a half-open range on EffectivePeriodFrom,
			// on or after ApplyFrom and strictly before ApplyTo, newest first.
			ocmdGetPriceAdjustment.CommandText = "SELECT * FROM tblInventoryAdj WHERE EffectivePeriodFrom>=? AND EffectivePeriodFrom<? " +
				"ORDER BY EffectivePeriodFrom DESC,ItemAdjustmentID DESC";
			ocmdGetPriceAdjustment.Parameters.Add("ApplyFrom", OdbcType.DateTime, 0);
			ocmdGetPriceAdjustment.Parameters.Add("ApplyTo", OdbcType.DateTime, 0);

			ocmdGetUnposted.CommandText = "SELECT * FROM tblInventoryAdj WHERE PostedFlag=" + FrmMain.pszFalse + " AND EffectivePeriodFrom>=? AND EffectivePeriodFrom<?";
			ocmdGetUnposted.Parameters.Add("ApplyFrom", OdbcType.DateTime, 0);
			ocmdGetUnposted.Parameters.Add("ApplyTo", OdbcType.DateTime, 0);

			// The sixteen parameters are added in the order of the column list, because ODBC
			// matches them to the "?" markers by position.
			ocmdInsert.CommandText = "INSERT INTO tblInventoryAdj (RevisionBy,CompanyID,InventoryLocationID,InventoryItemID,InventoryQuantity,UnitCost,NewUnitCost," +
				"NewQuantity,NewAverageUnitCost,AdjustedUnitCost,SalesTypeID,EffectivePeriodFrom,EffectivePeriodTo,CurrencyID,InventoryControl,RevisionDate) " +
				"VALUES(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
			ocmdInsert.Parameters.Add("RevisionBy", OdbcType.NVarChar, 10);
			ocmdInsert.Parameters.Add("CompanyID", OdbcType.NVarChar, 15);
			ocmdInsert.Parameters.Add("InventoryLocationID", OdbcType.NVarChar, 15);
			ocmdInsert.Parameters.Add("InventoryItemID", OdbcType.NVarChar, 15);
			ocmdInsert.Parameters.Add("InventoryQuantity", OdbcType.Double);
			ocmdInsert.Parameters.Add("UnitCost", OdbcType.Double);
			ocmdInsert.Parameters.Add("NewUnitCost", OdbcType.Double);
			ocmdInsert.Parameters.Add("NewQuantity", OdbcType.Double);
			ocmdInsert.Parameters.Add("NewAverageUnitCost", OdbcType.Double);
			ocmdInsert.Parameters.Add("AdjustedUnitCost", OdbcType.Double);
			ocmdInsert.Parameters.Add("SalesTypeID", OdbcType.NVarChar, 15);
			ocmdInsert.Parameters.Add("EffectivePeriodFrom", OdbcType.DateTime, 0);
			ocmdInsert.Parameters.Add("EffectivePeriodTo", OdbcType.DateTime, 0);
			ocmdInsert.Parameters.Add("CurrencyID", OdbcType.NVarChar, 15);
			ocmdInsert.Parameters.Add("InventoryControl", OdbcType.Bit);
			ocmdInsert.Parameters.Add("RevisionDate", OdbcType.DateTime);

			// ItemAdjustmentID is added last because its marker is the one in the WHERE clause,
			// after the sixteen SET markers.
			ocmdUpdate.CommandText = "UPDATE tblInventoryAdj SET RevisionBy=?,CompanyID=?,InventoryLocationID=?,InventoryItemID=?,InventoryQuantity=?,UnitCost=?," +
				"NewUnitCost=?,NewQuantity=?,NewAverageUnitCost=?,AdjustedUnitCost=?,SalesTypeID=?,EffectivePeriodFrom=?,EffectivePeriodTo=?,CurrencyID=?," +
				"InventoryControl=?,RevisionDate=? WHERE ItemAdjustmentID=?";
			ocmdUpdate.Parameters.Add("RevisionBy", OdbcType.NVarChar, 10);
			ocmdUpdate.Parameters.Add("CompanyID", OdbcType.NVarChar, 15);
			ocmdUpdate.Parameters.Add("InventoryLocationID", OdbcType.NVarChar, 15);
			ocmdUpdate.Parameters.Add("InventoryItemID", OdbcType.NVarChar, 15);
			ocmdUpdate.Parameters.Add("InventoryQuantity", OdbcType.Double);
			ocmdUpdate.Parameters.Add("UnitCost", OdbcType.Double);
			ocmdUpdate.Parameters.Add("NewUnitCost", OdbcType.Double);
			ocmdUpdate.Parameters.Add("NewQuantity", OdbcType.Double);
			ocmdUpdate.Parameters.Add("NewAverageUnitCost", OdbcType.Double);
			ocmdUpdate.Parameters.Add("AdjustedUnitCost", OdbcType.Double);
			ocmdUpdate.Parameters.Add("SalesTypeID", OdbcType.NVarChar, 15);
			ocmdUpdate.Parameters.Add("EffectivePeriodFrom", OdbcType.DateTime, 0);
			ocmdUpdate.Parameters.Add("EffectivePeriodTo", OdbcType.DateTime, 0);
			ocmdUpdate.Parameters.Add("CurrencyID", OdbcType.NVarChar, 15);
			ocmdUpdate.Parameters.Add("InventoryControl", OdbcType.Bit);
			ocmdUpdate.Parameters.Add("RevisionDate", OdbcType.DateTime);
			ocmdUpdate.Parameters.Add("ItemAdjustmentID", OdbcType.Int);

			ocmdDelete.CommandText = "DELETE FROM tblInventoryAdj WHERE ItemAdjustmentID=?";
			ocmdDelete.Parameters.Add("ItemAdjustmentID", OdbcType.Int);

			// The parameters named KitItemID and Code fill the InventoryItemID and SalesTypeID
			// columns by position. The kit item ID may be up to 40 characters.
			ocmdInsertSalesPrice.CommandText = "INSERT INTO tblSalesPrice (RevisionBy,InventoryItemID,SalesTypeID,UnitPrice,EffectivePeriodFrom,EffectivePeriodTo,CurrencyID,RevisionDate) " +
				"VALUES(?,?,?,?,?,?,?,?)";
			ocmdInsertSalesPrice.Parameters.Add("RevisionBy", OdbcType.NVarChar, 10);
			ocmdInsertSalesPrice.Parameters.Add("KitItemID", OdbcType.NVarChar, 40);
			ocmdInsertSalesPrice.Parameters.Add("Code", OdbcType.NVarChar, 15);
			ocmdInsertSalesPrice.Parameters.Add("UnitPrice", OdbcType.Double);
			ocmdInsertSalesPrice.Parameters.Add("EffectivePeriodFrom", OdbcType.DateTime, 0);
			ocmdInsertSalesPrice.Parameters.Add("EffectivePeriodTo", OdbcType.DateTime, 0);
			ocmdInsertSalesPrice.Parameters.Add("CurrencyID", OdbcType.NVarChar, 15);
			ocmdInsertSalesPrice.Parameters.Add("RevisionDate", OdbcType.DateTime);

			// Ends open prices for one item and sales type. Every row whose EffectivePeriodTo is
			// later than the EffectiveDate parameter gets the first parameter as its new end date.
			ocmdCloseSalesPrice.CommandText = "UPDATE tblSalesPrice SET EffectivePeriodTo=? WHERE InventoryItemID=? AND SalesTypeID=? AND EffectivePeriodTo>?";
			ocmdCloseSalesPrice.Parameters.Add("EffectivePeriodTo", OdbcType.DateTime, 0);
			ocmdCloseSalesPrice.Parameters.Add("KitItemID", OdbcType.NVarChar, 40);
			ocmdCloseSalesPrice.Parameters.Add("Code", OdbcType.NVarChar, 15);
			ocmdCloseSalesPrice.Parameters.Add("EffectiveDate", OdbcType.DateTime, 0);

			// InventoryItemID is aliased as Code, so the reader exposes the Code, Description and
			// Description2 fields that LoadInventoryItem turns into MiscTable entries.
			ocmdGetItem.CommandText = "SELECT InventoryItemID AS Code,Description,Description2 FROM tblStockAtLocation WHERE CompanyID=? AND InventoryLocationID=?";
			ocmdGetItem.Parameters.Add("CompanyID", OdbcType.NVarChar, 15);
			ocmdGetItem.Parameters.Add("InventoryLocationID", OdbcType.NVarChar, 15);

			// Writes one sales price onto the stock row for a single company, location and item.
			ocmdUpdateItemPrice.CommandText = "UPDATE tblStockAtLocation SET SalesPrice=? WHERE CompanyID=? AND InventoryLocationID=? AND InventoryItemID=?";
			ocmdUpdateItemPrice.Parameters.Add("SalesPrice", OdbcType.Double);
			ocmdUpdateItemPrice.Parameters.Add("CompanyID", OdbcType.NVarChar, 15);
			ocmdUpdateItemPrice.Parameters.Add("InventoryLocationID", OdbcType.NVarChar, 15);
			ocmdUpdateItemPrice.Parameters.Add("InventoryItemID", OdbcType.NVarChar, 15);
		}

		#endregion Control Event

		#region Record Tool Bar Event

		/// <summary>
		/// The toolbar signals a command by changing the form's back colour. The first change only
		/// arms the flag and returns. The second change restores the saved colour and runs the
		/// command held in FrmMain.pToolBar. Each toolbar action must therefore cause two colour
		/// changes, or every other action is skipped.
		/// </summary>
		private void FormControlBackColorChange(object sender, System.EventArgs e)
		{
			if (!lbBackColorChange)
			{
				lbBackColorChange = true;
				return;
			}
			lbBackColorChange = false;
			this.BackColor = lbBackColor;
			// The command to run comes from FrmMain.pToolBar. Values not listed fall to the
			// default case and do nothing.
			switch (FrmMain.pToolBar)
			{
				case LorveNiaEnum.TableMovementText.MoveFirst:
					// Unsaved edits are resolved first, so moving the position never silently
					// drops a pending change.
					CheckSaveChanges();
					// Setting Position on a CurrencyManager clamps it to the row range, so
					// MovePrevious on the first row and MoveNext on the last leave the position
					// unchanged.
					this.BindingContext[dvInventoryAdj].Position = 0;
					FormatTextBoxes();
					return;
				case LorveNiaEnum.TableMovementText.MovePrevious:
					CheckSaveChanges();
					this.BindingContext[dvInventoryAdj].Position = this.BindingContext[dvInventoryAdj].Position - 1;
					FormatTextBoxes();
					return;
				case LorveNiaEnum.TableMovementText.MoveNext:
					CheckSaveChanges();
					this.BindingContext[dvInventoryAdj].Position = this.BindingContext[dvInventoryAdj].Position + 1;
					FormatTextBoxes();
					return;
				case LorveNiaEnum.TableMovementText.MoveLast:
					CheckSaveChanges();
					this.BindingContext[dvInventoryAdj].Position = this.BindingContext[dvInventoryAdj].Count - 1;
					FormatTextBoxes();
					return;
				case LorveNiaEnum.TableMovementText.RecordAdd:
					CheckSaveChanges();
					// Both positions are captured around EndCurrentEdit so the row being left and
					// the row reached after committing can be told apart.
					liPositionCurrent = this.BindingContext[dvInventoryAdj].Position;
					try
					{
						// Commits the row being edited before a new one is added. If the commit
						// fails, the message is shown and no row is added.
						this.BindingContext[dvInventoryAdj].EndCurrentEdit();
					}
					catch (Exception eError)
					{
						MessageBox.Show(eError.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
						return;
					}
					liPositionNew = this.BindingContext[dvInventoryAdj].Position;
					DvInventoryPriceAdjustInsert();
					return;
				case LorveNiaEnum.TableMovementText.RecordRestore:
					// lbReady is cleared before the restore, which sets it back to true at its
					// end.
					lbReady = false;
					DvInventoryPriceAdjustRestore();
					return;
				case LorveNiaEnum.TableMovementText.RecordSave:
					// An empty company text means no record is being entered, so the save is
					// skipped.
					if (string.IsNullOrEmpty(cbCompanyID.Text))
					{
						return;
					}
					DvInventoryPriceAdjustSave();
					return;
				case LorveNiaEnum.TableMovementText.RecordDelete:
					// The delete runs only when the user answers Yes.
					if (loGeneralPurpose.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_record) == DialogResult.Yes)
					{
						DvInventoryPriceAdjustDelete();
					}
					return;
				case LorveNiaEnum.TableMovementText.Print:
					// Print and preview apply only to the grid tab. On the detail tab they do
					// nothing.
					if (tabControl1.SelectedIndex != 0)
					{
						gridControl1.Print();
					}
					return;
				case LorveNiaEnum.TableMovementText.Preview:
					if (tabControl1.SelectedIndex != 0)
					{
						gridControl1.ShowPrintPreview();
					}
					return;
				default:
					return;
			}
		}

		#region Record Tool Bar Function

		/// <summary>
		/// Moves a displayed row into edit mode. The key, combo and check-box handlers call it only
		/// when neither lbNew nor lbEdit is set.
		/// </summary>
		private void DvInventoryPriceAdjustEdit()
		{
			// With no rows there is nothing to edit. The user either starts a new record or is
			// returned to the restored, cleared state.
			if (dvInventoryAdj.Count == 0)
			{
				loGeneralPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.No_record_found);
				DialogResult ldr = loGeneralPurpose.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_add_new);
				if (ldr == DialogResult.Yes)
				{
					DvInventoryPriceAdjustInsert();
				}
				else
				{
					DvInventoryPriceAdjustRestore();
				}
				return;
			}
			bool lbPosted = false;
			try
			{
				// The posted flag is read from the grid's view at its own binding position. A
				// missing or null value counts as not posted.
				lbPosted = (bool)dvInventoryAdj1[this.BindingContext[dvInventoryAdj1].Position]["PostedFlag"];
			}
			catch
			{
			}
			if (lbPosted)
			{
				loGeneralPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.Can_not_edit_Posted_record);
				return;
			}
			// Edit mode is entered only for unposted rows. The toolbar is then limited to save,
			// restore and delete.
			lbChange = false;
			lbReady = true;
			lbEdit = true;
			// The new position is taken from the grid's binding, not from the detail view.
			liPositionNew = this.BindingContext[dvInventoryAdj1].Position;
			RefreshColorCompany(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
		}

		/// <summary>
		/// Adds a blank row to the detail view, fills its defaults and puts the form into
		/// new-record mode. AddNew moves the position to the new row, so Current below is that row.
		/// </summary>
		private void DvInventoryPriceAdjustInsert()
		{
			cbCompanyID.Select();
			lbNew = true;
			this.BindingContext[dvInventoryAdj].AddNew();

			ldrvTest = (DataRowView)this.BindingContext[dvInventoryAdj].Current;
			ldrvTest.BeginEdit();
			// New rows start with empty company, location and item IDs and inventory control off,
			// so bound combo boxes show no selection until the user picks one.
			ldrvTest["RevisionDate"] = DateTime.Now;
			ldrvTest["InventoryItemID"] = "";
			ldrvTest["InventoryLocationID"] = "";
			ldrvTest["CompanyID"] = "";
			ldrvTest["InventoryControl"] = false;
			ldrvTest.EndEdit();
			lbChange = true;
			lsItemAdjustmentID = string.Empty;
			cbCompanyID.Select();
			// The date pickers are unbound, so they are set here from the shared working date.
			dtpDate.Value = FrmMain.pdDate;
			// A new adjustment is effective from the working date for ten years by default.
			dtpDateTo.Value = FrmMain.pdDate.AddYears(10);
			// Runs after the defaults are set. It resets the number boxes to zero and clears the
			// combo selections for the new row.
			ClearValue();
			RefreshColorCompany(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
		}

		/// <summary>
		/// Validates the entry, writes it in one transaction, then clears the edit state. A
		/// rejected or failed save returns early without clearing lbNew or lbEdit, so the record
		/// stays in its edit state.
		/// </summary>
		private void DvInventoryPriceAdjustSave()
		{
			// Because lbChange is cleared first, navigating after a rejected save does not prompt
			// again for this change.
			lbChange = false;
			lbReady = false;
			cbCompanyID.Select();
			// An unselected combo falls back to its first entry. For locations this is the "ALL"
			// entry added by FillArrayList.
			if (cbInventoryItemID.SelectedIndex == -1)
			{
				cbInventoryItemID.SelectedIndex = 0;
			}
			if (cbInventoryLocationID.SelectedIndex == -1)
			{
				cbInventoryLocationID.SelectedIndex = 0;
			}
			// Pending control edits are pushed into the row before values are read from it.
			this.BindingContext[dvInventoryAdj].EndCurrentEdit();
			double ldUnitPrice = 0;
			try
			{
				// The text box is read rather than the row, so the value checked is the one on
				// screen.
				ldUnitPrice = double.Parse(tbAdjustedUnitCost.Text);
			}
			catch
			{
			}
			// The price must be nonzero and a sales type chosen. A text that does not parse counts
			// as zero, so it is rejected. The bitwise "|" evaluates both sides.
			if (ldUnitPrice == 0 | cbSalesTypeID.SelectedIndex == -1)
			{
				loGeneralPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.Invalid_UnitPrice);
				return;
			}
			// Kit rows are loaded before the transaction opens, because LoadInventoryKit opens and
			// closes the shared connection itself.
			if (cbInventoryControl.Checked)
			{
				LoadInventoryKit();
			}
			lbReady = false;
			// lbOK is set true before any write. Only a helper's failure sets it false, and the
			// commit below needs it to be true.
			lbOK = true;
			// A single timestamp is used as RevisionDate for every row written in this save.
			// InsertPriceAdjustment relies on it to find the new row's ID.
			FrmMain.pdTimeStamp = loGeneralPurpose.GetTimeStamp();
			if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
			{
				FrmMain.ConnectionStd.Open();
			}
			// The insert or update and any price changes share one transaction. Each helper rolls
			// back and clears lbOK on failure, so the steps after it are skipped.
			FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(IsolationLevel.ReadCommitted);
			// The row to write is taken after the transaction starts. LoadInventoryKit above also
			// reassigns ldrvTest, to the same current row.
			ldrvTest = (DataRowView)this.BindingContext[dvInventoryAdj].Current;
			// A new row is inserted and then given its database ID. An existing row is updated by
			// its ID.
			if (lbNew)
			{
				ocmdInsert.Transaction = FrmMain.pTransaction;
				ocmdGetNewID.Transaction = FrmMain.pTransaction;
				InsertPriceAdjustment();
			}
			else
			{
				ocmdUpdate.Transaction = FrmMain.pTransaction;
				UpdatePriceAdjustment();
			}
			// The single "&" still evaluates lbOK, so no price step runs after the adjustment
			// write has failed.
			if (cbInventoryControl.Checked & lbOK)
			{
				// Index 0 is the blank sales-type entry added first in FormLoad. Choosing it
				// updates the item's own sales price at the location. Any other type writes dated
				// sales-price rows for the kit items.
				if (cbSalesTypeID.SelectedIndex == 0)
				{
					UpdateItemPrice();
				}
				else
				{
					InsertSalesPrice();
				}
			}
			if (lbOK)
			{
				try
				{
					FrmMain.pTransaction.Commit();
					// The row gets the exact timestamp written to the database only after the
					// commit succeeds.
					ldrvTest["RevisionDate"] = FrmMain.pdTimeStamp;
					ldrvTest.EndEdit();
				}
				catch (Exception eError)
				{
					FrmMain.pTransaction.Rollback();
					MessageBox.Show(eError.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
					lbOK = false;
				}
			}
			// The connection is closed whether or not the save succeeded.
			FrmMain.ConnectionStd.Close();
			if (!lbOK)
			{
				return;
			}
			// Adjustments saved with inventory control on are taken out of the local view after
			// saving.
			if (cbInventoryControl.Checked)
			{
				// Removing the row moves the view's position. With lbLoadValue set, this refreshes
				// the fields from the row that is now current.
				int liPosition = this.BindingContext[dvInventoryAdj].Position;
				this.BindingContext[dvInventoryAdj].RemoveAt(liPosition);
			}
			// Accepting changes marks the local rows as matching the database, so a later restore
			// does not undo the save.
			dvInventoryAdj.Table.AcceptChanges();
			lbNew = false;
			lbEdit = false;
			lbChange = false;
			lbReady = true;
			lbComboBoxChanged = false;
			lbCheckBoxChanged = false;
			lbLoadValue = true;
			if (dvInventoryAdj.Count == 0)
			{
				ClearValue();
			}
			cbCompanyID.Select();
			FormatTextBoxes();
			RefreshColorCompany(lbtToolBarButtonEnabled);
		}

		/// <summary>
		/// Dates are stored as date only. The item ID comes from the combo because
		/// cbInventoryItemID has no data binding.
		/// </summary>
		private void InsertPriceAdjustment()
		{
			// Bound fields were committed by the caller's EndCurrentEdit. These three assignments
			// put the unbound values into the row before every field is copied to a parameter.
			ldrvTest["EffectivePeriodFrom"] = dtpDate.Value.Date;
			ldrvTest["EffectivePeriodTo"] = dtpDateTo.Value.Date;
			// The caller selects index 0 when nothing is selected, so SelectedValue holds a value
			// here.
			ldrvTest["InventoryItemID"] = cbInventoryItemID.SelectedValue.ToString();
			ldrvTest.EndEdit();
			// RevisionBy is the logged-in employee from FrmMain. RevisionDate is the save's shared
			// timestamp, not the row's own value.
			ocmdInsert.Parameters["RevisionBy"].Value = FrmMain.psEmployee_id;
			ocmdInsert.Parameters["CompanyID"].Value = ldrvTest["CompanyID"];
			ocmdInsert.Parameters["InventoryControl"].Value = ldrvTest["InventoryControl"];
			ocmdInsert.Parameters["InventoryLocationID"].Value = ldrvTest["InventoryLocationID"];
			ocmdInsert.Parameters["InventoryItemID"].Value = ldrvTest["InventoryItemID"];
			ocmdInsert.Parameters["InventoryQuantity"].Value = ldrvTest["InventoryQuantity"];
			ocmdInsert.Parameters["UnitCost"].Value = ldrvTest["UnitCost"];
			ocmdInsert.Parameters["NewUnitCost"].Value = ldrvTest["NewUnitCost"];
			ocmdInsert.Parameters["NewQuantity"].Value = ldrvTest["NewQuantity"];
			ocmdInsert.Parameters["NewAverageUnitCost"].Value = ldrvTest["NewAverageUnitCost"];
			ocmdInsert.Parameters["AdjustedUnitCost"].Value = ldrvTest["AdjustedUnitCost"];
			ocmdInsert.Parameters["SalesTypeID"].Value = ldrvTest["SalesTypeID"];
			ocmdInsert.Parameters["EffectivePeriodFrom"].Value = ldrvTest["EffectivePeriodFrom"];
			ocmdInsert.Parameters["EffectivePeriodTo"].Value = ldrvTest["EffectivePeriodTo"];
			ocmdInsert.Parameters["CurrencyID"].Value = ldrvTest["CurrencyID"];
			ocmdInsert.Parameters["RevisionDate"].Value = FrmMain.pdTimeStamp;
			try
			{
				ocmdInsert.ExecuteNonQuery();
				ocmdGetNewID.Parameters["CompanyID"].Value = ldrvTest["CompanyID"];
				ocmdGetNewID.Parameters["InventoryLocationID"].Value = ldrvTest["InventoryLocationID"];
				ocmdGetNewID.Parameters["InventoryItemID"].Value = ldrvTest["InventoryItemID"];
				ocmdGetNewID.Parameters["RevisionDate"].Value = FrmMain.pdTimeStamp;
				// The new ID is found as the highest ItemAdjustmentID for the same company,
				// location, item and timestamp, read inside the same transaction. This depends on
				// RevisionDate being written with FrmMain.pdTimeStamp just above.
				ldrvTest["ItemAdjustmentID"] = int.Parse(ocmdGetNewID.ExecuteScalar().ToString());
				ldrvTest.EndEdit();
			}
			catch (Exception eError)
			{
				// A failure clears lbOK and rolls back here. The caller then skips further steps
				// and does not commit.
				lbOK = false;
				try
				{
					FrmMain.pTransaction.Rollback();
				}
				catch
				{
				}
				MessageBox.Show(eError.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// Copies the row into ocmdUpdate's parameters the same way InsertPriceAdjustment fills
		/// ocmdInsert. A failure rolls back and clears lbOK for the caller.
		/// </summary>
		private void UpdatePriceAdjustment()
		{
			ldrvTest["EffectivePeriodFrom"] = dtpDate.Value.Date;
			ldrvTest["EffectivePeriodTo"] = dtpDateTo.Value.Date;
			ldrvTest["InventoryItemID"] = cbInventoryItemID.SelectedValue.ToString();
			ldrvTest.EndEdit();
			ocmdUpdate.Parameters["RevisionBy"].Value = FrmMain.psEmployee_id;
			ocmdUpdate.Parameters["CompanyID"].Value = ldrvTest["CompanyID"];
			ocmdUpdate.Parameters["InventoryControl"].Value = ldrvTest["InventoryControl"];
			ocmdUpdate.Parameters["InventoryLocationID"].Value = ldrvTest["InventoryLocationID"];
			ocmdUpdate.Parameters["InventoryItemID"].Value = ldrvTest["InventoryItemID"];
			ocmdUpdate.Parameters["InventoryQuantity"].Value = ldrvTest["InventoryQuantity"];
			ocmdUpdate.Parameters["UnitCost"].Value = ldrvTest["UnitCost"];
			ocmdUpdate.Parameters["NewUnitCost"].Value = ldrvTest["NewUnitCost"];
			ocmdUpdate.Parameters["NewQuantity"].Value = ldrvTest["NewQuantity"];
			ocmdUpdate.Parameters["NewAverageUnitCost"].Value = ldrvTest["NewAverageUnitCost"];
			ocmdUpdate.Parameters["AdjustedUnitCost"].Value = ldrvTest["AdjustedUnitCost"];
			ocmdUpdate.Parameters["SalesTypeID"].Value = ldrvTest["SalesTypeID"];
			ocmdUpdate.Parameters["EffectivePeriodFrom"].Value = ldrvTest["EffectivePeriodFrom"];
			ocmdUpdate.Parameters["EffectivePeriodTo"].Value = ldrvTest["EffectivePeriodTo"];
			ocmdUpdate.Parameters["CurrencyID"].Value = ldrvTest["CurrencyID"];
			ocmdUpdate.Parameters["RevisionDate"].Value = FrmMain.pdTimeStamp;
			// The row is matched by its ItemAdjustmentID, so every key column may change during an
			// edit.
			ocmdUpdate.Parameters["ItemAdjustmentID"].Value = ldrvTest["ItemAdjustmentID"];
			try
			{
				ocmdUpdate.ExecuteNonQuery();
			}
			catch (Exception eError)
			{
				lbOK = false;
				try
				{
					FrmMain.pTransaction.Rollback();
				}
				catch
				{
				}
				MessageBox.Show(eError.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// Runs inside the caller's transaction when inventory control is on and the blank sales
		/// type is chosen.
		/// </summary>
		private void UpdateItemPrice()
		{
			ocmdUpdateItemPrice.Transaction = FrmMain.pTransaction;
			// The adjusted unit cost becomes the item's sales price at this company and location.
			ocmdUpdateItemPrice.Parameters["SalesPrice"].Value = ldrvTest["AdjustedUnitCost"];
			ocmdUpdateItemPrice.Parameters["CompanyID"].Value = ldrvTest["CompanyID"];
			ocmdUpdateItemPrice.Parameters["InventoryLocationID"].Value = ldrvTest["InventoryLocationID"];
			ocmdUpdateItemPrice.Parameters["InventoryItemID"].Value = ldrvTest["InventoryItemID"];
			try
			{
				// lbOK is checked again because an earlier step may already have rolled back the
				// transaction.
				if (lbOK)
				{
					ocmdUpdateItemPrice.ExecuteNonQuery();
				}
			}
			catch (Exception eError)
			{
				lbOK = false;
				try
				{
					FrmMain.pTransaction.Rollback();
				}
				catch
				{
				}
				MessageBox.Show(eError.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// Runs inside the caller's transaction when inventory control is on and a real sales type
		/// is chosen. It uses the kit rows that DvInventoryPriceAdjustSave loaded into
		/// dvInventoryKit. It first ends each kit item's existing prices, then adds one new price
		/// per kit item.
		/// </summary>
		private void InsertSalesPrice()
		{
			// If nothing is selected the sales type stays an empty string.
			string lsSalesTypeID = "";
			try
			{
				lsSalesTypeID = cbSalesTypeID.SelectedValue.ToString();
			}
			catch
			{
			}
			ocmdInsertSalesPrice.Transaction = FrmMain.pTransaction;
			ocmdCloseSalesPrice.Transaction = FrmMain.pTransaction;
			// Open prices end on the day before the new start. For example, a start of 1 March
			// closes earlier rows at 28 or 29 February. Only rows whose end date is later than
			// that are shortened. Dates pass through ToShortDateString to drop the time part.
			DateTime ldDateClose = DateTime.Parse(dtpDate.Value.AddDays(-1).ToShortDateString());
			DateTime ldDateTo = DateTime.Parse(dtpDateTo.Value.ToShortDateString());
			DateTime ldDateFrom = DateTime.Parse(dtpDate.Value.ToShortDateString());
			// close the previous prices of the kit items
			for (int i = 0; i < dvInventoryKit.Count; i++)
			{
				ocmdCloseSalesPrice.Parameters["EffectivePeriodTo"].Value = ldDateClose;
				// The item whose price is closed is the kit row's KitItemID, not the adjusted item
				// itself.
				ocmdCloseSalesPrice.Parameters["KitItemID"].Value = dvInventoryKit[i]["KitItemID"];
				ocmdCloseSalesPrice.Parameters["Code"].Value = lsSalesTypeID;
				// The same close date is both the new end date and the threshold, so rows already
				// ending on or before it are left alone.
				ocmdCloseSalesPrice.Parameters["EffectiveDate"].Value = ldDateClose;
				try
				{
					if (lbOK)
					{
						ocmdCloseSalesPrice.ExecuteNonQuery();
					}
				}
				catch (Exception eError)
				{
					lbOK = false;
					try
					{
						FrmMain.pTransaction.Rollback();
					}
					catch
					{
					}
					MessageBox.Show(eError.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
					// After a failure the loop stops. The insert loop that follows does nothing
					// because lbOK is now false.
					break;
				}
			}
			// One sales-price row is written per kit item, each using the adjusted cost as its
			// unit price. If the item has no kit rows, nothing is written.
			for (int j = 0; j < dvInventoryKit.Count; j++)
			{
				ocmdInsertSalesPrice.Parameters["RevisionBy"].Value = FrmMain.psEmployee_id;
				ocmdInsertSalesPrice.Parameters["KitItemID"].Value = dvInventoryKit[j]["KitItemID"];
				ocmdInsertSalesPrice.Parameters["Code"].Value = lsSalesTypeID;
				ocmdInsertSalesPrice.Parameters["UnitPrice"].Value = ldrvTest["AdjustedUnitCost"];
				// New price rows run from the picked start date to the picked end date, both
				// without a time part.
				ocmdInsertSalesPrice.Parameters["EffectivePeriodFrom"].Value = ldDateFrom;
				ocmdInsertSalesPrice.Parameters["EffectivePeriodTo"].Value = ldDateTo;
				ocmdInsertSalesPrice.Parameters["CurrencyID"].Value = ldrvTest["CurrencyID"];
				ocmdInsertSalesPrice.Parameters["RevisionDate"].Value = FrmMain.pdTimeStamp;
				try
				{
					if (lbOK)
					{
						ocmdInsertSalesPrice.ExecuteNonQuery();
					}
				}
				catch (Exception eError)
				{
					lbOK = false;
					try
					{
						FrmMain.pTransaction.Rollback();
					}
					catch
					{
					}
					MessageBox.Show(eError.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
					return;
				}
			}
		}

		/// <summary>
		/// Undoes unsaved changes on the current row and returns the form to view mode with the
		/// default toolbar.
		/// </summary>
		private void DvInventoryPriceAdjustRestore()
		{
			lbChange = false;
			lbComboBoxChanged = false;
			// Cancelling the edit and rejecting the row's changes returns it to its last accepted
			// values. A freshly added row is removed this way.
			this.BindingContext[dvInventoryAdj].CancelCurrentEdit();
			if (this.BindingContext[dvInventoryAdj].Position != -1)
			{
				dvInventoryAdj[this.BindingContext[dvInventoryAdj].Position].Row.RejectChanges();
			}
			// With no rows left, the unbound fields and combo selections are cleared.
			if (dvInventoryAdj.Count == 0)
			{
				ClearValue();
			}
			lbNew = false;
			lbEdit = false;
			lbChange = false;
			cbCompanyID.Select();
			FormatTextBoxes();
			lbNew = false;
			lbEdit = false;
			lbChange = false;
			lbReady = true;
			lbComboBoxChanged = false;
			lbCheckBoxChanged = false;
			lbLoadValue = true;
			RefreshColorCompany(lbtToolBarButtonEnabled);
		}

		/// <summary>
		/// Deletes the current adjustment from the database and then from the local view. The
		/// caller asks the user to confirm first.
		/// </summary>
		private void DvInventoryPriceAdjustDelete()
		{
			int liPosition = this.BindingContext[dvInventoryAdj].Position;
			if (liPosition == -1)
			{
				return;
			}
			if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
			{
				FrmMain.ConnectionStd.Open();
			}
			// The database row is deleted first. The local row is removed only if that succeeds.
			// Any error leaves both in place without a message.
			ocmdDelete.Parameters["ItemAdjustmentID"].Value = dvInventoryAdj[liPosition]["ItemAdjustmentID"];
			try
			{
				ocmdDelete.ExecuteNonQuery();
				// Deleting through the DataRowView removes the row from the view at once, which
				// moves the position.
				dvInventoryAdj[liPosition].Delete();
			}
			catch
			{
			}
			FrmMain.ConnectionStd.Close();
			cbCompanyID.Select();
			if (dvInventoryAdj.Count == 0)
			{
				ClearValue();
			}
			FormatTextBoxes();
			lbNew = false;
			lbEdit = false;
			lbChange = false;
			lbReady = true;
			lbComboBoxChanged = false;
			lbCheckBoxChanged = false;
			lbLoadValue = true;
			RefreshColorCompany(lbtToolBarButtonEnabled);
		}

		/// <summary>
		/// Called before every move and before adding. If a new or edited row has pending changes,
		/// the user chooses between save and restore. Pending changes outside those modes are
		/// restored without asking. With no rows, nothing is asked.
		/// </summary>
		private void CheckSaveChanges()
		{
			if (lbChange)
			{
				if (this.BindingContext[dvInventoryAdj].Count != 0)
				{
					if (lbNew || lbEdit)
					{
						ldDialogResult = loGeneralPurpose.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_save_changes);
						if (ldDialogResult == DialogResult.No)
						{
							lbReady = false;
							DvInventoryPriceAdjustRestore();
						}
						else
						{
							DvInventoryPriceAdjustSave();
						}
					}
					else
					{
						DvInventoryPriceAdjustRestore();
					}
				}
			}
			// After any navigation check, position changes reload the detail fields through
			// lbLoadValue.
			lbReady = false;
			lbLoadValue = true;
		}

		#endregion Record Tool Bar Function

		/// <summary>
		/// Applies a toolbar state through GeneralPurpose.RefreshColor and always passes an empty
		/// string as its last argument.
		/// </summary>
		private void RefreshColorCompany(LorveNiaEnum.RefreshToolbarText ltPTX)
		{
			loGeneralPurpose.RefreshColor(this, ltPTX,"");
		}

		/// <summary>
		/// Sets the parent's BackColor to another colour and straight back, so its BackColorChanged
		/// can fire while the net colour stays the same. If the parent is already that colour,
		/// neither assignment changes it and no event fires.
		/// </summary>
		private void ParentFormRefresh()
		{
			Color lcTmp = this.ParentForm.BackColor;
			this.ParentForm.BackColor = System.Drawing.Color.AliceBlue;
			this.ParentForm.BackColor = lcTmp;
		}

		/// <summary>
		/// Saves form and grid state, sets the menu and toolbar flags in FrmMain, then signals the
		/// parent through ParentFormRefresh.
		/// </summary>
		private void FrmInventoryPriceGClosing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Save size & location in Registry
			loGeneralPurpose.SaveFormState(this, liFormWidth, liFormHeight);
			// The grid layout is stored before the form is torn down.
			GridViewSaveFormState(true);
			// These shared flags are set before ParentFormRefresh, so they are already in place
			// when the parent's colour changes.
			FrmMain.pbMenu = true;
			FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionProductsUP;
			FrmMain.pTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAll;
			ParentFormRefresh();
			// Closing the form disposes it at once.
			base.Dispose();
		}

		/// <summary>
		/// With true, writes the current grid layout to the registry under a key built from the
		/// title, form caption and view name. With false, keeps the current layout in lmsLayout,
		/// then loads the saved one from that key.
		/// </summary>
		private void GridViewSaveFormState(bool bSave)
		{
			if (bSave)
			{
				gridView1.SaveLayoutToRegistry(FrmMain.psTitle+"\\"+this.Text+gridView1.Name);
				return;
			}
			// keep the default layout for a later reset
			lmsLayout.Seek(0, System.IO.SeekOrigin.Begin);
			gridView1.SaveLayoutToStream(lmsLayout);
			lmsLayout.Seek(0, System.IO.SeekOrigin.Begin);
			gridView1.RestoreLayoutFromRegistry(FrmMain.psTitle+"\\"+this.Text+gridView1.Name);
		}

		/// <summary>
		/// Adds a menu item that returns the grid to the layout kept in lmsLayout.
		/// </summary>
		private void GridView1PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
		{
			// The reset entry is added only to the group-panel menu.
			if (e.MenuType != DevExpress.XtraGrid.Views.Grid.GridMenuType.Group) return;
			DevExpress.XtraGrid.Menu.GridViewGroupPanelMenu menu = e.Menu as DevExpress.XtraGrid.Menu.GridViewGroupPanelMenu;
			DevExpress.Utils.Menu.DXMenuItem item = new DevExpress.Utils.Menu.DXMenuItem("Reset Layout", new EventHandler(OnResetGridLayout));
			// The menu is stored on the item's Tag. OnResetGridLayout does not read it.
			item.Tag = e.Menu;
			menu.Items.Add(item);
		}
		
		/// <summary>
		/// Restores the layout captured by GridViewSaveFormState(false).
		/// </summary>
		private void OnResetGridLayout(object sender, EventArgs e)
		{
			// The stream is rewound both before and after reading so it can be restored more than
			// once.
			lmsLayout.Seek(0, System.IO.SeekOrigin.Begin);
			gridView1.RestoreLayoutFromStream(lmsLayout);
			lmsLayout.Seek(0, System.IO.SeekOrigin.Begin);
		}

		/// <summary>
		/// Sets the toolbar for the selected tab. It also runs on activation through FormActivated.
		/// </summary>
		private void TabControlClick(object sender, System.EventArgs e)
		{
			switch (tabControl1.SelectedIndex)
			{
				case 0:
					// While a record is new or being edited, only save and restore stay enabled on
					// the detail tab. The grid tab only allows printing.
					if (lbNew | lbEdit)
					{
						RefreshColorCompany(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
					}
					else
					{
						RefreshColorCompany(this.lbtToolBarButtonEnabled);
					}
					if (dvInventoryAdj.Count == 0)
					{
						ClearValue();
					}
					break;
				case 1:
					RefreshColorCompany(LorveNiaEnum.RefreshToolbarText.PrintOnly);
					break;
			}
		}

		/// <summary>
		/// Copies the current row's period dates into the unbound pickers, recomputes the derived
		/// costs and reloads the item list for the row's company and location.
		/// </summary>
		private void SetValueFromDataView()
		{
			if (dvInventoryAdj.Count > 0)
			{
				ldrvTest = (DataRowView)this.BindingContext[dvInventoryAdj].Current;
				try
				{
					// Rows without valid period dates keep the pickers' current values.
					dtpDate.Value = (DateTime)ldrvTest["EffectivePeriodFrom"];
					dtpDateTo.Value = (DateTime)ldrvTest["EffectivePeriodTo"];
				}
				catch
				{
				}
				// The derived cost boxes are recomputed from the values the text boxes show.
				CalculateAverageUnitCost();
				LoadInventoryItem();
			}
		}

		/// <summary>
		/// Loads the grid tab's rows for the chosen effective-period range into InventoryPriceAdj1,
		/// replacing any rows shown before.
		/// </summary>
		private void LocateItemAdjustment()
		{
			lbComboBoxChanged = false;
			lbCheckBoxChanged = false;
			lbChange = false;
			try
			{
				if (dvInventoryAdj1.Count > 0)
				{
					dsAdjInventoryPrice.InventoryPriceAdj1.Clear();
				}
			}
			catch
			{
			}
			// The upper bound is the day after the chosen end date, because the query uses "<".
			// For example, an end of 31 March becomes less than 1 April, so the whole last day is
			// included.
			DateTime ldDateTo = DateTime.Parse(dtpEffectivePeriodTo.Value.ToShortDateString());
			ldDateTo = ldDateTo.AddDays(1);
			// The start is cut to midnight, so rows from the whole first day are included.
			ocmdGetPriceAdjustment.Parameters["ApplyFrom"].Value = DateTime.Parse(dtpEffectivePeriodFrom.Value.ToShortDateString());
			ocmdGetPriceAdjustment.Parameters["ApplyTo"].Value = ldDateTo;
			if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
			{
				FrmMain.ConnectionStd.Open();
			}
			try
			{
                // Errors while loading leave the grid empty and show no message.
                dsAdjInventoryPrice.InventoryPriceAdj1.Load(ocmdGetPriceAdjustment.ExecuteReader());
			}
			catch
			{
			}
            FrmMain.ConnectionStd.Close();
		}

		/// <summary>
		/// Replaces the InventoryKit rows with those for the current row's company, location and
		/// item. If loading fails, the kit table is left empty and the save's price step writes no
		/// kit prices.
		/// </summary>
		private void LoadInventoryKit()
		{
			try
			{
				if (dvInventoryKit.Count > 0)
				{
					dsAdjInventoryPrice.InventoryKit.Clear();
				}
			}
			catch
			{
			}
			ldrvTest = (DataRowView)this.BindingContext[dvInventoryAdj].Current;
			ocmdGetKit.Parameters["CompanyID"].Value = ldrvTest["CompanyID"];
			ocmdGetKit.Parameters["InventoryLocationID"].Value = ldrvTest["InventoryLocationID"];
			ocmdGetKit.Parameters["InventoryItemID"].Value = ldrvTest["InventoryItemID"];
			if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
			{
				FrmMain.ConnectionStd.Open();
			}
			try
			{
				dsAdjInventoryPrice.InventoryKit.Load(ocmdGetKit.ExecuteReader());
			}
			catch
			{
			}
			FrmMain.ConnectionStd.Close();
		}

		#endregion Record Tool Bar Event

		#region Field Event
		/// <summary>
		/// Shared handler for every position change of the detail view, hooked in the constructor.
		/// </summary>
		private void DvInventoryAdjPositionChanged(object sender, System.EventArgs e)
		{
			// lbLoadValue keeps position changes during load or reset from refreshing the fields
			// too early.
			if (lbLoadValue)
			{
				SetValueFromDataView();
			}
		}

		/// <summary>
		/// Switches a displayed record into edit mode when a character is typed into a bound text
		/// box.
		/// </summary>
		private void TBKeyPress(object sender, KeyPressEventArgs e)
		{
			if (lbNew || lbEdit)
			{
				return;
			}
			// Enter and Escape do not start an edit. Any other key on a displayed record switches
			// it into edit mode.
			if (e.KeyChar == '\r' || e.KeyChar == (char)(int)Keys.Escape)
			{
				return;
			}
			DvInventoryPriceAdjustEdit();
			lbChange = true;
		}

		/// <summary>
		/// Delete on a displayed record starts an edit, because Delete produces no KeyPress. Down
		/// or Return moves focus forward and Up moves it back.
		/// </summary>
		private void TBKeyDown(object sender, KeyEventArgs e)
		{
			if (!lbNew && !lbEdit && e.KeyCode == Keys.Delete)
			{
				DvInventoryPriceAdjustEdit();
				lbChange = true;
				return;
			}
			if ((e.KeyCode == Keys.Down) || (e.KeyCode == Keys.Return))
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
		/// Works like TBKeyDown for the current-quantity box, and adds the F5 shortcut.
		/// </summary>
		private void TbInventoryQuantityKeyDown(object sender, KeyEventArgs e)
		{
			if (!lbNew && !lbEdit && e.KeyCode == Keys.Delete)
			{
				DvInventoryPriceAdjustEdit();
				lbChange = true;
				return;
			}
			if ((e.KeyCode == Keys.Down) || (e.KeyCode == Keys.Return))
			{
				this.ProcessTabKey(true);
				return;
			}
			if (e.KeyCode == Keys.Up)
			{
				this.ProcessTabKey(false);
				return;
			}
			// F5 in the quantity box refills current stock and cost, the same as the stock button.
			if (e.KeyCode == Keys.F5)
			{
				LoadCurrentStock();
			}
		}

		private void CBKeyPress(object sender, KeyPressEventArgs e)
		{
			if (lbNew || lbEdit)
			{
				return;
			}
			if (e.KeyChar == '\r' || e.KeyChar == (char)(int)Keys.Escape)
			{
				return;
			}
			DvInventoryPriceAdjustEdit();
			lbChange = true;
		}

		/// <summary>
		/// Return is turned into a Tab so the focus moves to the next control.
		/// </summary>
		private void CBKeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				SendKeys.Send("{tab}");
			}
			// The flag marks the next index change as user-made. Index changes caused by data
			// binding leave it false and do not start an edit.
			lbComboBoxChanged = true;
		}

		/// <summary>
		/// Used by the currency and item combos. Only a user-made change on a displayed record
		/// starts an edit.
		/// </summary>
		private void CBSelectedIndexChanged(object sender, EventArgs e)
		{
			if (!lbNew && !lbEdit && lbComboBoxChanged)
			{
				DvInventoryPriceAdjustEdit();
				lbChange = true;
			}
		}

		private void CBMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			lbComboBoxChanged = true;
		}

		private void CbInventoryControlMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			lbCheckBoxChanged = true;
		}

		/// <summary>
		/// Starts an edit only when a mouse press has set lbCheckBoxChanged and no edit is active.
		/// </summary>
		private void CBCheckedChanged(object sender, EventArgs e)
		{
			if (!lbNew && !lbEdit && lbCheckBoxChanged)
			{
				DvInventoryPriceAdjustEdit();
			}
			// lbChange is set on every toggle, including ones made by data binding.
			lbChange = true;
		}

		/// <summary>
		/// Shared by the company and location combos.
		/// </summary>
		private void CbCompanyIDSelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (!lbNew && !lbEdit && lbComboBoxChanged)
			{
				DvInventoryPriceAdjustEdit();
				lbChange = true;
			}
			// Changing company or location reloads the item list for that pair.
			if (lbComboBoxChanged)
			{
				LoadInventoryItem();
			}
		}

		/// <summary>
		/// When a number box loses focus after validation, the average and difference are
		/// recomputed and every box is reformatted.
		/// </summary>
		private void TBValidated(object sender, EventArgs e)
		{
			CalculateAverageUnitCost();
			FormatTextBoxes();
		}

		/// <summary>
		/// Paints the grid tab through GeneralPurpose.PaintTab.
		/// </summary>
		private void PanelPaint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			loGeneralPurpose.PaintTab(sender,e);
		}

		/// <summary>
		/// The button on the grid tab runs the range search.
		/// </summary>
		private void BtAutomaticEntryClick(object sender, EventArgs e)
		{
			LocateItemAdjustment();
		}

		/// <summary>
		/// Same action as F5 in the current-quantity box.
		/// </summary>
		private void BtGetStockClick(object sender, EventArgs e)
		{
			LoadCurrentStock();
		}
		#endregion Field Event

		#region Helper function
		/// <summary>
		/// Appends MiscTable entries for one lookup table to poList, reading the rows of dvGeneral
		/// filtered by TableName. The table names passed in are fixed strings from FormLoad.
		/// </summary>
		private void FillArrayList(string psTableName, ArrayList poList)
		{
			// dvGeneral is refiltered for each list. FormLoad resets the filter afterwards.
			dvGeneral.RowFilter = "TableName='" + psTableName + "'";
			// Employee and department lists start with a blank-code "All" entry. Company, location
			// and warehouse lists start with code "ALL". Other lists get no extra entry.
			if (psTableName == "Employee" | psTableName == "Department")
			{
				poList.Add(new MiscTable(string.Empty, FrmMain.GetWord("All")));
			}
			else if (psTableName == "Company" | psTableName == "InventoryLocation" | psTableName == "Warehouse")
			{
				poList.Add(new MiscTable("ALL", FrmMain.GetWord("All")));
			}
			// The count is read through the binding manager of the freshly filtered view, which
			// gives the view's row count.
			int liCount = this.BindingContext[dvGeneral].Count;
			for (int i = 0; i < liCount; i++)
			{
				try
				{
					// English uses Description. Any other language uses Description2. Rows with
					// null values are skipped.
					if (FrmMain.psLanguage == "ENG")
					{
						// A row whose Code or description is DBNull fails the string cast, and the
						// catch skips it.
						poList.Add(new MiscTable((string)dvGeneral[i]["Code"], (string)dvGeneral[i]["Description"]));
					}
					else
					{
						poList.Add(new MiscTable((string)dvGeneral[i]["Code"], (string)dvGeneral[i]["Description2"]));
					}
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Fills the current-quantity and unit-cost boxes from stock at the selected company,
		/// location and item. It reads the combos directly, not the row.
		/// </summary>
		private void LoadCurrentStock()
		{
			double ldQuantity = 0;
			double ldTotalCost = 0;
			double ldUnitCost = 0;
			ocmdGetInventoryOnHand.Parameters["CompanyID"].Value = cbCompanyID.SelectedValue.ToString();
			ocmdGetInventoryOnHand.Parameters["InventoryLocationID"].Value = cbInventoryLocationID.SelectedValue.ToString();
			ocmdGetInventoryOnHand.Parameters["InventoryItemID"].Value = cbInventoryItemID.SelectedValue.ToString();
			if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
			{
				FrmMain.ConnectionStd.Open();
			}
			lodrPTX = ocmdGetInventoryOnHand.ExecuteReader();
			// If several stock rows match, the last one wins. If none match, quantity and cost
			// stay zero.
			while (lodrPTX.Read())
			{
				try
				{
					ldQuantity = double.Parse(lodrPTX["QuantityOnHand"].ToString());
					ldTotalCost = double.Parse(lodrPTX["TotalCost"].ToString());
				}
				catch
				{
				}
			}
			lodrPTX.Close();
			FrmMain.ConnectionStd.Close();
			// With zero stock the unit cost stays 0 instead of dividing by zero. For example, 100
			// units with a total cost of 250 give 2.50.
			if (ldQuantity != 0)
			{
				ldUnitCost = Math.Round(ldTotalCost / ldQuantity, 2);
			}
			// The "n" format uses the current culture's digit grouping with two decimals.
			tbInventoryQuantity.Text = ldQuantity.ToString("n");
			tbUnitCost.Text = ldUnitCost.ToString("n");
			tbInventoryQuantity.Focus();
		}

		/// <summary>
		/// The final text uses FrmMain.pszNumberF000, so it can differ from the "n" text written by
		/// ClearValue and LoadCurrentStock.
		/// </summary>
		private void FormatTextBoxes()
		{
			// Each box is reformatted in the number format. Text that does not parse becomes 0.
			TextBox[] loTextBoxes = { tbInventoryQuantity, tbUnitCost, tbNewQuantity, tbNewUnitCost, tbNewAverageUnitCost, tbAdjustedUnitCost, tbDifference };
			foreach (TextBox loTextBox in loTextBoxes)
			{
				double ldValue;
				try
				{
					ldValue = double.Parse(loTextBox.Text);
				}
				catch
				{
					ldValue = 0;
				}
				loTextBox.Text = ldValue.ToString(FrmMain.pszNumberF000);
			}
		}

		/// <summary>
		/// Resets the seven number boxes to zero and clears four combo selections. The sales-type
		/// combo keeps its selection.
		/// </summary>
		private void ClearValue()
		{
			double ldZero = 0;
			tbInventoryQuantity.Text = ldZero.ToString("n");
			tbUnitCost.Text = ldZero.ToString("n");
			tbNewQuantity.Text = ldZero.ToString("n");
			tbNewUnitCost.Text = ldZero.ToString("n");
			tbNewAverageUnitCost.Text = ldZero.ToString("n");
			tbAdjustedUnitCost.Text = ldZero.ToString("n");
			tbDifference.Text = ldZero.ToString("n");
			// The flag is cleared before the indexes are reset, so the resets do not start an edit
			// or reload the item list.
			lbComboBoxChanged = false;
			cbCompanyID.SelectedIndex = -1;
			cbInventoryLocationID.SelectedIndex = -1;
			cbInventoryItemID.SelectedIndex = -1;
			cbCurrencyID.SelectedIndex = -1;
		}

		/// <summary>
		/// Reads the four input boxes, taking any unparsable text as 0, then writes the new average
		/// and the difference using FrmMain.pszNumberF0. TBValidated reformats them afterwards.
		/// </summary>
		private void CalculateAverageUnitCost()
		{
			double ldQuantity = 0;
			double ldUnitCost = 0;
			double ldNewQuantity = 0;
			double ldNewUnitCost = 0;
			double ldAverageUnitCost = 0;
			double ldAdjustedUnitCost = 0;
			double ldDifference = 0;
			try
			{
				ldQuantity = double.Parse(tbInventoryQuantity.Text);
			}
			catch
			{
			}
			try
			{
				ldUnitCost = double.Parse(tbUnitCost.Text);
			}
			catch
			{
			}
			try
			{
				ldNewQuantity = double.Parse(tbNewQuantity.Text);
			}
			catch
			{
			}
			try
			{
				ldNewUnitCost = double.Parse(tbNewUnitCost.Text);
			}
			catch
			{
			}
			// The new average is the quantity-weighted mean of old and added stock, rounded to 2
			// places. For example, 10 at 5.00 plus 5 at 8.00 gives (50 + 40) / 15 = 6.00. If the
			// quantities sum to zero, the average is 0.
			if (ldQuantity + ldNewQuantity != 0)
			{
				ldAverageUnitCost = Math.Round((ldQuantity * ldUnitCost + ldNewQuantity * ldNewUnitCost) / (ldQuantity + ldNewQuantity), 2);
			}
			tbNewAverageUnitCost.Text = ldAverageUnitCost.ToString(FrmMain.pszNumberF0);
			try
			{
				ldAdjustedUnitCost = double.Parse(tbAdjustedUnitCost.Text);
			}
			catch
			{
			}
			// The difference is the adjusted cost minus the new average. For example, 6.50 - 6.00
			// = 0.50.
			ldDifference = ldAdjustedUnitCost - ldAverageUnitCost;
			tbDifference.Text = ldDifference.ToString(FrmMain.pszNumberF0);
		}

		/// <summary>
		/// Rebuilds the item combo from the items in stock at the chosen company and location, then
		/// selects the current row's item again. It does nothing when the view is empty.
		/// </summary>
		private void LoadInventoryItem()
		{
			if (dvInventoryAdj.Count == 0)
			{
				return;
			}
			// The item ID is read before the data source is swapped, because resetting the combo's
			// source changes its selection.
			string lsInventoryItemID = dvInventoryAdj[this.BindingContext[dvInventoryAdj].Position]["InventoryItemID"].ToString().Trim();
			// The combo is pointed at the full list before the filter list is cleared. The later
			// assignment back to the filter list is then a real change of source, so the combo
			// reads the refilled list.
			cbInventoryItemID.DataSource = loInventoryItemID;
			loInventoryItemIDFilter.Clear();
			try
			{
				// If no company is selected, SelectedValue is null and the parameter keeps its
				// previous value.
				ocmdGetItem.Parameters["CompanyID"].Value = cbCompanyID.SelectedValue.ToString();
			}
			catch
			{
			}
			try
			{
				ocmdGetItem.Parameters["InventoryLocationID"].Value = cbInventoryLocationID.SelectedValue.ToString();
			}
			catch
			{
			}
			if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
			{
				FrmMain.ConnectionStd.Open();
			}
			// Items come from stock held at the selected company and location. Unreadable
			// parameters keep their previous values.
			lodrPTX = ocmdGetItem.ExecuteReader();
			while (lodrPTX.Read())
			{
				try
				{
					if (FrmMain.psLanguage == "ENG")
					{
						loInventoryItemIDFilter.Add(new MiscTable((string)lodrPTX["Code"], (string)lodrPTX["Description"]));
					}
					else
					{
						loInventoryItemIDFilter.Add(new MiscTable((string)lodrPTX["Code"], (string)lodrPTX["Description2"]));
					}
				}
				catch
				{
				}
			}
			lodrPTX.Close();
			FrmMain.ConnectionStd.Close();
			// An empty result still yields one "ALL" entry, so the combo always has an item at
			// index 0.
			if (loInventoryItemIDFilter.Count == 0)
			{
				loInventoryItemIDFilter.Add(new MiscTable("ALL", FrmMain.GetWord("All")));
			}
			// Binding to the refilled list resets the combo's selection, which the next line sets
			// again.
			cbInventoryItemID.DataSource = loInventoryItemIDFilter;
			// The record's item is selected again in the filtered list. If it is not in the list,
			// the selection is not changed to it.
			cbInventoryItemID.SelectedValue = lsInventoryItemID;
		}

		/// <summary>
		/// Applies font-based sizing when needed and clears combo text highlighting. It runs on
		/// Shown, on every SizeChanged after FormLoad, and once from FormLoad when maximized.
		/// </summary>
		private void FormShow(object sender, EventArgs e)
		{
			if (FrmMain.pbFontChange)
			{
				loGeneralPurpose.ControlsSizeGet(this,liFormWidth ,liFormHeight);
			}
			// Selecting a zero-length range clears the highlighted text that combo boxes show
			// after layout or resizing.
			cbCompanyID.Select(0, 0);
			cbInventoryLocationID.Select(0, 0);
			cbInventoryItemID.Select(0, 0);
			cbCurrencyID.Select(0, 0);
			cbSalesTypeID.Select(0, 0);
		}

		/// <summary>
		/// Watches system commands so FrmMain.pbIsMaximized follows this window's maximize and
		/// restore, then passes every message on.
		/// </summary>
		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			if (m.Msg == WM_SYSCOMMAND)
			{
				// Windows uses the low four bits of WParam internally, so they are masked off
				// before the command codes are compared.
				int liCommand = m.WParam.ToInt32() & 0xFFF0;
				// Restore and maximize commands update the shared maximized state. FormLoad uses
				// it to apply the sizing from FormShow.
				if (liCommand == SC_RESTORE | liCommand == SC_MAXIMIZE)
				{
					FrmMain.pbIsMaximized = false;
					if (liCommand == SC_MAXIMIZE)
					{
						FrmMain.pbIsMaximized = true;
					}
				}
			}
			// The message always reaches the base handler, so this override only observes it.
			base.WndProc(ref m);
		}
        #endregion
	}
}
