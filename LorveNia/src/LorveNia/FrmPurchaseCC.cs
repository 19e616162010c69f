/*
 * Shows point-of-sale sales figures in a DevExpress pivot grid with a chart beneath it, inside an
 * MDI parent form. Each navigation link empties the shared POSOReport table, refills it through
 * one of the ODBC commands built in SetStoreProcedures, rebuilds the pivot fields, and stores a
 * report-type key and a print caption. The chart follows the selected pivot cells. A double-click
 * copies the rows behind the focused cell into view1 and opens the popup that the key selects.
 * Print and export requests arrive as paired BackColor changes on this form, and the form in turn
 * flips the parent's BackColor to refresh the parent's toolbar.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Odbc;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Printing;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Preview;
using DevExpress.XtraReports.UI;

using DevExpress.XtraCharts;
using DevExpress.XtraCharts.Wizard;

using System.Globalization;
#endregion

namespace LorveNia
{
    /// <summary>
    /// MDI child report form. Its navigation links choose a query and a pivot layout, the chart
    /// follows the pivot selection, and print and export requests reach it through color-change
    /// events on itself and its parent.
    /// </summary>
    public class FrmPurchaseCC : LorveNia.MDIForm
    {
        #region Variables

        /// <summary>
        /// The constructor creates and shows this splash first, and it is disposed at the end of
        /// FrmReceivePT_Load. Between those two points the progress value written to FrmSplash
        /// rises through 5, 10, 60, 70 and 100.
        /// </summary>
        FrmSplash objSplash;

        /// <summary>
        /// objPopupOrder wraps objPopupOdSum and objPopupDrillDown wraps objPopupOdDtl. Both grids
        /// are bound to view1.
        /// </summary>
        Popup objPopupOrder, objPopupDrillDown;
        XtraReport docRpt = new XtraReport();

        /// <summary>
        /// Load sets this once to PrintOnlyAndExcel and sends it to the parent through
        /// ClearDataPanelAndSetText. It is sent again on every Activated or Enter, so the parent's
        /// toolbar goes back to this mode whenever the form gets focus.
        /// </summary>
        LorveNiaEnum.RefreshToolbarText eRefreshText;
        /// <summary>
        /// Load copies BackColor into this after the constructor has applied FrmMain.pcSkillColor.
        /// FrmReceivePT_BackColorChanged writes it back after each toolbar request, so the form
        /// does not keep whatever color carried the request.
        /// </summary>
        System.Drawing.Color mcMainBackColor;
        /// <summary>
        /// bViewReport pairs the BackColor change events. mFormShow mutes the chart refresh while a
        /// navigation handler resets the selection.
        /// </summary>
        bool bViewReport, mFormShow;

        /// <summary>
        /// These values are captured once in the constructor and used as the reference sizes when
        /// saving and restoring layout.
        /// </summary>
        int miWidth, miHeight, miPreWidth, miPreHeight;
        
        /// <summary>
        /// msShowCaption becomes the printed page header, and only the navigation handlers write
        /// it. LoadLabel fills the msKeyWord strings from FrmMain.GetWord. They become pivot field
        /// captions, prefixes of column captions such as "&lt;word&gt; Year", and popup column
        /// captions.
        /// </summary>
        string msShowCaption
            , msKeyWordNoData
            , msKeyWordCustomer
            , msKeyWordDocNo
            , msKeyWordChartParam
            , msKeyWordValue
            , msKeyWordQty
            , msKeyWordCashAmt
            , msKeyWordCrCardAmt
            , msKeyWordAmt
            , msKeyWordTotalAmt
            , msKeyWordItem
            , msKeyWordCategory
            , msKeyWordCharacter
            , msKeyWordCode
            , msKeyWordName
            , msKeyWordGrossProfit
            , msKeyWordGrossProfitPercent
            , msKeyWordDate;

        /// <summary>
        /// Set by each navigation handler. It stays null until the first link is clicked.
        /// </summary>
        string msReportType;
        /// <summary>
        /// Each command's text and parameters are set once in SetStoreProcedures. The Execute
        /// methods reuse them and only change the parameter values.
        /// </summary>
        OdbcCommand objComArea = new OdbcCommand();
        /// <summary>
        /// ExecuteCustomer runs this command for the Second and Date links. Its rows fill
        /// POSOReport for the category-based period layouts.
        /// </summary>
        OdbcCommand objCommandS = new OdbcCommand();
        /// <summary>
        /// ExecuteDaily runs this command for the Week and Hour links. It selects POSOName and
        /// POSOItemCode, which the summary commands do not, and it has no Category join.
        /// </summary>
        OdbcCommand objCommandD = new OdbcCommand();
        /// <summary>
        /// ExecuteSaleCharacter runs this command for the Weekday summary link. Its text is
        /// objCommandS's text with one more join.
        /// </summary>
        OdbcCommand objCommandS2005 = new OdbcCommand();
        /// <summary>
        /// ExecuteDailyValue runs this command for the hh:mm summary link. Its text matches
        /// objCommandD.
        /// </summary>
        OdbcCommand objCommandD2005 = new OdbcCommand();
        ToolTip toolTip1 = new ToolTip();
        /// <summary>
        /// Summary popup grid, wrapped by objPopupOrder. Load binds it to view1 and hides its
        /// total-sales and revenue columns. ShowDrillDownInPopup, ShowDrillDownInPopup2 and
        /// ShowPeriodInPopup each unbind it, refill view1, and bind it again.
        /// </summary>
        PopupDataGridOrderHis objPopupOdSum = new PopupDataGridOrderHis();
        /// <summary>
        /// Detail popup grid, wrapped by objPopupDrillDown. Only ShowDrillDownInPopup3 refills it,
        /// for the SALE CHARACTER and DAILY VALUE report types.
        /// </summary>
        PopupDataGridOrderHis objPopupOdDtl = new PopupDataGridOrderHis();

        /// <summary>
        /// Shared helper for the form's saved state: form state, control sizes, popup size and
        /// splitter positions. It also copies the pivot selection into the chart through
        /// TransferPivotData.
        /// </summary>
        GeneralPurpose objGPurposeMod = new GeneralPurpose();

        /// <summary>
        /// The constructor points this at FrmMain.pszHelpFile. InitializeComponent gives the form
        /// its help keyword and the Topic navigator, so F1 opens that topic.
        /// </summary>
        private System.Windows.Forms.HelpProvider helpProvider1;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl2;
        /// <summary>
        /// Holds the two date editors, the chart-type list and the Reverse box. Its SizeChanged
        /// handler rescales these controls against the group size captured in the constructor.
        /// </summary>
        private DevExpress.XtraEditors.GroupControl grpAll;
        private DevExpress.XtraPrinting.Preview.PreviewBar previewBar1;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The designer disables both editors, and they stay disabled while the main menu group is
        /// active. Load sets their default range. ExecuteCustomer, ExecuteSaleCharacter,
        /// ExecuteDaily and ExecuteDailyValue read both of them.
        /// </summary>
        private DevExpress.XtraEditors.DateEdit dtPerTo;
        private DevExpress.XtraEditors.DateEdit dtPerFr;
        private System.Windows.Forms.Label lblPerDt;
        private System.Windows.Forms.Label lblPerCd;
        /// <summary>
        /// DataView over dsReport.POSOReport. Every SetField method detaches it and then reattaches
        /// it as the pivot grid's data source. This is how rows loaded by DisplayHeader or an
        /// Execute method reach the grid.
        /// </summary>
        private System.Data.DataView dsReport1;
        private dsReports dsReport;
        /// <summary>
        /// The SetField methods rebuild its fields on every link click. The chart reads it as its
        /// data source, and the export menu writes it to files.
        /// </summary>
        private DevExpress.XtraPivotGrid.PivotGridControl pivotGridControl1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
        private System.Data.DataView bindingCustomerHdr;
        /// <summary>
        /// Holds two groups. The main menu group's links load data through DisplayHeader. The show
        /// group's links load through the Execute methods, which read the date editors.
        /// </summary>
        private DevExpress.XtraNavBar.NavBarControl navbarControl1;
        private DevExpress.XtraNavBar.NavBarGroup navGroupMenu;
        private DevExpress.XtraNavBar.NavBarGroup navGroupShow;
        private DevExpress.XtraNavBar.NavBarItem navBtnProfitBean;
        private DevExpress.XtraNavBar.NavBarItem navBtnSaleCouponBean;
        private DevExpress.XtraNavBar.NavBarItem navBtnCustomerCount;
        private DevExpress.XtraNavBar.NavBarItem navBtnQtyPeriod;
        private DevExpress.XtraNavBar.NavBarItem navBtnProfitBeanMonth;
        private DevExpress.XtraNavBar.NavBarItem navBtnDaily;
        private DevExpress.XtraNavBar.NavBarItem navBtnInvtSize;
        private DevExpress.XtraNavBar.NavBarItem navBtnDailyMonth;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl3;
        /// <summary>
        /// DataView over dsReport.InventoryPivot, with AllowNew off. Both popup grids are bound to
        /// it. Each drill-down method clears the table, turns AllowNew on only long enough to
        /// append rows, and then turns it off again.
        /// </summary>
        private System.Data.DataView view1;
        /// <summary>
        /// Its state decides whether the chart takes its series from pivot columns or from pivot
        /// rows. The constructor and chkReverse_CheckedChanged both apply it.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit chkReverse;
        /// <summary>
        /// The constructor fills this list with ViewType values only, so its SelectedItem can
        /// always be cast to ViewType.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit cmbChartType;
        /// <summary>
        /// These are designer-time fields. SetFieldProfitBean clears the Fields collection during
        /// Load, so they are no longer part of the grid after that.
        /// </summary>
        private DevExpress.XtraPivotGrid.PivotGridField POSOItemName;
        private DevExpress.XtraPivotGrid.PivotGridField POSOItemCode;
        private DevExpress.XtraPivotGrid.PivotGridField pivotGridField3;
        private DevExpress.XtraNavBar.NavBarItem navbtnSaleCharacter;
        private DevExpress.XtraNavBar.NavBarItem navbtnDailyValue;
        private DevExpress.XtraPivotGrid.PivotGridField POSODateGRP;
        /// <summary>
        /// Uses the pivot grid as its data source. Each navigation handler sets DataSource to null
        /// before reloading and sets it back to the pivot grid as its last step.
        /// </summary>
        private DevExpress.XtraCharts.ChartControl chartControl1;
        protected DevExpress.XtraPrinting.Preview.PrintBarManager fPrintBarManager;

        #endregion

        #region Initial
        /// <summary>
        /// Builds the form in a fixed order: splash, designer controls, popups, reference sizes,
        /// captions, chart options, then the chart-type list. No report query runs here. The
        /// commands are prepared in Load, and the first query runs when a link is clicked.
        /// </summary>
        public FrmPurchaseCC()
        {
            // The splash screen is shown before the designer code runs. DoEvents lets it paint,
            // because the UI thread stays busy until Load ends.
            objSplash = new FrmSplash();
            objSplash.Show();
            Application.DoEvents();
            // piProgress is a static value on FrmSplash. Refresh forces an immediate repaint,
            // because the UI thread does not return to its message loop until construction and
            // Load are done.
            FrmSplash.piProgress = 5;
            objSplash.Refresh();
            
            // Every later line in the constructor reads or writes controls created here. Nothing
            // that touches a control can move above this call.
            InitializeComponent();
            
            // Each Popup wraps a grid user control, and Resizable lets the user resize it. The
            // summary popup's size is restored in Load and saved on close under this.Text +
            // "_PopUp".
            objPopupOrder = new Popup(objPopupOdSum);
            objPopupOrder.Resizable = true;

            objPopupDrillDown = new Popup(objPopupOdDtl);
            objPopupDrillDown.Resizable = true;

            // Captured straight after InitializeComponent, before GetFormState or any font-based
            // resize in Load. These are the reference sizes passed to ControlsSizeSave,
            // ControlsSizeGet and SaveFormState.
            miWidth = Width;
            miHeight = Height;
            // LoadLabel must follow the popup construction, because it sets the popups' column
            // captions. It must also follow the miWidth and miHeight assignments, because it may
            // save control sizes against them.
            LoadLabel();
            BackColor = FrmMain.pcSkillColor;
            // These two assignments cross height and width on purpose. grpAll_SizeChanged passes
            // them back in crossed order, and the two crossings must be changed together.
            miPreWidth = grpAll.Height;
            miPreHeight = grpAll.Width;

            // Progress 10 marks the end of construction-time setup. Load continues the splash at
            // 60 once fonts are applied.
            FrmSplash.piProgress = 10;
            objSplash.Refresh();

            // These three chart-source options follow chkReverse. chkReverse_CheckedChanged sets
            // the same three, and the two places must stay alike. When Reverse is checked, series
            // come from columns and column grand totals are sent; otherwise series come from rows
            // and row grand totals are sent.
            pivotGridControl1.OptionsChartDataSource.ProvideDataByColumns = chkReverse.Checked;
            // With SelectionOnly, the chart shows only the cells selected in the pivot grid. An
            // empty selection gives an empty chart.
            pivotGridControl1.OptionsChartDataSource.SelectionOnly = true;
            pivotGridControl1.OptionsChartDataSource.ProvideColumnGrandTotals = chkReverse.Checked;
            pivotGridControl1.OptionsChartDataSource.ProvideRowGrandTotals = !chkReverse.Checked;
            // These view types are left out of the chart-type list. Every other member of ViewType
            // is offered, including any that a newer chart library adds.
            ViewType[] tobeRemoved = { ViewType.PolarArea
                , ViewType.PolarLine, ViewType.SideBySideGantt
                , ViewType.SideBySideRangeBar, ViewType.RangeBar, ViewType.Gantt
                , ViewType.PolarPoint, ViewType.Stock, ViewType.CandleStick };
            // Enum.GetValues returns the members in ascending order of their numeric values.
            // Array.IndexOf returns -1 for a type not in tobeRemoved. The list therefore keeps
            // that numeric order, minus the nine excluded types.
            foreach (ViewType view in Enum.GetValues(typeof(ViewType)))
                if (Array.IndexOf(tobeRemoved, view) < 0)
                    cmbChartType.Properties.Items.Add(view);
            // Setting SelectedItem raises SelectedIndexChanged, so the chart view is switched to
            // Line here. The list holds only ViewType values, which lets the handler cast
            // SelectedItem directly.
            cmbChartType.SelectedItem = ViewType.Line;
            // Series, Arguments and Values are the column names the pivot grid exposes when it is
            // used as a chart data source. The three bindings must use exactly these names.
            chartControl1.DataSource = pivotGridControl1;
            chartControl1.SeriesDataMember = "Series";
            chartControl1.SeriesTemplate.ArgumentDataMember = "Arguments";
            chartControl1.SeriesTemplate.ValueDataMembers.AddRange(new string[] { "Values" });
            // The same FrmMain.pszNumberF0 format string goes on the quantity columns of both
            // popups and on the detail popup's total-sales column, so all three show numbers in
            // one style.
            objPopupOdSum.colQuantity.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            objPopupOdDtl.colQuantity.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            objPopupOdDtl.colTotalSales.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            // The summary format wraps the same number format in a composite placeholder. For
            // example, if pszNumberF0 were "#,##0", the format would be "{0:#,##0}" and 1234 would
            // show as "1,234".
            objPopupOdSum.colQuantity.SummaryItem.DisplayFormat = "{0:" + FrmMain.pszNumberF0 + "}";
            // Both detail-popup summaries reuse the summary popup's format string instead of
            // building it again, so all three footers stay identical.
            objPopupOdDtl.colQuantity.SummaryItem.DisplayFormat = objPopupOdSum.colQuantity.SummaryItem.DisplayFormat;
            objPopupOdDtl.colTotalSales.SummaryItem.DisplayFormat = objPopupOdSum.colQuantity.SummaryItem.DisplayFormat;
            // HelpNamespace is the file opened on F1. The keyword and the navigator for this form
            // come from InitializeComponent.
            helpProvider1.HelpNamespace = FrmMain.pszHelpFile;

            // Register our localized message functionality.
            DevExpress.XtraPivotGrid.Localization.PivotGridLocalizer.Active = new PivotGridLocalizerPCC();
        }

        /// <summary>
        /// When disposing is true, this releases the designer container, which holds the components
        /// registered with it, such as contextMenuStrip1. It then lets the base form release its
        /// own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The pivot fields created here are replaced by SetFieldProfitBean during
        /// Load. The event wiring and the Name of each navigation group, which other code compares
        /// against, are set here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel1 = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.PointOptions pointOptions1 = new DevExpress.XtraCharts.PointOptions();
            DevExpress.XtraCharts.LineSeriesView lineSeriesView1 = new DevExpress.XtraCharts.LineSeriesView();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPurchaseCC));
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.splitContainerControl2 = new DevExpress.XtraEditors.SplitContainerControl();
            this.grpAll = new DevExpress.XtraEditors.GroupControl();
            this.chkReverse = new DevExpress.XtraEditors.CheckEdit();
            this.cmbChartType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblPerDt = new System.Windows.Forms.Label();
            this.lblPerCd = new System.Windows.Forms.Label();
            this.dtPerTo = new DevExpress.XtraEditors.DateEdit();
            this.dtPerFr = new DevExpress.XtraEditors.DateEdit();
            this.navbarControl1 = new DevExpress.XtraNavBar.NavBarControl();
            this.navGroupMenu = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBtnProfitBean = new DevExpress.XtraNavBar.NavBarItem();
            this.navBtnSaleCouponBean = new DevExpress.XtraNavBar.NavBarItem();
            this.navBtnInvtSize = new DevExpress.XtraNavBar.NavBarItem();
            this.navBtnDaily = new DevExpress.XtraNavBar.NavBarItem();
            this.navGroupShow = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBtnCustomerCount = new DevExpress.XtraNavBar.NavBarItem();
            this.navBtnQtyPeriod = new DevExpress.XtraNavBar.NavBarItem();
            this.navBtnProfitBeanMonth = new DevExpress.XtraNavBar.NavBarItem();
            this.navBtnDailyMonth = new DevExpress.XtraNavBar.NavBarItem();
            this.navbtnSaleCharacter = new DevExpress.XtraNavBar.NavBarItem();
            this.navbtnDailyValue = new DevExpress.XtraNavBar.NavBarItem();
            this.splitContainerControl3 = new DevExpress.XtraEditors.SplitContainerControl();
            this.pivotGridControl1 = new DevExpress.XtraPivotGrid.PivotGridControl();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.dsReport1 = new System.Data.DataView();
            this.dsReport = new dsReports();
            this.POSOItemName = new DevExpress.XtraPivotGrid.PivotGridField();
            this.POSOItemCode = new DevExpress.XtraPivotGrid.PivotGridField();
            this.pivotGridField3 = new DevExpress.XtraPivotGrid.PivotGridField();
            this.POSODateGRP = new DevExpress.XtraPivotGrid.PivotGridField();
            this.chartControl1 = new DevExpress.XtraCharts.ChartControl();
            this.previewBar1 = new DevExpress.XtraPrinting.Preview.PreviewBar();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.bindingCustomerHdr = new System.Data.DataView();
            this.view1 = new System.Data.DataView();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).BeginInit();
            this.splitContainerControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpAll)).BeginInit();
            this.grpAll.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkReverse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbChartType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtPerTo.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtPerTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtPerFr.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtPerFr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navbarControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl3)).BeginInit();
            this.splitContainerControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pivotGridControl1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dsReport1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingCustomerHdr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.view1)).BeginInit();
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
            this.splitContainerControl1.Size = new System.Drawing.Size(800, 426);
            this.splitContainerControl1.SplitterPosition = 202;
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
            this.splitContainerControl2.Panel1.Controls.Add(this.grpAll);
            this.splitContainerControl2.Panel1.Text = "Panel1";
            // 
            // splitContainerControl2.Panel2
            // 
            this.splitContainerControl2.Panel2.Controls.Add(this.navbarControl1);
            this.splitContainerControl2.Panel2.Text = "Panel2";
            this.splitContainerControl2.Size = new System.Drawing.Size(202, 426);
            this.splitContainerControl2.SplitterPosition = 155;
            this.splitContainerControl2.TabIndex = 0;
            this.splitContainerControl2.Text = "splitContainerControl2";
            // 
            // grpAll
            // 
            this.grpAll.Controls.Add(this.chkReverse);
            this.grpAll.Controls.Add(this.cmbChartType);
            this.grpAll.Controls.Add(this.lblPerDt);
            this.grpAll.Controls.Add(this.lblPerCd);
            this.grpAll.Controls.Add(this.dtPerTo);
            this.grpAll.Controls.Add(this.dtPerFr);
            this.grpAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpAll.Location = new System.Drawing.Point(0, 0);
            this.grpAll.Name = "grpAll";
            this.grpAll.Size = new System.Drawing.Size(202, 155);
            this.grpAll.TabIndex = 0;
            this.grpAll.SizeChanged += new System.EventHandler(this.grpAll_SizeChanged);
            // 
            // chkReverse
            // 
            this.chkReverse.Location = new System.Drawing.Point(34, 108);
            this.chkReverse.Name = "chkReverse";
            this.chkReverse.Properties.Caption = "Reverse";
            this.chkReverse.Size = new System.Drawing.Size(135, 21);
            this.chkReverse.TabIndex = 251;
            this.chkReverse.CheckedChanged += new System.EventHandler(this.chkReverse_CheckedChanged);
            // 
            // cmbChartType
            // 
            this.cmbChartType.EditValue = "Point";
            this.cmbChartType.Location = new System.Drawing.Point(36, 84);
            this.cmbChartType.Name = "cmbChartType";
            this.cmbChartType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbChartType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cmbChartType.Size = new System.Drawing.Size(149, 22);
            this.cmbChartType.TabIndex = 250;
            this.cmbChartType.SelectedIndexChanged += new System.EventHandler(this.cmbChartType_SelectedIndexChanged);
            // 
            // lblPerDt
            // 
            this.lblPerDt.Location = new System.Drawing.Point(5, 58);
            this.lblPerDt.Name = "lblPerDt";
            this.lblPerDt.Size = new System.Drawing.Size(76, 18);
            this.lblPerDt.TabIndex = 6;
            this.lblPerDt.Text = "Period To :";
            this.lblPerDt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPerCd
            // 
            this.lblPerCd.Location = new System.Drawing.Point(5, 31);
            this.lblPerCd.Name = "lblPerCd";
            this.lblPerCd.Size = new System.Drawing.Size(76, 17);
            this.lblPerCd.TabIndex = 1;
            this.lblPerCd.Text = "Period From :";
            this.lblPerCd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtPerTo
            // 
            this.dtPerTo.EditValue = new System.DateTime(2007, 4, 3, 20, 27, 6, 281);
            this.dtPerTo.Enabled = false;
            this.dtPerTo.Location = new System.Drawing.Point(85, 58);
            this.dtPerTo.Name = "dtPerTo";
            this.dtPerTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtPerTo.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtPerTo.Size = new System.Drawing.Size(100, 22);
            this.dtPerTo.TabIndex = 5;
            // 
            // dtPerFr
            // 
            this.dtPerFr.EditValue = new System.DateTime(2007, 4, 3, 20, 26, 50, 859);
            this.dtPerFr.Enabled = false;
            this.dtPerFr.Location = new System.Drawing.Point(85, 30);
            this.dtPerFr.Name = "dtPerFr";
            this.dtPerFr.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtPerFr.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtPerFr.Size = new System.Drawing.Size(100, 22);
            this.dtPerFr.TabIndex = 1;
            // 
            // navbarControl1
            // 
            this.navbarControl1.ActiveGroup = this.navGroupMenu;
            this.navbarControl1.AllowSelectedLink = true;
            this.navbarControl1.ContentButtonHint = null;
            this.navbarControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navbarControl1.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.navGroupMenu,
            this.navGroupShow});
            this.navbarControl1.Items.AddRange(new DevExpress.XtraNavBar.NavBarItem[] {
            this.navBtnProfitBean,
            this.navBtnSaleCouponBean,
            this.navBtnCustomerCount,
            this.navBtnQtyPeriod,
            this.navBtnProfitBeanMonth,
            this.navBtnDaily,
            this.navBtnInvtSize,
            this.navBtnDailyMonth,
            this.navbtnSaleCharacter,
            this.navbtnDailyValue});
            this.navbarControl1.Location = new System.Drawing.Point(0, 0);
            this.navbarControl1.Name = "navBarControl1";
            this.navbarControl1.OptionsNavPane.ExpandedWidth = 202;
            this.navbarControl1.PaintStyleKind = DevExpress.XtraNavBar.NavBarViewKind.NavigationPane;
            this.navbarControl1.Size = new System.Drawing.Size(202, 266);
            this.navbarControl1.TabIndex = 0;
            this.navbarControl1.Text = "navBarControl1";
            this.navbarControl1.View = new DevExpress.XtraNavBar.ViewInfo.SkinNavigationPaneViewInfoRegistrator();
            this.navbarControl1.ActiveGroupChanged += new DevExpress.XtraNavBar.NavBarGroupEventHandler(this.navbarControl1_ActiveGroupChanged);
            // 
            // navGroupMenu
            // 
            this.navGroupMenu.Caption = "MainMenu";
            this.navGroupMenu.Expanded = true;
            this.navGroupMenu.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBtnProfitBean),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBtnSaleCouponBean),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBtnInvtSize),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBtnDaily)});
            this.navGroupMenu.Name = "MainMenu";
            // 
            // navBtnProfitBean
            // 
            this.navBtnProfitBean.Caption = "Category";
            this.navBtnProfitBean.Name = "Category";
            this.navBtnProfitBean.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.BtnProfitBean_Click);
            // 
            // navBtnSaleCouponBean
            // 
            this.navBtnSaleCouponBean.Caption = "Item";
            this.navBtnSaleCouponBean.Name = "Item";
            this.navBtnSaleCouponBean.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.BtnSaleCoupon_Click);
            // 
            // navBtnInvtSize
            // 
            this.navBtnInvtSize.Caption = "Location";
            this.navBtnInvtSize.Name = "Location";
            this.navBtnInvtSize.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.BtnInvtSize_Click);
            // 
            // navBtnDaily
            // 
            this.navBtnDaily.Caption = "Month";
            this.navBtnDaily.Name = "Month";
            this.navBtnDaily.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.BtnDaily_Click);
            // 
            // navGroupShow
            // 
            this.navGroupShow.Caption = "ShowMenu";
            this.navGroupShow.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBtnCustomerCount),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBtnQtyPeriod),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBtnProfitBeanMonth),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBtnDailyMonth),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navbtnSaleCharacter),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navbtnDailyValue)});
            this.navGroupShow.Name = "ShowMenu";
            this.navGroupShow.SelectedLinkIndex = 5;
            // 
            // navBtnCustomerCount
            // 
            this.navBtnCustomerCount.Caption = "Second";
            this.navBtnCustomerCount.Name = "Second";
            this.navBtnCustomerCount.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.BtnCustomerCount_Click);
            // 
            // navBtnQtyPeriod
            // 
            this.navBtnQtyPeriod.Caption = "Week";
            this.navBtnQtyPeriod.Name = "Week";
            this.navBtnQtyPeriod.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.BtnQtyPeriod_Click);
            // 
            // navBtnProfitBeanMonth
            // 
            this.navBtnProfitBeanMonth.Caption = "Date";
            this.navBtnProfitBeanMonth.Name = "Date";
            this.navBtnProfitBeanMonth.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.BtnProfitMonth_Click);
            // 
            // navBtnDailyMonth
            // 
            this.navBtnDailyMonth.Caption = "Hour";
            this.navBtnDailyMonth.Name = "Hour";
            this.navBtnDailyMonth.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.BtnDailyMonth_Click);
            // 
            // navbtnSaleCharacter
            // 
            this.navbtnSaleCharacter.Caption = "Weekday";
            this.navbtnSaleCharacter.Name = "Weekday";
            this.navbtnSaleCharacter.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navbtnSaleCharacter_LinkClicked);
            // 
            // navbtnDailyValue
            // 
            this.navbtnDailyValue.Caption = "hh:mm";
            this.navbtnDailyValue.Name = "hh:mm";
            this.navbtnDailyValue.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navbtnDailyValue_LinkClicked);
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
            this.splitContainerControl3.Panel1.Controls.Add(this.pivotGridControl1);
            this.splitContainerControl3.Panel1.Text = "Panel1";
            // 
            // splitContainerControl3.Panel2
            // 
            this.splitContainerControl3.Panel2.Controls.Add(this.chartControl1);
            this.splitContainerControl3.Panel2.Text = "Panel2";
            this.splitContainerControl3.Size = new System.Drawing.Size(593, 426);
            this.splitContainerControl3.SplitterPosition = 257;
            this.splitContainerControl3.TabIndex = 2;
            this.splitContainerControl3.Text = "splitContainerControl3";
            // 
            // pivotGridControl1
            // 
            this.pivotGridControl1.ContextMenuStrip = this.contextMenuStrip1;
            this.pivotGridControl1.Cursor = System.Windows.Forms.Cursors.Default;
            this.pivotGridControl1.DataSource = this.dsReport1;
            this.pivotGridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pivotGridControl1.Fields.AddRange(new DevExpress.XtraPivotGrid.PivotGridField[] {
            this.POSOItemName,
            this.POSOItemCode,
            this.pivotGridField3,
            this.POSODateGRP});
            this.pivotGridControl1.Location = new System.Drawing.Point(0, 0);
            this.pivotGridControl1.Name = "pivotGridControl1";
            this.pivotGridControl1.OptionsChartDataSource.ProvideDataByColumns = false;
            this.pivotGridControl1.OptionsView.ShowDataHeaders = false;
            this.pivotGridControl1.OptionsView.ShowFilterHeaders = false;
            this.pivotGridControl1.Size = new System.Drawing.Size(593, 257);
            this.pivotGridControl1.TabIndex = 0;
            this.pivotGridControl1.CellDoubleClick += new DevExpress.XtraPivotGrid.PivotCellEventHandler(this.pivotGridControl1_CellDoubleClick);
            this.pivotGridControl1.CellClick += new DevExpress.XtraPivotGrid.PivotCellEventHandler(this.pivotGridControl1_CellClick);
            this.pivotGridControl1.CellSelectionChanged += new System.EventHandler(this.pivotGridControl1_CellSelectionChanged);
            this.pivotGridControl1.FieldValueCollapsed += new DevExpress.XtraPivotGrid.PivotFieldValueEventHandler(this.pivotGridControl1_FieldValueCollapsed);
            this.pivotGridControl1.FieldValueExpanded += new DevExpress.XtraPivotGrid.PivotFieldValueEventHandler(this.pivotGridControl1_FieldValueCollapsed);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem2,
            this.toolStripMenuItem3,
            this.toolStripMenuItem4,
            this.toolStripMenuItem5,
            this.toolStripMenuItem6,
            this.toolStripMenuItem7});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(259, 148);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(258, 24);
            this.toolStripMenuItem2.Text = "Export to HTML";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(258, 24);
            this.toolStripMenuItem3.Text = "Export to MHT";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(258, 24);
            this.toolStripMenuItem4.Text = "Export to PDF";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(258, 24);
            this.toolStripMenuItem5.Text = "Export to XLS";
            this.toolStripMenuItem5.Click += new System.EventHandler(this.toolStripMenuItem5_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(258, 24);
            this.toolStripMenuItem6.Text = "Export to RTF";
            this.toolStripMenuItem6.Click += new System.EventHandler(this.toolStripMenuItem6_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(258, 24);
            this.toolStripMenuItem7.Text = "Export to Text";
            this.toolStripMenuItem7.Click += new System.EventHandler(this.toolStripMenuItem7_Click);
            // 
            // dsReport1
            // 
            this.dsReport1.Table = this.dsReport.POSOReport;
            // 
            // dsReport
            // 
            this.dsReport.DataSetName = "dsReport";
            this.dsReport.Locale = new System.Globalization.CultureInfo("th-TH");
            this.dsReport.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // POSOItemName
            // 
            this.POSOItemName.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.POSOItemName.AreaIndex = 0;
            this.POSOItemName.FieldName = "POSOCode";
            this.POSOItemName.Name = "POSOItemName";
            // 
            // POSOItemCode
            // 
            this.POSOItemCode.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.POSOItemCode.AreaIndex = 1;
            this.POSOItemCode.FieldName = "POSOMerchCode";
            this.POSOItemCode.Name = "POSOItemCode";
            // 
            // pivotGridField3
            // 
            this.pivotGridField3.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this.pivotGridField3.AreaIndex = 0;
            this.pivotGridField3.FieldName = "POSODate";
            this.pivotGridField3.GroupInterval = DevExpress.XtraPivotGrid.PivotGroupInterval.DateMonth;
            this.pivotGridField3.Name = "pivotGridField3";
            this.pivotGridField3.UnboundFieldName = "pivotGridField3";
            // 
            // POSODateGRP
            // 
            this.POSODateGRP.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.POSODateGRP.AreaIndex = 0;
            this.POSODateGRP.FieldName = "NetAmt";
            this.POSODateGRP.Name = "POSODateGRP";
            // 
            // chartControl1
            // 
            pointSeriesLabel1.LineVisible = true;
            pointOptions1.ArgumentNumericOptions.Format = DevExpress.XtraCharts.NumericFormat.General;
            pointOptions1.ValueNumericOptions.Format = DevExpress.XtraCharts.NumericFormat.General;
            pointSeriesLabel1.PointOptions = pointOptions1;
            this.chartControl1.CrosshairOptions.ArgumentLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(57)))), ((int)(((byte)(205)))));
            this.chartControl1.CrosshairOptions.ShowValueLabels = true;
            this.chartControl1.CrosshairOptions.ShowValueLine = true;
            this.chartControl1.CrosshairOptions.ValueLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(57)))), ((int)(((byte)(205)))));
            this.chartControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartControl1.Location = new System.Drawing.Point(0, 0);
            this.chartControl1.Name = "chartControl1";
            this.chartControl1.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            this.chartControl1.SeriesTemplate.Label = pointSeriesLabel1;
            this.chartControl1.SeriesTemplate.View = lineSeriesView1;
            this.chartControl1.Size = new System.Drawing.Size(593, 164);
            this.chartControl1.TabIndex = 2;
            // 
            // previewBar1
            // 
            this.previewBar1.BarName = "Tools";
            this.previewBar1.DockCol = 0;
            this.previewBar1.DockRow = 0;
            this.previewBar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.previewBar1.OptionsBar.MultiLine = true;
            this.previewBar1.OptionsBar.UseWholeRow = true;
            this.previewBar1.Text = "Tools";
            // 
            // bindingCustomerHdr
            // 
            this.bindingCustomerHdr.Table = this.dsReport.ManufactureFG;
            // 
            // view1
            // 
            this.view1.AllowNew = false;
            this.view1.Table = this.dsReport.InventoryPivot;
            // 
            // FrmPurchaseCC
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(800, 426);
            this.Controls.Add(this.splitContainerControl1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.helpProvider1.SetHelpKeyword(this, "300110");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmPurchaseCC";
            this.helpProvider1.SetShowHelp(this, true);
            this.Tag = "300124";
            this.Text = "RcvRepPCC";
            this.Activated += new System.EventHandler(this.FrmReceivePT_Activated);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmReceivePT_Closing);
            this.Load += new System.EventHandler(this.FrmReceivePT_Load);
            this.Shown += new System.EventHandler(this.FrmReceivePT_Shown);
            this.BackColorChanged += new System.EventHandler(this.FrmReceivePT_BackColorChanged);
            this.Enter += new System.EventHandler(this.FrmReceivePT_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).EndInit();
            this.splitContainerControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpAll)).EndInit();
            this.grpAll.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkReverse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbChartType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtPerTo.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtPerTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtPerFr.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtPerFr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navbarControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl3)).EndInit();
            this.splitContainerControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pivotGridControl1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dsReport1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsReport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingCustomerHdr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.view1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region Load_LookAndFell
        /// <summary>
        /// The order matters here: fonts first, then the default date range, commands, the initial
        /// layout, and saved form state, with the splash closed last.
        /// </summary>
        private void FrmReceivePT_Load(object sender, System.EventArgs e)
        {
            // Both popup grids are bound to the same view1, so a drill-down fill shows up in
            // whichever popup opens next. The summary popup's total-sales and revenue columns are
            // hidden here. The detail popup's are hidden in pivotGridControl1_CellDoubleClick.
            objPopupOdSum.grdOrderHis.DataSource = view1;
            objPopupOdSum.colTotalSales.Visible = false;
            objPopupOdSum.colRevenue.Visible = false;
            objPopupOdDtl.grdOrderHis.DataSource = view1;
            
            // Fonts come from FrmMain.pfFont, so the grids, navigation items and editors all match
            // the application font. This runs before the first layout is built, so every later
            // layout and popup uses it.
            FrmMain.SetGridViewFont(objPopupOdSum.gvOrderHis);
            FrmMain.SetGridViewFont(objPopupOdDtl.gvOrderHis);
            FrmMain.SetPivotGridFont(pivotGridControl1);
            navbarControl1.Font = FrmMain.pfFont;
            navGroupMenu.Appearance.Font = FrmMain.pfFont;
            navGroupShow.Appearance.Font = FrmMain.pfFont;
            navGroupMenu.AppearancePressed.Font = FrmMain.pfFont;
            navGroupShow.AppearancePressed.Font = FrmMain.pfFont;
            navBtnProfitBean.Appearance.Font = FrmMain.pfFont;
            navBtnSaleCouponBean.Appearance.Font = FrmMain.pfFont;
            navBtnCustomerCount.Appearance.Font = FrmMain.pfFont;
            navBtnQtyPeriod.Appearance.Font = FrmMain.pfFont;
            navBtnProfitBeanMonth.Appearance.Font = FrmMain.pfFont;
            navBtnDaily.Appearance.Font = FrmMain.pfFont;
            navBtnInvtSize.Appearance.Font = FrmMain.pfFont;
            navBtnDailyMonth.Appearance.Font = FrmMain.pfFont;
            navbtnSaleCharacter.Appearance.Font = FrmMain.pfFont;
            navbtnDailyValue.Appearance.Font = FrmMain.pfFont;
            chkReverse.Font = FrmMain.pfFont;
            cmbChartType.Font = FrmMain.pfFont;
            lblPerCd.Font = FrmMain.pfFont;
            lblPerDt.Font = FrmMain.pfFont;
            
            // Marks the font step as done on the splash. The default dates and the command setup
            // come next.
            FrmSplash.piProgress = 60;
            objSplash.Refresh();

            //-- SetDate
            GetPeriodSE objPeriod = new GetPeriodSE();
            // The From date is the start of the previous period and the To date is the end of the
            // current one, so the default range covers two periods.
            objPeriod.Process("Previous");
            dtPerFr.DateTime = objPeriod.StartDate;
            // dtPerFr is assigned before the second Process call. The From date therefore comes
            // from the first call's StartDate and the To date from the second call's EndDate.
            objPeriod.Process("Current");
            dtPerTo.DateTime = objPeriod.EndDate;
            
            // The commands must be built here before any navigation link can run a query.
            SetStoreProcedures();

            FrmSplash.piProgress = 70;
            objSplash.Refresh();

            // Puts the normal cursor back before the toolbar refresh and the first layout are
            // built.
            Cursor.Current = Cursors.Default;
            // Read here, after the constructor applied FrmMain.pcSkillColor, so this is the color
            // the BackColorChanged handler puts back after each request.
            mcMainBackColor = BackColor;
            // PrintOnlyAndExcel is kept in eRefreshText, so Activated can ask the parent for the
            // same toolbar mode each time this form regains focus.
            eRefreshText = LorveNiaEnum.RefreshToolbarText.PrintOnlyAndExcel;
            ClearDataPanelAndSetText(eRefreshText);
            // This builds the first pivot layout before any data is loaded, so the grid starts
            // empty. msReportType is still null, so double-click does nothing until a link is
            // clicked.
            SetFieldProfitBean();
            
            // Progress 100 is shown just before the saved state is applied and the splash is
            // disposed.
            FrmSplash.piProgress = 100;
            objSplash.Refresh();

            // This is attached only after loading, so resizes made while the form builds itself do
            // not re-apply saved control sizes. The same handler serves both Shown and every later
            // resize.
            this.SizeChanged += new EventHandler(FrmReceivePT_Shown);
            
            // GetFormState restores the state saved under this form's Text. The popup size is read
            // with the same this.Text + "_PopUp" key that FrmReceivePT_Closing writes.
            // SetSplitterLocation sets both splitter positions.
            objGPurposeMod.GetFormState(this);
            objGPurposeMod.SetGridSize(this.Text + "_PopUp", objPopupOrder);
            objGPurposeMod.SetSplitterLocation(this.Text, splitContainerControl1, splitContainerControl3);
            // When FrmMain.pbIsMaximized is set, the Shown handler is called directly. Saved
            // control sizes are then applied, if the font setting changed, without waiting for a
            // Shown or resize event.
            if (FrmMain.pbIsMaximized)
            {
                FrmReceivePT_Shown(this, new EventArgs());
            }
            // The splash screen is created in the constructor and closed only here, at the end of
            // Load.
            objSplash.Dispose();

        }

        /// <summary>
        /// Runs from the constructor, before Load, so every caption and keyword string is in place
        /// before any pivot layout uses it.
        /// </summary>
        public void LoadLabel()
        {
            // Reverse is read into a local first, so the empty case can be tested before the
            // caption is replaced.
            string lsReverse = FrmMain.GetWord("Reverse");
            // Only this caption falls back to the designer text when the dictionary has no entry.
            // The other captions take whatever GetWord returns.
            if (!string.IsNullOrEmpty(lsReverse))
                chkReverse.Text = lsReverse;
            // From here on, each caption takes GetWord's result directly, even when it is empty,
            // unlike the Reverse caption above.
            lblPerCd.Text = FrmMain.GetWord("DateFrom");	//"จากวันที่";
            lblPerDt.Text = FrmMain.GetWord("DateTo");		//"ถึงวันที่";
            msKeyWordNoData = FrmMain.GetWord("NoData"); //"ไม่มีข้อมูล";
            msKeyWordCustomer = FrmMain.GetWord("Customer");	//"ลูกค้า"; 
            msKeyWordDocNo = FrmMain.GetWord("Doc"); //"เลขที่เอกสาร";
            msKeyWordQty = FrmMain.GetWord("Qty"); //"จำนวน";
            msKeyWordCashAmt = FrmMain.GetWord("CashAmt"); //"ยอดเงินสด";
            msKeyWordCrCardAmt = FrmMain.GetWord("CrCardAmt");
            msKeyWordAmt = FrmMain.GetWord("Amt"); //"จำนวนเงิน";
            msKeyWordTotalAmt = FrmMain.GetWord("TotalAmt"); // "ยอดรวม";
            msKeyWordCategory = FrmMain.GetWord("Category"); //"ประเภท"; 
            msKeyWordCharacter = FrmMain.GetWord("SalesCharacter"); //"ลักษณะการขาย";
            msKeyWordCode = FrmMain.GetWord("Code");
            msKeyWordName = FrmMain.GetWord("Name");
            msKeyWordGrossProfit = FrmMain.GetWord("GrossProfit"); //"กำไรขั้นต้น";
            msKeyWordGrossProfitPercent = FrmMain.GetWord("GrossProfitPercent"); //"% กำไรขั้นต้น"; 
            // msKeyWordDate is joined with " Month" and " Week" to caption the columns of the
            // six-field layouts. It must be set before SetFieldProfitBean runs in Load.
            msKeyWordDate = FrmMain.GetWord("Date"); // "วันที่";
            msKeyWordItem = FrmMain.GetWord("Item"); //"สินค้า";
            msKeyWordChartParam = FrmMain.GetWord("ParamCharts"); //"พารามิเตอร์ในการแสดงกราฟ";
            // msKeyWordValue is the prefix for the Year, Month, Week and Date column captions in
            // every eight- and nine-field layout, for example msKeyWordValue + " Year".
            msKeyWordValue = FrmMain.GetWord("DailyValue"); //"เวลา";

            // These three links stay in the navigation bar but are never visible. Their handlers
            // only run if another line makes the links visible again.
            navBtnSaleCouponBean.Visible = false;
            navBtnCustomerCount.Visible = false;
            navBtnQtyPeriod.Visible = false;

            // Only the group captions are localized. Their Name values stay "MainMenu" and
            // "ShowMenu", and navbarControl1_ActiveGroupChanged compares against the Name.
            navGroupMenu.Caption = FrmMain.GetWord("Menu"); //"เมนู";
            navGroupShow.Caption = FrmMain.GetWord("Show"); //"แสดง";
            navBtnProfitBean.Caption = FrmMain.GetWord("Category"); //"ประเภท";
            navBtnInvtSize.Caption = FrmMain.GetWord("Location"); //"ตำแหน่งเก็บ"; 
            navBtnDaily.Caption = FrmMain.GetWord("Month");
            navBtnProfitBeanMonth.Caption = FrmMain.GetWord("Date"); //"วันที่"; 
            navBtnDailyMonth.Caption = FrmMain.GetWord("Time"); //"เวลา";
            // These two captions are built from captions set a few lines above, so they must stay
            // after those assignments.
            navbtnSaleCharacter.Caption = navBtnProfitBeanMonth.Caption + " Summary";
            navbtnDailyValue.Caption = navBtnDailyMonth.Caption + " Summary";

            // The summary popup columns have generic grid column names. The captions shown are
            // customer, quantity, cash amount and credit card amount, whatever data those columns
            // carry from view1.
            objPopupOdSum.colProduct.Caption = msKeyWordCustomer;
            objPopupOdSum.colQuantity.Caption = msKeyWordQty;
            objPopupOdSum.colUnitPrice.Caption = msKeyWordCashAmt;
            objPopupOdSum.colAmount.Caption = msKeyWordCrCardAmt;
            // The detail popup's first column is captioned as a document number. Its total-sales
            // and revenue columns get the amount and total-amount words.
            objPopupOdDtl.colProduct.Caption = msKeyWordDocNo;
            objPopupOdDtl.colQuantity.Caption = msKeyWordQty;
            objPopupOdDtl.colUnitPrice.Caption = msKeyWordCashAmt;
            objPopupOdDtl.colAmount.Caption = msKeyWordCrCardAmt;
            objPopupOdDtl.colTotalSales.Caption = msKeyWordAmt;
            objPopupOdDtl.colRevenue.Caption = msKeyWordTotalAmt;

            // When the font setting has changed, the construction-time size and the grpAll control
            // sizes are saved now. FrmReceivePT_Shown and grpAll_SizeChanged can then scale
            // controls against the same reference values later.
            if (FrmMain.pbFontChange)
            {
                objGPurposeMod.ControlsSizeSave(this, miWidth, miHeight);
                objGPurposeMod.SaveControlsSize(grpAll);
            }
        }

        /// <summary>
        /// All five commands share FrmMain.ConnectionStd. Opening and closing happen in each
        /// Execute method, not here.
        /// </summary>
        private void SetStoreProcedures()
        {
            // All five commands share one connection. Each Execute method and DisplayHeader opens
            // it only when it is closed and closes it after the load, so each query leaves it
            // closed.
            objComArea.Connection = FrmMain.ConnectionStd;
            objCommandS.Connection = FrmMain.ConnectionStd;
            objCommandD.Connection = FrmMain.ConnectionStd;
            objCommandS2005.Connection = FrmMain.ConnectionStd;
            objCommandD2005.Connection = FrmMain.ConnectionStd;

            // Returns the Lookup rows of type CATEGORY whose codes are '1' and '2', in TallPos
            // order, as ItemCode and Description. DisplayHeader loads these rows into POSOReport.
            objComArea.CommandText = @"SELECT [RefCode] AS [ItemCode]
	                                          ,[RefName] AS [Description]
                                      FROM [Lookup]
                                      WHERE ([RefType] = 'CATEGORY') AND ([RefCode] in ('1', '2'))
                                      ORDER BY [TallPos]";
            // objComArea gets only a From parameter. DisplayHeader sets it from FrmMain.pdDate.
            objComArea.Parameters.Add("@pcDFrom", OdbcType.DateTime, 0);

            // The two branches on piDatabase assign identical texts to objCommandS. An edit to one
            // text must be copied to the other, or the two database settings will report different
            // data.
            if (FrmMain.piDatabase == 1)
            {
                // The column aliases are the names the pivot fields bind to through FieldName:
                // POSOCode for category rows, POSOMerchCode for the code, POSOTranDate for the
                // month and week columns, POSODate for the year-to-day columns, and POSOQty and
                // POSONetAmt for the values. Renaming an alias leaves the matching field empty
                // without any error.
                objCommandS.CommandText = @"SELECT [POSO].[MerchDept] AS [POSOCode]
                                               ,[POSO].[MerchClass] AS [POSOMerchCode]
											   ,CASE WHEN Category.RefName IS NULL THEN POSO.MerchClass ELSE Category.RefName END AS POSOItemName
                                               ,[POSO].[TranDate] AS [POSOTranDate]
                                               ,[POSO].[TranDate] AS [POSOTranTime]
                                               ,[POSO].[TranDate] AS [POSODate]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOQty]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOMerchCost]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOCrCard]
                                               ,SUM([POSO].[NetAmt] - [POSO].[NetRefund]) AS [POSONetAmt]
                                               ,SUM([POSO].[NetAmt] - [POSO].[NetRefund]) AS [POSOMarg]
                                               ,SUM([POSO].[NetAmt] - [POSO].[NetRefund]) AS [POSOMargPro]
                                               ,SUM([POSO].[NetAmt] - [POSO].[NetRefund]) AS [POSOTransId]
                                               ,SUM([POSO].[NetAmt] - [POSO].[NetRefund]) AS [POSOTerm]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOCash]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOMemberCard]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOIsCrCard]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOCoupon]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOIsCoupon]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOVoid]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOIsVoid]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSORepeat]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOIsRepeat]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSORefund]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOIsRefund]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOSelDisc]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSODisc]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOIsSelDisc]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOCancelBill]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOIsCancelBill]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOChqPtyAcct]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOChqPtyTo]
								FROM [TPPCB]
								LEFT OUTER JOIN [POSO] ON [POSO].[CBBranch] = [TPPCB].[CBBranch] AND [POSO].[CBNo] = [TPPCB].[CBNo]
								LEFT OUTER JOIN [Category] On [Category].[RefCode] = [POSO].[MerchDept]
								--LEFT OUTER JOIN (SELECT '906' AS [ChqPtyAcct], '18' AS [ChqPtyTo]
								--) AS [Cfg] ON 1 = 1
								WHERE (ISNULL([POSO].[MerchClass], '') <> '')
							";
                // This command differs from objCommandS only in its added TMERCH join. It is the command
                // used by the SALE CHARACTER report through ExecuteSaleCharacter.
                objCommandS2005.CommandText = @"SELECT [POSO].[MerchDept] AS [POSOCode]
                                               ,[POSO].[MerchClass] AS [POSOMerchCode]
											   ,CASE WHEN Category.RefName IS NULL THEN POSO.MerchClass ELSE Category.RefName END AS POSOItemName
                                               ,[POSO].[TranDate] AS [POSOTranDate]
                                               ,[POSO].[TranDate] AS [POSOTranTime]
                                               ,[POSO].[TranDate] AS [POSODate]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOQty]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOMerchCost]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOCrCard]
                                               ,SUM([POSO].[NetAmt] - [POSO].[NetRefund]) AS [POSONetAmt]
                                               ,SUM([POSO].[NetAmt] - [POSO].[NetRefund]) AS [POSOMarg]
                                               ,SUM([POSO].[NetAmt] - [POSO].[NetRefund]) AS [POSOMargPro]
                                               ,SUM([POSO].[NetAmt] - [POSO].[NetRefund]) AS [POSOTransId]
                                               ,SUM([POSO].[NetAmt] - [POSO].[NetRefund]) AS [POSOTerm]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOCash]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOMemberCard]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOIsCrCard]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOCoupon]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOIsCoupon]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOVoid]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOIsVoid]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSORepeat]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOIsRepeat]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSORefund]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOIsRefund]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOSelDisc]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSODisc]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOIsSelDisc]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOCancelBill]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOIsCancelBill]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOChqPtyAcct]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOChqPtyTo]
								FROM [TPPCB]
								LEFT OUTER JOIN [POSO] ON [POSO].[CBBranch] = [TPPCB].[CBBranch] AND [POSO].[CBNo] = [TPPCB].[CBNo]
								LEFT OUTER JOIN [Category] On [Category].[RefCode] = [POSO].[MerchDept]
								LEFT OUTER JOIN [TMERCH] ON [POSO].[MerchCode] = [TMERCH].[MerchClass]
								--LEFT OUTER JOIN (SELECT '906' AS [ChqPtyAcct], '18' AS [ChqPtyTo]
								--) AS [Cfg] ON 1 = 1
								WHERE (ISNULL([POSO].[MerchClass], '') <> '')
							";
            }
            else
            {
                // This branch is taken for every piDatabase value other than 1. Net quantity is
                // Qty minus QtyRefund, and net amount is NetAmt minus NetRefund. Most aliases
                // repeat one of these two sums, so POSOCash or POSOVoid, for example, carry the
                // net quantity. The WHERE test reads POSO.MerchClass, so a TPPCB row with no POSO
                // match gets '' from ISNULL and is dropped. POSOItemName falls back to MerchClass
                // when no Category row matches MerchDept.
                objCommandS.CommandText = @"SELECT [POSO].[MerchDept] AS [POSOCode]
                                               ,[POSO].[MerchClass] AS [POSOMerchCode]
											   ,CASE WHEN Category.RefName IS NULL THEN POSO.MerchClass ELSE Category.RefName END AS POSOItemName
                                               ,[POSO].[TranDate] AS [POSOTranDate]
                                               ,[POSO].[TranDate] AS [POSOTranTime]
                                               ,[POSO].[TranDate] AS [POSODate]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOQty]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOMerchCost]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOCrCard]
                                               ,SUM([POSO].[NetAmt] - [POSO].[NetRefund]) AS [POSONetAmt]
                                               ,SUM([POSO].[NetAmt] - [POSO].[NetRefund]) AS [POSOMarg]
                                               ,SUM([POSO].[NetAmt] - [POSO].[NetRefund]) AS [POSOMargPro]
                                               ,SUM([POSO].[NetAmt] - [POSO].[NetRefund]) AS [POSOTransId]
                                               ,SUM([POSO].[NetAmt] - [POSO].[NetRefund]) AS [POSOTerm]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOCash]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOMemberCard]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOIsCrCard]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOCoupon]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOIsCoupon]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOVoid]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOIsVoid]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSORepeat]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOIsRepeat]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSORefund]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOIsRefund]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOSelDisc]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSODisc]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOIsSelDisc]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOCancelBill]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOIsCancelBill]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOChqPtyAcct]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOChqPtyTo]
								FROM [TPPCB]
								LEFT OUTER JOIN [POSO] ON [POSO].[CBBranch] = [TPPCB].[CBBranch] AND [POSO].[CBNo] = [TPPCB].[CBNo]
								LEFT OUTER JOIN [Category] On [Category].[RefCode] = [POSO].[MerchDept]
								--LEFT OUTER JOIN (SELECT '906' AS [ChqPtyAcct], '18' AS [ChqPtyTo]
								--) AS [Cfg] ON 1 = 1
								WHERE (ISNULL([POSO].[MerchClass], '') <> '')
							";
                // Same text as objCommandS2005 in the first branch. No selected column is read
                // from TMERCH; the join only links POSO.MerchCode to TMERCH.MerchClass.
                objCommandS2005.CommandText = @"SELECT [POSO].[MerchDept] AS [POSOCode]
                                               ,[POSO].[MerchClass] AS [POSOMerchCode]
											   ,CASE WHEN Category.RefName IS NULL THEN POSO.MerchClass ELSE Category.RefName END AS POSOItemName
                                               ,[POSO].[TranDate] AS [POSOTranDate]
                                               ,[POSO].[TranDate] AS [POSOTranTime]
                                               ,[POSO].[TranDate] AS [POSODate]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOQty]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOMerchCost]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOCrCard]
                                               ,SUM([POSO].[NetAmt] - [POSO].[NetRefund]) AS [POSONetAmt]
                                               ,SUM([POSO].[NetAmt] - [POSO].[NetRefund]) AS [POSOMarg]
                                               ,SUM([POSO].[NetAmt] - [POSO].[NetRefund]) AS [POSOMargPro]
                                               ,SUM([POSO].[NetAmt] - [POSO].[NetRefund]) AS [POSOTransId]
                                               ,SUM([POSO].[NetAmt] - [POSO].[NetRefund]) AS [POSOTerm]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOCash]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOMemberCard]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOIsCrCard]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOCoupon]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOIsCoupon]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOVoid]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOIsVoid]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSORepeat]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOIsRepeat]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSORefund]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOIsRefund]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOSelDisc]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSODisc]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOIsSelDisc]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOCancelBill]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOIsCancelBill]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOChqPtyAcct]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOChqPtyTo]
								FROM [TPPCB]
								LEFT OUTER JOIN [POSO] ON [POSO].[CBBranch] = [TPPCB].[CBBranch] AND [POSO].[CBNo] = [TPPCB].[CBNo]
								LEFT OUTER JOIN [Category] On [Category].[RefCode] = [POSO].[MerchDept]
								LEFT OUTER JOIN [TMERCH] ON [POSO].[MerchCode] = [TMERCH].[MerchClass]
								--LEFT OUTER JOIN (SELECT '906' AS [ChqPtyAcct], '18' AS [ChqPtyTo]
								--) AS [Cfg] ON 1 = 1
								WHERE (ISNULL([POSO].[MerchClass], '') <> '')
							";
            }
            // The parameters are added once, here. The Execute methods look them up by name and
            // only set their values, so this method must run before any query and must not run
            // twice on the same commands.
            objCommandS.Parameters.Add("@pcDFrom", OdbcType.DateTime, 0);
            // OdbcCommand binds parameters by position, in the order they are added, not by name.
            // @pcDFrom must therefore stay before @pcDTo. The names serve only for the lookups in
            // the Execute methods.
            objCommandS.Parameters.Add("@pcDTo", OdbcType.DateTime, 0);
            objCommandS2005.Parameters.Add("@pcDFrom", OdbcType.DateTime, 0);
            objCommandS2005.Parameters.Add("@pcDTo", OdbcType.DateTime, 0);

            // The detail commands are chosen by the same piDatabase test as the summary commands
            // above.
            if (FrmMain.piDatabase == 1)
            {
                // The detail command adds the item name and item code (POSOName, POSOItemCode),
                // which the Item-based pivot layouts bind to. objCommandD serves ExecuteDaily and
                // objCommandD2005 serves ExecuteDailyValue.
                objCommandD.CommandText = @"SELECT [POSO].[MerchName] AS [POSOName]
                                               ,[POSO].[MerchCode] AS [POSOItemCode]
                                               ,[POSO].[MerchDept] AS [POSOCode]
                                               ,[POSO].[MerchClass] AS [POSOMerchCode]
                                               ,[POSO].[TranDate] AS [POSOTranDate]
                                               ,[POSO].[TranDate] AS [POSOTranTime]
                                               ,[POSO].[TranDate] AS [POSODate]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOQty]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOMerchCost]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOCrCard]
                                               ,SUM([POSO].[NetAmt] - [POSO].[NetRefund]) AS [POSONetAmt]
                                               ,SUM([POSO].[NetAmt] - [POSO].[NetRefund]) AS [POSOMarg]
                                               ,SUM([POSO].[NetAmt] - [POSO].[NetRefund]) AS [POSOMargPro]
                                               ,SUM([POSO].[NetAmt] - [POSO].[NetRefund]) AS [POSOTransId]
                                               ,SUM([POSO].[NetAmt] - [POSO].[NetRefund]) AS [POSOTerm]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOCash]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOMemberCard]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOIsCrCard]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOCoupon]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOIsCoupon]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOVoid]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOIsVoid]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSORepeat]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOIsRepeat]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSORefund]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOIsRefund]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOSelDisc]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSODisc]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOIsSelDisc]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOCancelBill]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOIsCancelBill]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOChqPtyAcct]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOChqPtyTo]
							FROM [TPPCB]
							LEFT OUTER JOIN [POSO] ON [POSO].[CBBranch] = [TPPCB].[CBBranch] AND [POSO].[CBNo] = [TPPCB].[CBNo]
							--LEFT OUTER JOIN (SELECT '906' AS [ChqPtyAcct], '18' AS [ChqPtyTo]
							--) AS [Cfg] ON 1 = 1
							WHERE (ISNULL([POSO].[MerchClass], '') <> '')
							";
                // Same text as objCommandD. The two commands differ only in which link runs them:
                // the hh:mm summary link here, the Week and Hour links for objCommandD.
                objCommandD2005.CommandText = @"SELECT [POSO].[MerchName] AS [POSOName]
                                               ,[POSO].[MerchCode] AS [POSOItemCode]
                                               ,[POSO].[MerchDept] AS [POSOCode]
                                               ,[POSO].[MerchClass] AS [POSOMerchCode]
                                               ,[POSO].[TranDate] AS [POSOTranDate]
                                               ,[POSO].[TranDate] AS [POSOTranTime]
                                               ,[POSO].[TranDate] AS [POSODate]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOQty]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOMerchCost]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOCrCard]
                                               ,SUM([POSO].[NetAmt] - [POSO].[NetRefund]) AS [POSONetAmt]
                                               ,SUM([POSO].[NetAmt] - [POSO].[NetRefund]) AS [POSOMarg]
                                               ,SUM([POSO].[NetAmt] - [POSO].[NetRefund]) AS [POSOMargPro]
                                               ,SUM([POSO].[NetAmt] - [POSO].[NetRefund]) AS [POSOTransId]
                                               ,SUM([POSO].[NetAmt] - [POSO].[NetRefund]) AS [POSOTerm]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOCash]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOMemberCard]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOIsCrCard]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOCoupon]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOIsCoupon]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOVoid]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOIsVoid]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSORepeat]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOIsRepeat]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSORefund]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOIsRefund]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOSelDisc]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSODisc]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOIsSelDisc]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOCancelBill]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOIsCancelBill]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOChqPtyAcct]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOChqPtyTo]
							FROM [TPPCB]
							LEFT OUTER JOIN [POSO] ON [POSO].[CBBranch] = [TPPCB].[CBBranch] AND [POSO].[CBNo] = [TPPCB].[CBNo]
							--LEFT OUTER JOIN (SELECT '906' AS [ChqPtyAcct], '18' AS [ChqPtyTo]
							--) AS [Cfg] ON 1 = 1
							WHERE (ISNULL([POSO].[MerchClass], '') <> '')
							";
            }
            else
            {
                // Taken for piDatabase values other than 1. Same text as objCommandD in the first
                // branch: MerchName and MerchCode are selected as POSOName and POSOItemCode, ahead
                // of the summary columns.
                objCommandD.CommandText = @"SELECT [POSO].[MerchName] AS [POSOName]
                                               ,[POSO].[MerchCode] AS [POSOItemCode]
                                               ,[POSO].[MerchDept] AS [POSOCode]
                                               ,[POSO].[MerchClass] AS [POSOMerchCode]
                                               ,[POSO].[TranDate] AS [POSOTranDate]
                                               ,[POSO].[TranDate] AS [POSOTranTime]
                                               ,[POSO].[TranDate] AS [POSODate]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOQty]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOMerchCost]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOCrCard]
                                               ,SUM([POSO].[NetAmt] - [POSO].[NetRefund]) AS [POSONetAmt]
                                               ,SUM([POSO].[NetAmt] - [POSO].[NetRefund]) AS [POSOMarg]
                                               ,SUM([POSO].[NetAmt] - [POSO].[NetRefund]) AS [POSOMargPro]
                                               ,SUM([POSO].[NetAmt] - [POSO].[NetRefund]) AS [POSOTransId]
                                               ,SUM([POSO].[NetAmt] - [POSO].[NetRefund]) AS [POSOTerm]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOCash]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOMemberCard]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOIsCrCard]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOCoupon]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOIsCoupon]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOVoid]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOIsVoid]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSORepeat]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOIsRepeat]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSORefund]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOIsRefund]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOSelDisc]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSODisc]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOIsSelDisc]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOCancelBill]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOIsCancelBill]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOChqPtyAcct]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOChqPtyTo]
							FROM [TPPCB]
							LEFT OUTER JOIN [POSO] ON [POSO].[CBBranch] = [TPPCB].[CBBranch] AND [POSO].[CBNo] = [TPPCB].[CBNo]
							--LEFT OUTER JOIN (SELECT '906' AS [ChqPtyAcct], '18' AS [ChqPtyTo]
							--) AS [Cfg] ON 1 = 1
							WHERE (ISNULL([POSO].[MerchClass], '') <> '')
							";
                // Same text as objCommandD2005 in the first branch.
                objCommandD2005.CommandText = @"SELECT [POSO].[MerchName] AS [POSOName]
                                               ,[POSO].[MerchCode] AS [POSOItemCode]
                                               ,[POSO].[MerchDept] AS [POSOCode]
                                               ,[POSO].[MerchClass] AS [POSOMerchCode]
                                               ,[POSO].[TranDate] AS [POSOTranDate]
                                               ,[POSO].[TranDate] AS [POSOTranTime]
                                               ,[POSO].[TranDate] AS [POSODate]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOQty]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOMerchCost]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOCrCard]
                                               ,SUM([POSO].[NetAmt] - [POSO].[NetRefund]) AS [POSONetAmt]
                                               ,SUM([POSO].[NetAmt] - [POSO].[NetRefund]) AS [POSOMarg]
                                               ,SUM([POSO].[NetAmt] - [POSO].[NetRefund]) AS [POSOMargPro]
                                               ,SUM([POSO].[NetAmt] - [POSO].[NetRefund]) AS [POSOTransId]
                                               ,SUM([POSO].[NetAmt] - [POSO].[NetRefund]) AS [POSOTerm]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOCash]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOMemberCard]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOIsCrCard]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOCoupon]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOIsCoupon]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOVoid]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOIsVoid]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSORepeat]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOIsRepeat]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSORefund]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOIsRefund]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOSelDisc]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSODisc]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOIsSelDisc]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOCancelBill]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOIsCancelBill]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOChqPtyAcct]
                                               ,SUM([POSO].[Qty] - [POSO].[QtyRefund]) AS [POSOChqPtyTo]
							FROM [TPPCB]
							LEFT OUTER JOIN [POSO] ON [POSO].[CBBranch] = [TPPCB].[CBBranch] AND [POSO].[CBNo] = [TPPCB].[CBNo]
							--LEFT OUTER JOIN (SELECT '906' AS [ChqPtyAcct], '18' AS [ChqPtyTo]
							--) AS [Cfg] ON 1 = 1
							WHERE (ISNULL([POSO].[MerchClass], '') <> '')
							";
            }
            // The detail commands get their parameters in the same From-then-To order as the
            // summary commands, to match positional binding.
            objCommandD.Parameters.Add("@pcDFrom", OdbcType.DateTime, 0);
            objCommandD.Parameters.Add("@pcDTo", OdbcType.DateTime, 0);
            objCommandD2005.Parameters.Add("@pcDFrom", OdbcType.DateTime, 0);
            objCommandD2005.Parameters.Add("@pcDTo", OdbcType.DateTime, 0);
        }

        #endregion

        #region Save_Form_Event
        /// <summary>
        /// Also attached to Enter, so the parent's toolbar is reset each time this child gains
        /// focus.
        /// </summary>
        private void FrmReceivePT_Activated(object sender, System.EventArgs e)
        {
            // Sends eRefreshText again, so switching between MDI children puts the parent's
            // toolbar back into this form's mode.
            ClearDataPanelAndSetText(eRefreshText);
            // Clears the parent's second status label, so text left by another child is not shown
            // while this form is active.
            FrmMain.toolStripStatusLabel2.Text = "";
        }

        private void FrmReceivePT_BackColorChanged(object sender, System.EventArgs e)
        {
            // This handler works in pairs. The first BackColor change only arms bViewReport and
            // returns. The second runs the toolbar action that FrmMain.pToolBar names at that
            // moment and disarms the flag. If anything else changes this form's BackColor, the
            // pairing shifts by one, and the next real request only re-arms the flag.
            if (!bViewReport)
            {
                bViewReport = true;
                return;
            }
            bViewReport = false;
            // Restoring the saved color can raise BackColorChanged again. bViewReport is already
            // false by then, so that nested call only re-arms the flag and does not run a second
            // print or export.
            this.BackColor = mcMainBackColor;
            // FrmMain.pToolBar is read only at this second change, so the parent must set it
            // before it changes this form's color.
            switch (FrmMain.pToolBar)
            {
                case LorveNiaEnum.TableMovementText.Print:
                    // Print sends the document straight to the default printer. Preview opens the
                    // preview window instead.
                    ExportToPrint(true);
                    break;
                case LorveNiaEnum.TableMovementText.Preview:
                    ExportToPrint(false);
                    break;
                // Clear has no action on this form.
                case LorveNiaEnum.TableMovementText.Clear:
                    break;
                case LorveNiaEnum.TableMovementText.Excel:
                    // Passes this form's Text, the pivot grid and the form itself to
                    // FrmMain.ShowExcelPivot. The chart is not passed.
                    FrmMain.ShowExcelPivot(this.Text, pivotGridControl1, this);
                    break;
                default :
                    break;
            }
        }

        /// <summary>
        /// Builds a print document for either the pivot grid or the chart, then prints or previews
        /// it. With AutoPrint true it prints with no dialog.
        /// </summary>
        private void ExportToPrint(bool AutoPrint)
        {
            // A fresh printing system and link are built on every call, so the header handler is
            // attached to that link only once.
            PrintingSystem printingSystem1 = new PrintingSystem();
            PrintableComponentLink printableComponentLink1 = new PrintableComponentLink(printingSystem1);
            // A4 paper, with a top margin of 30 in the link's margin units. The other margins keep
            // their defaults.
            printableComponentLink1.PaperKind = System.Drawing.Printing.PaperKind.A4;
            printableComponentLink1.Margins.Top = 30;
            printableComponentLink1.CreateReportHeaderArea += new CreateAreaEventHandler(printableComponentLink1_CreateReportHeaderArea);
            // What gets printed depends on focus at the moment of the request. If the pivot grid
            // has focus, the grid is printed; otherwise the chart is printed, scaled to fit the
            // page.
            if (pivotGridControl1.Focused)
            { printableComponentLink1.Component = pivotGridControl1; }
            else
            {
                chartControl1.OptionsPrint.SizeMode = DevExpress.XtraCharts.Printing.PrintSizeMode.Zoom;
                printableComponentLink1.Component = chartControl1;
            }
            // CreateDocument builds the pages and raises the report header handler, so it must run
            // before Print or ShowPreview.
            printableComponentLink1.CreateDocument();
            if (AutoPrint)
            {
                System.Drawing.Printing.PrintDocument doc = new System.Drawing.Printing.PrintDocument();
                // A new PrintDocument is created only to read the default printer's name. The
                // document goes straight to that printer with no dialog.
                printableComponentLink1.Print(doc.PrinterSettings.PrinterName);
            }
            else
            { printableComponentLink1.ShowPreview(); }
        }

        /// <summary>
        /// Draws msShowCaption, centered, in the report header area that CreateDocument builds.
        /// </summary>
        private void printableComponentLink1_CreateReportHeaderArea(object sender, DevExpress.XtraPrinting.CreateAreaEventArgs e)
        {
            // msShowCaption has never been assigned before the first navigation link is clicked.
            string strHeader = msShowCaption;
            e.Graph.StringFormat = new DevExpress.XtraPrinting.BrickStringFormat(StringAlignment.Center);
            // The header uses the family of the application font at 20 points bold, whatever
            // pfFont's own size is.
            e.Graph.Font = new Font(FrmMain.pfFont.Name, 20, FontStyle.Bold);
            // The header box is 50 units high and spans the printable width. msShowCaption is set
            // only by the navigation handlers.
            RectangleF r = new RectangleF(0, 0, e.Graph.ClientPageSize.Width, 50);
            // BorderSide.None draws the title with no frame around its 50-unit box.
            e.Graph.DrawString(strHeader, Color.Black, r, DevExpress.XtraPrinting.BorderSide.None);
        }

        private void ClearDataPanelAndSetText(LorveNiaEnum.RefreshToolbarText pRTbarTxt)
        {
            // Setting the parent's BackColor to AliceBlue and straight back raises the parent's
            // BackColorChanged twice and leaves its color as it was. If the parent is already
            // AliceBlue, the first assignment changes nothing and only one change event is raised.
            // ParentForm must not be null, so this form has to be hosted inside a parent form
            // before it is activated or loaded.
            Color backColorForm = this.ParentForm.BackColor;

            // pTbrRefresh must be set before the color flip below, so the value is already in
            // place when the parent's change events fire.
            FrmMain.pTbrRefresh = pRTbarTxt;

            // In this class pbMenu is cleared here and set to true only in FrmReceivePT_Closing,
            // so the parent reads false while this form is open.
            FrmMain.pbMenu = false;

            this.ParentForm.BackColor = System.Drawing.Color.AliceBlue;
            this.ParentForm.BackColor = backColorForm;
        }

        /// <summary>
        /// Same color pulse as ClearDataPanelAndSetText, but without changing pTbrRefresh. It is
        /// used on close after the flags have been set directly.
        /// </summary>
        private void RefreshToolBarDown()
        {
            // The same AliceBlue-and-back flip as ClearDataPanelAndSetText. The parent reads
            // whatever pTbrRefresh, pbMenu and pMenuRefresh hold when its change events fire.
            Color backColorForm = this.ParentForm.BackColor;
            this.ParentForm.BackColor = System.Drawing.Color.AliceBlue;
            this.ParentForm.BackColor = backColorForm;
        }

        /// <summary>
        /// On close, saves the form's state, sets the parent's refresh flags for this function,
        /// signals the parent through the color flip, and disposes the form.
        /// </summary>
        private void FrmReceivePT_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // These locals are copies of the reference size captured in the constructor.
            int liWidth = miWidth, liHeight = miHeight;

            // Form state and popup size are saved under keys built from this.Text, so renaming the
            // form's Text orphans settings already saved. The saved size is the size the form had
            // when it was constructed, not its size at close.
            objGPurposeMod.SaveFormState(this, liWidth, liHeight);
            objGPurposeMod.SaveGridSize(this.Text + "_PopUp", objPopupOrder.Width, objPopupOrder.Height);
            // The outer splitter and the pivot-chart splitter positions are saved together under
            // this.Text + "_Split".
            objGPurposeMod.SaveGridSize(this.Text + "_Split", splitContainerControl1.SplitterPosition, splitContainerControl3.SplitterPosition);

            // The FrmMain flags are set before RefreshToolBarDown pulses the parent's color, so
            // they are in place when the parent's change events fire.
            FrmMain.pbMenu = true;
            // Tells the parent which function's menu entry to refresh once this form is gone.
            FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionPurchaseRepCC;
            FrmMain.pTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAll;

            RefreshToolBarDown();
            // The form is disposed only after every saved value above has been read from its
            // controls.
            this.Dispose();
        }

        /// <summary>
        /// Re-applies saved control sizes only when the font setting has changed. Otherwise Shown
        /// and resizes leave the layout alone.
        /// </summary>
        private void FrmReceivePT_Shown(object sender, EventArgs e)
        {
            // LoadLabel tests this same FrmMain.pbFontChange flag before it calls
            // ControlsSizeSave. ControlsSizeGet therefore runs under the same condition under
            // which the sizes were saved.
            if (FrmMain.pbFontChange)
                objGPurposeMod.ControlsSizeGet(this, miWidth, miHeight);
        }
        #endregion


        #region Maximize
        /// <summary>
        /// Watches system commands to keep FrmMain.pbIsMaximized in step with this window, then
        /// always passes the message on.
        /// </summary>
        protected override void WndProc(ref Message m)
        {

            // 0x112 is the Windows WM_SYSCOMMAND message number.
            int WM_SYSCOMMAND = 0x112;
            // Only WM_SYSCOMMAND is tested, and every other message goes straight to the base
            // handler. The mask 0xFFF0 clears the low four bits of wParam before each comparison,
            // so a command that differs only in those bits still matches.
            if (m.Msg == WM_SYSCOMMAND)
            {
                // Only the two listed wParam values touch FrmMain.pbIsMaximized. The second one
                // sets it to true and the first sets it to false. All other system commands leave
                // the flag unchanged and pass to the base handler.
                bool Restore = ((int)m.WParam & 0xFFF0) == 61728 || ((int)m.WParam & 0xFFF0) == 61488;

                // Restore is true for either listed value. The inner test then decides whether
                // pbIsMaximized ends up false or true.
                if (Restore)
                {
                    FrmMain.pbIsMaximized = false;
                    if (((int)m.WParam & 0xFFF0) == 61488)
                        FrmMain.pbIsMaximized = true;
                }
            }
            // base.WndProc runs for every message, so this override only observes commands and
            // never blocks one.
            base.WndProc(ref m);

        }
        #endregion

        #region === RBOrder ===
        /// <summary>
        /// Every navigation handler follows the same order: detach the chart, reset the selection
        /// quietly, load data, rebuild fields, record the report type and caption, focus the grid,
        /// and re-attach the chart.
        /// </summary>
        private void BtnProfitBean_Click(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            // The wait cursor covers the query and the layout rebuild. It is set back before the
            // report key and caption are stored.
            Cursor.Current = Cursors.WaitCursor;
            // The chart is detached while the table is reloaded and the pivot fields are rebuilt.
            // It is attached again as the last step, after the new layout exists.
            chartControl1.DataSource = null;
            mFormShow = true;
            // Resetting the selection raises CellSelectionChanged. mFormShow is true only around
            // this line, so that handler skips its chart transfer while the chart has no data
            // source.
            pivotGridControl1.Cells.Selection = new Rectangle(Point.Empty, Size.Empty);
            mFormShow = false;
            FrmMain.toolStripProgressBar1.Visible = true;
            // Progress values 5, 30 and 100 mark the query, the layout rebuild and completion. The
            // bar belongs to the parent form and is hidden again below.
            FrmMain.toolStripProgressBar1.Value = 5;
            // DisplayHeader does not read the date editors, which is why they are disabled while
            // this link's group is active.
            DisplayHeader();
            FrmMain.toolStripProgressBar1.Value = 30;
            // The layout is rebuilt after loading, so the grid lays itself out once, over the new
            // rows.
            SetFieldProfitBean();
            FrmMain.toolStripProgressBar1.Value = 100;
            Cursor.Current = Cursors.Default;
            FrmMain.toolStripProgressBar1.Visible = false;
            // This string is the key that pivotGridControl1_CellDoubleClick switches on. Changing
            // it here without changing it there leaves double-click with no popup for this report.
            msReportType = "PROFIT BEAN";
            msShowCaption = navBtnProfitBean.Caption;
            // Focusing the pivot grid also decides what ExportToPrint prints, because it prints
            // the grid only when the grid has focus.
            pivotGridControl1.Select();
            // SelectionOnly is on and the selection was emptied above, so the reattached chart
            // shows nothing until a cell is selected.
            chartControl1.DataSource = pivotGridControl1;
        }

        /// <summary>
        /// Item link, hidden by LoadLabel. It loads through DisplayHeader and builds
        /// SetFieldSaleCoupon. Its key "SALE COUPON" shares the ShowDrillDownInPopup branch with
        /// "PROFIT BEAN".
        /// </summary>
        private void BtnSaleCoupon_Click(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            chartControl1.DataSource = null;
            mFormShow = true;
            pivotGridControl1.Cells.Selection = new Rectangle(Point.Empty, Size.Empty);
            mFormShow = false;
            FrmMain.toolStripProgressBar1.Visible = true;
            FrmMain.toolStripProgressBar1.Value = 5;
            DisplayHeader();
            FrmMain.toolStripProgressBar1.Value = 30;
            SetFieldSaleCoupon();
            FrmMain.toolStripProgressBar1.Value = 100;
            Cursor.Current = Cursors.Default;
            FrmMain.toolStripProgressBar1.Visible = false;
            msReportType = "SALE COUPON";
            msShowCaption = navBtnSaleCouponBean.Caption;
            pivotGridControl1.Select();
            chartControl1.DataSource = pivotGridControl1;
        }

        /// <summary>
        /// Second link, hidden by LoadLabel. It loads through ExecuteCustomer over the editor dates
        /// and builds SetFieldCustomer. Its key "CUSTOMER COUNT" leads to ShowPeriodInPopup on
        /// double-click.
        /// </summary>
        private void BtnCustomerCount_Click(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            chartControl1.DataSource = null;
            mFormShow = true;
            pivotGridControl1.Cells.Selection = new Rectangle(Point.Empty, Size.Empty);
            mFormShow = false;
            FrmMain.toolStripProgressBar1.Visible = true;
            FrmMain.toolStripProgressBar1.Value = 5;
            ExecuteCustomer();
            FrmMain.toolStripProgressBar1.Value = 30;
            SetFieldCustomer();
            FrmMain.toolStripProgressBar1.Value = 100;
            Cursor.Current = Cursors.Default;
            FrmMain.toolStripProgressBar1.Visible = false;
            msReportType = "CUSTOMER COUNT";
            msShowCaption = navBtnCustomerCount.Caption;
            pivotGridControl1.Select();
            chartControl1.DataSource = pivotGridControl1;
        }

        /// <summary>
        /// Location link. It loads through DisplayHeader and builds SetFieldInvtSize. Its key
        /// "LOCATION" leads to ShowDrillDownInPopup2 on double-click.
        /// </summary>
        private void BtnInvtSize_Click(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            chartControl1.DataSource = null;
            mFormShow = true;
            pivotGridControl1.Cells.Selection = new Rectangle(Point.Empty, Size.Empty);
            mFormShow = false;
            FrmMain.toolStripProgressBar1.Visible = true;
            FrmMain.toolStripProgressBar1.Value = 5;
            DisplayHeader();
            FrmMain.toolStripProgressBar1.Value = 30;
            SetFieldInvtSize();
            FrmMain.toolStripProgressBar1.Value = 100;
            Cursor.Current = Cursors.Default;
            FrmMain.toolStripProgressBar1.Visible = false;
            msReportType = "LOCATION";
            msShowCaption = navBtnInvtSize.Caption;
            pivotGridControl1.Select();
            chartControl1.DataSource = pivotGridControl1;
        }

        /// <summary>
        /// Despite its name, this handler serves the Date link and uses ExecuteCustomer with the
        /// eight-field period layout.
        /// </summary>
        private void BtnProfitMonth_Click(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            chartControl1.DataSource = null;
            mFormShow = true;
            pivotGridControl1.Cells.Selection = new Rectangle(Point.Empty, Size.Empty);
            mFormShow = false;
            FrmMain.toolStripProgressBar1.Visible = true;
            FrmMain.toolStripProgressBar1.Value = 5;
            // ExecuteCustomer reads the date editors, which are enabled because this link sits in
            // the show group.
            ExecuteCustomer();
            FrmMain.toolStripProgressBar1.Value = 30;
            SetFieldProfitMonth();
            FrmMain.toolStripProgressBar1.Value = 100;
            Cursor.Current = Cursors.Default;
            FrmMain.toolStripProgressBar1.Visible = false;
            // "PROFIT BEAN MONTH" is in the period branch of the double-click dispatch, so this
            // report opens its rows through ShowPeriodInPopup.
            msReportType = "PROFIT BEAN MONTH";
            msShowCaption = navBtnProfitBeanMonth.Caption;
            pivotGridControl1.Select();
            chartControl1.DataSource = pivotGridControl1;
        }

        /// <summary>
        /// Month link. It loads through DisplayHeader and builds SetFieldDaily with item-code rows.
        /// Its key "DAILY REPORT" leads to ShowDrillDownInPopup2.
        /// </summary>
        private void BtnDaily_Click(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            chartControl1.DataSource = null;
            mFormShow = true;
            pivotGridControl1.Cells.Selection = new Rectangle(Point.Empty, Size.Empty);
            mFormShow = false;
            FrmMain.toolStripProgressBar1.Visible = true;
            FrmMain.toolStripProgressBar1.Value = 5;
            DisplayHeader();
            FrmMain.toolStripProgressBar1.Value = 30;
            SetFieldDaily();
            FrmMain.toolStripProgressBar1.Value = 100;
            Cursor.Current = Cursors.Default;
            FrmMain.toolStripProgressBar1.Visible = false;
            msReportType = "DAILY REPORT";
            msShowCaption = navBtnDaily.Caption;
            pivotGridControl1.Select();
            chartControl1.DataSource = pivotGridControl1;
        }

        /// <summary>
        /// Serves the Time link, loading through objCommandD and laying out items by year, month,
        /// week and day.
        /// </summary>
        private void BtnDailyMonth_Click(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            chartControl1.DataSource = null;
            mFormShow = true;
            pivotGridControl1.Cells.Selection = new Rectangle(Point.Empty, Size.Empty);
            mFormShow = false;
            FrmMain.toolStripProgressBar1.Visible = true;
            FrmMain.toolStripProgressBar1.Value = 5;
            ExecuteDaily();
            FrmMain.toolStripProgressBar1.Value = 30;
            SetFieldDailyMonth();
            FrmMain.toolStripProgressBar1.Value = 100;
            Cursor.Current = Cursors.Default;
            FrmMain.toolStripProgressBar1.Visible = false;
            // "DAILY MONTH" is in the period branch, so a double-click fills and opens the summary
            // popup through ShowPeriodInPopup.
            msReportType = "DAILY MONTH";
            msShowCaption = navBtnDailyMonth.Caption;
            pivotGridControl1.Select();
            chartControl1.DataSource = pivotGridControl1;
        }

        /// <summary>
        /// Weekday summary link. It loads through ExecuteSaleCharacter and builds the nine-field
        /// SetFieldSaleCharacter layout. Its key "SALE CHARACTER" leads to ShowDrillDownInPopup3
        /// and the detail popup.
        /// </summary>
        private void navbtnSaleCharacter_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            chartControl1.DataSource = null;
            mFormShow = true;
            pivotGridControl1.Cells.Selection = new Rectangle(Point.Empty, Size.Empty);
            mFormShow = false;
            FrmMain.toolStripProgressBar1.Visible = true;
            FrmMain.toolStripProgressBar1.Value = 5;
            ExecuteSaleCharacter();
            FrmMain.toolStripProgressBar1.Value = 30;
            SetFieldSaleCharacter();
            FrmMain.toolStripProgressBar1.Value = 100;
            Cursor.Current = Cursors.Default;
            FrmMain.toolStripProgressBar1.Visible = false;
            msReportType = "SALE CHARACTER";
            msShowCaption = navbtnSaleCharacter.Caption;
            pivotGridControl1.Select();
            chartControl1.DataSource = pivotGridControl1;
        }

        /// <summary>
        /// hh:mm summary link. It loads through ExecuteDailyValue and builds SetFieldDailyValue.
        /// Its key "DAILY VALUE" leads to the detail popup, like the Weekday summary.
        /// </summary>
        private void navbtnDailyValue_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            chartControl1.DataSource = null;
            mFormShow = true;
            pivotGridControl1.Cells.Selection = new Rectangle(Point.Empty, Size.Empty);
            mFormShow = false;
            FrmMain.toolStripProgressBar1.Visible = true;
            FrmMain.toolStripProgressBar1.Value = 5;
            ExecuteDailyValue();
            FrmMain.toolStripProgressBar1.Value = 30;
            SetFieldDailyValue();
            FrmMain.toolStripProgressBar1.Value = 100;
            Cursor.Current = Cursors.Default;
            FrmMain.toolStripProgressBar1.Visible = false;
            msReportType = "DAILY VALUE";
            msShowCaption = navbtnDailyValue.Caption;
            pivotGridControl1.Select();
            chartControl1.DataSource = pivotGridControl1;
        }

        /// <summary>
        /// Week link, hidden by LoadLabel. It loads through ExecuteDaily like the Hour link but
        /// builds SetQtyPeriod. Its key "WEEK" leads to ShowPeriodInPopup.
        /// </summary>
        private void BtnQtyPeriod_Click(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            chartControl1.DataSource = null;
            mFormShow = true;
            pivotGridControl1.Cells.Selection = new Rectangle(Point.Empty, Size.Empty);
            mFormShow = false;
            FrmMain.toolStripProgressBar1.Visible = true;
            FrmMain.toolStripProgressBar1.Value = 5;
            ExecuteDaily();
            FrmMain.toolStripProgressBar1.Value = 30;
            SetQtyPeriod();
            FrmMain.toolStripProgressBar1.Value = 100;
            Cursor.Current = Cursors.Default;
            FrmMain.toolStripProgressBar1.Visible = false;
            msReportType = "WEEK";
            msShowCaption = navBtnQtyPeriod.Caption;
            pivotGridControl1.Select();
            chartControl1.DataSource = pivotGridControl1;
        }

        /// <summary>
        /// Runs when the user switches groups. navGroupMenu is the starting active group, which
        /// matches the designer leaving the editors disabled.
        /// </summary>
        private void navbarControl1_ActiveGroupChanged(object sender, DevExpress.XtraNavBar.NavBarGroupEventArgs e)
        {
            // The comparison is against the group's Name, not its Caption. LoadLabel replaces the
            // captions with localized words, but the Name stays "MainMenu".
            if (navbarControl1.ActiveGroup.Name == "MainMenu")
            {
                // Links in the main menu group load data through DisplayHeader, which uses
                // FrmMain.pdDate instead of these date editors. The editors are therefore disabled
                // while that group is active.
                dtPerFr.Enabled = false;
                dtPerTo.Enabled = false;
            }
            else
            {
                // The show group's links read dtPerFr and dtPerTo through the Execute methods, so
                // the editors are enabled for them.
                dtPerFr.Enabled = true;
                dtPerTo.Enabled = true;
            }
        }

        #endregion

        #region QUERY

        /// <summary>
        /// Loads the rows for the main-menu reports (Category, Item, Location, Month) into
        /// POSOReport. It ignores the From and To editors.
        /// </summary>
        private void DisplayHeader()
        {
            // Clearing first matters because DataTable.Load merges into existing rows. Without it,
            // results from the previous report would mix with the new ones.
            try { dsReport.POSOReport.Clear(); }
            catch { }

            // objComArea holds only one parameter, so only a From value is set here. No To bound
            // is passed.
            System.Data.Odbc.OdbcParameter param = objComArea.Parameters["@pcDFrom"];
            // The date sent is one day after FrmMain.pdDate, so it can serve as an exclusive upper
            // bound that covers all of that day.
            DateTime pcEnterDateTo = FrmMain.pdDate.AddDays(1);
            // AddDays keeps the time of day. For example, a pdDate of day D at 10:15 becomes D+1
            // at 10:15.
            param.Value = pcEnterDateTo;
            // Open is called only when the state is Closed. It sits outside the try, so a failure
            // to open leaves this method as an exception rather than a message box.
            if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed) FrmMain.ConnectionStd.Open();
            // An error from ExecuteReader or Load is shown in a message box titled with this
            // form's Text. The table may then be empty, or hold only the rows read before the
            // error.
            try { dsReport.POSOReport.Load(objComArea.ExecuteReader()); }
            catch (Exception ex) { MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error); }
            // Closes the connection after every load that got past Open, including a failed one,
            // so the next query starts from a closed connection.
            FrmMain.ConnectionStd.Close();
        }

        /// <summary>
        /// Used by the Second and Date links. It runs objCommandS over the editor range; the
        /// Execute methods below differ only in which command they run.
        /// </summary>
        private void ExecuteCustomer()
        {
            // The empty catch lets loading go ahead even if clearing the table throws.
            try { dsReport.POSOReport.Clear(); }
            catch { }

            // Formatting to the short date string and parsing it back drops the time of day,
            // provided the current culture parses its own short date pattern. For example, a From
            // value of day D at 20:26 becomes D at 00:00.
            DateTime liDateFr = dtPerFr.DateTime;
            DateTime lcYear = DateTime.Parse(liDateFr.ToShortDateString());
            DateTime liDateTo = dtPerTo.DateTime;
            DateTime lcMonth = DateTime.Parse(liDateTo.ToShortDateString());
            // Adding one day turns the inclusive To date into an exclusive upper bound. A To value
            // of day D at 15:00 becomes D+1 at 00:00, so a filter of "before To" still covers all
            // of day D.
            lcMonth = lcMonth.AddDays(1);
            // The parameters are reached by name here, though the driver binds them by position.
            // Both were created in SetStoreProcedures.
            objCommandS.Parameters["@pcDFrom"].Value = lcYear;
            objCommandS.Parameters["@pcDTo"].Value = lcMonth;

            // The shared FrmMain.ConnectionStd is opened only when closed, but it is closed below
            // in every case. If some other code had opened it, that code will find it closed after
            // this call.
            if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed) FrmMain.ConnectionStd.Open();
            // An error from the reader is shown, so a failed query is not taken for a period with
            // no rows.
            try { dsReport.POSOReport.Load(objCommandS.ExecuteReader()); }
            catch (Exception ex) { MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error); }
            FrmMain.ConnectionStd.Close();
        }

        /// <summary>
        /// Used by the Weekday summary link, with objCommandS2005.
        /// </summary>
        private void ExecuteSaleCharacter() 
        {
            // Same steps as ExecuteCustomer: clear the table, set the From date and the exclusive
            // To date, load, then close. Only the command differs.
            try { dsReport.POSOReport.Clear(); }
            catch { }

            DateTime liDateFr = dtPerFr.DateTime;
            DateTime lcYear = DateTime.Parse(liDateFr.ToShortDateString());
            DateTime liDateTo = dtPerTo.DateTime;
            DateTime lcMonth = DateTime.Parse(liDateTo.ToShortDateString());
            // For example, editor values of day A at 09:00 and day B at 18:30 give a From of A at
            // 00:00 and a To of B+1 at 00:00.
            lcMonth = lcMonth.AddDays(1);
            objCommandS2005.Parameters["@pcDFrom"].Value = lcYear;
            objCommandS2005.Parameters["@pcDTo"].Value = lcMonth;

            if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed) FrmMain.ConnectionStd.Open();
            // Errors are shown, not rethrown, so the caller still rebuilds the pivot layout over
            // whatever rows were loaded.
            try { dsReport.POSOReport.Load(objCommandS2005.ExecuteReader()); }
            catch (Exception ex) { MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error); }
            FrmMain.ConnectionStd.Close();
        }

        /// <summary>
        /// Used by the Week and Hour links, with objCommandD.
        /// </summary>
        private void ExecuteDaily()
        {
            // Same steps as ExecuteCustomer, with objCommandD. The item name and item code it
            // returns are the columns the item-based layouts bind to.
            try { dsReport.POSOReport.Clear(); }
            catch { }

            DateTime liDateFr = dtPerFr.DateTime;
            DateTime lcYear = DateTime.Parse(liDateFr.ToShortDateString());
            DateTime liDateTo = dtPerTo.DateTime;
            DateTime lcMonth = DateTime.Parse(liDateTo.ToShortDateString());
            // The one-day shift turns the inclusive To date into the exclusive bound sent as
            // @pcDTo.
            lcMonth = lcMonth.AddDays(1);
            objCommandD.Parameters["@pcDFrom"].Value = lcYear;
            objCommandD.Parameters["@pcDTo"].Value = lcMonth;

            if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed) FrmMain.ConnectionStd.Open();
            try { dsReport.POSOReport.Load(objCommandD.ExecuteReader()); }
            catch (Exception ex) { MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error); }
            // The connection is closed again whether the load succeeded or showed an error.
            FrmMain.ConnectionStd.Close();
        }

        /// <summary>
        /// Used by the hh:mm summary link, with objCommandD2005.
        /// </summary>
        private void ExecuteDailyValue()
        {
            // Same steps as ExecuteDaily, with objCommandD2005.
            try { dsReport.POSOReport.Clear(); }
            catch { }

            DateTime liDateFr = dtPerFr.DateTime;
            DateTime lcYear = DateTime.Parse(liDateFr.ToShortDateString());
            DateTime liDateTo = dtPerTo.DateTime;
            DateTime lcMonth = DateTime.Parse(liDateTo.ToShortDateString());
            // As in the other Execute methods, a To date equal to the From date still covers one
            // full day after the shift.
            lcMonth = lcMonth.AddDays(1);
            objCommandD2005.Parameters["@pcDFrom"].Value = lcYear;
            objCommandD2005.Parameters["@pcDTo"].Value = lcMonth;

            if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed) FrmMain.ConnectionStd.Open();
            // Loads the reader into POSOReport. The caller then builds the hh:mm summary layout
            // over these rows.
            try { dsReport.POSOReport.Load(objCommandD2005.ExecuteReader()); }
            catch (Exception ex) { MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error); }
            FrmMain.ConnectionStd.Close();
        }

        #endregion

        #region BindingField

        /// <summary>
        /// Category layout: category, code and name as rows, month and week as columns, and net
        /// quantity as the value.
        /// </summary>
        private void SetFieldProfitBean()
        {
            // Fields are cleared and the data source detached before the new fields are added. The
            // data source is set again only after every field is set up, so the grid lays itself
            // out once with the final field set.
            pivotGridControl1.Fields.Clear();
            pivotGridControl1.DataSource = null;
            // Six fields are created fresh on each call. The previous ones were removed by
            // Fields.Clear above.
            PivotGridField pvtgGroup = new DevExpress.XtraPivotGrid.PivotGridField();
            PivotGridField pvtgBean = new PivotGridField();
            PivotGridField pvtgName = new PivotGridField();
            PivotGridField pvtgMonth = new PivotGridField();
            PivotGridField pvtgQty = new PivotGridField();
            PivotGridField pvtgWeek = new PivotGridField();
            PivotGridField[] pField = {
					pvtgGroup
                    , pvtgBean
                    , pvtgName
                    , pvtgMonth
                    , pvtgWeek
					, pvtgQty
            };

            // AddRange places the fields at indexes 0 to 5 in array order. Area and AreaIndex, set
            // below, decide where each field appears in the grid.
            pivotGridControl1.Fields.AddRange(pField);
            // Data headers and filter headers stay hidden in every layout, matching the designer
            // settings.
            pivotGridControl1.OptionsView.ShowDataHeaders = false;
            pivotGridControl1.OptionsView.ShowFilterHeaders = false;
            // Only this layout turns row grand totals off. Every other SetField method turns them
            // back on, so each method has to set the flag itself.
            pivotGridControl1.OptionsView.ShowRowGrandTotals = false;

            pvtgGroup.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            pvtgGroup.AreaIndex = 0;
            // POSOCode carries POSO.MerchDept in every query in SetStoreProcedures.
            pvtgGroup.FieldName = "POSOCode";
            pvtgGroup.Name = "POSOGroupName";
            pvtgGroup.Caption = msKeyWordCategory;

            pvtgBean.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            pvtgBean.AreaIndex = 1;
            // POSOMerchCode carries POSO.MerchClass in every query. This field is set up in full
            // even though it is hidden at the end of the method.
            pvtgBean.FieldName = "POSOMerchCode";
            pvtgBean.Name = "POSOBean";
            pvtgBean.Caption = msKeyWordCode;

            pvtgName.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            pvtgName.AreaIndex = 2;
            // POSOName is selected, from MerchName, by objCommandD and objCommandD2005.
            pvtgName.FieldName = "POSOName";
            pvtgName.Name = "POSOName";
            // Turning off totals for the name level stops a subtotal row after each name, since
            // every name sits under its own code.
            pvtgName.TotalsVisibility = DevExpress.XtraPivotGrid.PivotTotalsVisibility.None;
            pvtgName.Caption = msKeyWordName;

            pvtgMonth.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            pvtgMonth.AreaIndex = 0;
            pvtgMonth.FieldName = "POSOTranDate";
            // DateMonth groups by month of the year. With no year field above it, the same month
            // in two different years falls into one column.
            pvtgMonth.GroupInterval = DevExpress.XtraPivotGrid.PivotGroupInterval.DateMonth;
            pvtgMonth.Name = "POSODate3";
            pvtgMonth.Caption = msKeyWordDate + " Month";
            // Several fields share one source column and differ only in GroupInterval, so each
            // needs its own Name and UnboundFieldName to be told apart.
            pvtgMonth.UnboundFieldName = "POSODate3";

            pvtgWeek.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            pvtgWeek.AreaIndex = 1;
            pvtgWeek.FieldName = "POSOTranDate";
            // The week level counts weeks within the month. It sits under the month field at
            // AreaIndex 1 so week numbers do not merge across months.
            pvtgWeek.GroupInterval = DevExpress.XtraPivotGrid.PivotGroupInterval.DateWeekOfMonth;
            pvtgWeek.Name = "POSODate4";
            pvtgWeek.Caption = msKeyWordDate + " Week";
            pvtgWeek.UnboundFieldName = "POSODate4";

            pvtgQty.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            pvtgQty.AreaIndex = 0;
            // POSOQty is the sum of Qty minus QtyRefund in the queries, so refunds lower the
            // figure.
            pvtgQty.FieldName = "POSOQty";
            pvtgQty.Name = "POSOQty";
            // Quantities use the application's number format. The amount layouts below use "n2"
            // instead.
            pvtgQty.CellFormat.FormatString = FrmMain.pszNumberF;
            pvtgQty.CellFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            pvtgQty.TotalCellFormat.FormatString = FrmMain.pszNumberF;
            pvtgQty.TotalCellFormat.FormatType = DevExpress.Utils.FormatType.Custom;

            // Reattaching dsReport1 lets the grid read POSOReport as the caller has just filled
            // it. During Load the table has not been filled yet.
            pivotGridControl1.DataSource = dsReport1;
            // These indexes point into the pField array order above, not into AreaIndex: 1 is
            // pvtgBean and 4 is pvtgWeek. Reordering pField hides different fields. Hidden fields
            // stay in the Fields collection.
            pivotGridControl1.Fields[1].Visible = false;
            pivotGridControl1.Fields[4].Visible = false;
        }

        /// <summary>
        /// Item layout: the same rows and columns as the category layout, but summing POSONetAmt
        /// with row grand totals shown.
        /// </summary>
        private void SetFieldSaleCoupon()
        {
            // Starts like every SetField method: clear the fields and detach the data, so the grid
            // lays out once with the new fields.
            pivotGridControl1.Fields.Clear();
            pivotGridControl1.DataSource = null;
            PivotGridField pvtgGroup = new DevExpress.XtraPivotGrid.PivotGridField();
            PivotGridField pvtgBean = new PivotGridField();
            PivotGridField pvtgName = new PivotGridField();
            PivotGridField pvtgMonth = new PivotGridField();
            PivotGridField pvtgQty = new PivotGridField();
            PivotGridField pvtgWeek = new PivotGridField();
            PivotGridField[] pField = {
					pvtgGroup
                    , pvtgBean
                    , pvtgName
                    , pvtgMonth
                    , pvtgWeek
					, pvtgQty
            };

            pivotGridControl1.Fields.AddRange(pField);
            pivotGridControl1.OptionsView.ShowDataHeaders = false;
            pivotGridControl1.OptionsView.ShowFilterHeaders = false;
            // Turned back on explicitly, because SetFieldProfitBean leaves row grand totals off.
            pivotGridControl1.OptionsView.ShowRowGrandTotals = true;

            pvtgGroup.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            pvtgGroup.AreaIndex = 0;
            pvtgGroup.FieldName = "POSOCode";
            pvtgGroup.Name = "POSOGroupName";
            pvtgGroup.Caption = msKeyWordCategory;

            pvtgBean.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            pvtgBean.AreaIndex = 1;
            pvtgBean.FieldName = "POSOMerchCode";
            pvtgBean.Name = "POSOBean";
            pvtgBean.Caption = msKeyWordCode;

            pvtgName.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            pvtgName.AreaIndex = 2;
            pvtgName.FieldName = "POSOName";
            pvtgName.Name = "POSOName";
            pvtgName.TotalsVisibility = DevExpress.XtraPivotGrid.PivotTotalsVisibility.None;
            pvtgName.Caption = msKeyWordName;

            pvtgMonth.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            pvtgMonth.AreaIndex = 0;
            pvtgMonth.FieldName = "POSOTranDate";
            pvtgMonth.GroupInterval = DevExpress.XtraPivotGrid.PivotGroupInterval.DateMonth;
            pvtgMonth.Name = "POSODate3";
            pvtgMonth.Caption = msKeyWordDate + " Month";
            pvtgMonth.UnboundFieldName = "POSODate3";

            pvtgWeek.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            pvtgWeek.AreaIndex = 1;
            pvtgWeek.FieldName = "POSOTranDate";
            pvtgWeek.GroupInterval = DevExpress.XtraPivotGrid.PivotGroupInterval.DateWeekOfMonth;
            pvtgWeek.Name = "POSODate4";
            pvtgWeek.Caption = msKeyWordDate + " Week";
            pvtgWeek.UnboundFieldName = "POSODate4";

            pvtgQty.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            pvtgQty.AreaIndex = 0;
            // POSONetAmt is the sum of NetAmt minus NetRefund in the queries.
            pvtgQty.FieldName = "POSONetAmt";
            pvtgQty.Name = "POSONetAmt";
            // "n2" gives two decimals with the culture's group separator. For example, 1234.5
            // shows as 1,234.50 under a culture that uses commas and dots.
            pvtgQty.CellFormat.FormatString = "n2";
            pvtgQty.CellFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            pvtgQty.TotalCellFormat.FormatString = "n2";
            pvtgQty.TotalCellFormat.FormatType = DevExpress.Utils.FormatType.Custom;

            pivotGridControl1.DataSource = dsReport1;
            // Same hidden indexes as SetFieldProfitBean, because the array order is the same:
            // index 1 is the code and index 4 the week.
            pivotGridControl1.Fields[1].Visible = false;
            pivotGridControl1.Fields[4].Visible = false;
        }

        /// <summary>
        /// Location layout: the same six fields and hidden indexes as the category layout, with the
        /// data field bound to the column name NetAmt and formatted as n2.
        /// </summary>
        private void SetFieldInvtSize()
        {
            pivotGridControl1.Fields.Clear();
            pivotGridControl1.DataSource = null;
            PivotGridField pvtgGroup = new DevExpress.XtraPivotGrid.PivotGridField();
            PivotGridField pvtgBean = new PivotGridField();
            PivotGridField pvtgName = new PivotGridField();
            PivotGridField pvtgMonth = new PivotGridField();
            PivotGridField pvtgQty = new PivotGridField();
            PivotGridField pvtgWeek = new PivotGridField();
            PivotGridField[] pField = {
					pvtgGroup
                    , pvtgBean
                    , pvtgName
                    , pvtgMonth
                    , pvtgWeek
					, pvtgQty
            };

            pivotGridControl1.Fields.AddRange(pField);
            pivotGridControl1.OptionsView.ShowDataHeaders = false;
            pivotGridControl1.OptionsView.ShowFilterHeaders = false;
            pivotGridControl1.OptionsView.ShowRowGrandTotals = true;

            pvtgGroup.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            pvtgGroup.AreaIndex = 0;
            pvtgGroup.FieldName = "POSOCode";
            pvtgGroup.Name = "POSOGroupName";
            pvtgGroup.Caption = msKeyWordCategory;

            pvtgBean.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            pvtgBean.AreaIndex = 1;
            pvtgBean.FieldName = "POSOMerchCode";
            pvtgBean.Name = "POSOBean";
            pvtgBean.Caption = msKeyWordCode;

            pvtgName.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            pvtgName.AreaIndex = 2;
            pvtgName.FieldName = "POSOName";
            pvtgName.Name = "POSOName";
            pvtgName.TotalsVisibility = DevExpress.XtraPivotGrid.PivotTotalsVisibility.None;
            pvtgName.Caption = msKeyWordName;

            pvtgMonth.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            pvtgMonth.AreaIndex = 0;
            pvtgMonth.FieldName = "POSOTranDate";
            pvtgMonth.GroupInterval = DevExpress.XtraPivotGrid.PivotGroupInterval.DateMonth;
            pvtgMonth.Name = "POSODate3";
            pvtgMonth.Caption = msKeyWordDate + " Month";
            pvtgMonth.UnboundFieldName = "POSODate3";

            pvtgWeek.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            pvtgWeek.AreaIndex = 1;
            pvtgWeek.FieldName = "POSOTranDate";
            pvtgWeek.GroupInterval = DevExpress.XtraPivotGrid.PivotGroupInterval.DateWeekOfMonth;
            pvtgWeek.Name = "POSODate4";
            pvtgWeek.Caption = msKeyWordDate + " Week";
            pvtgWeek.UnboundFieldName = "POSODate4";

            pvtgQty.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            pvtgQty.AreaIndex = 0;
            // The data field reads a column named NetAmt, the same name the drill-down methods
            // read from the source rows.
            pvtgQty.FieldName = "NetAmt";
            pvtgQty.Name = "POSOAmt";
            pvtgQty.CellFormat.FormatString = "n2";
            pvtgQty.CellFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            pvtgQty.TotalCellFormat.FormatString = "n2";
            pvtgQty.TotalCellFormat.FormatType = DevExpress.Utils.FormatType.Custom;

            // Reattached only after all fields are set up. Indexes 1 and 4 hide the code and week
            // fields, as in the other six-field layouts.
            pivotGridControl1.DataSource = dsReport1;
            pivotGridControl1.Fields[1].Visible = false;
            pivotGridControl1.Fields[4].Visible = false;
        }

        /// <summary>
        /// Month layout: item code replaces category as the first row level.
        /// </summary>
        private void SetFieldDaily()
        {
            pivotGridControl1.Fields.Clear();
            pivotGridControl1.DataSource = null;
            PivotGridField pvtgItem = new DevExpress.XtraPivotGrid.PivotGridField();
            PivotGridField pvtgBean = new PivotGridField();
            PivotGridField pvtgName = new PivotGridField();
            PivotGridField pvtgMonth = new PivotGridField();
            PivotGridField pvtgQty = new PivotGridField();
            PivotGridField pvtgWeek = new PivotGridField();
            PivotGridField[] pField = {
					pvtgItem
                    , pvtgBean
                    , pvtgName
                    , pvtgMonth
                    , pvtgWeek
					, pvtgQty
            };

            pivotGridControl1.Fields.AddRange(pField);
            pivotGridControl1.OptionsView.ShowDataHeaders = false;
            pivotGridControl1.OptionsView.ShowFilterHeaders = false;
            pivotGridControl1.OptionsView.ShowRowGrandTotals = true;

            pvtgItem.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            pvtgItem.AreaIndex = 0;
            // POSOItemCode carries POSO.MerchCode in the two detail commands. Here it replaces the
            // category as the outer row level.
            pvtgItem.FieldName = "POSOItemCode";
            pvtgItem.Name = "POSOItem";
            pvtgItem.Caption = msKeyWordItem;

            pvtgBean.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            pvtgBean.AreaIndex = 1;
            pvtgBean.FieldName = "POSOMerchCode";
            pvtgBean.Name = "POSOBean";
            pvtgBean.Caption = msKeyWordCode;

            pvtgName.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            pvtgName.AreaIndex = 2;
            pvtgName.FieldName = "POSOName";
            pvtgName.Name = "POSOName";
            pvtgName.TotalsVisibility = DevExpress.XtraPivotGrid.PivotTotalsVisibility.None;
            pvtgName.Caption = msKeyWordName;

            pvtgMonth.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            pvtgMonth.AreaIndex = 0;
            pvtgMonth.FieldName = "POSOTranDate";
            pvtgMonth.GroupInterval = DevExpress.XtraPivotGrid.PivotGroupInterval.DateMonth;
            pvtgMonth.Name = "POSODate3";
            pvtgMonth.Caption = msKeyWordDate + " Month";
            pvtgMonth.UnboundFieldName = "POSODate3";

            pvtgWeek.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            pvtgWeek.AreaIndex = 1;
            pvtgWeek.FieldName = "POSOTranDate";
            pvtgWeek.GroupInterval = DevExpress.XtraPivotGrid.PivotGroupInterval.DateWeekOfMonth;
            pvtgWeek.Name = "POSODate4";
            pvtgWeek.Caption = msKeyWordDate + " Week";
            pvtgWeek.UnboundFieldName = "POSODate4";

            pvtgQty.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            pvtgQty.AreaIndex = 0;
            // Uses the same column name, NetAmt, as the Location layout.
            pvtgQty.FieldName = "NetAmt";
            pvtgQty.Name = "POSOAmt";
            pvtgQty.CellFormat.FormatString = "n2";
            pvtgQty.CellFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            pvtgQty.TotalCellFormat.FormatString = "n2";
            pvtgQty.TotalCellFormat.FormatType = DevExpress.Utils.FormatType.Custom;

            pivotGridControl1.DataSource = dsReport1;
            // Hides the code and week fields, leaving item, name and month visible.
            pivotGridControl1.Fields[1].Visible = false;
            pivotGridControl1.Fields[4].Visible = false;
        }

        /// <summary>
        /// Second layout: category rows with year, month, week and day columns, summing POSONetAmt.
        /// </summary>
        private void SetFieldCustomer()
        {
            pivotGridControl1.Fields.Clear();
            pivotGridControl1.DataSource = null;
            PivotGridField pvtgGroup = new DevExpress.XtraPivotGrid.PivotGridField();
            PivotGridField pvtgBean = new PivotGridField();
            PivotGridField pvtgName = new PivotGridField();
            PivotGridField pvtgMonth = new PivotGridField();
            PivotGridField pvtgQty = new PivotGridField();
            PivotGridField pvtgWeek = new PivotGridField();
            PivotGridField pvtgDay = new PivotGridField();
            PivotGridField pvtgYear = new PivotGridField();
            // pvtgYear is declared last but placed fourth, so it lands at Fields index 3. The
            // Visible lines at the end depend on this placement.
            PivotGridField[] pField = {
					pvtgGroup
                    , pvtgBean
                    , pvtgName
                    , pvtgYear
                    , pvtgMonth
                    , pvtgWeek
                    , pvtgDay
					, pvtgQty
            };

            pivotGridControl1.Fields.AddRange(pField);
            pivotGridControl1.OptionsView.ShowDataHeaders = false;
            pivotGridControl1.OptionsView.ShowFilterHeaders = false;
            pivotGridControl1.OptionsView.ShowRowGrandTotals = true;

            pvtgGroup.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            pvtgGroup.AreaIndex = 0;
            pvtgGroup.FieldName = "POSOCode";
            pvtgGroup.Name = "POSOGroupName";
            pvtgGroup.Caption = msKeyWordCategory;

            pvtgBean.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            pvtgBean.AreaIndex = 1;
            pvtgBean.FieldName = "POSOMerchCode";
            pvtgBean.Name = "POSOBean";
            pvtgBean.Caption = msKeyWordCode;

            pvtgName.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            pvtgName.AreaIndex = 2;
            pvtgName.FieldName = "POSOName";
            pvtgName.Name = "POSOName";
            pvtgName.TotalsVisibility = DevExpress.XtraPivotGrid.PivotTotalsVisibility.None;
            pvtgName.Caption = msKeyWordName;

            pvtgYear.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            pvtgYear.AreaIndex = 0;
            pvtgYear.FieldName = "POSODate";
            // Year, Month, Week and Day all group the same POSODate column at ever finer steps.
            // Their AreaIndex values 0 to 3 set the nesting order of the columns.
            pvtgYear.GroupInterval = DevExpress.XtraPivotGrid.PivotGroupInterval.DateYear;
            pvtgYear.Name = "POSODateYear";
            // msKeyWordValue is the DailyValue word from LoadLabel. The four column captions add
            // Year, Month, Week and Date to it.
            pvtgYear.Caption = msKeyWordValue + " Year";
            pvtgYear.UnboundFieldName = "POSODateYear";

            pvtgMonth.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            pvtgMonth.AreaIndex = 1;
            pvtgMonth.FieldName = "POSODate";
            pvtgMonth.GroupInterval = DevExpress.XtraPivotGrid.PivotGroupInterval.DateMonth;
            pvtgMonth.Name = "POSODateMonth";
            pvtgMonth.Caption = msKeyWordValue + " Month";
            pvtgMonth.UnboundFieldName = "POSODateMonth";

            pvtgWeek.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            pvtgWeek.AreaIndex = 2;
            pvtgWeek.FieldName = "POSODate";
            pvtgWeek.GroupInterval = DevExpress.XtraPivotGrid.PivotGroupInterval.DateWeekOfMonth;
            pvtgWeek.Name = "POSODateWeek";
            pvtgWeek.Caption = msKeyWordValue + " Week";
            pvtgWeek.UnboundFieldName = "POSODateWeek";

            // Date grouping keeps the calendar date and drops the time of day, so every
            // transaction time on one date falls into the same column.
            pvtgDay.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            pvtgDay.AreaIndex = 3;
            pvtgDay.FieldName = "POSODate";
            pvtgDay.GroupInterval = DevExpress.XtraPivotGrid.PivotGroupInterval.Date;
            pvtgDay.Name = "POSODateDay";
            pvtgDay.Caption = msKeyWordValue + " Date";
            pvtgDay.UnboundFieldName = "POSODateDay";

            pvtgQty.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            pvtgQty.AreaIndex = 0;
            // Sums POSONetAmt, the net amount alias in both the summary and the detail queries.
            pvtgQty.FieldName = "POSONetAmt";
            pvtgQty.Name = "POSOValue";
            pvtgQty.CellFormat.FormatString = "n2";
            pvtgQty.CellFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            pvtgQty.TotalCellFormat.FormatString = "n2";
            pvtgQty.TotalCellFormat.FormatType = DevExpress.Utils.FormatType.Custom;

            pivotGridControl1.DataSource = dsReport1;
            // With the eight-field layout, indexes 1, 3, 5 and 6 are Bean, Year, Week and Day.
            // Only the category, name, month and value remain visible.
            pivotGridControl1.Fields[1].Visible = false;
            pivotGridControl1.Fields[3].Visible = false;
            pivotGridControl1.Fields[5].Visible = false;
            pivotGridControl1.Fields[6].Visible = false;
        }

        /// <summary>
        /// Week layout: item-code rows over SetFieldCustomer's year, month, week and day columns,
        /// summing POSONetAmt. The hidden indexes are the same: 1, 3, 5 and 6.
        /// </summary>
        private void SetQtyPeriod()
        {
            pivotGridControl1.Fields.Clear();
            pivotGridControl1.DataSource = null;
            PivotGridField pvtgItem = new DevExpress.XtraPivotGrid.PivotGridField();
            PivotGridField pvtgBean = new PivotGridField();
            PivotGridField pvtgName = new PivotGridField();
            PivotGridField pvtgMonth = new PivotGridField();
            PivotGridField pvtgQty = new PivotGridField();
            PivotGridField pvtgWeek = new PivotGridField();
            PivotGridField pvtgDay = new PivotGridField();
            PivotGridField pvtgYear = new PivotGridField();
            PivotGridField[] pField = {
					pvtgItem
                    , pvtgBean
                    , pvtgName
                    , pvtgYear
                    , pvtgMonth
                    , pvtgWeek
                    , pvtgDay
					, pvtgQty
            };

            pivotGridControl1.Fields.AddRange(pField);
            pivotGridControl1.OptionsView.ShowDataHeaders = false;
            pivotGridControl1.OptionsView.ShowFilterHeaders = false;
            pivotGridControl1.OptionsView.ShowRowGrandTotals = true;

            pvtgItem.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            pvtgItem.AreaIndex = 0;
            // Item code is the outer row level, the column that ExecuteDaily's command returns as
            // POSOItemCode.
            pvtgItem.FieldName = "POSOItemCode";
            pvtgItem.Name = "POSOItem";
            pvtgItem.Caption = msKeyWordItem;

            pvtgBean.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            pvtgBean.AreaIndex = 1;
            pvtgBean.FieldName = "POSOMerchCode";
            pvtgBean.Name = "POSOBean";
            pvtgBean.Caption = msKeyWordCode;

            pvtgName.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            pvtgName.AreaIndex = 2;
            pvtgName.FieldName = "POSOName";
            pvtgName.Name = "POSOName";
            pvtgName.TotalsVisibility = DevExpress.XtraPivotGrid.PivotTotalsVisibility.None;
            pvtgName.Caption = msKeyWordName;

            pvtgYear.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            pvtgYear.AreaIndex = 0;
            pvtgYear.FieldName = "POSODate";
            pvtgYear.GroupInterval = DevExpress.XtraPivotGrid.PivotGroupInterval.DateYear;
            pvtgYear.Name = "POSODateYear";
            pvtgYear.Caption = msKeyWordValue + " Year";
            pvtgYear.UnboundFieldName = "POSODateYear";

            pvtgMonth.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            pvtgMonth.AreaIndex = 1;
            pvtgMonth.FieldName = "POSODate";
            pvtgMonth.GroupInterval = DevExpress.XtraPivotGrid.PivotGroupInterval.DateMonth;
            pvtgMonth.Name = "POSODateMonth";
            pvtgMonth.Caption = msKeyWordValue + " Month";
            pvtgMonth.UnboundFieldName = "POSODateMonth";

            pvtgWeek.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            pvtgWeek.AreaIndex = 2;
            pvtgWeek.FieldName = "POSODate";
            pvtgWeek.GroupInterval = DevExpress.XtraPivotGrid.PivotGroupInterval.DateWeekOfMonth;
            pvtgWeek.Name = "POSODateWeek";
            pvtgWeek.Caption = msKeyWordValue + " Week";
            pvtgWeek.UnboundFieldName = "POSODateWeek";

            pvtgDay.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            pvtgDay.AreaIndex = 3;
            pvtgDay.FieldName = "POSODate";
            pvtgDay.GroupInterval = DevExpress.XtraPivotGrid.PivotGroupInterval.Date;
            pvtgDay.Name = "POSODateDay";
            pvtgDay.Caption = msKeyWordValue + " Date";
            pvtgDay.UnboundFieldName = "POSODateDay";

            pvtgQty.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            pvtgQty.AreaIndex = 0;
            pvtgQty.FieldName = "POSONetAmt";
            pvtgQty.Name = "POSOValue";
            pvtgQty.CellFormat.FormatString = "n2";
            pvtgQty.CellFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            pvtgQty.TotalCellFormat.FormatString = "n2";
            pvtgQty.TotalCellFormat.FormatType = DevExpress.Utils.FormatType.Custom;

            pivotGridControl1.DataSource = dsReport1;
            // Leaves the item, name, month and value fields visible.
            pivotGridControl1.Fields[1].Visible = false;
            pivotGridControl1.Fields[3].Visible = false;
            pivotGridControl1.Fields[5].Visible = false;
            pivotGridControl1.Fields[6].Visible = false;
        }

        /// <summary>
        /// Date layout: the same eight fields as SetFieldCustomer, but the data field is bound to
        /// the column name NetAmt instead of POSONetAmt.
        /// </summary>
        private void SetFieldProfitMonth()
        {
            pivotGridControl1.Fields.Clear();
            pivotGridControl1.DataSource = null;
            PivotGridField pvtgGroup = new DevExpress.XtraPivotGrid.PivotGridField();
            PivotGridField pvtgBean = new PivotGridField();
            PivotGridField pvtgName = new PivotGridField();
            PivotGridField pvtgMonth = new PivotGridField();
            PivotGridField pvtgQty = new PivotGridField();
            PivotGridField pvtgWeek = new PivotGridField();
            PivotGridField pvtgDay = new PivotGridField();
            PivotGridField pvtgYear = new PivotGridField();
            PivotGridField[] pField = {
					pvtgGroup
                    , pvtgBean
                    , pvtgName
                    , pvtgYear
                    , pvtgMonth
                    , pvtgWeek
                    , pvtgDay
					, pvtgQty
            };

            pivotGridControl1.Fields.AddRange(pField);
            pivotGridControl1.OptionsView.ShowDataHeaders = false;
            pivotGridControl1.OptionsView.ShowFilterHeaders = false;
            pivotGridControl1.OptionsView.ShowRowGrandTotals = true;

            pvtgGroup.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            pvtgGroup.AreaIndex = 0;
            pvtgGroup.FieldName = "POSOCode";
            pvtgGroup.Name = "POSOGroupName";
            pvtgGroup.Caption = msKeyWordCategory;

            pvtgBean.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            pvtgBean.AreaIndex = 1;
            pvtgBean.FieldName = "POSOMerchCode";
            pvtgBean.Name = "POSOBean";
            pvtgBean.Caption = msKeyWordCode;

            pvtgName.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            pvtgName.AreaIndex = 2;
            pvtgName.FieldName = "POSOName";
            pvtgName.Name = "POSOName";
            pvtgName.TotalsVisibility = DevExpress.XtraPivotGrid.PivotTotalsVisibility.None;
            pvtgName.Caption = msKeyWordName;

            pvtgYear.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            pvtgYear.AreaIndex = 0;
            pvtgYear.FieldName = "POSODate";
            pvtgYear.GroupInterval = DevExpress.XtraPivotGrid.PivotGroupInterval.DateYear;
            pvtgYear.Name = "POSODateYear";
            pvtgYear.Caption = msKeyWordValue + " Year";
            pvtgYear.UnboundFieldName = "POSODateYear";

            pvtgMonth.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            pvtgMonth.AreaIndex = 1;
            pvtgMonth.FieldName = "POSODate";
            pvtgMonth.GroupInterval = DevExpress.XtraPivotGrid.PivotGroupInterval.DateMonth;
            pvtgMonth.Name = "POSODateMonth";
            pvtgMonth.Caption = msKeyWordValue + " Month";
            pvtgMonth.UnboundFieldName = "POSODateMonth";

            pvtgWeek.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            pvtgWeek.AreaIndex = 2;
            pvtgWeek.FieldName = "POSODate";
            pvtgWeek.GroupInterval = DevExpress.XtraPivotGrid.PivotGroupInterval.DateWeekOfMonth;
            pvtgWeek.Name = "POSODateWeek";
            pvtgWeek.Caption = msKeyWordValue + " Week";
            pvtgWeek.UnboundFieldName = "POSODateWeek";

            pvtgDay.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            pvtgDay.AreaIndex = 3;
            pvtgDay.FieldName = "POSODate";
            pvtgDay.GroupInterval = DevExpress.XtraPivotGrid.PivotGroupInterval.Date;
            pvtgDay.Name = "POSODateDay";
            pvtgDay.Caption = msKeyWordValue + " Date";
            pvtgDay.UnboundFieldName = "POSODateDay";

            pvtgQty.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            pvtgQty.AreaIndex = 0;
            // The data field name is the only binding difference from SetFieldCustomer.
            pvtgQty.FieldName = "NetAmt";
            pvtgQty.Name = "POSOValue";
            pvtgQty.CellFormat.FormatString = "n2";
            pvtgQty.CellFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            pvtgQty.TotalCellFormat.FormatString = "n2";
            pvtgQty.TotalCellFormat.FormatType = DevExpress.Utils.FormatType.Custom;

            pivotGridControl1.DataSource = dsReport1;
            // Same hidden set as SetFieldCustomer: code, year, week and day.
            pivotGridControl1.Fields[1].Visible = false;
            pivotGridControl1.Fields[3].Visible = false;
            pivotGridControl1.Fields[5].Visible = false;
            pivotGridControl1.Fields[6].Visible = false;
        }

        /// <summary>
        /// Weekday summary layout: nine fields, with a sales-character row level between category
        /// and code, summing a column named Qty.
        /// </summary>
        private void SetFieldSaleCharacter()
        {
            pivotGridControl1.Fields.Clear();
            pivotGridControl1.DataSource = null;
            PivotGridField pvtgGroup = new DevExpress.XtraPivotGrid.PivotGridField();
            PivotGridField pvtgCharacter = new PivotGridField();
            PivotGridField pvtgBean = new PivotGridField();
            PivotGridField pvtgName = new PivotGridField();
            PivotGridField pvtgMonth = new PivotGridField();
            PivotGridField pvtgQty = new PivotGridField();
            PivotGridField pvtgWeek = new PivotGridField();
            PivotGridField pvtgDay = new PivotGridField();
            PivotGridField pvtgYear = new PivotGridField();
            // pvtgCharacter at array index 1 moves every later field one index up compared with
            // the eight-field layouts.
            PivotGridField[] pField = {
					pvtgGroup
                    , pvtgCharacter
                    , pvtgBean
                    , pvtgName
                    , pvtgYear
                    , pvtgMonth
                    , pvtgWeek
                    , pvtgDay
					, pvtgQty
            };

            pivotGridControl1.Fields.AddRange(pField);
            pivotGridControl1.OptionsView.ShowDataHeaders = false;
            pivotGridControl1.OptionsView.ShowFilterHeaders = false;
            pivotGridControl1.OptionsView.ShowRowGrandTotals = true;

            pvtgGroup.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            pvtgGroup.AreaIndex = 0;
            pvtgGroup.FieldName = "POSOCode";
            pvtgGroup.Name = "POSOGroupName";
            pvtgGroup.Caption = msKeyWordCategory;

            pvtgCharacter.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            // Row level 1 puts the character grouping directly under the category and above the
            // code and name levels.
            pvtgCharacter.AreaIndex = 1;
            // POSOCharacter is not one of the aliases in the query texts above, so this row level
            // depends on the table having that column.
            pvtgCharacter.FieldName = "POSOCharacter";
            pvtgCharacter.Name = "POSOSaleCharacter";
            pvtgCharacter.Caption = msKeyWordCharacter;

            pvtgBean.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            pvtgBean.AreaIndex = 2;
            pvtgBean.FieldName = "POSOMerchCode";
            pvtgBean.Name = "POSOBean";
            pvtgBean.Caption = msKeyWordCode;

            pvtgName.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            pvtgName.AreaIndex = 3;
            pvtgName.FieldName = "POSOName";
            pvtgName.Name = "POSOName";
            pvtgName.TotalsVisibility = DevExpress.XtraPivotGrid.PivotTotalsVisibility.None;
            pvtgName.Caption = msKeyWordName;

            pvtgYear.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            pvtgYear.AreaIndex = 0;
            pvtgYear.FieldName = "POSODate";
            pvtgYear.GroupInterval = DevExpress.XtraPivotGrid.PivotGroupInterval.DateYear;
            pvtgYear.Name = "POSODateYear";
            pvtgYear.Caption = msKeyWordValue + " Year";
            pvtgYear.UnboundFieldName = "POSODateYear";

            pvtgMonth.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            pvtgMonth.AreaIndex = 1;
            pvtgMonth.FieldName = "POSODate";
            pvtgMonth.GroupInterval = DevExpress.XtraPivotGrid.PivotGroupInterval.DateMonth;
            pvtgMonth.Name = "POSODateMonth";
            pvtgMonth.Caption = msKeyWordValue + " Month";
            pvtgMonth.UnboundFieldName = "POSODateMonth";

            pvtgWeek.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            pvtgWeek.AreaIndex = 2;
            pvtgWeek.FieldName = "POSODate";
            pvtgWeek.GroupInterval = DevExpress.XtraPivotGrid.PivotGroupInterval.DateWeekOfMonth;
            pvtgWeek.Name = "POSODateWeek";
            pvtgWeek.Caption = msKeyWordValue + " Week";
            pvtgWeek.UnboundFieldName = "POSODateWeek";

            pvtgDay.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            pvtgDay.AreaIndex = 3;
            pvtgDay.FieldName = "POSODate";
            pvtgDay.GroupInterval = DevExpress.XtraPivotGrid.PivotGroupInterval.Date;
            pvtgDay.Name = "POSODateDay";
            pvtgDay.Caption = msKeyWordValue + " Date";
            pvtgDay.UnboundFieldName = "POSODateDay";

            pvtgQty.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            pvtgQty.AreaIndex = 0;
            // The data field reads a column named Qty, with the n2 format.
            pvtgQty.FieldName = "Qty";
            pvtgQty.Name = "POSOValue";
            pvtgQty.CellFormat.FormatString = "n2";
            pvtgQty.CellFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            pvtgQty.TotalCellFormat.FormatString = "n2";
            pvtgQty.TotalCellFormat.FormatType = DevExpress.Utils.FormatType.Custom;

            pivotGridControl1.DataSource = dsReport1;
            // This layout has nine fields because pvtgCharacter sits at index 1, so the hidden set
            // shifts to 2, 4, 6 and 7 (Bean, Year, Week, Day). Adding or removing a field above
            // shifts every index here.
            pivotGridControl1.Fields[2].Visible = false;
            pivotGridControl1.Fields[4].Visible = false;
            pivotGridControl1.Fields[6].Visible = false;
            pivotGridControl1.Fields[7].Visible = false;
        }

        /// <summary>
        /// Hour layout: item-code rows over year, month, week and day columns, summing a column
        /// named NetAmt.
        /// </summary>
        private void SetFieldDailyMonth()
        {
            pivotGridControl1.Fields.Clear();
            pivotGridControl1.DataSource = null;
            PivotGridField pvtgItem = new DevExpress.XtraPivotGrid.PivotGridField();
            PivotGridField pvtgBean = new PivotGridField();
            PivotGridField pvtgName = new PivotGridField();
            PivotGridField pvtgMonth = new PivotGridField();
            PivotGridField pvtgQty = new PivotGridField();
            PivotGridField pvtgWeek = new PivotGridField();
            PivotGridField pvtgDay = new PivotGridField();
            PivotGridField pvtgYear = new PivotGridField();
            PivotGridField[] pField = {
					pvtgItem
                    , pvtgBean
                    , pvtgName
                    , pvtgYear
                    , pvtgMonth
                    , pvtgWeek
                    , pvtgDay
					, pvtgQty
            };

            pivotGridControl1.Fields.AddRange(pField);
            pivotGridControl1.OptionsView.ShowDataHeaders = false;
            pivotGridControl1.OptionsView.ShowFilterHeaders = false;
            pivotGridControl1.OptionsView.ShowRowGrandTotals = true;

            pvtgItem.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            pvtgItem.AreaIndex = 0;
            pvtgItem.FieldName = "POSOItemCode";
            pvtgItem.Name = "POSOItem";
            pvtgItem.Caption = msKeyWordItem;

            pvtgBean.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            pvtgBean.AreaIndex = 1;
            pvtgBean.FieldName = "POSOMerchCode";
            pvtgBean.Name = "POSOBean";
            pvtgBean.Caption = msKeyWordCode;

            pvtgName.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            pvtgName.AreaIndex = 2;
            pvtgName.FieldName = "POSOName";
            pvtgName.Name = "POSOName";
            pvtgName.TotalsVisibility = DevExpress.XtraPivotGrid.PivotTotalsVisibility.None;
            pvtgName.Caption = msKeyWordName;

            pvtgYear.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            pvtgYear.AreaIndex = 0;
            pvtgYear.FieldName = "POSODate";
            pvtgYear.GroupInterval = DevExpress.XtraPivotGrid.PivotGroupInterval.DateYear;
            pvtgYear.Name = "POSODateYear";
            pvtgYear.Caption = msKeyWordValue + " Year";
            pvtgYear.UnboundFieldName = "POSODateYear";

            pvtgMonth.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            pvtgMonth.AreaIndex = 1;
            pvtgMonth.FieldName = "POSODate";
            pvtgMonth.GroupInterval = DevExpress.XtraPivotGrid.PivotGroupInterval.DateMonth;
            pvtgMonth.Name = "POSODateMonth";
            pvtgMonth.Caption = msKeyWordValue + " Month";
            pvtgMonth.UnboundFieldName = "POSODateMonth";

            pvtgWeek.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            pvtgWeek.AreaIndex = 2;
            pvtgWeek.FieldName = "POSODate";
            pvtgWeek.GroupInterval = DevExpress.XtraPivotGrid.PivotGroupInterval.DateWeekOfMonth;
            pvtgWeek.Name = "POSODateWeek";
            pvtgWeek.Caption = msKeyWordValue + " Week";
            pvtgWeek.UnboundFieldName = "POSODateWeek";

            pvtgDay.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            pvtgDay.AreaIndex = 3;
            pvtgDay.FieldName = "POSODate";
            pvtgDay.GroupInterval = DevExpress.XtraPivotGrid.PivotGroupInterval.Date;
            pvtgDay.Name = "POSODateDay";
            pvtgDay.Caption = msKeyWordValue + " Date";
            pvtgDay.UnboundFieldName = "POSODateDay";

            pvtgQty.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            pvtgQty.AreaIndex = 0;
            // Same data column name as the Location, Month and Date layouts.
            pvtgQty.FieldName = "NetAmt";
            pvtgQty.Name = "POSOValue";
            pvtgQty.CellFormat.FormatString = "n2";
            pvtgQty.CellFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            pvtgQty.TotalCellFormat.FormatString = "n2";
            pvtgQty.TotalCellFormat.FormatType = DevExpress.Utils.FormatType.Custom;

            pivotGridControl1.DataSource = dsReport1;
            // Hides the code, year, week and day fields, like the other eight-field layouts.
            pivotGridControl1.Fields[1].Visible = false;
            pivotGridControl1.Fields[3].Visible = false;
            pivotGridControl1.Fields[5].Visible = false;
            pivotGridControl1.Fields[6].Visible = false;
        }

        /// <summary>
        /// hh:mm summary layout: the Hour layout's rows and columns, but summing a column named Qty
        /// and leaving the code level visible.
        /// </summary>
        private void SetFieldDailyValue()
        {
            pivotGridControl1.Fields.Clear();
            pivotGridControl1.DataSource = null;
            PivotGridField pvtgItem = new DevExpress.XtraPivotGrid.PivotGridField();
            PivotGridField pvtgBean = new PivotGridField();
            PivotGridField pvtgName = new PivotGridField();
            PivotGridField pvtgMonth = new PivotGridField();
            PivotGridField pvtgQty = new PivotGridField();
            PivotGridField pvtgWeek = new PivotGridField();
            PivotGridField pvtgDay = new PivotGridField();
            PivotGridField pvtgYear = new PivotGridField();
            PivotGridField[] pField = {
					pvtgItem
                    , pvtgBean
                    , pvtgName
                    , pvtgYear
                    , pvtgMonth
                    , pvtgWeek
                    , pvtgDay
					, pvtgQty
            };

            pivotGridControl1.Fields.AddRange(pField);
            pivotGridControl1.OptionsView.ShowDataHeaders = false;
            pivotGridControl1.OptionsView.ShowFilterHeaders = false;
            pivotGridControl1.OptionsView.ShowRowGrandTotals = true;

            pvtgItem.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            pvtgItem.AreaIndex = 0;
            pvtgItem.FieldName = "POSOItemCode";
            pvtgItem.Name = "POSOItem";
            pvtgItem.Caption = msKeyWordItem;

            pvtgBean.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            pvtgBean.AreaIndex = 1;
            pvtgBean.FieldName = "POSOMerchCode";
            pvtgBean.Name = "POSOBean";
            pvtgBean.Caption = msKeyWordCode;

            pvtgName.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            pvtgName.AreaIndex = 2;
            pvtgName.FieldName = "POSOName";
            pvtgName.Name = "POSOName";
            pvtgName.TotalsVisibility = DevExpress.XtraPivotGrid.PivotTotalsVisibility.None;
            pvtgName.Caption = msKeyWordName;

            pvtgYear.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            pvtgYear.AreaIndex = 0;
            pvtgYear.FieldName = "POSODate";
            pvtgYear.GroupInterval = DevExpress.XtraPivotGrid.PivotGroupInterval.DateYear;
            pvtgYear.Name = "POSODateYear";
            pvtgYear.Caption = msKeyWordValue + " Year";
            pvtgYear.UnboundFieldName = "POSODateYear";

            pvtgMonth.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            pvtgMonth.AreaIndex = 1;
            pvtgMonth.FieldName = "POSODate";
            pvtgMonth.GroupInterval = DevExpress.XtraPivotGrid.PivotGroupInterval.DateMonth;
            pvtgMonth.Name = "POSODateMonth";
            pvtgMonth.Caption = msKeyWordValue + " Month";
            pvtgMonth.UnboundFieldName = "POSODateMonth";

            pvtgWeek.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            pvtgWeek.AreaIndex = 2;
            pvtgWeek.FieldName = "POSODate";
            pvtgWeek.GroupInterval = DevExpress.XtraPivotGrid.PivotGroupInterval.DateWeekOfMonth;
            pvtgWeek.Name = "POSODateWeek";
            pvtgWeek.Caption = msKeyWordValue + " Week";
            pvtgWeek.UnboundFieldName = "POSODateWeek";

            pvtgDay.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            pvtgDay.AreaIndex = 3;
            pvtgDay.FieldName = "POSODate";
            pvtgDay.GroupInterval = DevExpress.XtraPivotGrid.PivotGroupInterval.Date;
            pvtgDay.Name = "POSODateDay";
            pvtgDay.Caption = msKeyWordValue + " Date";
            pvtgDay.UnboundFieldName = "POSODateDay";

            pvtgQty.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            pvtgQty.AreaIndex = 0;
            // Reads a column named Qty, like the Weekday summary layout.
            pvtgQty.FieldName = "Qty";
            pvtgQty.Name = "POSOValue";
            pvtgQty.CellFormat.FormatString = "n2";
            pvtgQty.CellFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            pvtgQty.TotalCellFormat.FormatString = "n2";
            pvtgQty.TotalCellFormat.FormatType = DevExpress.Utils.FormatType.Custom;

            pivotGridControl1.DataSource = dsReport1;
            // Only Year, Week and Day are hidden here. Index 1 (pvtgBean, the code column) stays
            // visible, unlike the other eight-field layouts.
            pivotGridControl1.Fields[3].Visible = false;
            pivotGridControl1.Fields[5].Visible = false;
            pivotGridControl1.Fields[6].Visible = false;
        }

        #endregion

        /// <summary>
        /// Chooses the drill-down fill and the popup from msReportType. ShowDrillDownInPopup,
        /// ShowPeriodInPopup and ShowDrillDownInPopup2 feed the summary popup;
        /// ShowDrillDownInPopup3 feeds the detail popup.
        /// </summary>
        private void pivotGridControl1_CellDoubleClick(object sender, PivotCellEventArgs e)
        {
            // The dispatch keys are the exact msReportType strings set by the navigation handlers.
            // A report type missing from every branch, or a null msReportType before any link is
            // clicked, makes a double-click do nothing. Plain | on bools evaluates every
            // comparison, and the result is the same as with ||.
            if (msReportType == "PROFIT BEAN" | msReportType == "SALE COUPON")
            {
                ShowDrillDownInPopup();
                // Show places the popup at the clicked cell's bounds within the pivot grid, after
                // view1 has been refilled.
                objPopupOrder.Show(pivotGridControl1, e.Bounds);
            }
            else if (msReportType == "CUSTOMER COUNT" | msReportType == "WEEK" | msReportType == "PROFIT BEAN MONTH" | msReportType == "DAILY MONTH")
            {
                ShowPeriodInPopup();
                // The period report types share one fill method, which copies stored amounts
                // rather than computing them.
                objPopupOrder.Show(pivotGridControl1, e.Bounds);
            }
            else if (msReportType == "LOCATION" | msReportType == "DAILY REPORT")
            {
                ShowDrillDownInPopup2();
                // For the Location and Month reports, NetAmt is copied as stored.
                objPopupOrder.Show(pivotGridControl1, e.Bounds);
            }
            else if (msReportType == "SALE CHARACTER" | msReportType == "DAILY VALUE")
            {
                ShowDrillDownInPopup3();
                // The detail popup's second grid and total label are hidden for these reports.
                // Nothing shown shows them again, so they stay hidden once used.
                objPopupOdDtl.colTotalSales.Visible = false;
                objPopupOdDtl.colRevenue.Visible = false;
                // objPopupDrillDown wraps the detail grid, so these two report types open a
                // different popup from all the others.
                objPopupDrillDown.Show(pivotGridControl1, e.Bounds);
            }
        }

        /// <summary>
        /// Copies the source rows behind the focused pivot cell into view1 and computes each row's
        /// NetAmt from quantity and price, for the PROFIT BEAN and SALE COUPON reports.
        /// </summary>
        private void ShowDrillDownInPopup()
        {
            // The drill-down uses the focused cell, not necessarily the one whose event fired.
            // e.Bounds in the caller is used only to place the popup.
            PivotDrillDownDataSource myDrillDownDataSource = pivotGridControl1.Cells.GetFocusedCellInfo().CreateDrillDownDataSource();
            // Unbinding first keeps the popup grid detached while view1 is emptied and refilled.
            // The grid is bound again after the loop.
            objPopupOdSum.grdOrderHis.DataSource = null;
            // AllowNew is opened only for the copy loop and closed again at the end, so users
            // cannot add rows in the popup grid.
            view1.AllowNew = true;
            // view1 wraps the InventoryPivot table shared by both popups, so every drill-down
            // empties rows left by the previous one.
            if (view1.Count > 0) { view1.Table.Clear(); }
            // RowCount is the number of source records behind the cell. With zero records, view1
            // stays empty and the popup shows an empty grid.
            for (int i = 0; i < myDrillDownDataSource.RowCount; i++)
            {
                // AddNew on the binding manager appends a row and moves Position to it. That is
                // why Position is read straight after it as the new row's index.
                this.BindingContext[view1].AddNew();
                int newIndex = this.BindingContext[view1].Position;
                // Only drill-down columns with these exact names are copied. Any other column is
                // ignored, and a renamed source column leaves its target empty.
                foreach (PropertyDescriptor prop in ((ITypedList)myDrillDownDataSource).GetItemProperties(null))
                {
                    if (prop.Name == "BeanName")
                        view1[newIndex]["GroupName"] = prop.GetValue(myDrillDownDataSource[i]);
                    else if (prop.Name == "POSOQty")
                        view1[newIndex]["Qty"] = prop.GetValue(myDrillDownDataSource[i]);
                    else if (prop.Name == "Price")
                        view1[newIndex]["Price"] = prop.GetValue(myDrillDownDataSource[i]);
                }
                // Both locals start at 0, so a failed cast on either value leaves the
                // positive-product check false.
                double ldQty = 0, ldPrice = 0;
                // A DBNull or a non-double value makes the cast throw. The catch keeps the value
                // at 0, and the amount is then not computed.
                try { ldPrice = (double)view1[newIndex].Row["Price"]; }
                catch { }
                try { ldQty = (double)view1[newIndex].Row["Qty"]; }
                catch { }
                // NetAmt is filled only when both quantity and price are positive. Otherwise it
                // keeps whatever value the new row had. Convert.ToDecimal cuts the double to 15
                // significant digits before rounding. For example, a quantity of 2 and a price of
                // 1.125 give 2.25; with piDecimal = 1 this becomes 2.3 when rounding away from
                // zero and 2.2 when rounding to even, depending on FrmMain.pMRound.
                if (ldQty > 0 && ldPrice > 0)
                    view1[newIndex]["NetAmt"] = Convert.ToDouble(Math.Round(Convert.ToDecimal(ldQty * ldPrice), FrmMain.piDecimal, FrmMain.pMRound));
                // EndEdit commits the appended row to InventoryPivot before the next AddNew starts
                // another one.
                view1[newIndex].EndEdit();
            }
            // Turning AllowNew off again restores view1's designer setting, so users cannot add
            // rows in the popup grid.
            view1.AllowNew = false;
            objPopupOdSum.grdOrderHis.DataSource = view1;
        }

        /// <summary>
        /// Used for the LOCATION and DAILY REPORT double-clicks. It fills the summary popup.
        /// </summary>
        private void ShowDrillDownInPopup2()
        {
            // As in ShowDrillDownInPopup, the focused cell decides the rows, not the cell that
            // raised the event.
            PivotDrillDownDataSource myDrillDownDataSource = pivotGridControl1.Cells.GetFocusedCellInfo().CreateDrillDownDataSource();
            objPopupOdSum.grdOrderHis.DataSource = null;
            view1.AllowNew = true;
            // Rows from the previous drill-down are removed from the shared table first.
            if (view1.Count > 0) { view1.Table.Clear(); }
            for (int i = 0; i < myDrillDownDataSource.RowCount; i++)
            {
                // The new row's index is read from the binding manager's Position, which AddNew
                // moves to the appended row.
                this.BindingContext[view1].AddNew();
                int newIndex = this.BindingContext[view1].Position;
                foreach (PropertyDescriptor prop in ((ITypedList)myDrillDownDataSource).GetItemProperties(null))
                {
                    // Unlike ShowDrillDownInPopup, this copies NetAmt as stored instead of
                    // computing quantity times price.
                    if (prop.Name == "BeanName")
                        view1[newIndex]["GroupName"] = prop.GetValue(myDrillDownDataSource[i]);
                    else if (prop.Name == "POSOQty")
                        view1[newIndex]["Qty"] = prop.GetValue(myDrillDownDataSource[i]);
                    else if (prop.Name == "Price")
                        view1[newIndex]["Price"] = prop.GetValue(myDrillDownDataSource[i]);
                    else if (prop.Name == "NetAmt")
                        view1[newIndex]["NetAmt"] = prop.GetValue(myDrillDownDataSource[i]);
                }
                // Commits the row. NetAmt holds the source value, or stays as the new row left it
                // when the source has no NetAmt column.
                view1[newIndex].EndEdit();
            }
            view1.AllowNew = false;
            // Rebinding shows the refilled view in the summary popup, which the caller opens next.
            objPopupOdSum.grdOrderHis.DataSource = view1;
        }

        /// <summary>
        /// Used for the period report types. It fills the summary popup and copies NetAmt as
        /// stored.
        /// </summary>
        private void ShowPeriodInPopup()
        {
            // Fills the summary popup for CUSTOMER COUNT, WEEK, PROFIT BEAN MONTH and DAILY MONTH.
            PivotDrillDownDataSource myDrillDownDataSource = pivotGridControl1.Cells.GetFocusedCellInfo().CreateDrillDownDataSource();
            objPopupOdSum.grdOrderHis.DataSource = null;
            view1.AllowNew = true;
            if (view1.Count > 0) { view1.Table.Clear(); }
            for (int i = 0; i < myDrillDownDataSource.RowCount; i++)
            {
                this.BindingContext[view1].AddNew();
                int newIndex = this.BindingContext[view1].Position;
                foreach (PropertyDescriptor prop in ((ITypedList)myDrillDownDataSource).GetItemProperties(null))
                {
                    // Quantity is copied here from a source column named Qty, not POSOQty as in
                    // the two methods above. A source that has only POSOQty leaves the Qty target
                    // empty.
                    if (prop.Name == "BeanName")
                        view1[newIndex]["GroupName"] = prop.GetValue(myDrillDownDataSource[i]);
                    else if (prop.Name == "Qty")
                        view1[newIndex]["Qty"] = prop.GetValue(myDrillDownDataSource[i]);
                    else if (prop.Name == "Price")
                        view1[newIndex]["Price"] = prop.GetValue(myDrillDownDataSource[i]);
                    else if (prop.Name == "NetAmt")
                        view1[newIndex]["NetAmt"] = prop.GetValue(myDrillDownDataSource[i]);
                }
                // Commits each row, as the other drill-down fills do.
                view1[newIndex].EndEdit();
            }
            view1.AllowNew = false;
            // Binds the same view1 back to the summary grid.
            objPopupOdSum.grdOrderHis.DataSource = view1;
        }

        /// <summary>
        /// The only drill-down that fills the detail popup (objPopupOdDtl) instead of the summary
        /// popup.
        /// </summary>
        private void ShowDrillDownInPopup3()
        {
            // Same copy as ShowPeriodInPopup, but the rows are shown in the detail popup's grid.
            PivotDrillDownDataSource myDrillDownDataSource = pivotGridControl1.Cells.GetFocusedCellInfo().CreateDrillDownDataSource();
            // Only the detail grid is detached here. The summary grid stays bound to view1 and
            // sees the same refilled rows.
            objPopupOdDtl.grdOrderHis.DataSource = null;
            view1.AllowNew = true;
            if (view1.Count > 0) { view1.Table.Clear(); }
            for (int i = 0; i < myDrillDownDataSource.RowCount; i++)
            {
                this.BindingContext[view1].AddNew();
                int newIndex = this.BindingContext[view1].Position;
                foreach (PropertyDescriptor prop in ((ITypedList)myDrillDownDataSource).GetItemProperties(null))
                {
                    if (prop.Name == "BeanName")
                        view1[newIndex]["GroupName"] = prop.GetValue(myDrillDownDataSource[i]);
                    else if (prop.Name == "Qty")
                        view1[newIndex]["Qty"] = prop.GetValue(myDrillDownDataSource[i]);
                    else if (prop.Name == "Price")
                        view1[newIndex]["Price"] = prop.GetValue(myDrillDownDataSource[i]);
                    else if (prop.Name == "NetAmt")
                        view1[newIndex]["NetAmt"] = prop.GetValue(myDrillDownDataSource[i]);
                }
                view1[newIndex].EndEdit();
            }
            view1.AllowNew = false;
            // The caller then hides two detail columns and shows objPopupDrillDown.
            objPopupOdDtl.grdOrderHis.DataSource = view1;
        }

        private void pivotGridControl1_CellClick(object sender, PivotCellEventArgs e)
        {
            // A click refreshes the chart from the current pivot selection, so the chart follows
            // the cell even when the selection has not changed.
            objGPurposeMod.TransferPivotData(pivotGridControl1, chartControl1, ChartDataSourceType.PivotGrid);
        }

        /// <summary>
        /// Keeps the chart in step with the selected cells. Only the navigation handlers suppress
        /// it, through mFormShow.
        /// </summary>
        private void pivotGridControl1_CellSelectionChanged(object sender, EventArgs e)
        {
            // mFormShow is true only while a navigation handler resets the selection. During that
            // reset the chart is detached, and the transfer is skipped.
            if (!mFormShow)
            {
                // The busy cursor is shown while TransferPivotData copies the selection into the
                // chart.
                Cursor.Current = Cursors.WaitCursor;
                objGPurposeMod.TransferPivotData(pivotGridControl1, chartControl1, ChartDataSourceType.PivotGrid);
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// This handler is attached to both FieldValueCollapsed and FieldValueExpanded, so the
        /// chart is refreshed either way.
        /// </summary>
        private void pivotGridControl1_FieldValueCollapsed(object sender, PivotFieldValueEventArgs e)
        {
            // The chart is refreshed each time a field value is expanded or collapsed, so it
            // follows the grid's changed rows and columns.
            Cursor.Current = Cursors.WaitCursor;
            objGPurposeMod.TransferPivotData(pivotGridControl1, chartControl1, ChartDataSourceType.PivotGrid);
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Switches the series template to the selected chart type. It first runs from the
        /// constructor, when Line is selected.
        /// </summary>
        private void cmbChartType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // ChangeView can replace the diagram object, so the 3D options below have to be set
            // again after every type change and cannot be set once at startup.
            chartControl1.SeriesTemplate.ChangeView((ViewType)cmbChartType.SelectedItem);

            // Only 3D diagrams get mouse rotation, zoom and scroll. A 2D diagram keeps its
            // defaults.
            if (chartControl1.Diagram is Diagram3D)
            {
                // The cast follows the is-check above, so it cannot fail.
                Diagram3D diagram3D = (Diagram3D)chartControl1.Diagram;
                diagram3D.RuntimeRotation = true;
                diagram3D.RuntimeZooming = true;
                diagram3D.RuntimeScrolling = true;
            }
        }

        /// <summary>
        /// Applies the Reverse choice to the pivot grid's chart-data options. The chart data is
        /// next copied on a cell click, a selection change, or an expand or collapse.
        /// </summary>
        private void chkReverse_CheckedChanged(object sender, EventArgs e)
        {
            // Keep these three lines matched with the constructor, which sets the same options
            // from the initial check state.
            PivotGridOptionsChartDataSource aa = pivotGridControl1.OptionsChartDataSource;
            aa.ProvideDataByColumns = chkReverse.Checked;
            pivotGridControl1.OptionsChartDataSource.ProvideColumnGrandTotals = chkReverse.Checked;
            pivotGridControl1.OptionsChartDataSource.ProvideRowGrandTotals = !chkReverse.Checked;
        }

        /// <summary>
        /// Runs on every resize of grpAll, including those caused by the splitters or by resizing
        /// the form, and rescales its child controls.
        /// </summary>
        private void grpAll_SizeChanged(object sender, EventArgs e)
        {
            // miPreHeight holds the group's original width and miPreWidth its original height (see
            // the constructor). This call therefore passes the width first and then the height, as
            // measured at construction.
            objGPurposeMod.SetControlsSize(grpAll, miPreHeight, miPreWidth);
        }

        /// <summary>
        /// Each export item passes a dialog title, a one-entry filter and a format key. The key
        /// must equal a case label in ExportFilesComplete character for character.
        /// </summary>
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            ExportFilesComplete("Export to HTML", "HTML File (*.html)|*.html", "*ÿHTML");
        }
        /// <summary>
        /// MHT is the single-file web archive format.
        /// </summary>
        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            ExportFilesComplete("Export to MHT", "MHT File (*.mht)|*.mht", "*ÿMHT");
        }
        /// <summary>
        /// Exports the pivot grid as currently laid out to a PDF file.
        /// </summary>
        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            ExportFilesComplete("Export to PDF", "PDF File (*.pdf)|*.pdf", "*ÿPDF");
        }
        /// <summary>
        /// Exports to an Excel file. The chart is not included.
        /// </summary>
        private void toolStripMenuItem5_Click(object sender, EventArgs e)
        {
            ExportFilesComplete("Export to XLS", "Excel File (*.xls)|*.xls", "*ÿXLS");
        }
        /// <summary>
        /// Exports the pivot grid as an RTF document.
        /// </summary>
        private void toolStripMenuItem6_Click(object sender, EventArgs e)
        {
            ExportFilesComplete("Export to RTF", "RTF File (*.rtf)|*.rtf", "*ÿRTF");
        }
        /// <summary>
        /// Exports the pivot grid as plain text.
        /// </summary>
        private void toolStripMenuItem7_Click(object sender, EventArgs e)
        {
            ExportFilesComplete("Export to Text", "Text File (*.txt)|*.txt", "*ÿTEXT");
        }

        /// <summary>
        /// title and desc fill the save dialog. set selects the export format through the switch
        /// below.
        /// </summary>
        private void ExportFilesComplete(string title, string desc, string set)
        {
            // DoEvents lets the context menu close and the grid repaint before the modal dialog
            // opens.
            Application.DoEvents();
            // The dialog is reused for every export, so Title and Filter are set again on each
            // call.
            saveFileDialog1.Title = title;
            // The filter has a single entry, so the dialog offers only the chosen file type.
            saveFileDialog1.Filter = desc;
            // Starts empty, so a cancelled dialog can be detected below.
            string saveFileName = "";
            if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                saveFileName = saveFileDialog1.FileName;
            // A cancelled dialog leaves the name empty and nothing is exported. Only the pivot
            // grid is exported, never the chart.
            if (!string.IsNullOrEmpty(saveFileName))
            {
                Cursor.Current = Cursors.WaitCursor;
                // The third argument has to equal one of these case labels exactly. An unmatched
                // value writes no file, but the cursor still switches to busy and back.
                switch (set)
                {
                    case "*ÿHTML":
                        {
                            // Each export writes the pivot grid, with its current fields,
                            // expansion state and formats, to the chosen path.
                            pivotGridControl1.ExportToHtml(saveFileName);
                            break;
                        }
                    case "*ÿMHT":
                        {
                            pivotGridControl1.ExportToMht(saveFileName);
                            break;
                        }
                    case "*ÿPDF":
                        {
                            pivotGridControl1.ExportToPdf(saveFileName);
                            break;
                        }
                    case "*ÿXLS":
                        {
                            pivotGridControl1.ExportToXls(saveFileName);
                            break;
                        }
                    case "*ÿRTF":
                        {
                            pivotGridControl1.ExportToRtf(saveFileName);
                            break;
                        }
                    case "*ÿTEXT":
                        {
                            pivotGridControl1.ExportToText(saveFileName);
                            break;
                        }
                }
                // The cursor returns to normal after the export finishes. An exception from an
                // export method leaves the method before this line.
                Cursor.Current = Cursors.Default;
            }
        }
       
    }
}
