/*
 * Loads purchase detail rows for a date range into a typed dataset table and shows them in a
 * DevExpress grid with column and group sums, through a DataView that can also be row-filtered.
 * Load fills the report and department lists, sets the year's first and last dates, builds two
 * ODBC commands on the main form's shared connection, and restores the saved grid layout. The
 * refresh button runs one of the two commands, chosen by checkBox1. Toolbar commands reach the
 * form as paired back-colour changes and drive print, preview, report design, report deletion and
 * Excel export. On closing, the form saves its state and layout and signals the main form through
 * static FrmMain fields.
 */
using System;
using System.IO;
using System.Collections;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraReports.UI;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid.Columns;

namespace LorveNia
{
	/// <summary>
	/// The form reads the active toolbar command, the shared connection and the maximized flag from
	/// static members of FrmMain, and writes back to them.
	/// </summary>
	public class FrmPurchaseCSHis : MDIForm
	{
		/// <summary>
		/// Windows system-command message and the restore and maximize command codes checked in
		/// WndProc.
		/// </summary>
		private const int WM_SYSCOMMAND = 0x0112;
		private const int SC_RESTORE = 0xF120;
		private const int SC_MAXIMIZE = 0xF030;

		/// <summary>
		/// Query run when checkBox1 is clear. It has three positional parameters: department code,
		/// start date and end date.
		/// </summary>
		private OdbcCommand cmdTransaction = new OdbcCommand();

		/// <summary>
		/// Query run when checkBox1 is checked. It has only the two date parameters.
		/// </summary>
		private OdbcCommand cmdTransactionR = new OdbcCommand();	
		
		/// <summary>
		/// Report kept between prints while the selected report name stays the same. DesignReport
		/// replaces it with a fresh instance.
		/// </summary>
		private RepInventory rpt;

		private ToolTip toolTip1;
		
		/// <summary>
		/// Colour captured in Load that BackColorChanged puts back after each toolbar signal.
		/// </summary>
		private Color Background;	

		/// <summary>
		/// Starts false, so the first back-colour change only arms it and runs no command.
		/// </summary>
		private bool StateToolbar;

		/// <summary>
		/// True sends MyPrintRepX to the print dialog, false to the preview dialog.
		/// </summary>
		private bool StatePrintSave = false;

		/// <summary>
		/// Form size taken right after InitializeComponent. It is passed to the font-size helpers
		/// and to SaveFormState.
		/// </summary>
		private int iWidth;
		private int iHeight;

		private string szReportName = "";

		/// <summary>
		/// Name of the report last built for printing. Null or empty forces a rebuild.
		/// </summary>
		private string szOldLog;

		/// <summary>
		/// Copy of the report list. NewLog binds the combo box to it while the bound list is
		/// refilled, and DeleteReport receives it too.
		/// </summary>
		private ArrayList alReportPC = new ArrayList();

		/// <summary>
		/// Department entries bound to cbxDepartment. Their values become the department parameter
		/// of cmdTransaction.
		/// </summary>
		private ArrayList alReportIDSC = new ArrayList();

		/// <summary>
		/// Report list bound to cbxReport. Each entry's value is parsed as an integer report id.
		/// </summary>
		private ArrayList alReportIDPC = new ArrayList();

        /// <summary>
        /// Report type set in Load. It is used to reload the report list and is handed to the
        /// designer.
        /// </summary>
        private string szRepType = "";

		private GeneralPurpose gpR = new GeneralPurpose();
	
		private DialogResult dlgresult;

		/// <summary>
		/// Toolbar mode applied on Load and reapplied on every Enter.
		/// </summary>
		private LorveNiaEnum.RefreshToolbarText CurRefreshToolbarText;

		/// <summary>
		/// Holds the designer's grid layout for the group-panel reset item. It stays empty until
		/// ManageLayout(false) first runs.
		/// </summary>
		private MemoryStream m_MemoryStream = new MemoryStream();

		private System.ComponentModel.Container components;

		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.Label label6;

		private System.Windows.Forms.Button btnRefresh;
		private dsInventory dsInventory1;
		private CheckBox checkBox1;
		private CheckBox chkSelf;
		private ComboBox cbxDepartment;
		private Label label1;
		private Label label7;
		private DateTimePicker dtpAccPeriodS;
		private DateTimePicker dtpAccPeriodE;
		private DataView dvPurchase;
		private ComboBox cbxReport;
		private GridControl dataGrid1;
        private GridView dgvList;
		private GridColumn dgvcPackNoR;
		private GridColumn dgvcTransDocNoR;
		private GridColumn dgvcTransDateR;
		private GridColumn dgvcPartNoR;
		private GridColumn dgvcNameR;
		private GridColumn dgvcQuantityR;
		private GridColumn dgvcAmountR;
		private GridColumn dgvcTaxR;
		private GridColumn dgvcNetR;
		private GridColumn dgvcRemarkR;
        private GridView gridView2;
		private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;


        #region "Constructor and destructor"

