/*
 * Maintains currency exchange rates keyed by effective date, and lists one currency's rates over a
 * date range. Load reads the currency list into alCurrencyTable, builds four parameterised ODBC
 * commands on the shared FrmMain.ConnectionStd, and restores grid layouts from the registry.
 * Toolbar actions arrive as BackColor changes. Add loads the rates for dtpDate, or one blank row
 * per currency when none exist. Restore reloads and clears the flags, and save writes Added rows
 * as inserts and ModifiedCurrent rows as updates. The second tab fills a read-only grid when the
 * list button is pressed, and the flags lfDataNew, lfDataModified and lfDataEdited drive toolbar
 * state and the save prompt on close.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using static LorveNia.LorveNiaEnum;
using System.Data.Odbc;
using System.Globalization;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;



namespace LorveNia
{
	public class FrmCurrency : MDIForm
	{
		#region Class Fields
		/// <summary>
		/// Windows system-command message and command codes, read in WndProc to follow whether this
		/// child window was maximized or restored.
		/// </summary>
		private const int WM_SYSCOMMAND = 0x0112;
		private const int SC_RESTORE = 0xF120;
		private const int SC_MAXIMIZE = 0xF030;

		/// <summary>
		/// The four commands get their text and parameters once in SetOdbcCommands, and only their
		/// parameter values change on each use.
		/// </summary>
		private OdbcCommand odbcSelectCurrency = new OdbcCommand();
		private OdbcCommand odbcSelectList = new OdbcCommand();
		private OdbcCommand odbcInsertCurrency = new OdbcCommand();
		private OdbcCommand odbcUpdateCurrency = new OdbcCommand();
		/// <summary>
		/// Used only in Load, where it reads the currency list and is closed straight after.
		/// </summary>
		private OdbcDataReader odbcReader;
		private DialogResult drResult;
		/// <summary>
		/// Cleared on cancel, save and exit, and read with lfDataNew to choose the toolbar state.
		/// </summary>
		private bool lfDataModified;
		/// <summary>
		/// Set by NewCurrency and cleared by cancel and save; while set, closing or adding again
		/// asks whether to save.
		/// </summary>
		private bool lfDataNew;
		/// <summary>
		/// Toggle that makes the BackColorChanged handler act on only every second event.
		/// </summary>
		private bool lfColorChanged;
		/// <summary>
		/// Size taken right after InitializeComponent, passed to GP for control scaling and for
		/// saving the form state.
		/// </summary>
		private int plFormHeight;
		private int plFormWidth;
		/// <summary>
		/// Code and description pairs from the currency table, filled in Load and read by
		/// ModifyData and NewData.
		/// </summary>
		private ArrayList alCurrencyTable = new ArrayList();
		/// <summary>
		/// Clone of alCurrencyTable that backs the currency combo box.
		/// </summary>
		private ArrayList alCurrencyList = new ArrayList();
		private bool lfDataEdited;
		/// <summary>
		/// Toolbar state used when nothing is pending, set to DisableAllExceptNew in Load.
		/// </summary>
		private LorveNiaEnum.RefreshToolbarText plSaveText;
		/// <summary>
		/// Colour captured in Load, put back after each toolbar signal.
		/// </summary>
		private Color oldColor;
		private dsCommon dsCommon1;
		private System.Data.DataView dvCurrency;
		private GeneralPurpose GP = new GeneralPurpose();
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.TabControl tbcMaintenance;
		private System.Windows.Forms.TabPage tpgCurrencyM;
		private System.Windows.Forms.TabPage tpgCurrencyD;
		private System.Windows.Forms.ComboBox cboCurrency;
		private System.Windows.Forms.DateTimePicker dtpDate;
		private System.Windows.Forms.Label lbl2;
		private System.Windows.Forms.DateTimePicker dtpFrom;
		private System.Windows.Forms.DateTimePicker dtpTo;
		private System.Windows.Forms.Label lbl1;
		private System.Windows.Forms.Label lblFrom;
		private System.Windows.Forms.Label label1;
		private System.Data.DataView dvCurrencyList;
		private System.Windows.Forms.Label lblTo;
		private System.Windows.Forms.Button btnList;
		private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
		private DevExpress.XtraGrid.GridControl grdCurrencyData;
		private DevExpress.XtraGrid.Views.Grid.GridView gvCurrencyData;
		private DevExpress.XtraGrid.Columns.GridColumn colcode;
		private DevExpress.XtraGrid.Columns.GridColumn colrate;
		private DevExpress.XtraGrid.Columns.GridColumn colrate2;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
		private DevExpress.XtraEditors.SplitContainerControl splitContainerControl2;
		private DevExpress.XtraGrid.GridControl grdCurrencyList;
		private DevExpress.XtraGrid.Views.Grid.GridView gvCurrencyList;
		private DevExpress.XtraGrid.Columns.GridColumn colcodedate;
		private DevExpress.XtraGrid.Columns.GridColumn colListRate;
		private DevExpress.XtraGrid.Columns.GridColumn colListRate2;
		private System.ComponentModel.Container components;

		#endregion
		#region Windows Form Designer generated code
		/// <summary>
		/// Builds the controls, then applies the shared form colour, help file and the number
		/// format from FrmMain.pszNumberF to all four rate columns.
		/// </summary>
		public FrmCurrency()
		{
			
			InitializeComponent();
			// The size is recorded before LoadLabel, which hands it to GP.ControlsSizeSave when
			// fonts have changed.
			plFormWidth = this.Width;
			plFormHeight = this.Height;
			LoadLabel();
			this.BackColor = FrmMain.pcSkillColor;	            
            helpProvider1.HelpNamespace = FrmMain.pszHelpFile;
			colrate.DisplayFormat.FormatString = FrmMain.pszNumberF;
			colrate2.DisplayFormat.FormatString = FrmMain.pszNumberF;
			colListRate.DisplayFormat.FormatString = FrmMain.pszNumberF;
			colListRate2.DisplayFormat.FormatString = FrmMain.pszNumberF;
		}

		/// <summary>
		/// Releases the designer's component container before the base form is disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The maintenance grid binds to dvCurrency over CurrencyTable, with adding and deleting
		/// off. The history grid binds to dvCurrencyList over CurrencyTable1 and is read-only.
		/// Enter and Activated share one handler.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCurrency));
			this.dsCommon1 = new dsCommon();
			this.dvCurrency = new System.Data.DataView();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.tbcMaintenance = new System.Windows.Forms.TabControl();
			this.tpgCurrencyM = new System.Windows.Forms.TabPage();
			this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
			this.dtpDate = new System.Windows.Forms.DateTimePicker();
			this.lbl2 = new System.Windows.Forms.Label();
			this.grdCurrencyData = new DevExpress.XtraGrid.GridControl();
			this.gvCurrencyData = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colcode = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colrate = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.colrate2 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.tpgCurrencyD = new System.Windows.Forms.TabPage();
			this.splitContainerControl2 = new DevExpress.XtraEditors.SplitContainerControl();
			this.lbl1 = new System.Windows.Forms.Label();
			this.btnList = new System.Windows.Forms.Button();
			this.cboCurrency = new System.Windows.Forms.ComboBox();
			this.lblTo = new System.Windows.Forms.Label();
			this.dtpFrom = new System.Windows.Forms.DateTimePicker();
			this.lblFrom = new System.Windows.Forms.Label();
			this.dtpTo = new System.Windows.Forms.DateTimePicker();
			this.grdCurrencyList = new DevExpress.XtraGrid.GridControl();
			this.dvCurrencyList = new System.Data.DataView();
			this.gvCurrencyList = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colcodedate = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colListRate = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colListRate2 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.label1 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.dsCommon1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dvCurrency)).BeginInit();
			this.tbcMaintenance.SuspendLayout();
			this.tpgCurrencyM.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
			this.splitContainerControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdCurrencyData)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gvCurrencyData)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
			this.tpgCurrencyD.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).BeginInit();
			this.splitContainerControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdCurrencyList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dvCurrencyList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gvCurrencyList)).BeginInit();
			this.SuspendLayout();
			// 
			// dsCommon1
			// 
			this.dsCommon1.DataSetName = "dsCommon";
			this.dsCommon1.Locale = new System.Globalization.CultureInfo("en-US");
			this.dsCommon1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// dvCurrency
			// 
			this.dvCurrency.AllowDelete = false;
			this.dvCurrency.AllowNew = false;
			this.dvCurrency.Table = this.dsCommon1.CurrencyTable;
			// 
			// tbcMaintenance
			// 
			this.tbcMaintenance.Controls.Add(this.tpgCurrencyM);
			this.tbcMaintenance.Controls.Add(this.tpgCurrencyD);
			this.tbcMaintenance.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tbcMaintenance.Location = new System.Drawing.Point(0, 0);
			this.tbcMaintenance.Name = "tbcMaintenance";
			this.tbcMaintenance.SelectedIndex = 0;
			this.tbcMaintenance.Size = new System.Drawing.Size(606, 456);
			this.tbcMaintenance.TabIndex = 4;
			this.tbcMaintenance.SelectedIndexChanged += new System.EventHandler(this.tbcMaintenance_SelectedIndexChanged);
			// 
			// tpgCurrencyM
			// 
			this.tpgCurrencyM.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.tpgCurrencyM.Controls.Add(this.splitContainerControl1);
			this.tpgCurrencyM.Location = new System.Drawing.Point(4, 27);
			this.tpgCurrencyM.Name = "tpgCurrencyM";
			this.tpgCurrencyM.Size = new System.Drawing.Size(598, 425);
			this.tpgCurrencyM.TabIndex = 0;
			this.tpgCurrencyM.Text = "tpgCurrencyM";
			this.tpgCurrencyM.Paint += new System.Windows.Forms.PaintEventHandler(this.tabPage_Paint);
			// 
			// splitContainerControl1
			// 
			this.splitContainerControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.splitContainerControl1.Appearance.Options.UseBackColor = true;
			this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainerControl1.Horizontal = false;
			this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
			this.splitContainerControl1.Name = "splitContainerControl1";
			this.splitContainerControl1.Panel1.Controls.Add(this.dtpDate);
			this.splitContainerControl1.Panel1.Controls.Add(this.lbl2);
			this.splitContainerControl1.Panel1.Text = "Panel1";
			this.splitContainerControl1.Panel2.Controls.Add(this.grdCurrencyData);
			this.splitContainerControl1.Panel2.Text = "Panel2";
			this.splitContainerControl1.Size = new System.Drawing.Size(598, 425);
			this.splitContainerControl1.SplitterPosition = 53;
			this.splitContainerControl1.TabIndex = 3;
			this.splitContainerControl1.Text = "splitContainerControl1";
			// 
			// dtpDate
			// 
			this.dtpDate.Location = new System.Drawing.Point(224, 16);
			this.dtpDate.Name = "dtpDate";
			this.dtpDate.Size = new System.Drawing.Size(210, 26);
			this.dtpDate.TabIndex = 1;
			this.dtpDate.TabStop = false;
			// 
			// lbl2
			// 
			this.lbl2.BackColor = System.Drawing.Color.Transparent;
			this.lbl2.Location = new System.Drawing.Point(78, 16);
			this.lbl2.Name = "lbl2";
			this.lbl2.Size = new System.Drawing.Size(138, 24);
			this.lbl2.TabIndex = 2;
			this.lbl2.Text = "lbl2";
			this.lbl2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// grdCurrencyData
			// 
			this.grdCurrencyData.DataSource = this.dvCurrency;
			this.grdCurrencyData.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grdCurrencyData.Location = new System.Drawing.Point(0, 0);
			this.grdCurrencyData.MainView = this.gvCurrencyData;
			this.grdCurrencyData.Name = "grdCurrencyData";
			this.grdCurrencyData.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1,
            this.repositoryItemTextEdit2});
			this.grdCurrencyData.Size = new System.Drawing.Size(598, 366);
			this.grdCurrencyData.TabIndex = 0;
			this.grdCurrencyData.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvCurrencyData});
			// 
			// gvCurrencyData
			// 
			this.gvCurrencyData.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colcode,
            this.colrate,
            this.colrate2});
			this.gvCurrencyData.GridControl = this.grdCurrencyData;
			this.gvCurrencyData.Name = "gvCurrencyData";
			this.gvCurrencyData.OptionsNavigation.EnterMoveNextColumn = true;
			this.gvCurrencyData.OptionsView.ShowGroupPanel = false;
			// 
			// colcode
			// 
			this.colcode.Caption = "colcode";
			this.colcode.FieldName = "Description";
			this.colcode.Name = "colcode";
			this.colcode.OptionsColumn.AllowEdit = false;
			this.colcode.OptionsColumn.AllowFocus = false;
			this.colcode.Visible = true;
			this.colcode.VisibleIndex = 0;
			this.colcode.Width = 277;
			// 
			// colrate
			// 
			this.colrate.Caption = "colrate";
			this.colrate.ColumnEdit = this.repositoryItemTextEdit1;
			this.colrate.FieldName = "curr_rate";
			this.colrate.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.colrate.Name = "colrate";
			this.colrate.Visible = true;
			this.colrate.VisibleIndex = 1;
			this.colrate.Width = 154;
			// 
			// repositoryItemTextEdit1
			// 
			this.repositoryItemTextEdit1.AutoHeight = false;
			this.repositoryItemTextEdit1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
			// 
			// colrate2
			// 
			this.colrate2.Caption = "colrate2";
			this.colrate2.ColumnEdit = this.repositoryItemTextEdit2;
			this.colrate2.FieldName = "inv_curr_rate";
			this.colrate2.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.colrate2.Name = "colrate2";
			this.colrate2.Visible = true;
			this.colrate2.VisibleIndex = 2;
			this.colrate2.Width = 146;
			// 
			// repositoryItemTextEdit2
			// 
			this.repositoryItemTextEdit2.AutoHeight = false;
			this.repositoryItemTextEdit2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
			// 
			// tpgCurrencyD
			// 
			this.tpgCurrencyD.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.tpgCurrencyD.Controls.Add(this.splitContainerControl2);
			this.tpgCurrencyD.Location = new System.Drawing.Point(4, 27);
			this.tpgCurrencyD.Name = "tpgCurrencyD";
			this.tpgCurrencyD.Size = new System.Drawing.Size(598, 425);
			this.tpgCurrencyD.TabIndex = 1;
			this.tpgCurrencyD.Text = "tpgCurrencyD";
			this.tpgCurrencyD.Paint += new System.Windows.Forms.PaintEventHandler(this.tabPage_Paint);
			// 
			// splitContainerControl2
			// 
			this.splitContainerControl2.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.splitContainerControl2.Appearance.Options.UseBackColor = true;
			this.splitContainerControl2.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
			this.splitContainerControl2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainerControl2.Horizontal = false;
			this.splitContainerControl2.Location = new System.Drawing.Point(0, 0);
			this.splitContainerControl2.Name = "splitContainerControl2";
			this.splitContainerControl2.Panel1.Controls.Add(this.lbl1);
			this.splitContainerControl2.Panel1.Controls.Add(this.btnList);
			this.splitContainerControl2.Panel1.Controls.Add(this.cboCurrency);
			this.splitContainerControl2.Panel1.Controls.Add(this.lblTo);
			this.splitContainerControl2.Panel1.Controls.Add(this.dtpFrom);
			this.splitContainerControl2.Panel1.Controls.Add(this.lblFrom);
			this.splitContainerControl2.Panel1.Controls.Add(this.dtpTo);
			this.splitContainerControl2.Panel1.Text = "Panel1";
			this.splitContainerControl2.Panel2.Controls.Add(this.grdCurrencyList);
			this.splitContainerControl2.Panel2.Text = "Panel2";
			this.splitContainerControl2.Size = new System.Drawing.Size(598, 425);
			this.splitContainerControl2.SplitterPosition = 94;
			this.splitContainerControl2.TabIndex = 21;
			this.splitContainerControl2.Text = "splitContainerControl2";
			// 
			// lbl1
			// 
			this.lbl1.BackColor = System.Drawing.Color.Transparent;
			this.lbl1.Location = new System.Drawing.Point(80, 19);
			this.lbl1.Name = "lbl1";
			this.lbl1.Size = new System.Drawing.Size(137, 22);
			this.lbl1.TabIndex = 5;
			this.lbl1.Text = "lbl1";
			this.lbl1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// btnList
			// 
			this.btnList.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.btnList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnList.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.btnList.Image = ((System.Drawing.Image)(resources.GetObject("btnList.Image")));
			this.btnList.Location = new System.Drawing.Point(428, 17);
			this.btnList.Name = "btnList";
			this.btnList.Size = new System.Drawing.Size(34, 26);
			this.btnList.TabIndex = 20;
			this.btnList.UseVisualStyleBackColor = false;
			this.btnList.Click += new System.EventHandler(this.btnList_Click);
			// 
			// cboCurrency
			// 
			this.cboCurrency.DisplayMember = "Description";
			this.cboCurrency.Location = new System.Drawing.Point(225, 17);
			this.cboCurrency.Name = "cboCurrency";
			this.cboCurrency.Size = new System.Drawing.Size(196, 26);
			this.cboCurrency.TabIndex = 0;
			this.cboCurrency.Text = "cboCurrency";
			this.cboCurrency.ValueMember = "Code";
			// 
			// lblTo
			// 
			this.lblTo.BackColor = System.Drawing.Color.Transparent;
			this.lblTo.Location = new System.Drawing.Point(289, 56);
			this.lblTo.Name = "lblTo";
			this.lblTo.Size = new System.Drawing.Size(71, 22);
			this.lblTo.TabIndex = 7;
			this.lblTo.Text = "lblTo";
			this.lblTo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// dtpFrom
			// 
			this.dtpFrom.Location = new System.Drawing.Point(108, 55);
			this.dtpFrom.Name = "dtpFrom";
			this.dtpFrom.Size = new System.Drawing.Size(177, 26);
			this.dtpFrom.TabIndex = 2;
			// 
			// lblFrom
			// 
			this.lblFrom.BackColor = System.Drawing.Color.Transparent;
			this.lblFrom.Location = new System.Drawing.Point(29, 56);
			this.lblFrom.Name = "lblFrom";
			this.lblFrom.Size = new System.Drawing.Size(72, 22);
			this.lblFrom.TabIndex = 6;
			this.lblFrom.Text = "lblFrom";
			this.lblFrom.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// dtpTo
			// 
			this.dtpTo.Location = new System.Drawing.Point(369, 55);
			this.dtpTo.Name = "dtpTo";
			this.dtpTo.Size = new System.Drawing.Size(176, 26);
			this.dtpTo.TabIndex = 3;
			// 
			// grdCurrencyList
			// 
			this.grdCurrencyList.DataSource = this.dvCurrencyList;
			this.grdCurrencyList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grdCurrencyList.Location = new System.Drawing.Point(0, 0);
			this.grdCurrencyList.MainView = this.gvCurrencyList;
			this.grdCurrencyList.Name = "grdCurrencyList";
			this.grdCurrencyList.Size = new System.Drawing.Size(598, 325);
			this.grdCurrencyList.TabIndex = 1;
			this.grdCurrencyList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvCurrencyList});
			// 
			// dvCurrencyList
			// 
			this.dvCurrencyList.AllowDelete = false;
			this.dvCurrencyList.AllowEdit = false;
			this.dvCurrencyList.AllowNew = false;
			this.dvCurrencyList.Table = this.dsCommon1.CurrencyTable1;
			// 
			// gvCurrencyList
			// 
			this.gvCurrencyList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colcodedate,
            this.colListRate,
            this.colListRate2});
			this.gvCurrencyList.GridControl = this.grdCurrencyList;
			this.gvCurrencyList.Name = "gvCurrencyList";
			this.gvCurrencyList.OptionsBehavior.Editable = false;
			this.gvCurrencyList.OptionsNavigation.EnterMoveNextColumn = true;
			this.gvCurrencyList.OptionsView.ShowGroupPanel = false;
			// 
			// colcodedate
			// 
			this.colcodedate.Caption = "colcodedate";
			this.colcodedate.DisplayFormat.FormatString = "d";
			this.colcodedate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.colcodedate.FieldName = "effec_date";
			this.colcodedate.Name = "colcodedate";
			this.colcodedate.OptionsColumn.AllowEdit = false;
			this.colcodedate.Visible = true;
			this.colcodedate.VisibleIndex = 0;
			this.colcodedate.Width = 224;
			// 
			// colListRate
			// 
			this.colListRate.Caption = "colListRate";
			this.colListRate.FieldName = "curr_rate";
			this.colListRate.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.colListRate.Name = "colListRate";
			this.colListRate.Visible = true;
			this.colListRate.VisibleIndex = 1;
			this.colListRate.Width = 154;
			// 
			// colListRate2
			// 
			this.colListRate2.Caption = "colListRate2";
			this.colListRate2.FieldName = "inv_curr_rate";
			this.colListRate2.ImageAlignment = System.Drawing.StringAlignment.Far;
			this.colListRate2.Name = "colListRate2";
			this.colListRate2.Visible = true;
			this.colListRate2.VisibleIndex = 2;
			this.colListRate2.Width = 146;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(0, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(100, 23);
			this.label1.TabIndex = 0;
			// 
			// FrmCurrency
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(7, 19);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.ClientSize = new System.Drawing.Size(606, 456);
			this.Controls.Add(this.tbcMaintenance);
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FrmCurrency";
			this.helpProvider1.SetShowHelp(this, true);
			this.Text = "Currency Table";
			this.Activated += new System.EventHandler(this.FrmCurrency_Activated);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmCurrency_Closing);
			this.Load += new System.EventHandler(this.FrmCurrency_Load);
			this.Shown += new System.EventHandler(this.FrmCurrency_Shown);
			this.BackColorChanged += new System.EventHandler(this.FrmCurrency_BackColorChanged);
			this.Enter += new System.EventHandler(this.FrmCurrency_Activated);
			((System.ComponentModel.ISupportInitialize)(this.dsCommon1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dvCurrency)).EndInit();
			this.tbcMaintenance.ResumeLayout(false);
			this.tpgCurrencyM.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
			this.splitContainerControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grdCurrencyData)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gvCurrencyData)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).EndInit();
			this.tpgCurrencyD.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).EndInit();
			this.splitContainerControl2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grdCurrencyList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dvCurrencyList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gvCurrencyList)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		#region Validate Data
        private void FrmCurrency_Load(object sender, System.EventArgs e)
        {
            FrmMain.SetGridViewFont(gvCurrencyData);
            FrmMain.SetGridViewFont(gvCurrencyList);
            // A local command is used because this query runs only once, before SetOdbcCommands
            // prepares the reusable ones.
            OdbcCommand odbcCurrency = new OdbcCommand();
            odbcCurrency.Connection = FrmMain.ConnectionStd;
            odbcCurrency.CommandText = "SELECT curr_code, curr_symbol, curr_name FROM currency ORDER BY curr_code";
            // Opened only when closed, so a connection left open by another form is reused.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();
            // The reader opens on the shared connection, which is closed right after, so this list
            // is read once per form load.
            odbcReader = odbcCurrency.ExecuteReader();
            while (odbcReader.Read())
            {
                try
                {
                    // A row whose columns cannot be cast to string is skipped and the list goes
                    // on.
                    alCurrencyTable.Add(new MiscTable((string)odbcReader[0], odbcReader.GetString(2)));
                }
                catch { }
            }
            odbcReader.Close();
            FrmMain.ConnectionStd.Close();

            // The effective date starts at the application's working date, FrmMain.pdDate.
            dtpDate.Value = FrmMain.pdDate;
            // The combo box gets a copy, so binding it does not tie it to the list used to build
            // the grids.
            alCurrencyList = (ArrayList)alCurrencyTable.Clone();
            cboCurrency.DataSource = alCurrencyList;
            SetOdbcCommands();
            Cursor.Current = Cursors.Default;
            oldColor = this.BackColor;
            // At first only New is offered, because no rates are loaded until the user adds.
            plSaveText = RefreshToolbarText.DisableAllExceptNew;
            CurrencyRefreshText(plSaveText);
            // The same handler runs on resize, so controls are sized again after each size change.
            this.SizeChanged += new System.EventHandler(this.FrmCurrency_Shown);
            // Restores the saved size and position before the grid layouts are restored.
            GP.GetFormState(this);
            setTableView(false);
            // When forms open maximized, the resize pass runs at once, because the size may not
            // change after loading.
            if (FrmMain.pbIsMaximized) FrmCurrency_Shown(this, new EventArgs());
        }

        /// <summary>
        /// Runs on Shown and, after Load, on every SizeChanged. It rescales only when
        /// FrmMain.pbFontChange is set.
        /// </summary>
        private void FrmCurrency_Shown(object sender, EventArgs e)
        {
            if (FrmMain.pbFontChange)
            {
                GP.ControlsSizeGet(this, plFormWidth, plFormHeight);
                // Each splitter is moved to the bottom edge of the label in its top panel, so the
                // rescaled header controls stay visible.
                GP.SetSplitterLocationS(lbl2.Top + lbl2.Height, splitContainerControl1);
                GP.SetSplitterLocationS(lblFrom.Top + lblFrom.Height, splitContainerControl2);
            }
            // Clears any text selection in the combo box.
            cboCurrency.Select(0, 0);
        }

        protected override void WndProc(ref Message m)
        {
            // The low four bits of WParam are used by the system, so they are masked off before
            // comparing with the command codes.
            if (m.Msg == WM_SYSCOMMAND)
            {
                // Restore and maximize both reset the flag first, and only maximize sets it again.
                // This lets new forms follow the last choice.
                if (((int)m.WParam & 0xFFF0) == SC_RESTORE || ((int)m.WParam & 0xFFF0) == SC_MAXIMIZE)
                {
                    FrmMain.pbIsMaximized = false;
                    if (((int)m.WParam & 0xFFF0) == SC_MAXIMIZE)
                        FrmMain.pbIsMaximized = true;
                }
            }
            base.WndProc(ref m);
        }
      
		#endregion
		#region Misc Functions
        /// <summary>
        /// Puts the translated words on labels, tabs and grid columns, reusing label texts as
        /// column captions so headers match their labels.
        /// </summary>
        public void LoadLabel()
        {
            lbl2.Text = FrmMain.GetWord(LabelWords.Effective_Date);
            lbl1.Text = FrmMain.GetWord(LabelWords.Currency_Code);
            lblFrom.Text = FrmMain.GetWord(LabelWords.From);
            lblTo.Text = FrmMain.GetWord(LabelWords.To);
            tpgCurrencyM.Text = FrmMain.GetWord(LabelWords.Maintenance);
            tpgCurrencyD.Text = FrmMain.GetWord(LabelWords.Rate_Data);
            colcode.Caption = lbl1.Text;
            colcodedate.Caption = lbl2.Text;
            colrate.Caption = FrmMain.GetWord(LabelWords.Currency_Rate);
            colrate2.Caption = FrmMain.GetWord(LabelWords.InvertedRate);
            colListRate.Caption = colrate.Caption;
            colListRate2.Caption = colrate2.Caption;
		
			// With a font change the current control sizes are stored, so later rescaling in the
			// Shown handler starts from them.
			if (FrmMain.pbFontChange)
			{
				GP.ControlsSizeSave(this, plFormWidth, plFormHeight);
			}
        }
		private void FrmCurrency_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Pending changes are handled before the form state and grid layouts are saved.
			this.FrmCurrency_Exit();
			GP.SaveFormState(this, plFormWidth, plFormHeight);
            setTableView(true);
		
			// These tell the main window to reset its menu and turn the toolbar fully off once
			// this form is gone.
			FrmMain.pbMenu = true;
			FrmMain.pMenuRefresh = MenuRefresh.DefaultCurrency;			
			FrmMain.pTbrRefresh = RefreshToolbarText.DisableAll ;
			// Signals the main form through its BackColorChanged event to apply the refresh values
			// just set.
			RefreshParentBackColor();
			base.Dispose();
		}
		/// <summary>
		/// True saves both grid layouts to the registry and false restores them; Load restores and
		/// Closing saves.
		/// </summary>
		private void setTableView(bool saveLayout)
		{
			if (saveLayout)
			{
				// The registry key is the form title plus the view name, so the two grids keep
				// their own layouts.
				gvCurrencyData.SaveLayoutToRegistry(@"HKEY_CURRENT_USER\PelmeDexWin\UserSettings\"+this.Text+gvCurrencyData.Name);
				gvCurrencyList.SaveLayoutToRegistry(@"HKEY_CURRENT_USER\PelmeDexWin\UserSettings\"+this.Text+gvCurrencyList.Name);
			}
			else
			{
				gvCurrencyData.RestoreLayoutFromRegistry(@"HKEY_CURRENT_USER\PelmeDexWin\UserSettings\"+this.Text+gvCurrencyData.Name);
				gvCurrencyList.RestoreLayoutFromRegistry(@"HKEY_CURRENT_USER\PelmeDexWin\UserSettings\"+this.Text+gvCurrencyList.Name);
			}
		}
		/// <summary>
		/// Setting the colour away and back forces a BackColorChanged on the parent even though its
		/// colour ends up the same.
		/// </summary>
		private void RefreshParentBackColor()
		{
            Color c = this.ParentForm.BackColor;
            this.ParentForm.BackColor = Color.AliceBlue;
            this.ParentForm.BackColor = c;
		}
		/// <summary>
		/// The toolbar reaches this form through a change of BackColor. The flag takes every second
		/// event: the first change sets the flag, and the second resets the colour and runs the
		/// action from FrmMain.pToolBar. The colour set inside this branch raises the event again,
		/// which sets the flag for the next round.
		/// </summary>
		private void FrmCurrency_BackColorChanged(Object sender, EventArgs e)
		{
            if (lfColorChanged)
            {
                lfColorChanged = false;
                this.BackColor = oldColor;
                switch (FrmMain.pToolBar)
                {
                    case TableMovementText.RecordAdd:
                        // Any pending edit is saved or dropped before the grid is filled for a new
                        // entry.
                        FrmCurrency_Exit();
                        NewCurrency();
                        break;
                    case TableMovementText.RecordRestore:
                        CancelCurrency();
                        break;
                    case TableMovementText.RecordSave:
                        SaveCurrency();
                        break;
                }
            }
            else
                lfColorChanged = true;
		}
		private void FrmCurrency_Exit()
		{
			// A prompt appears only when lfDataEdited is set and the grid has rows. lfDataModified
			// is reset in every case.
			if (lfDataEdited && this.BindingContext[dvCurrency].Count != 0)
			{
				// When lfDataEdited is set but neither flag is, the grid is reloaded through
				// CancelCurrency without asking.
				if (lfDataNew || lfDataModified)
				{
					drResult = GP.SendMessageBoxR(ErrorMessageR.Do_you_want_to_save_changes);
					if (drResult == DialogResult.No)
						CancelCurrency();
					else
						SaveCurrency();
				}
				else 
					CancelCurrency();
			}
            lfDataModified = false;
        }
        /// <summary>
        /// Passes the toolbar state to GP.RefreshColor with an empty text.
        /// </summary>
        private void CurrencyRefreshText(LorveNiaEnum.RefreshToolbarText rt)
        {
            GP.RefreshColor(this, rt, "");
        }


		/// <summary>
		/// Also runs on Enter, so switching back to this form puts its own toolbar state back and
		/// clears the status text.
		/// </summary>
		private void FrmCurrency_Activated(object sender, System.EventArgs e)
		{
			if((lfDataNew || lfDataModified))
				CurrencyRefreshText(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
			else
				CurrencyRefreshText(plSaveText);
			FrmMain.toolStripStatusLabel2.Text ="";
		}

		/// <summary>
		/// Called once from Load. A second call would add every parameter again.
		/// </summary>
		private void SetOdbcCommands()
		{
			odbcSelectList.Connection = FrmMain.ConnectionStd;
			odbcSelectCurrency.Connection = FrmMain.ConnectionStd;
			odbcInsertCurrency.Connection = FrmMain.ConnectionStd;
			odbcUpdateCurrency.Connection = FrmMain.ConnectionStd;

			// The one positional parameter stands for the effective date. ODBC binds parameters by
			// order, not by name.
			odbcSelectCurrency.CommandText = "SELECT ID, Code, Description, curr_rate, inv_curr_rate FROM currency_rate WHERE effec_date = ?";
			odbcSelectCurrency.Parameters.Add("effec_date", OdbcType.DateTime, 0);

			// BETWEEN includes both ends, and both dates are cut to midnight, so rates dated on
			// the To day after midnight fall outside the range.
			odbcSelectList.CommandText = "SELECT effec_date, curr_rate, inv_curr_rate FROM currency_rate WHERE Code = ? AND effec_date BETWEEN ? AND ?";
			odbcSelectList.Parameters.Add("Code", OdbcType.NVarChar, 15);
			odbcSelectList.Parameters.Add("FromDate", OdbcType.DateTime, 0);
			odbcSelectList.Parameters.Add("ToDate", OdbcType.DateTime, 0);

			// The parameters are added in the order of the placeholders. ODBC binds by position,
			// so this order must match the column list.
			odbcInsertCurrency.CommandText = "INSERT INTO currency_rate (EmployeeID, Code, curr_rate, inv_curr_rate, effec_date, TimeStamp) VALUES (?, ?, ?, ?, ?, ?)";
			odbcInsertCurrency.Parameters.Add("EmployeeID", OdbcType.NVarChar, 10);
			odbcInsertCurrency.Parameters.Add("Code", OdbcType.NVarChar, 15);
			odbcInsertCurrency.Parameters.Add("curr_rate", OdbcType.Double);
			odbcInsertCurrency.Parameters.Add("inv_curr_rate", OdbcType.Double);
			odbcInsertCurrency.Parameters.Add("effec_date", OdbcType.DateTime, 0);
			odbcInsertCurrency.Parameters.Add("TimeStamp", OdbcType.DateTime);

			// The ID is added last to match the trailing WHERE placeholder.
			odbcUpdateCurrency.CommandText = "UPDATE currency_rate SET EmployeeID = ?, curr_rate = ?, inv_curr_rate = ?, TimeStamp = ? WHERE ID = ?";
			odbcUpdateCurrency.Parameters.Add("EmployeeID", OdbcType.NVarChar, 10);
			odbcUpdateCurrency.Parameters.Add("curr_rate", OdbcType.Double);
			odbcUpdateCurrency.Parameters.Add("inv_curr_rate", OdbcType.Double);
			odbcUpdateCurrency.Parameters.Add("TimeStamp", OdbcType.DateTime);
			odbcUpdateCurrency.Parameters.Add("ID", OdbcType.Int);
		}

			
		#endregion
		#region ToolBar's events implementation
		
		/// <summary>
		/// Starts an add. It loads any rates already stored for dtpDate, offers a blank row per
		/// currency when there are none, and switches the toolbar to Save and Restore.
		/// </summary>
		private void NewCurrency()
		{
            lfDataNew = true;
            lfDataEdited = true;
			ModifyData();
			// When no rates exist for the date, one blank row per currency is added, and the save
			// turns these rows into inserts. When any rate exists, only the loaded rows are shown.
			if (dvCurrency.Count == 0)
				NewData();
            CurrencyRefreshText(RefreshToolbarText.DisableAllExceptSaveRestore);
			// The date is locked while editing, so the save writes the rows under the same date
			// they were loaded for.
			dtpDate.Enabled = false;
        }
		/// <summary>
		/// Drops grid edits by loading the stored rates for dtpDate again, then clears all three
		/// flags and unlocks the date.
		/// </summary>
		private void CancelCurrency()
		{
			ModifyData();
			lfDataNew = false;
            lfDataModified = false;
            lfDataEdited = false;
            CurrencyRefreshText(plSaveText);
            dtpDate.Enabled = true;
        }
		/// <summary>
		/// Fills CurrencyTable with the stored rates for dtpDate and copies in each row's
		/// description from the currency list. A failed query shows its message and leaves the
		/// table empty.
		/// </summary>
		private void ModifyData()
		{
			try
			{
				// Clearing is wrapped so that a failure here does not stop the reload.
				dvCurrency.Table.Clear();
			}
			catch{}

			if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
				FrmMain.ConnectionStd.Open();
			// The time part is cut off the same way as in UpdateCurrency. Without that, the
			// equality test on effec_date would not match rows stored at midnight.
			odbcSelectCurrency.Parameters["effec_date"].Value = DateTime.Parse(dtpDate.Value.ToShortDateString());
            try
            {
                // The connection is left open here and is closed later by SaveCurrency.
                dsCommon1.CurrencyTable.Load(odbcSelectCurrency.ExecuteReader());
            }
			catch(Exception e)
			{
				System.Windows.Forms.MessageBox.Show(e.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation,MessageBoxDefaultButton.Button1); 
			}

			MiscTable tblCollectForm = new MiscTable();
			// The nested loop copies each rate row's description from the currency list by trimmed
			// code. A row whose code is not in the list keeps its own Description.
			for (int i = 0; i < dvCurrency.Count; i++)
			{
				for (int j = 0; j < alCurrencyTable.Count; j++)
				{
					tblCollectForm = (MiscTable) alCurrencyTable[j];
					// Codes from the database are trimmed first. A stored "EUR " matches a list
					// entry with Code "EUR".
					if (dvCurrency[i]["Code"].ToString().Trim() == tblCollectForm.Code)
						dvCurrency[i]["Description"] = tblCollectForm.Description;
				}
			}
			// AcceptChanges marks loaded rows and the filled Description values as unchanged.
			// Without it, every loaded row would count as modified and be written back on save.
			dvCurrency.Table.AcceptChanges();
		}
		/// <summary>
		/// Clears the rate table and adds one row per entry in alCurrencyTable, holding only its
		/// code and description. These rows have the Added state and become inserts on save.
		/// </summary>
		private void NewData()
		{
			int intCounter;
			int intPosition = 0;
			// The view forbids new rows by design, so AddNew works only while this is true. It is
			// set back to false once the loop ends.
			dvCurrency.AllowNew = true;

			try
			{
				dvCurrency.Table.Clear();
			}
			catch{}

			MiscTable tblCollectForm = new MiscTable();	
			// With an empty currency list the loop does nothing and the grid stays empty.
			for(intCounter = 0; intCounter < alCurrencyTable.Count; intCounter++)
			{
				tblCollectForm = (MiscTable) alCurrencyTable[intCounter];
				// AddNew moves the manager's position to the new row, and the code and description
				// are written at that position.
				this.BindingContext[dvCurrency].AddNew();
                intPosition = this.BindingContext[dvCurrency].Position;
				dvCurrency[intPosition]["Code"] = tblCollectForm.Code;
				dvCurrency[intPosition]["Description"] = tblCollectForm.Description;
			}
			dvCurrency.AllowNew = false;
		}
		/// <summary>
		/// Commits pending grid input, writes the rows, closes the connection, then clears the
		/// flags and unlocks the date.
		/// </summary>
		private void SaveCurrency()
		{
            // The open editor is closed and the row committed first, so the last typed value is in
            // the row before the row states are read.
            gvCurrencyData.CloseEditor();
            gvCurrencyData.UpdateCurrentRow();
            this.BindingContext[dvCurrency].EndCurrentEdit();
            // One timestamp is taken for the whole save, so every row written in this call shares
            // it.
            FrmMain.pdTimeStamp = GP.GetTimeStamp();
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();
            UpdateCurrency();
            // The shared connection is closed after saving. The other commands open it again when
            // they find it closed.
            FrmMain.ConnectionStd.Close();
            lfDataNew = false;
            lfDataModified = false;
            lfDataEdited = false;
            CurrencyRefreshText(plSaveText);
            dtpDate.Enabled = true;
        }
		/// <summary>
		/// Writes the current grid to currency_rate. Added rows become inserts under effectiveDate,
		/// and modified rows become updates by ID.
		/// </summary>
		private void UpdateCurrency()
		{
			int intCount;
			int intCounter;
			// Going through the short date string drops the time of day. A picker at 14:35 on a
			// day is stored as midnight of that day, the same key ModifyData looks up.
			DateTime effectiveDate = DateTime.Parse(dtpDate.Value.ToShortDateString());

			// Inserts go first so the Added filter sees the rows NewData created. Count comes from
			// the BindingContext manager, which follows this view's filtered rows, so each filter
			// change needs a fresh count.
			dvCurrency.RowStateFilter = DataViewRowState.Added;
			intCount = this.BindingContext[dvCurrency].Count;
			// dvCurrency[intCounter] indexes the filtered view, so index 0 is the first row with
			// the current filter's state.
			for (intCounter = 0; intCounter < intCount; intCounter++)
			{
				// Each inserted row records the signed-in employee from FrmMain.psEmployee_id.
				odbcInsertCurrency.Parameters["EmployeeID"].Value = FrmMain.psEmployee_id;
				odbcInsertCurrency.Parameters["Code"].Value = dvCurrency[intCounter]["Code"];
				odbcInsertCurrency.Parameters["curr_rate"].Value = dvCurrency[intCounter]["curr_rate"];
				odbcInsertCurrency.Parameters["inv_curr_rate"].Value = dvCurrency[intCounter]["inv_curr_rate"];
				odbcInsertCurrency.Parameters["effec_date"].Value = effectiveDate;
				odbcInsertCurrency.Parameters["TimeStamp"].Value = FrmMain.pdTimeStamp;
				// A failed row shows its message and the loop moves on to the next currency, so a
				// save can store only part of the rows.
				try
				{
					odbcInsertCurrency.ExecuteNonQuery();
				}
				catch (Exception e)
				{
					MessageBox.Show(e.Message);
				}
			}

			// Only rows loaded by ModifyData and then edited show here, because ModifyData calls
			// AcceptChanges after loading. Their ID comes from the SELECT, so the UPDATE reaches
			// the row that was loaded.
			dvCurrency.RowStateFilter = DataViewRowState.ModifiedCurrent;
			intCount = this.BindingContext[dvCurrency].Count;
			for (intCounter = 0; intCounter < intCount; intCounter++)
			{
				// An update changes only the rates, the employee and the timestamp. Code and
				// effec_date stay as stored.
				odbcUpdateCurrency.Parameters["EmployeeID"].Value = FrmMain.psEmployee_id;
				odbcUpdateCurrency.Parameters["curr_rate"].Value = dvCurrency[intCounter]["curr_rate"];
				odbcUpdateCurrency.Parameters["inv_curr_rate"].Value = dvCurrency[intCounter]["inv_curr_rate"];
				odbcUpdateCurrency.Parameters["TimeStamp"].Value = FrmMain.pdTimeStamp;
				odbcUpdateCurrency.Parameters["ID"].Value = dvCurrency[intCounter]["ID"];
				try
				{
					odbcUpdateCurrency.ExecuteNonQuery();
				}
				catch (Exception e)
				{
					MessageBox.Show(e.Message);
				}
			}
			// The filter goes back to CurrentRows so the grid shows every row again.
			// DataTable.AcceptChanges is never called here, so rows keep their Added or Modified
			// state after the save.
			dvCurrency.RowStateFilter = DataViewRowState.CurrentRows;
		}


		#endregion
		#region Events that has been implemented
        /// <summary>
        /// Loads the rate history for the chosen currency and date range into the second grid.
        /// </summary>
        private void btnList_Click(object sender, System.EventArgs e)
        {
            FillList();
        }

        /// <summary>
        /// Both tab pages use the shared painting in GP.PaintTab.
        /// </summary>
        private void tabPage_Paint(object sender, PaintEventArgs e)
        {
            GP.PaintTab(sender, e);
        }

        private void tbcMaintenance_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Tab 0 is the maintenance page. The toolbar is fully disabled on the history tab,
            // because nothing there can be edited.
            if (tbcMaintenance.SelectedIndex == 0)
            {
                if (lfDataNew || lfDataModified)
                    CurrencyRefreshText(RefreshToolbarText.DisableAllExceptSaveRestore);
                else
                    CurrencyRefreshText(plSaveText);
            }
            else
                CurrencyRefreshText(RefreshToolbarText.DisableAll);
        }

		#endregion

        #region MultiCurrency
        /// <summary>
        /// Reloads CurrencyTable1 from odbcSelectList with the selected code and the From and To
        /// dates cut to midnight. A failed query shows its message and leaves the list empty.
        /// </summary>
        private void FillList()
        {
            try
            {
                dvCurrencyList.Table.Clear();
            }
            catch { }

            odbcSelectList.Parameters["FromDate"].Value = DateTime.Parse(dtpFrom.Value.ToShortDateString());
            odbcSelectList.Parameters["ToDate"].Value = DateTime.Parse(dtpTo.Value.ToShortDateString());
            // SelectedValue is the Code of the chosen currency, because ValueMember is Code.
            odbcSelectList.Parameters["Code"].Value = cboCurrency.SelectedValue.ToString();
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();
            try
            {
                // The rows appear in grdCurrencyList through dvCurrencyList. The connection stays
                // open after loading.
                dsCommon1.CurrencyTable1.Load(odbcSelectList.ExecuteReader());
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }
        #endregion
    }
}
