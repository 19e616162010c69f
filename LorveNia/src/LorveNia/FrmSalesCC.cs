/*
 * Presents sales figures as a pivot grid inside a child window of the main form, with a chart that
 * reads its data from the grid. Each left-panel item runs one loader and then one layout builder.
 * The loader refills the shared POSOReport table through one of five prepared database commands,
 * and the builder replaces the pivot's fields over dvSalesCC. Double-clicking a cell copies the
 * rows behind the focused cell into the shared dvPivot table and shows them in one of two pop-up
 * grids. Toolbar state reaches the parent by a brief change of the parent's BackColor, and toolbar
 * actions come back through this form's BackColorChanged handler. FrmSalesCC_Load must run before
 * any item is clicked, because it creates the commands and gives them their parameters.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraPivotGrid.Localization;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace LorveNia
{
	/// <summary>
	/// Connection, fonts, translated words, number formats, the working date and the toolbar and
	/// menu flags all come from static members of FrmMain. Several of those members are also
	/// written here, so this form and the main form share that state.
	/// </summary>
	public class FrmSalesCC : LorveNia.MDIForm
	{
		#region "Controls"
		private System.Windows.Forms.HelpProvider hlpSales;
		private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
		private DevExpress.XtraEditors.SplitContainerControl splitContainerControl2;
		private DevExpress.XtraEditors.SplitContainerControl splitContainerControl3;
		private DevExpress.XtraEditors.GroupControl grpMenu;
		private DevExpress.XtraPrinting.Preview.PreviewBar barMenu;
		private System.ComponentModel.IContainer components;
        private DateEdit deDateF;
        private DateEdit deDateT;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private CheckEdit chkDataByColumn;
        private ComboBoxEdit cmbChartType;
        private ChartControl chartPivot;
        private ContextMenuStrip cmsPOSOrder;
        private SaveFileDialog sfdSalesCC;
        private ToolStripMenuItem mniSalesOrderHtml;
        private ToolStripMenuItem mniSalesOrderMht;
        private ToolStripMenuItem mniSalesOrderPDF;
        private ToolStripMenuItem mniSalesOrderExcel;
        private ToolStripMenuItem mniSalesOrderRTF;
        private ToolStripMenuItem mniSalesOrderTxt;
        private DevExpress.XtraNavBar.NavBarControl nbcCCLeft;
        private DevExpress.XtraNavBar.NavBarGroup nbgSalesPeopleCC;
        private DevExpress.XtraNavBar.NavBarGroup nbgSalesHistoryCC;
        private DevExpress.XtraNavBar.NavBarItem nbiDetailData;
        private DevExpress.XtraNavBar.NavBarItem nbiAmountData;
        private DevExpress.XtraNavBar.NavBarItem nbiCustomerSales;
        private DevExpress.XtraNavBar.NavBarItem nbiSalesPersonSales;
        private DevExpress.XtraNavBar.NavBarItem nbiCustomerAmount;
        private DevExpress.XtraNavBar.NavBarItem nbiSalesPersonOrder;
        private DevExpress.XtraNavBar.NavBarItem nbiOrderAmount;
        private DevExpress.XtraNavBar.NavBarItem nbiSalesPersonAmount;
        private DevExpress.XtraNavBar.NavBarItem nbiCustomerUnit;
        private DevExpress.XtraNavBar.NavBarItem nbiSalesPersonUnit;
        private PivotGridControl pgcSalesCC;
        /// <summary>
        /// These three designer fields only shape the grid at first. The first BuildPivot call,
        /// made from FrmSalesCC_Load, clears them, and every view then supplies its own field set.
        /// </summary>
        private PivotGridField pgfAmount;
        private PivotGridField pgfOrderDate;
        private PivotGridField pgfSalesPeople;
        protected DevExpress.XtraPrinting.Preview.PrintBarManager fPrintBarManager;
		#endregion

		#region "Database"
		/// <summary>
		/// oDb produces the commands and their parameters. The five command fields below stay null
		/// until FrmSalesCC_Load fills them, so no loader can run before that.
		/// </summary>
		DbProviderClass oDb = new DbProviderClass();
		DbCommand oConCmd;
		DbCommand oConCmdSQPivot;
		/// <summary>
		/// Used by the salesperson sales and salesperson amount views.
		/// </summary>
		DbCommand oConCmdMFPivot;
		/// <summary>
		/// Used only by the customer unit view.
		/// </summary>
		DbCommand oConCmdPEPivot;
		/// <summary>
		/// Used only by the salesperson unit view.
		/// </summary>
		DbCommand oConCmdMFPXPivot;
		#endregion

		#region "Report"
        /// <summary>
        /// The pivot grid's data source in every layout. Each loader clears and refills the
        /// underlying POSOReport table, so switching views replaces the rows the grid aggregates.
        /// </summary>
        private DataView dvSalesCC;
        private DataView dvManufacture;
        /// <summary>
        /// Shared by both pop-up grids. Each double-click clears its table and refills it with the
        /// drill-down rows of the focused cell, so only the pop-up shown last holds current rows.
        /// </summary>
        private DataView dvPivot;
        private dsReports ds;
		XtraReport oReport = new XtraReport();
        private System.Windows.Forms.ToolTip ttSalesCC = new System.Windows.Forms.ToolTip();
        #endregion

		#region "Pop up"
        /// <summary>
        /// oPgSO is shown for the order amount views and oPgSQ for all other views. Each is hosted
        /// in the Popup that the constructor creates for it.
        /// </summary>
        private PopupDataGridOrderHis oPgSO = new PopupDataGridOrderHis();
        private PopupDataGridOrderHis oPgSQ = new PopupDataGridOrderHis();
		Popup oPopupSalesOrder;
        Popup oPopupSalesQuotation;
		#endregion

		#region "Forms"
		private FrmSplash oSplash;
        /// <summary>
        /// Kept so the toolbar state can be announced again each time the form is activated or
        /// entered.
        /// </summary>
        private LorveNiaEnum.RefreshToolbarText pTbrRefresh;
        GeneralPurpose gpGeneral = new GeneralPurpose();
		#endregion

		#region "Booleans"
		/// <summary>
		/// Toggled by FrmSalesCC_BackColorChanged. It decides whether a BackColorChanged event only
		/// arms the handler or runs the requested toolbar action.
		/// </summary>
		private bool blActivated;
		/// <summary>
		/// True only while ShowPivotData resets the cell selection, so that the selection handler
		/// is muted.
		/// </summary>
		private bool pbLoading;
		#endregion

		#region "Colors"
		/// <summary>
		/// Captured in FrmSalesCC_Load and written back each time a toolbar action is handled, so
		/// the colour change that carries the signal does not stay visible.
		/// </summary>
		System.Drawing.Color oldReportBackColor;
		#endregion

		#region "Integers"
		/// <summary>
		/// reportWidth and reportHeight feed the form-state and font-resize helpers. gridWidth and
		/// gridHeight are the baseline for scaling the controls in grpMenu.
		/// </summary>
		int reportHeight;
		int reportWidth;
		int gridHeight;
		int gridWidth;
		#endregion

		#region "Strings"
		/// <summary>
		/// Key of the current view. ShowPivotData sets it, and pgcSalesCC_CellDoubleClick tests it
		/// to choose the pop-up and its columns.
		/// </summary>
		string pszPivotWhat;
		string pszYear;
		string pszProduct;
		string pszInventoryCode;
		string pszItemCode;
		string pszOrderDate;
		string pszQuantity;
		string pszUnitPrice;
		string pszAmount;
		string pszTotalSales;
		string pszRevenueTotal;
		string pszSalesPerson;
		string pszCustomerName;
		string pszOrderNo;
		string pszProductCode;
		string pszProductName;
		string pszStockUnit;
		string pszSalesDate;
		string pszDueDate;
		/// <summary>
		/// Caption of the left-panel item shown last, drawn as the title in the print header.
		/// </summary>
		string pszPivotTitle;
		#endregion

		/// <summary>
		/// The order of steps matters. InitializeComponent creates the controls, the pop-ups wrap
		/// their grids, and LoadLabel writes translated captions. The chart options and chart type
		/// come last because they act on controls that must already exist. The splash window opened
		/// here stays open until the end of FrmSalesCC_Load, which disposes it.
		/// </summary>
		public FrmSalesCC()
        {
			oSplash = new FrmSplash();
			oSplash.Show();
            // DoEvents lets the splash paint before the long control setup.
            Application.DoEvents();
            // Splash progress moves to 5 and 10 here, then to 60, 70 and 100 in FrmSalesCC_Load.
            FrmSplash.piProgress = 5;
            oSplash.Refresh();
			InitializeComponent();

			// Resizable lets the user drag each pop-up to a new size. The sizes are restored in
			// FrmSalesCC_Load and saved again when the form closes.
			oPopupSalesOrder = new Popup(oPgSO);
			oPopupSalesOrder.Resizable = true;
            oPopupSalesQuotation = new Popup(oPgSQ);
            oPopupSalesQuotation.Resizable = true;

			#region Change to local language
			// LoadLabel must follow InitializeComponent, because it writes captions on controls
			// created there. It must also precede any layout build, because the field captions are
			// read from the strings it fills.
			LoadLabel();
			#endregion

            // The form's BackColorChanged handler is already wired here. If this colour differs
            // from the designer colour, the event fires at this point and only arms blActivated.
            this.BackColor = FrmMain.pcSkillColor; 
			// The designer size is captured before the saved form state is restored. It is the
			// baseline that the font-resize helpers scale from.
			reportWidth = this.Width;
            reportHeight = this.Height;
			gridHeight = this.grpMenu.Height;
			gridWidth = this.grpMenu.Width;
            FrmSplash.piProgress = 10;
            oSplash.Refresh();
            // The chart follows only the selected cells. Grand totals follow the direction the
            // data is fed: column totals by columns, row totals by rows.
            // chkDataByColumn_CheckedChanged keeps the same rule.
            pgcSalesCC.OptionsChartDataSource.ProvideDataByColumns = chkDataByColumn.Checked;
            pgcSalesCC.OptionsChartDataSource.SelectionOnly = true;
            pgcSalesCC.OptionsChartDataSource.ProvideColumnGrandTotals = chkDataByColumn.Checked;
            pgcSalesCC.OptionsChartDataSource.ProvideRowGrandTotals = !chkDataByColumn.Checked;
            //Chart type
            ViewType[] unsupportedTypes = new ViewType[]
            {            
                ViewType.RadarLine,
                ViewType.RadarPoint,
                ViewType.PolarPoint,
                ViewType.SideBySideGantt,
                ViewType.Gantt,
                ViewType.PolarLine,
                ViewType.PolarArea,
                ViewType.SideBySideRangeBar,
                ViewType.RangeBar
            };
            // Every ViewType except the excluded ones is offered.
            foreach (ViewType type in Enum.GetValues(typeof(ViewType)))
            {
                if (Array.IndexOf(unsupportedTypes, type) < 0)
                    cmbChartType.Properties.Items.Add(type);
            }
            // Selecting Line raises SelectedIndexChanged, which applies the view to the series
            // template.
            cmbChartType.SelectedItem = ViewType.Line;

            // The chart reads its series directly from the pivot grid. ShowPivotData detaches it
            // during a reload and binds it again afterwards.
            chartPivot.DataSource = pgcSalesCC;
            chartPivot.SeriesDataMember = "pgfBillToCustomerName";
            chartPivot.SeriesTemplate.ArgumentDataMember = "pgfSalesPeople";
            chartPivot.SeriesTemplate.ValueDataMembers.AddRange(new string[] { "pgfAmount" });

            // The pop-up quantity and total columns take their number format from FrmMain, so they
            // follow the application-wide setting.
            oPgSO.colQuantity.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            oPgSQ.colQuantity.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            oPgSQ.colTotalSales.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            // The summary format wraps the numeric format in a composite placeholder. The other
            // two summaries reuse it.
            oPgSO.colQuantity.SummaryItem.DisplayFormat = "{0:" + FrmMain.pszNumberF0 + "}";
            oPgSQ.colQuantity.SummaryItem.DisplayFormat = oPgSO.colQuantity.SummaryItem.DisplayFormat;
            oPgSQ.colTotalSales.SummaryItem.DisplayFormat = oPgSO.colQuantity.SummaryItem.DisplayFormat;

            //Load help
            hlpSales.HelpNamespace = FrmMain.pszHelpFile;

            //Change language
            PivotGridLocalizer.Active = new PivotGridLocalizerPCC();
		}
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel1 = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.PointOptions pointOptions1 = new DevExpress.XtraCharts.PointOptions();
            DevExpress.XtraCharts.LineSeriesView lineSeriesView1 = new DevExpress.XtraCharts.LineSeriesView();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSalesCC));
            this.hlpSales = new System.Windows.Forms.HelpProvider();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.splitContainerControl2 = new DevExpress.XtraEditors.SplitContainerControl();
            this.grpMenu = new DevExpress.XtraEditors.GroupControl();
            this.label1 = new System.Windows.Forms.Label();
            this.chkDataByColumn = new DevExpress.XtraEditors.CheckEdit();
            this.cmbChartType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.deDateT = new DevExpress.XtraEditors.DateEdit();
            this.deDateF = new DevExpress.XtraEditors.DateEdit();
            this.nbcCCLeft = new DevExpress.XtraNavBar.NavBarControl();
            this.nbgSalesPeopleCC = new DevExpress.XtraNavBar.NavBarGroup();
            this.nbiDetailData = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiAmountData = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiOrderAmount = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiSalesPersonOrder = new DevExpress.XtraNavBar.NavBarItem();
            this.nbgSalesHistoryCC = new DevExpress.XtraNavBar.NavBarGroup();
            this.nbiCustomerSales = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiSalesPersonSales = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiCustomerAmount = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiSalesPersonAmount = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiCustomerUnit = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiSalesPersonUnit = new DevExpress.XtraNavBar.NavBarItem();
            this.splitContainerControl3 = new DevExpress.XtraEditors.SplitContainerControl();
            this.pgcSalesCC = new DevExpress.XtraPivotGrid.PivotGridControl();
            this.cmsPOSOrder = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mniSalesOrderHtml = new System.Windows.Forms.ToolStripMenuItem();
            this.mniSalesOrderMht = new System.Windows.Forms.ToolStripMenuItem();
            this.mniSalesOrderPDF = new System.Windows.Forms.ToolStripMenuItem();
            this.mniSalesOrderExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.mniSalesOrderRTF = new System.Windows.Forms.ToolStripMenuItem();
            this.mniSalesOrderTxt = new System.Windows.Forms.ToolStripMenuItem();
            this.pgfAmount = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pgfOrderDate = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pgfSalesPeople = new DevExpress.XtraPivotGrid.PivotGridField();
            this.chartPivot = new DevExpress.XtraCharts.ChartControl();
            this.dvSalesCC = new System.Data.DataView();
            this.ds = new LorveNia.dsReports();
            this.barMenu = new DevExpress.XtraPrinting.Preview.PreviewBar();
            this.sfdSalesCC = new System.Windows.Forms.SaveFileDialog();
            this.dvManufacture = new System.Data.DataView();
            this.dvPivot = new System.Data.DataView();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).BeginInit();
            this.splitContainerControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpMenu)).BeginInit();
            this.grpMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkDataByColumn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbChartType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDateT.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDateT.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDateF.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDateF.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbcCCLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl3)).BeginInit();
            this.splitContainerControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pgcSalesCC)).BeginInit();
            this.cmsPOSOrder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartPivot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvSalesCC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvManufacture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvPivot)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            this.splitContainerControl1.Panel1.Controls.Add(this.splitContainerControl2);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            // 
            // splitContainerControl1.Panel2
            // 
            this.splitContainerControl1.Panel2.Controls.Add(this.splitContainerControl3);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(727, 444);
            this.splitContainerControl1.SplitterPosition = 175;
            this.splitContainerControl1.TabIndex = 0;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // splitContainerControl2
            // 
            this.splitContainerControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl2.Horizontal = false;
            this.splitContainerControl2.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl2.Name = "splitContainerControl2";
            // 
            // splitContainerControl2.Panel1
            // 
            this.splitContainerControl2.Panel1.Controls.Add(this.grpMenu);
            this.splitContainerControl2.Panel1.Text = "Panel1";
            // 
            // splitContainerControl2.Panel2
            // 
            this.splitContainerControl2.Panel2.Controls.Add(this.nbcCCLeft);
            this.splitContainerControl2.Panel2.Text = "Panel2";
            this.splitContainerControl2.Size = new System.Drawing.Size(175, 444);
            this.splitContainerControl2.SplitterPosition = 135;
            this.splitContainerControl2.TabIndex = 0;
            this.splitContainerControl2.Text = "splitContainerControl2";
            // 
            // grpMenu
            // 
            this.grpMenu.Controls.Add(this.label1);
            this.grpMenu.Controls.Add(this.chkDataByColumn);
            this.grpMenu.Controls.Add(this.cmbChartType);
            this.grpMenu.Controls.Add(this.label2);
            this.grpMenu.Controls.Add(this.deDateT);
            this.grpMenu.Controls.Add(this.deDateF);
            this.grpMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpMenu.Location = new System.Drawing.Point(0, 0);
            this.grpMenu.Name = "grpMenu";
            this.grpMenu.Size = new System.Drawing.Size(175, 135);
            this.grpMenu.TabIndex = 0;
            this.grpMenu.SizeChanged += new System.EventHandler(this.grpMenu_SizeChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 18);
            this.label1.TabIndex = 254;
            this.label1.Text = "label1";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkDataByColumn
            // 
            this.chkDataByColumn.Location = new System.Drawing.Point(17, 107);
            this.chkDataByColumn.Name = "chkDataByColumn";
            this.chkDataByColumn.Properties.Caption = "chkDataByColumn";
            this.chkDataByColumn.Size = new System.Drawing.Size(135, 21);
            this.chkDataByColumn.TabIndex = 253;
            this.chkDataByColumn.CheckedChanged += new System.EventHandler(this.chkDataByColumn_CheckedChanged);
            // 
            // cmbChartType
            // 
            this.cmbChartType.EditValue = "Line";
            this.cmbChartType.Location = new System.Drawing.Point(19, 83);
            this.cmbChartType.Name = "cmbChartType";
            this.cmbChartType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbChartType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cmbChartType.Size = new System.Drawing.Size(149, 22);
            this.cmbChartType.TabIndex = 252;
            this.cmbChartType.SelectedIndexChanged += new System.EventHandler(this.cmbChartType_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 59);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 18);
            this.label2.TabIndex = 6;
            this.label2.Text = "label2";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // deDateT
            // 
            this.deDateT.EditValue = new System.DateTime(2007, 4, 3, 20, 27, 6, 281);
            this.deDateT.Enabled = false;
            this.deDateT.Location = new System.Drawing.Point(82, 59);
            this.deDateT.Name = "deDateT";
            this.deDateT.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deDateT.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.deDateT.Size = new System.Drawing.Size(86, 22);
            this.deDateT.TabIndex = 5;
            // 
            // deDateF
            // 
            this.deDateF.EditValue = new System.DateTime(2007, 4, 3, 20, 26, 50, 859);
            this.deDateF.Enabled = false;
            this.deDateF.Location = new System.Drawing.Point(82, 33);
            this.deDateF.Name = "deDateF";
            this.deDateF.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deDateF.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.deDateF.Size = new System.Drawing.Size(86, 22);
            this.deDateF.TabIndex = 1;
            // 
            // nbcCCLeft
            // 
            this.nbcCCLeft.ActiveGroup = this.nbgSalesPeopleCC;
            this.nbcCCLeft.AllowSelectedLink = true;
            this.nbcCCLeft.ContentButtonHint = null;
            this.nbcCCLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nbcCCLeft.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.nbgSalesPeopleCC,
            this.nbgSalesHistoryCC});
            this.nbcCCLeft.Items.AddRange(new DevExpress.XtraNavBar.NavBarItem[] {
            this.nbiDetailData,
            this.nbiAmountData,
            this.nbiCustomerSales,
            this.nbiSalesPersonSales,
            this.nbiCustomerAmount,
            this.nbiSalesPersonOrder,
            this.nbiOrderAmount,
            this.nbiSalesPersonAmount,
            this.nbiCustomerUnit,
            this.nbiSalesPersonUnit});
            this.nbcCCLeft.Location = new System.Drawing.Point(0, 0);
            this.nbcCCLeft.Name = "nbcCCLeft";
            this.nbcCCLeft.OptionsNavPane.ExpandedWidth = 175;
            this.nbcCCLeft.PaintStyleKind = DevExpress.XtraNavBar.NavBarViewKind.NavigationPane;
            this.nbcCCLeft.Size = new System.Drawing.Size(175, 304);
            this.nbcCCLeft.TabIndex = 0;
            this.nbcCCLeft.Text = "nbcCCLeft";
            this.nbcCCLeft.View = new DevExpress.XtraNavBar.ViewInfo.SkinNavigationPaneViewInfoRegistrator();
            this.nbcCCLeft.ActiveGroupChanged += new DevExpress.XtraNavBar.NavBarGroupEventHandler(this.nbcCCLeft_ActiveGroupChanged);
            // 
            // nbgSalesPeopleCC
            // 
            this.nbgSalesPeopleCC.Caption = "nbgSalesPeopleCC";
            this.nbgSalesPeopleCC.Expanded = true;
            this.nbgSalesPeopleCC.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiDetailData),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiAmountData),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiOrderAmount),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiSalesPersonOrder)});
            this.nbgSalesPeopleCC.Name = "nbgSalesPeopleCC";
            // 
            // nbiDetailData
            // 
            this.nbiDetailData.Caption = "nbiDetailData";
            this.nbiDetailData.Name = "nbiDetailData";
            this.nbiDetailData.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbiDetailData_LinkClicked);
            // 
            // nbiAmountData
            // 
            this.nbiAmountData.Caption = "nbiAmountData";
            this.nbiAmountData.Name = "nbiAmountData";
            this.nbiAmountData.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbiAmountData_LinkClicked);
            // 
            // nbiOrderAmount
            // 
            this.nbiOrderAmount.Caption = "nbiOrderAmount";
            this.nbiOrderAmount.Name = "nbiOrderAmount";
            this.nbiOrderAmount.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbiOrderAmount_LinkClicked);
            // 
            // nbiSalesPersonOrder
            // 
            this.nbiSalesPersonOrder.Caption = "nbiSalesPersonOrder";
            this.nbiSalesPersonOrder.Name = "nbiSalesPersonOrder";
            this.nbiSalesPersonOrder.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbiSalesPersonOrder_LinkClicked);
            // 
            // nbgSalesHistoryCC
            // 
            this.nbgSalesHistoryCC.Caption = "nbgSalesHistoryCC";
            this.nbgSalesHistoryCC.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiCustomerSales),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiSalesPersonSales),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiCustomerAmount),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiSalesPersonAmount),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiCustomerUnit),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiSalesPersonUnit)});
            this.nbgSalesHistoryCC.Name = "nbgSalesHistoryCC";
            // 
            // nbiCustomerSales
            // 
            this.nbiCustomerSales.Caption = "nbiCustomerSales";
            this.nbiCustomerSales.Name = "nbiCustomerSales";
            this.nbiCustomerSales.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbiCustomerSales_LinkClicked);
            // 
            // nbiSalesPersonSales
            // 
            this.nbiSalesPersonSales.Caption = "nbiSalesPersonSales";
            this.nbiSalesPersonSales.Name = "nbiSalesPersonSales";
            this.nbiSalesPersonSales.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbiSalesPersonSales_LinkClicked);
            // 
            // nbiCustomerAmount
            // 
            this.nbiCustomerAmount.Caption = "nbiCustomerAmount";
            this.nbiCustomerAmount.Name = "nbiCustomerAmount";
            this.nbiCustomerAmount.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbiCustomerAmount_LinkClicked);
            // 
            // nbiSalesPersonAmount
            // 
            this.nbiSalesPersonAmount.Caption = "nbiSalesPersonAmount";
            this.nbiSalesPersonAmount.Name = "nbiSalesPersonAmount";
            this.nbiSalesPersonAmount.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbiSalesPersonAmount_LinkClicked);
            // 
            // nbiCustomerUnit
            // 
            this.nbiCustomerUnit.Caption = "nbiCustomerUnit";
            this.nbiCustomerUnit.Name = "nbiCustomerUnit";
            this.nbiCustomerUnit.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbiCustomerUnit_LinkClicked);
            // 
            // nbiSalesPersonUnit
            // 
            this.nbiSalesPersonUnit.Caption = "nbiSalesPersonUnit";
            this.nbiSalesPersonUnit.Name = "nbiSalesPersonUnit";
            this.nbiSalesPersonUnit.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbiSalesPersonUnit_LinkClicked);
            // 
            // splitContainerControl3
            // 
            this.splitContainerControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl3.Horizontal = false;
            this.splitContainerControl3.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl3.Name = "splitContainerControl3";
            // 
            // splitContainerControl3.Panel1
            // 
            this.splitContainerControl3.Panel1.Controls.Add(this.pgcSalesCC);
            this.splitContainerControl3.Panel1.Text = "Panel1";
            // 
            // splitContainerControl3.Panel2
            // 
            this.splitContainerControl3.Panel2.Controls.Add(this.chartPivot);
            this.splitContainerControl3.Panel2.Text = "Panel2";
            this.splitContainerControl3.Size = new System.Drawing.Size(547, 444);
            this.splitContainerControl3.SplitterPosition = 250;
            this.splitContainerControl3.TabIndex = 1;
            this.splitContainerControl3.Text = "splitContainerControl3";
            // 
            // pgcSalesCC
            // 
            this.pgcSalesCC.ContextMenuStrip = this.cmsPOSOrder;
            this.pgcSalesCC.Cursor = System.Windows.Forms.Cursors.Default;
            this.pgcSalesCC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pgcSalesCC.Fields.AddRange(new DevExpress.XtraPivotGrid.PivotGridField[] {
            this.pgfAmount,
            this.pgfOrderDate,
            this.pgfSalesPeople});
            this.pgcSalesCC.Location = new System.Drawing.Point(0, 0);
            this.pgcSalesCC.Name = "pgcSalesCC";
            this.pgcSalesCC.OptionsChartDataSource.ProvideDataByColumns = false;
            this.pgcSalesCC.OptionsCustomization.AllowEdit = false;
            this.pgcSalesCC.OptionsView.ShowDataHeaders = false;
            this.pgcSalesCC.OptionsView.ShowFilterHeaders = false;
            this.pgcSalesCC.Size = new System.Drawing.Size(547, 250);
            this.pgcSalesCC.TabIndex = 0;
            this.pgcSalesCC.CellDoubleClick += new DevExpress.XtraPivotGrid.PivotCellEventHandler(this.pgcSalesCC_CellDoubleClick);
            this.pgcSalesCC.CellClick += new DevExpress.XtraPivotGrid.PivotCellEventHandler(this.pgcSalesCC_CellClick);
            this.pgcSalesCC.CellSelectionChanged += new System.EventHandler(this.pgcSalesCC_CellSelectionChanged);
            this.pgcSalesCC.FieldValueCollapsed += new DevExpress.XtraPivotGrid.PivotFieldValueEventHandler(this.pgcSalesCC_FieldValueExpanded);
            this.pgcSalesCC.FieldValueExpanded += new DevExpress.XtraPivotGrid.PivotFieldValueEventHandler(this.pgcSalesCC_FieldValueExpanded);
            // 
            // cmsPOSOrder
            // 
            this.cmsPOSOrder.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniSalesOrderHtml,
            this.mniSalesOrderMht,
            this.mniSalesOrderPDF,
            this.mniSalesOrderExcel,
            this.mniSalesOrderRTF,
            this.mniSalesOrderTxt});
            this.cmsPOSOrder.Name = "cmsPOSOrder";
            this.cmsPOSOrder.Size = new System.Drawing.Size(259, 148);
            // 
            // mniSalesOrderHtml
            // 
            this.mniSalesOrderHtml.Name = "mniSalesOrderHtml";
            this.mniSalesOrderHtml.Size = new System.Drawing.Size(258, 24);
            this.mniSalesOrderHtml.Text = "mniSalesOrderHtml";
            this.mniSalesOrderHtml.Click += new System.EventHandler(this.mniSalesOrderHtml_Click);
            // 
            // mniSalesOrderMht
            // 
            this.mniSalesOrderMht.Name = "mniSalesOrderMht";
            this.mniSalesOrderMht.Size = new System.Drawing.Size(258, 24);
            this.mniSalesOrderMht.Text = "mniSalesOrderMht";
            this.mniSalesOrderMht.Click += new System.EventHandler(this.mniSalesOrderMht_Click);
            // 
            // mniSalesOrderPDF
            // 
            this.mniSalesOrderPDF.Name = "mniSalesOrderPDF";
            this.mniSalesOrderPDF.Size = new System.Drawing.Size(258, 24);
            this.mniSalesOrderPDF.Text = "mniSalesOrderPDF";
            this.mniSalesOrderPDF.Click += new System.EventHandler(this.mniSalesOrderPDF_Click);
            // 
            // mniSalesOrderExcel
            // 
            this.mniSalesOrderExcel.Name = "mniSalesOrderExcel";
            this.mniSalesOrderExcel.Size = new System.Drawing.Size(258, 24);
            this.mniSalesOrderExcel.Text = "mniSalesOrderExcel";
            this.mniSalesOrderExcel.Click += new System.EventHandler(this.mniSalesOrderExcel_Click);
            // 
            // mniSalesOrderRTF
            // 
            this.mniSalesOrderRTF.Name = "mniSalesOrderRTF";
            this.mniSalesOrderRTF.Size = new System.Drawing.Size(258, 24);
            this.mniSalesOrderRTF.Text = "mniSalesOrderRTF";
            this.mniSalesOrderRTF.Click += new System.EventHandler(this.mniSalesOrderRTF_Click);
            // 
            // mniSalesOrderTxt
            // 
            this.mniSalesOrderTxt.Name = "mniSalesOrderTxt";
            this.mniSalesOrderTxt.Size = new System.Drawing.Size(258, 24);
            this.mniSalesOrderTxt.Text = "mniSalesOrderTxt";
            this.mniSalesOrderTxt.Click += new System.EventHandler(this.mniSalesOrderTxt_Click);
            // 
            // pgfAmount
            // 
            this.pgfAmount.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.pgfAmount.AreaIndex = 0;
            this.pgfAmount.Name = "pgfAmount";
            // 
            // pgfOrderDate
            // 
            this.pgfOrderDate.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.pgfOrderDate.AreaIndex = 0;
            this.pgfOrderDate.Name = "pgfOrderDate";
            // 
            // pgfSalesPeople
            // 
            this.pgfSalesPeople.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this.pgfSalesPeople.AreaIndex = 0;
            this.pgfSalesPeople.Name = "pgfSalesPeople";
            // 
            // chartPivot
            // 
            this.chartPivot.CrosshairOptions.ArgumentLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(57)))), ((int)(((byte)(205)))));
            this.chartPivot.CrosshairOptions.ShowValueLabels = true;
            this.chartPivot.CrosshairOptions.ShowValueLine = true;
            this.chartPivot.CrosshairOptions.ValueLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(57)))), ((int)(((byte)(205)))));
            this.chartPivot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartPivot.Location = new System.Drawing.Point(0, 0);
            this.chartPivot.Name = "chartPivot";
            this.chartPivot.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            pointSeriesLabel1.LineVisible = true;
            pointOptions1.ArgumentNumericOptions.Format = DevExpress.XtraCharts.NumericFormat.General;
            pointOptions1.ValueNumericOptions.Format = DevExpress.XtraCharts.NumericFormat.General;
            pointSeriesLabel1.PointOptions = pointOptions1;
            this.chartPivot.SeriesTemplate.Label = pointSeriesLabel1;
            this.chartPivot.SeriesTemplate.View = lineSeriesView1;
            this.chartPivot.Size = new System.Drawing.Size(547, 189);
            this.chartPivot.TabIndex = 1;
            // 
            // dvSalesCC
            // 
            this.dvSalesCC.Table = this.ds.POSOReport;
            // 
            // ds
            // 
            this.ds.DataSetName = "ds";
            this.ds.Locale = new System.Globalization.CultureInfo("en-US");
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // barMenu
            // 
            this.barMenu.BarName = "Tools";
            this.barMenu.DockCol = 0;
            this.barMenu.DockRow = 0;
            this.barMenu.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barMenu.OptionsBar.MultiLine = true;
            this.barMenu.OptionsBar.UseWholeRow = true;
            this.barMenu.Text = "Tools";
            // 
            // dvManufacture
            // 
            this.dvManufacture.Table = this.ds.ManufactureFG;
            // 
            // dvPivot
            // 
            this.dvPivot.AllowNew = false;
            this.dvPivot.Table = this.ds.InventoryPivot;
            // 
            // FrmSalesCC
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(727, 444);
            this.Controls.Add(this.splitContainerControl1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.hlpSales.SetHelpKeyword(this, "AR\\FrmARDept.htm");
            this.hlpSales.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmSalesCC";
            this.hlpSales.SetShowHelp(this, true);
            this.Tag = "23,4,1,^!Reports";
            this.Text = "FrmSalesCC";
            this.Activated += new System.EventHandler(this.FrmSalesCC_Activated);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmARDept_Closing);
            this.Load += new System.EventHandler(this.FrmSalesCC_Load);
            this.Shown += new System.EventHandler(this.FrmARDept_SizeChanged);
            this.BackColorChanged += new System.EventHandler(this.FrmSalesCC_BackColorChanged);
            this.Enter += new System.EventHandler(this.FrmSalesCC_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).EndInit();
            this.splitContainerControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpMenu)).EndInit();
            this.grpMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkDataByColumn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbChartType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDateT.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDateT.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDateF.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDateF.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbcCCLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl3)).EndInit();
            this.splitContainerControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pgcSalesCC)).EndInit();
            this.cmsPOSOrder.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartPivot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvSalesCC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvManufacture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvPivot)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Prepares the database commands, fonts, default date range and first pivot layout, then
		/// restores the saved form, pop-up and splitter sizes. It runs once before any left-panel
		/// click and ends by disposing the splash window from the constructor.
		/// </summary>
		private void FrmSalesCC_Load(object sender, System.EventArgs e)
		{
            // The commands must exist before LoadProcedure sets their text and parameters.
            oConCmd = oDb.GetCommand();
            oConCmdSQPivot = oDb.GetCommand();
            oConCmdMFPivot = oDb.GetCommand();
            oConCmdPEPivot = oDb.GetCommand();
            oConCmdMFPXPivot = oDb.GetCommand();

            // All five commands share FrmMain.ConnectionDb. The loaders open it if it is closed
            // and close it again after each read, so no connection stays open between views.
            oConCmd.Connection = FrmMain.ConnectionDb;
            oConCmdSQPivot.Connection = FrmMain.ConnectionDb;
            oConCmdMFPivot.Connection = FrmMain.ConnectionDb;
            oConCmdPEPivot.Connection = FrmMain.ConnectionDb;
            oConCmdMFPXPivot.Connection = FrmMain.ConnectionDb;

			// Both pop-up grids are bound to the same view. FillPivotDetail later unbinds and
			// rebinds whichever grid it fills.
			oPgSO.grdOrderHis.DataSource = dvPivot;   
            oPgSQ.grdOrderHis.DataSource = dvPivot;   

            // The order pop-up never shows these two columns. The quotation pop-up shows or hides
            // them per view when a cell is double-clicked.
            oPgSO.colTotalSales.Visible = false;   
            oPgSO.colRevenue.Visible = false;   
            // All fonts come from FrmMain.pfFont, so this form matches the rest of the
            // application.
            FrmMain.SetGridViewFont(oPgSO.gvOrderHis); 
            FrmMain.SetGridViewFont(oPgSQ.gvOrderHis); 
            FrmMain.SetPivotGridFont(pgcSalesCC); 
            nbcCCLeft.Font = FrmMain.pfFont;
            nbgSalesPeopleCC.Appearance.Font = FrmMain.pfFont;
            nbgSalesHistoryCC.Appearance.Font = FrmMain.pfFont;
            nbgSalesPeopleCC.AppearancePressed.Font = FrmMain.pfFont;
            nbgSalesHistoryCC.AppearancePressed.Font = FrmMain.pfFont;
            nbiDetailData.Appearance.Font = FrmMain.pfFont;
            nbiAmountData.Appearance.Font = FrmMain.pfFont;
            nbiCustomerSales.Appearance.Font = FrmMain.pfFont;
            nbiSalesPersonSales.Appearance.Font = FrmMain.pfFont;
            nbiCustomerAmount.Appearance.Font = FrmMain.pfFont;
            nbiSalesPersonOrder.Appearance.Font = FrmMain.pfFont;
            nbiOrderAmount.Appearance.Font = FrmMain.pfFont;
            nbiSalesPersonAmount.Appearance.Font = FrmMain.pfFont;
            nbiCustomerUnit.Appearance.Font = FrmMain.pfFont;
            nbiSalesPersonUnit.Appearance.Font = FrmMain.pfFont;
            chkDataByColumn.Font = FrmMain.pfFont;
            cmbChartType.Font = FrmMain.pfFont;
            label1.Font = FrmMain.pfFont;
            label2.Font = FrmMain.pfFont;
            FrmSplash.piProgress = 60;
            oSplash.Refresh();

			// The date edits get a default range but stay disabled until a group other than the
			// order-function group is opened.
			GetPeriodSE clsDT = new GetPeriodSE();
			// The default range runs from the start to the end of the current month as GetPeriodSE
			// defines them.
			clsDT.Process("MonthStart");
			deDateF.DateTime = clsDT.StartDate;
			clsDT.Process("MonthEnd");
			deDateT.DateTime = clsDT.EndDate;

            //Load control
            LoadProcedure();

			FrmSplash.piProgress = 70;
            oSplash.Refresh();

			Cursor.Current = System.Windows.Forms.Cursors.Default;

			//Set color
			oldReportBackColor= this.BackColor;	
			// Stored before SetBarMenu, because SetBarMenu publishes the value to FrmMain and the
			// Activated handler reuses it later.
			pTbrRefresh = LorveNiaEnum.RefreshToolbarText.PrintOnlyAndExcel;

			SetBarMenu(pTbrRefresh);
            // The initial layout is built over an empty dvSalesCC, because no data has been loaded
            // yet.
            SetPivotOrderHis();

			FrmSplash.piProgress = 100;
            oSplash.Refresh();

            // Delegated events
            this.SizeChanged += new EventHandler(FrmARDept_SizeChanged);
            // SizeChanged is wired just above, so any size restored here already passes through
            // FrmARDept_SizeChanged.
            gpGeneral.GetFormState(this);
            // These keys match the ones FrmARDept_Closing saves under, so each pop-up reopens at
            // its last size.
            gpGeneral.SetGridSize(this.Text + "POPOSalesOrderHis", oPopupSalesOrder);
            gpGeneral.SetGridSize(this.Text + "POPOSalesQuotationHis", oPopupSalesQuotation);
            gpGeneral.SetSplitterLocation(this.Text, splitContainerControl1, splitContainerControl3);
            // WndProc keeps pbIsMaximized. When it is set, the size handler runs once here so the
            // scaled layout applies from the start.
            if (FrmMain.pbIsMaximized) FrmARDept_SizeChanged(this, new EventArgs());

			oSplash.Dispose();
		}
        /// <summary>
        /// Reads every visible caption, and the strings used for field and column captions, from
        /// FrmMain.GetWord. The pivot builders read these strings each time they build, so any
        /// layout built later uses the words loaded here.
        /// </summary>
        public void LoadLabel()
        {
            string pszDataByColumn = FrmMain.GetWord("DataByColumn");
            // The caption is overwritten only when a translation exists. Otherwise the designer
            // text stays.
            if (!string.IsNullOrEmpty(pszDataByColumn)) chkDataByColumn.Text = pszDataByColumn;

            // Duration by
            label1.Text = FrmMain.GetWord("DateFrom");
            label2.Text = FrmMain.GetWord("DateTo");

            // Data by
            pszYear             = FrmMain.GetWord("SalesYear");
            pszProduct          = FrmMain.GetWord("Product");
            pszInventoryCode    = FrmMain.GetWord("InventoryCode");
            pszQuantity         = FrmMain.GetWord("Quantity");
            pszUnitPrice        = FrmMain.GetWord("UnitPrice");
            pszAmount           = FrmMain.GetWord("Amount");
            pszTotalSales       = FrmMain.GetWord("TotalSales");
            pszRevenueTotal     = FrmMain.GetWord("RevenueTotal");
            // If the word lookup returns nothing, the caption falls back to this fixed text.
            if (string.IsNullOrEmpty(pszRevenueTotal)) pszRevenueTotal = "Outstanding";
            pszCustomerName     = FrmMain.GetWord("ClientName");
            pszOrderNo          = FrmMain.GetWord("OrderNo");
            pszProductCode      = FrmMain.GetWord("ProductCode");
            pszProductName      = FrmMain.GetWord("ProductName");
            pszStockUnit        = FrmMain.GetWord("StockUnit");
            pszSalesDate        = FrmMain.GetWord("OrderDate");
            pszDueDate          = FrmMain.GetWord("DueDate");
            pszSalesPerson      = FrmMain.GetWord("Salesperson");
            // pszItemCode repeats the InventoryCode lookup, and pszOrderDate repeats the OrderDate
            // lookup already made for pszSalesDate, so each pair holds the text of one key.
            pszItemCode         = FrmMain.GetWord("InventoryCode");
            pszOrderDate        = FrmMain.GetWord("OrderDate");

            // Left panel
            nbgSalesPeopleCC.Caption = FrmMain.GetWord("Function");  
            // The first group holds the order functions and the second the sales history views.
            // nbcCCLeft_ActiveGroupChanged tells them apart by group name, not caption, so
            // translated captions do not affect that check.
            nbgSalesHistoryCC.Caption = FrmMain.GetWord("SalesHistory");
            nbiDetailData.Caption = FrmMain.GetWord("SODetail"); 
            nbiAmountData.Caption = FrmMain.GetWord("SelAmount");
            nbiCustomerSales.Caption = FrmMain.GetWord("CustomerSales");
            nbiSalesPersonSales.Caption = FrmMain.GetWord("SalespersonSales");
            nbiCustomerAmount.Caption = FrmMain.GetWord("CustomerAmount");
            nbiSalesPersonOrder.Caption = FrmMain.GetWord("SalespersonOrders");
            nbiOrderAmount.Caption = FrmMain.GetWord("OrderAmount");
            nbiSalesPersonAmount.Caption = FrmMain.GetWord("SalespersonAmount");
            // The unit captions are derived from the amount captions, so they follow their
            // language.
            nbiCustomerUnit.Caption = nbiCustomerAmount.Caption + " (Unit)";
            nbiSalesPersonUnit.Caption = nbiSalesPersonAmount.Caption + " (Unit)";
            // Hints are copied after all captions are set, so each hint shows the translated
            // caption, including the unit suffix.
            nbiDetailData.Hint = nbiDetailData.Caption;
            nbiAmountData.Hint = nbiAmountData.Caption;
            nbiCustomerSales.Hint = nbiCustomerSales.Caption;
            nbiSalesPersonSales.Hint = nbiSalesPersonSales.Caption;
            nbiCustomerAmount.Hint = nbiCustomerAmount.Caption;
            nbiSalesPersonOrder.Hint = nbiSalesPersonOrder.Caption;
            nbiOrderAmount.Hint = nbiOrderAmount.Caption;
            nbiSalesPersonAmount.Hint = nbiSalesPersonAmount.Caption;
            nbiCustomerUnit.Hint = nbiCustomerUnit.Caption;
            nbiSalesPersonUnit.Hint = nbiSalesPersonUnit.Caption;

            // Pop up
            oPgSO.colProduct.Caption = pszProduct; 
            // The two pop-ups label their product column differently. The order pop-up uses the
            // Product word and the other pop-up uses the InventoryCode word.
            oPgSO.colQuantity.Caption = pszQuantity; 
            oPgSO.colUnitPrice.Caption = pszUnitPrice; 
            oPgSO.colAmount.Caption = pszAmount; 
            oPgSQ.colProduct.Caption = pszInventoryCode; 
            oPgSQ.colQuantity.Caption = pszQuantity; 
            oPgSQ.colUnitPrice.Caption = pszUnitPrice; 
            oPgSQ.colAmount.Caption = pszAmount; 
            oPgSQ.colTotalSales.Caption = pszTotalSales;
            oPgSQ.colRevenue.Caption = pszRevenueTotal;

            // The control sizes are saved only when a font change is active. FrmARDept_SizeChanged
            // applies them under the same flag.
            if (FrmMain.pbFontChange)
            {
                gpGeneral.ControlsSizeSave(this, reportWidth, reportHeight);
                gpGeneral.SaveControlsSize(grpMenu);
            }
        }

        //Refresh report - on Activated
        private void FrmSalesCC_Activated(object sender, System.EventArgs e)
        {
            // Each time the form is activated or entered, it re-announces its toolbar state to the
            // parent.
            SetBarMenu(pTbrRefresh);
            // Clears the main form's status text each time this form becomes active or is entered.
            FrmMain.toolStripStatusLabel2.Text = "";
        }
        //Fire change for sub form
		private void FrmSalesCC_BackColorChanged(object sender, System.EventArgs e)
		{
			// This handler runs a toolbar action on alternate events. Trace: with blActivated
			// true, an outside change clears the flag, restores oldReportBackColor and runs the
			// action below. If the colour differs, that restore raises the event again, which sets
			// the flag back to true and returns, so the next outside change acts as well.
			if (!blActivated)
			{
				blActivated = true;
				return;
			}

			blActivated = false;
			this.BackColor = oldReportBackColor;
			
			// The action is read from FrmMain.pToolBar at the moment of the event. Clear, and any
			// value not listed, do nothing.
			switch(FrmMain.pToolBar) 
			{
				case LorveNiaEnum.TableMovementText.Excel:
                    // Excel output goes through the main form with the pivot grid itself, not
                    // through ReportsSaveAs.
                    FrmMain.ShowExcelPivot(this.Text, pgcSalesCC, this);
					break;
				case LorveNiaEnum.TableMovementText.Print:
					//Print directly
					SetPreview (true);
					break;
				case LorveNiaEnum.TableMovementText.Preview:
					//Print from preview
					SetPreview (false);
					break;
				case LorveNiaEnum.TableMovementText.Clear:
					break;
            }
		}
        //Preview or print function
        private void SetPreview(bool pnKindOfProcess)
        {
            //False - Preview
            //True  - Printing
            PrintingSystem ps = new PrintingSystem();
            // Each call builds a new PrintingSystem and link, so every print or preview starts
            // from the current grid or chart. It uses A4 paper, a top margin of 30, and
            // SalesCCHeader to draw the title.
            PrintableComponentLink oLink = new PrintableComponentLink(ps);
            oLink.PaperKind = System.Drawing.Printing.PaperKind.A4;
            oLink.Margins.Top = 30;
            oLink.CreateReportHeaderArea += new CreateAreaEventHandler(SalesCCHeader);

            //Check for focus
            if (pgcSalesCC.Focused)
            {
                // The focus test decides what is printed. ShowPivotData selects the grid after
                // each load, so the grid is printed unless focus has moved elsewhere, and in that
                // case the chart is printed.
                oLink.Component = this.pgcSalesCC;
            }
            else
            {
                // Zoom scales the chart to fit the printable area instead of printing it at its
                // screen size.
                chartPivot.OptionsPrint.SizeMode = DevExpress.XtraCharts.Printing.PrintSizeMode.Zoom;
                oLink.Component = this.chartPivot;
            }

            //Process
            oLink.CreateDocument();
            // CreateDocument above must run first, because both branches print or show the
            // document it builds.
            if (pnKindOfProcess)
            {
                //Choose printer first
                System.Drawing.Printing.PrintDocument printDocument = new System.Drawing.Printing.PrintDocument();
                //Print directly
                oLink.Print(printDocument.PrinterSettings.PrinterName);
            }
            else
            {
                oLink.ShowPreview();
            }
        }
        /// <summary>
        /// Draws the report header band for SetPreview. pszPivotTitle is centred across the page
        /// width in an area 50 high, using the application font name at 20 points bold.
        /// </summary>
        private void SalesCCHeader(object sender, CreateAreaEventArgs e)
        {
            string pszHeaderString = pszPivotTitle;
            e.Graph.StringFormat = new BrickStringFormat(StringAlignment.Center);
            e.Graph.Font = new Font(FrmMain.pfFont.Name, 20, FontStyle.Bold);
            RectangleF r = new RectangleF(0, 0, e.Graph.ClientPageSize.Width, 50);
            e.Graph.DrawString(pszHeaderString, Color.Black, r, DevExpress.XtraPrinting.BorderSide.None);
        }
        /// <summary>
        /// Flipping the parent's BackColor to AliceBlue and back raises its BackColorChanged. This
        /// is how the parent learns of the new toolbar state, so pTbrRefresh must be stored before
        /// the flip. If the parent is already AliceBlue, the first assignment raises nothing.
        /// </summary>
        private void SetBarMenu(LorveNiaEnum.RefreshToolbarText e)
        {
            //Close old toolbar
            Color oldBackColor = this.ParentForm.BackColor;

            //Create new
            FrmMain.pTbrRefresh = e;
            // pbMenu set to false marks this change as a toolbar update. FrmARDept_Closing sets it
            // to true, together with a menu refresh value, before its own colour change.
            FrmMain.pbMenu = false;
 
            this.ParentForm.BackColor = System.Drawing.Color.AliceBlue;
            this.ParentForm.BackColor = oldBackColor;
        }
        /// <summary>
        /// Repeats only the colour change of SetBarMenu, so the parent reads whatever FrmMain state
        /// the caller set beforehand.
        /// </summary>
        private void ClearBarMenu()
        {
            //Close old toolbar
            Color oldBackColor = this.ParentForm.BackColor;	

            this.ParentForm.BackColor = System.Drawing.Color.AliceBlue;
            this.ParentForm.BackColor = oldBackColor;	
        }
		//Confirm before unloading
		private void FrmARDept_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
            // Saved size
            gpGeneral.SaveFormState(this, reportWidth, reportHeight);
            // The pop-up sizes and both splitter positions are keyed by the form text.
            gpGeneral.SaveGridSize(this.Text + "POPOSalesOrderHis", oPopupSalesOrder.Width, oPopupSalesOrder.Height);
            gpGeneral.SaveGridSize(this.Text + "POPOSalesQuotationHis", oPopupSalesQuotation.Width, oPopupSalesQuotation.Height);
            // The outer and inner splitter positions are saved as the width and height pair of one
            // entry, keyed by the form text plus SplitPartition.
            gpGeneral.SaveGridSize(this.Text + "SplitPartition", splitContainerControl1.SplitterPosition, splitContainerControl3.SplitterPosition);

            // The parent menu and toolbar are reset before the flip in ClearBarMenu announces it.
            FrmMain.pbMenu = true;
            FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionSalesRepCC;
            FrmMain.pTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAll;

            ClearBarMenu();
			base.Dispose();
        }

		#region Methods for fill dataset
		//Prepare the commands of the procedures
		private void LoadProcedure()
		{
            // The command texts name stored procedures. FrmMain.piDatabase selects a branch, and
            // each branch assigns one procedure to each of the five commands.
            if (FrmMain.piDatabase == 1)
            {
                oConCmd.CommandText = "mdSOPivot";
                oConCmdSQPivot.CommandText = "mdSQPivot";
                oConCmdPEPivot.CommandText = "mdPEPivot";
                oConCmdMFPivot.CommandText = "mdMFPivot";
                oConCmdMFPXPivot.CommandText = "mdMFPXPivot";
            }
            else
            {
                oConCmd.CommandText = "mdSOPivot";
                oConCmdSQPivot.CommandText = "mdSQPivot";
                oConCmdPEPivot.CommandText = "mdPEPivot";
                oConCmdMFPivot.CommandText = "mdMFPivot";
                oConCmdMFPXPivot.CommandText = "mdMFPXPivot";
            }
            // The 0 values are placeholders. Each load writes the real dates just before it
            // executes.
            oDb.SetParameter(oConCmd, "@OrderDateF", DbType.DateTime, 0);
            // oConCmd receives only the lower bound, while the four period commands receive both
            // bounds. These names must match the ones LoadOrderData and LoadPeriodData look up
            // when they write values.
            oDb.SetParameter(oConCmdSQPivot, "@OrderDateF", DbType.DateTime, 0);
            oDb.SetParameter(oConCmdSQPivot, "@OrderDateT", DbType.DateTime, 0);
            oDb.SetParameter(oConCmdPEPivot, "@OrderDateF", DbType.DateTime, 0);
            oDb.SetParameter(oConCmdPEPivot, "@OrderDateT", DbType.DateTime, 0);
            oDb.SetParameter(oConCmdMFPivot, "@OrderDateF", DbType.DateTime, 0);
            oDb.SetParameter(oConCmdMFPivot, "@OrderDateT", DbType.DateTime, 0);
            oDb.SetParameter(oConCmdMFPXPivot, "@OrderDateF", DbType.DateTime, 0);
            oDb.SetParameter(oConCmdMFPXPivot, "@OrderDateT", DbType.DateTime, 0);
        }
        //Load open orders up to the working date
        private void LoadOrderData()
        {
            // Feeds the four order-function views. The grid reads dvSalesCC over this table, so
            // clearing it first leaves the grid's source empty until the read below refills it.
            try
            {
                // The table is cleared first, so a reload replaces the rows instead of adding to
                // them. A failure here is ignored.
                ds.POSOReport.Clear();
            }
            catch
            {
            }
            // Order views ignore the date edits. Their only bound is the working date plus one
            // day.
            oConCmd.Parameters["@OrderDateF"].Value = FrmMain.pdDate.AddDays(1);

            //Get data
            if (FrmMain.ConnectionDb.State == ConnectionState.Closed) FrmMain.ConnectionDb.Open();
            // A failed load is swallowed, which leaves POSOReport empty with no message. The
            // connection is opened only if closed, but it is always closed afterwards.
            try
            {
                ds.POSOReport.Load(oConCmd.ExecuteReader());
            }
            catch
            {
            }
            FrmMain.ConnectionDb.Close();
        }
        //Load data of the selected period
        private void LoadPeriodData(DbCommand oCommand, bool pbShowError)
        {
            // Feeds the six sales history views from the command passed in. That command must be
            // one of the four period commands that LoadProcedure gave both date parameters.
            try
            {
                ds.POSOReport.Clear();
            }
            catch
            {
            }
            // The round trip through the short date string drops the time of day. This relies on
            // the current culture parsing its own short date format.
            DateTime dDateFrom = DateTime.Parse(deDateF.DateTime.ToShortDateString());
            DateTime dDateTo = DateTime.Parse(deDateT.DateTime.ToShortDateString());
            // The upper bound moves to midnight after the chosen end day, so the whole last day is
            // included. Example: 1 Mar 14:30 to 31 Mar becomes 1 Mar 00:00 up to 1 Apr 00:00.
            dDateTo = dDateTo.AddDays(1);
            // The two dates are passed unchecked, so a From date after the To date reaches the
            // procedure as given.
            oCommand.Parameters["@OrderDateF"].Value = dDateFrom;
            oCommand.Parameters["@OrderDateT"].Value = dDateTo;

            //Get data
            if (FrmMain.ConnectionDb.State == ConnectionState.Closed) FrmMain.ConnectionDb.Open();
            try
            {
                ds.POSOReport.Load(oCommand.ExecuteReader());
            }
            catch (SystemException ex)
            {
                // Only the customer views pass pbShowError as true. The salesperson views fail
                // silently with an empty table.
                if (pbShowError) MessageBox.Show(ex.Message);
            }
            // The connection is closed here even after a read that raised a SystemException and
            // showed its message.
            FrmMain.ConnectionDb.Close();
        }
        #endregion

        #region Pivot layout
        /// <summary>
        /// Builds a row-area field at the given position. Each call returns a new field object, so
        /// every layout build gets fresh fields while BuildPivot discards the old set.
        /// </summary>
        private PivotGridField NewRowField(int nAreaIndex, string pszFieldName, string pszName, string pszCaption)
        {
            PivotGridField oField = new PivotGridField();
            oField.Area = PivotArea.RowArea;
            oField.AreaIndex = nAreaIndex;
            oField.FieldName = pszFieldName;
            oField.Name = pszName;
            oField.Caption = pszCaption;
            return oField;
        }
        private PivotGridField NewProductNameField(int nAreaIndex)
        {
            PivotGridField oField = NewRowField(nAreaIndex, "ProductName", "pgfProductName", pszProductName);
            // No subtotal rows are produced at the product-name level.
            oField.TotalsVisibility = PivotTotalsVisibility.None;
            return oField;
        }
        /// <summary>
        /// Column-area counterpart of NewRowField. The group interval turns one date column into
        /// year, month, week or day headers.
        /// </summary>
        private PivotGridField NewDateField(int nAreaIndex, string pszFieldName, PivotGroupInterval oInterval, string pszName, string pszCaption)
        {
            PivotGridField oField = new PivotGridField();
            oField.Area = PivotArea.ColumnArea;
            oField.AreaIndex = nAreaIndex;
            oField.FieldName = pszFieldName;
            oField.GroupInterval = oInterval;
            oField.Name = pszName;
            oField.Caption = pszCaption;
            // Several fields share one source column (for example DueDate by month and by week).
            // UnboundFieldName gives each grouped copy its own name.
            oField.UnboundFieldName = pszName;
            return oField;
        }
        /// <summary>
        /// Each layout gets exactly one field like this, at data-area position 0, so the chart and
        /// the drill-down work on a single measure.
        /// </summary>
        private PivotGridField NewDataField(string pszFieldName, string pszName, string pszFormat)
        {
            PivotGridField oField = new PivotGridField();
            oField.Area = PivotArea.DataArea;
            oField.AreaIndex = 0;
            oField.FieldName = pszFieldName;
            oField.Name = pszName;
            // The same custom format applies to cells and to totals, so the two match.
            oField.CellFormat.FormatString = pszFormat;
            oField.CellFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            oField.TotalCellFormat.FormatString = pszFormat;
            oField.TotalCellFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            return oField;
        }
        /// <summary>
        /// The customer and salesperson fields both sit at row position 0, so either can be the
        /// first field passed to NewDueDateFields.
        /// </summary>
        private PivotGridField NewCustomerField()
        {
            return NewRowField(0, "CustomerName", "pgfCustomerName", pszCustomerName);
        }
        private PivotGridField NewSalesPersonField()
        {
            return NewRowField(0, "SalesPerson", "pgfSalesPerson", pszSalesPerson);
        }
        //Rows by product, columns by month and week of the due date
        private PivotGridField[] NewDueDateFields(PivotGridField oFirstField, PivotGridField oDataField)
        {
            // The due month and due week fields both read DueDate. The week field nests under the
            // month field because its column position is higher.
            return new PivotGridField[] {
                oFirstField,
                NewRowField(1, "ProductCode", "pgfProductCode", pszProductCode),
                NewProductNameField(2),
                NewDateField(0, "DueDate", PivotGroupInterval.DateMonth, "pgfDueMonth", pszDueDate + " (Month)"),
                NewDateField(1, "DueDate", PivotGroupInterval.DateWeekOfMonth, "pgfDueWeek", pszDueDate + " (Week)"),
                oDataField };
        }
        //Rows by customer, order and product, columns by order date
        private PivotGridField[] NewCustomerFields(PivotGridField oDataField)
        {
            // Four date fields read OrderDate at column positions 0 to 3, from year down to day,
            // so any subset left visible keeps that nesting order.
            return new PivotGridField[] {
                NewCustomerField(),
                NewRowField(1, "OrderNo", "pgfOrderNo", pszOrderNo),
                NewRowField(2, "ProductCode", "pgfProductCode", pszProductCode),
                NewProductNameField(3),
                NewDateField(0, "OrderDate", PivotGroupInterval.DateYear, "pgfOrderYear", pszOrderDate + " (Year)"),
                NewDateField(1, "OrderDate", PivotGroupInterval.DateMonth, "pgfOrderMonth", pszOrderDate + " (Month)"),
                NewDateField(2, "OrderDate", PivotGroupInterval.DateWeekOfMonth, "pgfOrderWeek", pszOrderDate + " (Week)"),
                NewDateField(3, "OrderDate", PivotGroupInterval.Date, "pgfOrderDay", pszOrderDate + " (Date)"),
                oDataField };
        }
        //Rows by salesperson and product, columns by order date
        private PivotGridField[] NewSalesPersonFields(PivotGridField oDataField)
        {
            // Same as the customer layout without the order-number row, so each index after the
            // first field is one lower. Year is 3 instead of 4, day is 6 instead of 7, and data is
            // 7 instead of 8.
            return new PivotGridField[] {
                NewSalesPersonField(),
                NewRowField(1, "ProductCode", "pgfProductCode", pszProductCode),
                NewProductNameField(2),
                NewDateField(0, "OrderDate", PivotGroupInterval.DateYear, "pgfOrderYear", pszOrderDate + " (Year)"),
                NewDateField(1, "OrderDate", PivotGroupInterval.DateMonth, "pgfOrderMonth", pszOrderDate + " (Month)"),
                NewDateField(2, "OrderDate", PivotGroupInterval.DateWeekOfMonth, "pgfOrderWeek", pszOrderDate + " (Week)"),
                NewDateField(3, "OrderDate", PivotGroupInterval.Date, "pgfOrderDay", pszOrderDate + " (Date)"),
                oDataField };
        }
        /// <summary>
        /// nHiddenFields are positions in oFields, because Fields is cleared and refilled in array
        /// order. For NewCustomerFields, 4, 6, 7 hides year, week and day, which leaves month.
        /// </summary>
        private void BuildPivot(bool pbRowGrandTotals, PivotGridField[] oFields, params int[] nHiddenFields)
        {
            // The fields are swapped while DataSource is null, so the grid never aggregates over a
            // half-built field set. DataSource is bound again only after all options are set.
            pgcSalesCC.Fields.Clear();
            pgcSalesCC.DataSource = null;
            pgcSalesCC.Fields.AddRange(oFields);
            pgcSalesCC.OptionsView.ShowDataHeaders = false;
            pgcSalesCC.OptionsView.ShowFilterHeaders = false;
            // Row grand totals are off only for the order history view. Every other caller passes
            // true.
            pgcSalesCC.OptionsView.ShowRowGrandTotals = pbRowGrandTotals;
            pgcSalesCC.DataSource = dvSalesCC;
            foreach (int nIndex in nHiddenFields)
            {
                // Hidden fields stay in the collection, so the indexes passed by the callers keep
                // pointing at the same array positions throughout the loop.
                pgcSalesCC.Fields[nIndex].Visible = false;
            }
        }
        private void SetPivotOrderHis()
        {
            // Due-date layout: 0 first field, 1 product code, 2 name, 3 month, 4 week, 5 data.
            // Hiding 1 and 4 leaves the first field and name by month.
            BuildPivot(false, NewDueDateFields(NewCustomerField(), NewDataField("OrderQuantity", "pgfOrderQuantity", FrmMain.pszNumberF)), 1, 4);
        }
        /// <summary>
        /// Same due-date shape as SetPivotOrderHis, but it sums TotalSales with two decimals and
        /// shows row grand totals.
        /// </summary>
        private void SetPivotOrderTotal()
        {
            BuildPivot(true, NewDueDateFields(NewCustomerField(), NewDataField("TotalSales", "pgfTotalSales", "n2")), 1, 4);
        }
        /// <summary>
        /// Same shape again, summing Amount per customer and product name by due month.
        /// </summary>
        private void SetPivotOrderAmount()
        {
            BuildPivot(true, NewDueDateFields(NewCustomerField(), NewDataField("Amount", "pgfAmountData", "n2")), 1, 4);
        }
        /// <summary>
        /// Swaps the customer row for the salesperson row, so the order amount is broken down by
        /// salesperson and product name by due month.
        /// </summary>
        private void SetPivotSalesPersonOrder()
        {
            BuildPivot(true, NewDueDateFields(NewSalesPersonField(), NewDataField("Amount", "pgfAmountData", "n2")), 1, 4);
        }
        /// <summary>
        /// Hiding 4, 6 and 7 leaves only the month column. Unlike the customer amount and unit
        /// views, the product code row stays visible, so rows are customer, order, code and name,
        /// with TotalSales as the measure.
        /// </summary>
        private void SetPivotCustomerSales()
        {
            BuildPivot(true, NewCustomerFields(NewDataField("TotalSales", "pgfDataValue", "n2")), 4, 6, 7);
        }
        private void SetPivotSalesPersonSales()
        {
            // Salesperson layout: 0 salesperson, 1 product code, 2 name, 3 year, 4 month, 5 week,
            // 6 day, 7 data. Hiding 1, 3, 5, 6 leaves salesperson and name by month.
            BuildPivot(true, NewSalesPersonFields(NewDataField("TotalSales", "pgfDataValue", "n2")), 1, 3, 5, 6);
        }
        private void SetPivotCustomerAmount()
        {
            // Customer layout: 0 customer, 1 order, 2 code, 3 name, 4–7 year/month/week/day, 8
            // data. Hiding 2, 4, 6, 7 leaves customer, order and name by month.
            BuildPivot(true, NewCustomerFields(NewDataField("Amount", "pgfDataValue", "n2")), 2, 4, 6, 7);
        }
        /// <summary>
        /// Same visible fields as SetPivotCustomerAmount, summing Quantity instead of Amount.
        /// </summary>
        private void SetPivotCustomerUnit()
        {
            BuildPivot(true, NewCustomerFields(NewDataField("Quantity", "pgfDataValue", "n2")), 2, 4, 6, 7);
        }
        /// <summary>
        /// Hiding 3, 5 and 6 keeps the product code row, unlike SetPivotSalesPersonSales. Rows are
        /// salesperson, code and name, columns are month, and the measure is Amount.
        /// </summary>
        private void SetPivotSalesPersonAmount()
        {
            BuildPivot(true, NewSalesPersonFields(NewDataField("Amount", "pgfDataValue", "n2")), 3, 5, 6);
        }
        /// <summary>
        /// Same as the salesperson amount view, with Quantity as the measure.
        /// </summary>
        private void SetPivotSalesPersonUnit()
        {
            BuildPivot(true, NewSalesPersonFields(NewDataField("Quantity", "pgfDataValue", "n2")), 3, 5, 6);
        }
        #endregion

        //Get actual form size and also ensure that size is in the acceptable screen
		private void FrmARDept_SizeChanged(object sender, System.EventArgs e)
		{
			// Wired to Shown and, from FrmSalesCC_Load on, to SizeChanged. Without a font change
			// it does nothing. With one, it rescales the controls from the stored width and
			// height.
			if (FrmMain.pbFontChange)
			{
				gpGeneral.ControlsSizeGet(this, reportWidth, reportHeight);
			}
		}
		//Get actual form size and also ensure that size is in the acceptable screen
		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			// Only these two command values touch FrmMain.pbIsMaximized: the first clears it, the
			// second sets it. Every message still reaches the base handler below.
			if (m.Msg == 0x0112
				&& ((((int) m.WParam & 0xFFF0) == (int) 0xF120) || (((int) m.WParam & 0xFFF0) == (int) 0xF030) ))
			{
				// Masking with 0xFFF0 drops the low four bits of WParam, so values that differ
				// only in those bits compare as the same command.
				FrmMain.pbIsMaximized = false;
				if (((int) m.WParam & 0xFFF0) == (int) 0xF030) FrmMain.pbIsMaximized = true;
			}
			base.WndProc(ref m);
		}

        #region Left Panel
        /// <summary>
        /// Runs one left-panel view. The loader refills POSOReport and the builder replaces the
        /// pivot fields, and then the view key and title are published and the chart is bound
        /// again. The main form's progress bar moves through 5, 30 and 100 and is hidden at the
        /// end.
        /// </summary>
        private void ShowPivotData(MethodInvoker oLoadData, MethodInvoker oSetPivot, string pszWhat, DevExpress.XtraNavBar.NavBarItem nbiItem)
        {
            Cursor.Current = Cursors.WaitCursor;
            // The chart is detached during the reload and rebuild and reattached once the new
            // layout is bound.
            chartPivot.DataSource = null;
            // pbLoading silences CellSelectionChanged while the selection is reset, so no chart
            // transfer runs against the old data.
            pbLoading = true;
            // An empty rectangle at the origin leaves no cells selected. The chart follows only
            // selected cells, so it starts empty for the new view.
            pgcSalesCC.Cells.Selection = new Rectangle(Point.Empty, Size.Empty);
            pbLoading = false;
            FrmMain.toolStripProgressBar1.Visible = true;
            FrmMain.toolStripProgressBar1.Value = 5;
            oLoadData();
            FrmMain.toolStripProgressBar1.Value = 30;
            oSetPivot();
            FrmMain.toolStripProgressBar1.Value = 100;
            Cursor.Current = System.Windows.Forms.Cursors.Default;
            FrmMain.toolStripProgressBar1.Visible = false;
            // pszPivotWhat and pszPivotTitle are set only here. Before a left-panel item is
            // chosen, double-click matches no branch and the print header has no title.
            pszPivotWhat = pszWhat;
            pszPivotTitle = nbiItem.Caption;
            // Binding after the builder has run makes the chart read the new field set rather than
            // the one it saw before.
            chartPivot.DataSource = pgcSalesCC;
            // Focus goes to the grid, so a following print or preview takes the grid rather than
            // the chart.
            pgcSalesCC.Select();
        }
        private void nbiDetailData_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            // The four order-function items all use LoadOrderData, so they show the same rows and
            // differ only in layout.
            ShowPivotData(LoadOrderData, SetPivotOrderHis, "OrderHis", nbiDetailData);
        }
        private void nbiAmountData_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            ShowPivotData(LoadOrderData, SetPivotOrderTotal, "OrderMatrix", nbiAmountData);
        }
        private void nbiOrderAmount_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            ShowPivotData(LoadOrderData, SetPivotOrderAmount, "OrderAmount", nbiOrderAmount);
        }
        private void nbiSalesPersonOrder_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            ShowPivotData(LoadOrderData, SetPivotSalesPersonOrder, "SalesPersonOrder", nbiSalesPersonOrder);
        }
        private void nbiCustomerSales_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            // Customer sales and customer amount run the same command and differ only in layout.
            // Both report load errors in a message box.
            ShowPivotData(delegate { LoadPeriodData(oConCmdSQPivot, true); }, SetPivotCustomerSales, "CustomerSales", nbiCustomerSales);
        }
        private void nbiSalesPersonSales_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            // Salesperson sales and salesperson amount share this command and differ only in the
            // measure, TotalSales versus Amount.
            ShowPivotData(delegate { LoadPeriodData(oConCmdMFPivot, false); }, SetPivotSalesPersonSales, "SalesPersonSales", nbiSalesPersonSales);
        }
        private void nbiCustomerAmount_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            ShowPivotData(delegate { LoadPeriodData(oConCmdSQPivot, true); }, SetPivotCustomerAmount, "CustomerAmount", nbiCustomerAmount);
        }
        private void nbiSalesPersonAmount_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            ShowPivotData(delegate { LoadPeriodData(oConCmdMFPivot, false); }, SetPivotSalesPersonAmount, "SalesPersonAmount", nbiSalesPersonAmount);
        }
        private void nbiCustomerUnit_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            // Each unit view has a command of its own that no other item uses.
            ShowPivotData(delegate { LoadPeriodData(oConCmdPEPivot, true); }, SetPivotCustomerUnit, "CustomerUnit", nbiCustomerUnit);
        }
        private void nbiSalesPersonUnit_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            ShowPivotData(delegate { LoadPeriodData(oConCmdMFPXPivot, false); }, SetPivotSalesPersonUnit, "SalesPersonUnit", nbiSalesPersonUnit);
        }
        private void nbcCCLeft_ActiveGroupChanged(object sender, DevExpress.XtraNavBar.NavBarGroupEventArgs e)
        {
            // The date edits only feed LoadPeriodData, so they are enabled only outside the
            // order-function group.
            bool pbOk = (nbcCCLeft.ActiveGroup.Name == "nbgSalesPeopleCC");
            // The group's Name must stay nbgSalesPeopleCC for the date edits to lock while the
            // order functions are shown.
            if (pbOk)
            {
                deDateF.Enabled = false;
                deDateT.Enabled = false;
                return;
            }

            deDateF.Enabled = true;
            deDateT.Enabled = true;
        }
        #endregion

        #region Set function
        private void grpMenu_SizeChanged(object sender, EventArgs e)
        {
            // Scales the menu controls against gridWidth and gridHeight, the group size recorded
            // in the constructor.
            gpGeneral.SetControlsSize(grpMenu, gridWidth, gridHeight);
        }
        private void chkDataByColumn_CheckedChanged(object sender, EventArgs e)
        {
            pgcSalesCC.OptionsChartDataSource.ProvideDataByColumns = chkDataByColumn.Checked;
            pgcSalesCC.OptionsChartDataSource.ProvideColumnGrandTotals = chkDataByColumn.Checked;
            pgcSalesCC.OptionsChartDataSource.ProvideRowGrandTotals = !chkDataByColumn.Checked;
        }
        #endregion

        #region Chart
        private void cmbChartType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // ChangeView can replace the diagram, so the 3D check must come after it.
            SeriesBase oPt = chartPivot.SeriesTemplate;
            // The items are the ViewType values added in the constructor, so the cast holds for
            // any selection made from the list.
            ViewType oPtViewType = (ViewType)cmbChartType.SelectedItem;
            oPt.ChangeView(oPtViewType);

            // When the view's diagram is a Diagram3D, mouse rotation, zooming and scrolling are
            // turned on. Other diagrams are left as they are.
            Diagram3D dg1 = chartPivot.Diagram as Diagram3D;
            if (dg1 != null)
            {
                 Diagram3D dg2 = (Diagram3D)chartPivot.Diagram;
                 dg2.RuntimeRotation = true;
                 dg2.RuntimeZooming = true;
                 dg2.RuntimeScrolling = true;
            }
        }
        #endregion

        #region Send to Excel and TXT
        /// <summary>
        /// Exports the pivot grid to a file the user picks. pszExtension chooses the exporter and
        /// must be one of the six upper-case keys in the switch below.
        /// </summary>
        private void ReportsSaveAs(string pszTitle, string pszFilter, string pszExtension)
        {
            // DoEvents lets the context menu close and repaint before the dialog opens.
            Application.DoEvents();
            sfdSalesCC.Title = pszTitle;
            sfdSalesCC.Filter = pszFilter;

            // An empty file name means the dialog was cancelled, and nothing is exported.
            string pszFileName = "";
            if (sfdSalesCC.ShowDialog() == DialogResult.OK)
            {
                pszFileName = sfdSalesCC.FileName;
            }
            //If cancel - Exit function
            if (string.IsNullOrEmpty(pszFileName)) return;

            //Cursor is waiting
            Cursor.Current = Cursors.WaitCursor;
            // Only the grid is exported, never the chart. An unknown extension writes nothing.
            switch (pszExtension)
            {
                //HTML 3.2
                case "HTML":
                    pgcSalesCC.ExportToHtml(pszFileName);
                    break;
                //HTML 4.01 in MHT
                case "MHT":
                    pgcSalesCC.ExportToMht(pszFileName);
                    break;
                //PDF
                case "PDF":
                    pgcSalesCC.ExportToPdf(pszFileName);
                    break;
                //Excel
                case "XLS":
                    pgcSalesCC.ExportToXls(pszFileName);
                    break;
                //RTF
                case "RTF":
                    pgcSalesCC.ExportToRtf(pszFileName);
                    break;
                //Text
                case "TXT":
                    pgcSalesCC.ExportToText(pszFileName);
                    break;
            }
            Cursor.Current = Cursors.Default; 
        }
        /// <summary>
        /// Each menu handler passes a dialog title, a filter that lists one file type, and the key
        /// that the switch in ReportsSaveAs matches.
        /// </summary>
        private void mniSalesOrderHtml_Click(object sender, EventArgs e)
        {
            ReportsSaveAs("Save as HTML", "HTML files (*.html)|*.html", "HTML");
        }
        private void mniSalesOrderMht_Click(object sender, EventArgs e)
        {
            ReportsSaveAs("Save as MHT", "MHT files (*.mht)|*.mht", "MHT");
        }
        private void mniSalesOrderPDF_Click(object sender, EventArgs e)
        {
            ReportsSaveAs("Save as PDF", "PDF files (*.pdf)|*.pdf", "PDF");
        }
        private void mniSalesOrderExcel_Click(object sender, EventArgs e)
        {
            ReportsSaveAs("Save as Excel", "Excel files (*.xls)|*.xls", "XLS");
        }
        private void mniSalesOrderRTF_Click(object sender, EventArgs e)
        {
            ReportsSaveAs("Save as RTF", "Rich Text files (*.rtf)|*.rtf", "RTF");
        }
        private void mniSalesOrderTxt_Click(object sender, EventArgs e)
        {
            ReportsSaveAs("Save as TXT", "Text files (*.txt)|*.txt", "TXT");
        }
        #endregion

        #region Pivot events
        private void pgcSalesCC_CellClick(object sender, PivotCellEventArgs e)
        {
            // Clicking, changing the selection and expanding or collapsing all push the current
            // pivot data to the chart. Collapse is routed to the expand handler.
            gpGeneral.TransferPivotData(pgcSalesCC, chartPivot, ChartDataSourceType.PivotGrid);
        }
        private void pgcSalesCC_CellSelectionChanged(object sender, EventArgs e)
        {
            if (pbLoading) return;

            Cursor.Current = Cursors.WaitCursor;
            gpGeneral.TransferPivotData(pgcSalesCC, chartPivot, ChartDataSourceType.PivotGrid);
            Cursor.Current = Cursors.Default; 
        }
        private void pgcSalesCC_FieldValueExpanded(object sender, PivotFieldValueEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            gpGeneral.TransferPivotData(pgcSalesCC, chartPivot, ChartDataSourceType.PivotGrid);
            Cursor.Current = Cursors.Default;
        }
        private void pgcSalesCC_CellDoubleClick(object sender, PivotCellEventArgs e)
        {
            // The view name chooses which pop-up opens and which total columns show. Unit views
            // hide TotalSales and Revenue, while sales and history views show them.
            if (pszPivotWhat == "OrderHis" | pszPivotWhat == "OrderMatrix")
            {
                // The history and matrix views copy order rows and compute Amount from quantity
                // and unit price.
                GetSalesDetail();
                oPgSQ.colTotalSales.Visible = true;
                oPgSQ.colRevenue.Visible = true;
                oPopupSalesQuotation.Show(pgcSalesCC, e.Bounds);
                return;
            }
            if (pszPivotWhat == "CustomerSales" | pszPivotWhat == "SalesPersonSales" | pszPivotWhat == "CustomerAmount" | pszPivotWhat == "SalesPersonAmount")
            {
                // The sales history views copy Amount and Description as they are stored.
                GetSalesHistory();
                oPgSQ.colTotalSales.Visible = true;
                oPgSQ.colRevenue.Visible = true;
                oPopupSalesQuotation.Show(pgcSalesCC, e.Bounds);
                return;
            }
            if (pszPivotWhat == "OrderAmount" | pszPivotWhat == "SalesPersonOrder")
            {
                // The order amount views use the other pop-up, whose total columns stay hidden
                // from FrmSalesCC_Load on.
                GetOrderDetail();
                oPopupSalesOrder.Show(pgcSalesCC, e.Bounds);
                return;
            }
            if (pszPivotWhat == "CustomerUnit" | pszPivotWhat == "SalesPersonUnit")
            {
                // The unit views copy the same columns as the order detail but show them in the
                // quotation pop-up with the totals hidden.
                GetUnitDetail();
                oPgSQ.colTotalSales.Visible = false;
                oPgSQ.colRevenue.Visible = false;
                oPopupSalesQuotation.Show(pgcSalesCC, e.Bounds);
            }
        }
        #endregion

        #region Pop up data
        //Copy the rows behind the focused cell into the pop up grid
        private void FillPivotDetail(DevExpress.XtraGrid.GridControl grdDetail, string[] pszSourceFields, string[] pszTargetFields, bool pbCalculateAmount)
        {
            // Only the rows behind the focused cell are copied, not the whole selection.
            PivotDrillDownDataSource oSource = pgcSalesCC.Cells.GetFocusedCellInfo().CreateDrillDownDataSource();
            // The target grid is unbound while the table is refilled and bound again at the end,
            // so it shows the new rows only once they are all in place.
            grdDetail.DataSource = null;
            // AllowNew is opened just for the fill so that AddNew through the BindingContext
            // works. It is closed again at the end so users cannot add rows in the pop-up.
            dvPivot.AllowNew = true;
            // Count reflects the view. When it is already 0, the table is not cleared.
            if (dvPivot.Count > 0) dvPivot.Table.Clear();

            // RowCount is the number of source records behind the focused cell. A cell with none
            // leaves the table empty and the pop-up blank.
            for (int nRow = 0; nRow < oSource.RowCount; nRow++)
            {
                // AddNew through the form's BindingContext creates a pending row in dvPivot, which
                // EndEdit below commits.
                this.BindingContext[dvPivot].AddNew();
                // The currency manager moves to the new row, so its Position indexes the row that
                // was just added.
                int nPosition = this.BindingContext[dvPivot].Position;
                // The drill-down source exposes its columns as property descriptors, which are
                // read for each row through GetValue.
                foreach (PropertyDescriptor oProperty in ((ITypedList)oSource).GetItemProperties(null))
                {
                    // pszSourceFields and pszTargetFields are parallel: the same index maps a
                    // drill-down column to a dvPivot column. Drill-down columns not in the source
                    // list are skipped.
                    int nIndex = Array.IndexOf(pszSourceFields, oProperty.Name);
                    if (nIndex < 0) continue;

                    // If a TotalSales value cannot be stored, 0 is stored instead. Any other
                    // column lets the failure propagate.
                    if (pszTargetFields[nIndex] == "TotalSales")
                    {
                        try
                        {
                            dvPivot[nPosition][pszTargetFields[nIndex]] = oProperty.GetValue(oSource[nRow]);
                        }
                        catch
                        {
                            dvPivot[nPosition][pszTargetFields[nIndex]] = 0;
                        }
                    }
                    else
                    {
                        dvPivot[nPosition][pszTargetFields[nIndex]] = oProperty.GetValue(oSource[nRow]);
                    }
                }
                // Only GetSalesDetail passes true. The other fills copy Amount from the source or
                // leave it unset.
                if (pbCalculateAmount)
                {
                    double dQuantity = 0;
                    double dUnitPrice = 0;
                    try
                    {
                        // The cast succeeds only when the column holds a double. Otherwise the
                        // value stays 0, and Amount is left as copied or unset.
                        dUnitPrice = (double)dvPivot[nPosition].Row["UnitPrice"];
                    }
                    catch
                    {
                    }
                    try
                    {
                        dQuantity = (double)dvPivot[nPosition].Row["Quantity"];
                    }
                    catch
                    {
                    }
                    // Amount is computed only when both factors are positive. Rounding is done in
                    // decimal to FrmMain.piDecimal places using FrmMain.pMRound. Example: 3 ×
                    // 12.345 = 37.035, which becomes 37.04 or 37.03 at two places depending on the
                    // mode.
                    if (dQuantity > 0 && dUnitPrice > 0)
                    {
                        dvPivot[nPosition]["Amount"] = Convert.ToDouble(Math.Round(Convert.ToDecimal(dQuantity * dUnitPrice), FrmMain.piDecimal, FrmMain.pMRound));
                    }
                }
                // Commits the new row to the table before the next row is added.
                dvPivot[nPosition].EndEdit();
            }
            dvPivot.AllowNew = false;
            grdDetail.DataSource = dvPivot;
        }
        /// <summary>
        /// Copies item code, order quantity, unit price, description and TotalSales. ItemCode
        /// becomes InventoryCode, OrderQuantity becomes Quantity and ItemDescription becomes
        /// Description, and Amount is computed afterwards.
        /// </summary>
        void GetSalesDetail()
        {
            FillPivotDetail(oPgSQ.grdOrderHis,
                            new string[] { "ItemCode", "OrderQuantity", "UnitPrice", "ItemDescription", "TotalSales" },
                            new string[] { "InventoryCode", "Quantity", "UnitPrice", "Description", "TotalSales" },
                            true);
        }
        /// <summary>
        /// Copies Amount straight from the order rows, with no recalculation.
        /// </summary>
        void GetOrderDetail()
        {
            FillPivotDetail(oPgSO.grdOrderHis,
                            new string[] { "ItemCode", "OrderQuantity", "UnitPrice", "Amount" },
                            new string[] { "InventoryCode", "Quantity", "UnitPrice", "Amount" },
                            false);
        }
        /// <summary>
        /// Every listed column keeps its name except ItemCode, which becomes InventoryCode.
        /// </summary>
        void GetSalesHistory()
        {
            FillPivotDetail(oPgSQ.grdOrderHis,
                            new string[] { "ItemCode", "Quantity", "UnitPrice", "Amount", "Description", "TotalSales" },
                            new string[] { "InventoryCode", "Quantity", "UnitPrice", "Amount", "Description", "TotalSales" },
                            false);
        }
        /// <summary>
        /// Same columns as the order detail, without Description or TotalSales. The pop-up hides
        /// TotalSales and Revenue for these views.
        /// </summary>
        void GetUnitDetail()
        {
            FillPivotDetail(oPgSQ.grdOrderHis,
                            new string[] { "ItemCode", "Quantity", "UnitPrice", "Amount" },
                            new string[] { "InventoryCode", "Quantity", "UnitPrice", "Amount" },
                            false);
        }
        #endregion
    }
}