        /// <summary>
        /// InitializeComponent must run first, because LoadLabel and the format lines below write
        /// to controls it creates.
        /// </summary>
        public FrmPurchaseCSHis()
		{
			InitializeComponent();
			
			this.toolTip1 = new System.Windows.Forms.ToolTip();
			LoadLabel();

			this.BackColor = FrmMain.pcSkillColor;

			this.iWidth = this.Width;
			this.iHeight = this.Height;

			this.helpProvider1.HelpNamespace = FrmMain.pszHelpFile;

			// Whole-number display for the three summed columns. The footers use the separate
			// summary format set below.
			dgvcQuantityR.DisplayFormat.FormatString = FrmMain.pszNumberF0;
			dgvcAmountR.DisplayFormat.FormatString   = FrmMain.pszNumberF0;     
            dgvcNetR.DisplayFormat.FormatString      = FrmMain.pszNumberF0;

            // One format string serves the column footers and the three group summaries. Group
            // summary items 0 to 2 follow the order they were added for quantity, amount and net.
            dgvcQuantityR.SummaryItem.DisplayFormat  = bv.axad(59668) + FrmMain.pszNumberF + bv.axad(59656);
            dgvcAmountR.SummaryItem.DisplayFormat    = dgvcQuantityR.SummaryItem.DisplayFormat;
            dgvcNetR.SummaryItem.DisplayFormat       = dgvcQuantityR.SummaryItem.DisplayFormat;

            ((GridSummaryItemCollection)dgvList.GroupSummary)[0].DisplayFormat = dgvcQuantityR.SummaryItem.DisplayFormat;
            ((GridSummaryItemCollection)dgvList.GroupSummary)[1].DisplayFormat = dgvcQuantityR.SummaryItem.DisplayFormat;
            ((GridSummaryItemCollection)dgvList.GroupSummary)[2].DisplayFormat = dgvcQuantityR.SummaryItem.DisplayFormat;
		}	

		/// <summary>
		/// The layout stream lives as long as the form and is released here.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
                m_MemoryStream.Dispose();
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		#region "Windows Form Designer generated code"
		
