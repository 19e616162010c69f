/*
 * Builds a bank cash-flow view from outstanding documents. GetBankSQL prepares the queries, and
 * RefreshData then loads inflow and outflow documents into the OutstandingPS table of
 * cashflowgridDs and their lines into OSDetail, re-signing each row so that PivotAmount can be
 * summed. One cashflowgridDataView feeds both the pivot, which sets flow type and account against
 * document year, month, week and day, and the master-detail grid, which is linked through the
 * OutstandingPS_OSDetail relation. Double-clicking a pivot cell copies its drill-down rows into
 * cashflowreportsDs for a popup, and double-clicking the popup focuses that document on the detail
 * tab. Print, preview, template edit and template delete arrive from the main toolbar as paired
 * BackColor changes, and layouts are kept in the registry along with in-memory designer snapshots.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Data.SqlClient;

using DevExpress.XtraEditors;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraPivotGrid.Localization;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Menu;
using DevExpress.Utils.Menu;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Design;
using DevExpress.XtraCharts;

using System.Data.OleDb;
using static LorveNia.LorveNiaEnum;

namespace LorveNia
{
    /// <summary>
    /// MDI child form that reads and writes static state on FrmMain, including the shared
    /// connection, the current toolbar command, the progress bar, the status label and the
    /// maximized flag.
    /// </summary>
    public class FrmBankCashFlow : LorveNia.MDIForm
    {
        /// <summary>
        /// Commands are created in Load on the shared connection, and GetBankSQL fills the numbered
        /// ones. Commands 4, 5 and 6 read master rows, 1, 2 and 3 read their detail lines, 7 reads
        /// brought-forward balances and 8 declares a DocType prefix parameter.
        /// </summary>
        private DbCommand mSqlSelect, mSqlSelect1, mSqlSelect2, mSqlSelect3, mSqlSelect4, mSqlSelect5, mSqlSelect6, mSqlSelect7, mSqlSelect8;
        /// <summary>
        /// Reader for the brought-forward query. It is opened and closed inside GetInflow only
        /// while the Brought Forward box is checked.
        /// </summary>
        private DbDataReader mwDataReader;
        /// <summary>
        /// Popup host for wwPopupDataGridCU. It is shown at the bounds of the double-clicked pivot
        /// cell and closed when a popup row is double-clicked.
        /// </summary>
        private Popup PopupreWindow;
        /// <summary>
        /// Toolbar state handed to wwgnp.RefreshColor on each activation. Load sets it to
        /// DisableAllExceptPrint.
        /// </summary>
        private RefreshToolbarText wwRefreshToolbarText;
        /// <summary>
        /// Colour captured at the end of Load, and written back after each toolbar signal so that
        /// the signalling change does not stay visible.
        /// </summary>
        private Color formBackColor;
        /// <summary>
        /// Flips on each BackColor change, so only every second change dispatches a toolbar
        /// command.
        /// </summary>
        private bool bToolbarArmed;
        private HelpProvider wwHelpProvider;
        /// <summary>
        /// Chooses between the print dialog (true) and the preview window (false) in
        /// ComboBoxRepChange.
        /// </summary>
        private bool isSetCu = false;
        /// <summary>
        /// Form size recorded in the constructor. SaveFormState and ControlsSizeGet use it as the
        /// reference size.
        /// </summary>
        private int iCuW, iCuH;
        /// <summary>
        /// Holds the answer to the delete-report question.
        /// </summary>
        private DialogResult wwDialogResult;

        /// <summary>
        /// Template selector. Its SelectedValue is the template ItemCode, which both report paths
        /// parse as an integer template id.
        /// </summary>
        private ComboBox myComboNewTemplate;
        /// <summary>
        /// Typed dataset: OutstandingPS holds the master rows, OSDetail the detail lines, and
        /// CashFlowProject is cleared on every refresh.
        /// </summary>
        private dsBank cashflowgridDs;
        /// <summary>
        /// View over CashFlowProject. RefreshData clears the table behind it, while the pivot
        /// itself binds to cashflowgridDataView.
        /// </summary>
        private DataView cashflowpivotDataview;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        /// <summary>
        /// View over OutstandingPS that the grid, the pivot and both inflow and outflow passes work
        /// through. The passes set RowFilter temporarily and clear it again.
        /// </summary>
        private DataView cashflowgridDataView;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Columns.GridColumn gcTransID;
        private DevExpress.XtraGrid.Columns.GridColumn gcDueDate;
        private DevExpress.XtraGrid.Columns.GridColumn gcAmount;
        private DevExpress.XtraGrid.Columns.GridColumn gcPayment;
        private DevExpress.XtraGrid.Columns.GridColumn gcBalance;
        private DevExpress.XtraGrid.Columns.GridColumn gcPivotAmount;
        private DevExpress.XtraGrid.Columns.GridColumn gcVendorName;
        private DevExpress.XtraGrid.Columns.GridColumn gcFlowType;
        private DevExpress.XtraGrid.Columns.GridColumn gcCheckDelivery;
        private DevExpress.XtraGrid.Columns.GridColumn gcCashChequeNo;
        private DevExpress.XtraGrid.Columns.GridColumn gcDescription;
        private DevExpress.XtraGrid.Columns.GridColumn gcOSAmount;
        private DevExpress.XtraGrid.Columns.GridColumn gcExchange;
        private DevExpress.XtraGrid.Columns.GridColumn gcDetailAmount;
        private DevExpress.XtraGrid.Columns.GridColumn gcCheckClear;
        private DevExpress.XtraGrid.Columns.GridColumn gcCashAccountNo;
        private DevExpress.XtraGrid.Columns.GridColumn gcExchangeRateMC;
        private DevExpress.XtraPivotGrid.PivotGridControl pivotGridControl1;
        private DevExpress.XtraPivotGrid.PivotGridField fieldVendorName;
        private DevExpress.XtraPivotGrid.PivotGridField fieldPivotAmount;
        private DevExpress.XtraPivotGrid.PivotGridField fieldYear;
        private DevExpress.XtraPivotGrid.PivotGridField fieldMonth;
        private DevExpress.XtraPivotGrid.PivotGridField fieldWeek;
        private DevExpress.XtraPivotGrid.PivotGridField fieldDay;
        private DevExpress.XtraGrid.Columns.GridColumn gcDocDate;
        private DevExpress.XtraPivotGrid.PivotGridField fieldFlowType;
        private DevExpress.XtraEditors.CheckEdit ceRunningTotal;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        /// <summary>
        /// Report dataset whose InventoryPivot table receives the drill-down rows of a
        /// double-clicked pivot cell.
        /// </summary>
        private dsReports cashflowreportsDs;
        /// <summary>
        /// View over InventoryPivot that the popup grid shows. AllowNew is false except while
        /// SearchRefNo fills it.
        /// </summary>
        private DataView cashflowreportsDataView;
        /// <summary>
        /// Lookup for CashAccountNo that shows Description for an ItemCode. Load binds it to
        /// wwabacp.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEditLE;
        private DevExpress.XtraGrid.Columns.GridColumn gcCurrency;
        /// <summary>
        /// Lookup for the detail Currency column, with the same Description and ItemCode mapping.
        /// Load binds it to wwabaMakePay.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private Button btSumm;
        private DevExpress.XtraEditors.CheckEdit ceBroughtForward;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Report object that is replaced by a fresh RepAccount each time a report is previewed,
        /// printed or edited.
        /// </summary>
        private RepAccount wwReport = new RepAccount();
        /// <summary>
        /// Provider helper that creates the commands and declares their parameters.
        /// </summary>
        private DbProviderClass mDB = new DbProviderClass();
        private ToolTip wwToolTip = new ToolTip();
        /// <summary>
        /// Popup grid control. Its captions come from LoadLabel and its data from
        /// cashflowreportsDataView.
        /// </summary>
        private PopupDataGridCU wwPopupDataGridCU = new PopupDataGridCU();
        /// <summary>
        /// Shared helper for colours, form state, control scaling, message boxes and report
        /// templates.
        /// </summary>
        private GeneralPurpose wwgnp = new GeneralPurpose();

        /// <summary>
        /// Template category key. Load sets it and passes it to the designer and to SetComboBoxRep
        /// when the list is reloaded.
        /// </summary>
        private String sRepType = "";
        /// <summary>
        /// Localized inflow and outflow words, read when the form is created. They become the
        /// FlowType values in SQL, the FlowType of brought-forward rows and part of two captions.
        /// </summary>
        private string setBN1 = FrmMain.GetWord(GetWordID.Inflow);
        private string setBN2 = FrmMain.GetWord(GetWordID.Outflow);

        private ArrayList wwReportArrayList = new ArrayList();
        private ArrayList wwReportArrayList2 = new ArrayList();
        /// <summary>
        /// Currency and cash-account lookup items, filled in Load by FrmMain.SetComboBoxData.
        /// </summary>
        private ArrayList wwabaMakePay = new ArrayList();
        private ArrayList wwabacp = new ArrayList();
        /// <summary>
        /// Designer layouts of gridView2 and gridView3, captured once in Load. They hold no pivot
        /// layout.
        /// </summary>
        private MemoryStream msLayout1 = new MemoryStream();
        private MemoryStream msLayout2 = new MemoryStream();

        /// <summary>
        /// Controls must exist before LoadLabel sets their captions, so InitializeComponent runs
        /// first.
        /// </summary>
        public FrmBankCashFlow()
        {

            InitializeComponent();
            LoadLabel();

            this.BackColor = FrmMain.pcSkillColor;
            // Taken after InitializeComponent and LoadLabel, so the size is the designer client
            // size plus the frame and not any saved size.
            iCuW = this.Width; iCuH = this.Height;
            wwHelpProvider.HelpNamespace = FrmMain.pszHelpFile;

            // The popup wraps the drill-down grid control and lets the user resize it.
            PopupreWindow = new Popup(wwPopupDataGridCU);
            PopupreWindow.Resizable = true;
            // The outstanding-amount column uses the application-wide number format and not a
            // fixed "n2".
            gcOSAmount.DisplayFormat.FormatString = FrmMain.pszNumberF0;
            // PivotGridLocalizer.Active is a static setting, so this localizer applies to every
            // pivot grid in the process.
            PivotGridLocalizer.Active = new PivotGridLocalizerPCC();
            // Double-clicking a popup row jumps to that document on the detail tab.
            wwPopupDataGridCU.dataGrid.DoubleClick += new EventHandler(wwPopupDataGridCU_DoubleClick);

        }


        /// <summary>
        /// Extends the designer dispose with the two layout streams.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The layout snapshot streams belong to this form and are released along with its
                // components.
                foreach (Stream s in new Stream[] { msLayout1, msLayout2 })
                    s.Dispose();
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region InitializeComponent

        /// <summary>
        /// Designer setup. gridView2 is the master view and gridView3 the detail view, reached
        /// through the OutstandingPS_OSDetail relation. gridView2 sums PivotAmount per group and in
        /// the footer. The pivot binds to the same view as the grid, and its Year, Month, Week and
        /// Day fields all read DocDate with different group intervals. Activated and Enter share
        /// one handler, and Shown and SizeChanged both reach ControlsSizeChange.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBankCashFlow));
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcCashChequeNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcOSAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcCurrency = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gcExchange = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcDetailAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.cashflowgridDataView = new System.Data.DataView();
            this.cashflowgridDs = new dsBank();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcTransID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcDueDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcDocDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcPayment = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcBalance = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcPivotAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcVendorName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcFlowType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcCheckDelivery = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gcCheckClear = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcCashAccountNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEditLE = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gcExchangeRateMC = new DevExpress.XtraGrid.Columns.GridColumn();
            this.wwHelpProvider = new System.Windows.Forms.HelpProvider();
            this.myComboNewTemplate = new System.Windows.Forms.ComboBox();
            this.cashflowpivotDataview = new System.Data.DataView();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.ceBroughtForward = new DevExpress.XtraEditors.CheckEdit();
            this.btSumm = new System.Windows.Forms.Button();
            this.ceRunningTotal = new DevExpress.XtraEditors.CheckEdit();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.pivotGridControl1 = new DevExpress.XtraPivotGrid.PivotGridControl();
            this.fieldFlowType = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldVendorName = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldPivotAmount = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldYear = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldMonth = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldWeek = new DevExpress.XtraPivotGrid.PivotGridField();
            this.fieldDay = new DevExpress.XtraPivotGrid.PivotGridField();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.cashflowreportsDs = new dsReports();
            this.cashflowreportsDataView = new System.Data.DataView();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cashflowgridDataView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cashflowgridDs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditLE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cashflowpivotDataview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ceBroughtForward.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceRunningTotal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pivotGridControl1)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cashflowreportsDs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cashflowreportsDataView)).BeginInit();
            this.SuspendLayout();
            // 
            // gridView3
            // 
            this.gridView3.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcCashChequeNo,
            this.gcDescription,
            this.gcOSAmount,
            this.gcCurrency,
            this.gcExchange,
            this.gcDetailAmount});
            this.gridView3.GridControl = this.gridControl1;
            this.gridView3.Name = "gridView3";
            this.gridView3.OptionsBehavior.Editable = false;
            this.gridView3.OptionsView.ShowGroupPanel = false;
            // 
            // gcCashChequeNo
            // 
            this.gcCashChequeNo.Caption = "gcCashChequeNo";
            this.gcCashChequeNo.FieldName = "CashChequeNo";
            this.gcCashChequeNo.Name = "gcCashChequeNo";
            this.gcCashChequeNo.Visible = true;
            this.gcCashChequeNo.VisibleIndex = 0;
            // 
            // gcDescription
            // 
            this.gcDescription.Caption = "gcDescription";
            this.gcDescription.FieldName = "Description";
            this.gcDescription.Name = "gcDescription";
            this.gcDescription.Visible = true;
            this.gcDescription.VisibleIndex = 1;
            this.gcDescription.Width = 175;
            // 
            // gcOSAmount
            // 
            this.gcOSAmount.Caption = "gcOSAmount";
            this.gcOSAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gcOSAmount.FieldName = "OSAmount";
            this.gcOSAmount.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.gcOSAmount.Name = "gcOSAmount";
            this.gcOSAmount.Visible = true;
            this.gcOSAmount.VisibleIndex = 2;
            // 
            // gcCurrency
            // 
            this.gcCurrency.Caption = "gcCurrency";
            this.gcCurrency.ColumnEdit = this.repositoryItemLookUpEdit1;
            this.gcCurrency.FieldName = "Currency";
            this.gcCurrency.Name = "gcCurrency";
            this.gcCurrency.Visible = true;
            this.gcCurrency.VisibleIndex = 3;
            // 
            // repositoryItemLookUpEdit1
            // 
            this.repositoryItemLookUpEdit1.AutoHeight = false;
            this.repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit1.DisplayMember = "Description";
            this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
            this.repositoryItemLookUpEdit1.NullText = "";
            this.repositoryItemLookUpEdit1.ValueMember = "ItemCode";
            // 
            // gcExchange
            // 
            this.gcExchange.Caption = "gcExchange";
            this.gcExchange.DisplayFormat.FormatString = "n2";
            this.gcExchange.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gcExchange.FieldName = "ExchangeRate";
            this.gcExchange.ImageAlignment = System.Drawing.StringAlignment.Center;
            this.gcExchange.Name = "gcExchange";
            this.gcExchange.Visible = true;
            this.gcExchange.VisibleIndex = 4;
            // 
            // gcDetailAmount
            // 
            this.gcDetailAmount.Caption = "gcDetailAmount";
            this.gcDetailAmount.DisplayFormat.FormatString = "n2";
            this.gcDetailAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gcDetailAmount.FieldName = "Amount";
            this.gcDetailAmount.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.gcDetailAmount.Name = "gcDetailAmount";
            this.gcDetailAmount.Visible = true;
            this.gcDetailAmount.VisibleIndex = 5;
            // 
            // gridControl1
            // 
            this.gridControl1.DataSource = this.cashflowgridDataView;
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            gridLevelNode1.LevelTemplate = this.gridView3;
            gridLevelNode1.RelationName = "OutstandingPS_OSDetail";
            this.gridControl1.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.gridControl1.Location = new System.Drawing.Point(0, 0);
            this.gridControl1.MainView = this.gridView2;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookUpEditLE,
            this.repositoryItemLookUpEdit1,
            this.repositoryItemCheckEdit1});
            this.gridControl1.Size = new System.Drawing.Size(786, 363);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView2,
            this.gridView3});
            // 
            // cashflowgridDataView
            // 
            this.cashflowgridDataView.Table = this.cashflowgridDs.OutstandingPS;
            // 
            // cashflowgridDs
            // 
            this.cashflowgridDs.DataSetName = "dsBank";
            this.cashflowgridDs.Locale = new System.Globalization.CultureInfo("en-US");
            this.cashflowgridDs.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // gridView2
            // 
            this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcTransID,
            this.gcDueDate,
            this.gcDocDate,
            this.gcAmount,
            this.gcPayment,
            this.gcBalance,
            this.gcPivotAmount,
            this.gcVendorName,
            this.gcFlowType,
            this.gcCheckDelivery,
            this.gcCheckClear,
            this.gcCashAccountNo,
            this.gcExchangeRateMC});
            this.gridView2.GridControl = this.gridControl1;
            this.gridView2.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.gridView2.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "PivotAmount", this.gcPivotAmount, "{0:n2}")});
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsBehavior.Editable = false;
            this.gridView2.OptionsDetail.ShowDetailTabs = false;
            this.gridView2.OptionsView.ShowFooter = true;
            this.gridView2.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.pksGrid_PopupMenuShowing);
            // 
            // gcTransID
            // 
            this.gcTransID.Caption = "gcTransID";
            this.gcTransID.FieldName = "TransID";
            this.gcTransID.Name = "gcTransID";
            this.gcTransID.Visible = true;
            this.gcTransID.VisibleIndex = 0;
            // 
            // gcDueDate
            // 
            this.gcDueDate.Caption = "gcDueDate";
            this.gcDueDate.DisplayFormat.FormatString = "d";
            this.gcDueDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gcDueDate.FieldName = "DueDate";
            this.gcDueDate.Name = "gcDueDate";
            this.gcDueDate.Visible = true;
            this.gcDueDate.VisibleIndex = 1;
            // 
            // gcDocDate
            // 
            this.gcDocDate.Caption = "gcDocDate";
            this.gcDocDate.DisplayFormat.FormatString = "d";
            this.gcDocDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gcDocDate.FieldName = "DocDate";
            this.gcDocDate.Name = "gcDocDate";
            this.gcDocDate.Visible = true;
            this.gcDocDate.VisibleIndex = 2;
            // 
            // gcAmount
            // 
            this.gcAmount.Caption = "gcAmount";
            this.gcAmount.DisplayFormat.FormatString = "n2";
            this.gcAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gcAmount.FieldName = "Amount";
            this.gcAmount.GroupFormat.FormatString = "n2";
            this.gcAmount.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gcAmount.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.gcAmount.Name = "gcAmount";
            this.gcAmount.Visible = true;
            this.gcAmount.VisibleIndex = 3;
            // 
            // gcPayment
            // 
            this.gcPayment.Caption = "gcPayment";
            this.gcPayment.DisplayFormat.FormatString = "n2";
            this.gcPayment.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gcPayment.FieldName = "Payment";
            this.gcPayment.GroupFormat.FormatString = "n2";
            this.gcPayment.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gcPayment.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.gcPayment.Name = "gcPayment";
            this.gcPayment.Visible = true;
            this.gcPayment.VisibleIndex = 4;
            // 
            // gcBalance
            // 
            this.gcBalance.Caption = "gcBalance";
            this.gcBalance.DisplayFormat.FormatString = "n2";
            this.gcBalance.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gcBalance.FieldName = "Balance";
            this.gcBalance.GroupFormat.FormatString = "n2";
            this.gcBalance.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gcBalance.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.gcBalance.Name = "gcBalance";
            this.gcBalance.Visible = true;
            this.gcBalance.VisibleIndex = 5;
            // 
            // gcPivotAmount
            // 
            this.gcPivotAmount.Caption = "Cash Flow";
            this.gcPivotAmount.DisplayFormat.FormatString = "n2";
            this.gcPivotAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gcPivotAmount.FieldName = "PivotAmount";
            this.gcPivotAmount.GroupFormat.FormatString = "n2";
            this.gcPivotAmount.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gcPivotAmount.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.gcPivotAmount.Name = "gcPivotAmount";
            this.gcPivotAmount.SummaryItem.DisplayFormat = "{0:n2}";
            this.gcPivotAmount.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.gcPivotAmount.Visible = true;
            this.gcPivotAmount.VisibleIndex = 6;
            this.gcPivotAmount.Width = 94;
            // 
            // gcVendorName
            // 
            this.gcVendorName.Caption = "gcVendorName";
            this.gcVendorName.FieldName = "VendorName";
            this.gcVendorName.Name = "gcVendorName";
            this.gcVendorName.Visible = true;
            this.gcVendorName.VisibleIndex = 7;
            this.gcVendorName.Width = 175;
            // 
            // gcFlowType
            // 
            this.gcFlowType.Caption = "gcFlowType";
            this.gcFlowType.FieldName = "FlowType";
            this.gcFlowType.Name = "gcFlowType";
            this.gcFlowType.Visible = true;
            this.gcFlowType.VisibleIndex = 8;
            // 
            // gcCheckDelivery
            // 
            this.gcCheckDelivery.Caption = "gcCheckDelivery";
            this.gcCheckDelivery.ColumnEdit = this.repositoryItemCheckEdit1;
            this.gcCheckDelivery.FieldName = "CheckDelivery";
            this.gcCheckDelivery.Name = "gcCheckDelivery";
            this.gcCheckDelivery.Visible = true;
            this.gcCheckDelivery.VisibleIndex = 9;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            this.repositoryItemCheckEdit1.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            // 
            // gcCheckClear
            // 
            this.gcCheckClear.Caption = "gcCheckClear";
            this.gcCheckClear.ColumnEdit = this.repositoryItemCheckEdit1;
            this.gcCheckClear.FieldName = "CheckClear";
            this.gcCheckClear.Name = "gcCheckClear";
            // 
            // gcCashAccountNo
            // 
            this.gcCashAccountNo.Caption = "gcCashAccountNo";
            this.gcCashAccountNo.ColumnEdit = this.repositoryItemLookUpEditLE;
            this.gcCashAccountNo.FieldName = "CashAccountNo";
            this.gcCashAccountNo.Name = "gcCashAccountNo";
            this.gcCashAccountNo.Visible = true;
            this.gcCashAccountNo.VisibleIndex = 10;
            // 
            // repositoryItemLookUpEditLE
            // 
            this.repositoryItemLookUpEditLE.AutoHeight = false;
            this.repositoryItemLookUpEditLE.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEditLE.DisplayMember = "Description";
            this.repositoryItemLookUpEditLE.Name = "repositoryItemLookUpEditLE";
            this.repositoryItemLookUpEditLE.NullText = "";
            this.repositoryItemLookUpEditLE.ValueMember = "ItemCode";
            // 
            // gcExchangeRateMC
            // 
            this.gcExchangeRateMC.Caption = "gcExchangeRateMC";
            this.gcExchangeRateMC.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gcExchangeRateMC.FieldName = "ExchangeRateMC";
            this.gcExchangeRateMC.ImageAlignment = System.Drawing.StringAlignment.Far;
            this.gcExchangeRateMC.Name = "gcExchangeRateMC";
            this.gcExchangeRateMC.Visible = true;
            this.gcExchangeRateMC.VisibleIndex = 11;
            // 
            // myComboNewTemplate
            // 
            this.myComboNewTemplate.DisplayMember = "Description";
            this.myComboNewTemplate.DropDownWidth = 250;
            this.myComboNewTemplate.Location = new System.Drawing.Point(463, 8);
            this.myComboNewTemplate.Name = "myComboNewTemplate";
            this.myComboNewTemplate.Size = new System.Drawing.Size(214, 26);
            this.myComboNewTemplate.TabIndex = 65;
            this.myComboNewTemplate.ValueMember = "ItemCode";
            // 
            // cashflowpivotDataview
            // 
            this.cashflowpivotDataview.Table = this.cashflowgridDs.CashFlowProject;
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Horizontal = false;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.ceBroughtForward);
            this.splitContainerControl1.Panel1.Controls.Add(this.btSumm);
            this.splitContainerControl1.Panel1.Controls.Add(this.ceRunningTotal);
            this.splitContainerControl1.Panel1.Controls.Add(this.myComboNewTemplate);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            this.splitContainerControl1.Panel2.Controls.Add(this.xtraTabControl1);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(793, 444);
            this.splitContainerControl1.SplitterPosition = 43;
            this.splitContainerControl1.TabIndex = 70;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // ceBroughtForward
            // 
            this.ceBroughtForward.Location = new System.Drawing.Point(254, 11);
            this.ceBroughtForward.Name = "ceBroughtForward";
            this.ceBroughtForward.Properties.Caption = "Brought Forward";
            this.ceBroughtForward.Size = new System.Drawing.Size(178, 21);
            this.ceBroughtForward.TabIndex = 248;
            // 
            // btSumm
            // 
            this.btSumm.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btSumm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btSumm.Image = ((System.Drawing.Image)(resources.GetObject("btSumm.Image")));
            this.btSumm.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btSumm.Location = new System.Drawing.Point(692, 8);
            this.btSumm.Name = "btSumm";
            this.btSumm.Size = new System.Drawing.Size(88, 26);
            this.btSumm.TabIndex = 247;
            this.btSumm.Text = "btSumm";
            this.btSumm.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.btSumm.UseVisualStyleBackColor = false;
            this.btSumm.Click += new System.EventHandler(this.btSumm_Click);
            // 
            // ceRunningTotal
            // 
            this.ceRunningTotal.Location = new System.Drawing.Point(48, 11);
            this.ceRunningTotal.Name = "ceRunningTotal";
            this.ceRunningTotal.Properties.Caption = "Running Total";
            this.ceRunningTotal.Size = new System.Drawing.Size(191, 21);
            this.ceRunningTotal.TabIndex = 66;
            this.ceRunningTotal.CheckedChanged += new System.EventHandler(this.ceRunningTotal_CheckedChanged);
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.Size = new System.Drawing.Size(793, 395);
            this.xtraTabControl1.TabIndex = 1;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.pivotGridControl1);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(786, 363);
            this.xtraTabPage1.Text = "xtraTabPage1";
            // 
            // pivotGridControl1
            // 
            this.pivotGridControl1.Appearance.Cell.Options.UseFont = true;
            this.pivotGridControl1.Appearance.ColumnHeaderArea.Options.UseFont = true;
            this.pivotGridControl1.Appearance.CustomTotalCell.Options.UseFont = true;
            this.pivotGridControl1.Appearance.DataHeaderArea.Options.UseFont = true;
            this.pivotGridControl1.Appearance.FieldHeader.Options.UseFont = true;
            this.pivotGridControl1.Cursor = System.Windows.Forms.Cursors.Default;
            this.pivotGridControl1.DataSource = this.cashflowgridDataView;
            this.pivotGridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pivotGridControl1.Fields.AddRange(new DevExpress.XtraPivotGrid.PivotGridField[] {
            this.fieldFlowType,
            this.fieldVendorName,
            this.fieldPivotAmount,
            this.fieldYear,
            this.fieldMonth,
            this.fieldWeek,
            this.fieldDay});
            this.pivotGridControl1.Location = new System.Drawing.Point(0, 0);
            this.pivotGridControl1.Name = "pivotGridControl1";
            this.pivotGridControl1.OptionsView.ShowDataHeaders = false;
            this.pivotGridControl1.OptionsView.ShowFilterHeaders = false;
            this.pivotGridControl1.Size = new System.Drawing.Size(786, 363);
            this.pivotGridControl1.TabIndex = 0;
            this.pivotGridControl1.CellDoubleClick += new DevExpress.XtraPivotGrid.PivotCellEventHandler(this.cashflow_pivot_cellDoubleClick);
            // 
            // fieldFlowType
            // 
            this.fieldFlowType.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.fieldFlowType.AreaIndex = 0;
            this.fieldFlowType.FieldName = "FlowType";
            this.fieldFlowType.Name = "fieldFlowType";
            // 
            // fieldVendorName
            // 
            this.fieldVendorName.Area = DevExpress.XtraPivotGrid.PivotArea.RowArea;
            this.fieldVendorName.AreaIndex = 1;
            this.fieldVendorName.FieldName = "VendorName";
            this.fieldVendorName.Name = "fieldVendorName";
            this.fieldVendorName.Width = 175;
            // 
            // fieldPivotAmount
            // 
            this.fieldPivotAmount.Area = DevExpress.XtraPivotGrid.PivotArea.DataArea;
            this.fieldPivotAmount.AreaIndex = 0;
            this.fieldPivotAmount.CellFormat.FormatString = "n2";
            this.fieldPivotAmount.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.fieldPivotAmount.FieldName = "PivotAmount";
            this.fieldPivotAmount.Name = "fieldPivotAmount";
            // 
            // fieldYear
            // 
            this.fieldYear.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this.fieldYear.AreaIndex = 0;
            this.fieldYear.Caption = "Year";
            this.fieldYear.FieldName = "DocDate";
            this.fieldYear.GroupInterval = DevExpress.XtraPivotGrid.PivotGroupInterval.DateYear;
            this.fieldYear.Name = "fieldYear";
            this.fieldYear.UnboundFieldName = "fieldYear";
            // 
            // fieldMonth
            // 
            this.fieldMonth.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this.fieldMonth.AreaIndex = 1;
            this.fieldMonth.Caption = "Month";
            this.fieldMonth.FieldName = "DocDate";
            this.fieldMonth.GroupInterval = DevExpress.XtraPivotGrid.PivotGroupInterval.DateMonth;
            this.fieldMonth.Name = "fieldMonth";
            this.fieldMonth.UnboundFieldName = "fieldMonth";
            // 
            // fieldWeek
            // 
            this.fieldWeek.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this.fieldWeek.AreaIndex = 2;
            this.fieldWeek.Caption = "Week";
            this.fieldWeek.FieldName = "DocDate";
            this.fieldWeek.GroupInterval = DevExpress.XtraPivotGrid.PivotGroupInterval.DateWeekOfMonth;
            this.fieldWeek.Name = "fieldWeek";
            this.fieldWeek.UnboundFieldName = "fieldWeek";
            // 
            // fieldDay
            // 
            this.fieldDay.Area = DevExpress.XtraPivotGrid.PivotArea.ColumnArea;
            this.fieldDay.AreaIndex = 3;
            this.fieldDay.Caption = "Day";
            this.fieldDay.FieldName = "DocDate";
            this.fieldDay.GroupInterval = DevExpress.XtraPivotGrid.PivotGroupInterval.Date;
            this.fieldDay.Name = "fieldDay";
            this.fieldDay.UnboundFieldName = "fieldDay";
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.gridControl1);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(786, 363);
            this.xtraTabPage2.Text = "xtraTabPage2";
            // 
            // cashflowreportsDs
            // 
            this.cashflowreportsDs.DataSetName = "dsReports";
            this.cashflowreportsDs.Locale = new System.Globalization.CultureInfo("en-US");
            this.cashflowreportsDs.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // cashflowreportsDataView
            // 
            this.cashflowreportsDataView.AllowNew = false;
            this.cashflowreportsDataView.Table = this.cashflowreportsDs.InventoryPivot;
            // 
            // FrmBankCashFlow
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(7, 19);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(793, 444);
            this.Controls.Add(this.splitContainerControl1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.wwHelpProvider.SetHelpKeyword(this, "BankCashFlow.htm");
            this.wwHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmBankCashFlow";
            this.wwHelpProvider.SetShowHelp(this, true);
            this.Text = "Bank Cash Flow";
            this.Activated += new System.EventHandler(this.FrmBankCashFlow_Activated);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmMain_Closing);
            this.Load += new System.EventHandler(this.FrmBankCashFlow_Load);
            this.Shown += new System.EventHandler(this.ControlsSizeChange);
            this.BackColorChanged += new System.EventHandler(this.FrmBankCashFlow_BackColorChanged);
            this.Enter += new System.EventHandler(this.FrmBankCashFlow_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cashflowgridDataView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cashflowgridDs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditLE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cashflowpivotDataview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ceBroughtForward.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceRunningTotal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pivotGridControl1)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cashflowreportsDs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cashflowreportsDataView)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #region LoadLabel

        /// <summary>
        /// Sets the localized captions. Grid captions must be set before the popup columns copy
        /// them, and gcDocDate must be set before the four date-level captions derive from it.
        /// Words that may be empty are only applied when present, so the designer text stays as a
        /// fallback.
        /// </summary>
        public void LoadLabel()
        {
            xtraTabPage1.Text = FrmMain.GetWord(GetWordID.Pivot);
            xtraTabPage2.Text = FrmMain.GetWord(GetWordID.Details);
            btSumm.Text = FrmMain.GetWord(GetWordID.Summarized);
            wwToolTip.SetToolTip(btSumm, FrmMain.GetWord(GetWordID.Report));
            gcTransID.Caption = FrmMain.GetWord(GetWordID.TransID);
            gcDueDate.Caption = FrmMain.GetWord(GetWordID.DueDate);
            gcAmount.Caption = FrmMain.GetWord(GetWordID.Amount);
            gcPayment.Caption = FrmMain.GetWord(GetWordID.Payment);
            gcBalance.Caption = FrmMain.GetWord(GetWordID.Balance);
            var CashFlow = FrmMain.GetWord(GetWordID.CashFlow);
            // An empty CashFlow word keeps the designer caption "Cash Flow", which
            // fieldPivotAmount then copies further down.
            if (!string.IsNullOrEmpty(CashFlow))
                gcPivotAmount.Caption = CashFlow;
            gcVendorName.Caption = FrmMain.GetWord(GetWordID.Account_Name);
            // With the words Inflow and Outflow, the caption reads "Inflow / Outflow". The pivot
            // field gets the same text.
            gcFlowType.Caption = setBN1 + " / " + setBN2;
            gcCheckDelivery.Caption = FrmMain.GetWord(GetWordID.PostClose);
            gcCheckClear.Caption = FrmMain.GetWord(GetWordID.Check) + " " + FrmMain.GetWord(GetWordID.Clear);
            gcCashAccountNo.Caption = FrmMain.GetWord(GetWordID.CashAccountNo);
            gcExchangeRateMC.Caption = FrmMain.GetWord(GetWordID.ExchangeRate);
            gcDocDate.Caption = FrmMain.GetWord(GetWordID.DocDate);
            gcCashChequeNo.Caption = FrmMain.GetWord(GetWordID.RefNo);
            gcDescription.Caption = FrmMain.GetWord(GetWordID.Description);
            gcOSAmount.Caption = FrmMain.GetWord(GetWordID.OSMCur);
            gcCurrency.Caption = FrmMain.GetWord(GetWordID.Currency);
            gcExchange.Caption = FrmMain.GetWord(GetWordID.Exchange);
            gcDetailAmount.Caption = FrmMain.GetWord(GetWordID.NetAmount);
            fieldVendorName.Caption = FrmMain.GetWord(GetWordID.AccountName);
            // The popup columns reuse the captions of the matching grid columns, so these lines
            // depend on the assignments above.
            wwPopupDataGridCU.gridColumn1.Caption = gcTransID.Caption;
            wwPopupDataGridCU.gridColumn2.Caption = gcDueDate.Caption;
            wwPopupDataGridCU.gridColumn3.Caption = gcAmount.Caption;
            wwPopupDataGridCU.gridColumn4.Caption = gcPayment.Caption;
            wwPopupDataGridCU.gridColumn6.Caption = gcBalance.Caption;
            wwPopupDataGridCU.gridColumn7.Caption = fieldVendorName.Caption;
            wwPopupDataGridCU.gridColumn8.Caption = FrmMain.GetWord(GetWordID.CheckNo);
            wwPopupDataGridCU.gridColumn8.Visible = true;
            fieldFlowType.Caption = setBN1 + " / " + setBN2;
            fieldPivotAmount.Caption = gcPivotAmount.Caption;
            // The number of ">" marks shows the date level. For a caption of "Doc Date" the fields
            // read "Doc Date >" through "Doc Date >>>>".
            fieldYear.Caption = gcDocDate.Caption + " >";
            fieldMonth.Caption = gcDocDate.Caption + " >>";
            fieldWeek.Caption = gcDocDate.Caption + " >>>";
            fieldDay.Caption = gcDocDate.Caption + " >>>>";
            string sWord = FrmMain.GetWord(GetWordID.RunningTotal);
            if (!string.IsNullOrEmpty(sWord)) ceRunningTotal.Text = sWord;

            sWord = FrmMain.GetWord(GetWordID.BroughtForward);
            if (!string.IsNullOrEmpty(sWord)) ceBroughtForward.Text = sWord;

            // When FrmMain.pbFontChange is set, control sizes are recorded here, and
            // ControlsSizeChange later restores them with ControlsSizeGet.
            if (FrmMain.pbFontChange == true)
            {
                this.wwgnp.ControlsSizeSave(this, this.iCuW, this.iCuH);
            }
        }

        #endregion


        /// <summary>
        /// Runs on both Activated and Enter. It reapplies the stored toolbar state and blanks the
        /// status text that RefreshData fills with the record count.
        /// </summary>
        private void FrmBankCashFlow_Activated(object sender, EventArgs e)
        {
            RefreshToolbar(wwRefreshToolbarText);
            FrmMain.toolStripStatusLabel2.Text = "";
        }

        /// <summary>
        /// "BankCashFlow" is the form key that wwgnp.RefreshColor receives together with the
        /// toolbar state.
        /// </summary>
        private void RefreshToolbar(RefreshToolbarText e)
        {
            wwgnp.RefreshColor(this, e, "BankCashFlow");
        }

        /// <summary>
        /// Sets the parent colour away and back, so the parent sees two BackColor changes and ends
        /// with its original colour. This is the same paired pattern that
        /// FrmBankCashFlow_BackColorChanged reacts to on this form.
        /// </summary>
        private void ResetParentColor()
        {
            Color cParent = this.ParentForm.BackColor;
            this.ParentForm.BackColor = Color.AliceBlue;
            this.ParentForm.BackColor = cParent;
        }


        /// <summary>
        /// Load order matters. Commands and their connection come first, GetBankSQL must fill the
        /// queries before RefreshData runs them, and the lookup lists must be bound before the grid
        /// shows their columns. SizeChanged is subscribed only after the data is loaded.
        /// SaveRestoreLayout(false) comes last, so it captures the designer layout before the
        /// registry layout replaces it.
        /// </summary>
        private void FrmBankCashFlow_Load(object sender, EventArgs e)
        {

            mSqlSelect = mDB.GetCommand();
            mSqlSelect1 = mDB.GetCommand();
            mSqlSelect2 = mDB.GetCommand();
            mSqlSelect3 = mDB.GetCommand();
            mSqlSelect4 = mDB.GetCommand();
            mSqlSelect5 = mDB.GetCommand();
            mSqlSelect6 = mDB.GetCommand();
            mSqlSelect7 = mDB.GetCommand();
            mSqlSelect8 = mDB.GetCommand();

            // Every command shares FrmMain.ConnectionDb. GetInflow and GetOutflow open and close
            // it around their reads.
            mSqlSelect.Connection = FrmMain.ConnectionDb;
            mSqlSelect1.Connection = FrmMain.ConnectionDb;
            mSqlSelect2.Connection = FrmMain.ConnectionDb;
            mSqlSelect3.Connection = FrmMain.ConnectionDb;
            mSqlSelect4.Connection = FrmMain.ConnectionDb;
            mSqlSelect5.Connection = FrmMain.ConnectionDb;
            mSqlSelect6.Connection = FrmMain.ConnectionDb;
            mSqlSelect7.Connection = FrmMain.ConnectionDb;
            mSqlSelect8.Connection = FrmMain.ConnectionDb;

            wwPopupDataGridCU.dataGrid.DataSource = cashflowreportsDataView;

            FrmMain.SetGridViewFont(gridView2); FrmMain.SetGridViewFont(gridView3); FrmMain.SetGridViewFont(wwPopupDataGridCU.dataGridView);
            FrmMain.SetPivotGridFont(pivotGridControl1);

            // Fills the template list for the "BankCashFlow3" category. The clone taken next is
            // the spare source that RefreshComboBoxSearching swaps in.
            wwgnp.SetComboBoxRep("BankCashFlow3", wwReportArrayList);
            wwReportArrayList2 = (ArrayList)wwReportArrayList.Clone();
            sRepType = "BankCashFlow3";

            // Must come before RefreshData, because it sets every CommandText and the
            // brought-forward parameters.
            GetBankSQL();

            FrmMain.SetComboBoxData("CashAccountNo", wwabacp);
            FrmMain.SetComboBoxData("Currency", wwabaMakePay);
            myComboNewTemplate.DataSource = wwReportArrayList;
            repositoryItemLookUpEditLE.DataSource = wwabacp;
            repositoryItemLookUpEdit1.DataSource = wwabaMakePay;

            // First load, with the Brought Forward box in its designer state, unchecked. Ticking
            // it takes effect on the next Summarized click.
            this.RefreshData();

            System.Windows.Forms.Cursor.Current = Cursors.Default;

            formBackColor = this.BackColor;
            wwRefreshToolbarText = LorveNiaEnum.RefreshToolbarText.DisableAllExceptPrint;
            RefreshToolbar(wwRefreshToolbarText);
            this.SizeChanged += new EventHandler(ControlsSizeChange);
            // Restores the saved form state, which can change the size before the size handler
            // runs.
            wwgnp.GetFormState(this);
            SaveRestoreLayout(false);
            // A form that opens maximized gets no resize message for it, so the scaling handler is
            // called directly.
            if (FrmMain.pbIsMaximized == true)
                ControlsSizeChange(this, new EventArgs());

        }

        #region SQL
        /// <summary>
        /// Builds every query. Masters 4, 5 and 6 and the brought-forward query 7 differ by
        /// database dialect, while the detail queries 1, 2 and 3 are shared. FrmMain.pszFalse is
        /// pasted in as the false literal of the current database.
        /// </summary>
        private void GetBankSQL()
        {
            // The dialect is chosen by comparing this value with SQL, which is 1.
            int index = FrmMain.piDatabase;
            int SQL = 1;
            // The localized inflow and outflow words are pasted into the SQL as string literals,
            // so each single quote is doubled to keep the literal well formed.
            string sInflow = (setBN1 ?? "").Replace("'", "''");
            string sOutflow = (setBN2 ?? "").Replace("'", "''");
            // A piDatabase value of 1 selects SQL Server syntax (ISNULL, LEFT). Any other value
            // uses the Access-style IIF, MID and CDate forms, and both branches must return the
            // same columns.
            if (SQL == index)// SQL
            {
                // Amount, Payment and Balance are converted to base currency by ExchangeRate, and
                // AmountCur keeps the raw total. The later rate is derived from this pair, so
                // these aliases must stay in step with GetInflow and GetOutflow.
                mSqlSelect4.CommandText = "SELECT DocNo AS TransID, DueDate, DocDate, AccountName AS VendorName, CashAccountNo, ttype AS Type, '" + sInflow
                    + "' AS FlowType, (AmountTotal * ExchangeRate) AS Amount, ISNULL(AmountPaid, 0) * ExchangeRate AS Payment, (AmountTotal - ISNULL(AmountPaid, 0)) * ExchangeRate AS Balance, AmountTotal AS AmountCur, ExchangeRate AS Rate, ExchangeRate AS ExchangeRateMC, CheckDelivery, CheckClear"
                    + " FROM OutstandingPA WHERE DocType IN (SELECT TransactionCode FROM TrnType WHERE ABS(Category) = 1) AND Cancel = " + FrmMain.pszFalse
                    + " AND CheckBF = " + FrmMain.pszFalse
                    + " AND ttype = 1 AND CheckReturn = " + FrmMain.pszFalse
                    + " AND CashAccountNo IN (SELECT ItemCode FROM SetupTable WHERE SetupType = 'CashAccountNo') ORDER BY DocDate";
                // Outflow counterpart of mSqlSelect4: Category 2 document types, ttype 2 and the
                // outflow label, with the same column list so both load into OutstandingPS.
                mSqlSelect5.CommandText = "SELECT DocNo AS TransID, DueDate, DocDate, AccountName AS VendorName, CashAccountNo, ttype AS Type, '" + sOutflow
                    + "' AS FlowType, (AmountTotal * ExchangeRate) AS Amount, ISNULL(AmountPaid, 0) * ExchangeRate AS Payment, (AmountTotal - ISNULL(AmountPaid, 0)) * ExchangeRate AS Balance, AmountTotal AS AmountCur, ExchangeRate AS Rate, ExchangeRate AS ExchangeRateMC, CheckDelivery, CheckClear"
                    + " FROM OutstandingPA WHERE DocType IN (SELECT TransactionCode FROM TrnType WHERE ABS(Category) = 2) AND Cancel = " + FrmMain.pszFalse
                    + " AND CheckBF = " + FrmMain.pszFalse
                    + " AND ttype = 2 AND CheckReturn = " + FrmMain.pszFalse
                    + " AND CashAccountNo IN (SELECT ItemCode FROM SetupTable WHERE SetupType = 'CashAccountNo') ORDER BY DocDate";
                // Bank-cash outflows use BankAmount as the paid part, and only rows with a
                // non-zero BankAmount are read.
                mSqlSelect6.CommandText = "SELECT DocNo AS TransID, DueDate, DocDate, AccountName AS VendorName, CashAccountNo, ttype AS Type, '" + sOutflow
                    + "' AS FlowType, (AmountTotal * ExchangeRate) AS Amount, ISNULL(BankAmount, 0) * ExchangeRate AS Payment, (AmountTotal - ISNULL(BankAmount, 0)) * ExchangeRate AS Balance, AmountTotal AS AmountCur, ExchangeRate AS Rate, ExchangeRate AS ExchangeRateMC, CheckDelivery, CheckClear"
                    + " FROM sfBankCash WHERE Cancel = " + FrmMain.pszFalse
                    + " AND PostClose = " + FrmMain.pszFalse
                    + " AND ttype = 2 AND BankAmount <> 0 AND CheckReturn = " + FrmMain.pszFalse
                    + " AND CashAccountNo IN (SELECT ItemCode FROM SetupTable WHERE SetupType = 'CashAccountNo')";
            }
            else
            {
                // Access form of mSqlSelect4. IIF(... IS NULL, 0, ...) stands in for ISNULL, and
                // the aliases are the same.
                mSqlSelect4.CommandText = "SELECT DocNo AS TransID, DueDate, DocDate, AccountName AS VendorName, CashAccountNo, ttype AS Type, '" + sInflow
                    + "' AS FlowType, (AmountTotal * ExchangeRate) AS Amount, IIF(AmountPaid IS NULL, 0, AmountPaid) * ExchangeRate AS Payment, (AmountTotal - IIF(AmountPaid IS NULL, 0, AmountPaid)) * ExchangeRate AS Balance, AmountTotal AS AmountCur, ExchangeRate AS Rate, ExchangeRate AS ExchangeRateMC, CheckDelivery, CheckClear"
                    + " FROM OutstandingPA WHERE DocType IN (SELECT TransactionCode FROM TrnType WHERE ABS(Category) = 1) AND Cancel = " + FrmMain.pszFalse
                    + " AND CheckBF = " + FrmMain.pszFalse
                    + " AND ttype = 1 AND CheckReturn = " + FrmMain.pszFalse
                    + " AND CashAccountNo IN (SELECT ItemCode FROM SetupTable WHERE SetupType = 'CashAccountNo') ORDER BY DocDate";
                // Access form of mSqlSelect5, with Category 2 and ttype 2.
                mSqlSelect5.CommandText = "SELECT DocNo AS TransID, DueDate, DocDate, AccountName AS VendorName, CashAccountNo, ttype AS Type, '" + sOutflow
                    + "' AS FlowType, (AmountTotal * ExchangeRate) AS Amount, IIF(AmountPaid IS NULL, 0, AmountPaid) * ExchangeRate AS Payment, (AmountTotal - IIF(AmountPaid IS NULL, 0, AmountPaid)) * ExchangeRate AS Balance, AmountTotal AS AmountCur, ExchangeRate AS Rate, ExchangeRate AS ExchangeRateMC, CheckDelivery, CheckClear"
                    + " FROM OutstandingPA WHERE DocType IN (SELECT TransactionCode FROM TrnType WHERE ABS(Category) = 2) AND Cancel = " + FrmMain.pszFalse
                    + " AND CheckBF = " + FrmMain.pszFalse
                    + " AND ttype = 2 AND CheckReturn = " + FrmMain.pszFalse
                    + " AND CashAccountNo IN (SELECT ItemCode FROM SetupTable WHERE SetupType = 'CashAccountNo') ORDER BY DocDate";
                // Access form of mSqlSelect6, which reads sfBankCash with BankAmount as the paid
                // part.
                mSqlSelect6.CommandText = "SELECT DocNo AS TransID, DueDate, DocDate, AccountName AS VendorName, CashAccountNo, ttype AS Type, '" + sOutflow
                    + "' AS FlowType, (AmountTotal * ExchangeRate) AS Amount, IIF(BankAmount IS NULL, 0, BankAmount) * ExchangeRate AS Payment, (AmountTotal - IIF(BankAmount IS NULL, 0, BankAmount)) * ExchangeRate AS Balance, AmountTotal AS AmountCur, ExchangeRate AS Rate, ExchangeRate AS ExchangeRateMC, CheckDelivery, CheckClear"
                    + " FROM sfBankCash WHERE Cancel = " + FrmMain.pszFalse
                    + " AND PostClose = " + FrmMain.pszFalse
                    + " AND ttype = 2 AND BankAmount <> 0 AND CheckReturn = " + FrmMain.pszFalse
                    + " AND CashAccountNo IN (SELECT ItemCode FROM SetupTable WHERE SetupType = 'CashAccountNo')";
            }

            // Detail lines of the inflow masters. The filters repeat those of mSqlSelect4, so each
            // detail row has a matching master TransID for the relation.
            mSqlSelect1.CommandText = "SELECT d.DocNo AS TransID, d.CashChequeNo, d.Description, d.OSAmount, d.Currency, d.ExchangeRate, d.Amount"
                + " FROM OutstandingPADetail AS d INNER JOIN OutstandingPA AS o ON d.DocNo = o.DocNo WHERE o.DocType IN (SELECT TransactionCode FROM TrnType WHERE ABS(Category) = 1) AND o.Cancel = " + FrmMain.pszFalse
                + " AND CheckBF = " + FrmMain.pszFalse
                + " AND ttype = 1 AND CheckReturn = " + FrmMain.pszFalse
                + " AND o.CashAccountNo IN (SELECT ItemCode FROM SetupTable WHERE SetupType = 'CashAccountNo')";
            // Detail lines of the OutstandingPA outflow masters, with the filters of mSqlSelect5.
            mSqlSelect2.CommandText = "SELECT d.DocNo AS TransID, d.CashChequeNo, d.Description, d.OSAmount, d.Currency, d.ExchangeRate, d.Amount"
                + " FROM OutstandingPADetail AS d INNER JOIN OutstandingPA AS o ON d.DocNo = o.DocNo WHERE o.DocType IN (SELECT TransactionCode FROM TrnType WHERE ABS(Category) = 2) AND o.Cancel = " + FrmMain.pszFalse
                + " AND CheckBF = " + FrmMain.pszFalse
                + " AND ttype = 2 AND CheckReturn = " + FrmMain.pszFalse
                + " AND o.CashAccountNo IN (SELECT ItemCode FROM SetupTable WHERE SetupType = 'CashAccountNo')";
            // The sfBankCash detail query feeds the same OSDetail table as the OutstandingPA
            // details. Its rows link to their masters only by TransID through the
            // OutstandingPS_OSDetail relation.
            mSqlSelect3.CommandText = "SELECT d.DocNo AS TransID, d.CashChequeNo, d.Description, d.OSAmount, d.Currency, d.ExchangeRate, d.Amount"
                + " FROM OutstandingPADetail AS d INNER JOIN sfBankCash AS o ON d.DocNo = o.DocNo WHERE o.Cancel = " + FrmMain.pszFalse
                + " AND PostClose = " + FrmMain.pszFalse
                + " AND ttype = 2 AND BankAmount <> 0 AND CheckReturn = " + FrmMain.pszFalse
                + " AND o.CashAccountNo IN (SELECT ItemCode FROM SetupTable WHERE SetupType = 'CashAccountNo') ORDER BY d.DocNo";

            // Repeats the dialect test above for the prefix and brought-forward queries.
            if (FrmMain.piDatabase == 1)
            {
                // Matches documents whose first two DocNo characters equal @DocType.
                mSqlSelect8.CommandText = "SELECT DocNo, DocType FROM OutstandingPA WHERE CheckBF = " + FrmMain.pszFalse + " AND LEFT(DocNo, 2) = @DocType";
                // The brought-forward label differs by language, and the same text is excluded as
                // a DocNo so that earlier brought-forward entries are not counted twice.
                if (FrmMain.psLanguage == "English")
                    mSqlSelect7.CommandText = "SELECT 'B/F' AS BFNo, DueDate AS BFDate, DocDate, DocNo AS Note, AccountName, ((AmountTotal - ISNULL(AmountPaid, 0)) * ExchangeRate) AS Amount FROM OutstandingPA WHERE Cancel = " + FrmMain.pszFalse
                        + " AND CheckBF = " + FrmMain.pszFalse
                        + " AND DocDate < @dbeFromDate AND DueDate < @dbeToDate AND DocNo <> 'B/F' AND CheckReturn = " + FrmMain.pszFalse
                        + " AND PostClose = " + FrmMain.pszFalse;
                else
                    mSqlSelect7.CommandText = "SELECT 'ยอดยกมา' AS BFNo, DueDate AS BFDate, DocDate, DocNo AS Note, AccountName, ((AmountTotal - ISNULL(AmountPaid, 0)) * ExchangeRate) AS Amount FROM OutstandingPA WHERE Cancel = " + FrmMain.pszFalse
                        + " AND CheckBF = " + FrmMain.pszFalse
                        + " AND DocDate < @dbeFromDate AND DueDate < @dbeToDate AND DocNo <> 'ยอดยกมา' AND CheckReturn = " + FrmMain.pszFalse
                        + " AND PostClose = " + FrmMain.pszFalse;
            }
            else
            {
                // MID(DocNo, 1, 2) is the Access form of LEFT(DocNo, 2).
                mSqlSelect8.CommandText = "SELECT DocNo, DocType FROM OutstandingPA WHERE CheckBF = " + FrmMain.pszFalse + " AND MID(DocNo, 1, 2) = @DocType";
                // The Access branch wraps the date parameters in CDate. The rest repeats the SQL
                // Server brought-forward query, whose Amount is the open balance in base currency.
                if (FrmMain.psLanguage == "English")
                    mSqlSelect7.CommandText = "SELECT 'B/F' AS BFNo, DueDate AS BFDate, DocDate, DocNo AS Note, AccountName, ((AmountTotal - IIF(AmountPaid IS NULL, 0, AmountPaid)) * ExchangeRate) AS Amount FROM OutstandingPA WHERE Cancel = " + FrmMain.pszFalse
                        + " AND CheckBF = " + FrmMain.pszFalse
                        + " AND DocDate < CDate(@dbeFromDate) AND DueDate < CDate(@dbeToDate) AND DocNo <> 'B/F' AND CheckReturn = " + FrmMain.pszFalse
                        + " AND PostClose = " + FrmMain.pszFalse;
                else
                    mSqlSelect7.CommandText = "SELECT 'ยอดยกมา' AS BFNo, DueDate AS BFDate, DocDate, DocNo AS Note, AccountName, ((AmountTotal - IIF(AmountPaid IS NULL, 0, AmountPaid)) * ExchangeRate) AS Amount FROM OutstandingPA WHERE Cancel = " + FrmMain.pszFalse
                        + " AND CheckBF = " + FrmMain.pszFalse
                        + " AND DocDate < CDate(@dbeFromDate) AND DueDate < CDate(@dbeToDate) AND DocNo <> 'ยอดยกมา' AND CheckReturn = " + FrmMain.pszFalse
                        + " AND PostClose = " + FrmMain.pszFalse;
            }
            // Parameters are declared once here and only their values change per refresh. The
            // sizes follow DbProviderClass.SetParameter: 2 for the two-character DocType prefix.
            mDB.SetParameter(mSqlSelect8, "@DocType", DbType.String, 2);
            // Both date parameters are DateTime with size 0. GetInflow sets them to the same
            // value.
            mDB.SetParameter(mSqlSelect7, "@dbeFromDate", DbType.DateTime, 0);
            mDB.SetParameter(mSqlSelect7, "@dbeToDate", DbType.DateTime, 0);
        }


        #endregion


        /// <summary>
        /// Forwards the popup double-click to the search that focuses the document.
        /// </summary>
        void wwPopupDataGridCU_DoubleClick(object sender, EventArgs e)
        {
            wwSearchDataGridCU();
        }

        /// <summary>
        /// Reads the TransID shown in the focused popup row, closes the popup, switches to the
        /// detail tab and focuses the first master row with that TransID.
        /// </summary>
        void wwSearchDataGridCU()
        {
            string sSearchValue;
            // A missing focused row or a null cell leads to an empty search value, and
            // LocateByValue then finds nothing.
            try { sSearchValue = ((DevExpress.XtraGrid.Views.Grid.GridView)wwPopupDataGridCU.dataGridView).GetFocusedRowCellValue(wwPopupDataGridCU.gridColumn1).ToString(); }
            catch { sSearchValue = ""; }
            // The popup closes before the tab changes, so the focused detail row is visible at
            // once.
            PopupreWindow.Close();
            // Sorting by TransID before switching to the detail tab lets LocateByValue focus the
            // chosen document.
            cashflowgridDataView.Sort = "TransID";
            // Index 1 is xtraTabPage2, which holds gridControl1.
            xtraTabControl1.SelectedTabPageIndex = 1;
            // LocateByValue searches the TransID column from row handle 0.
            this.gridView2.FocusedRowHandle = this.gridView2.LocateByValue(0, this.gridView2.Columns["TransID"], sSearchValue); //ใส่ focus ไปที่ เลข ref
        }


        /// <summary>
        /// e.Cancel is never set, so closing always goes ahead. Form state and layouts are saved
        /// before the parent colour is reset and the form disposed.
        /// </summary>
        private void frmMain_Closing(object sender, CancelEventArgs e)
        {
            wwgnp.SaveFormState(this, this.iCuW, this.iCuH);
            SaveRestoreLayout(true);
            // Sets FrmMain's menu and toolbar flags to the bank cash flow entry and DisableAll for
            // after this form closes.
            FrmMain.pbMenu = true;
            FrmMain.pMenuRefresh = MenuRefresh.FunctionBankCashFlow;
            FrmMain.pTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAll;
            ResetParentColor();
            // Dispose runs while Closing is still being handled, after the layout and form state
            // have been saved.
            base.Dispose();
        }
        #region RefreshToolbar
        /// <summary>
        /// With true, all three layouts are saved to the registry. With false, the two grid layouts
        /// are first captured in memory and then all three are restored from the registry.
        /// </summary>
        private void SaveRestoreLayout(bool e)
        {
            bool r = e;

            if (r)
            {
                // The registry key joins the form Text and the control name. Translating or
                // changing the caption moves the saved layout to a new key.
                this.pivotGridControl1.SaveLayoutToRegistry(@"Software\" + this.Text + pivotGridControl1.Name);
                // For a form Text of "Bank Cash Flow" this key is "Software\Bank Cash
                // FlowgridView2".
                this.gridView2.SaveLayoutToRegistry(@"Software\" + this.Text + this.gridView2.Name);
                this.gridView3.SaveLayoutToRegistry(@"Software\" + this.Text + this.gridView3.Name);
                return;
            }
            // Before the saved registry layout is restored, the designer layout is captured into
            // memory streams. "Restore Last Layout" later reloads these captured layouts.
            msLayout1.Seek(0, System.IO.SeekOrigin.Begin);
            // Captured from the designer layout, before the registry restore below replaces it.
            this.gridView2.SaveLayoutToStream(msLayout1);
            // Each stream is rewound after writing, so a later restore reads from the start. This
            // also holds a second snapshot at the same offset.
            msLayout1.Seek(0, System.IO.SeekOrigin.Begin);
            msLayout2.Seek(0, System.IO.SeekOrigin.Begin);
            gridView3.SaveLayoutToStream(msLayout2);
            msLayout2.Seek(0, System.IO.SeekOrigin.Begin);
            // The pivot is only restored from the registry and has no in-memory snapshot, so
            // "Restore Last Layout" leaves it unchanged.
            pivotGridControl1.RestoreLayoutFromRegistry(@"Software\" + this.Text + pivotGridControl1.Name);
            this.gridView2.RestoreLayoutFromRegistry(@"Software\" + this.Text + this.gridView2.Name);
            gridView3.RestoreLayoutFromRegistry(@"Software\" + this.Text + gridView3.Name);
        }
        #endregion RefreshToolbar

        #region Layou
        /// <summary>
        /// Only gridView2 is wired to this handler, so the restore item appears on the master
        /// view's group panel menu.
        /// </summary>
        void pksGrid_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            // The extra item is added only to the group-panel menu. Casting any other menu type to
            // GridViewGroupPanelMenu would give null.
            if (e.MenuType != DevExpress.XtraGrid.Views.Grid.GridMenuType.Group)
                return;
            // The menu itself is stored in the item's Tag.
            var groupPanelItem = e.Menu as GridViewGroupPanelMenu;
            groupPanelItem.Items.Add(new DXMenuItem("Restore Last Layout", new System.EventHandler(restoreLayout))
            {
                Tag = e.Menu
            });
        }

        /// <summary>
        /// Reloads both designer snapshots. Each stream is rewound before and after reading, so the
        /// item can be used any number of times.
        /// </summary>
        void restoreLayout(object sender, System.EventArgs e)
        {
            DXMenuItem clickedItem = sender as DXMenuItem;
            var menu = clickedItem.Tag;
            msLayout1.Seek(0, System.IO.SeekOrigin.Begin);
            gridView2.RestoreLayoutFromStream(msLayout1);
            msLayout1.Seek(0, System.IO.SeekOrigin.Begin);
            msLayout2.Seek(0, System.IO.SeekOrigin.Begin);
            gridView3.RestoreLayoutFromStream(msLayout2);
            msLayout2.Seek(0, System.IO.SeekOrigin.Begin);
        }
        #endregion

        private void FrmBankCashFlow_BackColorChanged(object sender, EventArgs e)
        {
            // BackColor changes arrive in pairs that toolbar commands use as a signal. The first
            // change only arms bToolbarArmed, and the second restores the colour and dispatches on
            // FrmMain.pToolBar.
            if (!bToolbarArmed)
            {
                bToolbarArmed = true;
                return;
            }
            bToolbarArmed = false;
            this.BackColor = formBackColor;
            // FrmMain.pToolBar names the command that the paired colour change announces.
            switch (FrmMain.pToolBar)
            {
                // Print and Preview share ComboBoxRepChange and differ only in isSetCu, which
                // selects the print dialog or the preview window.
                case TableMovementText.Print:
                    isSetCu = true;
                    ComboBoxRepChange();
                    break;
                case TableMovementText.Preview:
                    isSetCu = false;
                    ComboBoxRepChange();
                    break;
                case TableMovementText.ReportEdit:
                    // Editing needs a selected template, because ComboBoxRepEdit parses its
                    // SelectedValue.
                    if (myComboNewTemplate.SelectedIndex != -1) ComboBoxRepEdit();
                    break;
                case TableMovementText.ReportDelete:
                    // Deletion is offered only while more than one template is listed, so the last
                    // template cannot be removed from here.
                    if (myComboNewTemplate.Items.Count > 1)
                    {
                        // Deletion happens only after a Yes answer, and DeleteReport gets both
                        // template lists together with the combo.
                        wwDialogResult = wwgnp.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_report);
                        if (wwDialogResult == DialogResult.Yes)
                            wwgnp.DeleteReport(wwReportArrayList, wwReportArrayList2, myComboNewTemplate);
                    }
                    break;
                // Clear is accepted without doing anything on this form.
                case TableMovementText.Clear:
                    break;
                default:
                    return;
            }
        }

        /// <summary>
        /// The Summarized button reloads everything. This is where a change to the Brought Forward
        /// box takes effect.
        /// </summary>
        private void btSumm_Click(object sender, EventArgs e)
        {
            RefreshData();
        }

        #region Function
        /// <summary>
        /// Each refresh rebuilds OutstandingPS and OSDetail from the database. The progress bar
        /// steps through fixed values and does not measure the work done.
        /// </summary>
        private void RefreshData()
        {
            // Clearing CashFlowProject, OSDetail and OutstandingPS before reloading keeps a second
            // refresh from duplicating rows. Detaching both controls first stops them redrawing
            // while rows are added and re-signed.
            try { cashflowpivotDataview.Table.Clear(); }
            catch { }
            try { cashflowgridDs.OSDetail.Clear(); }
            catch { }
            try { cashflowgridDs.OutstandingPS.Clear(); }
            catch { }
            // Both controls are rebound at the end to the same view.
            gridControl1.DataSource = null;
            pivotGridControl1.DataSource = null;
            FrmMain.toolStripProgressBar1.Visible = true;
            FrmMain.toolStripProgressBar1.Value = 5;
            // Inflow must run before outflow. GetInflow adds the brought-forward rows and re-signs
            // everything that is not Type 2, and GetOutflow then appends and re-signs only the
            // Type 2 rows.
            GetInflow();
            FrmMain.toolStripProgressBar1.Value = 40;
            GetOutflow();
            FrmMain.toolStripProgressBar1.Value = 60;
            FrmMain.toolStripProgressBar1.Value = 95;
            FrmMain.toolStripProgressBar1.Value = 100;
            // The grid and the pivot both bind to the same view again, so the pivot sums the
            // PivotAmount values set by the two passes.
            gridControl1.DataSource = cashflowgridDataView;
            pivotGridControl1.DataSource = cashflowgridDataView;
            FrmMain.toolStripProgressBar1.Visible = false;
            // With the filter cleared, the count covers every loaded row. For 42 rows the label
            // reads the FrmMain.pszRecord word, " : " and 42 in the pszNumberF format.
            FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + " : " + cashflowgridDataView.Count.ToString(FrmMain.pszNumberF);
        }

        /// <summary>
        /// Loads the inflow masters and details, adds brought-forward rows when that box is
        /// checked, then derives Rate, ExchangeRateMC, AmountMC and PivotAmount for each inflow
        /// row. It leaves the connection closed and the view unfiltered.
        /// </summary>
        private void GetInflow()
        {
            // Accumulators are declared outside the loop. Only some of them are reset for each
            // row.
            double dAmountCur = 0, dAmount = 0, dAmountMC = 0;
            double dBalance = 0, dRate = 0, dRateMC = 0, dPayment = 0;
            bool bDelivery = false, bClear = false;
            int index = 0;
            // The shared connection is opened only when it is closed, and it is closed again after
            // loading. These two steps must stay paired, because the reader on mSqlSelect7 needs
            // the connection open.
            if (FrmMain.ConnectionDb.State == ConnectionState.Closed)
                FrmMain.ConnectionDb.Open();
            // Load failures are swallowed, so an empty or failing query simply leaves fewer rows
            // and no message is shown.
            try { cashflowgridDs.OutstandingPS.Load(mSqlSelect4.ExecuteReader()); }
            catch { }
            try { cashflowgridDs.OSDetail.Load(mSqlSelect1.ExecuteReader()); }
            catch { }
            if (ceBroughtForward.Checked)
            {
                // The as-on date is moved one day forward and both bounds use it, so
                // brought-forward rows are documents dated and due on or before FrmMain.pdDate.
                DateTime dtAsOnDate = FrmMain.pdDate;
                dtAsOnDate = dtAsOnDate.AddDays(1);
                mSqlSelect7.Parameters["@dbeFromDate"].Value = dtAsOnDate;
                mSqlSelect7.Parameters["@dbeToDate"].Value = dtAsOnDate;
                // Executed on the connection opened above, with both dates already set.
                mwDataReader = mSqlSelect7.ExecuteReader();
                while (mwDataReader.Read())
                {
                    // Each brought-forward row is appended through the binding manager, and its
                    // position is then used to index the view. This relies on the view being
                    // unsorted and unfiltered at this point.
                    this.BindingContext[cashflowgridDataView].AddNew();
                    index = this.BindingContext[cashflowgridDataView].Position;
                    dAmountMC = 0;
                    try
                    {
                        // A DBNull amount becomes an empty string, the parse fails and is caught,
                        // and dAmountMC stays 0.
                        dAmountMC = double.Parse(mwDataReader["Amount"].ToString());
                        // The brought-forward amount is negated only for the pivot, which matches
                        // the open-inflow sign rule applied later. The grid columns keep the
                        // amount exactly as read.
                        dAmountMC *= -1;
                    }
                    catch { }
                    cashflowgridDataView[index]["TransID"] = mwDataReader["BFNo"];
                    cashflowgridDataView[index]["DueDate"] = mwDataReader["BFDate"];
                    cashflowgridDataView[index]["DocDate"] = mwDataReader["DocDate"];
                    // Remark keeps the number of the document that makes up the brought-forward
                    // balance.
                    cashflowgridDataView[index]["Remark"] = mwDataReader["Note"];
                    cashflowgridDataView[index]["VendorName"] = mwDataReader["AccountName"];
                    cashflowgridDataView[index]["Balance"] = mwDataReader["Amount"];
                    cashflowgridDataView[index]["Amount"] = mwDataReader["Amount"];
                    cashflowgridDataView[index]["Payment"] = 0;
                    // Rate and ExchangeRateMC of 1, together with AmountCur equal to Amount, make
                    // the loop below derive a rate of 1 for these rows.
                    cashflowgridDataView[index]["Rate"] = 1;
                    cashflowgridDataView[index]["ExchangeRateMC"] = 1;
                    // The brought-forward rows are marked CheckBF and labelled as inflow. They
                    // have no Type, and the filter that follows depends on that.
                    cashflowgridDataView[index]["CheckBF"] = true;
                    cashflowgridDataView[index]["FlowType"] = setBN1;
                    cashflowgridDataView[index]["AmountCur"] = mwDataReader["Amount"];
                    // The loop below overwrites this value. For an Amount of 500, CheckClear and
                    // CheckDelivery are null and read as false, dRate becomes 500 / 500 = 1, and
                    // PivotAmount is set again to -500.
                    cashflowgridDataView[index]["PivotAmount"] = dAmountMC;
                    cashflowgridDataView[index].EndEdit();
                }
                mwDataReader.Close();
            }
            // Closed even when it was already open on entry.
            FrmMain.ConnectionDb.Close();
            // Inflow rows are the ones read with Type 1, and brought-forward rows added above
            // carry no Type, so ISNULL(Type, 1) puts them in this pass as well; a plain "Type = 1"
            // filter would skip them.
            cashflowgridDataView.RowFilter = "ISNULL(Type, 1) = 1";
            // Count follows the filter, and the loop never changes Type, so no row leaves or joins
            // the filtered set while it runs.
            for (int i = 0; i < cashflowgridDataView.Count; i++)
            {
                // The rate and balance accumulators are reset on each row. dAmount, dAmountCur and
                // bClear are not reset, so when a cast fails they keep the previous row's values
                // for the sign logic below.
                dRate = 0; dRateMC = 0; dAmountMC = 0; dBalance = 0;
                // Example for an open row: AmountCur 200 and Amount 300 give dRate 1.5 after
                // rounding to FrmMain.piDecimalCur places. A zero AmountCur does not throw,
                // because double division gives infinity or NaN.
                try
                {
                    dAmountCur = (double)cashflowgridDataView[i]["AmountCur"];
                    dAmount = (double)cashflowgridDataView[i]["Amount"];
                    dBalance = (double)cashflowgridDataView[i]["Balance"];
                    // A null CheckClear cannot be cast to bool, so it reads as not cleared.
                    try { bClear = (bool)cashflowgridDataView[i]["CheckClear"]; }
                    catch { bClear = false; }
                    // For a cleared cheque the currency amount is set to the base amount and the
                    // stored Rate is kept, defaulting to 1 when it cannot be read. This avoids
                    // dividing by the original currency amount.
                    if (bClear)
                    {
                        dAmountCur = dAmount;
                        try { dRate = (double)cashflowgridDataView[i]["Rate"]; }
                        catch { dRate = 1; }
                    }
                    else
                        dRate = Math.Round(dAmount / dAmountCur, FrmMain.piDecimalCur, FrmMain.pMRound);
                    try { dRateMC = (double)cashflowgridDataView[i]["ExchangeRateMC"]; }
                    catch { }
                    // A zero or unreadable ExchangeRateMC falls back to the rate just derived, so
                    // AmountMC is always balance times some non-zero rate unless that rate is
                    // itself zero.
                    if (dRateMC == 0) dRateMC = dRate;
                    // The result is rounded to FrmMain.piDecimal places with the FrmMain.pMRound
                    // midpoint rule.
                    dAmountMC = Math.Round(dBalance * dRateMC, FrmMain.piDecimal, FrmMain.pMRound);
                }
                catch (Exception ex)
                {
                    // A failed cast in this block shows the message, and the row is still written
                    // below with whatever values were reached.
                    MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
                // A null CheckDelivery reads as not delivered.
                try { bDelivery = (bool)cashflowgridDataView[i]["CheckDelivery"]; }
                catch { bDelivery = false; }
                // A delivered or cleared row flips the sign of every money column, and its
                // PivotAmount becomes the positive balance. An open inflow row gets a negative
                // PivotAmount, so in the pivot open inflows and settled inflows pull in opposite
                // directions.
                if (bDelivery | bClear)
                {
                    // Payment is cast outside the guarded block, so a delivered or cleared row
                    // needs a non-null Payment.
                    dPayment = (double)cashflowgridDataView[i]["Payment"];
                    cashflowgridDataView[i]["Payment"] = dPayment * -1;
                    cashflowgridDataView[i]["Amount"] = dAmount * -1;
                    cashflowgridDataView[i]["AmountCur"] = dAmountCur * -1;
                    cashflowgridDataView[i]["Balance"] = dBalance * -1;
                    cashflowgridDataView[i]["AmountMC"] = dAmountMC * -1;
                    // Example: a cleared inflow with Balance 1,000 stores Balance -1,000 and
                    // PivotAmount +1,000. The same row left open stores Balance 1,000 and
                    // PivotAmount -1,000.
                    cashflowgridDataView[i]["PivotAmount"] = dBalance;
                }
                else
                {
                    cashflowgridDataView[i]["AmountMC"] = dAmountMC;
                    cashflowgridDataView[i]["PivotAmount"] = dBalance * -1;
                }
                // If the guarded block failed early, dRate and dRateMC are still 0 from the reset
                // and are written back as 0.
                cashflowgridDataView[i]["Rate"] = dRate;
                cashflowgridDataView[i]["ExchangeRateMC"] = dRateMC;
                // Commits the edits so that the grid and pivot see the new values.
                cashflowgridDataView[i].EndEdit();
            }
            // Cleared so that GetOutflow and the bound controls start from the full table.
            cashflowgridDataView.RowFilter = "";
        }

        /// <summary>
        /// Appends the outflow masters from OutstandingPA and sfBankCash with their detail lines,
        /// then applies the same rate derivation as GetInflow with the opposite sign rule to the
        /// Type 2 rows only.
        /// </summary>
        private void GetOutflow()
        {
            double dAmountCur = 0, dAmount = 0, dAmountMC = 0;
            double dBalance = 0, dRate = 0, dRateMC = 0, dPayment = 0;
            bool bDelivery = false, bClear = false;
            if (FrmMain.ConnectionDb.State == ConnectionState.Closed)
                FrmMain.ConnectionDb.Open();
            // OutstandingPA outflows load before the sfBankCash ones, and both append to the
            // inflow rows already in the table.
            try { cashflowgridDs.OutstandingPS.Load(mSqlSelect5.ExecuteReader()); }
            catch { }
            try { cashflowgridDs.OutstandingPS.Load(mSqlSelect6.ExecuteReader()); }
            catch { }
            try { cashflowgridDs.OSDetail.Load(mSqlSelect2.ExecuteReader()); }
            catch { }
            try { cashflowgridDs.OSDetail.Load(mSqlSelect3.ExecuteReader()); }
            catch { }
            // Closed unconditionally once the four reads are done.
            FrmMain.ConnectionDb.Close();
            // Outflow rows carry Type 2 from the ttype column of both outflow queries.
            // Brought-forward rows have no Type and are left out, because a null never equals 2.
            cashflowgridDataView.RowFilter = "Type = 2";
            // Rows from GetInflow are outside this filter, so their signs are not touched again.
            for (int i = 0; i < cashflowgridDataView.Count; i++)
            {
                // Unlike GetInflow, dBalance is not reset on each row, so a row whose casts fail
                // reuses the previous row's balance.
                dRate = 0; dRateMC = 0; dAmountMC = 0;
                try
                {
                    // Same rate derivation as in GetInflow. For example, AmountCur 200 and Amount
                    // 300 give a rate of 1.5.
                    dAmountCur = (double)cashflowgridDataView[i]["AmountCur"];
                    dAmount = (double)cashflowgridDataView[i]["Amount"];
                    dBalance = (double)cashflowgridDataView[i]["Balance"];
                    try { bClear = (bool)cashflowgridDataView[i]["CheckClear"]; }
                    catch { bClear = false; }
                    if (bClear)
                    {
                        dAmountCur = dAmount;
                        try { dRate = (double)cashflowgridDataView[i]["Rate"]; }
                        catch { dRate = 1; }
                    }
                    else
                        dRate = Math.Round(dAmount / dAmountCur, FrmMain.piDecimalCur, FrmMain.pMRound);
                    try { dRateMC = (double)cashflowgridDataView[i]["ExchangeRateMC"]; }
                    catch { }
                    if (dRateMC == 0) dRateMC = dRate;
                    dAmountMC = Math.Round(dBalance * dRateMC, FrmMain.piDecimal, FrmMain.pMRound);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
                try { bDelivery = (bool)cashflowgridDataView[i]["CheckDelivery"]; }
                catch { bDelivery = false; }
                // This is the sign rule of GetInflow reversed. An open outflow keeps a positive
                // PivotAmount, and a delivered or cleared outflow stores the negated balance.
                if (bDelivery | bClear)
                {
                    dPayment = (double)cashflowgridDataView[i]["Payment"];
                    cashflowgridDataView[i]["Payment"] = dPayment * -1;
                    cashflowgridDataView[i]["Amount"] = dAmount * -1;
                    cashflowgridDataView[i]["AmountCur"] = dAmountCur * -1;
                    cashflowgridDataView[i]["Balance"] = dBalance * -1;
                    cashflowgridDataView[i]["AmountMC"] = dAmountMC * -1;
                    // Example: a cleared outflow with Balance 800 stores Balance -800 and
                    // PivotAmount -800. Left open, it stores Balance 800 and PivotAmount 800.
                    cashflowgridDataView[i]["PivotAmount"] = dBalance * -1;
                }
                else
                {
                    cashflowgridDataView[i]["AmountMC"] = dAmountMC;
                    cashflowgridDataView[i]["PivotAmount"] = dBalance;
                }
                cashflowgridDataView[i]["Rate"] = dRate;
                cashflowgridDataView[i]["ExchangeRateMC"] = dRateMC;
                cashflowgridDataView[i].EndEdit();
            }
            // The filter is dropped, so RefreshData rebinds to every loaded row.
            cashflowgridDataView.RowFilter = "";
        }
        #endregion Function


        #region Preview/Print
        /// <summary>
        /// Builds a fresh report from the selected template, puts FrmMain.pdDate in the fourth
        /// header and binds it to cashflowgridDs by table name. The report therefore reads
        /// OutstandingPS directly and ignores sorting set on cashflowgridDataView.
        /// </summary>
        private void ComboBoxRepChange()
        {
            if (myComboNewTemplate.SelectedIndex == -1) return;

            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            wwReport = new RepAccount();
            // SelectedValue is the template ItemCode and must parse as an integer, otherwise
            // int.Parse throws.
            wwgnp.CreateReport(wwReport, int.Parse(myComboNewTemplate.SelectedValue.ToString()));
            // The header shows the long date form of FrmMain.pdDate.
            wwReport.lreportheader4.Text = FrmMain.pdDate.ToLongDateString();
            wwReport.DataSource = cashflowgridDs;
            wwReport.DataMember = cashflowgridDataView.Table.TableName;
            FrmMain.SetRepAccount(wwReport);
            DevExpress.XtraReports.UI.ReportPrintTool printTool = new DevExpress.XtraReports.UI.ReportPrintTool(wwReport);

            // The document is built before the dialog opens, so the print dialog and the preview
            // both show the already rendered pages.
            printTool.Report.CreateDocument(false);

            // isSetCu was set by the toolbar case that got here.
            if (isSetCu)
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
                printTool.PrintDialog();
            }
            else
                printTool.ShowPreviewDialog();

            // The print tool is disposed once the dialog or preview closes.
            printTool.Dispose();
        }
        #endregion Preview/Print

        /// <summary>
        /// Opens the designer on the selected template with schema-only data. The designer gets the
        /// template id and category, and any new name it returns is selected in the combo
        /// afterwards.
        /// </summary>
        private void ComboBoxRepEdit()
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            var ds = new DataSet();
            wwReport = new RepAccount();
            wwgnp.CreateReport(wwReport, int.Parse(myComboNewTemplate.SelectedValue.ToString()));
            // The designer gets an empty clone of the table, which has the schema only. Fields can
            // be bound without sending live rows to the designer.
            DataTable dtReport = cashflowgridDataView.Table.Clone();
            ds.Tables.Add(dtReport);
            wwReport.DataSource = ds;
            wwReport.DataMember = dtReport.TableName;
            var frmDesign = new ReportDesigner();
            // The designer works on the same template id that CreateReport loaded.
            frmDesign.iID = int.Parse(myComboNewTemplate.SelectedValue.ToString());
            frmDesign.szRepType = sRepType;
            frmDesign.xrDesignPanel.OpenReport(wwReport);
            try
            {
                frmDesign.ShowDialog();
            }
            finally
            {
                // The finally block still disposes the designer if ShowDialog throws, and the
                // combo is reloaded only when a new name came back.
                if (!string.IsNullOrEmpty(frmDesign.szNewName))
                    RefreshComboBoxSearching(frmDesign.szNewName);
                frmDesign.Dispose();
            }
        }

        /// <summary>
        /// Reloads the template list and selects the entry whose text starts with rybValue. If
        /// nothing matches, FindString gives -1 and the selection is cleared.
        /// </summary>
        private void RefreshComboBoxSearching(string rybValue)
        {
            int setInt = myComboNewTemplate.SelectedIndex; int i = -1;
            // Nothing is reloaded when no template is selected.
            if (setInt == i) return;
            // The combo is pointed at the cloned list while the bound list is cleared and
            // refilled. Rebinding then makes the combo show the refreshed items.
            myComboNewTemplate.DataSource = wwReportArrayList2;
            wwReportArrayList.Clear();
            wwgnp.SetComboBoxRep(sRepType, wwReportArrayList);
            myComboNewTemplate.DataSource = wwReportArrayList;
            myComboNewTemplate.SelectedIndex = myComboNewTemplate.FindString(rybValue);
        }

        #region EventDataGridPivot

        /// <summary>
        /// Fills the drill-down table first, so the size hint in Tag counts the new rows. For a
        /// cell made of three documents, Tag is "6".
        /// </summary>
        private void cashflow_pivot_cellDoubleClick(object sender, PivotCellEventArgs e)
        {
            SearchRefNo();
            // The popup size hint is the drill-down row count plus three, passed as a string in
            // Tag.
            wwPopupDataGridCU.Tag = (cashflowreportsDataView.Count + 3).ToString();
            PopupreWindow.Show(pivotGridControl1, e.Bounds);
        }

        /// <summary>
        /// Copies each drill-down row of the focused pivot cell into InventoryPivot. Each source
        /// row adds one report row, and source fields not named below, such as FlowType or
        /// PivotAmount, are ignored.
        /// </summary>
        private void SearchRefNo()
        {
            // The popup rows come from the focused pivot cell's drill-down, so double-clicking a
            // total cell lists every contributing document.
            PivotDrillDownDataSource ds = pivotGridControl1.Cells.GetFocusedCellInfo().CreateDrillDownDataSource();
            // The popup grid is detached while its table is refilled and reattached at the end.
            wwPopupDataGridCU.dataGrid.DataSource = null;
            // AllowNew is opened only for this fill and closed afterwards, so the popup grid
            // cannot add rows itself.
            cashflowreportsDataView.AllowNew = true;
            // Clearing only when rows exist leaves an already empty table untouched.
            if (cashflowreportsDataView.Count > 0) cashflowreportsDataView.Table.Clear();
            int iRow = 0;
            for (int j = 0; j < ds.RowCount; j++)
            {
                // As in GetInflow, the binding position of the new row is used as its view index.
                this.BindingContext[cashflowreportsDataView].AddNew();
                iRow = this.BindingContext[cashflowreportsDataView].Position;
                foreach (PropertyDescriptor Field in ((ITypedList)ds).GetItemProperties(null))
                {
                    // The source columns are renamed to the report table's own names, such as
                    // TransID1 and DueDate1. DocDate and Amount keep their names.
                    if (Field.Name == "TransID")
                    { cashflowreportsDataView[iRow]["TransID1"] = Field.GetValue(ds[j]); }
                    else if (Field.Name == "DueDate")
                    { cashflowreportsDataView[iRow]["DueDate1"] = Field.GetValue(ds[j]); }
                    else if (Field.Name == "DocDate")
                    { cashflowreportsDataView[iRow]["DocDate"] = Field.GetValue(ds[j]); }
                    else if (Field.Name == "Amount")
                    { cashflowreportsDataView[iRow]["Amount"] = Field.GetValue(ds[j]); }
                    else if (Field.Name == "Payment")
                    { cashflowreportsDataView[iRow]["Payment1"] = Field.GetValue(ds[j]); }
                    else if (Field.Name == "Balance")
                    { cashflowreportsDataView[iRow]["Balance1"] = Field.GetValue(ds[j]); }
                    else if (Field.Name == "VendorName")
                    { cashflowreportsDataView[iRow]["VendorName1"] = Field.GetValue(ds[j]); }
                }
                cashflowreportsDataView[iRow].EndEdit();
            }
            cashflowreportsDataView.AllowNew = false;
            wwPopupDataGridCU.dataGrid.DataSource = cashflowreportsDataView;
        }
        #endregion EventDataGridPivot

        /// <summary>
        /// Runs on Shown and on every resize. With the font-change option on, it rescales the
        /// controls and places the splitter at the bottom of btSumm, which is 8 + 26 = 34 with the
        /// designer values.
        /// </summary>
        private void ControlsSizeChange(object sender, EventArgs e)
        {
            if (FrmMain.pbFontChange == true)
            {
                this.wwgnp.ControlsSizeGet(this, this.iCuW, this.iCuH);
                this.wwgnp.SetSplitterLocationS(btSumm.Top + btSumm.Height, splitContainerControl1);
            }
            // Clearing the selection stops the template combo from showing its text highlighted
            // after a resize.
            this.myComboNewTemplate.Select(0, 0);
        }

        /// <summary>
        /// Tracks maximize and restore in FrmMain.pbIsMaximized, and every message is still passed
        /// to the base form.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            if (m.Msg == 0x112) // WM_SYSCOMMAND
            {
                // Only the maximize and restore commands update the shared flag. Load reads it to
                // rescale the controls.
                if (((int)m.WParam & 0xFFF0) == 0xF030 || ((int)m.WParam & 0xFFF0) == 0xF120) // maximize or restore
                {
                    // Any matching command first clears the flag, and only maximize sets it again.
                    FrmMain.pbIsMaximized = false;
                    if (((int)m.WParam & 0xFFF0) == 0xF030) FrmMain.pbIsMaximized = true;
                }
            }
            base.WndProc(ref m);
        }

        #region Checkbox: Running Total

        /// <summary>
        /// The box state is read each time the box changes, so the pivot follows the check state
        /// right away without a reload.
        /// </summary>
        private void ceRunningTotal_CheckedChanged(object sender, EventArgs e)
        {
            // The running total is set on all four date levels together, so year, month, week and
            // day totals accumulate consistently.
            PivotGridField field = fieldYear;
            bool bChecked = ceRunningTotal.Checked;
            field.RunningTotal = bChecked;
            fieldMonth.RunningTotal = ceRunningTotal.Checked;
            fieldWeek.RunningTotal = ceRunningTotal.Checked;
            fieldDay.RunningTotal = ceRunningTotal.Checked;
        }
        #endregion
    }
}