		/// <summary>
		/// The grid is bound to dvPurchase, which views dsInventory1.PurchaseDetailR. Any load into
		/// that table therefore shows in the grid without rebinding. btnRefresh is the
		/// AcceptButton, so pressing Enter also refreshes.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPurchaseCSHis));
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.label6 = new System.Windows.Forms.Label();
            this.dsInventory1 = new LorveNia.dsInventory();
            this.dvPurchase = new System.Data.DataView();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.chkSelf = new System.Windows.Forms.CheckBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.cbxDepartment = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.dtpAccPeriodS = new System.Windows.Forms.DateTimePicker();
            this.dtpAccPeriodE = new System.Windows.Forms.DateTimePicker();
            this.cbxReport = new System.Windows.Forms.ComboBox();
            this.dataGrid1 = new DevExpress.XtraGrid.GridControl();
            this.dgvList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.dgvcPackNoR = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dgvcTransDocNoR = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dgvcTransDateR = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dgvcPartNoR = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dgvcNameR = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dgvcQuantityR = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dgvcAmountR = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dgvcTaxR = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dgvcNetR = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dgvcRemarkR = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            ((System.ComponentModel.ISupportInitialize)(this.dsInventory1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvPurchase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(6, 6);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(82, 20);
            this.label6.TabIndex = 4;
            this.label6.Text = "[label6]";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dsInventory1
            // 
            this.dsInventory1.DataSetName = "dsInventory";
            this.dsInventory1.Locale = new System.Globalization.CultureInfo("en-US");
            this.dsInventory1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dvPurchase
            // 
            this.dvPurchase.Table = this.dsInventory1.PurchaseDetailR;
            // 
            // btnRefresh
            // 
            this.btnRefresh.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefresh.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.btnRefresh.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresh.Image")));
            this.btnRefresh.Location = new System.Drawing.Point(498, 36);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(29, 24);
            this.btnRefresh.TabIndex = 9;
            this.btnRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRefresh.UseVisualStyleBackColor = false;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // chkSelf
            // 
            this.chkSelf.Location = new System.Drawing.Point(494, 6);
            this.chkSelf.Name = "chkSelf";
            this.chkSelf.Size = new System.Drawing.Size(133, 24);
            this.chkSelf.TabIndex = 17;
            this.chkSelf.Text = "chkSelf";
            this.chkSelf.UseVisualStyleBackColor = true;
            this.chkSelf.CheckedChanged += new System.EventHandler(this.chkSelf_CheckedChanged);
            // 
            // checkBox1
            // 
            this.checkBox1.Location = new System.Drawing.Point(362, 6);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(127, 26);
            this.checkBox1.TabIndex = 16;
            this.checkBox1.Text = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // cbxDepartment
            // 
            this.cbxDepartment.DisplayMember = "Text";
            this.cbxDepartment.Location = new System.Drawing.Point(94, 6);
            this.cbxDepartment.Name = "cbxDepartment";
            this.cbxDepartment.Size = new System.Drawing.Size(241, 26);
            this.cbxDepartment.TabIndex = 61;
            this.cbxDepartment.ValueMember = "Value";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(6, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 20);
            this.label1.TabIndex = 62;
            this.label1.Text = "[label6]";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(261, 38);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 20);
            this.label7.TabIndex = 63;
            this.label7.Text = "[label6]";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtpAccPeriodS
            // 
            this.dtpAccPeriodS.Location = new System.Drawing.Point(94, 37);
            this.dtpAccPeriodS.Name = "dtpAccPeriodS";
            this.dtpAccPeriodS.Size = new System.Drawing.Size(161, 26);
            this.dtpAccPeriodS.TabIndex = 64;
            // 
            // dtpAccPeriodE
            // 
            this.dtpAccPeriodE.Location = new System.Drawing.Point(332, 37);
            this.dtpAccPeriodE.Name = "dtpAccPeriodE";
            this.dtpAccPeriodE.Size = new System.Drawing.Size(158, 26);
            this.dtpAccPeriodE.TabIndex = 65;
            // 
            // cbxReport
            // 
            this.cbxReport.DisplayMember = "Text";
            this.cbxReport.DropDownWidth = 250;
            this.cbxReport.ForeColor = System.Drawing.Color.Blue;
            this.cbxReport.Location = new System.Drawing.Point(534, 37);
            this.cbxReport.Name = "cbxReport";
            this.cbxReport.Size = new System.Drawing.Size(134, 26);
            this.cbxReport.TabIndex = 66;
            this.cbxReport.TabStop = false;
            this.cbxReport.Text = "cbxReport";
            this.cbxReport.ValueMember = "Value";
            // 
            // dataGrid1
            // 
            this.dataGrid1.DataSource = this.dvPurchase;
            this.dataGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid1.Location = new System.Drawing.Point(0, 0);
            this.dataGrid1.MainView = this.dgvList;
            this.dataGrid1.Name = "dataGrid1";
            this.dataGrid1.Size = new System.Drawing.Size(730, 342);
            this.dataGrid1.TabIndex = 67;
            this.dataGrid1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgvList,
            this.gridView2});
            // 
            // dgvList
            // 
            this.dgvList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.dgvcPackNoR,
            this.dgvcTransDocNoR,
            this.dgvcTransDateR,
            this.dgvcPartNoR,
            this.dgvcQuantityR,
            this.dgvcNameR,
            this.dgvcAmountR,
            this.dgvcTaxR,
            this.dgvcNetR,
            this.dgvcRemarkR});
            this.dgvList.GridControl = this.dataGrid1;
            this.dgvList.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.dgvList.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "AKShelfQty", this.dgvcQuantityR, ""),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "AKTransDocNoDesc", this.dgvcAmountR, ""),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "AKTransRemark1", this.dgvcNetR, "")});
            this.dgvList.Name = "dgvList";
            this.dgvList.OptionsBehavior.Editable = false;
            this.dgvList.OptionsView.ShowFooter = true;
            this.dgvList.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.dgvList_PopupMenuShowing);
            // 
            // dgvcPackNoR
            // 
            this.dgvcPackNoR.Caption = "dgvcPackNoR";
            this.dgvcPackNoR.FieldName = "AKShelfNo";
            this.dgvcPackNoR.Name = "dgvcPackNoR";
            this.dgvcPackNoR.Visible = true;
            this.dgvcPackNoR.VisibleIndex = 0;
            // 
            // dgvcTransDocNoR
            // 
            this.dgvcTransDocNoR.Caption = "dgvcTransDocNoR";
            this.dgvcTransDocNoR.DisplayFormat.FormatString = "dd-MM-yyyy";
            this.dgvcTransDocNoR.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dgvcTransDocNoR.FieldName = "AKStockDate";
            this.dgvcTransDocNoR.Name = "dgvcTransDocNoR";
            this.dgvcTransDocNoR.Visible = true;
            this.dgvcTransDocNoR.VisibleIndex = 1;
            // 
            // dgvcTransDateR
            // 
            this.dgvcTransDateR.Caption = "dgvcTransDateR";
            this.dgvcTransDateR.FieldName = "AKModelNo";
            this.dgvcTransDateR.Name = "dgvcTransDateR";
            this.dgvcTransDateR.Visible = true;
            this.dgvcTransDateR.VisibleIndex = 2;
            // 
            // dgvcPartNoR
            // 
            this.dgvcPartNoR.Caption = "dgvcPartNoR";
            this.dgvcPartNoR.FieldName = "AKPartNo";
            this.dgvcPartNoR.Name = "dgvcPartNoR";
            this.dgvcPartNoR.Visible = true;
            this.dgvcPartNoR.VisibleIndex = 3;
            this.dgvcPartNoR.Width = 175;
            // 
            // dgvcNameR
            // 
            this.dgvcNameR.Caption = "dgvcNameR";
            this.dgvcNameR.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.dgvcNameR.FieldName = "AKShelfQty";
            this.dgvcNameR.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.dgvcNameR.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.dgvcNameR.Name = "dgvcNameR";
            this.dgvcNameR.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.dgvcNameR.Visible = true;
            this.dgvcNameR.VisibleIndex = 4;
            // 
            // dgvcQuantityR
            // 
            this.dgvcQuantityR.Caption = "dgvcQuantityR";
            this.dgvcQuantityR.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.dgvcQuantityR.FieldName = "AKStockNo";
            this.dgvcQuantityR.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.dgvcQuantityR.Name = "dgvcQuantityR";
            this.dgvcQuantityR.Visible = true;
            this.dgvcQuantityR.VisibleIndex = 5;
            // 
            // dgvcAmountR
            // 
            this.dgvcAmountR.Caption = "dgvcAmountR";
            this.dgvcAmountR.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.dgvcAmountR.FieldName = "AKTransDocNoDesc";
            this.dgvcAmountR.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.dgvcAmountR.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.dgvcAmountR.Name = "dgvcAmountR";
            this.dgvcAmountR.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.dgvcAmountR.Visible = true;
            this.dgvcAmountR.VisibleIndex = 6;
            // 
            // dgvcTaxR
            // 
            this.dgvcTaxR.Caption = "dgvcTaxR";
            this.dgvcTaxR.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.dgvcTaxR.FieldName = "AKTransLocation";
            this.dgvcTaxR.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.dgvcTaxR.Name = "dgvcTaxR";
            this.dgvcTaxR.Visible = true;
            this.dgvcTaxR.VisibleIndex = 7;
            // 
            // dgvcNetR
            // 
            this.dgvcNetR.Caption = "dgvcNetR";
            this.dgvcNetR.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.dgvcNetR.FieldName = "AKTransRemark1";
            this.dgvcNetR.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.dgvcNetR.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.dgvcNetR.Name = "dgvcNetR";
            this.dgvcNetR.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.dgvcNetR.Visible = true;
            this.dgvcNetR.VisibleIndex = 8;
            // 
            // dgvcRemarkR
            // 
            this.dgvcRemarkR.Caption = "dgvcRemarkR";
            this.dgvcRemarkR.FieldName = "AKTransSCodeTo";
            this.dgvcRemarkR.Name = "dgvcRemarkR";
            this.dgvcRemarkR.Visible = true;
            this.dgvcRemarkR.VisibleIndex = 9;
            this.dgvcRemarkR.Width = 175;
            // 
            // gridView2
            // 
            this.gridView2.GridControl = this.dataGrid1;
            this.gridView2.Name = "gridView2";
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel1;
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Horizontal = false;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            this.splitContainerControl1.Panel1.Controls.Add(this.cbxDepartment);
            this.splitContainerControl1.Panel1.Controls.Add(this.label6);
            this.splitContainerControl1.Panel1.Controls.Add(this.cbxReport);
            this.splitContainerControl1.Panel1.Controls.Add(this.btnRefresh);
            this.splitContainerControl1.Panel1.Controls.Add(this.dtpAccPeriodE);
            this.splitContainerControl1.Panel1.Controls.Add(this.checkBox1);
            this.splitContainerControl1.Panel1.Controls.Add(this.dtpAccPeriodS);
            this.splitContainerControl1.Panel1.Controls.Add(this.chkSelf);
            this.splitContainerControl1.Panel1.Controls.Add(this.label7);
            this.splitContainerControl1.Panel1.Controls.Add(this.label1);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            // 
            // splitContainerControl1.Panel2
            // 
            this.splitContainerControl1.Panel2.Controls.Add(this.dataGrid1);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(730, 421);
            this.splitContainerControl1.SplitterPosition = 73;
            this.splitContainerControl1.TabIndex = 66;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // FrmPurchaseCSHis
            // 
            this.AcceptButton = this.btnRefresh;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(730, 421);
            this.Controls.Add(this.splitContainerControl1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.helpProvider1.SetHelpKeyword(this, "");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmPurchaseCSHis";
            this.helpProvider1.SetShowHelp(this, true);
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Tag = "71 ";
            this.Text = "Purchase Orders CS - P.C. History";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmPurchaseCSHis_Closing);
            this.Load += new System.EventHandler(this.FrmPurchaseCSHis_Load);
            this.Shown += new System.EventHandler(this.FrmPurchaseCSHis_Shown);
            this.BackColorChanged += new System.EventHandler(this.FrmPurchaseCSHis_BackColorChanged);
            this.Enter += new System.EventHandler(this.FrmPurchaseCSHis_Enter);
            ((System.ComponentModel.ISupportInitialize)(this.dsInventory1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvPurchase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion

		#region "Procedure and Function"

		private void FrmPurchaseCSHis_Load(object sender, System.EventArgs e)
		{
            FrmMain.SetGridViewFont(dgvList);

			// Process is called once per bound. StartDate is read after the first call and EndDate
			// after the second.
			GetPeriodSE peps = new GetPeriodSE();
			peps.Process(LorveNiaEnum.GetPeriod.FirstDateOfYear); // Get First Date Of  Year
			this.dtpAccPeriodS.Value = peps.StartDate;
			peps.Process(LorveNiaEnum.GetPeriod.LastDateOfYear); // Get Last Date Of  Year
			this.dtpAccPeriodE.Value = peps.EndDate;
			
			// Retrieve Report for Data Grid
			gpR.SetComboBoxRep(LorveNiaEnum.TableName.PCH, alReportIDPC);
			szRepType = LorveNiaEnum.TableName.PCH;
			// The clone is taken after filling, so the copy holds the same entries as the bound
			// list.
			alReportPC = (ArrayList)alReportIDPC.Clone();
			cbxReport.DataSource = alReportIDPC;

			// Retrieve Backup File From SCReport
			gpR.SetComboBoxData(CommandSQL.RetBackupFileFrSCReport, alReportIDSC);
			cbxDepartment.DataSource = alReportIDSC;

			// Adds the command parameters. It runs once from Load, and a second call would add a
			// second set of parameters to each command.
			SetConnString();

			Cursor.Current = Cursors.Default;

			// Taken after the constructor set the skin colour, so this is the colour the toolbar
			// handler restores.
			Background = this.BackColor;
			
			CurRefreshToolbarText = LorveNiaEnum.RefreshToolbarText.PrintOnlyAndExcel;
			RefreshColor(CurRefreshToolbarText);
			// Resizing reuses the Shown handler, so control sizes are recalculated after every
			// size change.
			this.SizeChanged += new System.EventHandler(this.FrmPurchaseCSHis_Shown);

            gpR.GetFormState(this);

            // Must run after GetFormState and before the user changes columns, so the stream
            // captures the designer layout.
            ManageLayout(false);

            if (FrmMain.pbIsMaximized==true)
            {
                FrmPurchaseCSHis_Shown(this, new System.EventArgs());
            }
        }

        public void LoadLabel()
        {
            // Every caption comes from the main form's word table, looked up by the numeric key
            // given.
            szReportName = FrmMain.GetWord("1080");

            label6.Text = FrmMain.GetWord("1270");
            label1.Text = FrmMain.GetWord("1311");
            label7.Text = FrmMain.GetWord("1312");

            checkBox1.Text = FrmMain.GetWord("394");
            chkSelf.Text = FrmMain.GetWord("1111");

            dgvcPackNoR.Caption = FrmMain.GetWord("1008");
            dgvcTransDocNoR.Caption = FrmMain.GetWord("1074");
            dgvcTransDateR.Caption = FrmMain.GetWord("1001");
            dgvcPartNoR.Caption = FrmMain.GetWord("1002");
            dgvcQuantityR.Caption = FrmMain.GetWord("1007");
            dgvcNameR.Caption = FrmMain.GetWord("1009");
            dgvcAmountR.Caption = FrmMain.GetWord("1010");
            dgvcTaxR.Caption = FrmMain.GetWord("1011");
            // The net column caption reuses the chkSelf text, and the remark column reuses the
            // department label text.
            dgvcNetR.Caption = chkSelf.Text;
            dgvcRemarkR.Caption = label6.Text;

            // With font scaling on, the size helper also receives the stored form size.
            if (FrmMain.pbFontChange)  //****class FontChange****
                gpR.ControlsSizeSave(this, iWidth, iHeight);  //****class FontChange***
        }

        private void FrmPurchaseCSHis_Enter(object sender, System.EventArgs e)
		{
			// Reapplies the stored toolbar mode each time the form is entered.
			RefreshColor(CurRefreshToolbarText);
			// The status bar shows the number of rows currently visible through the filtered view.
			FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + LorveNiaEnum.Records.RecordSc + dvPurchase.Count.ToString(FrmMain.pszNumberF);
		}

		private void SetConnString()
		{
			this.cmdTransaction.Connection = FrmMain.ConnectionStd;
			this.cmdTransactionR.Connection = FrmMain.ConnectionStd;

			// Non-supervisors restricted to a department get a department clause and an order-by
			// appended. Everyone else gets the unrestricted text.
			if (FrmMain.pbDepartmentNo && !FrmMain.pbIsSupervisor)
				this.cmdTransaction.CommandText = CommandSQL.RetFrSCHis +
					"AND Department=" + FrmMain.pszDepartmentNo + CommandSQL.RetFrSCHisOrderBy;	
			else
				this.cmdTransaction.CommandText =  CommandSQL.RetFrSCHis;

			if (FrmMain.pbDepartmentNo && !FrmMain.pbIsSupervisor)
				this.cmdTransactionR.CommandText = CommandSQL.RetMainFrSCSClosed +
					"AND AKDepartment=" + FrmMain.pszDepartmentNo + CommandSQL.RetFrSCHisOrderBy;	
			else
				this.cmdTransactionR.CommandText = CommandSQL.RetMainFrSCSClosedNoDept;

            // ODBC binds parameters by position, so the order they are added must match the order
            // of the placeholders in the SQL text.
            this.cmdTransaction.Parameters.Add(LorveNiaEnum.CommandParameter.SCFromSNo, OdbcType.NVarChar, 20);
			this.cmdTransaction.Parameters.Add(LorveNiaEnum.CommandParameter.StockDateFrom, OdbcType.DateTime, 0);
			this.cmdTransaction.Parameters.Add(LorveNiaEnum.CommandParameter.StockDateTo, OdbcType.DateTime, 0);
			
			this.cmdTransactionR.Parameters.Add(LorveNiaEnum.CommandParameter.StockDateFrom, OdbcType.DateTime, 0);
			this.cmdTransactionR.Parameters.Add(LorveNiaEnum.CommandParameter.StockDateTo, OdbcType.DateTime, 0);
		}

		/// <summary>
		/// Hands this form, the given toolbar mode and the list-form word key to the shared colour
		/// helper.
		/// </summary>
		public void RefreshColor(LorveNiaEnum.RefreshToolbarText rtt)
		{
			gpR.RefreshColor(this, rtt, LorveNiaEnum.NewWord.frmList);
		}

		private void GetMainForm()
		{
			// Setting the parent's colour away and back raises the parent's BackColorChanged. That
			// lets the main form act on the pbMenu, pMenuRefresh and pTbrRefresh values set just
			// before.
			Color Col = this.ParentForm.BackColor;				
			this.ParentForm.BackColor = Color.AliceBlue;
			this.ParentForm.BackColor = Col;
		}

		private void FrmPurchaseCSHis_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// State and layout are saved before Dispose at the end of this handler.
			gpR.SaveFormState(this, iWidth, iHeight);

            ManageLayout(true);

			// These values must be set before GetMainForm, because the colour change it causes
			// makes the main form read them.
			FrmMain.pbMenu = true;
			FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionPurchaseCSHis;
			FrmMain.pTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAll;
			GetMainForm();
			this.Dispose();
		}

        /// <summary>
        /// Save and restore use the same registry key, built from the window title plus the view
        /// name. For example, "SOFTWARE\Purchase Orders CS - P.C. History" followed by "dgvList".
        /// Changing the form's Text therefore orphans the saved layout.
        /// </summary>
        private void ManageLayout(bool bIsSave)
        {
            if (bIsSave == true)
            {
                this.dgvList.SaveLayoutToRegistry(@"SOFTWARE\" + this.Text + this.dgvList.Name);
            }
            else
            {
                // The designer layout goes into the stream before the registry layout is restored.
                // The group-panel menu item reloads it from there to get back the default columns.
                if (m_MemoryStream.Seek(0, System.IO.SeekOrigin.Begin) == 0)
                    this.dgvList.SaveLayoutToStream(m_MemoryStream);

                m_MemoryStream.Seek(0, System.IO.SeekOrigin.Begin);

                this.dgvList.RestoreLayoutFromRegistry(@"SOFTWARE\" + this.Text + this.dgvList.Name);
            }
        }

        private void dgvList_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            // Every other menu type is left unchanged.
            if (e.MenuType != DevExpress.XtraGrid.Views.Grid.GridMenuType.Group) return;
            DevExpress.XtraGrid.Menu.GridViewGroupPanelMenu menu = e.Menu as DevExpress.XtraGrid.Menu.GridViewGroupPanelMenu;

            // The item's caption comes from bv.axad. Clicking it runs mnu_Click.
            DevExpress.Utils.Menu.DXMenuItem item = new DevExpress.Utils.Menu.DXMenuItem(bv.axad(36967), new EventHandler(mnu_Click));
            item.Tag = e.Menu;

            menu.Items.Add(item);
        }

        private void mnu_Click(object sender, EventArgs e)
        {
            DevExpress.Utils.Menu.DXMenuItem item = sender as DevExpress.Utils.Menu.DXMenuItem;
            if (item != null)
            {
                object popupMenu = item.Tag;
                // The stream is rewound before and after reading, so each reset reads the whole
                // layout from the start.
                m_MemoryStream.Seek(0, System.IO.SeekOrigin.Begin);
                this.dgvList.RestoreLayoutFromStream(m_MemoryStream);
                m_MemoryStream.Seek(0, System.IO.SeekOrigin.Begin);
            }
        }

		private void FrmPurchaseCSHis_BackColorChanged(object sender, System.EventArgs e)
		{
			// Toolbar commands arrive here as back-colour changes. Resetting BackColor below
			// raises this event again. That second call takes the else branch and re-arms
			// StateToolbar, so only every other change runs a command.
			if (StateToolbar)
			{
				StateToolbar = false;
				this.BackColor = Background;

				// FrmMain.pToolBar holds the command the main form set before changing this form's
				// colour.
				switch (FrmMain.pToolBar)
				{
                    case LorveNiaEnum.TableMovementText.Print:
						this.StatePrintSave = true;
						// With an empty view, print and preview are skipped.
						if (dvPurchase.Count>0)
							MyPrintRepX();
						break;
                    case LorveNiaEnum.TableMovementText.Preview:
						this.StatePrintSave = false;
						if (dvPurchase.Count>0)
							MyPrintRepX();
						break;
                    case LorveNiaEnum.TableMovementText.ReportEdit:
						// SelectedValue is parsed as the report id, so a report must be selected.
						if (cbxReport.SelectedIndex==-1) break;
						DesignReport();
						break;
                    case LorveNiaEnum.TableMovementText.ReportDelete:
						// Deletion is refused when one report or none is listed, so at least one
						// report always remains.
						if (cbxReport.Items.Count<=1) break;
						dlgresult = gpR.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_report);
						if (dlgresult!=DialogResult.Yes) break;
						
						// Both report lists and the combo box are passed, so the helper can update
						// the bound list and its copy.
						gpR.DeleteReport(alReportIDPC, alReportPC, cbxReport);
						break;
                    case LorveNiaEnum.TableMovementText.Excel:
						// Exports what the grid currently shows, under the form's title.
						FrmMain.ShowExcel(this.Text, dataGrid1, this);
						break;
                    case LorveNiaEnum.TableMovementText.Clear:
						break;
				}
			}
			else
                StateToolbar = true;
		}

		private void btnRefresh_Click(object sender, System.EventArgs e)
		{
			// The status text is updated after the load, so it counts the new rows.
			DisplayData(); 
            FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + LorveNiaEnum.Records.RecordSc + dvPurchase.Count.ToString(FrmMain.pszNumberF);
		}
	  
		private void FrmPurchaseCSHis_Shown(object sender, System.EventArgs e)
		{
			// SizeChanged also routes here, so this block reruns on every resize while font
			// scaling is on.
			if (FrmMain.pbFontChange)  //ClassFontSizeChange
			{
                gpR.ControlsSizeGet(this, iWidth, iHeight); //ClassFontSizeChange

				// This widens the combo box by 1.2 percent using integer arithmetic. For example,
				// 134 becomes 134 * 1012 / 1000 = 135.
				this.cbxReport.Width = (this.cbxReport.Width * 1012) / 1000;
                // Places the splitter just below the second row of filters. At designer size that
                // is label1's top of 38 plus its height of 20, or 58.
                gpR.SetSplitterLocationS(label1.Top + label1.Height, splitContainerControl1);

				cbxDepartment.Select(0,0); //Remove highlight on combobox
				cbxReport.Select(0,0); //Remove highlight on combobox
			}
		}

		protected override void WndProc(ref Message m)
		{
			if (m.Msg == WM_SYSCOMMAND)
			{
				// Either a restore or a maximize resets the shared flag. It ends up true only for
				// a maximize, and Load reads it to apply the resize handling at once.
				if (((int)m.WParam & 0xFFF0) == SC_RESTORE | ((int)m.WParam & 0xFFF0) == SC_MAXIMIZE)
				{
					FrmMain.pbIsMaximized = false;
					if (((int)m.WParam & 0xFFF0) == SC_MAXIMIZE)
						FrmMain.pbIsMaximized = true;
				}
			}
			// The base handler runs for every message, so restore and maximize still take effect.
			base.WndProc(ref m);
		}
	
		#endregion

		#region "Generate report"

		private void MyPrintRepX()
		{	

			// With no report selected, print and preview do nothing.
			if (cbxReport.SelectedIndex==-1) return;

			System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;


			// The report is rebuilt only when the chosen report name differs from the last one
			// printed. DesignReport clears szOldLog so the next print rebuilds after a design
			// session.
			bool isEdit = szOldLog!=cbxReport.Text ? true : false;
	
			if (isEdit)
			{
				this.szOldLog = cbxReport.Text;

				gpR.SaveLastReport(this.Text + LorveNiaEnum.NewWord.SaveDetailLastReport, cbxReport.Text);

				rpt = new RepInventory();
				// SelectedValue must parse as an integer. Int32.Parse throws a FormatException
				// otherwise.
				gpR.CreateReport(rpt, Int32.Parse(cbxReport.SelectedValue.ToString()));
			}

            // The data source is rebound on every print, so the current view prints, including any
            // chkSelf row filter.
            rpt.DataSource = dvPurchase;
            rpt.DataMember = dvPurchase.Table.TableName;
 
			// The report's date fields show the picker values as long dates in the current
			// culture.
			rpt.xrDateFrom.Text = dtpAccPeriodS.Value.ToLongDateString();
			rpt.xrDateTo.Text = dtpAccPeriodE.Value.ToLongDateString();
	
			ReportPrintTool repTool = new ReportPrintTool(rpt);
			// The document is built before the print or preview dialog is shown.
			repTool.Report.CreateDocument(false);
        
			if (StatePrintSave==true)
			{
				// The cursor is reset before the print dialog because that dialog waits for the
				// user.
				System.Windows.Forms.Cursor.Current = Cursors.Default;
				repTool.PrintDialog(); // Displays the PrintDialog.
			} 
			else
				repTool.ShowPreviewDialog();
			// The print tool is disposed after its dialog closes. The report itself is kept in rpt
			// for reuse.
			repTool.Dispose();
		}

		#endregion

		#region "Procedures for report designer"
	
		private void NewLog(string NewName)
		{
			// The combo box is pointed at the copy while the bound list is cleared and refilled.
			// It is then rebound so it shows the refreshed entries.
			cbxReport.DataSource = alReportPC;
			alReportIDPC.Clear();
			gpR.SetComboBoxRep(szRepType, alReportIDPC);
			cbxReport.DataSource = alReportIDPC;
			// FindString returns -1 when no entry starts with the name, which leaves nothing
			// selected.
			cbxReport.SelectedIndex  = cbxReport.FindString(NewName);
		}

		private void DesignReport()
		{
			this.szOldLog = "";

			System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
			
			DataSet tempDS = new DataSet();
			
			rpt = new RepInventory();
			// The report is built from the selected id, the same way MyPrintRepX builds it.
			gpR.CreateReport(rpt, Int32.Parse(cbxReport.SelectedValue.ToString()));

			// The designer gets an empty copy of the table's schema, so it sees the fields without
			// the loaded rows.
			DataTable TheInfo1 = dvPurchase.Table.Clone();
			tempDS.Tables.Add(TheInfo1);

			rpt.DataSource = tempDS;

			ReportDesigner frmReportDesigner = new ReportDesigner();

			// The designer receives the same parsed report id and the current report type.
			frmReportDesigner.iID = Int32.Parse(cbxReport.SelectedValue.ToString());
			frmReportDesigner.szRepType = szRepType;

			frmReportDesigner.xrDesignPanel.OpenReport(rpt);
			try
			{
				// ShowDialog blocks until the designer is closed.
				frmReportDesigner.ShowDialog();
			}
			finally
			{
				// Runs even if the designer throws. A non-empty new name means a report was saved
				// under that name, so the list is reloaded and that entry selected.
				if (!string.IsNullOrEmpty(frmReportDesigner.szNewName))
					NewLog(frmReportDesigner.szNewName);
				frmReportDesigner.Dispose();
			}
		}

		#endregion

		private void chkSelf_CheckedChanged(object sender, System.EventArgs e)
		{
			// Toggling the check box refilters the rows already loaded.
			FilterData();
		}

		private void FilterData()
		{
			// Only the view is filtered, so toggling the check box needs no new query.
			if(chkSelf.Checked)
				dvPurchase.RowFilter = bv.axad(631211);
			else
				dvPurchase.RowFilter = "";
		}

		private void DisplayData()
		{
			
			// Both picker values are read once, so both bounds come from the same moment.
			object sd = dtpAccPeriodS.Value;
			object ed = dtpAccPeriodE.Value;
			DateTime dtmFrom = DateTime.Parse(((DateTime)sd).ToShortDateString());
			DateTime dtmTo   = DateTime.Parse(((DateTime)ed).ToShortDateString());
			// Adding one day makes the end date an exclusive upper bound, so orders from the whole
			// last day are included. For example, an end date of 31-12 becomes 01-01 of the next
			// year at 00:00. The short-date round trip above drops the time of day from both
			// pickers first.
			dtmTo = dtmTo.AddDays(1);
			// checkBox1 picks the command, and only that command's parameters are set.
			if (checkBox1.Checked==true)
			{
				cmdTransactionR.Parameters[LorveNiaEnum.CommandParameter.StockDateFrom].Value = dtmFrom;
				cmdTransactionR.Parameters[LorveNiaEnum.CommandParameter.StockDateTo].Value = dtmTo;
			}
			else
			{
				cmdTransaction.Parameters[LorveNiaEnum.CommandParameter.StockDateFrom].Value = dtmFrom;
				cmdTransaction.Parameters[LorveNiaEnum.CommandParameter.StockDateTo].Value = dtmTo;
				
				// With no department selected, an empty code is sent in place of a value.
				if (cbxDepartment.SelectedIndex!=-1)
					cmdTransaction.Parameters[LorveNiaEnum.CommandParameter.SCFromSNo].Value = cbxDepartment.SelectedValue.ToString();
				else
					cmdTransaction.Parameters[LorveNiaEnum.CommandParameter.SCFromSNo].Value = "";
			}

			// The table is emptied first so a refresh replaces the old rows rather than adding to
			// them.
			try {dsInventory1.PurchaseDetailR.Clear();}
			catch {}

			// The shared connection is opened only if closed, and it is closed again after every
			// load.
			if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
				FrmMain.ConnectionStd.Open();

			try 
			{	
				// The closed-orders query takes only the date range. The open-orders query also
				// takes the department code, which is set to empty when no department is chosen.
				if (checkBox1.Checked==true)
					dsInventory1.PurchaseDetailR.Load(cmdTransactionR.ExecuteReader());
				else
					dsInventory1.PurchaseDetailR.Load(cmdTransaction.ExecuteReader());
			}
			catch {}

			// The connection is closed even when the query failed. The empty catch above swallows
			// the error, so a failed query leaves the table empty and shows no message.
			FrmMain.ConnectionStd.Close();

		}	
	}
}
